// Stand-in for the maker's graph control library (RtGraphControl), which cannot be had.
// It offers only what WDAViewer calls: frmGraphPreview uses GetGraphImage, OverRideImage and
// RefreshGraph, and frmGraph hands over its Y axes with AddYAxis and its traces with AddTrace.
// Everything drawn comes from the values handed in.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RtGraphControl
{
    /// <summary>
    /// One trace: time stamps with their values, a colour and (analog only) a value range.
    /// </summary>
    internal class RtTrace
    {
        public DateTime[] Times;
        public double[] Values;
        public Color Color;
        public double Bottom;
        public double Top;

        public int Count
        {
            get { return Math.Min(Times.Length, Values.Length); }
        }
    }

    /// <summary>
    /// One Y axis of the analog graph: its range, the step between labels, the minor divisions
    /// of a step and its side (Align 0 left, any other value right).
    /// </summary>
    internal class RtAxis
    {
        public string Name;
        public string Unit;
        public double Bottom;
        public double Top;
        public double Major;
        public double Minor;
        public int Align;
    }

    /// <summary>
    /// Shared part of both graphs: the image the graph is drawn into, painting and the time axis.
    /// </summary>
    public abstract class RtGpBase : Control
    {
        private const int margin = 4;

        internal readonly List<RtTrace> traces = new List<RtTrace>();

        private Image ownImg;           // sized to the control
        private Image curImg;           // ownImg, or the image set by OverRideImage

        protected RtGpBase()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.White;
        }

        /// <summary>
        /// The image the graph is currently drawn into.
        /// </summary>
        public Image GetGraphImage()
        {
            return curImg;
        }

        /// <summary>
        /// Makes RefreshGraph draw into img instead. Passing null (or the control's own image)
        /// goes back to the control's own image.
        /// </summary>
        public void OverRideImage(Image img)
        {
            curImg = (img != null) ? img : ownImg;
        }

        /// <summary>
        /// Draws the traces into the current image and repaints the control.
        /// </summary>
        public void RefreshGraph()
        {
            if (curImg != null)
            {
                using (Graphics g = Graphics.FromImage(curImg))
                {
                    DrawGraph(g, curImg.Width, curImg.Height);
                }
            }
            Invalidate();
        }

        internal void Add(DateTime[] times, double[] values, Color color, double bottom, double top)
        {
            RtTrace tr = new RtTrace();
            tr.Times = times;
            tr.Values = values;
            tr.Color = color;
            tr.Bottom = bottom;
            tr.Top = top;
            traces.Add(tr);
        }

        /// <summary>
        /// Draws the traces inside plot; t0 and t1 are the ticks at its left and right edges.
        /// </summary>
        internal abstract void DrawTraces(Graphics g, Rectangle plot, double t0, double t1);

        /// <summary>
        /// The widths that the axes beside the plot take on its left and right.
        /// </summary>
        internal virtual void AxisWidths(Graphics g, out int left, out int right)
        {
            left = right = 0;
        }

        internal virtual void DrawAxes(Graphics g, Rectangle plot, int h)
        {
        }

        internal static float XOf(DateTime t, Rectangle plot, double t0, double t1)
        {
            return (float)(plot.Left + (t.Ticks - t0) * plot.Width / (t1 - t0));
        }

        private void DrawGraph(Graphics g, int w, int h)
        {
            g.Clear(BackColor);
            string fmt = "yyyy-MM-dd HH:mm:ss";
            int txtH = (int)Math.Ceiling(g.MeasureString(fmt, Font).Height);
            int left, right;
            AxisWidths(g, out left, out right);
            Rectangle plot = new Rectangle(margin + left, margin, w - 2 * margin - left - right - 1, h - 2 * margin - txtH - 1);
            if (plot.Width < 2 || plot.Height < 2)
            {
                return;
            }

            // Time span: the earliest first and the latest last time of all traces.
            DateTime first = DateTime.MaxValue, last = DateTime.MinValue;
            foreach (RtTrace tr in traces)
            {
                if (tr.Count > 0)
                {
                    if (tr.Times[0] < first) first = tr.Times[0];
                    if (tr.Times[tr.Count - 1] > last) last = tr.Times[tr.Count - 1];
                }
            }

            using (Pen grid = new Pen(Color.Gainsboro))
            {
                for (int i = 1; i < 10; i++)
                {
                    int x = plot.Left + plot.Width * i / 10;
                    g.DrawLine(grid, x, plot.Top, x, plot.Bottom);
                }
                // The digital graph has lane separators instead of value lines.
                for (int i = 1; i < 5 && this is RtGpAnalog; i++)
                {
                    int y = plot.Top + plot.Height * i / 5;
                    g.DrawLine(grid, plot.Left, y, plot.Right, y);
                }
            }
            g.DrawRectangle(Pens.Gray, plot);
            DrawAxes(g, plot, h);

            if (first > last)
            {
                return;             // no points at all
            }

            double t0 = first.Ticks;
            double t1 = last.Ticks;
            if (t1 <= t0)
            {
                t1 = t0 + TimeSpan.TicksPerSecond;
            }

            Region oldClip = g.Clip;
            g.SetClip(new Rectangle(plot.Left, plot.Top, plot.Width + 1, plot.Height + 1));
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawTraces(g, plot, t0, t1);
            g.SmoothingMode = SmoothingMode.Default;
            g.Clip = oldClip;

            string s1 = first.ToString(fmt);
            string s2 = last.ToString(fmt);
            g.DrawString(s1, Font, Brushes.Black, plot.Left, plot.Bottom + 1);
            float w2 = g.MeasureString(s2, Font).Width;
            if (plot.Left + g.MeasureString(s1, Font).Width + 10 < plot.Right - w2)
            {
                g.DrawString(s2, Font, Brushes.Black, plot.Right - w2, plot.Bottom + 1);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Size sz = ClientSize;
            if (sz.Width <= 0 || sz.Height <= 0)
            {
                return;
            }
            Image old = ownImg;
            ownImg = new Bitmap(sz.Width, sz.Height);
            if (curImg == old)
            {
                curImg = ownImg;
            }
            if (old != null)
            {
                old.Dispose();
            }
            RefreshGraph();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (curImg != null)
            {
                e.Graphics.DrawImageUnscaled(curImg, 0, 0);
            }
            else
            {
                e.Graphics.Clear(BackColor);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && ownImg != null)
            {
                ownImg.Dispose();
                ownImg = null;
                curImg = null;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Analog graph: each trace is drawn as a line, scaled between its own bottom and top.
    /// </summary>
    public class RtGpAnalog : RtGpBase
    {
        private const int tick = 5;

        internal readonly List<RtAxis> axes = new List<RtAxis>();

        /// <summary>
        /// Adds a Y axis beside the plot, outside the ones already on its side: a label at every
        /// major step from bottom to top (only bottom and top when major is 0), minor divisions
        /// per step marked by short ticks, and "name [unit]" as its title.
        /// </summary>
        public void AddYAxis(string name, string unit, double bottom, double top, double major, double minor, int align)
        {
            RtAxis ax = new RtAxis();
            ax.Name = name;
            ax.Unit = unit;
            ax.Bottom = bottom;
            ax.Top = top;
            ax.Major = major;
            ax.Minor = minor;
            ax.Align = align;
            axes.Add(ax);
        }

        /// <summary>
        /// Adds a trace, scaled to the range of the axis numbered yAxis in the order AddYAxis
        /// added them. values[i] belongs to times[i]; times must be in ascending order.
        /// </summary>
        public void AddTrace(DateTime[] times, double[] values, Color color, int yAxis)
        {
            Add(times, values, color, axes[yAxis].Bottom, axes[yAxis].Top);
        }

        private static string Title(RtAxis ax)
        {
            return string.IsNullOrEmpty(ax.Unit) ? ax.Name : ax.Name + " [" + ax.Unit + "]";
        }

        /// <summary>
        /// The labelled values: every major step from bottom to top, or bottom and top alone.
        /// </summary>
        private static List<double> Labels(RtAxis ax)
        {
            List<double> vals = new List<double>();
            if (ax.Major <= 0)
            {
                vals.Add(ax.Bottom);
                vals.Add(ax.Top);
                return vals;
            }
            for (int k = 0; ax.Bottom + k * ax.Major <= ax.Top + ax.Major * 1e-9; k++)
            {
                vals.Add(ax.Bottom + k * ax.Major);
            }
            return vals;
        }

        private int AxisWidth(Graphics g, RtAxis ax)
        {
            float lw = 0;
            foreach (double v in Labels(ax))
            {
                lw = Math.Max(lw, g.MeasureString(v.ToString(), Font).Width);
            }
            return tick + (int)Math.Ceiling(lw) + (int)Math.Ceiling(g.MeasureString(Title(ax), Font).Height) + 6;
        }

        internal override void AxisWidths(Graphics g, out int left, out int right)
        {
            left = right = 0;
            foreach (RtAxis ax in axes)
            {
                if (ax.Align == 0)
                    left += AxisWidth(g, ax);
                else
                    right += AxisWidth(g, ax);
            }
        }

        internal override void DrawAxes(Graphics g, Rectangle plot, int h)
        {
            int ofsL = 0, ofsR = 0;
            foreach (RtAxis ax in axes)
            {
                int aw = AxisWidth(g, ax);
                // side is -1 on the left, where labels and title lie left of the axis line.
                int side = (ax.Align == 0) ? -1 : 1;
                int x0 = (side < 0) ? plot.Left - ofsL : plot.Right + ofsR;
                if (side < 0)
                    ofsL += aw;
                else
                    ofsR += aw;
                g.DrawLine(Pens.Black, x0, plot.Top, x0, plot.Bottom);

                double span = (ax.Top == ax.Bottom) ? 1 : ax.Top - ax.Bottom;
                if (ax.Major > 0 && ax.Minor > 1)
                {
                    double step = ax.Major / ax.Minor;
                    for (int k = 1; ax.Bottom + k * step < ax.Top; k++)
                    {
                        float y = (float)(plot.Bottom - k * step * plot.Height / span);
                        g.DrawLine(Pens.Black, x0, y, x0 + side * tick / 2, y);
                    }
                }
                foreach (double v in Labels(ax))
                {
                    float y = (float)(plot.Bottom - (v - ax.Bottom) * plot.Height / span);
                    g.DrawLine(Pens.Black, x0, y, x0 + side * tick, y);
                    string txt = v.ToString();
                    SizeF sz = g.MeasureString(txt, Font);
                    float x = (side < 0) ? x0 - tick - 1 - sz.Width : x0 + tick + 1;
                    float ty = Math.Max(0, Math.Min(h - sz.Height, y - sz.Height / 2));
                    g.DrawString(txt, Font, Brushes.Black, x, ty);
                }

                // The title reads bottom to top along the outer edge of the axis.
                string title = Title(ax);
                SizeF tsz = g.MeasureString(title, Font);
                float tx = (side < 0) ? x0 - aw + 2 : x0 + aw - 2 - tsz.Height;
                GraphicsState st = g.Save();
                g.TranslateTransform(tx, plot.Top + (plot.Height + tsz.Width) / 2);
                g.RotateTransform(-90);
                g.DrawString(title, Font, Brushes.Black, 0, 0);
                g.Restore(st);
            }
        }

        internal override void DrawTraces(Graphics g, Rectangle plot, double t0, double t1)
        {
            foreach (RtTrace tr in traces)
            {
                int n = tr.Count;
                if (n == 0)
                {
                    continue;
                }
                double span = tr.Top - tr.Bottom;
                if (span == 0)
                {
                    span = 1;
                }
                PointF[] pts = new PointF[n];
                for (int i = 0; i < n; i++)
                {
                    double y = plot.Bottom - (tr.Values[i] - tr.Bottom) * plot.Height / span;
                    // Keeps far-off values within what GDI+ can draw; the clip hides them anyway.
                    y = Math.Max(-1e6, Math.Min(1e6, y));
                    pts[i] = new PointF(XOf(tr.Times[i], plot, t0, t1), (float)y);
                }
                using (Pen pen = new Pen(tr.Color, 1.5f))
                {
                    if (n == 1)
                    {
                        g.DrawEllipse(pen, pts[0].X - 2, pts[0].Y - 2, 4, 4);
                    }
                    else
                    {
                        g.DrawLines(pen, pts);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Digital graph: each trace is a 0/1 step line in its own lane, lanes stacked top down.
    /// Any value other than 0 counts as 1.
    /// </summary>
    public class RtGpDigital : RtGpBase
    {
        /// <summary>
        /// Adds a lane below the ones already added. values[i] belongs to times[i]; times must be
        /// in ascending order.
        /// </summary>
        public void AddTrace(DateTime[] times, double[] values, Color color)
        {
            Add(times, values, color, 0, 1);
        }

        internal override void DrawTraces(Graphics g, Rectangle plot, double t0, double t1)
        {
            int lanes = traces.Count;
            if (lanes == 0)
            {
                return;
            }
            float laneH = (float)plot.Height / lanes;
            for (int k = 0; k < lanes; k++)
            {
                RtTrace tr = traces[k];
                float top = plot.Top + k * laneH;
                float yHi = top + laneH * 0.2f;
                float yLo = top + laneH * 0.8f;
                if (k > 0)
                {
                    g.DrawLine(Pens.Silver, plot.Left, top, plot.Right, top);
                }
                int n = tr.Count;
                if (n == 0)
                {
                    continue;
                }
                // Each value holds until the next time stamp; the last one is drawn to the right edge.
                List<PointF> pts = new List<PointF>();
                for (int i = 0; i < n; i++)
                {
                    float x = XOf(tr.Times[i], plot, t0, t1);
                    float y = (tr.Values[i] != 0) ? yHi : yLo;
                    if (i > 0)
                    {
                        pts.Add(new PointF(x, pts[pts.Count - 1].Y));
                    }
                    pts.Add(new PointF(x, y));
                }
                pts.Add(new PointF(plot.Right, pts[pts.Count - 1].Y));
                using (Pen pen = new Pen(tr.Color, 2f))
                {
                    g.DrawLines(pen, pts.ToArray());
                }
            }
        }
    }
}
