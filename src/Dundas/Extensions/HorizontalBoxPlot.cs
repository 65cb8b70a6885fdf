using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;
using Dundas.Charting.Utilities;
using System.Drawing;

namespace Dundas.Extensions
{
    /// <summary>
    /// Horizontal BoxPlot extension for Winforms chart
    /// </summary>
    public class HorizontalBoxPlot
    {
        /// <summary>
        /// Default value for CalculateHorizontalBoxPlot 1st static parameter
        /// </summary>
        private static readonly double boxPlotWhiskerPercentileDefault = 10.0;

        /// <summary>
        /// Default value for CalculateHorizontalBoxPlot 2nd static parameter
        /// </summary>
        private static readonly double boxPlotPercentileDefault = 25.0;

        public HorizontalBoxPlot()
        {
        }

        /// <summary>
        /// Paints HorizontalBoxPlot series using user data
        /// </summary>
        /// <param name="chart">Chart</param>
        /// <param name="graph">ChartGraphics</param>
        /// <param name="chartArea">ChartArea</param>
        /// <param name="boxPlotSeries">series to use for box plot</param>
        public static void Paint(Chart chart, ChartGraphics graph, ChartArea chartArea, Series boxPlotSeries)
        {
            if (boxPlotSeries == null)
            {
                throw new ArgumentNullException("boxPlotSeries");
            }

            // Wrapping one series in a list makes the slot maths treat it as a single series
            // owning the whole category gap.
            HorizontalBoxPlot.Paint(chart, graph, chartArea, new List<Series>(new[] { boxPlotSeries }));
        }

        /// <summary>
        /// Paints HorizontalBoxPlot series using user data
        /// </summary>
        /// <param name="chart">Chart</param>
        /// <param name="graph">ChartGraphics</param>
        /// <param name="chartArea">ChartArea</param>
        /// <param name="arrayBoxPlotSeries">list of series to draw</param>
        public static void Paint(Chart chart, ChartGraphics graph, ChartArea chartArea, List<Series> arrayBoxPlotSeries)
        {
            if (chart == null)
            {
                throw new ArgumentNullException("chart");
            }
            if (graph == null)
            {
                throw new ArgumentNullException("graph");
            }
            if (chartArea == null)
            {
                throw new ArgumentNullException("chartArea");
            }
            if (arrayBoxPlotSeries == null)
            {
                throw new ArgumentNullException("arrayBoxPlotSeries");
            }

            foreach (Series boxPlotSeries in arrayBoxPlotSeries)
            {
                if (boxPlotSeries == null)
                {
                    throw new ArgumentNullException("boxPlotSeries");
                }
                else if (!IsDrawInXY(chart, chart.ChartAreas[boxPlotSeries.ChartArea]))
                {
                    throw new ArgumentOutOfRangeException("Only chart with XY axis is supported for Box-Plot chart series.");
                }
            }

            RectangleF absoluteRect = GetAbsoluteRect(chart, graph, chartArea);

            //Check axis's minimum and maximum range
            bool chartIsZoomed = false;
            // Clipping to the plot area is set only while zoomed, so that boxes outside the
            // visible range do not paint over the axes; it is reset at the end to match.
            if (chartArea.AxisX.View.IsZoomed || chartArea.AxisY.View.IsZoomed)
            {
                chartIsZoomed = true;
                graph.SetClip(absoluteRect);
            }

            foreach (Series boxPlotSeries in arrayBoxPlotSeries)
            {
                // A secondary axis type selects AxisX2 or AxisY2, and a non-empty sub-axis name
                // then narrows that to its sub-axis.
                Axis axisX = (boxPlotSeries.XAxisType == AxisType.Primary ? chartArea.AxisX : chartArea.AxisX2);
                if (boxPlotSeries.XSubAxisName != String.Empty)
                {
                    axisX = axisX.SubAxes[boxPlotSeries.XSubAxisName];
                }
                Axis axisY = (boxPlotSeries.YAxisType == AxisType.Primary ? chartArea.AxisY : chartArea.AxisY2);
                if (boxPlotSeries.YSubAxisName != String.Empty)
                {
                    axisY = axisY.SubAxes[boxPlotSeries.YSubAxisName];
                }

                bool indexed = CheckSeriesIndexed(boxPlotSeries);

                // Calculate box height
                double boxHeight = Math.Abs(axisX.ValueToPixelPosition(axisX.Minimum) - axisX.ValueToPixelPosition(axisX.Minimum + axisX.LabelStyle.Interval));
                // Each category gap is shared by every series in the list, so the per-series
                // height is the label interval in pixels divided by the series count. Example: a
                // 60 pixel interval with 3 series gives 20 pixels before BoxWidth is applied.
                boxHeight /= arrayBoxPlotSeries.Count;

                // Use box width if user specify it. If NaN value, use default BoxWidth.
                double boxWidthInPixel = GetValueByName(boxPlotSeries, "BoxWidthInPixel", Double.NaN);
                // If user not specify box width in pixel
                if (Double.IsNaN(boxWidthInPixel))
                {
                    //use default BoxWidth (0.8 default)
                    double boxWidth = GetValueByName(boxPlotSeries, "BoxWidth", 0.8f);
                    // Limit BoxWidth between 0.0 and 2.0
                    if (boxWidth < 0.0 || boxWidth > 2.0)
                    {
                        throw new ArgumentOutOfRangeException("BoxWidth attribute must be specified as a value between 0.0 and 2.0.");
                    }

                    boxHeight *= boxWidth;
                }
                else
                {
                    // A pixel width replaces the computed height outright, so it ignores the
                    // series count and the label interval.
                    boxHeight = boxWidthInPixel;
                }

                foreach (DataPoint point in boxPlotSeries.Points)
                {
                    // Calculate box position
                    double pos = indexed ? (boxPlotSeries.Points.IndexOf(point) + 1) : point.XValue;
                    int seriesIdx = arrayBoxPlotSeries.IndexOf(boxPlotSeries);
                    RectangleF boxrect = new RectangleF();
                    // Boxes for one category are laid side by side along the X axis: the group of
                    // all series is centred on pos and series n takes the n-th slot of height
                    // boxHeight. Example: 3 series, boxHeight 10, pos at pixel 200 gives tops at
                    // 185, 195 and 205.
                    boxrect.Y = (float)Math.Floor(axisX.ValueToPixelPosition(pos) - (boxHeight * arrayBoxPlotSeries.Count) / 2.0 + (seriesIdx * boxHeight));
                    // Horizontal layout puts the value axis across: YValues[2] and [3] are the box
                    // ends and [0] and [1] are the whisker ends, matching the order
                    // CalculateDataPoint writes.
                    boxrect.X = (float)Math.Floor(axisY.ValueToPixelPosition(point.YValues[2]));
                    boxrect.Height = (float)boxHeight;
                    // Width is negative if YValues[3] maps left of YValues[2], as on a reversed
                    // axis.
                    boxrect.Width = (float)(axisY.ValueToPixelPosition(point.YValues[3]) - axisY.ValueToPixelPosition(point.YValues[2]));

                    // Draw box
                    using (Pen borderPen = new Pen((point.BorderColor == Color.Empty) ? point.Color : point.BorderColor,
                        point.BorderWidth))
                    {
                        if (point.BorderStyle == ChartDashStyle.NotSet)
                        {
                            borderPen.DashStyle = DashStyle.Solid;
                        }
                        else
                        {
                            // ChartDashStyle names are parsed into the GDI+ DashStyle of the same
                            // name; any name with no match throws here.
                            borderPen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), point.BorderStyle.ToString());
                        }      

                        // Calculate box back
                        if (point.BackHatchStyle != ChartHatchStyle.None)
                        {
                            using (Brush hatchBrush = graph.GetHatchBrush(point.BackHatchStyle, point.Color, point.BackGradientEndColor))
                            {
                                graph.FillRectangle(hatchBrush, boxrect);
                            }
                        }		
                        else if (point.BackGradientType != GradientType.None)
                        {
                            using (Brush gradientBrush = graph.GetGradientBrush(boxrect,
                                point.Color, point.BackGradientEndColor,
                                point.BackGradientType))
                            {
                                graph.FillRectangle(gradientBrush, boxrect);
                            }
                        }
                        else
                        {
                            using (SolidBrush brush = new SolidBrush(point.Color))
                            {
                                graph.FillRectangle(brush, boxrect);
                            }
                        }

                        graph.DrawRectangle(borderPen, boxrect.X, boxrect.Y, boxrect.Width, boxrect.Height);

                        // Create box graphics path
                        GraphicsPath path = new GraphicsPath();
                        path.AddRectangle(boxrect);

                        // Create middle line
                        PointF p1 = new PointF(boxrect.X + boxrect.Width, boxrect.Y + boxrect.Height / 2.0f);
                        PointF p2 = new PointF((float)axisY.ValueToPixelPosition(point.YValues[1]),
                            boxrect.Y + boxrect.Height / 2.0f);
                        graph.DrawLine(borderPen, p1, p2);
                        path.AddLine(p1, p2);

                        p1 = new PointF(boxrect.X, boxrect.Y + boxrect.Height / 2.0f);
                        p2 = new PointF((float)axisY.ValueToPixelPosition(point.YValues[0]),
                            boxrect.Y + boxrect.Height / 2.0f);
                        graph.DrawLine(borderPen, p1, p2);
                        path.AddLine(p1, p2);

                        // Create right line
                        p1 = new PointF((float)axisY.ValueToPixelPosition(point.YValues[1]),
                            boxrect.Y + boxrect.Height * 0.25f);
                        p2 = new PointF(p1.X, boxrect.Y + boxrect.Height * 0.75f);
                        graph.DrawLine(borderPen, p1, p2);
                        path.AddLine(p1, p2);

                        // Create left line
                        p1 = new PointF((float)axisY.ValueToPixelPosition(point.YValues[0]),
                            boxrect.Y + boxrect.Height * 0.25f);
                        p2 = new PointF(p1.X, boxrect.Y + boxrect.Height * 0.75f);
                        graph.DrawLine(borderPen, p1, p2);
                        path.AddLine(p1, p2);

                        // Create average line
                        bool showAverage = GetValueByName(boxPlotSeries, "ShowAverage", true);
                        if (showAverage)
                        {
                            p1 = new PointF((float)axisY.ValueToPixelPosition(point.YValues[4]), boxrect.Y);
                            p2 = new PointF(p1.X, boxrect.Y + boxrect.Height);
                            path.AddLine(p1, p2);
                            using (Pen averagePointPen = new Pen((point.BorderColor != Color.Empty) ? point.BorderColor : Color.Black, 1.0f))
                            {
                                graph.DrawLine(averagePointPen, p1, p2);
                            }
                        }

                        // Show/Hide median line
                        bool showMedian = GetValueByName(boxPlotSeries, "ShowMedian", true);
                        if (showMedian)
                        {
                            p1 = new PointF((float)axisY.ValueToPixelPosition(point.YValues[5]), boxrect.Y);
                            p2 = new PointF(p1.X, boxrect.Y + boxrect.Height);
                            path.AddLine(p1, p2);
                            using (Pen medianPointPen = new Pen((point.BorderColor != Color.Empty) ? point.BorderColor : Color.Black, 1.0f))
                            {
                                medianPointPen.DashStyle = DashStyle.Dash;
                                graph.DrawLine(medianPointPen, p1, p2);
                            }
                        }

                        // Show custom label
                        if (point.ShowLabelAsValue || point.Label != String.Empty)
                        {
                            // With no label set, ShowLabelAsValue shows the lower whisker value
                            // YValues[0].
                            string label = (point.Label == String.Empty) ? point.YValues[0].ToString() : point.Label;

                            // Replace symbolic keywords #
                            label = CustomChartTypeHelper.ReplaceKeywords(point, label, false).Trim();

                            // Check if text is still not empty
                            if (label != String.Empty)
                            {
                                using (Brush fontBrush = new SolidBrush(point.FontColor))
                                {
                                    using (StringFormat pointStringFormat = new StringFormat())
                                    {
                                        // Get X pixel correction value
                                        float xPixelCorrection = graph.GetAbsoluteSize(new SizeF(1.0F, 0.0F)).Width;

                                        // Get text size
                                        SizeF textSize = graph.MeasureString(label, point.Font);

                                        graph.DrawString(
                                            label,
                                            point.Font,
                                            fontBrush,
                                            new PointF(boxrect.X + boxrect.Width + xPixelCorrection, boxrect.Y + boxrect.Height / 2.0f - textSize.Height / 2.0f),
                                            pointStringFormat);
                                    }
                                }
                            }
                        }

                        // Outliers
                        bool showOutliers = GetValueByName(boxPlotSeries, "ShowUnusualValues", false);
                        if (showOutliers)
                        {
                            // Y values from index 6 on are the outliers appended by
                            // CalculateDataPoint; NaN entries are skipped so padded slots draw no
                            // marker.
                            for (int i = 6; i < point.YValues.Length; i++)
                            {
                                if (!Double.IsNaN(point.YValues[i]))
                                {
                                    PointF markerPosition = PointF.Empty;
                                    // Outlier markers sit on the category centre pos, not on this
                                    // series' slot, so with several series they line up in the
                                    // middle of the group.
                                    markerPosition.Y = (float)Math.Floor(axisX.ValueToPixelPosition(pos));
                                    markerPosition.X = (float)Math.Floor(axisY.ValueToPixelPosition(point.YValues[i]));
                                    CustomChartTypeHelper.DrawPointMarkerAbs(graph, boxPlotSeries, point, markerPosition);
                                }
                            }
                        }
                        // Dispose of allocated objects
                        borderPen.Dispose();
                        path.Dispose();
                    }
                }
            }

            if (chartIsZoomed)
            {
                graph.ResetClip();
            }
        }

        /// <summary>
        /// Calculates Horizontal Box Plot data points.
        /// </summary>
        /// <param name="chart">Chart</param>
        /// <param name="sourceSeries">Comma separated text delimitted by semicolon ';' defining source series for each YValues[] and the calculation type for each YValues[]</param>
        /// <returns>New BoxPlot series in horizontal orientation</returns>
        /// <remarks>
        /// Create new series with the BoxPlot chart type.
        /// Calculate "YValues:Type;YValues:Type;" of the new boxplot series.
        /// YValues can be from 0-5 which represent the following:
        ///		0 = BoxPlotWhisker1
        ///		1 = BoxPlotWhisker2
        ///		2 = BoxPlotBox1
        ///		3 = BoxPlotBox2
        ///		4 = BoxPlotAverage
        ///		5 = BoxPlotMedian
        /// </remarks>
        public static Series CalculateHorizontalBoxPlot(Chart chart, string sourceSeries)
        {
            return CalculateHorizontalBoxPlot(chart, sourceSeries, boxPlotWhiskerPercentileDefault, boxPlotPercentileDefault);
        }

        /// <summary>
        /// Calculates Horizontal Box Plot data points.
        /// </summary>
        /// <param name="chart">Chart</param>
        /// <param name="sourceSeries">Comma separated text delimitted by semicolon ';' defining source series for each YValues[] and the calculation type for each YValues[]</param>
        /// <param name="boxPlotWhiskerPercentileDefault">1st default calculation value</param>
        /// <param name="boxPlotPercentileDefault">2nd default calculation value</param>
        /// <returns>New BoxPlot series in horizontal orientation</returns>
        /// <remarks>
        /// Create new series with the BoxPlot chart type.
        /// Calculate "YValues:Type;YValues:Type;" of the new boxplot series.
        /// YValues can be from 0-5 which represent the following:
        ///		0 = BoxPlotWhisker1
        ///		1 = BoxPlotWhisker2
        ///		2 = BoxPlotBox1
        ///		3 = BoxPlotBox2
        ///		4 = BoxPlotAverage
        ///		5 = BoxPlotMedian
        /// </remarks>
        public static Series CalculateHorizontalBoxPlot(Chart chart, string sourceSeries, double boxPlotWhiskerPercentileDefault, double boxPlotPercentileDefault)
        {
            if (chart == null)
            {
                throw new ArgumentNullException("chart");
            }
            // An empty or null spec throws; an input of only separators passes and yields a series
            // with no points.
            if (sourceSeries == null || sourceSeries == string.Empty)
            {
                throw new ArgumentNullException("sourceSeries");
            }

            string[] values = sourceSeries.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            Series series = new Series("", 6);

            foreach (string value in values)
            {
                #region parse series name and calc type

                // Each ';' entry is "SeriesName" or "SeriesName:Type"; a missing or empty type
                // means X. Only the first letter is checked here, so a bad suffix fails later in
                // CalculateDataPoint.
                string[] items = value.Split(new char[] { ':' });
                string seriesName = items[0];
                string type;
                if (items.Length == 1 || items[1] == string.Empty || items[1].ToUpper() == "X")
                {
                    type = "X";
                }
                else
                {
                    type = items[1].ToUpper();
                }
                if (!(type.StartsWith("X")
                        || type.StartsWith("Y")))
                {
                    throw new ArgumentOutOfRangeException("SourceSeries must be a comma delimitted string of SeriesName:CalculatedType.  CalculatedType can be X,Xmax,Xmin,Y0,Y0max,Y0min,Y1,Y1max,Y1min,Y2,Y2max,Y2min,Y3,Y3max,Y3min");
                }
                if (chart.Series.GetIndex(seriesName) < 0)
                {
                    throw new ArgumentOutOfRangeException("Series does not exist: " + seriesName);
                }
                #endregion

                DataPoint dp = CalculateDataPoint(
                    chart,
                    chart.Series[seriesName],
                    type,
                    boxPlotWhiskerPercentileDefault,
                    boxPlotPercentileDefault);

                // A source series with no points, or only empty points, yields null and adds no
                // point, so the output can have fewer points than entries.
                if (dp != null)
                {
                    series.Points.Add(dp);
                    // Update max YValuesPerPoint
                    series.YValuesPerPoint = Math.Max(series.YValuesPerPoint, dp.YValues.Length);
                }

            }
            return series;
        }

        /// <summary>
        /// Calculates data points from existing points.
        /// </summary>
        /// <param name="chart">Chart</param>
        /// <param name="sourceSeries">Source Series from which to calculate</param>
        /// <param name="type">Comma separated text delimitted by semicolon ';' defining source series for each YValues[] and the calculation type for each YValues[]</param>
        /// <param name="boxPlotWhiskerPercentileDefault">1st default calculation value</param>
        /// <param name="boxPlotPercentileDefault">2nd default calculation value</param>
        /// <returns>
        /// YValues can be from 0-5 which represent the following:
        ///		0 = BoxPlotWhisker1
        ///		1 = BoxPlotWhisker2
        ///		2 = BoxPlotBox1
        ///		3 = BoxPlotBox2
        ///		4 = BoxPlotAverage
        ///		5 = BoxPlotMedian
        /// </returns>
        private static DataPoint CalculateDataPoint(Chart chart, Series sourceSeries, string type, double boxPlotWhiskerPercentileDefault, double boxPlotPercentileDefault)
        {
            if (chart == null)
            {
                throw new ArgumentNullException("chart");
            }

            if (sourceSeries == null)
            {
                throw new ArgumentNullException("sourceSeries");
            }

            // Both percentiles are limited to 0..50 so that p and 100 - p form an ordered pair
            // around the median.
            if (boxPlotWhiskerPercentileDefault < 0.0 || boxPlotWhiskerPercentileDefault > 50.0)
            {
                throw new ArgumentOutOfRangeException("boxPlotWhiskerPercentileDefault");
            }

            if (boxPlotPercentileDefault < 0.0 || boxPlotPercentileDefault > 50.0)
            {
                throw new ArgumentOutOfRangeException("boxPlotPercentileDefault");
            }

            if (type == null || type == string.Empty || type.ToUpper() == "X")
            {
                type = "X";
            }
            else
            {
                type = type.ToUpper();
            }

            DataPoint dataPoint = null;
            if (sourceSeries.Points.Count > 0)
            {
                #region get source values

                double sourceValueAvg = 0;
                double sourceMinX = double.NaN;
                List<double> sourceValues = new List<double>();
                foreach (DataPoint sourcePoint in sourceSeries.Points)
                {
                    if (!sourcePoint.Empty)
                    {
                        if (type.StartsWith("X"))
                        {
                            sourceValues.Add(sourcePoint.XValue);
                            sourceValueAvg += sourcePoint.XValue;
                        }
                        else if (type.StartsWith("Y"))
                        {
                            // The digits after "Y" pick the Y value index; a suffix like "MAX"
                            // makes Convert.ToInt32 throw, and an index past the point's Y values
                            // throws too.
                            int yValuesIndex = Convert.ToInt32(type.Substring(1));
                            sourceValues.Add(sourcePoint.YValues[yValuesIndex]);
                            sourceValueAvg += sourcePoint.YValues[yValuesIndex];
                        }
                        else
                        {
                            throw new ArgumentOutOfRangeException("Type must be X, Xmax, Xmin, Y0, Y0max, Y0min, Y1, Y1max, Y1min, Y2, Y2max, Y2min, Y3, Y3max or Y3min");
                        }
                        // Comparing to NaN with == is never true, so this assignment keeps
                        // sourceMinX unchanged; the value is not read anywhere below.
                        sourceMinX = (sourceMinX == double.NaN) ? sourcePoint.XValue : sourceMinX;
                    }
                }
                #endregion

                if (sourceValues.Count > 0)
                {
                    #region calculate

                    // Order fixes the output: whiskers low and high, box low and high, then the
                    // median stored as YValues[5].
                    double[] percentiles = new double[]
                    {
                        boxPlotWhiskerPercentileDefault,
                        100.0 - boxPlotWhiskerPercentileDefault,
                        boxPlotPercentileDefault,
                        100.0 - boxPlotPercentileDefault,
                        50.0
                    };

                    double[] percentileData = CalculatePercentiles(sourceValues.ToArray(), percentiles);

                    // The throwaway six-value series only gives the point room for six Y values.
                    dataPoint = new DataPoint(new Series("", 6));
                    dataPoint.YValues[0] = percentileData[0];
                    dataPoint.YValues[1] = percentileData[1];
                    dataPoint.YValues[2] = percentileData[2];
                    dataPoint.YValues[3] = percentileData[3];
                    dataPoint.YValues[4] = sourceValueAvg / sourceValues.Count;
                    dataPoint.YValues[5] = percentileData[4]; //Median

                    // Calculate outliers of series data
                    List<double> outliers = new List<double>();
                    foreach (double d in sourceValues)
                    {
                        // Outliers are values outside the whisker percentiles, not outside an
                        // interquartile range. With the default of 10 roughly a fifth of the
                        // values land here, each appended after the six fixed Y values.
                        if (d < dataPoint.YValues[0] || d > dataPoint.YValues[1])
                        {
                            outliers.Add(d);
                        }
                    }

                    if (outliers.Count > 0)
                    {
                        double[] yValuesWithOutliers = new double[dataPoint.YValues.Length + outliers.Count];
                        dataPoint.YValues.CopyTo(yValuesWithOutliers, 0);
                        for (int i = 0; i < outliers.Count; i++)
                        {
                            yValuesWithOutliers[i + dataPoint.YValues.Length] = outliers[i];
                        }
                        dataPoint.YValues = yValuesWithOutliers;
                    }

                    #endregion
                }
            }

            return dataPoint;
        }

        /// <summary>
        /// Calculates percentiles for data set.
        /// </summary>
        /// <param name="inputData">data set</param>
        /// <param name="percentiles">desired percentiles</param>
        /// <returns></returns>
        private static double[] CalculatePercentiles(double[] inputData, double[] percentiles)
        {
            double[] percentileData = new double[percentiles.Length];

            // Sort array
            Array.Sort(inputData);

            // Calculate percentiles
            int index = 0;
            foreach (double percentile in percentiles)
            {
                // Percentile position uses linear interpolation between the sorted neighbours over
                // indices 0..n-1. Example: 5 values at the 25th percentile gives position 1.0, so
                // the result is exactly the second value; at the 10th it is 0.4, so 0.6 of the
                // first value plus 0.4 of the second.
                double percentilePosition = ((inputData.Length - 1.0) / 100.0) * percentile;
                double percentilePositionFloor = Math.Floor(percentilePosition);
                double percentileFraction = percentilePosition - percentilePositionFloor;
                percentileData[index] = 0.0;
                // Both guards keep the index inside the array; at the 100th percentile the upper
                // neighbour is past the end, but its fraction is zero, so dropping it loses
                // nothing.
                if ((int)percentilePositionFloor < inputData.Length)
                {
                    percentileData[index] += (1.0 - percentileFraction) * inputData[(int)percentilePositionFloor];
                }
                if ((int)percentilePositionFloor + 1 < inputData.Length)
                {
                    percentileData[index] += percentileFraction * inputData[(int)percentilePositionFloor + 1];
                }
                ++index;
            }

            return percentileData;
        }

        /// <summary>
        /// Gets value by name from series.
        /// </summary>
        /// <param name="series">abstraction of a series of data points which share common attributes</param>
        /// <param name="name">name of attribute to obtain</param>
        /// <param name="defaultValue">value to return if attribute value is not set</param>
        /// <returns>value of attribute</returns>
        private static double GetValueByName(Series series, string name, double defaultValue)
        {
            // Attribute text is converted with the current culture; text that is not numeric
            // throws.
            if (series.IsAttributeSet(name))
            {
                return Convert.ToDouble(series.GetAttribute(name));
            }

            return defaultValue;
        }

        /// <summary>
        /// Gets value by name from series.
        /// </summary>
        /// <param name="series">abstraction of a series of data points which share common attributes</param>
        /// <param name="name">name of attribute to obtain</param>
        /// <param name="defaultValue">value to return if attribute value is not set</param>
        /// <returns>value of attribute</returns>
        private static bool GetValueByName(Series series, string name, bool defaultValue)
        {
            if (series.IsAttributeSet(name))
            {
                return Convert.ToBoolean(series.GetAttribute(name));
            }

            return defaultValue;
        }

        /// <summary>
        /// Checks whether the specified series is indexed or not.
        /// </summary>
        /// <param name="series">Series to check</param>
        /// <returns>True for indexed, false otherwise</returns>
        private static bool CheckSeriesIndexed(Series series)
        {
            // String X values or XValueIndexed force indexing; otherwise the series counts as
            // indexed only when every X value is zero, which holds for an empty series.
            if (series.XValueType == ChartValueTypes.String)
            {
                return true;
            }

            if (series.XValueIndexed)
            {
                return true;
            }

            foreach (DataPoint point in series.Points)
            {
                if (point.XValue != 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns whether the chart can be painted as an XY chart.
        /// </summary>
        /// <param name="chart">Instance of a Chart</param>
        /// <param name="chartArea">Instance of a ChartArea</param>
        /// <returns>True or false</returns>
        private static bool IsDrawInXY(Chart chart, ChartArea chartArea)
        {
            bool isDrawInXY = false;

            // Get chart type registry
            ChartTypeRegistry registry = (ChartTypeRegistry)chart.GetService(typeof(ChartTypeRegistry));

            // Return true if at least one series in the chart area is drawn in the XY space.
            foreach (Series series in chart.Series)
            {
                // Series are matched to this area by looking up their area name, so a series
                // naming an unknown area may throw here.
                if (chart.ChartAreas[series.ChartArea] == chartArea)
                {
                    // Get series chart type
                    IChartType chartType = registry.GetChartType(series.Type);

                    // Check if chart is using switch values option (such as bar charts)
                    if (chartType != null)
                    {
                        if (chartType.SwitchValueAxes)
                        {
                            isDrawInXY = true;
                            break;
                        }
                    }
                }
            }

            return isDrawInXY;
        }

        /// <summary>
        /// Gets ChartArea's absolute position.
        /// </summary>
        /// <param name="chart">Chart</param>
        /// <param name="graph">ChartGraphics</param>
        /// <param name="chartArea">ChartArea</param>
        /// <returns>ChartArea's absolute rectangle</returns>
        private static RectangleF GetAbsoluteRect(Chart chart, ChartGraphics graph, ChartArea chartArea)
        {
            #region find out type of axis switch / requireaxis

            bool inverted = false;
            bool requireAxes = false;
            ChartTypeRegistry registry = (ChartTypeRegistry)chart.GetService(typeof(ChartTypeRegistry));
            foreach (Series series in chart.Series)
            {
                if (chart.ChartAreas[series.ChartArea] == chartArea)
                {
                    IChartType chartType = registry.GetChartType(series.Type);
                    if (chartType != null)
                    {
                        if (chartType.SwitchValueAxes)
                        {
                            inverted = true;
                        }
                        if (chartType.RequireAxes)
                        {
                            requireAxes = true;
                        }
                    }
                }
            }
            #endregion

            RectangleF rectF = new RectangleF();

            // Chart types that need no axes use the whole area position, with no axis conversion.
            if (!requireAxes)
            {
                rectF = chartArea.Position.ToRectangleF();
                rectF = graph.GetAbsoluteRectangle(rectF);
                return rectF;
            }

            // With switched value axes Y runs horizontally, so Y sets the rectangle's X range and
            // X sets its vertical range, top from Maximum.
            if (inverted)
            {
                // Check if axis are zoomed
                if (!chartArea.AxisY.View.IsZoomed)
                {
                    rectF.X = (float)chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.Minimum);
                    rectF.Width = (float)chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.Maximum) - rectF.X;
                }
                else
                {
                    // When zoomed the view range is used, inset by one pixel on each side so the
                    // clip stays inside the axis lines.
                    rectF.X = (float)chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.View.GetViewMinimum()) + 1;
                    rectF.Width = (float)chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.View.GetViewMaximum()) - rectF.X - 2;
                }

                if (!chartArea.AxisX.View.IsZoomed)
                {
                    rectF.Y = (float)chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.Maximum);
                    rectF.Height = (float)chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.Minimum) - rectF.Y;
                }
                else
                {
                    rectF.Y = (float)chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.View.GetViewMaximum()) + 1;
                    rectF.Height = (float)chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.View.GetViewMinimum()) - rectF.Y - 2;
                }
            }
            else
            {
                // Check if axis are zoomed
                if (!chartArea.AxisX.View.IsZoomed)
                {
                    rectF.X = (float)chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.Minimum);
                    rectF.Width = (float)chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.Maximum) - rectF.X;
                }
                else
                {
                    rectF.X = (float)chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.View.GetViewMinimum()) + 1;
                    rectF.Width = (float)chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.View.GetViewMaximum()) - rectF.X - 2;
                }

                if (!chartArea.AxisY.View.IsZoomed)
                {
                    rectF.Y = (float)chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.Maximum);
                    rectF.Height = (float)chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.Minimum) - rectF.Y;
                }
                else
                {
                    rectF.Y = (float)chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.View.GetViewMaximum()) + 1;
                    rectF.Height = (float)chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.View.GetViewMinimum()) - rectF.Y - 2;
                }
            }
            return rectF;
        }
    }
}
