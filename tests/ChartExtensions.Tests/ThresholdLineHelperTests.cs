/*
 * Checks ThresholdLineHelper.DrawSeries, which redraws the part of a line, spline or area series
 * on one side of a horizontal threshold in an overlay style. It also repaints that side's markers
 * and can draw the threshold line itself. Each test builds one series on y = 2x with NewSeries,
 * calls the helper from a PostPaint handler with threshold 5, and samples pixels at data
 * coordinates through At. The series crosses the threshold at X = 2.5, between the points (2,4)
 * and (3,6), which is where the tests probe the split.
 */
using System;
using System.Drawing;
using Dundas.Charting.WinControl;
using Dundas.Extensions;
using Xunit;

namespace ChartExtensions.Tests
{
    public class ThresholdLineHelperTests
    {
        /// <summary>
        /// Pure red, green and blue, so each sampled pixel shows which drawing put it there.
        /// </summary>
        private static readonly Color Overlay = Color.FromArgb(255, 0, 0), Marker = Color.FromArgb(0, 128, 0), ThresholdColor = Color.FromArgb(0, 0, 255);

        // A chart with one series of the type, on (1,2) (2,4) (3,6) (4,8) (collinear, so a spline
        // runs straight too), axes 0..5 and 0..10, green circle markers; draw runs in PostPaint.
        private static Series NewSeries(out Chart chart, SeriesChartType type, Action<Chart, ChartGraphics, Series> draw)
        {
            // The PostPaint lambda cannot capture an out parameter, so it captures the local copy
            // c instead.
            Chart c = chart = ChartTestHelper.NewChart();
            Series series = chart.Series.Add("S");
            series.Type = type;
            for (int x = 1; x <= 4; x++) series.Points.AddXY(x, 2 * x);
            series.MarkerStyle = MarkerStyle.Circle;
            series.MarkerSize = 9;
            series.MarkerColor = Marker;
            ChartArea area = chart.ChartAreas["Default"];
            area.AxisX.Minimum = 0; area.AxisX.Maximum = 5;
            area.AxisY.Minimum = 0; area.AxisY.Maximum = 10;
            // PostPaint is raised for several senders; drawing only for the ChartPicture runs the
            // helper once per paint.
            chart.PostPaint += (sender, e) => { if (sender is ChartPicture) draw(c, e.ChartGraphics, series); };
            return series;
        }

        private static Color At(Bitmap image, Chart chart, double x, double y)
        {
            ChartArea area = chart.ChartAreas["Default"];
            // Data values become pixels through the area's axes, rounded to the nearest whole
            // pixel.
            return image.GetPixel((int)Math.Round(area.AxisX.ValueToPixelPosition(x)), (int)Math.Round(area.AxisY.ValueToPixelPosition(y)));
        }

        private static void AssertColor(Color expected, Color actual)
        {
            Assert.Equal(expected.ToArgb(), actual.ToArgb());
        }

        [Theory]
        [InlineData(SeriesChartType.Line)]
        [InlineData(SeriesChartType.FastLine)]
        [InlineData(SeriesChartType.Spline)]
        public void LineOverlayRedrawsThePartAboveSplitAtTheCrossingWithItsMarkersAndTheThresholdLine(SeriesChartType type)
        {
            Chart chart;
            NewSeries(out chart, type, (c, g, s) => ThresholdLineHelper.DrawSeries(c, g, s, 5, ThresholdOverlayLocation.Above,
                new LineStyle(Overlay, 3, ChartDashStyle.Solid), new LineStyle(ThresholdColor, 1, ChartDashStyle.NotSet)));
            Bitmap image = ChartTestHelper.Paint(chart);
            AssertColor(Overlay, At(image, chart, 3.5, 7));
            // Just above the crossing at 2.5 the line is already overlay, and just below it is
            // not. So the split falls at the crossing itself, not at a data point.
            AssertColor(Overlay, At(image, chart, 2.75, 5.5));
            AssertColor(Color.White, At(image, chart, 2.25, 4.5));
            AssertColor(Color.White, At(image, chart, 1.5, 3));
            // Markers above the threshold are repainted on top of the overlay; the marker at
            // (2,4), below the threshold, is not.
            AssertColor(Marker, At(image, chart, 3, 6));
            AssertColor(Marker, At(image, chart, 4, 8));
            AssertColor(Color.White, At(image, chart, 2, 4));
            // The threshold line spans beyond the first and last points, so it shows at X 0.5 and
            // at X 4.5.
            AssertColor(ThresholdColor, At(image, chart, 0.5, 5));
            AssertColor(ThresholdColor, At(image, chart, 4.5, 5));
        }

        [Theory]
        [InlineData(SeriesChartType.Line, ThresholdOverlayLocation.Below)]
        [InlineData(SeriesChartType.SplineArea, ThresholdOverlayLocation.Below)]
        [InlineData(SeriesChartType.SplineArea, ThresholdOverlayLocation.Above)]
        public void MarkersAreRedrawnOnTheOverlaidSideOnly(SeriesChartType type, ThresholdOverlayLocation side)
        {
            Chart chart;
            // Area and SplineArea series are given an AreaStyle overlay, the others a LineStyle.
            bool area = type == SeriesChartType.Area || type == SeriesChartType.SplineArea;
            NewSeries(out chart, type, (c, g, s) =>
            {
                if (area) ThresholdLineHelper.DrawSeries(c, g, s, 5, side, new AreaStyle(Overlay, Color.Empty, GradientType.None));
                else ThresholdLineHelper.DrawSeries(c, g, s, 5, side, new LineStyle(Overlay, 1, ChartDashStyle.Solid));
            });
            Bitmap image = ChartTestHelper.Paint(chart);
            bool below = side == ThresholdOverlayLocation.Below;
            // The lowest point (1,2) is the marker on the below side and the highest point (4,8)
            // is the marker on the above side. Only the overlaid side's marker shows.
            AssertColor(Marker, At(image, chart, below ? 1 : 4, below ? 2 : 8));
            Assert.NotEqual(Marker.ToArgb(), At(image, chart, below ? 4 : 1, below ? 8 : 2).ToArgb());
        }

        [Theory]
        [InlineData(SeriesChartType.Area, GradientType.None)]
        [InlineData(SeriesChartType.SplineArea, GradientType.TopBottom)]
        public void AreaOverlayFillsBetweenTheThresholdAndTheSeriesAboveIt(SeriesChartType type, GradientType gradient)
        {
            Chart chart;
            NewSeries(out chart, type, (c, g, s) => ThresholdLineHelper.DrawSeries(c, g, s, 5, ThresholdOverlayLocation.Above,
                new AreaStyle(Overlay, Color.Yellow, gradient), new LineStyle(ThresholdColor, 1, ChartDashStyle.Solid)));
            Bitmap image = ChartTestHelper.Paint(chart);
            // The point (3.5, 6) lies between the threshold at 5 and the series at 7.
            Color fill = At(image, chart, 3.5, 6);
            if (gradient == GradientType.None) AssertColor(Overlay, fill);
            else Assert.True(fill.R == 255 && fill.B == 0 && fill.G > 0 && fill.G < 255);
            // Above the series, below the threshold, and left of the crossing, the area stays
            // unfilled.
            AssertColor(Color.White, At(image, chart, 3.5, 7.5));
            AssertColor(Color.White, At(image, chart, 3.5, 4));
            AssertColor(Color.White, At(image, chart, 1.5, 2.5));
            AssertColor(Marker, At(image, chart, 4, 8));
            AssertColor(ThresholdColor, At(image, chart, 0.5, 5));
        }

        [Theory]
        [InlineData(SeriesChartType.Bar, false)]
        [InlineData(SeriesChartType.Area, false)]
        [InlineData(SeriesChartType.Line, true)]
        public void SeriesOfAnotherTypeThrows(SeriesChartType type, bool areaStyle)
        {
            Chart chart;
            NewSeries(out chart, type, (c, g, s) =>
            {
                if (areaStyle) ThresholdLineHelper.DrawSeries(c, g, s, 5, ThresholdOverlayLocation.Above, new AreaStyle(Overlay, Color.Empty, GradientType.None));
                else ThresholdLineHelper.DrawSeries(c, g, s, 5, ThresholdOverlayLocation.Above, new LineStyle(Overlay, 1, ChartDashStyle.Solid));
            });
            // The helper rejects a series its style cannot draw: a Bar series, an Area series with
            // a LineStyle, and a Line series with an AreaStyle. The exception leaves Paint because
            // the helper runs inside PostPaint.
            Assert.Throws<ArgumentException>(() => ChartTestHelper.Paint(chart));
        }
    }
}
