/*
 * Draws an area chart type in which each stretch between two neighbouring points is bordered and
 * filled with the styling of its right-hand point, and then paints extra colored X ranges, stored
 * in a series attribute, over that fill. Paint collects the enabled series of this type in the
 * area and clips drawing to the plot rectangle. For each series with at least two points it
 * resolves the axes and the hot-region mode, then calls PaintDataPoints for the curve, fill, hot
 * regions and colored ranges. Markers and labels are drawn last. AddColoredRange, GetColoredRanges
 * and ClearColoredRanges write, parse and remove the range attribute. RegisterCustomChartType adds
 * the type to the registry and adds a select command, and firingHandler applies that command by
 * switching every series to this type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Resources;

using Dundas.Charting.WinControl;
using DataPointComparers;
using Dundas.Charting.Utilities;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Extensions
{
    /// <summary>
    /// Holds no instance state, so one instance can paint any number of series. Subclasses change
    /// behaviour through the virtual capability flags, GetLineTension and
    /// CommandSelectColoredAreaID.
    /// </summary>
    public class ColoredAreaChartType : ICustomChartType, IChartType
    {
        /// <summary>
        /// Appended after every serialized range and used again to split them apart, so parsing
        /// depends on it never appearing inside one range's text.
        /// </summary>
        private static readonly string _dataPointRangeSeparator = StringDecoder.Decode("ᓥ");
        /// <summary>
        /// Series attribute key under which all colored ranges of a series are kept as one
        /// concatenated string.
        /// </summary>
        private static readonly string _customAttribute = StringDecoder.Decode("ᒬᓘᓕᓘᓛᓎᓍᒻᓊᓗᓐᓎᓜ");

        #region Chart Type Properties

        /// <summary>
        /// Indicates that the chart type supports stacked data series.
        /// </summary>
        public virtual bool Stacked { get { return false; } }

        /// <summary>
        /// Indicates that the chart type supports stacked data series groups.
        /// </summary>
        public virtual bool SupportStackedGroups { get { return false; } }

        /// <summary>
        /// Indicates that the chart type supports stacked data series values with signs (plus and minus).
        /// </summary>
        public bool StackSign { get { return false; } }

        /// <summary>
        /// Indicates that the chart type supports secondary Y axis.
        /// </summary>
        public virtual bool SecondYScale{ get { return false; } }

        /// <summary>
        /// Indicates that the chart type uses a circular chart area.
        /// </summary>
        public bool CircularChartArea{ get {return false;}}

        /// <summary>
        /// Indicates that the chart type supports logarithmic axes.
        /// </summary>
        public virtual bool SupportLogarithmicAxes { get {return false;} }

        /// <summary>
        /// Indicated that X axis values are used to plot along Y-axis and vice-versa.
        /// </summary>
        public virtual bool SwitchValueAxes { get {return false;} }

        /// <summary>
        /// Draw side-by-side
        /// </summary>
        public virtual bool SideBySideSeries {
            get {return false;}
        }
        
        /// <summary>
        /// Points in this chart type are displayed as separate items in the legend.
        /// </summary>
        public virtual bool DataPointsInLegend {
            get {return false;}
        }   
        
        /// <summary>
        /// indicates whether the chart type crosses zero for X axis.
        /// </summary>
        public virtual bool ZeroCrossing{ get {return false;}}
        
        /// <summary>
        /// indicates whether the chart type supports point palette colors.
        /// </summary>
        public virtual bool ApplyPaletteColorsToPoints{ get {return false;}}
        
        /// <summary>
        /// Some chart types use extra Y values for special purposes..
        /// </summary>
        public virtual bool ExtraYValuesConnectedToYAxis{ get {return true;}}

        /// <summary>
        /// indicates whether the chart type will try to keep the sum of the y-values of the chart type equal to 100.
        /// </summary>
        public virtual bool HundredPercent{ get {return false;}}

        /// <summary>
        /// The HundredPercent property works with negative values.
        /// </summary>
        public virtual bool HundredPercentSupportNegative{ get {return false;}}

        /// <summary>
        /// Chart type requires axes for drawing.
        /// </summary>
        public bool RequireAxes {get {return true;}}
        #endregion

        #region Overridden methods

        /// <summary>
        /// Use it to define image style for legend marks.
        /// </summary>
        /// <param name="series">Serie for which the LegendImageStyle should be provided.</param>
        /// <returns>Legend image style</returns>
        public virtual LegendImageStyle GetLegendImageStyle(Series series)
        {
            // Legend entries for series of this type get a line mark rather than a filled box.
            return LegendImageStyle.Line;
        }

        /// <summary>
        /// Use it to overwrite data point Y values similar to stacked bars where last Y value includes the whole sum.
        /// </summary>
        /// <param name="common">Chart common elements.</param>
        /// <param name="area">Chart area that uses this chart type.</param>
        /// <param name="series">Series with this chart type.</param>
        /// <param name="point">Data point.</param>
        /// <param name="pointIndex">Data point index.</param>
        /// <param name="yValueIndex">Y value index.</param>
        /// <returns>Y value.</returns>
        public virtual double GetYValue(CommonElements common, ChartArea area, Series series, DataPoint point, int pointIndex, int yValueIndex)
        {
            // Returns the raw stored Y value unchanged, because this type does no stacking or
            // percentage rewriting.
            return (point.YValues[yValueIndex]);
        }

        /// <summary>
        /// Used to add smart label marker positions for this chart type.
        /// </summary>
        /// <param name="common">Common elements.</param>
        /// <param name="area">Chart area.</param>
        /// <param name="series">Series.</param>
        /// <param name="list">List of SmartLabelMarkerPosition items.</param>
        public void AddSmartLabelMarkerPositions(
            CommonElements common, 
            ChartArea area, 
            Series series,
            ArrayList list)
        {
        }

        /// <summary>
        /// Number of Y values that this series has.
        /// </summary>
        public virtual int YValuesPerPoint{ get {return 1;} }

        #endregion

        #region IChartType Members
        /// <summary>
        /// Chart type name. 
        /// </summary>
        public virtual string Name { get { return StringDecoder.Decode("ᒬᓘᓕᓘᓛᓎᓍᒪᓛᓎᓊ"); } }
        /// <summary>
        /// Retrieves an image that corresponds to a chart type. Used in IU to display 
        /// the chart type.
        /// </summary>
        /// <param name="registry">Chart type registry. Registry manages all available 
        /// chart types.</param>
        /// <returns>Image to be displayed.</returns>
        public Image GetImage(ChartTypeRegistry registry) {
            // Looks up a resource named after Name in the executing assembly; the cast yields null
            // if GetObject finds no such entry.
            ResourceManager rm = new ResourceManager(typeof(ColoredSplineAreaChartType).FullName, Assembly.GetExecutingAssembly());
            return (Image)rm.GetObject(this.Name);
        }

        #endregion

        #region resources
        /// <summary>
        /// Paint a chart type.
        /// </summary>
        /// <param name="graph">Graphics object.</param>
        /// <param name="common">Chart picture.</param>
        /// <param name="chartArea">Chart area to which belong data series to draw.</param>
        /// <param name="seriesToDraw">Indicates that only this data series to paint.</param>
        public void Paint(ChartGraphics graph,CommonElements common,ChartArea chartArea, Series seriesToDraw)
        {
            // The chart comes from the common elements through the helper; without it no series
            // can be enumerated, so painting stops with an exception.
            Chart chart = CustomChartTypeHelper.GetChart(common);
            if (chart == null)
            {
                throw new ArgumentNullException(StringDecoder.Decode("ᒬᓑᓊᓛᓝᒉᓌᓘᓗᓝᓛᓘᓕᒉᓛᓎᓏᓎᓛᓎᓗᓌᓎᒉᓒᓜᒉᓗᓞᓕᓕ"));
            }

            // Only series bound to this chart area, enabled, and whose type string matches Name
            // case-insensitively under the current culture are painted by this call.
            List<Series> seriesArray = new List<Series>();
            foreach (Series series in chart.Series)
            {
                if (chart.ChartAreas[series.ChartArea].Equals(chart.ChartAreas[chartArea.Name])
                    && series.Enabled
                    && String.Compare(series.ChartType, this.Name, true, System.Globalization.CultureInfo.CurrentCulture) == 0)
                {
                    seriesArray.Add(series);
                }
            }
            // With nothing to draw, the method returns before the clip is changed, so there is
            // nothing to reset.
            if (seriesArray.Count == 0) { return; }

            // Clipping to the axis or zoom-view rectangle keeps curves and fills for points
            // outside the visible range inside the plot; the clip is reset after all series are
            // drawn.
            RectangleF area = GetChartAreaRectangle(chart, graph, chartArea);
            graph.SetClip(area);

            foreach (Series series in seriesArray)
            {
                // Ignore series with less then 2 points.
                if (series.Points.Count <= 1) continue;
                // The tension is passed to GraphicsPath.AddCurve; the base class returns 0, which
                // gives straight segments between points.
                float lineTension = GetLineTension(series);
                // The attribute value is upper-cased so that matching it against the decoded
                // constants ignores case.
                string tooltipOffsetValue = GetCustomAttribute(series, StringDecoder.Decode("ᒽᓘᓘᓕᓝᓒᓙᒸᓏᓏᓜᓎᓝ"), StringDecoder.Decode("ᒪᓞᓝᓘ")).ToUpper();
                bool tooltipOffset; 
                // Two of the accepted strings turn split hot regions off and one turns them on;
                // any other value stops painting with an exception that names the bad value.
                if (tooltipOffsetValue == StringDecoder.Decode("ᒪᒾᒽᒸ") || tooltipOffsetValue == StringDecoder.Decode("ᒯᒪᒵᒼᒮ"))
                {
                    tooltipOffset = false;
                }
                else if (tooltipOffsetValue == StringDecoder.Decode("ᒽᒻᒾᒮ"))
                {
                    tooltipOffset = true;
                }
                else
                {
                    throw new System.ArgumentOutOfRangeException(StringDecoder.Decode("ᒽᓘᓘᓕᓝᓒᓙᒸᓏᓏᓜᓎᓝᒉᓌᓞᓜᓝᓘᓖᒉᓊᓝᓝᓛᒿᓊᓕᓞᓎᒉᓑᓊᓜᒉᓠᓛᓘᓗᓐᒉᓟᓊᓕᓞᓎᒣ") + tooltipOffsetValue);
                }

                // Axes used by the current series.
                Axis axisX = series.XAxisType == Dundas.Charting.WinControl.AxisType.Primary ? chartArea.AxisX : chartArea.AxisX2;
                // A non-empty sub-axis name replaces the primary or secondary axis, so all pixel
                // conversions for this series use the sub-axis scale.
                if (series.XSubAxisName != string.Empty)
                {
                    axisX = axisX.SubAxes[series.XSubAxisName];
                }

                // Same choice for Y: the primary or secondary axis, replaced by the named sub-axis
                // when one is set.
                Axis axisY = series.YAxisType == Dundas.Charting.WinControl.AxisType.Primary ? chartArea.AxisY : chartArea.AxisY2;
                if (series.YSubAxisName != string.Empty)
                {
                    axisY = axisY.SubAxes[series.YSubAxisName];
                }
                // The same X mode must be used for the area and for the markers below; otherwise
                // markers would not sit on the curve.
                bool usePosition = UsePositionRatherValueForX(series);
                PaintDataPoints(chart, graph, common, series, axisX, axisY, usePosition, tooltipOffset, lineTension);

                // Markers and labels are drawn after PaintDataPoints so they appear on top of the
                // fill and the colored ranges; in position mode the point at index k sits at X
                // value k + 1.
                foreach (DataPoint point in series.Points)
                {
                    PointF absPoint = new PointF(usePosition ? (float)axisX.ValueToPixelPosition(series.Points.IndexOf(point) + 1) : (float)axisX.ValueToPixelPosition(point.XValue), (float)axisY.ValueToPixelPosition(point.YValues[0]));
                    PointF relPoint = graph.GetRelativePoint(absPoint);
                    CustomChartTypeHelper.DrawPointMarkerRel(graph, series, point, relPoint);
                    CustomChartTypeHelper.DrawLabels(chart, chartArea, graph, common, relPoint, point.MarkerSize, point, series, series.Points.IndexOf(point), 0, 0);
                }
            }

            // Removes the clip set before the series loop so later drawing is not restricted to
            // this plot rectangle.
            graph.ResetClip();
        }

        /// <summary>
        /// This ID is used to find, add and remove the select command and to recognise it in
        /// firingHandler, so subclasses registered on the same chart need distinct values.
        /// </summary>
        protected virtual int CommandSelectColoredAreaID
        {
            get { return 303; }
        }

        /// <summary>
        /// Attribute name and values read by this class; strEmptyPointValue is checked on the point
        /// first, then on the series.
        /// </summary>
        protected const string strLineTension = "LineTension";
        protected const string strEmptyPointValue = "EmptyPointValue";
        protected const string strAverage = "Average";
        protected const string strZero = "Zero";
        /// <summary>
        /// The base implementation returns 0, so segments are straight lines; an override returning
        /// a positive tension makes AddCurve draw smooth curves through the points.
        /// </summary>
        protected virtual float GetLineTension(Series series)
        {
            return 0;
        }

        /// <summary>
        /// Builds pixel points for every data point, then works segment by segment: curve, border,
        /// fill and hot region, all styled by the segment's right-hand point. After the loop it
        /// optionally fills the whole area once with the series gradient, then paints the colored
        /// ranges. The series must have at least two points, as Paint ensures.
        /// </summary>
        protected virtual void PaintDataPoints(Chart chart, ChartGraphics graph, CommonElements common, Series series, Axis axisX, Axis axisY
            , bool usePosition, bool tooltipOffset, float lineTension)
        {
            // Stays true only while every point's gradient type equals the series gradient type;
            // this decides between per-segment fills and one fill across the whole area.
            bool isBackGradientTypesEqual = true;
            List<PointF> absPoints = new List<PointF>();
            foreach (DataPoint point in series.Points)
            {
                double x = usePosition ? axisX.ValueToPixelPosition(series.Points.IndexOf(point) + 1) : axisX.ValueToPixelPosition(point.XValue);
                double y = axisY.ValueToPixelPosition(point.YValues[0]);
                // For an empty point the Y pixel is replaced: Average uses the mean of the
                // neighbours' raw first Y values, and Zero uses the pixel of value 0.
                if (point.Empty)
                {
                    // The point attribute overrides the series attribute, which defaults to
                    // Average; the comparisons below are exact and case-sensitive.
                    string emptyPointValue = GetCustomAttribute(point, strEmptyPointValue, GetCustomAttribute(series, strEmptyPointValue, strAverage));
                    if (emptyPointValue == strAverage)
                    {
                        int index = series.Points.IndexOf(point);
                        // A missing neighbour counts as 0. For example, an empty first point whose
                        // next value is 8 is drawn at (0 + 8) / 2 = 4. A neighbour that is itself
                        // empty contributes its stored raw value.
                        double prev = index == 0 ? 0 : series.Points[index - 1].YValues[0];
                        double next = index == series.Points.Count - 1 ? 0 : series.Points[index + 1].YValues[0];
                        y = axisY.ValueToPixelPosition((prev + next) / 2);
                    }
                    else if (emptyPointValue == strZero)
                    {
                        y = axisY.ValueToPixelPosition(0);
                    }
                    else
                    {
                        // Any attribute value other than the two known ones stops painting with an
                        // exception that names the value.
                        throw new ArgumentOutOfRangeException(StringDecoder.Decode("ᒮᓖᓙᓝᓢᒹᓘᓒᓗᓝᒿᓊᓕᓞᓎᒉᓌᓞᓜᓝᓘᓖᒉᓊᓝᓝᓛᒿᓊᓕᓞᓎᒉᓑᓊᓜᒉᓠᓛᓘᓗᓐᒉᓟᓊᓕᓞᓎᒣ") + emptyPointValue);
                    }
                }
                absPoints.Add(new PointF((float)x, (float)y));
                // Once a single mismatch is found, the flag stays false for the rest of the
                // points.
                isBackGradientTypesEqual = point.BackGradientType == series.BackGradientType ? isBackGradientTypesEqual : false;
            }
            // The fill baseline is the larger of the axis minimum and the crossing. With minimum 0
            // and crossing 10 the area drops to 10; with minimum 5 and crossing 0 it drops to 5.
            float lowerY = (float)axisY.ValueToPixelPosition((axisY.Minimum < axisY.Crossing) ? axisY.Crossing : axisY.Minimum);

            using (GraphicsPath path = new GraphicsPath())
            {
                // Flattened points of all segments joined in order; neighbouring segments both
                // contain their shared vertex. These points feed the whole-area fill and the
                // colored ranges.
                List<PointF> allCurvePoints = new List<PointF>();

                // n points give n - 1 segments; segment i runs from point i to point i + 1 and is
                // styled by point i + 1.
                for (int i = 0; i < series.Points.Count - 1; i++)
                {
                    DataPoint next = series.Points[i + 1];
                    path.Reset();
                    // AddCurve receives the full point array but draws only one segment starting
                    // at offset i, so the neighbouring points still shape its tangents at a
                    // non-zero tension. Flatten then turns the curve into straight line pieces.
                    path.AddCurve(absPoints.ToArray(), i, 1, lineTension);
                    path.Flatten();
                    List<PointF> curvePoints = new List<PointF>(path.PathPoints);

                    // Changes the list in place before it is copied into allCurvePoints, so the
                    // whole-area fill and the colored ranges see the widened ends too.
                    PreventRoundingIssues(ref curvePoints);

                    allCurvePoints.AddRange(curvePoints);

                    // If the right-hand point is empty, the border uses EmptyPointStyle. In both
                    // cases an unset border color falls back to the fill color.
                    if (next.Empty)
                    {
                        PaintBorderLine(graph, (series.EmptyPointStyle.BorderColor == Color.Empty) ? series.EmptyPointStyle.Color : series.EmptyPointStyle.BorderColor
                            , series.EmptyPointStyle.BorderWidth
                            , series.EmptyPointStyle.BorderStyle
                            , curvePoints.ToArray());
                    }
                    else
                    {
                        PaintBorderLine(graph, (next.BorderColor == Color.Empty) ? next.Color : next.BorderColor
                            , next.BorderWidth
                            , next.BorderStyle
                            , curvePoints.ToArray());
                    }

                    // Closes the segment's curve down to the baseline so it can be filled and used
                    // as a hot-region polygon.
                    PointF[] curvePointsFill = GetPointsToFillCurve(curvePoints, lowerY);

                    // Fills per segment when point gradient types differ or the series has no
                    // gradient; otherwise the single fill after the loop is used, because a
                    // gradient filled per segment would restart in every segment.
                    if (!isBackGradientTypesEqual || series.BackGradientType == GradientType.None)
                    { //Painting Area between two verteces
                        if (next.Empty)
                        {
                            FillDataPointArea(graph, series.EmptyPointStyle.BackHatchStyle, series.EmptyPointStyle.BackGradientType, series.EmptyPointStyle.Color, series.EmptyPointStyle.BackGradientEndColor, curvePointsFill);
                        }
                        else
                        {
                            FillDataPointArea(graph, next.BackHatchStyle, next.BackGradientType, next.Color, next.BackGradientEndColor, curvePointsFill);
                        }
                    }

                    // define hot region
                    if(tooltipOffset) {
                        // Splits the segment's area at the X midpoint: the left half is linked to
                        // the previous point and the right half to the next one, so hovering near
                        // a point selects that point.
                        GraphicsPath pathLeft = new GraphicsPath();
                        GraphicsPath pathRight = new GraphicsPath();
                        DataPoint prev = series.Points[series.Points.IndexOf(next) - 1];
                        // With position-based X, points sit at i+1 and i+2, so the midpoint
                        // is i + 1.5; e.g. segment 2 splits at 3.5. Otherwise it is halfway
                        // between the two X values, e.g. 10 and 20 give 15.
                        double midValue = (UsePositionRatherValueForX(series)) ? i + 1.5 : next.XValue + (prev.XValue - next.XValue) / 2;
                        // The midpoint value is converted to pixels on this series' X axis, and
                        // both halves are closed down to the baseline.
                        SeparateOntoTwoCurves(curvePoints, (float)axisX.ValueToPixelPosition(midValue), lowerY, ref pathLeft, ref pathRight);

                        float[] coord;
                        // Hot regions take coordinates in relative units, interleaved as x then y
                        // for each path point.
                        AllocateArrayOfFloats(graph, pathLeft, out coord);
                        CustomChartTypeHelper.AddHotRegion(common.HotRegionsList, graph, pathLeft, false, coord, prev, series.Name, series.Points.IndexOf(next) - 1);

                        AllocateArrayOfFloats(graph, pathRight, out coord);
                        CustomChartTypeHelper.AddHotRegion(common.HotRegionsList, graph, pathRight, false, coord, next, series.Name, series.Points.IndexOf(next));

                        pathLeft.Dispose();
                        pathRight.Dispose();
                    } else { // the area between each pair of points is linked to the "right" one
                        // The shared path is reused for the whole segment polygon; it is reset at
                        // the start of each iteration.
                        path.Reset();
                        path.AddLines(curvePointsFill);
                        float[] coord;
                        AllocateArrayOfFloats(graph, path, out coord);
                        CustomChartTypeHelper.AddHotRegion(common.HotRegionsList, graph, path, false, coord, next, series.Name, series.Points.IndexOf(next));
                    }
                }

                // One fill over the complete curve lets the series gradient span the whole area.
                if(isBackGradientTypesEqual && series.BackGradientType!=GradientType.None) {
                    PointF[] curvePointsFillComplete = GetPointsToFillCurve(allCurvePoints, lowerY);
                    FillDataPointArea(graph, series.BackHatchStyle, series.BackGradientType, series.Color, series.BackGradientEndColor, curvePointsFillComplete);
                }
                // Ranges are painted after the area fill and before markers, in the order they
                // were added, so a later range covers an earlier one where they overlap.
                List<ColoredRange> coloredRanges = GetColoredRanges(series);
                if(coloredRanges.Count>0) {
                    foreach(ColoredRange range in coloredRanges) {
                        // The left edge is truncated and the right edge rounded up. For example,
                        // 10.7 and 20.2 become 10 and 21, so the range covers whole pixels.
                        float leftX = (int)axisX.ValueToPixelPosition(range.LowerBound);
                        float rightX = (float)Math.Ceiling(axisX.ValueToPixelPosition(range.UpperBound));
                        // A range lying entirely left or right of the drawn curve is skipped; a
                        // range that overlaps only partly is clamped to the curve's first and last
                        // X.
                        if (leftX <= allCurvePoints[0].X && rightX <= allCurvePoints[0].X)
                            continue;
                        if (leftX >= allCurvePoints[allCurvePoints.Count - 1].X && rightX >= allCurvePoints[allCurvePoints.Count - 1].X)
                            continue;
                        if (leftX < allCurvePoints[0].X)
                            leftX = allCurvePoints[0].X;
                        if (rightX > allCurvePoints[allCurvePoints.Count - 1].X)
                            rightX = allCurvePoints[allCurvePoints.Count - 1].X;

                        // Collects the curve points inside [leftX, rightX] and adds points
                        // interpolated exactly at both bounds, in left-to-right order, so the
                        // polygon follows the curve's top edge.
                        List<PointF> curvePointsFill = new List<PointF>();
                        for (int i = 0; i < allCurvePoints.Count - 1; i++)
                        {
                            if (allCurvePoints[i].X >= leftX && allCurvePoints[i].X <= rightX)
                            {
                                curvePointsFill.Add(allCurvePoints[i]);
                            }
                            if (leftX >= allCurvePoints[i].X && leftX <= allCurvePoints[i + 1].X)
                            {
                                PointF intersection = GetIntersectionX(allCurvePoints[i], allCurvePoints[i + 1], leftX);
                                curvePointsFill.Add(intersection);
                            }
                            if (rightX >= allCurvePoints[i].X && rightX <= allCurvePoints[i + 1].X)
                            {
                                PointF intersection = GetIntersectionX(allCurvePoints[i], allCurvePoints[i + 1], rightX);
                                curvePointsFill.Add(intersection);
                            }
                        }
                        // Closes the polygon with the two baseline corners, right first, so the
                        // outline runs back to its start without crossing itself.
                        if (curvePointsFill.Count > 0)
                        {
                            curvePointsFill.Add(new PointF(rightX, lowerY));
                            curvePointsFill.Add(new PointF(leftX, lowerY));

                            using (SolidBrush brush = new SolidBrush(range.Color))
                            {
                                // Antialiasing is turned off only for this fill and the previous
                                // smoothing mode is restored right after it.
                                SmoothingMode currentMode = graph.SmoothingMode;
                                graph.SmoothingMode = SmoothingMode.None;
                                graph.FillPolygon(brush, curvePointsFill.ToArray());
                                graph.SmoothingMode = currentMode;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs for every command the chart fires and acts only on this type's select command. It
        /// changes the type of every series in the chart, not only those in one area.
        /// </summary>
        private void firingHandler(object sender, CommandFiringArgs args)
        {
            if (args.Command.CommandID == CommandSelectColoredAreaID)
            {
                Chart chart = (Chart)sender;
                foreach (Series currentSeries in chart.Series)
                {
                    currentSeries.ChartType = Name;
                }
            }
        }
        /// <summary>
        /// Closes a curve into a fill polygon that drops to the baseline at the last X, runs back
        /// to the first X and ends at the first point again. For example, (10,40),(20,30) with
        /// baseline 100 becomes (10,40),(20,30),(20,100),(10,100),(10,40). The list must not be
        /// empty.
        /// </summary>
        private PointF[] GetPointsToFillCurve(List<PointF> curvePoints, float lowerY)
        {
            List<PointF> curvePointsFill = new List<PointF>();
            curvePointsFill.AddRange(curvePoints);
            curvePointsFill.Add(new PointF(curvePoints[curvePoints.Count - 1].X, lowerY));
            curvePointsFill.Add(new PointF(curvePoints[0].X, lowerY));
            curvePointsFill.Add(curvePoints[0]);
            return curvePointsFill.ToArray();
        }

        /// <summary>
        /// Splits the curve at pixel X and appends a baseline-closed polygon for each half to the
        /// given paths; the caller owns and disposes both paths.
        /// </summary>
        private void SeparateOntoTwoCurves(List<PointF> curvePoints, float X, float lowerY, ref GraphicsPath pathLeft, ref GraphicsPath pathRight)
        {
            List<PointF> leftCurvePointsToFill = new List<PointF>();
            List<PointF> rightCurvePointsToFill = new List<PointF>();
            SeparateOntoTwoCurves(curvePoints,X,ref leftCurvePointsToFill,ref rightCurvePointsToFill);
            pathLeft.AddLines(GetPointsToFillCurve(leftCurvePointsToFill, lowerY));
            pathRight.AddLines(GetPointsToFillCurve(rightCurvePointsToFill, lowerY));
        }

        /// <summary>
        /// Computes the clip rectangle in pixels from every series bound to this area, whatever its
        /// type or enabled state, by looking up each type in the registry. If no series needs axes,
        /// the area's own position is used. Otherwise the rectangle is built from the axis ranges,
        /// with X and Y swapped when any type switches value axes.
        /// </summary>
        private RectangleF GetChartAreaRectangle(Chart chart, ChartGraphics graph, ChartArea area)
        {
            bool IsSwitchValueAxes = false;
            bool IsRequireAxes = false;
            ChartTypeRegistry registry = (ChartTypeRegistry)chart.GetService(typeof(ChartTypeRegistry));
            foreach (Series series in chart.Series)
            {
                if (chart.ChartAreas[series.ChartArea].Equals(area))
                {
                    IChartType chartType = registry.GetChartType(series.Type);
                    if (chartType != null)
                    {
                        if (chartType.SwitchValueAxes)
                            IsSwitchValueAxes = true;
                        if (chartType.RequireAxes)
                            IsRequireAxes = true;
                    }
                }
            }
            RectangleF rect = new RectangleF();
            if (!IsRequireAxes)
            { // chart type requires no Axes for drawing
                rect = area.Position.ToRectangleF();
                rect = graph.GetAbsoluteRectangle(rect);
                return rect;
            }
            else // chart type requires Axes for drawing
            {
                if(IsSwitchValueAxes)
                { // Switch clipping if necessary
                    if (!area.AxisY.View.IsZoomed)
                    {
                        // Swapped layout: the Y axis runs horizontally, so it gives X and Width. A
                        // zoomed view is inset by one pixel on each side through the +1 and -2.
                        rect.X = (float)area.AxisY.ValueToPixelPosition(area.AxisY.Minimum);
                        rect.Width = (float)(area.AxisY.ValueToPixelPosition(area.AxisY.Maximum) - rect.X);
                    }
                    else
                    {
                        rect.X = (float)area.AxisY.ValueToPixelPosition(area.AxisY.View.GetViewMinimum()) + 1;
                        rect.Width = (float)area.AxisY.ValueToPixelPosition(area.AxisY.View.GetViewMaximum()) - rect.X - 2;
                    }

                    if (!area.AxisX.View.IsZoomed)
                    {
                        // The X axis runs vertically here; the pixel Y of the maximum is the top
                        // edge, so the height is pixel(minimum) minus pixel(maximum).
                        rect.Y = (float)area.AxisX.ValueToPixelPosition(area.AxisX.Maximum);
                        rect.Height = (float)(area.AxisX.ValueToPixelPosition(area.AxisX.Minimum) - rect.Y);
                    }
                    else
                    {
                        rect.Y = (float)area.AxisX.ValueToPixelPosition(area.AxisX.View.GetViewMaximum()) + 1;
                        rect.Height = (float)(area.AxisX.ValueToPixelPosition(area.AxisX.View.GetViewMinimum()) - rect.Y) - 2;
                    }
                }
                else
                { // clipping
                    if (!area.AxisX.View.IsZoomed)
                    {
                        // Normal layout: X comes from the X axis range, or from the zoomed view
                        // with the same one-pixel inset.
                        rect.X = (float)area.AxisX.ValueToPixelPosition(area.AxisX.Minimum);
                        rect.Width = (float)(area.AxisX.ValueToPixelPosition(area.AxisX.Maximum) - rect.X);
                    }
                    else
                    {
                        rect.X = (float)area.AxisX.ValueToPixelPosition(area.AxisX.View.GetViewMinimum()) + 1;
                        rect.Width = (float)area.AxisX.ValueToPixelPosition(area.AxisX.View.GetViewMaximum()) - rect.X - 2;
                    }

                    if (!area.AxisY.View.IsZoomed)
                    {
                        // Pixel Y grows downward, so the axis maximum gives the top edge and the
                        // minimum gives the bottom.
                        rect.Y = (float)area.AxisY.ValueToPixelPosition(area.AxisY.Maximum);
                        rect.Height = (float)(area.AxisY.ValueToPixelPosition(area.AxisY.Minimum) - rect.Y);
                    }
                    else
                    {
                        rect.Y = (float)area.AxisY.ValueToPixelPosition(area.AxisY.View.GetViewMaximum()) + 1;
                        rect.Height = (float)(area.AxisY.ValueToPixelPosition(area.AxisY.View.GetViewMinimum()) - rect.Y) - 2;
                    }
                }
            }
            return rect;
        }

        /// <summary>
        /// Returns 2 × PointCount floats, each path point converted to relative coordinates as an
        /// x, y pair. For example, a 3-point path gives 6 values.
        /// </summary>
        protected void AllocateArrayOfFloats(ChartGraphics graph, GraphicsPath path, out float[] coord)
        {
            PointF relPoint = PointF.Empty;
            coord = new float[path.PointCount * 2];
            PointF[] points = path.PathPoints;
            for (int i = 0; i < path.PointCount; i++)
            {
                relPoint = graph.GetRelativePoint(points[i]);
                coord[2 * i] = relPoint.X;
                coord[2 * i + 1] = relPoint.Y;
            }
        }

        /// <summary>
        /// Position mode, where point k sits at X value k + 1, is used for string X values, for
        /// indexed series, and when every X value is 0. An empty series also returns true.
        /// </summary>
        protected bool UsePositionRatherValueForX(Series series)
        {
            if (series.XValueType == ChartValueTypes.String)
                return true;
            if (series.XValueIndexed)
                return true;
            foreach (DataPoint point in series.Points)
            {
                if (point.XValue != 0) // Default value would be the Point number anyway
                    return false;
            }
            return true; // all points have X = zero
        }
        protected void PreventRoundingIssues(ref List<PointF> absPoints)
        {
            // since series points get aligned to the center of marker spacing and since negtative sign adjusts			
            // drawing to the left we need to prevent floating point round off errors
            PointF pt = absPoints[0];
            // Truncating the first X and rounding up the last widens the segment outward to whole
            // pixels. For example, 10.6 and 20.2 become 10 and 21. The list must not be empty.
            pt.X = (int)pt.X;
            absPoints[0] = pt;
            pt = absPoints[absPoints.Count - 1];
            pt.X = (float)Math.Ceiling(pt.X);
            absPoints[absPoints.Count - 1] = pt;
        }
        /// <summary>
        /// Draws the polyline with a pen of the given color and integer width. NotSet maps to a
        /// solid line; any other style is converted by enum name, so each ChartDashStyle value used
        /// must have a DashStyle member of the same name, or Enum.Parse throws.
        /// </summary>
        protected void PaintBorderLine(ChartGraphics  graph, Color borderColor, int borderWidth, ChartDashStyle borderStyle, PointF[] points)
        {
            using (Pen pen = new Pen(borderColor,borderWidth))
            {
                if (borderStyle == ChartDashStyle.NotSet)
                {
                    pen.DashStyle = DashStyle.Solid;
                }
                else
                {
                    pen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), borderStyle.ToString());
                }
                graph.DrawLines(pen, points);
            }
        }
        /// <summary>
        /// Brush choice follows a fixed precedence: a hatch first, then a gradient, then a solid
        /// color. The gradient is sized to the polygon's own bounding box, and the caller's
        /// smoothing mode is restored afterwards.
        /// </summary>
        protected void FillDataPointArea(ChartGraphics graph, ChartHatchStyle hatchStyle, GradientType gradientType, Color color, Color backGradientEndColor, PointF[] points)
        {
            SmoothingMode currentMode = graph.SmoothingMode;
            graph.SmoothingMode = SmoothingMode.None;
            if (hatchStyle != ChartHatchStyle.None)
            {
                using (Brush brush = graph.GetHatchBrush(hatchStyle, color, backGradientEndColor))
                {
                    graph.FillPolygon(brush, points);
                }
            } 
            else if (gradientType != GradientType.None)
            {
                using (GraphicsPath gradPath = new GraphicsPath())
                {
                    gradPath.AddLines(points);
                    using(Brush brush = graph.GetGradientBrush(gradPath.GetBounds(), color, backGradientEndColor, gradientType))
                    {
                        graph.FillPolygon(brush, points);
                    }
                } 
            } 
            else 
            {
                using (SolidBrush brush = new SolidBrush(color))
                {
                    graph.FillPolygon(brush, points);
                }
            }
            graph.SmoothingMode = currentMode;
        }

        /// <summary>
        /// Assumes the X values rise along the curve. Each segment that contains X adds its start
        /// point and the crossing to the left side, and the crossing starts the right side; the
        /// final point always goes right. For example, for X values 0, 10, 20 split at 15, the left
        /// side is 0, 10, 15 and the right side is 15, 20. When X lands exactly on a vertex, both
        /// neighbouring segments match and the crossing is added twice.
        /// </summary>
        protected void SeparateOntoTwoCurves(List<PointF> curvePoints, float X, ref List<PointF> leftCurvePoints, ref List<PointF> rightCurvePoints)
        {
            for (int i = 0; i < curvePoints.Count - 1; i++)
            {
                if (X >= curvePoints[i].X && X <= curvePoints[i + 1].X)
                {
                    PointF intersection = GetIntersectionX(curvePoints[i], curvePoints[i + 1], X);
                    leftCurvePoints.Add(curvePoints[i]);
                    leftCurvePoints.Add(intersection);
                    rightCurvePoints.Add(intersection);
                    continue;
                }
                if (curvePoints[i].X > X)
                {
                    rightCurvePoints.Add(curvePoints[i]);
                }
                else
                {
                    leftCurvePoints.Add(curvePoints[i]);
                }
            }
            rightCurvePoints.Add(curvePoints[curvePoints.Count - 1]);
        }

        /// <summary>
        /// Linear interpolation of Y at pointX along the line through the two points. For example,
        /// (0,0) and (10,20) give Y = 10 at X = 5. Equal X values divide by zero in float
        /// arithmetic and give an infinite or NaN Y.
        /// </summary>
        protected PointF GetIntersectionX(PointF firstPoint, PointF secondPoint, float pointX)
        {
            PointF intersection = new PointF();
            intersection.X = pointX;
            intersection.Y = (pointX - firstPoint.X) * (secondPoint.Y - firstPoint.Y) / (secondPoint.X - firstPoint.X) + firstPoint.Y;
            return intersection;
        }

        protected double GetCustomAttribute(Series series, string customAttribute, double defaultValue)
        {
            if (series.IsAttributeSet(customAttribute))
            {
                return Convert.ToDouble(series.GetAttribute(customAttribute));
            }
            return defaultValue;
        }

        protected string GetCustomAttribute(Series series, string customAttribute, string defaultValue)
        {
            if (series.IsAttributeSet(customAttribute))
            {
                return series.GetAttribute(customAttribute);
            }
            return defaultValue;
        }

        /// <summary>
        /// Per-point overload, used so that a point's own attribute can override the series
        /// setting.
        /// </summary>
        protected string GetCustomAttribute(DataPoint dataPoint, string customAttribute, string defaultValue)
        {
            if (dataPoint.IsAttributeSet(customAttribute))
            {
                return dataPoint.GetAttribute(customAttribute);
            }
            return defaultValue;
        }

        /// <summary>
        /// Add range to coloredRanges custom attribute.
        /// </summary>
        /// <param name="series">Specific series.</param>
        /// <param name="x1">Left border of range.</param>
        /// <param name="x2">Right border of range.</param>
        /// <param name="color">Colored area's color.</param>
        public static void AddColoredRange(Series series, double x1, double x2, Color color)
        {
            // A null series is rejected before any attribute is read.
            if (series == null) throw new ArgumentNullException(StringDecoder.Decode("ᓜᓎᓛᓒᓎᓜᒉᓙᓊᓛᓊᓖᓎᓝᓎᓛᒉᓒᓜᒉᓗᓞᓕᓕ"));
            string dataPointRangesStr = string.Empty;
            if (series.IsAttributeSet(_customAttribute))
            {
                dataPointRangesStr = series.GetAttribute(_customAttribute);
            }

            string strToAdd = new ColoredRange(x1, x2, color).ToString();

            // Appends the new range followed by the separator, so after two calls the attribute
            // holds range A, separator, range B, separator. Duplicates are not checked for.
            series.SetAttribute(_customAttribute, dataPointRangesStr + strToAdd + _dataPointRangeSeparator);
        }
        
        /// <summary>
        /// Clear all colored ranges created for specific series.
        /// </summary>
        /// <param name="series">Specific series.</param>
        public static void ClearColoredRanges(Series series)
        {
            // Removing the attribute drops every range at once; a series without the attribute is
            // left unchanged.
            if (series == null) throw new ArgumentNullException(StringDecoder.Decode("ᓜᓎᓛᓒᓎᓜᒉᓙᓊᓛᓊᓖᓎᓝᓎᓛᒉᓒᓜᒉᓗᓞᓕᓕ"));
            if (series.IsAttributeSet(_customAttribute))
            {
                series.DeleteAttribute(_customAttribute);
            }
        }
       
        /// <summary>
        /// Splitting with RemoveEmptyEntries drops the empty piece after the trailing separator.
        /// Each remaining piece is parsed by ColoredRange's string constructor; a series without
        /// the attribute gives an empty list.
        /// </summary>
        internal static List<ColoredRange> GetColoredRanges(Series series)
        {
            List<ColoredRange> coloredRanges = new List<ColoredRange>();
            if (series == null) throw new ArgumentNullException(StringDecoder.Decode("ᓜᓎᓛᓒᓎᓜᒉᓙᓊᓛᓊᓖᓎᓝᓎᓛᒉᓒᓜᒉᓗᓞᓕᓕ"));
            if (series.IsAttributeSet(_customAttribute))
            {
                string[] coloredRangesArr = series.GetAttribute(_customAttribute).Split(new string[] { _dataPointRangeSeparator }, StringSplitOptions.RemoveEmptyEntries);
                foreach(string coloredRange in coloredRangesArr) {
                    coloredRanges.Add(new ColoredRange(coloredRange));
                }
            }
            return coloredRanges;
        }

        #endregion

        #region Custom

        /// <summary>
        /// Register this chart type with Chart chart type registry.
        /// </summary>
        /// <param name="chartControl">Chart control whose registry should know 
        /// about this chart type.</param>
        public void RegisterCustomChartType(Chart chartControl)
        {
            // Without the control neither the registry nor the command list can be reached.
            if (chartControl == null)
            {
                throw new ArgumentNullException(StringDecoder.Decode("ᓌᓑᓊᓛᓝᒉᓙᓊᓛᓊᓖᓎᓝᓎᓛᒉᓒᓜᒉᓗᓞᓕᓕ"));
            }

            ChartTypeRegistry registry = (ChartTypeRegistry)chartControl.GetService(typeof(ChartTypeRegistry));
            // Maps Name to the runtime type, so a subclass registers under its own Name and type.
            registry.Register(Name, this.GetType());

            // The select command is created only if no command with this ID exists yet, which
            // keeps repeated registration from adding duplicate menu entries.
            if (chartControl.UI.Commands.FindCommand(CommandSelectColoredAreaID) == null)
            {
                Command selectColoredAreaCommand = new Command();
                selectColoredAreaCommand.CommandID = CommandSelectColoredAreaID;
                selectColoredAreaCommand.CommandType = ChartCommandType.SelectType;
                selectColoredAreaCommand.Image = Name;
                // Command text and description are built from decoded fragments around Name.
                selectColoredAreaCommand.Text = StringDecoder.Decode("ᒼᓎᓕᓎᓌᓝᒬᓑᓊᓛᓝ") + Name;
                selectColoredAreaCommand.Description = StringDecoder.Decode("ᒼᓎᓕᓎᓌᓝᒉ") + Name + StringDecoder.Decode("ᒉᒬᓑᓊᓛᓝᒉᓝᓢᓙᓎ");
                chartControl.UI.Commands.Add(selectColoredAreaCommand);

                // If the chart has a type-selection strip command, the new command is also added
                // to its submenu.
                Command toolbarSelectTypeCommand = chartControl.UI.Commands.FindCommand(ChartCommandType.SelectTypeStrip);
                if (toolbarSelectTypeCommand != null)
                {
                    toolbarSelectTypeCommand.SubCommands.Add(selectColoredAreaCommand);
                }
            }

            // The handler is subscribed on every call, even when the command already existed.
            chartControl.CommandFiring += firingHandler;
        }

        /// <summary>
        /// UnRegister this chart type from specific chart.
        /// </summary>
        /// <param name="chart">Chart whose select command should be removed.</param>
        public void UnRegisterSelectChartCommand(Chart chart)
        {
            // Removes the command both from the top-level list and from the type-selection strip's
            // submenu, since registration may have added it in both places.
            Command chartTypeCommand = chart.UI.Commands.FindCommand(CommandSelectColoredAreaID);
            if (chartTypeCommand != null) chart.UI.Commands.Remove(chartTypeCommand);

            Command type = chart.UI.Commands.FindCommand(ChartCommandType.SelectTypeStrip);
            if (type != null)
            {
                chartTypeCommand = type.SubCommands.FindCommand(CommandSelectColoredAreaID);

                if (chartTypeCommand != null) type.SubCommands.Remove(chartTypeCommand);
            }
        }

        #endregion
    }
}
