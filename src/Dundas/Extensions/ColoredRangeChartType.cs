using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using Dundas.Charting.Utilities;
using DataPointComparers;

namespace Dundas.Extensions
{
    /// <summary>
    /// A custom chart type that extends the functionality of a range chart type, by painting the area between data points in colors derived from custom attributes.
    /// </summary>
    public class ColoredRangeChartType : ColoredAreaChartType
    {
        /// <summary>
        /// Gets the name of the chart.
        /// </summary>
        /// <value>
        /// The name of the chart.
        /// </value>
        public override string Name
        {
            get { return ColoredChartTypesContent.ColoredRangeName; }
        }

        /// <summary>
        /// Gets the number of Y values per point used in this chart type.
        /// </summary>
        /// <value>
        /// The number of Y values per point.
        /// </value>
        public override int YValuesPerPoint
        {
            get { return 2; }
        }

        /// <summary>
        /// Gets the ID of the context menu strip command for coloring the area.
        /// </summary>
        /// <value>
        /// The context menu strip command ID.
        /// </value>
        protected override int CommandSelectColoredAreaID
        {
            get { return 305; }
        }

        /// <summary>
        /// This procedure is used to calculate DataPoint's positions
        /// and fill DataPointArea or restore bitmap from tempBitmap.
        /// </summary>
        /// <param name="chart">Chart object reference.</param>
        /// <param name="graph">Chart object's graph</param>
        /// <param name="common">Chart object's common elements</param>
        /// <param name="series">Series object to draw</param>
        /// <param name="axisX">Axis X object</param>
        /// <param name="axisY">Axis Y object</param>
        /// <param name="usePosition">Defines whether we should treat X values as indexes rather than real values.</param>
        /// <param name="tooltipOffset">Defines whether the chart area should provides tooltip offsetting.</param>
        /// <param name="lineTension">Spline tension used drawing/painting the chart element.</param>
        protected override void PaintDataPoints(Chart chart, ChartGraphics graph, CommonElements common, Series series, Axis axisX, Axis axisY, bool usePosition, bool tooltipOffset, float lineTension)
        {
            bool isBackGradientTypesEqual = true;
            List<PointF> sourceStart = new List<PointF>(), sourceEnd = new List<PointF>();
            foreach (DataPoint point in series.Points)
            {
                int index = series.Points.IndexOf(point);

                // We check here if we have a usePosition'ed axis x in which case we get the x value of the center of the column
                // Otherwise we check if we are painting a positional chart type rather than the x value, in which case we still
                // get the center of the point region.

                double xValue = usePosition ? axisX.ValueToPixelPosition(index + 1.0) : axisX.ValueToPixelPosition(point.XValue);

                // The point's own Encoding wins; otherwise the series value is used, and
                // ArithmeticMean is the default when neither sets one.
                string encoding = GetCustomAttribute(point, ColoredChartTypesContent.EncodingCustomAttributeName, GetCustomAttribute(series, ColoredChartTypesContent.EncodingCustomAttributeName, ColoredChartTypesContent.ArithmeticMean));
                double yValue1 = axisY.ValueToPixelPosition(point.YValues[0]);
                // Empty points keep a placeholder Y, so their drawn position is rebuilt from the
                // encoding instead.
                if (point.Empty)
                {
                    if (encoding == ColoredChartTypesContent.ArithmeticMean)
                    {
                        // A missing neighbour counts as 0, so an empty first point with a next
                        // value of 10 is drawn at (0 + 10) / 2 = 5.
                        double pointBefore = index == 0 ? 0 : series.Points[index - 1].YValues[0];
                        double pointAfter = index == series.Points.Count - 1 ? 0 : series.Points[index + 1].YValues[0];
                        
                        yValue1 = axisY.ValueToPixelPosition((pointBefore + pointAfter) / 2);
                    }
                    else if (encoding == "0")
                    {
                        yValue1 = axisY.ValueToPixelPosition(0);
                    }
                    else
                    {
                        // Exceptional case: The Encoding custom attribute has an unknown value
                        throw new ArgumentOutOfRangeException(ColoredChartTypesContent.EncodingCustomAttributeName + ColoredChartTypesContent.Error_IsSetToUnsupportedValue + encoding);
                    }
                }
                // The start list keeps exactly one entry per point, in point order, because
                // AddCurve below addresses segments by point index.
                sourceStart.Add(new PointF((float)xValue, (float)yValue1));

                // The second Y value gives the other edge of the band and follows the same
                // empty-point rules as the first.
                double yValue2 = axisY.ValueToPixelPosition(point.YValues[1]);

                if (point.Empty)
                {
                    if (encoding == ColoredChartTypesContent.ArithmeticMean)
                    {
                        double pointBefore = index == 0 ? 0 : series.Points[index - 1].YValues[1];
                        double pointAfter = index == series.Points.Count - 1 ? 0 : series.Points[index + 1].YValues[1];

                        yValue2 = axisY.ValueToPixelPosition((pointBefore + pointAfter) / 2);
                    }
                    else if (encoding == "0")
                    {
                        yValue2 = axisY.ValueToPixelPosition(0);
                    }
                    else
                    {
                        // Exceptional case: The Encoding custom attribute has an unknown value
                        throw new ArgumentOutOfRangeException(ColoredChartTypesContent.EncodingCustomAttributeName + ColoredChartTypesContent.Error_IsSetToUnsupportedValue + encoding);
                    }
                }

                // The end list is kept in step with the start list so that the same index i names
                // one segment on both edges.
                sourceEnd.Add(new PointF((float)xValue, (float)yValue2));


                // This stays true only while every point shares the series gradient kind; one
                // point that differs makes it false for the whole series.
                isBackGradientTypesEqual = point.BackGradientType == series.BackGradientType ? isBackGradientTypesEqual : false;
            }
            using (GraphicsPath path = new GraphicsPath())
            {
                List<PointF> startPathPoints = new List<PointF>(), endPathPoints = new List<PointF>();

                // One segment is handled per pair of adjacent points, so a series with fewer than
                // two points draws no segments and registers no hot regions.
                for (int i = 0; i < series.Points.Count - 1; ++i)
                {
                    DataPoint secondPoint = series.Points[i + 1];
                    path.Reset();
                    // Using the whole point array with offset i and one segment lets the spline
                    // bend using the neighbouring points, so segments meet smoothly.
                    path.AddCurve(sourceStart.ToArray(), i, 1, lineTension);
                    // Flattening turns the curve into straight-line points that the polygon fill
                    // and the clipping code can work with.
                    path.Flatten();
                    List<PointF> startSegmentPoints = new List<PointF>(path.PathPoints);
                    PreventRoundingIssues(ref startSegmentPoints);

                    path.Reset();
                    path.AddCurve(sourceEnd.ToArray(), i, 1, lineTension);
                    path.Flatten();
                    List<PointF> endSegmentPoints = new List<PointF>(path.PathPoints);
                    PreventRoundingIssues(ref endSegmentPoints);

                    // The flattened segments are joined into whole edges for the series-wide
                    // gradient fill and the coloured ranges below.
                    startPathPoints.AddRange(startSegmentPoints);
                    endPathPoints.AddRange(endSegmentPoints);

                    // Each segment takes its look from the point at its right end, or from the
                    // empty-point style when that point is empty.
                    if (secondPoint.Empty)
                    {
                        PaintBorderLine(graph, series.EmptyPointStyle.BorderColor == Color.Empty ? series.EmptyPointStyle.Color : series.EmptyPointStyle.BorderColor, series.EmptyPointStyle.BorderWidth, series.EmptyPointStyle.BorderStyle, startSegmentPoints.ToArray());
                        PaintBorderLine(graph, series.EmptyPointStyle.BorderColor == Color.Empty ? series.EmptyPointStyle.Color : series.EmptyPointStyle.BorderColor, series.EmptyPointStyle.BorderWidth, series.EmptyPointStyle.BorderStyle, endSegmentPoints.ToArray());
                    }
                    else
                    {
                        PaintBorderLine(graph, secondPoint.BorderColor == Color.Empty ? secondPoint.Color : secondPoint.BorderColor, secondPoint.BorderWidth, secondPoint.BorderStyle, startSegmentPoints.ToArray());
                        PaintBorderLine(graph, secondPoint.BorderColor == Color.Empty ? secondPoint.Color : secondPoint.BorderColor, secondPoint.BorderWidth, secondPoint.BorderStyle, endSegmentPoints.ToArray());
                    }

                    // Start edge forward, end edge backward, then back to the first point gives
                    // one closed outline of the band.
                    PointF[] areaPath = FlattenRangePath(startSegmentPoints, endSegmentPoints);

                    // Segments are filled one at a time only when a single gradient across the
                    // whole series cannot be used.
                    if (isBackGradientTypesEqual == false || series.BackGradientType == GradientType.None)
                    {
                        if (secondPoint.Empty)
                        {
                            FillDataPointArea(graph, series.EmptyPointStyle.BackHatchStyle, series.EmptyPointStyle.BackGradientType, series.EmptyPointStyle.Color, series.EmptyPointStyle.BackGradientEndColor, areaPath);
                        }
                        else
                        {
                            FillDataPointArea(graph, secondPoint.BackHatchStyle, secondPoint.BackGradientType, secondPoint.Color,
                                secondPoint.BackGradientEndColor, areaPath);
                        }
                    }
                    if (tooltipOffset)
                    {
                        GraphicsPath leftPath = new GraphicsPath();
                        GraphicsPath rightPath = new GraphicsPath();
                        try
                        {
                            // This is the point on the left of the segment, at index i.
                            DataPoint formerPoint = series.Points[series.Points.IndexOf(secondPoint) - 1];
                            // The split falls halfway between the two points, so each point owns
                            // the half of the segment next to it.
                            double xposition = UsePositionRatherValueForX(series) ?
                                (i + 1.5) :
                                secondPoint.XValue + (formerPoint.XValue - secondPoint.XValue) / 2;
                            SeparateRangeOntoTwoPaths(startSegmentPoints, endSegmentPoints, (float)axisX.ValueToPixelPosition(xposition), ref leftPath, ref rightPath);

                            // Add hot regions for data point annotation
                            float[] coords;
                            AllocateArrayOfFloats(graph, leftPath, out coords);
                            CustomChartTypeHelper.AddHotRegion(common.HotRegionsList, graph, leftPath, false, coords, formerPoint, series.Name, series.Points.IndexOf(secondPoint) - 1);

                            AllocateArrayOfFloats(graph, rightPath, out coords);
                            CustomChartTypeHelper.AddHotRegion(common.HotRegionsList, graph, rightPath, false, coords, secondPoint, series.Name, series.Points.IndexOf(secondPoint));
                        }
                        finally
                        {
                            leftPath.Dispose();
                            rightPath.Dispose();
                        }
                    }
                    else
                    {
                        // Add hot regions for data point annotation
                        path.Reset();
                        path.AddLines(areaPath);
                        float[] coords;
                        AllocateArrayOfFloats(graph, path, out coords);
                        CustomChartTypeHelper.AddHotRegion(common.HotRegionsList, graph, path, false, coords, secondPoint, series.Name, series.Points.IndexOf(secondPoint));
                    }

                }
                // A shared gradient is filled once across the whole band, so it runs smoothly
                // instead of restarting at every segment.
                if (isBackGradientTypesEqual == true && series.BackGradientType != GradientType.None)
                {
                    PointF[] areaPath = FlattenRangePath(startPathPoints, endPathPoints);
                    FillDataPointArea(graph, series.BackHatchStyle, series.BackGradientType, series.Color, series.BackGradientEndColor, areaPath);
                }

                // Custom attributes
                // -----------------
                List<ColoredRange> colorRanges = GetColoredRanges(series);
                if (colorRanges.Count > 0)
                {
                    foreach (ColoredRange colorRange in colorRanges)
                    {
                        // Each edge is clipped to the range on its own; both must yield points, or
                        // no polygon is built.
                        List<PointF> minRangePathPointClipped = GetRangePartOfSeriesValuesWithinStripRange(axisX, startPathPoints, colorRange);
                        List<PointF> maxRangePathPointClipped = GetRangePartOfSeriesValuesWithinStripRange(axisX, endPathPoints, colorRange);

                        if (minRangePathPointClipped.Count > 0 && maxRangePathPointClipped.Count > 0)
                        {
                            PreventRoundingIssues(ref minRangePathPointClipped);
                            PreventRoundingIssues(ref maxRangePathPointClipped);
                            PointF[] area = FlattenRangePath(minRangePathPointClipped, maxRangePathPointClipped);
                            using (var solidBrush = new SolidBrush(colorRange.Color))
                            {
                                SmoothingMode originalSmoothingMode = graph.SmoothingMode;
                                // Anti-aliasing is switched off while filling, so the range's
                                // edges stay crisp; the previous mode is restored afterwards.
                                graph.SmoothingMode = SmoothingMode.None;
                                graph.FillPolygon(solidBrush, area);
                                graph.SmoothingMode = originalSmoothingMode;
                            }
                        }
                    }
                }
            } // disposing of using(GraphicsPath path = new GraphicsPath())
        }

        /// <summary>
        /// Gets only the part of the minimum and maximum range values that lies within the range, initilaly passed as points within the X and Y plane.
        /// </summary>
        /// <param name="xAxis">The x axis of the currently drawn chart.</param>
        /// <param name="edgePoints">The points of one edge of the range area chart.</param>
        /// <param name="colorRange">The range attribute, which defines the pixel application area at which coloring within the dataseries should occur.</param>
        /// <returns>List of points, which defines the boundaries for coloring the area within the current area chart.</returns>
        private List<PointF> GetRangePartOfSeriesValuesWithinStripRange(Axis xAxis, List<PointF> edgePoints, ColoredRange colorRange)
        {
            // Setup values for search
            List<PointF> inStripWidth = new List<PointF>();
            // With no edge points there is nothing to clip, and the checks below would index into
            // an empty list.
            if (edgePoints.Count == 0)
            {
                return inStripWidth;
            }

            float minStripRangeInPixels = (float)xAxis.ValueToPixelPosition(colorRange.LowerBound);
            float maxStripRangeInPixels = (float)xAxis.ValueToPixelPosition(colorRange.UpperBound);

            // Sometimes the stripWidth is more than the range of inStripWidth due to rounding issues, so we make sure we only look at the parts of the area which resides inside its border
            if (minStripRangeInPixels <= edgePoints[0].X && maxStripRangeInPixels <= edgePoints[0].X || minStripRangeInPixels >= edgePoints[edgePoints.Count - 1].X && maxStripRangeInPixels >= edgePoints[edgePoints.Count - 1].X)
            {
                return inStripWidth;
            }

            //Reset the inStripWidth, so the intersection will not extend the strip range.
            minStripRangeInPixels = minStripRangeInPixels < edgePoints[0].X ? edgePoints[0].X : minStripRangeInPixels;
            maxStripRangeInPixels = maxStripRangeInPixels > edgePoints[edgePoints.Count - 1].X ? edgePoints[edgePoints.Count - 1].X : maxStripRangeInPixels;


            // Search the range of the chart
            for (int i = 0; i < edgePoints.Count - 1; i++)
            {
                if (edgePoints[i].X >= minStripRangeInPixels && edgePoints[i].X <= maxStripRangeInPixels)
                {
                    inStripWidth.Add(edgePoints[i]);
                }
                if (minStripRangeInPixels >= edgePoints[i].X && minStripRangeInPixels <= edgePoints[i + 1].X)
                {
                    PointF intersection = GetIntersectionX(edgePoints[i], edgePoints[i + 1], minStripRangeInPixels);
                    inStripWidth.Add(intersection);
                }
                if (maxStripRangeInPixels >= edgePoints[i].X && maxStripRangeInPixels <= edgePoints[i + 1].X)
                {
                    PointF intersection = GetIntersectionX(edgePoints[i], edgePoints[i + 1], maxStripRangeInPixels);
                    inStripWidth.Add(intersection);
                }
            }

            return inStripWidth;
        }

        /// <summary>
        /// Converts the parameter values into a flattened list of points, so it is suitable for drawing.
        /// </summary>
        /// <param name="rangeMinPoints">The range minimum points.</param>
        /// <param name="rangeMaxPoints">The range maximum points.</param>
        /// <returns>
        /// A flattend array of points.
        /// </returns>
        private PointF[] FlattenRangePath(List<PointF> rangeMinPoints, List<PointF> rangeMaxPoints)
        {
            List<PointF> areaPath = new List<PointF>();

            areaPath.AddRange(rangeMinPoints);
            // The second list is added backwards so the outline returns along the other edge
            // instead of crossing over itself.
            for (int i = rangeMaxPoints.Count - 1; i >= 0; i--)
            {
                areaPath.Add(rangeMaxPoints[i]);
            }
            // This closes the outline; it assumes the first list is not empty.
            areaPath.Add(rangeMinPoints[0]);
            return areaPath.ToArray();
        }

        /// <summary>
        /// Cuts the band of one segment at lineValue into a left and a right closed outline.
        /// </summary>
        /// <param name="startPoints">The points of the segment's first edge.</param>
        /// <param name="endPoints">The points of the segment's second edge.</param>
        /// <param name="lineValue">The line value.</param>
        /// <param name="leftPath">The left path.</param>
        /// <param name="rightPath">The right path.</param>
        private void SeparateRangeOntoTwoPaths(List<PointF> startPoints, List<PointF> endPoints, float lineValue, ref GraphicsPath leftPath, ref GraphicsPath rightPath)
        {
            List<PointF> leftStartPoints = new List<PointF>();
            List<PointF> rightStartPoints = new List<PointF>();
            // Both edges are cut at the same pixel X, so the left and right pieces join into two
            // closed shapes.
            SeparateOntoTwoCurves(startPoints, lineValue, ref leftStartPoints, ref rightStartPoints);

            List<PointF> leftEndPoints = new List<PointF>();
            List<PointF> rightEndPoints = new List<PointF>();
            SeparateOntoTwoCurves(endPoints, lineValue, ref leftEndPoints, ref rightEndPoints);

            leftPath.Reset();
            leftPath.AddLines(FlattenRangePath(leftStartPoints, leftEndPoints));

            rightPath.Reset();
            rightPath.AddLines(FlattenRangePath(rightStartPoints, rightEndPoints));
        }
    }
}
