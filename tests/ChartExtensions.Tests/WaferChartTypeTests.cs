/*
 * Tests a custom wafer chart type that draws each of its series as a square grid of cells in that
 * series' chart area. Cells are coloured by the point's own colour, by value ranges or by an
 * automatic gradient, and ranges are listed in the legend. The series can be sorted before
 * drawing, and painting must leave its points as they were. The helpers add wafer series and
 * rewrite the stored range text. After a paint, they map each hot region to its grid cell and
 * sample pixels at cell centres. Each test registers the type, adds series and ranges, paints,
 * then checks cells, pixels, legend items and the restored points.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using DataPointComparers;
using Dundas.Charting.WinControl;
using Dundas.Extensions;
using Xunit;

namespace ChartExtensions.Tests
{
    public class WaferChartTypeTests
    {
        /// <summary>
        /// Series attribute holding the colour range text; AddRange reads and rewrites it after
        /// each AddColorRange call.
        /// </summary>
        private const string Ranges = "___nws";
        /// <summary>
        /// Point attribute names that must be unset on every point once a paint has finished.
        /// </summary>
        private static readonly string[] Bookkeeping = { "___dnwsX", "___dnwsY", "___dnwsKey", "___dnwsDataBound", "___dnwsEmpty" };
        /// <summary>
        /// Value1 and Value2 are the markers written before a range's first and second value;
        /// HiddenFormat is what follows a marker while the value still sits in the hidden format.
        /// </summary>
        private static readonly string Value1 = StringDecoder.Decode("ᓟᓊᓕᒚ") + StringDecoder.Decode("ᒦ");
        private static readonly string Value2 = StringDecoder.Decode("ᓟᓊᓕᒛ") + StringDecoder.Decode("ᒦ");
        private static readonly string HiddenFormat = StringDecoder.Decode("ᒮ");

        /// <summary>
        /// The name is the area plus the current series count, so the first series added to an
        /// empty chart in area "A" is "A0"; each value becomes a Y value with the default X.
        /// </summary>
        private static Series NewWafer(Chart chart, string area, params double[] values)
        {
            Series series = chart.Series.Add(area + chart.Series.Count);
            series.ChartArea = area;
            series.ChartType = WaferChartType.CustomChartTypeName;
            foreach (double value in values) series.Points.AddY(value);
            return series;
        }

        // AddColorRange; ColorRange writes the two values in a hidden number format that gives no
        // digits, so they are put into the text as numbers.
        private static void AddRange(Series series, double value1, double value2, Color color1, Color color2, bool showInLegend)
        {
            WaferChartType.AddColorRange(series, value1, value2, color1, color2, showInLegend);
            // Earlier ranges were already rewritten by their own call, so only the new range still
            // carries marker plus hidden format; invariant culture turns 2.0 into "2", which the
            // legend then shows as "2 - 3".
            series[Ranges] = series[Ranges].Replace(Value1 + HiddenFormat, Value1 + value1.ToString(CultureInfo.InvariantCulture))
                .Replace(Value2 + HiddenFormat, Value2 + value2.ToString(CultureInfo.InvariantCulture));
        }

        // The value of the point drawn in each cell (column, row) of the n x n grid of an area.
        private static Dictionary<Point, double> Cells(Chart chart, ChartArea area, int n)
        {
            RectangleF plot = area.plotRectangle;
            Dictionary<Point, double> cells = new Dictionary<Point, double>();
            foreach (HotRegion region in ChartTestHelper.HotRegions(chart).Where(r => chart.Series[r.SeriesName].ChartArea == area.Name))
            {
                // Each region must be one cell in size within 0.05, so reading with the wrong grid
                // side n fails here.
                Assert.InRange(region.Bounds.Width - plot.Width / n, -0.05, 0.05);
                Assert.InRange(region.Bounds.Height - plot.Height / n, -0.05, 0.05);
                // The offset divided by the cell size gives the index, e.g. plot X 10, width 300,
                // n 3 and region X 110 give 100 * 3 / 300 = 1; rounding absorbs float drift.
                Point cell = new Point((int)Math.Round((region.Bounds.X - plot.X) * n / plot.Width), (int)Math.Round((region.Bounds.Y - plot.Y) * n / plot.Height));
                // Add throws on a repeated key, so two points drawn into one cell fail the test.
                cells.Add(cell, region.Point.YValues[0]);
            }
            return cells;
        }

        /// <summary>
        /// Samples the cell centre, e.g. column 1 with plot X 10, width 300 and n 3 reads x = 10 +
        /// 1.5 * 100 = 160.
        /// </summary>
        private static int Pixel(Bitmap image, ChartArea area, int n, int column, int row)
        {
            RectangleF plot = area.plotRectangle;
            return image.GetPixel((int)(plot.X + (column + 0.5f) * plot.Width / n), (int)(plot.Y + (row + 0.5f) * plot.Height / n)).ToArgb();
        }

        private static void AssertPointsRestored(Series series, params double[] values)
        {
            // Points must be back in their original Y order with X reset to 0 and no bookkeeping
            // attribute left behind.
            Assert.Equal(values, series.Points.Cast<DataPoint>().Select(p => p.YValues[0]));
            Assert.All(series.Points.Cast<DataPoint>(), p => Assert.Equal(0, p.XValue));
            Assert.DoesNotContain(series.Points.Cast<DataPoint>(), p => Bookkeeping.Any(p.IsAttributeSet));
        }

        [Fact]
        public void RegistersItsCommandOnceAndTheCommandSwitchesEverySeriesToWafer()
        {
            Chart chart = ChartTestHelper.NewChart("A", "B");
            Command menu = new Command { CommandType = ChartCommandType.SelectChartType };
            chart.UI.Commands.Add(menu);
            WaferChartType type = new WaferChartType();
            type.RegisterCustomChartType(chart);
            // Registering twice must still add only one sub-command.
            type.RegisterCustomChartType(chart);
            Command command = Assert.Single(menu.SubCommands);
            // The sub-command is also added to the chart's command list, right after the menu.
            Assert.Equal(new[] { menu, command }, chart.UI.Commands);
            Series a = NewWafer(chart, "A", 1, 2, 3, 4, 5);
            Series b = NewWafer(chart, "B", 7, 8);
            // Clearing both types makes the assertions below depend on the fired command alone.
            a.ChartType = b.ChartType = "";
            chart.FireCommand(command);
            Assert.Equal(WaferChartType.CustomChartTypeName, a.ChartType);
            Assert.Equal(WaferChartType.CustomChartTypeName, b.ChartType);
            ChartTestHelper.Paint(chart);
            // Five points need a 3 x 3 grid (the ceiling of the square root of 5); two points need
            // 2 x 2.
            Assert.Equal(5, Cells(chart, chart.ChartAreas["A"], 3).Count);
            Assert.Equal(2, Cells(chart, chart.ChartAreas["B"], 2).Count);
            AssertPointsRestored(a, 1, 2, 3, 4, 5);
        }

        [Fact]
        public void DrawsAGridColouredByPointOrRangeListsTheRangesAndRestoresThePoints()
        {
            Chart chart = ChartTestHelper.NewChart();
            chart.Legends.Add(new Legend());
            new WaferChartType().RegisterCustomChartType(chart);
            Series series = NewWafer(chart, "Default", 1, 2, 8, 4, 25);
            // Value 1 lies in no range, so cell (0,0) shows the point colour; value 2 falls in 2–3
            // and is drawn blue.
            series.Points[0].Color = Color.Red;
            AddRange(series, 2, 3, Color.Blue, Color.Empty, true);
            // Value 8 lies halfway in 6–10, so the green is about half opaque; over white, Green
            // (0,128,0) lands near (128,192), which the ranges below allow.
            AddRange(series, 6, 10, Color.FromArgb(0, Color.Green), Color.FromArgb(255, Color.Green), true);
            AddRange(series, 50, 60, Color.Yellow, Color.Empty, true);
            Bitmap image = ChartTestHelper.Paint(chart);
            ChartArea area = chart.ChartAreas["Default"];

            Dictionary<Point, double> cells = Cells(chart, area, 3);
            Assert.Equal(new double[] { 1, 2, 8, 4, 25 }, new[] { cells[new Point(0, 0)], cells[new Point(1, 0)], cells[new Point(2, 0)], cells[new Point(0, 1)], cells[new Point(1, 1)] });
            Assert.Equal(Color.Red.ToArgb(), Pixel(image, area, 3, 0, 0));
            Assert.Equal(Color.Blue.ToArgb(), Pixel(image, area, 3, 1, 0));
            Color half = Color.FromArgb(Pixel(image, area, 3, 2, 0));
            Assert.InRange(half.R, 120, 136);
            Assert.InRange(half.G, 184, 200);
            // Value 4 lies in no range and has no own colour, so it takes the series colour.
            Assert.Equal(series.Color.ToArgb(), Pixel(image, area, 3, 0, 1));
            // The 50–60 range holds no point and is not listed, although its legend flag is set.
            Assert.Equal(new[] { "2 - 3", "6 - 10" }, chart.Legends[0].CustomItems.Select(i => i.Name));
            AssertPointsRestored(series, 1, 2, 8, 4, 25);

            // With the ranges gone, value 2 falls back to the series colour and the legend
            // empties.
            WaferChartType.ClearColorRanges(series);
            image = ChartTestHelper.Paint(chart);
            Assert.Empty(chart.Legends[0].CustomItems);
            Assert.Equal(series.Color.ToArgb(), Pixel(image, area, 3, 1, 0));
        }

        [Fact]
        public void AutoColoursGradeTheCellsByValueAndKeepTheGridAxes()
        {
            Chart chart = ChartTestHelper.NewChart();
            chart.Legends.Add(new Legend());
            new WaferChartType().RegisterCustomChartType(chart);
            Series series = NewWafer(chart, "Default", 30, 10, 20, 10);
            // This range gets no legend item and its yellow is not used once auto colours are set.
            AddRange(series, 0, 100, Color.Yellow, Color.Empty, true);
            WaferChartType.SetAutoColors(series, Color.Red, Color.Blue);
            Bitmap image = ChartTestHelper.Paint(chart);
            ChartArea area = chart.ChartAreas["Default"];

            // The Y axis is reversed, so row 0 is the top row of cells.
            Assert.True(area.AxisY.Reverse);
            Dictionary<Point, double> cells = Cells(chart, area, 2);
            Assert.Equal(new double[] { 30, 10, 20, 10 }, new[] { cells[new Point(0, 0)], cells[new Point(1, 0)], cells[new Point(0, 1)], cells[new Point(1, 1)] });
            // The largest value (30) takes the second colour and the smallest (10) the first.
            Assert.Equal(Color.Blue.ToArgb(), Pixel(image, area, 2, 0, 0));
            Assert.Equal(Color.Red.ToArgb(), Pixel(image, area, 2, 1, 0));
            // 20 is halfway between 10 and 30, so red and blue mix to 127 each.
            Assert.Equal(Color.FromArgb(127, 0, 127).ToArgb(), Pixel(image, area, 2, 0, 1));
            Assert.Empty(chart.Legends[0].CustomItems);
        }

        [Fact]
        public void AnotherSeriesInTheAreaOfAWaferSeriesThrows()
        {
            // Covers a second wafer series and a plain series sharing the area; the exception type
            // is compared by name.
            foreach (string otherType in new[] { WaferChartType.CustomChartTypeName, "" })
            {
                Chart chart = ChartTestHelper.NewChart();
                new WaferChartType().RegisterCustomChartType(chart);
                NewWafer(chart, "Default", 1, 2);
                NewWafer(chart, "Default", 3).ChartType = otherType;
                Exception error = Record.Exception(() => ChartTestHelper.Paint(chart));
                Assert.Equal("ExtensionException", error == null ? null : error.GetType().Name);
            }
        }

        [Fact]
        public void SortOrdersTheCellsByValueAndRefusesOtherSeries()
        {
            Chart chart = ChartTestHelper.NewChart();
            new WaferChartType().RegisterCustomChartType(chart);
            Series series = NewWafer(chart, "Default", 3, 1, 2);
            ChartArea area = chart.ChartAreas["Default"];
            // Sort reorders the points in place; the paint draws cells in that order, then
            // restores the original 3, 1, 2.
            WaferChartType.Sort(series, SortOrderType.Descending);
            Assert.Equal(new double[] { 3, 2, 1 }, series.Points.Cast<DataPoint>().Select(p => p.YValues[0]));
            ChartTestHelper.Paint(chart);
            Dictionary<Point, double> cells = Cells(chart, area, 2);
            Assert.Equal(new double[] { 3, 2, 1 }, new[] { cells[new Point(0, 0)], cells[new Point(1, 0)], cells[new Point(0, 1)] });
            AssertPointsRestored(series, 3, 1, 2);

            // Sorting again after the restore applies the new order to the next paint.
            WaferChartType.Sort(series, SortOrderType.Ascending);
            ChartTestHelper.Paint(chart);
            cells = Cells(chart, area, 2);
            Assert.Equal(new double[] { 1, 2, 3 }, new[] { cells[new Point(0, 0)], cells[new Point(1, 0)], cells[new Point(0, 1)] });

            // Once the series is no longer a wafer series, Sort throws.
            series.ChartType = "";
            Exception error = Record.Exception(() => WaferChartType.Sort(series, SortOrderType.Ascending));
            Assert.Equal("ExtensionException", error == null ? null : error.GetType().Name);
        }

        [Fact]
        public void SpiralSortsStartAtTheCentreForAnyPointCount()
        {
            // Counts 1 to 10 give grid sides 1 to 4, covering both odd and even sides.
            for (int count = 1; count <= 10; count++)
            {
                foreach (SortOrderType order in new[] { SortOrderType.SpiralAscending, SortOrderType.SpiralDescending })
                {
                    Chart chart = ChartTestHelper.NewChart();
                    new WaferChartType().RegisterCustomChartType(chart);
                    double[] values = Enumerable.Range(1, count).Select(v => (double)v).ToArray();
                    Series series = NewWafer(chart, "Default", values);
                    WaferChartType.Sort(series, order);
                    ChartTestHelper.Paint(chart);
                    // Grid side is the ceiling of the square root, e.g. 5 points give 3 and 10
                    // give 4.
                    int n = (int)Math.Ceiling(Math.Sqrt(count));
                    Dictionary<Point, double> cells = Cells(chart, chart.ChartAreas["Default"], n);
                    // Every value is drawn exactly once, though the grid may have empty cells.
                    Assert.Equal(values, cells.Values.OrderBy(v => v));
                    // For odd n the start is the exact centre, e.g. (1,1) for n 3; for even n it
                    // is left of centre on the lower middle row, e.g. (1,2) for n 4.
                    Point start = n % 2 == 1 ? new Point(n / 2, n / 2) : new Point(n / 2 - 1, n / 2);
                    // The centre holds the largest value under SpiralAscending and 1 under
                    // SpiralDescending.
                    Assert.Equal(order == SortOrderType.SpiralAscending ? count : 1, cells[start]);
                    AssertPointsRestored(series, values);
                }
            }
        }

        [Fact]
        public void ColorRangeTextRoundTripsValuesColoursAndLegendFlag()
        {
            Chart chart = ChartTestHelper.NewChart();
            chart.Legends.Add(new Legend());
            new WaferChartType().RegisterCustomChartType(chart);
            Series series = NewWafer(chart, "Default", 5, 50);
            AddRange(series, 2, 7, Color.FromArgb(100, 10, 20, 30), Color.FromArgb(200, 10, 20, 30), true);
            // This range is hidden from the legend but still colours point 50.
            AddRange(series, 40, 60, Color.Red, Color.Empty, false);
            Bitmap image = ChartTestHelper.Paint(chart);

            LegendItem item = Assert.Single(chart.Legends[0].CustomItems);
            Assert.Equal("2 - 7", item.Name);
            Assert.Equal(Color.FromArgb(100, 10, 20, 30).ToArgb(), item.Color.ToArgb());
            Assert.Equal(Color.FromArgb(200, 10, 20, 30).ToArgb(), item.BackGradientEndColor.ToArgb());
            // The legend item's tag is the name of the series the range belongs to.
            Assert.Equal(series.Name, item.Tag);
            // Value 50 sits in cell (1,0) of the 2 x 2 grid and is drawn in the unlisted range's
            // red.
            Assert.Equal(Color.Red.ToArgb(), Pixel(image, chart.ChartAreas["Default"], 2, 1, 0));
        }
    }
}
