// Stand-in for the chart control that hosts the library: the drawing surface handed to chart
// types, with the conversions between relative coordinates (percent of the chart's width and
// height) and pixels, and the hot-region list. Written from what src/ calls, not a copy of the
// control.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace Dundas.Charting.WinControl
{
    public class ChartRenderingEngine
    {
        internal ChartRenderingEngine(Graphics graphics) { Graphics = graphics; }

        public Graphics Graphics { get; private set; }

        public void SetClip(RectangleF rect) { Graphics.SetClip(rect); }
        public void SetClip(GraphicsPath path, CombineMode combineMode) { Graphics.SetClip(path, combineMode); }
        public void ResetClip() { Graphics.ResetClip(); }
    }

    public class ChartGraphics : ChartRenderingEngine
    {
        private readonly Chart chart;

        internal ChartGraphics(Chart chart, Graphics graphics, int width, int height) : base(graphics)
        {
            this.chart = chart;
            Width = width;
            Height = height;
        }

        internal int Width { get; private set; }
        internal int Height { get; private set; }

        public SmoothingMode SmoothingMode { get { return Graphics.SmoothingMode; } set { Graphics.SmoothingMode = value; } }
        public TextRenderingHint TextRenderingHint { get { return Graphics.TextRenderingHint; } set { Graphics.TextRenderingHint = value; } }
        public Matrix Transform { get { return Graphics.Transform; } set { Graphics.Transform = value; } }

        public void DrawCurve(Pen pen, PointF[] points, int offset, int numberOfSegments, float tension) { Graphics.DrawCurve(pen, points, offset, numberOfSegments, tension); }
        public void DrawEllipse(Pen pen, float x, float y, float width, float height) { Graphics.DrawEllipse(pen, x, y, width, height); }
        public void DrawImage(Image image, RectangleF rect) { Graphics.DrawImage(image, rect); }
        public void DrawLine(Pen pen, PointF pt1, PointF pt2) { Graphics.DrawLine(pen, pt1, pt2); }
        public void DrawLine(Pen pen, float x1, float y1, float x2, float y2) { Graphics.DrawLine(pen, x1, y1, x2, y2); }
        public void DrawLines(Pen pen, PointF[] points) { Graphics.DrawLines(pen, points); }
        public void DrawPath(Pen pen, GraphicsPath path) { Graphics.DrawPath(pen, path); }
        public void DrawPie(Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle) { Graphics.DrawPie(pen, x, y, width, height, startAngle, sweepAngle); }
        public void DrawRectangle(Pen pen, float x, float y, float width, float height) { Graphics.DrawRectangle(pen, x, y, width, height); }
        public void DrawString(string s, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format) { Graphics.DrawString(s, font, brush, layoutRectangle, format); }
        public void DrawString(string s, Font font, Brush brush, PointF point, StringFormat format)
        {
            // The real control's DrawString only draws; recording the string and its box in the
            // chart's Strings list is this stub's own addition. The offset comes from the enum
            // value of the alignment (Near 0, Center 1, Far 2), so centred text 40 pixels wide
            // drawn at x 100 is recorded from x 80.
            Graphics.DrawString(s, font, brush, point, format);
            // Records where the text landed: the point moved by the alignment, the size measured with the format.
            SizeF size = Graphics.MeasureString(s, font, point, format);
            chart.Common.Strings.Add(new KeyValuePair<string, RectangleF>(s, new RectangleF(point.X - (int)format.Alignment * size.Width / 2, point.Y - (int)format.LineAlignment * size.Height / 2, size.Width, size.Height)));
        }
        public void FillEllipse(Brush brush, RectangleF rect) { Graphics.FillEllipse(brush, rect); }
        public void FillPath(Brush brush, GraphicsPath path) { Graphics.FillPath(brush, path); }
        public void FillPie(Brush brush, float x, float y, float width, float height, float startAngle, float sweepAngle) { Graphics.FillPie(brush, x, y, width, height, startAngle, sweepAngle); }
        public void FillPolygon(Brush brush, PointF[] points) { Graphics.FillPolygon(brush, points); }
        public void FillRectangle(Brush brush, RectangleF rect) { Graphics.FillRectangle(brush, rect); }
        public void FillRectangle(Brush brush, float x, float y, float width, float height) { Graphics.FillRectangle(brush, x, y, width, height); }
        public SizeF MeasureString(string text, Font font) { return Graphics.MeasureString(text, font); }

        public PointF GetAbsolutePoint(PointF point) { return new PointF(point.X * Width / 100f, point.Y * Height / 100f); }
        public PointF GetRelativePoint(PointF point) { return new PointF(point.X * 100f / Width, point.Y * 100f / Height); }
        public SizeF GetAbsoluteSize(SizeF size) { return new SizeF(size.Width * Width / 100f, size.Height * Height / 100f); }

        public RectangleF GetAbsoluteRectangle(RectangleF rect)
        {
            return new RectangleF(GetAbsolutePoint(rect.Location), GetAbsoluteSize(rect.Size));
        }

        public RectangleF GetRelativeRectangle(RectangleF rect)
        {
            return new RectangleF(GetRelativePoint(rect.Location), new SizeF(rect.Width * 100f / Width, rect.Height * 100f / Height));
        }

        /// <summary>The relative coordinate of value on the named axis of the named area.</summary>
        public double GetPositionFromAxis(string chartAreaName, AxisName axisName, double value)
        {
            ChartArea area = chart.ChartAreas[chartAreaName];
            Axis axis = axisName == AxisName.X ? area.AxisX : axisName == AxisName.X2 ? area.AxisX2 : axisName == AxisName.Y ? area.AxisY : area.AxisY2;
            double pixel = axis.ValueToPixelPosition(value);
            return axis.IsHorizontal ? pixel * 100.0 / Width : pixel * 100.0 / Height;
        }

        public Brush GetHatchBrush(ChartHatchStyle hatchStyle, Color foreColor, Color backColor)
        {
            if (hatchStyle == ChartHatchStyle.None) return new SolidBrush(foreColor);
            return new HatchBrush((HatchStyle)Enum.Parse(typeof(HatchStyle), hatchStyle.ToString()), foreColor, backColor);
        }

        /// <summary>A brush going from firstColor to secondColor across rect in the given direction.</summary>
        public Brush GetGradientBrush(RectangleF rect, Color firstColor, Color secondColor, GradientType type)
        {
            if (type == GradientType.None) return new SolidBrush(firstColor);
            rect = new RectangleF(rect.X, rect.Y, Math.Max(rect.Width, 1), Math.Max(rect.Height, 1));
            // GradientType.Center, which the real control fills with a gradient radiating from the
            // middle, is not handled here and falls through to a plain top-to-bottom linear
            // gradient at 90 degrees.
            float angle = type == GradientType.LeftRight || type == GradientType.VerticalCenter ? 0
                : type == GradientType.DiagonalLeft ? 45 : type == GradientType.DiagonalRight ? 135 : 90;
            LinearGradientBrush brush = new LinearGradientBrush(rect, firstColor, secondColor, angle);
            if (type == GradientType.HorizontalCenter || type == GradientType.VerticalCenter)
                brush.SetBlendTriangularShape(0.5f);
            return brush;
        }
    }

    public class CommonElements
    {
        internal CommonElements(Chart chart)
        {
            Chart = chart;
            HotRegionsList = new HotRegionsList();
        }

        internal Chart Chart { get; private set; }
        public HotRegionsList HotRegionsList { get; private set; }
        // The labels drawn by the last paint: text and pixel rectangle.
        internal readonly List<KeyValuePair<string, RectangleF>> Labels = new List<KeyValuePair<string, RectangleF>>();
        // The strings drawn at a point by the last paint (axis labels, paint-event drawing): text and pixel rectangle.
        internal readonly List<KeyValuePair<string, RectangleF>> Strings = new List<KeyValuePair<string, RectangleF>>();
    }

    /// <summary>A region of the chart that belongs to a point (for hit tests and tooltips).</summary>
    internal class HotRegion
    {
        public RectangleF Bounds;      // pixels
        public DataPoint Point;
        public string SeriesName;
        public int PointIndex;
    }

    public class HotRegionsList
    {
        internal readonly List<HotRegion> List = new List<HotRegion>();

        /// <summary>Records a region given as a rectangle in relative coordinates.</summary>
        public void AddHotRegion(ChartGraphics graph, RectangleF rectangle, DataPoint point, string seriesName, int pointIndex)
        {
            Add(graph.GetAbsoluteRectangle(rectangle), point, seriesName, pointIndex);
        }

        internal void Add(RectangleF pixelBounds, DataPoint point, string seriesName, int pointIndex)
        {
            List.Add(new HotRegion { Bounds = pixelBounds, Point = point, SeriesName = seriesName, PointIndex = pointIndex });
        }
    }
}
