/*
 * Checks the contour chart type by painting real charts: each test builds a chart through
 * ChartTestHelper, registers the type, fills a series with X/Y pairs (mostly the Diamond outline),
 * paints it to a bitmap and then reads pixels, hot regions or drawn labels. Pixel converts data
 * coordinates to bitmap pixels through the Default area's axes, so its answer only means something
 * after a paint has laid those axes out. Custom attributes are set through the string keys in the
 * static fields, which come from the attribute enums.
 */
using System;
using System.Drawing;
using System.Linq;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;
using Dundas.Extensions;
using Xunit;

namespace ChartExtensions.Tests
{
    public class ContourChartTypeTests
    {
        private static readonly string Closed = ContourCustomAttributes.ContourLineClosed.ToString();
        private static readonly string Tension = ContourCustomAttributes.ContourTension.ToString();
        private static readonly string BasedOnZero = DrawingAttributeNames.EmptyPointBasedOnYZero.ToString();
        /// <summary>
        /// Four (X, Y) corners, (2,5), (5,8), (8,5) and (5,2), outlining a diamond around (5,5);
        /// pixels such as (5,5) fall inside it and (2.5,7.5) outside.
        /// </summary>
        private static readonly double[] Diamond = { 2, 5, 5, 8, 8, 5, 5, 2 };

        /// <summary>
        /// Registers the contour type before the series takes its name; xy is read as consecutive
        /// X, Y pairs, so an odd length would index past the array.
        /// </summary>
        private static Series NewContour(Chart chart, params double[] xy)
        {
            new ContourChartType().RegisterCustomChartType(chart);
            Series series = chart.Series.Add("S");
            series.ChartType = ContourChartType.CustomChartTypeName;
            for (int i = 0; i < xy.Length; i += 2) series.Points.AddXY(xy[i], xy[i + 1]);
            return series;
        }

        private static int Pixel(Bitmap image, Chart chart, double x, double y)
        {
            ChartArea area = chart.ChartAreas["Default"];
            return image.GetPixel((int)area.AxisX.ValueToPixelPosition(x), (int)area.AxisY.ValueToPixelPosition(y)).ToArgb();
        }

        /// <summary>
        /// Bounds come back as floats while the axis gives doubles, so positions are compared
        /// within 0.05 of a pixel.
        /// </summary>
        private static void AssertNear(double expected, double actual)
        {
            Assert.InRange(actual, expected - 0.05, expected + 0.05);
        }

        [Fact]
        public void RegistersItsCommandThatSwitchesTheSeriesAndUnregistersIt()
        {
            Chart chart = ChartTestHelper.NewChart();
            Command menu = new Command { CommandType = ChartCommandType.SelectChartTypeCommand };
            chart.UI.Commands.Add(menu);
            ContourChartType type = new ContourChartType();
            type.RegisterCustomChartType(chart);
            // Registering the same type twice must still leave a single sub command under the
            // select-chart-type menu and one extra top-level command.
            type.RegisterCustomChartType(chart);
            Command command = Assert.Single(menu.SubCommands);
            Assert.Equal(new[] { menu, command }, chart.UI.Commands);
            Series series = chart.Series.Add("S");
            for (int i = 0; i < Diamond.Length; i += 2) series.Points.AddXY(Diamond[i], Diamond[i + 1]);
            // Firing the registered command is what switches the plain series to the contour type;
            // unregistering later removes it from both the menu and the command list.
            chart.FireCommand(command);
            Assert.Equal(ContourChartType.CustomChartTypeName, series.ChartType);
            Bitmap image = ChartTestHelper.Paint(chart);
            Assert.Equal(series.Color.ToArgb(), Pixel(image, chart, 5, 5));
            Assert.Equal(Color.White.ToArgb(), Pixel(image, chart, 2.5, 7.5));

            type.UnRegisterSelectChartCommand(chart);
            Assert.Empty(menu.SubCommands);
            Assert.Equal(new[] { menu }, chart.UI.Commands);
        }

        [Fact]
        public void ClosedOrOpenContourFillsWedgesToTheCentreWhenAPointStyleDiffers()
        {
            foreach (bool closed in new[] { true, false })
            {
                Chart chart = ChartTestHelper.NewChart();
                Series series = NewContour(chart, Diamond);
                series[Closed] = closed.ToString();
                // A tool tip on every point gives each drawn wedge a hot region: four wedges when
                // the outline closes back to its first point, three when it stays open.
                foreach (DataPoint point in series.Points) point.ToolTip = "#VALY";
                // The wedge from point 0 (2,5) to point 1 (5,8) takes point 0's red, so (4,6) is
                // red while (6,4), between (8,5) and (5,2), keeps the series colour; (4,4) lies in
                // the closing wedge from (5,2) back to (2,5), which is filled only when closed.
                series.Points[0].Color = Color.Red;
                Bitmap image = ChartTestHelper.Paint(chart);
                Assert.Equal(closed ? 4 : 3, ChartTestHelper.HotRegions(chart).Count);
                Assert.Equal(Color.Red.ToArgb(), Pixel(image, chart, 4, 6));
                Assert.Equal(series.Color.ToArgb(), Pixel(image, chart, 6, 4));
                Assert.Equal(closed ? series.Color.ToArgb() : Color.White.ToArgb(), Pixel(image, chart, 4, 4));
            }
        }

        [Fact]
        public void TheBorderIsDrawnOverTheWholeFill()
        {
            Chart chart = ChartTestHelper.NewChart();
            Series series = NewContour(chart, Diamond);
            series.BorderColor = Color.Black;
            series.BorderWidth = 5;
            Bitmap image = ChartTestHelper.Paint(chart);
            // With a 5 pixel border, a point just inside the top corner still reads the fill while
            // one nearer the corner reads black, so the border is painted after the fill rather
            // than under it.
            Assert.Equal(series.Color.ToArgb(), Pixel(image, chart, 5, 7.9));
            Assert.Equal(Color.Black.ToArgb(), Pixel(image, chart, 5, 7.97));
        }

        [Fact]
        public void CentreAttributeRoundTripsAndTheWedgesRunToIt()
        {
            Chart chart = ChartTestHelper.NewChart();
            Series series = NewContour(chart, Diamond);
            double x, y;
            // An unset centre reads back as a pair of NaNs.
            ContourChartType.GetContourCentrePointCustomAttribute(series, out x, out y);
            Assert.True(double.IsNaN(x) && double.IsNaN(y));
            ContourChartType.SetContourCentrePointCustomAttribute(series, 5, 0.5);
            ContourChartType.GetContourCentrePointCustomAttribute(series, out x, out y);
            Assert.Equal(new[] { 5, 0.5 }, new[] { x, y });
            // Only point 0 has a tool tip, so there is one hot region; its wedge joins (2,5),
            // (5,8) and the centre (5,0.5), whose lowest vertex is the centre, putting the
            // region's bottom at the pixel for Y 0.5.
            series.Points[0].ToolTip = "tip";
            ChartTestHelper.Paint(chart);
            HotRegion region = Assert.Single(ChartTestHelper.HotRegions(chart));
            Assert.Equal(0, region.PointIndex);
            AssertNear(chart.ChartAreas["Default"].AxisY.ValueToPixelPosition(0.5), region.Bounds.Bottom);
        }

        [Fact]
        public void EmptyPointsSitBetweenTheirNeighboursOrAtZero()
        {
            Chart chart = ChartTestHelper.NewChart();
            // Three points (0,10), (5,4) and (10,10), left open and with zero tension; the middle
            // one is made empty below.
            Series series = NewContour(chart, 0, 10, 5, 4, 10, 10);
            series[Closed] = "False";
            series[Tension] = "0";
            DataPoint empty = series.Points[1];
            empty.Empty = true;
            empty.ToolTip = "tip";
            ChartTestHelper.Paint(chart);
            Axis axisY = chart.ChartAreas["Default"].AxisY;
            HotRegion region = Assert.Single(ChartTestHelper.HotRegions(chart));
            // The empty point's wedge tops out at Y 10, the value between its two neighbours of
            // 10, not at its own 4; as all three outline points then sit at 10, the bottom at 7 is
            // the centre's height.
            AssertNear(axisY.ValueToPixelPosition(10), region.Bounds.Top);
            AssertNear(axisY.ValueToPixelPosition(7), region.Bounds.Bottom);

            // With the based-on-zero attribute the same empty point is placed at Y 0, which
            // becomes the wedge's lowest edge.
            empty[BasedOnZero] = bool.TrueString;
            ChartTestHelper.Paint(chart);
            AssertNear(axisY.ValueToPixelPosition(0), Assert.Single(ChartTestHelper.HotRegions(chart)).Bounds.Bottom);
        }

        [Fact]
        public void TensionOutsideZeroToTwoOrAnUnknownEmptyPointRuleThrows()
        {
            // Tension values -1 and 3 fall outside 0 to 2, and the empty-point attribute gets a
            // value that is neither true nor false; point 1 is made empty so that attribute is
            // consulted, and each error surfaces only when painting.
            foreach (string[] attribute in new[] { new[] { Tension, "-1" }, new[] { Tension, "3" }, new[] { BasedOnZero, "Sometimes" } })
            {
                Chart chart = ChartTestHelper.NewChart();
                Series series = NewContour(chart, Diamond);
                series.Points[1].Empty = true;
                series[attribute[0]] = attribute[1];
                Assert.Throws<ArgumentOutOfRangeException>(() => ChartTestHelper.Paint(chart));
            }
        }

        [Fact]
        public void DrawsAMarkerAndALabelAtEveryPoint()
        {
            Chart chart = ChartTestHelper.NewChart();
            Series series = NewContour(chart, Diamond);
            series.MarkerStyle = MarkerStyle.Circle;
            series.MarkerSize = 9;
            series.MarkerColor = Color.Lime;
            // #VALY labels each point with its Y value, so the drawn labels follow point order: 5,
            // 8, 5 and 2.
            series.Label = "#VALY";
            Bitmap image = ChartTestHelper.Paint(chart);
            Assert.Equal(new[] { "5", "8", "5", "2" }, ChartTestHelper.Labels(chart).Select(l => l.Key));
            // The 9 pixel lime circle markers cover the centre pixels of the points at (8,5) and
            // (5,2).
            Assert.Equal(Color.Lime.ToArgb(), Pixel(image, chart, 8, 5));
            Assert.Equal(Color.Lime.ToArgb(), Pixel(image, chart, 5, 2));
        }

        [Fact]
        public void GetImageReturnsAnImageForBothTypes()
        {
            // The registry comes from the chart's service container; both the contour and wafer
            // types must produce an image from it.
            ChartTypeRegistry registry = (ChartTypeRegistry)ChartTestHelper.NewChart().GetService(typeof(ChartTypeRegistry));
            Assert.NotNull(new ContourChartType().GetImage(registry));
            Assert.NotNull(new WaferChartType().GetImage(registry));
        }
    }
}
