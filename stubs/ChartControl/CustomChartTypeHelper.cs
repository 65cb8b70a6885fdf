// Stand-in for the chart control that hosts the library: the helper that custom chart types call
// for hot regions, markers, labels and keywords. Written from what src/ calls, not a copy of the
// control.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Dundas.Charting.WinControl;

namespace Dundas.Charting.Utilities
{
    public static class CustomChartTypeHelper
    {
        public static Chart GetChart(CommonElements common)
        {
            return common.Chart;
        }

        /// <summary>Records the region of path (pixels unless relativePath) for the point.</summary>
        public static void AddHotRegion(HotRegionsList hotRegionsList, ChartGraphics graph, GraphicsPath path, bool relativePath, float[] coordinates, DataPoint point, string seriesName, int pointIndex)
        {
            RectangleF bounds = path.GetBounds();
            // Only the bounding box of the path is stored, and coordinates is ignored, so a round
            // or slanted shape counts as hit anywhere in its box; the real control keeps the
            // region's outline for hit testing.
            hotRegionsList.Add(relativePath ? graph.GetAbsoluteRectangle(bounds) : bounds, point, seriesName, pointIndex);
        }

        /// <summary>Draws the point's own marker at a pixel position.</summary>
        public static void DrawPointMarkerAbs(ChartGraphics graph, Series series, DataPoint point, PointF position)
        {
            DrawMarkerAbs(graph, position, point.MarkerStyle, point.MarkerSize,
                point.MarkerColor.IsEmpty ? point.Color : point.MarkerColor, point.MarkerBorderColor, point.MarkerBorderWidth,
                point.MarkerImage, point.MarkerImageTranspColor, series.ShadowOffset, series.ShadowColor, RectangleF.Empty, true);
        }

        /// <summary>Draws the point's own marker at a relative position.</summary>
        public static void DrawPointMarkerRel(ChartGraphics graph, Series series, DataPoint point, PointF position)
        {
            DrawPointMarkerAbs(graph, series, point, graph.GetAbsolutePoint(position));
        }

        /// <summary>Draws a marker (an image file when given, else the style's shape) centred at a pixel position.</summary>
        public static void DrawMarkerAbs(ChartGraphics graph, PointF position, MarkerStyle style, int size, Color color, Color borderColor, int borderWidth, string image, Color imageTransparentColor, int shadowSize, Color shadowColor, RectangleF imageScaleRect, bool forceAntiAlias)
        {
            if (!string.IsNullOrEmpty(image))
            {
                using (Bitmap bitmap = new Bitmap(image))
                {
                    if (!imageTransparentColor.IsEmpty) bitmap.MakeTransparent(imageTransparentColor);
                    graph.DrawImage(bitmap, new RectangleF(position.X - bitmap.Width / 2f, position.Y - bitmap.Height / 2f, bitmap.Width, bitmap.Height));
                }
                return;
            }
            // Only circles are drawn in this stub; any other marker style draws nothing, unlike
            // the real control, which draws the shape of each style. imageScaleRect and
            // forceAntiAlias are ignored here.
            if (style != MarkerStyle.Circle || size <= 0) return;
            RectangleF rect = new RectangleF(position.X - size / 2f, position.Y - size / 2f, size, size);
            if (shadowSize != 0 && !shadowColor.IsEmpty)
            {
                using (Brush shadow = new SolidBrush(shadowColor))
                    graph.FillEllipse(shadow, new RectangleF(rect.X + shadowSize, rect.Y + shadowSize, size, size));
            }
            using (Brush brush = new SolidBrush(color))
                graph.FillEllipse(brush, rect);
            if (!borderColor.IsEmpty && borderWidth > 0)
            {
                using (Pen pen = new Pen(borderColor, borderWidth))
                    graph.DrawEllipse(pen, rect.X, rect.Y, rect.Width, rect.Height);
            }
        }

        /// <summary>
        /// Draws the point's label (its Label with keywords replaced, else its value when
        /// ShowLabelAsValue) centred above a relative position, clear of a marker of markerSize.
        /// </summary>
        public static void DrawLabels(Chart chart, ChartArea area, ChartGraphics graph, CommonElements common, PointF position, int markerSize, DataPoint point, Series series, int pointIndex, int yValueIndex, int labelIndex)
        {
            string text = point.Label.Length > 0 ? ReplaceKeywords(point, point.Label, false)
                : point.ShowLabelAsValue ? point.YValues[0].ToString(point.LabelFormat, CultureInfo.CurrentCulture) : "";
            if (text.Length == 0) return;
            PointF anchor = graph.GetAbsolutePoint(position);
            SizeF size = graph.MeasureString(text, point.Font);
            // Only an angle of exactly 90 turns the label, and any other angle draws it level,
            // while the real control rotates labels by the angle set. ShowLabelAsValue always
            // shows the first Y value, whatever yValueIndex is, and labelIndex is not used.
            bool turned = point.FontAngle == 90; // drawn a quarter turn, so its box is turned too
            if (turned) size = new SizeF(size.Height, size.Width);
            RectangleF rect = new RectangleF(anchor.X - size.Width / 2, anchor.Y - markerSize / 2f - size.Height, size.Width, size.Height);
            if (!point.LabelBackColor.IsEmpty)
                using (Brush back = new SolidBrush(point.LabelBackColor)) graph.FillRectangle(back, rect);
            if (!point.LabelBorderColor.IsEmpty)
                using (Pen pen = new Pen(point.LabelBorderColor, point.LabelBorderWidth)) graph.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
            using (Brush brush = new SolidBrush(point.FontColor))
                graph.DrawString(text, point.Font, brush, rect, turned ? new StringFormat(StringFormatFlags.DirectionVertical) : StringFormat.GenericDefault);
            common.Labels.Add(new KeyValuePair<string, RectangleF>(text, rect));
        }

        private static readonly Regex Keyword = new Regex(@"#(VALX|VALY\d*|SERIESNAME|SER|LABEL|AXISLABEL|INDEX|PERCENT|TOTAL|MIN|MAX|AVG|FIRST|LAST)(\{([^}]*)\})?");

        /// <summary>Replaces the point keywords (#VALX, #VALY, #VALY2, #LABEL, #AXISLABEL, #INDEX, #PERCENT) and the series ones.</summary>
        public static string ReplaceKeywords(DataPoint point, string text, bool isLabel)
        {
            Series series = point.series;
            return Keyword.Replace(text ?? "", match =>
            {
                string format = match.Groups[3].Value;
                string name = match.Groups[1].Value;
                if (name == "VALX") return point.XValue.ToString(format, CultureInfo.CurrentCulture);
                if (name.StartsWith("VALY"))
                {
                    int index = name.Length > 4 ? int.Parse(name.Substring(4)) - 1 : 0;
                    return point.YValues[index].ToString(format, CultureInfo.CurrentCulture);
                }
                if (name == "LABEL") return point.Label;
                if (name == "AXISLABEL") return point.AxisLabel;
                if (name == "INDEX") return series == null ? "" : series.Points.IndexOf(point).ToString(CultureInfo.CurrentCulture);
                if (name == "PERCENT")
                {
                    double total = series == null ? 0 : series.Points.Cast<DataPoint>().Sum(p => p.YValues[0]);
                    return (point.YValues[0] / total).ToString(format.Length > 0 ? format : "P", CultureInfo.CurrentCulture);
                }
                // Keywords outside the pattern above, such as #LEGENDTEXT, which the real control
                // replaces, stay as written in this stub, and isLabel has no effect.
                return series == null ? match.Value : ReplaceKeywords(series, match.Value);
            });
        }

        /// <summary>Replaces the series keywords (#SERIESNAME, #SER, #TOTAL, #MIN, #MAX, #AVG, #FIRST, #LAST).</summary>
        public static string ReplaceKeywords(Series series, string text)
        {
            return Keyword.Replace(text ?? "", match =>
            {
                string format = match.Groups[3].Value;
                string name = match.Groups[1].Value;
                if (name == "SERIESNAME" || name == "SER") return series.Name;
                double[] values = series.Points.Cast<DataPoint>().Where(p => !p.Empty).Select(p => p.YValues[0]).ToArray();
                if (values.Length == 0) return match.Value;
                double value;
                if (name == "TOTAL") value = values.Sum();
                else if (name == "MIN") value = values.Min();
                else if (name == "MAX") value = values.Max();
                else if (name == "AVG") value = values.Average();
                else if (name == "FIRST") value = values[0];
                else if (name == "LAST") value = values[values.Length - 1];
                else return match.Value;
                return value.ToString(format, CultureInfo.CurrentCulture);
            });
        }
    }
}
