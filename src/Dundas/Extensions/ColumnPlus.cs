/*
 * Implements a custom column chart type through the charting library's IChartType interface, with
 * fixed capability flags saying it needs axes, reads one Y value per point and does no stacking or
 * logarithmic scaling. Paint walks every series in the chart and handles those whose chart type
 * and area match this one. For each of their points it computes a column rectangle, draws a
 * shadow, registers a hot region, fills the column with an effect picked by a series attribute,
 * then draws the border and marker. A second pass over the series draws labels after all columns
 * are painted. The random field is reseeded per series inside Paint and read by DrawStyledColumn,
 * so that helper relies on Paint having run first.
 */
using System;
using System.Collections;
using Dundas.Charting.WinControl;
using System.Drawing;
using Dundas.Charting.WinControl.ChartTypes;
using System.Drawing.Drawing2D;
using Dundas.Charting.Utilities;
using DataPointComparers;

namespace Dundas.Extensions
{
    public partial class ColumnPlus : IChartType
    {
        #region "Properties"
        
        /// <summary>
        /// These constant flags are read by the charting engine to decide how to treat series of
        /// this type; none of them depends on the series or its points.
        /// </summary>
        public bool ApplyPaletteColorsToPoints { get { return false; } }
        public bool CircularChartArea { get { return false; } }
        public bool DataPointsInLegend { get { return false; } }
        public bool ExtraYValuesConnectedToYAxis { get { return false; } }
        public bool HundredPercent { get { return false; } }
        public bool HundredPercentSupportNegative { get { return false; } }
        public bool RequireAxes { get { return true; } }
        public bool SecondYScale { get { return false; } }
        public int YValuesPerPoint { get { return 1; } }
        public bool SideBySideSeries { get { return false; } }
        public bool Stacked { get { return false; } }
        public bool StackSign { get { return false; } }
        public bool SupportLogarithmicAxes { get { return false; } }
        public bool SupportStackedGroups { get { return false; } }
        public bool SwitchValueAxes { get { return false; } }
        public bool ZeroCrossing { get { return false; } }
        /// <summary>
        /// Paint compares each series' ChartType with this value, so only series whose ChartType
        /// string equals it are drawn by this class.
        /// </summary>
        public string Name { get { return StringDecoder.Decode("ᒬᓘᓕᓞᓖᓗᒹᓕᓞᓜ"); } }

        #endregion

        /// <summary>
        /// Reseeded with the fixed seed 123 at the start of each matching series in Paint, so
        /// DrawStyledColumn makes the same sequence of choices for a series on every repaint.
        /// </summary>
        private System.Random random;

        /// <summary>
        /// Builds the chart type's image from an embedded byte array, wrapping it in a new
        /// MemoryStream on each call.
        /// </summary>
        public Image GetImage(ChartTypeRegistry registry)
        {
            byte[] imgArray = new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 18, 0, 0, 0, 11, 8, 2, 0, 0, 0, 253, 117, 74, 83, 0, 0, 0, 1, 115, 82, 71, 66, 0, 174, 206, 28, 233, 0, 0, 0, 4, 103, 65, 77, 65, 0, 0, 177, 143, 11, 252, 97, 5, 0, 0, 0, 32, 99, 72, 82, 77, 0, 0, 122, 38, 0, 0, 128, 132, 0, 0, 250, 0, 0, 0, 128, 232, 0, 0, 117, 48, 0, 0, 234, 96, 0, 0, 58, 152, 0, 0, 23, 112, 156, 186, 81, 60, 0, 0, 0, 217, 73, 68, 65, 84, 40, 83, 99, 248, 79, 10, 80, 201, 153, 10, 81, 206, 0, 196, 58, 37, 134, 200, 8, 143, 57, 232, 218, 204, 106, 173, 205, 234, 128, 200, 6, 168, 31, 171, 54, 160, 6, 100, 4, 181, 205, 178, 209, 193, 186, 209, 193, 166, 209, 17, 151, 54, 136, 89, 232, 182, 57, 180, 185, 185, 182, 123, 58, 183, 123, 66, 181, 49, 48, 252, 71, 70, 48, 7, 160, 107, 243, 238, 11, 240, 153, 16, 232, 211, 31, 136, 208, 166, 161, 241, 95, 71, 7, 132, 128, 250, 49, 0, 212, 145, 145, 51, 98, 163, 103, 197, 71, 205, 140, 67, 104, 115, 112, 248, 239, 230, 246, 223, 213, 21, 159, 182, 140, 197, 57, 185, 203, 139, 114, 150, 21, 32, 180, 197, 198, 254, 79, 79, 255, 159, 154, 138, 79, 91, 245, 134, 250, 198, 237, 109, 13, 155, 91, 16, 218, 234, 234, 254, 119, 118, 254, 111, 107, 195, 167, 173, 107, 119, 223, 148, 3, 51, 38, 236, 155, 140, 208, 54, 115, 230, 255, 165, 75, 255, 47, 94, 140, 79, 91, 239, 238, 9, 51, 142, 204, 158, 116, 96, 58, 66, 219, 170, 85, 255, 183, 111, 255, 191, 101, 11, 86, 109, 0, 224, 251, 172, 23, 196, 242, 235, 154, 0, 0, 0, 0, 73, 69, 78, 68, 174, 66, 96, 130 };
            System.IO.MemoryStream ms = new System.IO.MemoryStream(imgArray);
            // The stream is not closed here, since Image.FromStream needs its stream to stay open
            // for the life of the returned image.
            return System.Drawing.Image.FromStream(ms);
        }

        /// <summary>
        /// The legend shows a plain rectangle swatch for every series of this type, whatever its
        /// fill effect.
        /// </summary>
        public LegendImageStyle GetLegendImageStyle(Series series)
        {
            return LegendImageStyle.Rectangle;
        }

        /// <summary>
        /// Returns the stored Y value unchanged; an index past the point's YValues array throws as
        /// an array access would.
        /// </summary>
        public double GetYValue(CommonElements common, ChartArea area, Series series, DataPoint point, int pointIndex, int yValueIndex)
        {
            return point.YValues[yValueIndex];
        }

        /// <summary>
        /// Two passes over the chart's series: the first draws columns, borders and markers; the
        /// second draws labels, so no later column can cover an earlier label.
        /// </summary>
        public void Paint(ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw)
        {
            Chart chart = CustomChartTypeHelper.GetChart(common);
            // Palette colors are applied before any point color is read, because the fill helpers
            // take their colors from each point.
            chart.ApplyPaletteColors();
            // Counts every series in the chart, not only those of this type, and is incremented
            // even for skipped series, so it is the series' position in chart.Series.
            int seriesIndex = 0;
            graph.SmoothingMode = SmoothingMode.AntiAlias;
            graph.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            foreach (Series s in chart.Series)
            {
                // Read for every series before the type filter; a missing attribute sets the flag
                // to true, otherwise Convert.ToBoolean parses the string, which throws on text
                // other than a boolean.
                if (s[StringDecoder.Decode("ᒼᓊᓝᓞᓛᓊᓝᓎ")] == null) {
                    attributeMissing = true;
                } else {
                    attributeMissing = System.Convert.ToBoolean(s[StringDecoder.Decode("ᒼᓊᓝᓞᓛᓊᓝᓎ")]);
                }
                if (s.ChartType == Name && s.ChartArea == area.Name)
                {
                    // Same seed for each series, so random-based choices restart identically per
                    // series and per repaint.
                    random = new Random(123);
                    for (int pointIndex = 0; pointIndex < s.Points.Count; pointIndex++)
                    {
                        // The rectangle comes from the point index, the series position and the
                        // number of series of this type returned by CountSeriesOfType.
                        RectangleF columnRect = GetColumnPosition(pointIndex, seriesIndex, CountSeriesOfType(chart.Series, s, Name), graph, chart);
                        // Zero-height columns get no shadow, fill, border, hot region or marker
                        // here, but the label pass below still places a label for them.
                        if (columnRect.Height != 0)
                        {
                            graph.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                            DrawColumnShadow(graph, columnRect, s, pointIndex, chart);
                            float[] y;
                            // GetRectangleEdges fills y with edge values that are passed on to the
                            // hot region.
                            GetRectangleEdges(graph, columnRect, out y);
                            GraphicsPath path = new GraphicsPath();
                            // A negative height is normalized so the path covers the same area
                            // with a positive height; for example Y=100, Height=-40 becomes Y=60,
                            // Height=40.
                            if (columnRect.Height < 0)
                            {
                                RectangleF r = new RectangleF(columnRect.X, columnRect.Y, columnRect.Width, columnRect.Height);
                                r.Y += r.Height;
                                r.Height *= -1;
                                path.AddRectangle(r);
                            }
                            else
                            {
                                path.AddRectangle(columnRect);
                            }
                            // The normalized outline becomes the point's hot region, registered
                            // before the fill is drawn.
                            CustomChartTypeHelper.AddHotRegion(common.HotRegionsList, graph, path, false, y, s.Points[pointIndex], s.Name, s.Points.IndexOf(s.Points[pointIndex]));
                            ((ChartRenderingEngine)graph).SetClip(GetChartArea(chart.ChartAreas[s.ChartArea], graph));

                            // The fill depends on this series attribute; when it is absent or
                            // matches none of the values below, the column gets no fill and only
                            // the shadow, border and marker are drawn.
                            if (s[StringDecoder.Decode("ᒭᓛᓊᓠᓒᓗᓐᒼᓝᓢᓕᓎ")] != null)
                            {
                                string effectType = s[StringDecoder.Decode("ᒭᓛᓊᓠᓒᓗᓐᒼᓝᓢᓕᓎ")];
                                if (effectType == StringDecoder.Decode("ᒮᓍᓐᓎᓍ"))
                                    DrawGradientColumn(graph, columnRect, s, pointIndex, chart);
                                else if (effectType == StringDecoder.Decode("ᒰᓕᓎᓊᓖ"))
                                    PaintCylinderColumn(graph, columnRect, s, pointIndex, chart);
                                else if (effectType == StringDecoder.Decode("ᒬᓑᓊᓙᓎᓊᓞ"))
                                    PaintBandedColumn(graph, columnRect, s, pointIndex, chart);
                                else if (effectType == StringDecoder.Decode("ᒭᓎᓏᓊᓞᓕᓝ"))
                                    PaintSolidGradientColumn(graph, columnRect, s, pointIndex, chart);
                                else if (effectType == StringDecoder.Decode("ᒹᓘᓕᓒᓜᓑᓎᓍ"))
                                    PaintRoundedTopColumn(graph, columnRect, s, pointIndex, chart);
                                else if (effectType == StringDecoder.Decode("ᒵᓒᓐᓑᓝᒼᓘᓞᓛᓌᓎ"))
                                    PaintCenterGlowMarker(graph, columnRect, s, pointIndex, chart);
                                else if (effectType == StringDecoder.Decode("ᒬᓘᓖᓒᓌᒫᓘᓘᓔ"))
                                    DrawStyledColumn(graph, columnRect, s, pointIndex, chart);
                                else if (effectType == StringDecoder.Decode("ᒯᓘᓐ"))
                                    PaintRadialHighlight(graph, columnRect, s, pointIndex, chart);
                                else if (effectType == StringDecoder.Decode("ᒰᓎᓖᓜᓝᓘᓗᓎ"))
                                    PaintThreeToneColumn(graph, columnRect, s, pointIndex, chart);
                                else if (effectType == StringDecoder.Decode("ᒼᓗᓘᓠ"))
                                    DrawSketchedColumn(graph, columnRect, s, pointIndex, chart);
                                else if (effectType == StringDecoder.Decode("ᓀᓘᓘᓍ"))
                                    DrawAlternateColumn(graph, columnRect, s, pointIndex, chart);
                                else if (effectType == StringDecoder.Decode("ᒰᓕᓊᓣᓎᓍ"))
                                    DrawHighlightedColumn(graph, columnRect, s, pointIndex, chart);
                                else if (effectType == StringDecoder.Decode("ᒫᓊᓛᓋᓎᓛ"))
                                    DrawStripedColumn(graph, columnRect, s, pointIndex, chart);
                                else if (effectType == StringDecoder.Decode("ᒻᓊᓌᓒᓗᓐ"))
                                    DrawShadedColumn(graph, columnRect, s, pointIndex, chart);
                            }

                            ((ChartRenderingEngine)graph).ResetClip();
                            // Anti-aliased high-quality pixel offset is only wanted for the fills;
                            // the border is drawn with default offset. Each point sets high
                            // quality again before its fills.
                            graph.Graphics.PixelOffsetMode = PixelOffsetMode.Default;
                            // The border is drawn after the clip is reset, so it is not clipped to
                            // the chart area the way the fills are.
                            DrawColumnBorder(graph, columnRect, s, chart, s.Points[pointIndex]);

                            // The marker is anchored at the horizontal centre of the column's Y
                            // edge as computed, not the normalized one.
                            float xMarker = columnRect.X + columnRect.Width / 2;
                            float yMarker = columnRect.Y;
                            if (s.Points[pointIndex].MarkerStyle != MarkerStyle.None)
                            {
                                if (s.Points[pointIndex].MarkerStyle == MarkerStyle.Circle)
                                {
                                    path.AddPie(xMarker - s.Points[pointIndex].MarkerSize / 2f, yMarker - s.Points[pointIndex].MarkerSize / 2f, s.Points[pointIndex].MarkerSize, s.Points[pointIndex].MarkerSize, 0, 360);
                                }
                                else
                                {
                                    path.AddRectangle(new RectangleF(xMarker - s.Points[pointIndex].MarkerSize / 2f, yMarker - s.Points[pointIndex].MarkerSize / 2f, s.Points[pointIndex].MarkerSize, s.Points[pointIndex].MarkerSize));
                                }
                            }
                            // A marker is drawn only on every MarkerStep-th point; with MarkerStep
                            // 3, points 0, 3, 6 and so on get one.
                            if (pointIndex % s.MarkerStep == 0)
                            {
                                CustomChartTypeHelper.DrawPointMarkerAbs(graph, s, s.Points[pointIndex], new PointF(xMarker, yMarker));
                            }
                            ((ChartRenderingEngine)graph).ResetClip();
                        }
                    }
                }
                seriesIndex++;
            }
            ((ChartRenderingEngine)graph).ResetClip();
            // Reset so each series gets the same position index in this label pass as in the
            // drawing pass, giving matching column rectangles.
            seriesIndex = 0;
            foreach (Series s in chart.Series)
            {
                // Only series of this type in this area get labels; zero-height columns are not
                // skipped, so each of their points gets a label position.
                for (int pointIndex = 0; s.ChartType == Name && s.ChartArea == area.Name && pointIndex < s.Points.Count; pointIndex++)
                {
                    RectangleF columnRect = GetColumnPosition(pointIndex, seriesIndex, CountSeriesOfType(chart.Series, s, Name), graph, chart);
                    float xMarker = columnRect.X + columnRect.Width / 2;
                    float yMarker = columnRect.Y;
                    // DrawLabels takes relative coordinates, so the absolute top-centre point is
                    // converted with GetRelativePoint first.
                    CustomChartTypeHelper.DrawLabels(chart, chart.ChartAreas[s.ChartArea], graph, common, graph.GetRelativePoint(new PointF(xMarker, yMarker)), ((DataPointAttributes)s).MarkerSize, s.Points[pointIndex], s, pointIndex, 0, 0);
                }
                seriesIndex++;
            }
        }

        /// <summary>
        /// Left empty, so this chart type adds no marker positions for smart labels to avoid.
        /// </summary>
        public void AddSmartLabelMarkerPositions(CommonElements common, ChartArea area, Series series, ArrayList list)
        {
        }

        /// <summary>
        /// Fills a column with two vertical gradients: an outer path from the point's gradient end
        /// color and an inset inner path from the point's main color.
        /// </summary>
        void DrawGradientColumn(ChartGraphics c, RectangleF r, Series series, int pointIndex, Chart chart)
        {
            bool isNegative = false;
            // Normalizes a downward column as in Paint (Y=100, Height=-40 becomes Y=60, Height=40)
            // and remembers that it was negative so the outlines can be flipped.
            if (r.Height < 0)
            {
                isNegative = true;
                r.Height = Math.Abs(r.Height);
                r.Y -= r.Height;
            }
            // With no gradient end color set on the point, the outer color falls back to the point
            // color darkened by 10.
            Color seriesBackSecondColor = series.Points[pointIndex].BackGradientEndColor;
            if (series.Points[pointIndex].BackGradientEndColor.IsEmpty)
                seriesBackSecondColor = DarkenColor(series.Points[pointIndex].Color, 10);
            Color seriesBackColor = series.Points[pointIndex].Color;
            GraphicsPath path = new GraphicsPath();
            path.AddPolygon(GetColumnOutline(r));
            LinearGradientBrush outerBrush = new LinearGradientBrush(r, LightenColor(seriesBackSecondColor, 15), DarkenColor(seriesBackSecondColor, 5), LinearGradientMode.Vertical);
            if (isNegative)
            {
                // The matrix maps r onto its own corners, then turns 180 degrees about the
                // rectangle's centre, so a negative column's outline is drawn upside down relative
                // to a positive one.
                Matrix matrix = new Matrix(r, new PointF[3] { new PointF(r.X, r.Y), new PointF(r.X + r.Width, r.Y), new PointF(r.X, r.Y + r.Height) });
                matrix.RotateAt(180, new PointF(r.X + r.Width / 2, r.Y + r.Height / 2));
                path.Transform(matrix);
                matrix.Dispose();
            }
            GraphicsPath innerPath = new GraphicsPath();
            RectangleF innerRect = RectangleF.Empty;
            // Wide columns get an inner rectangle inset by 15% of the width on each side; with
            // width 20 it starts 3 to the right, is 14 wide and 3 shorter, and its bottom lines up
            // with r's bottom.
            if (r.Width > 7)
            {
                if (!isNegative)
                {
                    innerRect = new RectangleF(r.X + r.Width * 0.15f, r.Y + r.Width * 0.15f, r.Width - r.Width * 0.3f, r.Height - r.Width * 0.15f);
                }
                else
                {
                    // A negative column's inner rectangle starts at r.Y and ends 3 short of the
                    // bottom (for width 20); the 180 degree turn about r's centre moves that gap
                    // to the top.
                    innerRect = new RectangleF(r.X + r.Width * 0.15f, r.Y, r.Width - r.Width * 0.3f, r.Height - r.Width * 0.15f);
                }
            }
            else
            {
                // At width 7 or less there is no inset, so the inner fill covers the outer fill
                // completely.
                innerRect = r;
            }
            innerPath.AddPolygon(GetColumnOutline(innerRect));
            if (isNegative)
            {
                Matrix innerMatrix = new Matrix(innerRect, new PointF[3] { new PointF(innerRect.X, innerRect.Y), new PointF(innerRect.X + innerRect.Width, innerRect.Y), new PointF(innerRect.X, innerRect.Y + innerRect.Height) });
                innerMatrix.RotateAt(180, new PointF(r.X + r.Width / 2, r.Y + r.Height / 2));
                innerPath.Transform(innerMatrix);
                innerMatrix.Dispose();
            }
            // Each fill is skipped only when its color equals Color.Transparent.
            if (seriesBackSecondColor != Color.Transparent)
                c.FillPath(outerBrush, path);
            if (seriesBackColor != Color.Transparent)
                using (LinearGradientBrush innerBrush = new LinearGradientBrush(r, AdjustColorContrast(seriesBackColor, 40), LightenColor(seriesBackColor, 40), LinearGradientMode.Vertical))
                    c.FillPath(innerBrush, innerPath);
            // The paths, matrices and brushes are GDI+ objects and are disposed here once both
            // fills are done.
            innerPath.Dispose();
            path.Dispose();
            outerBrush.Dispose();
        }

        /// <summary>
        /// Chooses between DrawColumnShape and DrawCloudColumn for a point based on a series
        /// attribute.
        /// </summary>
        void DrawStyledColumn(ChartGraphics c, RectangleF r, Series series, int pointIndex, Chart chart)
        {
            // For this attribute value the choice is random per point: Next(100) gives 0 to 99,
            // odd values draw the shape and even values the cloud, repeating identically across
            // repaints because of the fixed seed.
            if (series[StringDecoder.Decode("ᒬᓘᓖᓒᓌᒫᓘᓘᓔᒼᓝᓢᓕᓎ")] == StringDecoder.Decode("ᒶᓒᓡᓎᓍ"))
            {
                if (random.Next(100) % 2 == 1)
                {
                    DrawColumnShape(c, r, series, pointIndex, chart);
                }
                else
                {
                    DrawCloudColumn(c, r, series, pointIndex, chart);
                }
            }
            else
            {
                // For this value every point uses DrawColumnShape; any other value, including a
                // missing attribute, draws the cloud column.
                if (series[StringDecoder.Decode("ᒬᓘᓖᓒᓌᒫᓘᓘᓔᒼᓝᓢᓕᓎ")] == StringDecoder.Decode("ᒼᓝᓢᓕᓎᒚ"))
                {
                    DrawColumnShape(c, r, series, pointIndex, chart);
                }
                else
                {
                    DrawCloudColumn(c, r, series, pointIndex, chart);
                }
            }
        }
    }
}
