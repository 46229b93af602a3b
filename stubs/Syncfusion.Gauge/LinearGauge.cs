// Stand-in for the paid linear gauge control (Syncfusion Gauge for WinForms): only the members the
// tool's designer code and FormMain use. It draws a horizontal scale with its ranges, tick marks and
// a bar up to Value. On Windows with the licensed package the real control takes its place.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Gauge
{
    public enum LinearFrameType
    {
        Rectangular
    }

    public enum Placement
    {
        Near,
        Far
    }

    public enum TickPlacement
    {
        Inside,
        Outside
    }

    public class LinearRange
    {
        public Color Color { get; set; }
        public float StartValue { get; set; }
        public float EndValue { get; set; }
        public int Height { get; set; }
        public bool InRange { get; set; }
        public string Name { get; set; }
        public TickPlacement RangePlacement { get; set; }
    }

    public class LinearGauge : Control
    {
        private const int Pad = 20;
        private const int BarHeight = 8;
        private float value;
        private Color valueIndicatorColor = Color.LawnGreen;

        public LinearGauge()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public Color BackgroundGradientStartColor { get; set; }
        public Color BackgroundGradientEndColor { get; set; }
        public Color InnerFrameGradientStartColor { get; set; }
        public Color InnerFrameGradientEndColor { get; set; }
        public Color OuterFrameGradientStartColor { get; set; }
        public Color OuterFrameGradientEndColor { get; set; }
        public Color MinorTickMarkColor { get; set; }
        public Color NeedleColor { get; set; }
        public Color ScaleColor { get; set; } = Color.Gray;
        public Font GaugelabelFont { get; set; }
        public int IncrementValue { get; set; }
        public int MajorDifference { get; set; } = 10;
        public int MajorTicksHeight { get; set; } = 10;
        public int MinorTickCount { get; set; }
        public int MinorTickHeight { get; set; }
        public float MaximumValue { get; set; } = 100F;
        public LinearFrameType LinearFrameType { get; set; }
        public Placement PointerPlacement { get; set; }
        public bool ShowScaleLabel { get; set; } = true;
        public List<LinearRange> Ranges { get; } = new List<LinearRange>();

        public Color ValueIndicatorColor
        {
            get { return valueIndicatorColor; }
            set { valueIndicatorColor = value; Invalidate(); }
        }

        public float Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = ClientRectangle;
            FillGradient(g, r, OuterFrameGradientStartColor, OuterFrameGradientEndColor);
            r.Inflate(-2, -2);
            FillGradient(g, r, InnerFrameGradientStartColor, InnerFrameGradientEndColor);
            r.Inflate(-2, -2);
            FillGradient(g, r, BackgroundGradientStartColor, BackgroundGradientEndColor);

            int mid = Height / 2;
            using (Pen scale = new Pen(ScaleColor, 2))
            {
                g.DrawLine(scale, X(0), mid, X(MaximumValue), mid);
            }

            // Ranges: Inside above the scale line, Outside below it.
            foreach (LinearRange range in Ranges)
            {
                int x1 = X(range.StartValue);
                int x2 = X(range.EndValue);
                int y = range.RangePlacement == TickPlacement.Inside ? mid - 1 - range.Height : mid + 1;
                using (SolidBrush b = new SolidBrush(range.Color))
                {
                    g.FillRectangle(b, x1, y, x2 - x1, range.Height);
                }
            }

            // Value bar and its needle: Near above the scale line, Far below it.
            int vx = X(value);
            int vy = PointerPlacement == Placement.Near ? mid - 1 - BarHeight : mid + 1;
            using (SolidBrush b = new SolidBrush(valueIndicatorColor))
            {
                g.FillRectangle(b, X(0), vy, vx - X(0), BarHeight);
            }
            using (SolidBrush b = new SolidBrush(NeedleColor))
            {
                int tip = PointerPlacement == Placement.Near ? vy : vy + BarHeight;
                int back = PointerPlacement == Placement.Near ? vy - 6 : vy + BarHeight + 6;
                g.FillPolygon(b, new[] { new Point(vx, tip), new Point(vx - 5, back), new Point(vx + 5, back) });
            }

            // Ticks and labels on the other side of the scale line from the value bar.
            if (MajorDifference > 0)
            {
                int sign = PointerPlacement == Placement.Near ? 1 : -1;
                using (Pen major = new Pen(ScaleColor))
                using (Pen minor = new Pen(MinorTickMarkColor))
                using (SolidBrush text = new SolidBrush(ForeColor))
                {
                    for (float v = 0; v <= MaximumValue; v += MajorDifference)
                    {
                        g.DrawLine(major, X(v), mid, X(v), mid + sign * MajorTicksHeight);
                        for (int i = 1; i <= MinorTickCount && v + MajorDifference <= MaximumValue; i++)
                        {
                            int mx = X(v + (float)MajorDifference * i / (MinorTickCount + 1));
                            g.DrawLine(minor, mx, mid, mx, mid + sign * MinorTickHeight);
                        }
                        if (ShowScaleLabel)
                        {
                            Font font = GaugelabelFont ?? Font;
                            string s = v.ToString();
                            SizeF size = g.MeasureString(s, font);
                            float ly = sign > 0 ? mid + MajorTicksHeight + 2 : mid - MajorTicksHeight - 2 - size.Height;
                            g.DrawString(s, font, text, X(v) - size.Width / 2, ly);
                        }
                    }
                }
            }
            base.OnPaint(e);
        }

        // Horizontal position of a value, clamped to the scale.
        private int X(float v)
        {
            v = Math.Max(0, Math.Min(MaximumValue, v));
            return Pad + (int)((Width - 2 * Pad) * v / MaximumValue);
        }

        private static void FillGradient(Graphics g, Rectangle r, Color start, Color end)
        {
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            using (LinearGradientBrush b = new LinearGradientBrush(r, start, end, LinearGradientMode.Vertical))
            {
                g.FillRectangle(b, r);
            }
        }
    }
}
