/*
 * Tests HorizontalBoxPlot: CalculateHorizontalBoxPlot turns a spec of series:Y-value sources
 * separated by semicolons into a new series with one eight-value point per source, and Paint draws
 * that series into a bar chart area from a PostPaint handler. The expected values list the two
 * whisker percentiles, the two box percentiles, mean and median, then the source values lying
 * outside the whiskers. Bad specs and arguments throw at calculation, and a wrong area or box
 * width throws while painting.
 */
using System;
using System.Drawing;
using System.Linq;
using Dundas.Charting.WinControl;
using Dundas.Extensions;
using Xunit;

namespace ChartExtensions.Tests
{
    public class HorizontalBoxPlotTests
    {
        /// <summary>
        /// Adds one series S1 of the given type with Y values only, so every X value stays 0.
        /// </summary>
        private static Chart NewChart(SeriesChartType type, params double[] s1)
        {
            Chart chart = ChartTestHelper.NewChart();
            Series series = chart.Series.Add("S1");
            series.Type = type;
            foreach (double y in s1) series.Points.AddY(y);
            return chart;
        }

        [Fact]
        public void CalculatesOnePointPerSourceWithPercentilesMeanMedianAndOutliers()
        {
            Chart chart = NewChart(SeriesChartType.Line, 5, 1, 4, 2, 3);
            Series s2 = chart.Series.Add("S2");
            foreach (double y in new double[] { 10, 20, 30, 40, 50 }) s2.Points.AddY(y);
            Series box = HorizontalBoxPlot.CalculateHorizontalBoxPlot(chart, "S1:Y0;S2:Y0");
            Assert.Equal(2, box.Points.Count);
            // Sources 5, 1, 4, 2, 3 sort to 1 to 5: the 10th percentile lies 0.4 of the way from 1
            // to 2, giving 1.4, and the 90th gives 4.6; the 25th and 75th are 2 and 4, mean and
            // median 3, and 5 and 1 fall outside the whiskers in source order. S2 is the same
            // shape scaled by 10.
            double[][] expected = { new[] { 1.4, 4.6, 2, 4, 3, 3, 5, 1 }, new double[] { 14, 46, 20, 40, 30, 30, 10, 50 } };
            for (int p = 0; p < 2; p++)
            {
                Assert.Equal(expected[p].Length, box.Points[p].YValues.Length);
                for (int i = 0; i < expected[p].Length; i++) Assert.Equal(expected[p][i], box.Points[p].YValues[i], 9);
            }
            Assert.Equal(8, box.YValuesPerPoint);
            // The source series keeps its single Y value and its unsorted order.
            Series s1 = chart.Series["S1"];
            Assert.Equal(1, s1.YValuesPerPoint);
            Assert.Equal(new double[] { 5, 1, 4, 2, 3 }, new[] { 0, 1, 2, 3, 4 }.Select(i => s1.Points[i].YValues[0]));
        }

        [Fact]
        public void BadSpecsAndPercentilesThrow()
        {
            Chart chart = NewChart(SeriesChartType.Line, 5, 1, 4, 2, 3);
            // An unknown series, a value name other than Y, and trailing text after the index are
            // each rejected, as are the percentile arguments 60 with 25 and 10 with -1, and an
            // empty spec.
            Assert.Throws<ArgumentOutOfRangeException>(() => HorizontalBoxPlot.CalculateHorizontalBoxPlot(chart, "S1:Y0;S9:Y0"));
            Assert.Throws<ArgumentOutOfRangeException>(() => HorizontalBoxPlot.CalculateHorizontalBoxPlot(chart, "S1:Z0"));
            Assert.Throws<FormatException>(() => HorizontalBoxPlot.CalculateHorizontalBoxPlot(chart, "S1:Y0MAX"));
            Assert.Throws<ArgumentOutOfRangeException>(() => HorizontalBoxPlot.CalculateHorizontalBoxPlot(chart, "S1:Y0", 60, 25));
            Assert.Throws<ArgumentOutOfRangeException>(() => HorizontalBoxPlot.CalculateHorizontalBoxPlot(chart, "S1:Y0", 10, -1));
            Assert.Throws<ArgumentNullException>(() => HorizontalBoxPlot.CalculateHorizontalBoxPlot(chart, ""));
        }

        [Fact]
        public void PaintDrawsBoxWhiskersMeanAndMedianInABarArea()
        {
            // 1,2,3,5,9: whiskers 1.4 and 7.4, box 2..5, mean 4, median 3.
            Chart chart = NewChart(SeriesChartType.Bar, 1, 2, 3, 5, 9);
            Series box = HorizontalBoxPlot.CalculateHorizontalBoxPlot(chart, "S1:Y0");
            box.Color = Color.FromArgb(255, 0, 0);
            box.BorderColor = Color.FromArgb(0, 0, 255);
            // The box is drawn after the chart on each area's PostPaint; other senders are
            // skipped.
            chart.PostPaint += (sender, e) => { if (sender is ChartArea) HorizontalBoxPlot.Paint(chart, e.ChartGraphics, (ChartArea)sender, box); };
            Bitmap image = ChartTestHelper.Paint(chart);
            ChartArea area = chart.ChartAreas["Default"];
            // In a bar area the Y axis runs horizontally, so x maps values to pixel columns, and X
            // value 1 gives the row of the box's centre.
            Func<double, int> x = v => (int)Math.Round(area.AxisY.ValueToPixelPosition(v));
            int centre = (int)Math.Floor(area.AxisX.ValueToPixelPosition(1));
            // quarter is 0.8 × the pixel spacing between points ÷ 4; the samples at centre ±
            // quarter land inside the box above and below its centre line.
            int quarter = (int)(0.8 * Math.Abs(area.AxisX.ValueToPixelPosition(1) - area.AxisX.ValueToPixelPosition(2)) / 4);
            // Looks for the border colour anywhere in a 5 × 5 window, allowing lines to fall a
            // pixel or two off the computed position.
            Func<int, int, bool> blueNear = (px, py) =>
            {
                for (int dx = -2; dx <= 2; dx++)
                    for (int dy = -2; dy <= 2; dy++)
                        if (image.GetPixel(px + dx, py + dy).ToArgb() == box.BorderColor.ToArgb()) return true;
                return false;
            };
            // Values 1, 2, 3, 5, 9 give whiskers at 1.4 and 7.4 (the 90th percentile sits 0.6 of
            // the way from 5 to 9), so 2.5 and 4.5 lie in the filled box while 1.7, left of the
            // box, is white off the centre line.
            Assert.Equal(box.Color.ToArgb(), image.GetPixel(x(2.5), centre - quarter).ToArgb());
            Assert.Equal(box.Color.ToArgb(), image.GetPixel(x(4.5), centre + quarter).ToArgb());
            Assert.Equal(Color.White.ToArgb(), image.GetPixel(x(1.7), centre - quarter).ToArgb());
            Assert.True(blueNear(x(1.7), centre));
            Assert.True(blueNear(x(6), centre));
            Assert.True(blueNear(x(1.4), centre + quarter / 2));
            Assert.True(blueNear(x(7.4), centre - quarter / 2));
            // The mean line at 4 shows above the centre and the median at 3 below it, while 3.5
            // has no line.
            Assert.True(blueNear(x(4), centre - quarter));
            Assert.True(blueNear(x(3), centre + quarter));
            Assert.False(blueNear(x(3.5), centre + quarter));
        }

        [Fact]
        public void PaintThrowsInAnAreaWithoutBarsOrForABoxWidthOutOfRange()
        {
            Chart chart = NewChart(SeriesChartType.Line, 1, 2, 3);
            Series box = HorizontalBoxPlot.CalculateHorizontalBoxPlot(chart, "S1:Y0");
            chart.PostPaint += (sender, e) => { if (sender is ChartArea) HorizontalBoxPlot.Paint(chart, e.ChartGraphics, (ChartArea)sender, box); };
            // S1 is a line series, so the area has no bars and painting the box throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => ChartTestHelper.Paint(chart));
            chart.Series["S1"].Type = SeriesChartType.Bar;
            ChartTestHelper.Paint(chart);
            // A BoxWidth of 3 is out of range and also throws during the paint.
            box["BoxWidth"] = "3";
            Assert.Throws<ArgumentOutOfRangeException>(() => ChartTestHelper.Paint(chart));
        }
    }
}
