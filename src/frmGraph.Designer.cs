namespace WDAViewer
{
    partial class frmGraph
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.flpLegend = new System.Windows.Forms.FlowLayoutPanel();
            this.spcGraph = new System.Windows.Forms.SplitContainer();
            this.rtgDgt = new RtGraphControl.RtGpDigital();
            this.rtgAna = new RtGraphControl.RtGpAnalog();
            this.toolStrip1.SuspendLayout();
            this.spcGraph.Panel1.SuspendLayout();
            this.spcGraph.Panel2.SuspendLayout();
            this.spcGraph.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(884, 32);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbPrint
            // 
            this.tsbPrint.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbPrint.ForeColor = System.Drawing.Color.RoyalBlue;
            this.tsbPrint.Image = global::WDAViewer.Properties.Resources.printer242;
            this.tsbPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(60, 29);
            this.tsbPrint.Text = "Print";
            this.tsbPrint.ToolTipText = "Print";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // flpLegend
            // 
            this.flpLegend.AutoSize = true;
            this.flpLegend.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpLegend.BackColor = System.Drawing.Color.White;
            this.flpLegend.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpLegend.Location = new System.Drawing.Point(0, 541);
            this.flpLegend.MinimumSize = new System.Drawing.Size(0, 20);
            this.flpLegend.Name = "flpLegend";
            this.flpLegend.Padding = new System.Windows.Forms.Padding(3);
            this.flpLegend.Size = new System.Drawing.Size(884, 20);
            this.flpLegend.TabIndex = 2;
            // 
            // spcGraph
            // 
            this.spcGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcGraph.Location = new System.Drawing.Point(0, 32);
            this.spcGraph.Name = "spcGraph";
            this.spcGraph.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcGraph.Panel1
            // 
            this.spcGraph.Panel1.Controls.Add(this.rtgDgt);
            // 
            // spcGraph.Panel2
            // 
            this.spcGraph.Panel2.Controls.Add(this.rtgAna);
            this.spcGraph.Size = new System.Drawing.Size(884, 509);
            this.spcGraph.SplitterDistance = 170;
            this.spcGraph.TabIndex = 1;
            // 
            // rtgDgt
            // 
            this.rtgDgt.BackColor = System.Drawing.Color.White;
            this.rtgDgt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtgDgt.Location = new System.Drawing.Point(0, 0);
            this.rtgDgt.Name = "rtgDgt";
            this.rtgDgt.Size = new System.Drawing.Size(884, 170);
            this.rtgDgt.TabIndex = 0;
            // 
            // rtgAna
            // 
            this.rtgAna.BackColor = System.Drawing.Color.White;
            this.rtgAna.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtgAna.Location = new System.Drawing.Point(0, 0);
            this.rtgAna.Name = "rtgAna";
            this.rtgAna.Size = new System.Drawing.Size(884, 335);
            this.rtgAna.TabIndex = 0;
            // 
            // frmGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.spcGraph);
            this.Controls.Add(this.flpLegend);
            this.Controls.Add(this.toolStrip1);
            this.MinimumSize = new System.Drawing.Size(470, 320);
            this.Name = "frmGraph";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmGraph";
            this.Load += new System.EventHandler(this.frmGraph_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.spcGraph.Panel1.ResumeLayout(false);
            this.spcGraph.Panel2.ResumeLayout(false);
            this.spcGraph.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.FlowLayoutPanel flpLegend;
        private System.Windows.Forms.SplitContainer spcGraph;
        private RtGraphControl.RtGpDigital rtgDgt;
        private RtGraphControl.RtGpAnalog rtgAna;
    }
}
