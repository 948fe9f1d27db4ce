// Stand-in for the maker's graph control library (RtGraphControl), which cannot be had.
// It offers only what WDAViewer calls: frmGraphPreview uses GetGraphImage, OverRideImage and
// RefreshGraph, and frmGraph hands over its traces with AddTrace. Everything drawn comes from
// the values handed in.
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

        internal static float XOf(DateTime t, Rectangle plot, double t0, double t1)
        {
            return (float)(plot.Left + (t.Ticks - t0) * plot.Width / (t1 - t0));
        }

        private void DrawGraph(Graphics g, int w, int h)
        {
            g.Clear(BackColor);
            string fmt = "yyyy-MM-dd HH:mm:ss";
            int txtH = (int)Math.Ceiling(g.MeasureString(fmt, Font).Height);
            Rectangle plot = new Rectangle(margin, margin, w - 2 * margin - 1, h - 2 * margin - txtH - 1);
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
        /// <summary>
        /// Adds a trace. values[i] belongs to times[i]; times must be in ascending order.
        /// bottom and top are the values at the lower and upper edge of the graph.
        /// </summary>
        public void AddTrace(DateTime[] times, double[] values, Color color, double bottom, double top)
        {
            Add(times, values, color, bottom, top);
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
