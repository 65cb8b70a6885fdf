/*
 * Implements a custom pie chart type for the charting library's IChartType interface: fixed
 * capability flags, a toolbox image, and a Paint routine that draws the pie. For each matching
 * series, Paint first sizes the pie so that external labels and exploded slices fit. It then walks
 * the non-empty points three times with a running start angle: once for shadows, once for filled
 * slices (with an optional overlay effect, borders and hot regions), and once for labels. Two
 * label styles only record anchors in the shared intelligentShapeList and set a flag. Those
 * anchors are grouped by quadrant and drawn as columns or corner stacks after the third pass, then
 * cleared. Angles are in degrees, clockwise from the positive x axis as GDI+ measures them, with y
 * growing downward, so 0 to 90 lies below and right of the centre.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Dundas.Charting.WinControl;
using Dundas.Charting.Utilities;
using System.Collections;
using System.Text.RegularExpressions;
using System.Globalization;
using System.IO;
using Dundas.Charting.WinControl.ChartTypes;
using DataPointComparers;

namespace Dundas.Extensions
{
    /// <summary>
    /// Stateless apart from the three fields below, which Paint fills and resets within one series.
    /// The private static helpers work only on their arguments.
    /// </summary>
    public class PiePlus : IChartType
    {
        #region Fields
        /// <summary>
        /// Set during the label pass when any point asks for the corner layout. When both this and
        /// the side flag are set, the corner layout wins. Both flags are reset once the deferred
        /// labels are drawn.
        /// </summary>
        private bool drawCornerCallouts;
        /// <summary>
        /// Set during the label pass when any point asks for the side-column layout. Checked
        /// together with drawCornerCallouts after the pass.
        /// </summary>
        private bool drawSideColumnCallouts;
        /// <summary>
        /// Rim anchors collected for deferred labels of the series being painted. Items are only
        /// added in the same branches that set one of the two flags, so the clear at the end of the
        /// deferred block empties it before the next series.
        /// </summary>
        private List<ExternalLabelItem> intelligentShapeList = new List<ExternalLabelItem>();
        #endregion // Fields

        #region Properties
        public bool ApplyPaletteColorsToPoints
        {
            get { return true; }
        }
        public bool CircularChartArea
        {
            get { return false; }
        }
        public bool DataPointsInLegend
        {
            get { return true; }
        }
        public bool ExtraYValuesConnectedToYAxis
        {
            get { return false; }
        }
        /// <summary>
        /// Values are shown as shares of the series total. Paint turns each Y value into a sweep of
        /// value / total * 360 degrees.
        /// </summary>
        public bool HundredPercent
        {
            get { return true; }
        }
        public bool HundredPercentSupportNegative
        {
            get { return false; }
        }
        public bool RequireAxes
        {
            get { return false; }
        }
        public bool SecondYScale
        {
            get { return false; }
        }
        /// <summary>
        /// Only YValues[0] of a point is read anywhere in this type.
        /// </summary>
        public int YValuesPerPoint
        {
            get { return 1; }
        }
        public bool SideBySideSeries
        {
            get { return false; }
        }
        public bool Stacked
        {
            get { return false; }
        }
        public bool StackSign
        {
            get { return false; }
        }
        public bool SupportLogarithmicAxes
        {
            get { return false; }
        }
        public bool SupportStackedGroups
        {
            get { return false; }
        }
        public bool SwitchValueAxes
        {
            get { return false; }
        }
        public bool ZeroCrossing
        {
            get { return false; }
        }
        /// <summary>
        /// Paint compares each series' ChartType against this same decoded string, so the two must
        /// stay equal for a series to be drawn by this type.
        /// </summary>
        public string Name
        {
            get { return StringDecoder.Decode("ᒹᓒᓎᒹᓕᓞᓜ"); }
        }
        #endregion // Properties

        #region Methods
        #region Image
        /// <summary>
        /// Gets Bitmap image of the Chart Type for Toolbox.
        /// </summary>
        public Image GetImage(ChartTypeRegistry registry)
        {
            // Encoded image bytes for the toolbox icon. They are handed unchanged to
            // Image.FromStream.
            byte[] binaryData = 
            new byte[]{137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 18, 0, 0, 0, 11, 8, 6, 0, 0, 0, 114, 23, 
            221, 4, 0, 0, 0, 1, 115, 82, 71, 66, 0, 174, 206, 28, 233, 0, 0, 0, 4, 103, 65, 77, 65, 0, 0, 177, 143, 11, 252, 97, 5, 0, 0, 
            0, 32, 99, 72, 82, 77, 0, 0, 122, 38, 0, 0, 128, 132, 0, 0, 250, 0, 0, 0, 128, 232, 0, 0, 117, 48, 0, 0, 234, 96, 0, 0, 58, 
            152, 0, 0, 23, 112, 156, 186, 81, 60, 0, 0, 0, 178, 73, 68, 65, 84, 56, 79, 133, 146, 177, 13, 132, 48, 12, 69, 61, 66, 134, 
            64, 84, 215, 220, 94, 148, 172, 194, 34, 183, 72, 70, 72, 151, 54, 101, 232, 66, 28, 100, 244, 237, 24, 29, 146, 37, 43, 124, 
            94, 254, 183, 161, 6, 79, 74, 169, 17, 209, 84, 49, 70, 148, 61, 253, 178, 29, 79, 79, 210, 33, 224, 179, 127, 155, 20, 158, 
            91, 218, 4, 18, 49, 2, 108, 47, 26, 134, 49, 192, 86, 127, 175, 163, 120, 48, 171, 17, 103, 202, 17, 139, 126, 61, 32, 151, 
            141, 167, 98, 117, 93, 23, 12, 205, 95, 144, 7, 228, 143, 177, 16, 132, 51, 27, 209, 4, 160, 92, 173, 183, 67, 11, 10, 33, 
            184, 27, 156, 102, 68, 12, 144, 114, 220, 188, 58, 170, 181, 222, 179, 65, 0, 128, 208, 21, 247, 57, 231, 211, 179, 52, 38, 
            167, 182, 98, 129, 102, 171, 110, 46, 102, 152, 129, 185, 127, 54, 95, 84, 74, 121, 99, 140, 243, 11, 66, 174, 217, 134, 50, 
            206, 182, 53, 0, 0, 0, 0, 73, 69, 78, 68, 174, 66, 96, 130};
            // The stream is not closed here. GDI+ images built from a stream need that stream for
            // as long as the image is used.
            MemoryStream imgStream = new MemoryStream(binaryData);
            return Image.FromStream(imgStream);
        }
        #endregion // Image

        #region GetLegendImageStyle

        /// <summary>
        /// Returns the style of the legend image for this chart type.
        /// </summary>
        /// <param name="series">Series of this type.</param>
        /// <returns>Style of the legend image.</returns>
        public LegendImageStyle GetLegendImageStyle(Series series)
        {
            // The legend shows a rectangle swatch in each point's colour, matching
            // DataPointsInLegend returning true.
            return LegendImageStyle.Rectangle;
        }

        #endregion // GetLegendImageStyle

        #region GetYValue
        public double GetYValue(CommonElements common, ChartArea area, Series series, DataPoint point, int pointIndex, int yValueIndex)
        {
            // A null point yields NaN instead of throwing. Otherwise the value is read straight
            // from the point, with no scaling to percent.
            return point != null ? point.YValues[yValueIndex] : double.NaN;
        }

        #endregion // GetYValue

        #region Paint

        /// <summary>
        /// Paints series of this chart type.
        /// </summary>
        /// <param name="graph">Chart graphics object.</param>
        /// <param name="common">Common elements object.</param>
        /// <param name="area">Chart area the series is assigned to.</param>
        /// <param name="seriesToDraw">Series to draw.</param>
        public void Paint(ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw)
        {
            #region Init
            // Paint walks every series in the chart, not only seriesToDraw, and draws those of
            // this type in the area the host paints.
            Chart chartReference = CustomChartTypeHelper.GetChart(common);
            // Palette colours are applied before any drawing, so point.Color, read by the slice
            // brushes and GetPointColor, holds a real colour.
            chartReference.ApplyPaletteColors();
            // Anti-aliasing and high-quality pixel offset keep the curved slice edges and thin
            // callout lines smooth.
            graph.SmoothingMode = SmoothingMode.AntiAlias;
            graph.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            #endregion // Init

            #region Draw Pie
            foreach (Series currentSeries in chartReference.Series)
            {
                // Both tests must hold: the series must use this chart type's name and belong to
                // the area being painted. Series of other types are left to their own chart types.
                if (currentSeries.ChartType == StringDecoder.Decode("ᒹᓒᓎᒹᓕᓞᓜ") && currentSeries.ChartArea == area.Name)
                {
                    // Looked up by the series' own area name, which the test above made equal to
                    // area.Name.
                    ChartArea chartArea = chartReference.ChartAreas[currentSeries.ChartArea];
                    // Sum over non-empty points only, matching the passes below, which skip empty
                    // points. Example: values 1, 1 and 2 give a total of 4 and sweeps of 90, 90
                    // and 180 degrees.
                    float total = (float)GetSumOfAllSeriesY(currentSeries);
                    // Pixel rectangle of the plot. It is the reference for pie size, label
                    // columns, arrow size and label offsets.
                    var chartRectangle = GetChartRectangle(chartArea);
                    // Grows to the widest and tallest external label measured in the loop below.
                    // It starts at 1 by 1 so the later arithmetic never uses zero sizes.
                    SizeF labelSize = new SizeF(1, 1);
                    // Measured in units that are later scaled by 5% of the plot's longer side. It
                    // starts at one unit and only grows.
                    float outerPiePlusMargin = 1;
                    // Stays 1 px unless any point is exploded. Then it becomes 10% of the plot's
                    // longer side for the whole series.
                    float explodeMargin = 1;
                    RectangleF chartRect;
                    float pointAngle;                    
                    string labelValue;
                    SizeF pointLabelSize;
                    float startAngle;
                    DataPoint currentPoint;
                    RectangleF visiblerect;
                    PointF explodeOffset;
                    float[] hotRegionPoints;
                    GraphicsPath resultRegion;
                    string labelText;
                    // Sizing pass: it reads label styles and explode flags of the non-empty
                    // points, before anything is drawn.
                    for (int i = 0; i < currentSeries.Points.Count; i++)
                    {
                        currentPoint = currentSeries.Points[i];
                        if (!currentPoint.Empty)
                        {
                            #region Set External Label Size
                            labelValue = currentPoint[StringDecoder.Decode("ᒹᓒᓎᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")];
                            // Only these four label style values reserve room outside the pie. The
                            // inside style handled in the label pass draws within the slice, so it
                            // adds nothing here.
                            if (labelValue == StringDecoder.Decode("ᒸᓞᓝᓜᓒᓍᓎ") || labelValue == StringDecoder.Decode("ᒮᓕᓕᓒᓙᓜᓎ") || labelValue == StringDecoder.Decode("ᒬᓘᓛᓗᓎᓛ") || labelValue == StringDecoder.Decode("ᒼᓒᓍᓎ"))
                            {
                                // The returned string is not used here; MeasureExternalLabel
                                // measures the same string again.
                                GetExternalLabelString(currentPoint);
                                // The label is measured with the point's own font. The widest and
                                // tallest results are kept separately, so labelSize may combine
                                // dimensions from two different points.
                                pointLabelSize = MeasureExternalLabel(graph, currentPoint);
                                labelSize.Width = Math.Max(labelSize.Width, pointLabelSize.Width);
                                labelSize.Height = Math.Max(labelSize.Height, pointLabelSize.Height);
                                if (labelValue == StringDecoder.Decode("ᒬᓘᓛᓗᓎᓛ") || labelValue == StringDecoder.Decode("ᒼᓒᓍᓎ"))
                                {
                                    outerPiePlusMargin = Math.Max(outerPiePlusMargin, 1.0f);
                                }
                                if (labelValue == StringDecoder.Decode("ᒸᓞᓝᓜᓒᓍᓎ"))
                                {
                                    // For the shape style, the longer of its two callout line
                                    // sizes widens the margin. If a property is missing,
                                    // Convert.ToSingle of a null string gives 0 and the margin
                                    // stays unchanged.
                                    float horizontalLineSize = Convert.ToSingle(currentPoint[StringDecoder.Decode("ᒵᓊᓋᓎᓕᓜᒱᓘᓛᓒᓣᓘᓗᓝᓊᓕᒵᓒᓗᓎᒼᓒᓣᓎ")], CultureInfo.CurrentCulture);
                                    float radialLineSize = Convert.ToSingle(currentPoint[StringDecoder.Decode("ᒵᓊᓋᓎᓕᓜᒻᓊᓍᓒᓊᓕᒵᓒᓗᓎᒼᓒᓣᓎ")], CultureInfo.CurrentCulture);
                                    outerPiePlusMargin = Math.Max(outerPiePlusMargin, Math.Max(horizontalLineSize, radialLineSize));
                                }
                            }
                            // The text must equal true.ToString(), which is "True". Other
                            // spellings leave the point unexploded.
                            if (currentPoint[StringDecoder.Decode("ᒮᓡᓙᓕᓘᓍᓎᓍ")] == true.ToString())
                            {
                                // A single exploded point is enough to reserve explode room, and
                                // the value is the same for every point.
                                explodeMargin = 0.1f * Math.Max(chartRectangle.Height, chartRectangle.Width);
                            }
                            #endregion // Set External Label Size
                        }
                    }
                    // Converts margin units to pixels. Example: 2 units on a 400 by 300 plot gives
                    // 2 * 0.05 * 400 = 40 px.
                    outerPiePlusMargin = outerPiePlusMargin * 0.05f * Math.Max(chartRectangle.Height, chartRectangle.Width);
                    // Fraction of the plot's shorter side left for the pie after removing labels
                    // and margin on both sides plus explode room. Example: label width 60, margin
                    // 20, explode 1 on 400 by 300 gives 1 - (160 + 1) / 300 ≈ 0.46.
                    float width = 1.0f - ((labelSize.Width + outerPiePlusMargin) * 2.0f + explodeMargin) / Math.Min(chartRectangle.Width, chartRectangle.Height);
                    // Lower bound for that fraction, read as a percent from a series property (for
                    // example "50" gives 0.5). It defaults to 0.3 when unset, so many long labels
                    // cannot shrink the pie below it.
                    float minWidth = (currentSeries[StringDecoder.Decode("ᒶᓒᓗᓒᓖᓞᓖᒻᓎᓕᓊᓝᓒᓟᓎᒹᓒᓎᒼᓒᓣᓎ")] == null) ? 0.3f : (Convert.ToSingle(currentSeries[StringDecoder.Decode("ᒶᓒᓗᓒᓖᓞᓖᒻᓎᓕᓊᓝᓒᓟᓎᒹᓒᓎᒼᓒᓣᓎ")], CultureInfo.CurrentCulture) / 100.0f);
                    if (width < minWidth)
                    {
                        width = minWidth;
                    }
                    // Square pie rectangle of side fraction × shorter plot side, centred in the
                    // plot. Exploded slices are drawn from copies shifted off it.
                    chartRect = GetChartRectangle(chartRectangle, width);
                    // Running start angle in degrees. It is advanced by each slice's sweep and
                    // reset before every pass.
                    startAngle = GetSeriesPiePlusStartAngle(currentSeries);
                    // Draw shadows
                    for (int i = 0; i < currentSeries.Points.Count; i++)
                    {
                        // Shadow pass: each slice's shadow is drawn before any slice, so later
                        // slices cover the shadows of their neighbours.
                        currentPoint = currentSeries.Points[i];
                        if (!currentPoint.Empty)
                        {
                            // Sweep in degrees from the value's share of the total. It is computed
                            // the same way in all three passes, so angles line up.
                            pointAngle = (float)currentPoint.YValues[0] / total * 360.0f;
                            explodeOffset = new PointF();
                            if (currentPoint[StringDecoder.Decode("ᒮᓡᓙᓕᓘᓍᓎᓍ")] == true.ToString())
                            {
                                // Shifts the slice by half the explode margin along its bisector,
                                // exactly as the slice pass will, so the shadow follows the
                                // exploded slice.
                                explodeOffset = GetExplodeOffset(startAngle, pointAngle, explodeMargin);
                            }
                            visiblerect = new RectangleF();
                            visiblerect.X = chartRect.X + explodeOffset.X;
                            visiblerect.Y = chartRect.Y + explodeOffset.Y;
                            visiblerect.Width = chartRect.Width;
                            visiblerect.Height = chartRect.Height;
                            // The shadow uses the series' shadow colour and offset, not per-point
                            // values.
                            DrawDataPointShadow(graph, visiblerect, startAngle, pointAngle, currentSeries.ShadowColor, currentSeries.ShadowOffset);
                            startAngle = startAngle + pointAngle;
                        }
                    }
                    // Draw points
                    startAngle = GetSeriesPiePlusStartAngle(currentSeries);
                    // Slice pass: the start angle is reset at the start of the loop so that slice
                    // geometry matches the shadow pass.
                    for (int i = 0; i < currentSeries.Points.Count; i++)
                    {
                        currentPoint = currentSeries.Points[i];
                        if (!currentPoint.Empty)
                        {
                            // The same sweep and explode offset as in the shadow pass, recomputed
                            // per point.
                            pointAngle = (float)currentPoint.YValues[0] / total * 360.0f;
                            explodeOffset = new PointF();
                            if (currentPoint[StringDecoder.Decode("ᒮᓡᓙᓕᓘᓍᓎᓍ")] == true.ToString())
                            {
                                explodeOffset = GetExplodeOffset(startAngle, pointAngle, explodeMargin);
                            }
                            visiblerect = new RectangleF();
                            visiblerect.X = chartRect.X + explodeOffset.X;
                            visiblerect.Y = chartRect.Y + explodeOffset.Y;
                            visiblerect.Width = chartRect.Width;
                            visiblerect.Height = chartRect.Height;
                            #region DrawStyle
                            // The drawing style comes from a series property, so every slice in
                            // the series gets the same effect. With the property missing or its
                            // value unrecognised, a plain filled slice is drawn.
                            if (currentSeries[StringDecoder.Decode("ᒹᓒᓎᒹᓕᓞᓜᒭᓛᓊᓠᓒᓗᓐᒼᓝᓢᓕᓎ")] != null)
                            {
                                string drawingStyle = currentSeries[StringDecoder.Decode("ᒹᓒᓎᒹᓕᓞᓜᒭᓛᓊᓠᓒᓗᓐᒼᓝᓢᓕᓎ")];
                                if (drawingStyle == StringDecoder.Decode("ᒭᓎᓏᓊᓞᓕᓝ"))
                                {
                                    // Each effect method first fills the plain slice through
                                    // DrawPieStyle and then paints its overlay on top.
                                    DrawPieStyle(graph, visiblerect, currentSeries, i, startAngle, pointAngle);
                                }
                                else if (drawingStyle == StringDecoder.Decode("ᒼᓘᓏᓝᒮᓍᓐᓎ"))
                                {
                                    DrawConeStyle(graph, visiblerect, currentSeries, i, startAngle, pointAngle);
                                }
                                else if (drawingStyle == StringDecoder.Decode("ᒬᓘᓗᓌᓊᓟᓎ"))
                                {
                                    DrawLemonStyle(graph, visiblerect, currentSeries, i, startAngle, pointAngle);
                                }
                                else if (drawingStyle == StringDecoder.Decode("ᒼᓑᓒᓖᓖᓎᓛ"))
                                {
                                    DrawCutStyle(graph, visiblerect, currentSeries, i, startAngle, pointAngle);
                                }
                                else if (drawingStyle == StringDecoder.Decode("ᒫᓎᓟᓎᓕᓀᓎᓍᓐᓎ"))
                                {
                                    DrawTargetStyle(graph, visiblerect, currentSeries, i, startAngle, pointAngle);
                                }
                                else if (drawingStyle == StringDecoder.Decode("ᒵᓒᓐᓑᓝᒼᓘᓞᓛᓌᓎ"))
                                {
                                    // The gem, highlight and edge-shadow effects also take the
                                    // unexploded pie rectangle. Their reflection highlight is
                                    // placed from it, so exploded slices share one highlight
                                    // position.
                                    DrawGemStyle(graph, chartRect, visiblerect, currentSeries, i, startAngle, pointAngle);
                                }
                                else if (drawingStyle == StringDecoder.Decode("ᒸᓞᓝᓕᓒᓗᓎ"))
                                {
                                    DrawShadowStyle(graph, visiblerect, currentSeries, i, startAngle, pointAngle);
                                }
                                else if (drawingStyle == StringDecoder.Decode("ᒲᓗᓟᓎᓛᓜᓎᒸᓞᓝᓕᓒᓗᓎ"))
                                {
                                    DrawHighlightStyle(graph, chartRect, visiblerect, currentSeries, i, startAngle, pointAngle);
                                }
                                else if (drawingStyle == StringDecoder.Decode("ᒬᓘᓗᓟᓎᓡ"))
                                {
                                    DrawDonutStyle(graph, visiblerect, currentSeries, i, startAngle, pointAngle);
                                }
                                else if (drawingStyle == StringDecoder.Decode("ᒬᓛᓎᓜᓌᓎᓗᓝ"))
                                {
                                    DrawEdgeShadowStyle(graph, chartRect, visiblerect, currentSeries, i, startAngle, pointAngle);
                                }
                                else
                                {
                                    DrawPieStyle(graph, visiblerect, currentSeries, i, startAngle, pointAngle);
                                }
                            }
                            else
                            {
                                DrawPieStyle(graph, visiblerect, currentSeries, i, startAngle, pointAngle);
                            }
                            #endregion // DrawStyle
                            // Per-slice outlines are drawn only when the series has more than one
                            // point. Points.Count includes empty points, so one visible point next
                            // to an empty one still goes this way.
                            if (currentSeries.Points.Count > 1)
                            {
                                DrawBorders(graph, visiblerect, startAngle, pointAngle, currentSeries, i);
                            }
                            // The four hot-region numbers come from the unexploded pie bounds. The
                            // hit path itself uses the possibly shifted slice rectangle.
                            GetHotRegionPoints(chartRect, out hotRegionPoints);
                            resultRegion = new GraphicsPath();
                            resultRegion.StartFigure();
                            // The hit path is the slice wedge itself, closed back to the centre,
                            // with the same angles used for drawing.
                            resultRegion.AddPie(visiblerect.X, visiblerect.Y, visiblerect.Width, visiblerect.Height, startAngle, pointAngle);
                            resultRegion.CloseFigure();
                            // Registers the wedge with the series name and point index, so hit
                            // tests can map back to this point.
                            CustomChartTypeHelper.AddHotRegion(common.HotRegionsList, graph, resultRegion, false, hotRegionPoints, currentPoint, currentSeries.Name, i);
                            resultRegion.Dispose();
                            // Advancing only for non-empty points keeps empty points from taking
                            // up any angle.
                            startAngle = startAngle + pointAngle;
                        }
                    }
                    // A single point draws one full ellipse outline using the series' own border
                    // settings, not the point's.
                    if (currentSeries.Points.Count == 1)
                    {
                        DrawBordersInner(graph, chartRect, currentSeries);
                    }
                    #region External Labels
                    // Label pass: the same angle walk a third time, so each label matches its
                    // slice's final position.
                    startAngle = GetSeriesPiePlusStartAngle(currentSeries);
                    for (int i = 0; i < currentSeries.Points.Count; i++)
                    {
                        currentPoint = currentSeries.Points[i];
                        if (!currentPoint.Empty)
                        {
                            // The label text follows GetExternalLabelString's order of choices. An
                            // empty result skips drawing, but the angle still advances below.
                            labelText = GetExternalLabelString(currentPoint);
                            pointAngle = (float)(currentPoint.YValues[0] / total) * 360.0f;
                            explodeOffset = new PointF();
                            if (currentPoint[StringDecoder.Decode("ᒮᓡᓙᓕᓘᓍᓎᓍ")] == true.ToString())
                            {
                                explodeOffset = GetExplodeOffset(startAngle, pointAngle, explodeMargin);
                            }
                            visiblerect = new RectangleF();
                            visiblerect.X = chartRect.X + explodeOffset.X;
                            visiblerect.Y = chartRect.Y + explodeOffset.Y;
                            visiblerect.Width = chartRect.Width;
                            visiblerect.Height = chartRect.Height;
                            if (!String.IsNullOrEmpty(labelText))
                            {
                                #region Effect
                                // Label style values not matched below draw nothing here, even
                                // when text exists.
                                string labelStyle = currentPoint[StringDecoder.Decode("ᒹᓒᓎᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")];
                                if (labelStyle == StringDecoder.Decode("ᒲᓗᓜᓒᓍᓎ"))
                                {
                                    // Inside labels and the two line styles are drawn at once. The
                                    // two layouts below only record an anchor, because their
                                    // placement depends on how many labels fall in each quadrant.
                                    DrawLabelStyleInner(chartReference, graph, common, visiblerect, currentSeries, i, startAngle, pointAngle);
                                }
                                else if (labelStyle == StringDecoder.Decode("ᒸᓞᓝᓜᓒᓍᓎ"))
                                {
                                    DrawLabelStyleShape(chartReference, graph, common, visiblerect, chartRectangle, currentSeries, i, startAngle, pointAngle);
                                }
                                else if (labelStyle == StringDecoder.Decode("ᒮᓕᓕᓒᓙᓜᓎ"))
                                {
                                    DrawLabelStyleSolidLine(chartReference, graph, common, visiblerect, currentSeries, i, startAngle, pointAngle);
                                }
                                else if (labelStyle == StringDecoder.Decode("ᒼᓒᓍᓎ"))
                                {
                                    // The anchor is the rim point at the slice's middle angle. Its
                                    // label is drawn after all points are known.
                                    AddSideLabelAnchor(visiblerect, i, startAngle, pointAngle);
                                    drawSideColumnCallouts = true;
                                }
                                else if (labelStyle == StringDecoder.Decode("ᒬᓘᓛᓗᓎᓛ"))
                                {
                                    AddCornerLabelAnchor(visiblerect, i, startAngle, pointAngle);
                                    drawCornerCallouts = true;
                                }
                                #endregion // Effect
                            }
                            startAngle = startAngle + pointAngle;
                        }
                    }
                    // Deferred labels are drawn once per series, after the pass has collected all
                    // anchors.
                    if (drawCornerCallouts || drawSideColumnCallouts)
                    {
                        // Anchors are split by the quadrant of their middle angle. Each list is
                        // sorted by ExternalLabelItem's own ordering, since the drawing code
                        // relies on consistent row order.
                        List<ExternalLabelItem> southeastItems = GetExternalLabelItemList(Quadrant.Southeast);
                        southeastItems.Sort();
                        List<ExternalLabelItem> southwestItems = GetExternalLabelItemList(Quadrant.Southwest);
                        southwestItems.Sort();
                        List<ExternalLabelItem> northwestItems = GetExternalLabelItemList(Quadrant.Northwest);
                        northwestItems.Sort();
                        List<ExternalLabelItem> northeastItems = GetExternalLabelItemList(Quadrant.Northeast);
                        northeastItems.Sort();
                        // When both flags are set, the corner layout is used for all anchors,
                        // including those recorded by the side style.
                        if (drawCornerCallouts)
                        {
                            // The busiest quadrant sets the vertical spacing, so all four stacks
                            // share one margin.
                            int maxCount = Math.Max(southeastItems.Count, southwestItems.Count);
                            maxCount = Math.Max(maxCount, northwestItems.Count);
                            maxCount = Math.Max(maxCount, northeastItems.Count);
                            // Margin is 15% of the room left in half the plot height after
                            // stacking maxCount labels. Example: height 300, label height 20, 3
                            // labels give (150 - 60) * 0.15 = 13.5 px.
                            float verticalMargin = (chartRectangle.Height * 0.5f - labelSize.Height * maxCount) * 0.15f;
                            // East stacks sit one label width in from the right edge, west stacks
                            // one label width in from the left. South stacks start near the bottom
                            // and move up, north stacks start near the top and move down.
                            PointF southeastPos = new PointF(chartRectangle.X + chartRectangle.Width - labelSize.Width, chartRectangle.Y + chartRectangle.Height - verticalMargin);
                            DrawLabelIntelligentShape(chartReference, graph, common, currentSeries, southeastPos, southeastItems, Quadrant.Southeast, labelSize, chartRectangle);
                            PointF southwestPos = new PointF(chartRectangle.X + labelSize.Width, chartRectangle.Y + chartRectangle.Height - verticalMargin);
                            DrawLabelIntelligentShape(chartReference, graph, common, currentSeries, southwestPos, southwestItems, Quadrant.Southwest, labelSize, chartRectangle);
                            PointF northwestPos = new PointF(chartRectangle.X + labelSize.Width, chartRectangle.Y + verticalMargin);
                            DrawLabelIntelligentShape(chartReference, graph, common, currentSeries, northwestPos, northwestItems, Quadrant.Northwest, labelSize, chartRectangle);
                            PointF northeastPos = new PointF(chartRectangle.X + chartRectangle.Width - labelSize.Width, chartRectangle.Y + verticalMargin);
                            DrawLabelIntelligentShape(chartReference, graph, common, currentSeries, northeastPos, northeastItems, Quadrant.Northeast, labelSize, chartRectangle);
                        }
                        else
                        {
                            // Side-column layout: one column on each side. Each column holds the
                            // two quadrants on that side of the pie.
                            int rightRowCount = northeastItems.Count + southeastItems.Count;
                            int leftRowCount = northwestItems.Count + southwestItems.Count;
                            // The right column starts at the top edge of the pie, one label width
                            // in from the plot's right edge.
                            PointF startingPos = new PointF(chartRectangle.X + chartRectangle.Width - labelSize.Width, chartRect.Y);
                            SizeF newSize = new SizeF();
                            newSize.Width = labelSize.Width;
                            // Rows first share the pie's height. If that makes them shorter than a
                            // label, they spread over the full plot height, starting half a label
                            // below the plot top. Example: pie height 200 with 5 rows gives 40,
                            // and with label height 50 this becomes 300 / 5 = 60.
                            newSize.Height = chartRect.Height / rightRowCount;
                            if(newSize.Height < labelSize.Height)
                            {
                                newSize.Height = chartRectangle.Height / rightRowCount;
                                startingPos.Y = chartRectangle.Y + labelSize.Height * 0.5f;
                            }
                            // Northeast anchors are drawn first, then southeast, top to bottom.
                            // The row step is multiplied by GetCos, which is +1 on the right side.
                            DrawLabelIntelligentShape(chartReference, graph, common,currentSeries, northeastItems, southeastItems,newSize, startingPos, chartRectangle);
                            // The left column starts at the pie's bottom edge (half a label up
                            // from the plot bottom when its rows spread) and moves upward, because
                            // the row step below is multiplied by GetCos, which is -1 on the left
                            // side.
                            startingPos = new PointF(chartRectangle.X + labelSize.Width, chartRect.Y + chartRect.Height);
                            // The left column gets its own row height from its own count, with the
                            // same fallback to the plot height.
                            newSize.Height = chartRect.Height / leftRowCount;
                            if(newSize.Height < labelSize.Height)
                            {
                                newSize.Height = chartRectangle.Height / leftRowCount;
                                startingPos.Y = chartRectangle.Y + chartRectangle.Height - labelSize.Height * 0.5f;
                            }
                            // Southwest anchors are drawn first, then northwest, since the left
                            // column climbs from the bottom.
                            DrawLabelIntelligentShape(chartReference, graph, common, currentSeries, southwestItems, northwestItems, newSize, startingPos, chartRectangle);
                        }
                        // Resetting here prepares the flags and the anchor list for the next
                        // matching series in this same Paint call.
                        drawCornerCallouts = false;
                        drawSideColumnCallouts = false;
                        intelligentShapeList.Clear();
                    }
                    #endregion // External Labels
                }
            }
            #endregion // Draw Pie
        }
        #endregion // Paint

        #region AddSmartLabelMarkerPositions
        /// <summary>
        /// Adds nothing to the list, so this type reports no marker positions for smart labels.
        /// </summary>
        public void AddSmartLabelMarkerPositions(CommonElements common, ChartArea area, Series series, ArrayList list)
        {
        }
        #endregion // AddSmartLabelMarkerPositions
        #endregion // Methods

        #region PiePlus
        /// <summary>
        /// Pixel rectangle spanned by the axes. It uses the full minimum and maximum, or the
        /// visible view range when an axis is zoomed.
        /// </summary>
        private static RectangleF GetChartRectangle(ChartArea chartArea)
        {
            RectangleF result = new RectangleF();
            if (chartArea.AxisX.View.IsZoomed == false)
            {
                result.X = (float)chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.Minimum);
                result.Width = (float)(chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.Maximum) - result.X);
            }
            else
            {
                result.X = (float)chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.View.GetViewMinimum());
                result.Width = (float)chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.View.GetViewMaximum()) - result.X;
            }
            if (chartArea.AxisY.View.IsZoomed == false)
            {
                // The top edge comes from the Y maximum, because higher values map to smaller
                // pixel y. The height is the distance down to the minimum.
                result.Y = (float)chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.Maximum);
                result.Height = (float)(chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.Minimum) - result.Y);
            }
            else
            {
                result.Y = (float)chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.View.GetViewMaximum());
                result.Height = (float)(chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.View.GetViewMinimum()) - result.Y);
            }
            return result;
        }
        /// <summary>
        /// Parses a colour from text with the decoded pattern. Capture groups 1 to 4 of the first
        /// match become alpha, red, green and blue.
        /// </summary>
        private static Color GetColorFromString(string color)
        {
            try
            {
                int alpha, red, green, blue;
                Regex r = new Regex(StringDecoder.Decode("ᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒ"));
                MatchCollection m = r.Matches(color);
                alpha = Convert.ToInt32(m[0].Groups[1].Value, CultureInfo.CurrentCulture);
                red = Convert.ToInt32(m[0].Groups[2].Value, CultureInfo.CurrentCulture);
                green = Convert.ToInt32(m[0].Groups[3].Value, CultureInfo.CurrentCulture);
                blue = Convert.ToInt32(m[0].Groups[4].Value, CultureInfo.CurrentCulture);
                return Color.FromArgb(alpha, red, green, blue);
            }
            catch (Exception)
            {
                // Any failure returns Color.Empty: no match, a group that is not an integer, or a
                // component FromArgb rejects. Color.Empty has all ARGB components zero.
                return Color.Empty;
            }
        }
        /// <summary>
        /// Base fill that every effect style starts with. A hatched point uses BackGradientEndColor
        /// for the hatch lines and Color for the background; otherwise it uses a solid Color fill.
        /// </summary>
        private static void DrawPieStyle(ChartGraphics graph, RectangleF piePos, Series currentSeries, int currentPoint, float startAngle, float pointAngle)
        {
            Brush brush;
            if (currentSeries.Points[currentPoint].BackHatchStyle != ChartHatchStyle.None)
            {
                // The chart hatch enum is converted to the GDI+ HatchStyle by name, so the two
                // enums must share member names for the styles used.
                brush = new HatchBrush((HatchStyle)Enum.Parse(typeof(HatchStyle), currentSeries.Points[currentPoint].BackHatchStyle.ToString()), currentSeries.Points[currentPoint].BackGradientEndColor, currentSeries.Points[currentPoint].Color);
            }
            else
            {
                brush = new SolidBrush(currentSeries.Points[currentPoint].Color);
            }
            graph.FillPie(brush, piePos.X, piePos.Y, piePos.Width, piePos.Height, startAngle, pointAngle);
            brush.Dispose();
        }
        /// <summary>
        /// Darkens the slice towards the rim, as if the pie were a shallow cone.
        /// </summary>
        private static void DrawConeStyle(ChartGraphics graph, RectangleF piePos, Series currentSeries, int currentPoint, float startAngle, float pointAngle)
        {
            DrawPieStyle(graph, piePos, currentSeries, currentPoint, startAngle, pointAngle);
            GraphicsPath temp = new GraphicsPath();
            temp.StartFigure();
            temp.AddEllipse(piePos.X, piePos.Y, piePos.Width, piePos.Height);
            temp.CloseFigure();

            // In a path gradient, blend position 0 is the boundary and 1 the centre. The factors
            // give a half-dark rim that becomes fully transparent 20% of the way in.
            Blend blend = new Blend();
            blend.Positions = new float[] { 0f, 0.2f, 1f };
            blend.Factors = new float[] { 0.5f, 1f, 1f };
            // The gradient path is the whole pie ellipse, not the slice, so the shading lines up
            // across neighbouring slices.
            PathGradientBrush brush = new PathGradientBrush(temp);
            brush.Blend = blend;
            brush.CenterColor = Color.Transparent;
            brush.SurroundColors = new Color[] { Color.Black };
            graph.FillPie(brush, piePos.X, piePos.Y, piePos.Width, piePos.Height, startAngle, pointAngle);
            temp.Dispose();
            brush.Dispose();
        }
        /// <summary>
        /// Overlays a vertical shade: dark at the top, clear in the middle, light at the bottom.
        /// </summary>
        private static void DrawLemonStyle(ChartGraphics graph, RectangleF piePos, Series currentSeries, int currentPoint, float startAngle, float pointAngle)
        {
            DrawPieStyle(graph, piePos, currentSeries, currentPoint, startAngle, pointAngle);
            ColorBlend blend = new ColorBlend();
            blend.Positions = new float[] { 0f, 0.5f, 1f };
            blend.Colors = new Color[] { Color.FromArgb(255, 50, 50, 50), Color.Transparent, Color.WhiteSmoke };
            // A 90 degree angle runs the gradient downward over the slice rectangle. The blend
            // colours replace the two black endpoints.
            LinearGradientBrush brush = new LinearGradientBrush(piePos, Color.Black, Color.Black, 90, false);
            brush.InterpolationColors = blend;
            // The overlay is inset by 5% of the height on each side, leaving a plain rim of the
            // base colour. Example: a 200 px pie gets a 10 px rim.
            float margin = piePos.Height * 0.05f;
            graph.FillPie(brush, piePos.X + margin, piePos.Y + margin, piePos.Width - 2 * margin, piePos.Height - 2 * margin, startAngle, pointAngle);
            brush.Dispose();
        }
        /// <summary>
        /// Adds a soft white glint. It comes from an ellipse the size of the pie, shifted up and
        /// left by 30% of its size, and is painted only inside this slice.
        /// </summary>
        private static void DrawGemStyle(ChartGraphics graph, RectangleF chartRect, RectangleF piePos, Series currentSeries, int currentPoint, float startAngle, float pointAngle)
        {
            DrawPieStyle(graph, piePos, currentSeries, currentPoint, startAngle, pointAngle);
            RectangleF gem = new RectangleF();
            gem.X = chartRect.X - chartRect.Width * 0.3f;
            gem.Y = chartRect.Y - chartRect.Height * 0.3f;
            gem.Width = chartRect.Width;
            gem.Height = chartRect.Height;

            GraphicsPath gp = new GraphicsPath(FillMode.Alternate);
            gp.StartFigure();
            gp.AddEllipse(gem.X, gem.Y, gem.Width, gem.Height);
            gp.CloseFigure();
            PathGradientBrush brush = new PathGradientBrush(gp);
            // The glint is translucent white (alpha 150) at the centre of the shifted ellipse and
            // fades to transparent at its edge.
            brush.CenterColor = Color.FromArgb(150, 255, 255, 255);
            brush.SurroundColors = new Color[] { Color.Transparent };

            graph.FillPie(brush, piePos.X, piePos.Y, piePos.Width, piePos.Height, startAngle, pointAngle);

            gp.Dispose();
            brush.Dispose();
        }
        /// <summary>
        /// Draws a translucent black inner wedge at 85% size, centred and then nudged outward along
        /// the bisector. It reads as a recessed shadow.
        /// </summary>
        private static void DrawShadowStyle(ChartGraphics graph, RectangleF piePos, Series currentSeries, int currentPoint, float startAngle, float pointAngle)
        {
            DrawPieStyle(graph, piePos, currentSeries, currentPoint, startAngle, pointAngle);
            float size = piePos.Width * 0.1f;
            // GetExplodeOffset halves the distance, so the nudge is 5% of the width. Example:
            // width 200 gives a 10 px shift and a 170 px wedge starting 15 px in.
            PointF center = GetExplodeOffset(startAngle, pointAngle, size);
            RectangleF visiblerect = new RectangleF();
            visiblerect.X = piePos.X + center.X + piePos.Width * 0.075f;
            visiblerect.Y = piePos.Y + center.Y + piePos.Height * 0.075f;
            visiblerect.Width = piePos.Width * 0.85f;
            visiblerect.Height = piePos.Height * 0.85f;
            SolidBrush brush = new SolidBrush(Color.FromArgb(50, 0, 0, 0));
            graph.FillPie(brush, visiblerect.X, visiblerect.Y, visiblerect.Width, visiblerect.Height, startAngle, pointAngle);
            brush.Dispose();
        }

        /// <summary>
        /// Same geometry as DrawShadowStyle, but with a faint white wedge, followed by the same
        /// shifted glint as the gem style.
        /// </summary>
        private static void DrawHighlightStyle(ChartGraphics graph, RectangleF chartRect, RectangleF piePos, Series currentSeries, int currentPoint, float startAngle, float pointAngle)
        {
            DrawPieStyle(graph, piePos, currentSeries, currentPoint, startAngle, pointAngle);
            float size = piePos.Width * 0.1f;
            PointF center = GetExplodeOffset(startAngle, pointAngle, size);
            RectangleF visiblerect = new RectangleF();
            visiblerect.X = piePos.X + center.X + piePos.Width * 0.075f;
            visiblerect.Y = piePos.Y + center.Y + piePos.Height * 0.075f;
            visiblerect.Width = piePos.Width * 0.85f;
            visiblerect.Height = piePos.Height * 0.85f;
            SolidBrush brush = new SolidBrush(Color.FromArgb(40, 255, 255, 255));
            graph.FillPie(brush, visiblerect.X, visiblerect.Y, visiblerect.Width, visiblerect.Height, startAngle, pointAngle);
            brush.Dispose();
            RectangleF reflect = new RectangleF();
            reflect.X = chartRect.X - chartRect.Width * 0.3f;
            reflect.Y = chartRect.Y - chartRect.Height * 0.3f;
            reflect.Width = chartRect.Width;
            reflect.Height = chartRect.Height;

            GraphicsPath gp = new GraphicsPath(FillMode.Alternate);
            gp.StartFigure();
            gp.AddEllipse(reflect.X, reflect.Y, reflect.Width, reflect.Height);
            gp.CloseFigure();
            PathGradientBrush brush2 = new PathGradientBrush(gp);
            brush2.CenterColor = Color.FromArgb(150, 255, 255, 255);
            brush2.SurroundColors = new Color[] { Color.Transparent };

            graph.FillPie(brush2, piePos.X, piePos.Y, piePos.Width, piePos.Height, startAngle, pointAngle);

            gp.Dispose();
            brush2.Dispose();
        }
        /// <summary>
        /// Bevelled slice: the shaded overlay is clipped to the slice, and then a smaller wedge in
        /// the point colour leaves only a 5% shaded rim visible.
        /// </summary>
        private static void DrawDonutStyle(ChartGraphics graph, RectangleF piePos, Series currentSeries, int currentPoint, float startAngle, float pointAngle)
        {
            DrawPieStyle(graph, piePos, currentSeries, currentPoint, startAngle, pointAngle);

            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            gp.AddPie(piePos.X, piePos.Y, piePos.Width, piePos.Height, startAngle, pointAngle);
            gp.CloseFigure();
            // Clipping to the wedge lets the full-ellipse gradient below paint only within this
            // slice.
            graph.SetClip(gp, CombineMode.Intersect);

            LinearGradientBrush brush = new LinearGradientBrush(piePos, Color.Black, Color.Black, 45, false);
            ColorBlend blend = new ColorBlend();
            // The 45 degree gradient runs from translucent white at the top-left through clear to
            // translucent black at the bottom-right of the pie bounds.
            blend.Colors = new Color[] { Color.FromArgb(200, 255, 255, 255), Color.Transparent, Color.FromArgb(200, 0, 0, 0) };
            blend.Positions = new float[] { 0f, 0.5f, 1f };
            brush.InterpolationColors = blend;
            graph.FillEllipse(brush, piePos);
            graph.ResetClip();
            gp.Dispose();
            brush.Dispose();

            // The inner wedge is 90% of the size and centred. Example: a 200 px pie leaves a 10 px
            // bevel.
            SolidBrush brush2 = new SolidBrush(currentSeries.Points[currentPoint].Color);
            RectangleF insideRect = new RectangleF();
            insideRect.X = piePos.X + piePos.Width * 0.05f;
            insideRect.Y = piePos.Y + piePos.Height * 0.05f;
            insideRect.Width = piePos.Width * 0.9f;
            insideRect.Height = piePos.Height * 0.9f;
            graph.FillPie(brush2, insideRect.X, insideRect.Y, insideRect.Width, insideRect.Height, startAngle, pointAngle);
            brush2.Dispose();
        }
        /// <summary>
        /// Shades the rim left outside an ellipse shifted up and left by 5%. It then adds a thin
        /// shaded sweep along one slice edge chosen by start angle, and finally the gem-style
        /// glint.
        /// </summary>
        private static void DrawEdgeShadowStyle(ChartGraphics graph, RectangleF chartRect, RectangleF piePos, Series currentSeries, int currentPoint, float startAngle, float pointAngle)
        {
            DrawPieStyle(graph, piePos, currentSeries, currentPoint, startAngle, pointAngle);
            GraphicsPath gp = new GraphicsPath(FillMode.Alternate);
            gp.StartFigure();
            gp.AddEllipse(piePos.X - piePos.Width * 0.05f, piePos.Y - piePos.Height * 0.05f, piePos.Width, piePos.Height);
            gp.CloseFigure();
            // Exclude clipping leaves only the crescent of the slice outside the shifted ellipse,
            // which lies on the lower-right side.
            graph.SetClip(gp, CombineMode.Exclude);
            SolidBrush brush = new SolidBrush(Color.FromArgb(50, 0, 0, 0));
            graph.FillPie(brush, piePos.X, piePos.Y, piePos.Width, piePos.Height, startAngle, pointAngle);
            graph.ResetClip();
            graph.SetClip(gp, CombineMode.Intersect);
            // For start angles 0 to 180, a sweep of startAngle × 0.025 is shaded from the start
            // edge. Example: a start of 100 gives 2.5 degrees. For 270 to 360 the sweep sits near
            // the slice's end.
            if (0 <= startAngle && startAngle < 180)
            {
                graph.FillPie(brush, piePos.X, piePos.Y, piePos.Width, piePos.Height, startAngle, startAngle * 0.025f);
            }
            else if (270 <= startAngle && startAngle < 360)
            {
                // The sweep begins at 95% of the slice's sweep and spans 5% of the angle still to
                // go before 360.
                graph.FillPie(brush, piePos.X, piePos.Y, piePos.Width, piePos.Height, startAngle + pointAngle * 0.95f, (360 - startAngle) * 0.05f);
            }
            graph.ResetClip();
            gp.Dispose();
            brush.Dispose();

            RectangleF reflect = new RectangleF();
            reflect.X = chartRect.X - chartRect.Width * 0.3f;
            reflect.Y = chartRect.Y - chartRect.Height * 0.3f;
            reflect.Width = chartRect.Width;
            reflect.Height = chartRect.Height;

            GraphicsPath gp2 = new GraphicsPath(FillMode.Alternate);
            gp2.StartFigure();
            gp2.AddEllipse(reflect.X, reflect.Y, reflect.Width, reflect.Height);
            gp2.CloseFigure();
            PathGradientBrush brush2 = new PathGradientBrush(gp2);
            brush2.CenterColor = Color.FromArgb(150, 255, 255, 255);
            brush2.SurroundColors = new Color[] { Color.Transparent };

            graph.FillPie(brush2, piePos.X, piePos.Y, piePos.Width, piePos.Height, startAngle, pointAngle);

            gp2.Dispose();
            brush2.Dispose();
        }
        /// <summary>
        /// Paints two horizontal bands across the pie, rotated about its centre and clipped to this
        /// slice. They are filled with a gradient between two colours read from point properties.
        /// </summary>
        private static void DrawCutStyle(ChartGraphics graph, RectangleF piePos, Series currentSeries, int currentPoint, float startAngle, float pointAngle)
        {
            DrawPieStyle(graph, piePos, currentSeries, currentPoint, startAngle, pointAngle);
            GraphicsPath gp = new GraphicsPath(FillMode.Alternate);
            gp.StartFigure();
            gp.AddPie(piePos.X, piePos.Y, piePos.Width, piePos.Height, startAngle, pointAngle);
            gp.CloseFigure();
            // Missing or unparsable colours come back from GetColorFromString as Color.Empty.
            Color color1 = GetColorFromString(currentSeries.Points[currentPoint][StringDecoder.Decode("ᒼᓑᓒᓖᓖᓎᓛᒼᓝᓊᓛᓝᒬᓘᓕᓘᓛ")]);
            Color color2 = GetColorFromString(currentSeries.Points[currentPoint][StringDecoder.Decode("ᒼᓑᓒᓖᓖᓎᓛᒮᓗᓍᒬᓘᓕᓘᓛ")]);
            // Angle and rotation parse as 0 when their properties are missing, because
            // Convert.ToSingle of a null string gives 0.
            float gradientAngle = Convert.ToSingle(currentSeries.Points[currentPoint][StringDecoder.Decode("ᒼᓑᓒᓖᓖᓎᓛᒰᓛᓊᓍᓒᓎᓗᓝᒪᓗᓐᓕᓎ")], CultureInfo.CurrentCulture);
            float bandRotation = Convert.ToSingle(currentSeries.Points[currentPoint][StringDecoder.Decode("ᒼᓑᓒᓖᓖᓎᓛᒪᓗᓐᓕᓎ")], CultureInfo.CurrentCulture);
            GraphicsPath gp2 = new GraphicsPath(FillMode.Alternate);
            gp2.StartFigure();
            // The first band covers 20% to 47% of the pie height, and the second below covers 53%
            // to 60%. Both span the full width before rotation.
            gp2.AddLine(new PointF(piePos.X, piePos.Y + piePos.Height * 0.2f), new PointF(piePos.X + piePos.Width, piePos.Y + piePos.Height * 0.2f));
            gp2.AddLine(new PointF(piePos.X + piePos.Width, piePos.Y + piePos.Height * 0.2f), new PointF(piePos.X + piePos.Width, piePos.Y + piePos.Height * 0.47f));
            gp2.AddLine(new PointF(piePos.X + piePos.Width, piePos.Y + piePos.Height * 0.47f), new PointF(piePos.X, piePos.Y + piePos.Height * 0.47f));
            gp2.AddLine(new PointF(piePos.X, piePos.Y + piePos.Height * 0.47f), new PointF(piePos.X, piePos.Y + piePos.Height * 0.2f));
            gp2.CloseFigure();
            gp2.StartFigure();
            gp2.AddLine(new PointF(piePos.X, piePos.Y + piePos.Height * 0.53f), new PointF(piePos.X + piePos.Width, piePos.Y + piePos.Height * 0.53f));
            gp2.AddLine(new PointF(piePos.X + piePos.Width, piePos.Y + piePos.Height * 0.53f), new PointF(piePos.X + piePos.Width, piePos.Y + piePos.Height * 0.6f));
            gp2.AddLine(new PointF(piePos.X + piePos.Width, piePos.Y + piePos.Height * 0.6f), new PointF(piePos.X, piePos.Y + piePos.Height * 0.6f));
            gp2.AddLine(new PointF(piePos.X, piePos.Y + piePos.Height * 0.6f), new PointF(piePos.X, piePos.Y + piePos.Height * 0.53f));
            gp2.CloseFigure();
            Matrix objmatrixTranslate = new Matrix(1, 0, 0, 1, 0, 0);
            // The band rotation is in degrees.
            objmatrixTranslate.RotateAt(bandRotation, new PointF(piePos.X + piePos.Width * 0.5f, piePos.Y + piePos.Height * 0.5f));
            gp2.Transform(objmatrixTranslate);
            objmatrixTranslate.Dispose();
            // The gradient brush spans the bounds of the rotated bands, so the colour runs across
            // both bands as one.
            LinearGradientBrush br = new LinearGradientBrush(gp2.GetBounds(), color1, color2, gradientAngle, false);
            graph.SetClip(gp, CombineMode.Intersect);
            graph.FillPath(br, gp2);
            graph.ResetClip();
            gp2.Dispose();
            br.Dispose();
            gp.Dispose();
        }
        /// <summary>
        /// Draws two nested wedges with opposite horizontal gradients. The effect is skipped for a
        /// zero sweep, leaving just the base fill.
        /// </summary>
        private static void DrawTargetStyle(ChartGraphics graph, RectangleF piePos, Series currentSeries, int currentPoint, float startAngle, float pointAngle)
        {
            DrawPieStyle(graph, piePos, currentSeries, currentPoint, startAngle, pointAngle);
            if (pointAngle != 0)
            {
                GraphicsPath gp = new GraphicsPath(FillMode.Alternate);
                gp.StartFigure();
                gp.AddPie(piePos.X, piePos.Y, piePos.Width, piePos.Height, startAngle, pointAngle);
                gp.CloseFigure();
                // The outer gradient goes from translucent black on the left to the point colour
                // on the right, over the wedge's own bounds.
                LinearGradientBrush brush = new LinearGradientBrush(gp.GetBounds(), Color.FromArgb(76, 0, 0, 0), currentSeries.Points[currentPoint].Color, 0f);
                graph.FillPath(brush, gp);
                brush.Dispose();
                gp.Dispose();
                gp = new GraphicsPath(FillMode.Alternate);
                float margin = piePos.Height * 0.05f;
                // The inner wedge is inset by 5% of the height and trimmed by 10% of the sweep at
                // each end. Example: start 0 with a 90 degree sweep gives 9 to 81.
                float angleMargin = pointAngle * 0.1f;
                gp.StartFigure();
                gp.AddPie(piePos.X + margin, piePos.Y + margin, piePos.Width - 2 * margin, piePos.Height - 2 * margin, startAngle + angleMargin, pointAngle - 2 * angleMargin);
                gp.CloseFigure();
                brush = new LinearGradientBrush(gp.GetBounds(), currentSeries.Points[currentPoint].Color, Color.FromArgb(76, 0, 0, 0), 0f);
                graph.FillPath(brush, gp);
                brush.Dispose();
                gp.Dispose();
            }
        }
        /// <summary>
        /// Side-column drawing: list1 then list2, one row each. The row y is stepped by GetCos of
        /// the item's angle, so it moves down on the right side and up on the left. startingPos is
        /// a struct copy, so the caller's point is unchanged.
        /// </summary>
        private static void DrawLabelIntelligentShape(Chart chartReference, ChartGraphics graph, CommonElements common, Series currentSeries, List<ExternalLabelItem> list1, List<ExternalLabelItem> list2, SizeF newSize, PointF startingPos, RectangleF chartRectangle)
        {
            for (int i = 0; i < list1.Count; i++)
            {
                ExternalLabelItem listItem = list1[i];
                DrawLabelIntelligentShapeLine(chartReference, graph, common, currentSeries, listItem, startingPos, chartRectangle);
                startingPos.Y = startingPos.Y + GetCos(listItem.Angle) * newSize.Height;
            }
            for (int i = 0; i < list2.Count; i++)
            {
                ExternalLabelItem listItem = list2[i];
                DrawLabelIntelligentShapeLine(chartReference, graph, common, currentSeries, listItem, startingPos, chartRectangle);
                startingPos.Y = startingPos.Y + GetCos(listItem.Angle) * newSize.Height;
            }
        }
        private static void DrawLabelIntelligentShapeLine(Chart chartReference, ChartGraphics graph, CommonElements common, Series currentSeries, ExternalLabelItem listItem, PointF target, RectangleF chartRectangle)
        {
            // +1 for anchors on the right half of the pie and -1 on the left. This sets the elbow
            // direction, the text side and the arrow angle.
            float direction = GetCos(listItem.Angle);
            DataPoint dataPoint = currentSeries.Points[listItem.DataPointIndex];
            Color linecolor = GetPointColor(dataPoint);
            Pen p = new Pen(linecolor);
            // The elbow sits at the anchor's height, 75% of the horizontal gap toward the label.
            // Example: anchor x 200 and label x 300 give an elbow at x 275.
            float distance = Math.Abs(target.X - listItem.SliceEdge.X);
            PointF middle = new PointF();
            middle.X = listItem.SliceEdge.X + direction * distance * 0.75f;
            middle.Y = listItem.SliceEdge.Y;
            // The property must equal "True" to get a curve through the three points. Otherwise
            // two straight segments are drawn.
            if (dataPoint[StringDecoder.Decode("ᒾᓜᓎᒼᓙᓕᓒᓗᓎᒵᓒᓗᓎ")] != null && dataPoint[StringDecoder.Decode("ᒾᓜᓎᒼᓙᓕᓒᓗᓎᒵᓒᓗᓎ")] == true.ToString())
            {
                graph.DrawCurve(p, new PointF[] { listItem.SliceEdge, middle, target }, 0, 2, 0.5f);
            }
            else
            {
                graph.DrawLine(p, listItem.SliceEdge, middle);
                graph.DrawLine(p, middle, target);
            }
            p.Dispose();
            float arrowAngle = 0;
            if (direction > 0)
            {
                // A side-dependent value is written under a decoded key before DrawLabels, so the
                // label text is placed differently on the right and left.
                dataPoint[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = StringDecoder.Decode("ᒻᓒᓐᓑᓝ");
            }
            else
            {
                dataPoint[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = StringDecoder.Decode("ᒵᓎᓏᓝ");
                arrowAngle = 180;
            }
            // An arrow angle of 0 or 180 points the head's wings horizontally outward from the
            // anchor, toward the label.
            DrawArrowHead(graph, arrowAngle, listItem.SliceEdge, linecolor, dataPoint, chartRectangle);
            // The label is drawn at the column row's position, converted from pixels to the
            // relative coordinates DrawLabels takes.
            CustomChartTypeHelper.DrawLabels(chartReference, chartReference.ChartAreas[currentSeries.ChartArea], graph, common, graph.GetRelativePoint(target), currentSeries.MarkerSize, dataPoint, currentSeries, listItem.DataPointIndex, 0, 0);
        }
        /// <summary>
        /// Corner-stack drawing for one quadrant. Each anchor gets a two-segment leader to its row
        /// at startingPos. Later rows bend nearer the stack, so leaders nest instead of crossing.
        /// </summary>
        private static void DrawLabelIntelligentShape(Chart chartReference, ChartGraphics graph, CommonElements common, Series currentSeries, PointF startingPos, List<ExternalLabelItem> list, Quadrant q, SizeF newSize, RectangleF chartRectangle)
        {
            var linecount = 1;
            for (var i = 0; i < list.Count; i++)
            {
                int index = i;
                // Southeast and northwest lists are walked in reverse sorted order, so each stack
                // is filled starting from the row nearest its corner.
                if (q == Quadrant.Southeast || q == Quadrant.Northwest)
                {
                    index = list.Count - 1 - i;
                }
                var currentListItem = list[index];
                DataPoint dataPoint = currentSeries.Points[currentListItem.DataPointIndex];
                if (q == Quadrant.Southeast || q == Quadrant.Northeast)
                {
                    dataPoint[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = StringDecoder.Decode("ᒻᓒᓐᓑᓝ");
                }
                else
                {
                    dataPoint[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = StringDecoder.Decode("ᒵᓎᓏᓝ");
                }
                Color linecolor = GetPointColor(dataPoint);
                Pen p = new Pen(linecolor);
                PointF last = new PointF();
                // The elbow distance from the stack shrinks with the row count. Example: with 3
                // items and an anchor-to-stack gap of 100, the factor is 0.75, then 0.5, then
                // 0.25.
                float length = Math.Abs(currentListItem.SliceEdge.X - startingPos.X) * (1 - (float)linecount / (list.Count + 1));
                // Subtracting by the cosine sign moves the elbow back toward the pie on either
                // side. Example: a stack at x 300 with a right-side gap of 100 gives elbows at
                // 225, 250 and 275.
                last.X = startingPos.X - GetCos(currentListItem.Angle) * length;
                last.Y = startingPos.Y;
                if (dataPoint[StringDecoder.Decode("ᒾᓜᓎᒼᓙᓕᓒᓗᓎᒵᓒᓗᓎ")] != null && dataPoint[StringDecoder.Decode("ᒾᓜᓎᒼᓙᓕᓒᓗᓎᒵᓒᓗᓎ")] == true.ToString())
                {
                    graph.DrawCurve(p, new PointF[] { currentListItem.SliceEdge, last, startingPos }, 0, 2, 0.5f);
                }
                else
                {
                    graph.DrawLine(p, currentListItem.SliceEdge, last);
                    graph.DrawLine(p, last, startingPos);
                }
                p.Dispose();
                float diffy = Math.Abs(currentListItem.SliceEdge.Y - last.Y);
                float diffx = Math.Abs(currentListItem.SliceEdge.X - last.X);
                // Slope of the first segment, from anchor to elbow, in degrees within 0 to 90. It
                // is measured from absolute differences and then turned into a direction below.
                var angle = Convert.ToSingle(GetAngle(Math.Atan(diffy / diffx)));
                // Maps the slope onto the quadrant's direction: southeast keeps it, northeast
                // becomes 360 minus it, northwest adds 180, southwest becomes 180 minus it.
                // Example: a southeast difference of 30 by 30 gives 45.
                switch (GetQuadrant(currentListItem.Angle))
                {
                    case Quadrant.Southeast:
                        break;
                    case Quadrant.Northeast:
                        angle = 90 - angle + 270;
                        break;
                    case Quadrant.Northwest:
                        angle = angle + 180;
                        break;
                    case Quadrant.Southwest:
                        angle = 90 - angle + 90;
                        break;
                }
                DrawArrowHead(graph, angle, currentListItem.SliceEdge, linecolor, dataPoint, chartRectangle);
                CustomChartTypeHelper.DrawLabels(chartReference, chartReference.ChartAreas[currentSeries.ChartArea], graph, common, graph.GetRelativePoint(startingPos), currentSeries.MarkerSize, currentSeries.Points[currentListItem.DataPointIndex], currentSeries, currentListItem.DataPointIndex, 0, 0);
                // GetUpperHalfSign is +1 for mid angles from 180 to 360 (upper half), so northern
                // columns move down and southern ones move up. Rows are spaced at 105% of the row
                // height.
                startingPos.Y = startingPos.Y + GetUpperHalfSign(currentListItem.Angle) * (newSize.Height * 1.05f);
                // Counts rows within this stack, starting at 1. It feeds the shrinking factor
                // above.
                linecount++;
            }
        }
        /// <summary>
        /// Draws a short radial tick from the rim at the slice's middle angle, with the label just
        /// beyond it.
        /// </summary>
        private static void DrawLabelStyleSolidLine(Chart chartReference, ChartGraphics graph, CommonElements common, RectangleF piePos, Series currentSeries, int currentPoint, float startAngle, float pointAngle)
        {
            #region StyleStuff
            DataPoint dataPoint = currentSeries.Points[currentPoint];
            float minraxis = piePos.Width * 0.5f;
            float Xcenter = piePos.X + piePos.Width * 0.5f;
            float Ycenter = piePos.Y + piePos.Height * 0.5f;
            double pixelangle = startAngle + pointAngle * 0.5f;
            double radialangle = GetRadians(pixelangle);
            double cosAngle = Math.Cos(radialangle);
            double sinAngle = Math.Sin(radialangle);
            float xstart = Xcenter + (float)(minraxis * cosAngle);
            float ystart = Ycenter + (float)(minraxis * sinAngle);
            PointF start = new PointF(xstart, ystart);
            // The tick length is a quarter of the rim point's horizontal distance from the centre,
            // so it shrinks to zero at the top and bottom. Example: radius 100 at 60 degrees gives
            // 12.5 px.
            float lineLength = Math.Abs(Xcenter - xstart) * 0.25f;
            float xend = Xcenter + (float)((lineLength + minraxis) * cosAngle);
            float yend = Ycenter + (float)((lineLength + minraxis) * sinAngle);
            PointF end = new PointF(xend, yend);
            Color linecolor = GetPointColor(dataPoint);
            Pen p = new Pen(linecolor);
            graph.DrawLine(p, start, end);
            p.Dispose();
            #endregion StyleStuff
            #region Set label position
            SizeF labelSize = MeasureExternalLabel(graph, dataPoint);
            // The label centre is pushed out by half the label's width along x and half its height
            // along y, so the text clears the tick end.
            float xlabel = Xcenter + (float)((lineLength + minraxis + labelSize.Width * 0.5f) * cosAngle);
            float ylabel = Ycenter + (float)((lineLength + minraxis + labelSize.Height * 0.5f) * sinAngle);
            PointF labelPosition = new PointF(xlabel, ylabel);
            // The decoded value written here is then used when DrawLabels places the text at the
            // computed centre point.
            dataPoint[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = StringDecoder.Decode("ᒬᓎᓗᓝᓎᓛ");
            #endregion Set label position
            CustomChartTypeHelper.DrawLabels(chartReference, chartReference.ChartAreas[currentSeries.ChartArea], graph, common, graph.GetRelativePoint(labelPosition), currentSeries.MarkerSize, dataPoint, currentSeries, currentPoint, 0, 0);
        }
        /// <summary>
        /// Callout with an elbow: radial out from the rim, then horizontal toward the slice's side,
        /// with an optional arrow head at the rim and the label at the end.
        /// </summary>
        private static void DrawLabelStyleShape(Chart chartReference, ChartGraphics graph, CommonElements common, RectangleF piePos, RectangleF chartRectangle, Series currentSeries, int currentPoint, float startAngle, float pointAngle)
        {
            #region StyleStuff
            float minraxis = piePos.Width * 0.5f;
            float middleAngle = startAngle + pointAngle * 0.5f;
            float direction = GetCos(middleAngle);
            var dataPoint = currentSeries.Points[currentPoint];
            // Extra pixel shifts from a colon-separated property, added to the elbow and so also
            // to the label. Both are 0 when unset.
            float labelPositionX = GetLabelOffsetX(dataPoint);
            float labelPositionY = GetLabelOffsetY(dataPoint);
            float Xcenter = piePos.X + piePos.Width * 0.5f;
            float Ycenter = piePos.Y + piePos.Height * 0.5f;
            double radialangle = GetRadians(middleAngle);
            // Each offset is in units of 5% of the plot's shorter side and defaults to 1. Example:
            // 2 on a 300 px side gives 30 px.
            var extLabelXOffset = (dataPoint[StringDecoder.Decode("ᒵᓊᓋᓎᓕᓜᒱᓘᓛᓒᓣᓘᓗᓝᓊᓕᒵᓒᓗᓎᒼᓒᓣᓎ")] == null) ? 1f : Convert.ToSingle(dataPoint[StringDecoder.Decode("ᒵᓊᓋᓎᓕᓜᒱᓘᓛᓒᓣᓘᓗᓝᓊᓕᒵᓒᓗᓎᒼᓒᓣᓎ")], CultureInfo.CurrentCulture);
            var extLabelYOffset = (dataPoint[StringDecoder.Decode("ᒵᓊᓋᓎᓕᓜᒻᓊᓍᓒᓊᓕᒵᓒᓗᓎᒼᓒᓣᓎ")] == null) ? 1f : Convert.ToSingle(dataPoint[StringDecoder.Decode("ᒵᓊᓋᓎᓕᓜᒻᓊᓍᓒᓊᓕᒵᓒᓗᓎᒼᓒᓣᓎ")], CultureInfo.CurrentCulture);
            var labelOffsetX = extLabelXOffset * Math.Min(chartRectangle.Width, chartRectangle.Height) * 0.05f;
            var labelOffsetY = extLabelYOffset * Math.Min(chartRectangle.Width, chartRectangle.Height) * 0.05f;
            var cosAngle = Math.Cos(radialangle);
            var sinAngle = Math.Sin(radialangle);
            float xstart = Xcenter + (float)(minraxis * cosAngle);
            float ystart = Ycenter + (float)(minraxis * sinAngle);
            PointF start = new PointF(xstart, ystart);
            // The radial segment is the radial line size past the rim. The horizontal segment then
            // runs the horizontal line size toward the side given by direction.
            float xmiddle = labelPositionX + Xcenter + (float)((labelOffsetY + minraxis) * cosAngle);
            float ymiddle = labelPositionY + Ycenter + (float)((labelOffsetY + minraxis) * sinAngle);
            PointF middle = new PointF(xmiddle, ymiddle);
            float xfinal = xmiddle + direction * labelOffsetX;
            float yfinal = ymiddle;

            PointF final = new PointF(xfinal, yfinal);
            Color linecolor = GetPointColor(dataPoint);
            Pen p = new Pen(linecolor);
            if (dataPoint[StringDecoder.Decode("ᒾᓜᓎᒼᓙᓕᓒᓗᓎᒵᓒᓗᓎ")] != null && dataPoint[StringDecoder.Decode("ᒾᓜᓎᒼᓙᓕᓒᓗᓎᒵᓒᓗᓎ")] == true.ToString())
            {
                graph.DrawCurve(p, new PointF[] { start, middle, final }, 0, 2, 0.5f);
            }
            else
            {
                graph.DrawLine(p, start, middle);
                graph.DrawLine(p, middle, final);
            }
            p.Dispose();
            #endregion StyleStuff
            #region Set label position
            // The arrow tip sits on the rim, and its wings open outward along the middle angle.
            DrawArrowHead(graph, middleAngle, start, linecolor, currentSeries.Points[currentPoint], chartRectangle);
            if (direction > 0)
            {
                currentSeries.Points[currentPoint][StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = StringDecoder.Decode("ᒻᓒᓐᓑᓝ");
            }
            else
            {
                currentSeries.Points[currentPoint][StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = StringDecoder.Decode("ᒵᓎᓏᓝ");
            }
            #endregion Set label position
            CustomChartTypeHelper.DrawLabels(chartReference, chartReference.ChartAreas[currentSeries.ChartArea], graph, common, graph.GetRelativePoint(final), currentSeries.MarkerSize, currentSeries.Points[currentPoint], currentSeries, currentPoint, 0, 0);
        }
        /// <summary>
        /// Places the label inside the slice at half the radius along its bisector, plus the
        /// optional pixel shifts.
        /// </summary>
        private static void DrawLabelStyleInner(Chart chartReference, ChartGraphics graph, CommonElements common, RectangleF piePos, Series currentSeries, int currentPoint, float startAngle, float pointAngle)
        {
            float minraxis = piePos.Width * 0.5f;
            float Xcenter = piePos.X + piePos.Width * 0.5f;
            float Ycenter = piePos.Y + piePos.Height * 0.5f;
            double radialangle = GetRadians(startAngle + pointAngle * 0.5f);
            float xpos = GetLabelOffsetX(currentSeries.Points[currentPoint]) + Xcenter + (float)(minraxis * Math.Cos(radialangle) * 0.5);
            float ypos = GetLabelOffsetY(currentSeries.Points[currentPoint]) + Ycenter + (float)(minraxis * Math.Sin(radialangle) * 0.5);
            PointF labelPosition = new PointF(xpos, ypos);
            currentSeries.Points[currentPoint][StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = StringDecoder.Decode("ᒬᓎᓗᓝᓎᓛ");
            CustomChartTypeHelper.DrawLabels(chartReference, chartReference.ChartAreas[currentSeries.ChartArea], graph, common, graph.GetRelativePoint(labelPosition), currentSeries.MarkerSize, currentSeries.Points[currentPoint], currentSeries, currentPoint, 0, 0);
        }
        /// <summary>
        /// Draws an arrow tip at start pointing along middlePosition. Its size is 2.5% of the plot's
        /// shorter side times an optional multiplier. With the style missing or unrecognised,
        /// margin stays 0 and nothing is drawn.
        /// </summary>
        private static void DrawArrowHead(ChartGraphics graph, float middlePosition, PointF start, Color color, DataPoint point, RectangleF chartRectangle)
        {
            // Missing arrow style falls back to a decoded default that matches none of the drawn
            // styles below.
            var labelStyle = point[StringDecoder.Decode("ᒹᓒᓎᒵᓒᓗᓎᒪᓛᓛᓘᓠᒽᓢᓙᓎ")] == null ? StringDecoder.Decode("ᒷᓘᓗᓎ") : point[StringDecoder.Decode("ᒹᓒᓎᒵᓒᓗᓎᒪᓛᓛᓘᓠᒽᓢᓙᓎ")];
            double multiplier = point[StringDecoder.Decode("ᒹᓒᓎᒵᓒᓗᓎᒪᓛᓛᓘᓠᒼᓒᓣᓎ")] == null ? 1.0 : Convert.ToDouble(point[StringDecoder.Decode("ᒹᓒᓎᒵᓒᓗᓎᒪᓛᓛᓘᓠᒼᓒᓣᓎ")], CultureInfo.CurrentCulture);
            float diameter = Math.Min(chartRectangle.Width, chartRectangle.Height) * 0.025f * (float)multiplier;
            float margin = 0;
            if (labelStyle == StringDecoder.Decode("ᒵᓒᓗᓎᓜ"))
            {
                // The first style opens its wings 45 degrees each side as two lines, the second
                // fills a 45 degree triangle, and the third fills a narrower 20 degree one.
                margin = 45;
            }
            else if (labelStyle == StringDecoder.Decode("ᒽᓛᓒᓊᓗᓐᓕᓎ"))
            {
                margin = 45;
            }
            else if (labelStyle == StringDecoder.Decode("ᒼᓑᓊᓛᓙᒽᓛᓒᓊᓗᓐᓕᓎ"))
            {
                margin = 20;
            }
            var radialangle = GetRadians(middlePosition + margin);
            // Wing ends lie at the arrow size from the tip, at middlePosition ± margin. The head
            // therefore points back along middlePosition, toward the tip.
            var x = start.X + (float)(diameter * Math.Cos(radialangle));
            var y = start.Y + (float)(diameter * Math.Sin(radialangle));
            PointF newpoint = new PointF(x, y);
            var radialangle2 = GetRadians(middlePosition - margin);
            var x2 = start.X + (float)(diameter * Math.Cos(radialangle2));
            var y2 = start.Y + (float)(diameter * Math.Sin(radialangle2));
            PointF newpoint2 = new PointF(x2, y2);
            if (labelStyle == StringDecoder.Decode("ᒵᓒᓗᓎᓜ"))
            {
                Pen p = new Pen(color);
                graph.DrawLine(p, start, newpoint);
                graph.DrawLine(p, start, newpoint2);
                p.Dispose();
            }
            else if (labelStyle == StringDecoder.Decode("ᒽᓛᓒᓊᓗᓐᓕᓎ"))
            {
                SolidBrush brush = new SolidBrush(color);
                graph.FillPolygon(brush, new PointF[] { start, newpoint, newpoint2 });
                brush.Dispose();
            }
            else if (labelStyle == StringDecoder.Decode("ᒼᓑᓊᓛᓙᒽᓛᓒᓊᓗᓐᓕᓎ"))
            {
                SolidBrush brush2 = new SolidBrush(color);
                graph.FillPolygon(brush2, new PointF[] { start, newpoint, newpoint2 });
                brush2.Dispose();
            }
        }
        /// <summary>
        /// Degrees to radians, for Math.Cos and Math.Sin.
        /// </summary>
        private static double GetRadians(double angle)
        {
            return Math.PI * angle / 180.0;
        }
        /// <summary>
        /// Radians back to degrees, used for the leader slope in the corner layout.
        /// </summary>
        private static double GetAngle(double rad)
        {
            return rad * 180 / Math.PI;
        }
        /// <summary>
        /// Outlines one wedge. The series border style decides whether any outline is drawn, but
        /// width, colour and dash style come from the point.
        /// </summary>
        private static void DrawBorders(ChartGraphics graph, RectangleF boundingRectangle, float startAngle, float pointAngle, Series currentSeries, int currentPoint)
        {
            if (currentSeries.BorderStyle != ChartDashStyle.NotSet)
            {
                int pixelWidth = currentSeries.Points[currentPoint].BorderWidth;
                Color color = currentSeries.Points[currentPoint].BorderColor;
                Pen pen = new Pen(color, pixelWidth);
                // The dash style is converted by enum name, as with the hatch style.
                pen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), currentSeries.Points[currentPoint].BorderStyle.ToString());
                graph.DrawPie(pen, boundingRectangle.X, boundingRectangle.Y, boundingRectangle.Width, boundingRectangle.Height, startAngle, pointAngle);
                pen.Dispose();
            }
        }
        /// <summary>
        /// Full-circle outline for a one-point series, using only the series' border settings.
        /// </summary>
        private static void DrawBordersInner(ChartGraphics graph, RectangleF boundingRectangle, Series currentSeries)
        {
            if (currentSeries.BorderStyle != ChartDashStyle.NotSet)
            {
                int pixelWidth = currentSeries.BorderWidth;
                Color color = currentSeries.BorderColor;
                Pen pen = new Pen(color, pixelWidth);
                pen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), currentSeries.BorderStyle.ToString());
                graph.DrawEllipse(pen, boundingRectangle.X, boundingRectangle.Y, boundingRectangle.Width, boundingRectangle.Height);
                pen.Dispose();
            }
        }
        /// <summary>
        /// Soft shadow under one slice. It is filled from an ellipse offset by the shadow offset in
        /// both x and y.
        /// </summary>
        private static void DrawDataPointShadow(ChartGraphics graph, RectangleF boundingrectangle, float startAngle, float pointAngle, Color color, int offset)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddEllipse(boundingrectangle.X + offset, boundingrectangle.Y + offset, boundingrectangle.Width, boundingrectangle.Height);
            Blend blend = new Blend();
            // From the boundary inward, the colour shifts from white to the shadow colour within
            // the first 4%, giving a thin soft rim around a solid shadow.
            blend.Positions = new float[] { 0f, 0.04f, 1f };
            blend.Factors = new float[] { 0f, 1f, 1f };
            PathGradientBrush brush = new PathGradientBrush(gp);
            brush.Blend = blend;
            brush.CenterColor = color;
            brush.SurroundColors = new Color[] { Color.White };
            graph.FillPie(brush, boundingrectangle.X + offset, boundingrectangle.Y + offset, boundingrectangle.Width, boundingrectangle.Height, startAngle, pointAngle);
            brush.Dispose();
            gp.Dispose();
        }
        /// <summary>
        /// Measures the same text the label pass would draw, with the point's font.
        /// </summary>
        private static SizeF MeasureExternalLabel(ChartGraphics graph, DataPoint point)
        {
            return graph.MeasureString(GetExternalLabelString(point), point.Font);
        }
        /// <summary>
        /// +1 when the normalised angle lies in 180 to 360, which is the upper half of the screen.
        /// Otherwise -1. Only values of 360 or more are wrapped. Example: 450 becomes 90 and gives
        /// -1.
        /// </summary>
        private static int GetUpperHalfSign(float a)
        {
            while (a >= 360)
            {
                a = a - 360;
            }
            if (a >= 180 && a < 360)
            {
                return 1;
            }
            return -1;
        }
        /// <summary>
        /// Sign of the cosine as ±1: +1 for 0 to 90 and 270 to 360, the right half, -1 otherwise.
        /// Exactly 90 gives -1 and exactly 270 gives +1.
        /// </summary>
        private static float GetCos(double a)
        {
            while (a >= 360)
            {
                a = a - 360;
            }
            if ((a >= 0 && a < 90) || (a >= 270 && a < 360))
            {
                return 1;
            }
            return -1;
        }
        /// <summary>
        /// Quadrant names follow screen directions: 0 to 90 is southeast, 90 to 180 southwest, 180
        /// to 270 northwest, and the rest northeast.
        /// </summary>
        private static Quadrant GetQuadrant(float a)
        {
            while (a >= 360)
            {
                a = a - 360;
            }
            if (a >= 0 && a < 90)
            {
                return Quadrant.Southeast;
            }
            if (a >= 90 && a < 180)
            {
                return Quadrant.Southwest;
            }
            if (a >= 180 && a < 270)
            {
                return Quadrant.Northwest;
            }
            return Quadrant.Northeast;
        }
        /// <summary>
        /// Offset of half of distance along the bisector of a slice starting at startAngle and
        /// sweeping pointAngle. Example: 0, 90 and 40 give about (14.1, 14.1).
        /// </summary>
        private static PointF GetExplodeOffset(float startAngle, float pointAngle, float distance)
        {
            PointF result = new PointF();
            double rad = GetRadians(startAngle + pointAngle / 2);
            var x = (float)(distance * Math.Cos(rad) / 2);
            var y = (float)(distance * Math.Sin(rad) / 2);
            result.X = x;
            result.Y = y;
            return result;
        }
        /// <summary>
        /// Text choice in order: the point Label with keywords replaced, else the Y value formatted
        /// with LabelFormat when ShowLabelAsValue is set, else AxisLabel with keywords replaced,
        /// else an empty string.
        /// </summary>
        private static String GetExternalLabelString(DataPoint dataPoint)
        {
            if (!String.IsNullOrEmpty(dataPoint.Label))
            {
                return CustomChartTypeHelper.ReplaceKeywords(dataPoint, dataPoint.Label, false);
            }
            else if (dataPoint.ShowLabelAsValue)
            {
                String format = dataPoint.LabelFormat;
                return dataPoint.YValues[0].ToString(format, CultureInfo.CurrentCulture);
            }
            else if (!String.IsNullOrEmpty(dataPoint.AxisLabel))
            {
                return CustomChartTypeHelper.ReplaceKeywords(dataPoint, dataPoint.AxisLabel, false);
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Horizontal pixel shift: the first colon-separated field of the offset property, or 0
        /// when the property is unset.
        /// </summary>
        private static float GetLabelOffsetX(DataPoint point)
        {
            if (point[StringDecoder.Decode("ᒹᓒᓎᒵᓊᓋᓎᓕᒸᓏᓏᓜᓎᓝ")] == null)
            {
                return 0;
            }
            string[] words = point[StringDecoder.Decode("ᒹᓒᓎᒵᓊᓋᓎᓕᒸᓏᓏᓜᓎᓝ")].Split(':');
            return Convert.ToSingle(words[0], CultureInfo.CurrentCulture);
        }
        /// <summary>
        /// Vertical pixel shift: the second field of the same property, or 0 when it is unset.
        /// </summary>
        private static float GetLabelOffsetY(DataPoint point)
        {
            if (point[StringDecoder.Decode("ᒹᓒᓎᒵᓊᓋᓎᓕᒸᓏᓏᓜᓎᓝ")] == null)
            {
                return 0;
            }
            string[] words = point[StringDecoder.Decode("ᒹᓒᓎᒵᓊᓋᓎᓕᒸᓏᓏᓜᓎᓝ")].Split(':');
            return Convert.ToSingle(words[1], CultureInfo.CurrentCulture);
        }
        /// <summary>
        /// Skips empty points, matching the drawing passes, so the sweeps of the drawn slices add
        /// up to 360 degrees.
        /// </summary>
        private static double GetSumOfAllSeriesY(Series currentSeries)
        {
            double sum = 0.0d;
            for (int i = 0; i < currentSeries.Points.Count; i++)
            {
                if (!currentSeries.Points[i].Empty)
                {
                    sum += currentSeries.Points[i].YValues[0];
                }
            }
            return sum;
        }
        /// <summary>
        /// Start angle from a series property, parsed as an integer. A negative value has 360 added
        /// once, so -90 becomes 270. Unset means 0, the positive x axis.
        /// </summary>
        private static float GetSeriesPiePlusStartAngle(Series currentSeries)
        {
            float result;
            if (currentSeries[StringDecoder.Decode("ᒹᓒᓎᒼᓝᓊᓛᓝᒪᓗᓐᓕᓎ")] == null)
            {
                result = 0;
            }
            else
            {
                result = Convert.ToInt32(currentSeries[StringDecoder.Decode("ᒹᓒᓎᒼᓝᓊᓛᓝᒪᓗᓐᓕᓎ")], CultureInfo.CurrentCulture);
                if (result < 0)
                {
                    result = 360 + result;
                }
            }
            return result;
        }
        private static void GetHotRegionPoints(RectangleF rectangle, out float[] hotRegionPoints)
        {
            // Layout of the four numbers: left, top, bottom, right.
            hotRegionPoints = new float[4];
            hotRegionPoints[0] = rectangle.X;
            hotRegionPoints[1] = rectangle.Y;
            hotRegionPoints[2] = rectangle.Y + rectangle.Height;
            hotRegionPoints[3] = rectangle.X + rectangle.Width;
        }
        /// <summary>
        /// Square of side shorter side × widthMultiplier, centred in actualRect. Example: 400 by
        /// 300 with 0.5 gives 150 by 150 at (X + 125, Y + 75).
        /// </summary>
        private static RectangleF GetChartRectangle(RectangleF actualRect, float widthMultiplier)
        {
            RectangleF result = new RectangleF();
            if (actualRect.Height >= actualRect.Width)
            {
                result.Height = actualRect.Width * widthMultiplier;
                result.Width = actualRect.Width * widthMultiplier;
            }
            else
            {
                result.Height = actualRect.Height * widthMultiplier;
                result.Width = actualRect.Height * widthMultiplier;
            }
            result.X = actualRect.X + actualRect.Width / 2 - result.Width / 2;
            result.Y = actualRect.Y + actualRect.Height / 2 - result.Height / 2;
            return result;
        }
        private static Color GetPointColor(DataPoint dataPoint)
        {
            // Leader colour is parsed from a point property, or Color.Empty when unset, which
            // draws transparent lines.
            Color result = dataPoint[StringDecoder.Decode("ᒹᓒᓎᒵᓒᓗᓎᒬᓘᓕᓘᓛ")] == null ? Color.Empty : GetColorFromString(dataPoint[StringDecoder.Decode("ᒹᓒᓎᒵᓒᓗᓎᒬᓘᓕᓘᓛ")]);
            // When a second property equals "True", the point's own colour replaces the parsed
            // one.
            if (dataPoint[StringDecoder.Decode("ᒾᓜᓎᒼᓕᓒᓌᓎᒬᓘᓕᓘᓛ")] != null && dataPoint[StringDecoder.Decode("ᒾᓜᓎᒼᓕᓒᓌᓎᒬᓘᓕᓘᓛ")] == true.ToString())
            {
                result = dataPoint.Color;
            }
            return result;
        }
        /// <summary>
        /// Records the rim point at the slice's middle angle, with that angle and the point index,
        /// for the side-column layout.
        /// </summary>
        private void AddSideLabelAnchor(RectangleF piePos, int dataPointIndex, float startAngle, float pointAngle)
        {
            // The pie rectangle is square, so half the width is the radius in both directions.
            float r = piePos.Width * 0.5f;
            float middlePos = startAngle + pointAngle * 0.5f;
            double radialAngle = GetRadians(middlePos);
            float Xcenter = piePos.X + piePos.Width * 0.5f;
            float Ycenter = piePos.Y + piePos.Height * 0.5f;
            float xpos = Xcenter + (float)(r * Math.Cos(radialAngle));
            float ypos = Ycenter + (float)(r * Math.Sin(radialAngle));
            PointF point = new PointF(xpos, ypos);
            ExternalLabelItem externalLabelItem = new ExternalLabelItem(middlePos, dataPointIndex, point);
            intelligentShapeList.Add(externalLabelItem);
        }
        /// <summary>
        /// Same anchor as AddSideLabelAnchor, used by the corner layout; the two lists are shared.
        /// </summary>
        private void AddCornerLabelAnchor(RectangleF piePos, int dataPointIndex, float startAngle, float pointAngle)
        {
            float r = piePos.Width * 0.5f;
            float middlePos = startAngle + pointAngle * 0.5f;
            double radialAngle = GetRadians(middlePos);
            float Xcenter = piePos.X + piePos.Width * 0.5f;
            float Ycenter = piePos.Y + piePos.Height * 0.5f;
            float xpos = Xcenter + (float)(r * Math.Cos(radialAngle));
            float ypos = Ycenter + (float)(r * Math.Sin(radialAngle));
            PointF point = new PointF(xpos, ypos);
            ExternalLabelItem externalLabelItem = new ExternalLabelItem(middlePos, dataPointIndex, point);
            intelligentShapeList.Add(externalLabelItem);
        }
        /// <summary>
        /// Filters the recorded anchors to one quadrant of their middle angle. Insertion order is
        /// kept, and Paint sorts the result afterward.
        /// </summary>
        private List<ExternalLabelItem> GetExternalLabelItemList(Quadrant q)
        {
            List<ExternalLabelItem> list = new List<ExternalLabelItem>();
            for (int i = 0; i < intelligentShapeList.Count; i++)
            {
                if (GetQuadrant(intelligentShapeList[i].Angle) == q)
                {
                    list.Add(intelligentShapeList[i]);
                }
            }
            return list;
        }
        #endregion // PiePlus
    }
}
