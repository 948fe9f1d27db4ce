/*
 * Builds a message box from an array of lines. LoadMsg places one auto-sized Label per line and
 * sizes the form to fit; InitMSGBox then centers one to three buttons on that width, which is why
 * every constructor calls them in that order. A button's caption picks the DialogResult stored in
 * res. ShowAniBox instead turns the form into a borderless busy indicator, hiding the buttons and
 * starting a timer that animates dots on one chosen line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WDAViewer
{
	public partial class frmMsgBox : Form
	{
		/// <summary>
		/// Stays DialogResult.None until a button is clicked.
		/// </summary>
		public DialogResult res;

		/// <summary>
		/// maxtime is the number of one-second ticks before the animated line is cleared; the other
		/// constants set the label origin, line pitch, padding and minimum form size in pixels.
		/// </summary>
		const int		maxtime = 15;
		const int		ofsX = 15;
		const int		ofsY = 15;
		const int		hSize = 30;
		const int		xPad = 40;
		const int		yPad = 40;
		const int		minWidth = 285;
		const int		minHeight = 150;

		int				cntTimer;
		int				aLine;
		string[]		msg;
		/// <summary>
		/// InitMSGBox overwrites these defaults in every constructor except the parameterless one.
		/// </summary>
		int				b1posx = 125;
		int				b2Aposx = 45;
		int				b2Bposx = 165;
		int				b3Aposx = 15;
		int				b3Bposx = 105;
		int				b3Cposx = 195;

		List<Label>		lblLst = new List<Label>();

		public frmMsgBox()
		{
			InitializeComponent();
		}

		public frmMsgBox(string[] text)
		{
			InitializeComponent();

			Text = "";
			msg = text;
			LoadMsg();
			InitMSGBox(MessageBoxButtons.OK);
		}

		public frmMsgBox(string title, string[] text)
		{
			InitializeComponent();

			Text = title;
			msg = text;
			LoadMsg();
			InitMSGBox(MessageBoxButtons.OK);
		}

		public frmMsgBox(string title, MessageBoxButtons btn, string[] text)
		{
			InitializeComponent();

			Text = title;
			msg = text;
			LoadMsg();
			InitMSGBox(btn);
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// Each tick appends "..." to the label at aLine; after 15 ticks the label is emptied,
			// so later cycles show dots only. aLine must index an existing label.
			if(cntTimer < maxtime) {
				lblLst[aLine].Text += "...";
				cntTimer++;
			}
			else {
				lblLst[aLine].Text = "";
				cntTimer = 0;
			}
		}

		/// <summary>
		/// Resizes the form but leaves the buttons where InitMSGBox placed them for the earlier
		/// width.
		/// </summary>
		public void SetMsg(string[] text)
		{
			msg = text;
			LoadMsg();
		}

		public void LoadMsg()
		{
			// A null or empty array changes nothing, so the earlier labels and size remain.
			if(msg != null && msg.Length > 0) {
				int		cntLine = 0;
				int		maxWidth = 0;
				int		height;

				// Labels from an earlier call are taken off the form first.
				foreach(Label old in lblLst) {
					Controls.Remove(old);
					old.Dispose();
				}
				lblLst.Clear();
				foreach(string str in msg) {
					Label lbl = new Label();
					lbl.AutoSize = true;
					lbl.Text = str;
					lbl.Location = new Point(ofsX, cntLine * hSize + ofsY);
					Controls.Add(lbl);
					lblLst.Add(lbl);
					if(lbl.Size.Width > maxWidth) maxWidth = lbl.Size.Width;
					cntLine++;
				}
				// Example: three lines with the widest at 200 px give a height of 15 + 90 + 40 =
				// 145, raised to 150, and a width of 240, raised to 285.
				height = ofsY + cntLine * hSize + yPad;
				maxWidth += xPad;
				if(maxWidth < minWidth) maxWidth = minWidth;
				if(height < minHeight) height = minHeight;
				this.Size = new Size(maxWidth, height);
			}
		}

		private void frmMsgBox_Load(object sender, System.EventArgs e)
		{
		}

		public void ShowAniBox(Point parentpos, int aniLine)
		{
			// restruct window
			FormBorderStyle = FormBorderStyle.None;
			// Centers the form on the point 400, 300 past parentpos; for parentpos 100, 50 and a
			// 285 by 150 form it lands at 358, 275. The caller still has to show the form.
			Location = new Point(parentpos.X + 400-(Size.Width/2), parentpos.Y + 300-(Size.Height/2));
			StartPosition = FormStartPosition.Manual;

			// initialize parameters
			button1.Visible =
			button2.Visible =
			button3.Visible = false;
			cntTimer = 0;
			aLine = aniLine;
			timer1.Interval = 1000;
			timer1.Enabled = true;
		}

		private void InitMSGBox(MessageBoxButtons btn)
		{
			// With the minimum width of 285, hpos is 142: a single button sits at 105, two at 47
			// and 162, three at 0, 105 and 209; the Y position stays as the designer set it.
			int		hpos = Size.Width/2;

			b1posx = hpos - 37;
			b2Aposx = hpos - 95;
			b2Bposx = hpos + 20;
			b3Aposx = hpos - 142;
			b3Bposx = b1posx;
			b3Cposx = hpos + 67;

			if(btn == MessageBoxButtons.OK) {
				button1.Visible = true;
				button1.Text = "Ok";
				button1.Location = new Point(b1posx, button1.Location.Y);
				button2.Visible =
				button3.Visible = false;
			}
			else if(btn == MessageBoxButtons.OKCancel) {
				button1.Visible =
				button2.Visible = true;
				button1.Text = "Ok";
				button2.Text = "Cancel";
				button1.Location = new Point(b2Aposx, button1.Location.Y);
				button2.Location = new Point(b2Bposx, button1.Location.Y);
				button3.Visible = false;
			}
			else if(btn == MessageBoxButtons.RetryCancel) {
				button1.Visible =
				button2.Visible = true;
				button1.Text = "Retry";
				button2.Text = "Cancel";
				button1.Location = new Point(b2Aposx, button1.Location.Y);
				button2.Location = new Point(b2Bposx, button1.Location.Y);
				button3.Visible = false;
			}
			else if(btn == MessageBoxButtons.YesNo) {
				button1.Visible =
				button2.Visible = true;
				button1.Text = "Yes";
				button2.Text = "No";
				button1.Location = new Point(b2Aposx, button1.Location.Y);
				button2.Location = new Point(b2Bposx, button1.Location.Y);
				button3.Visible = false;
			}
			else if(btn == MessageBoxButtons.YesNoCancel) {
				button1.Visible =
				button2.Visible =
				button3.Visible = true;
				button1.Text = "Yes";
				button2.Text = "No";
				button3.Text = "Cancel";
				button1.Location = new Point(b3Aposx, button1.Location.Y);
				button2.Location = new Point(b3Bposx, button1.Location.Y);
				button3.Location = new Point(b3Cposx, button1.Location.Y);
			}
			else if(btn == MessageBoxButtons.AbortRetryIgnore) {
				button1.Visible =
				button2.Visible =
				button3.Visible = true;
				button1.Text = "Abort";
				button2.Text = "Retry";
				button3.Text = "Ignore";
				button1.Location = new Point(b3Aposx, button1.Location.Y);
				button2.Location = new Point(b3Bposx, button1.Location.Y);
				button3.Location = new Point(b3Cposx, button1.Location.Y);
			}
		}

		/// <summary>
		/// The result is chosen by the button caption, so the captions set in InitMSGBox must match
		/// these cases exactly. Setting DialogResult ends ShowDialog and hides the form without
		/// disposing it, so the caller can read res afterwards; under Mono a plain Hide() leaves
		/// the other windows disabled.
		/// </summary>
		private void Button_Click(object sender, System.EventArgs e)
		{
			switch(((Button)sender).Text) {
				case "Ok":		res = DialogResult.OK; break;
				case "Cancel":   	res = DialogResult.Cancel; break;
				case "Retry":		res = DialogResult.Retry; break;
				case "Yes":		res = DialogResult.Yes; break;
				case "No":		res = DialogResult.No; break;
				case "Abort":	res = DialogResult.Abort; break;
				case "Ignore":	res = DialogResult.Ignore; break;
			}
			DialogResult = res;
		}
	}
}
