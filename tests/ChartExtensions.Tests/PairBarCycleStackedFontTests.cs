/*
 * Tests four chart helpers in turn: PairBarChart, which puts two chart areas back to back on one
 * value scale with shared category labels between them; CyclePlotHelper, which interleaves several
 * series period by period into a cycle series and a matching mean series; StackedChartHelper's
 * sorting, Pareto, clean-up and alignment methods over series keyed by axis label; and
 * GlobalFontHelper's font setters. Each test builds a chart through ChartTestHelper, calls the
 * helper, and checks series contents, axis settings, drawn strings or font references.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Dundas.Charting.WinControl;
using Dundas.Extensions;
using Xunit;

namespace ChartExtensions.Tests
{
    public class PairBarChartTests
    {
        /// <summary>
        /// Left and Right areas each get a series of the same name; every point has X 0 and carries
        /// its category as the axis label, so the labels are what pair left and right bars.
        /// </summary>
        private static Chart PairChart(string[] leftLabels, double[] leftValues, string[] rightLabels, double[] rightValues)
        {
            Chart chart = ChartTestHelper.NewChart("Left", "Right");
            foreach (string area in new[] { "Left", "Right" })
            {
                Series series = chart.Series.Add(area);
                series.ChartArea = area;
                string[] labels = area == "Left" ? leftLabels : rightLabels;
                double[] values = area == "Left" ? leftValues : rightValues;
                for (int i = 0; i < labels.Length; i++)
                {
                    series.Points.AddXY(0, values[i]);
                    series.Points[i].AxisLabel = labels[i];
                }
            }
            return chart;
        }

        private static void Make(PairBarChart pair, Chart chart)
        {
            pair.MakePairBarChart(chart, chart.ChartAreas["Left"], chart.ChartAreas["Right"], chart.Series["Left"], chart.Series["Right"]);
        }

        [Fact]
        public void SharesTheScaleBalancesThePlotsAndDrawsTheLabelsOnceInTheGap()
        {
            // "Beta  " ends in spaces: its drawn box must not count them, or it reaches past the padding.
            string[] labels = { "Alpha", "Beta  ", "Gamma" };
            // Left values 10, 40, 80 and right 30, 120, 60: the larger maximum, 120, sets both
            // value axes to 0 to 150.
            Chart chart = PairChart(labels, new double[] { 10, 40, 80 }, labels, new double[] { 30, 120, 60 });
            PairBarChart pair = new PairBarChart();
            Make(pair, chart);
            ChartArea left = chart.ChartAreas["Left"], right = chart.ChartAreas["Right"];
            Assert.True(left.AxisY.Reverse);
            Assert.Equal(new[] { 0.0, 150.0 }, new[] { left.AxisY.Minimum, left.AxisY.Maximum });
            Assert.Equal(new[] { 0.0, 150.0 }, new[] { right.AxisY.Minimum, right.AxisY.Maximum });

            // A second call with smaller values scales again instead of keeping 0..150.
            chart.Series["Right"].Points[1].YValues[0] = 50;
            // After the right 120 becomes 50 the largest value is 80, and the second call must
            // rescale both axes to it.
            Make(pair, chart);
            ChartTestHelper.Paint(chart);
            Assert.Equal(80.0, left.AxisY.Maximum);
            Assert.Equal(80.0, right.AxisY.Maximum);
            // Both plots end up within a pixel of the same width.
            Assert.InRange(Math.Abs(left.plotRectangle.Width - right.plotRectangle.Width), 0, 1);
            for (int i = 0; i < labels.Length; i++)
            {
                // Each label is drawn exactly once, in the gap between the plots, ending at least
                // the padding before the right plot and centred within a pixel on its row of the
                // right area's X axis, where label i sits at X i + 1.
                List<RectangleF> drawn = chart.Common.Strings.Where(s => s.Key == labels[i]).Select(s => s.Value).ToList();
                Assert.Single(drawn);
                Assert.InRange(drawn[0].Left, left.plotRectangle.Right - 1, right.plotRectangle.Left);
                Assert.InRange(drawn[0].Right, left.plotRectangle.Right, right.plotRectangle.Left - pair.AxisXLabelsPadding + 1);
                Assert.InRange(drawn[0].Top + drawn[0].Height / 2 - right.AxisX.ValueToPixelPosition(i + 1), -1, 1);
            }
            Assert.Equal(Color.Black, right.AxisX.LabelStyle.FontColor);
        }

        [Fact]
        public void WithoutLabelsThePlotsMeet()
        {
            string[] labels = { "A", "B" };
            Chart chart = PairChart(labels, new double[] { 5, 7 }, labels, new double[] { 3, 9 });
            PairBarChart pair = new PairBarChart();
            // With labels off there is no gap: the plots meet within a pixel and neither label is
            // drawn.
            pair.AxisXLabels = false;
            Make(pair, chart);
            ChartTestHelper.Paint(chart);
            ChartArea left = chart.ChartAreas["Left"], right = chart.ChartAreas["Right"];
            Assert.InRange(right.plotRectangle.Left - left.plotRectangle.Right, -1, 1);
            Assert.DoesNotContain(chart.Common.Strings, s => s.Key == "A" || s.Key == "B");
        }

        [Fact]
        public void UnequalCountsRepeatedKeysAndAnotherOrderThrow()
        {
            string[] abc = { "A", "B", "C" };
            double[] three = { 1, 2, 3 };
            // Three mismatches: three labels against two, a repeated A on the left, and the right
            // labels in another order.
            Chart[] charts =
            {
                PairChart(abc, three, new[] { "A", "B" }, new double[] { 1, 2 }),
                PairChart(new[] { "A", "B", "A" }, three, abc, three),
                PairChart(abc, three, new[] { "A", "C", "B" }, three),
            };
            foreach (Chart chart in charts)
            {
                Exception error = Assert.ThrowsAny<Exception>(() => Make(new PairBarChart(), chart));
                // The exception is matched by its type name only.
                Assert.Equal("ChartLayoutException", error.GetType().Name);
            }
        }
    }

    public class CyclePlotHelperTests
    {
        /// <summary>
        /// Series are named A, B, C and so on, all sharing the given X values; a NaN value becomes
        /// an empty point.
        /// </summary>
        private static Chart SeriesChart(double[] xValues, params double[][] values)
        {
            Chart chart = ChartTestHelper.NewChart();
            for (int s = 0; s < values.Length; s++)
            {
                Series series = chart.Series.Add(((char)('A' + s)).ToString());
                for (int i = 0; i < values[s].Length; i++)
                {
                    series.Points.AddXY(xValues[i], values[s][i]);
                    series.Points[i].Empty = double.IsNaN(values[s][i]);
                }
            }
            return chart;
        }

        [Fact]
        public void DayBaseStepsEachPeriodAndAveragesTheValidValues()
        {
            Chart chart = SeriesChart(new double[] { 0, 0 }, new double[] { 1, 4 }, new double[] { 2, 5 }, new double[] { 3, double.NaN });
            Series cycle = null, mean = null;
            // The names are trimmed, so " A", " B " and "C" each find their series.
            CyclePlotHelper.CreateCyclePlot(chart, " A, B ,C", CyclePlotBase.DayBase, ref cycle, ref mean);
            // On the day base each period takes one unit: its three values sit 1 ÷ (3 + 1) = 0.25
            // apart around the period's centre, 0.75 to 1.25 then 1.75 to 2.25, with a gap point
            // between them at 1.5.
            Assert.Equal(new[] { 0.75, 1.0, 1.25, 1.5, 1.75, 2.0, 2.25 }, cycle.Points.Cast<DataPoint>().Select(p => p.XValue));
            Assert.Equal(new[] { 1.0, 2, 3, 0, 4, 5, double.NaN }, cycle.Points.Cast<DataPoint>().Select(p => p.YValues[0]));
            // The mean repeats each period's average of its valid values, (1 + 2 + 3) ÷ 3 = 2 and,
            // skipping the NaN, (4 + 5) ÷ 2 = 4.5; the gap point at index 3 is empty and is the
            // same DataPoint object in both series.
            Assert.Equal(new[] { 2.0, 2, 2, 0, 4.5, 4.5, 4.5 }, mean.Points.Cast<DataPoint>().Select(p => p.YValues[0]));
            Assert.Equal(new[] { 3, 6 }, Enumerable.Range(0, 7).Where(i => cycle.Points[i].Empty));
            Assert.Same(cycle.Points[3], mean.Points[3]);
        }

        [Fact]
        public void MonthBaseKeepsTheFirstPeriodsStepInEveryMonth()
        {
            // X values on the 15th of four successive months, with three series of four points
            // each.
            double[] months = Enumerable.Range(1, 4).Select(m => new DateTime(2021, m, 15).ToOADate()).ToArray();
            Chart chart = SeriesChart(months, new double[] { 1, 2, 3, 4 }, new double[] { 5, 6, 7, 8 }, new double[] { 2, 3, 4, 5 });
            Series cycle = null, mean = null;
            CyclePlotHelper.CreateCyclePlot(chart, new[] { "A", "B", "C" }, CyclePlotBase.MonthBase, ref cycle, ref mean);
            // Four periods of three points plus a gap point after each of the first three: 4 × 3 +
            // 3 = 15.
            Assert.Equal(15, cycle.Points.Count);
            for (int period = 0; period < 4; period++)
            {
                // In each month the middle series sits on the month's first day, and neighbours
                // are 7.75 days apart, the first month's 31 days divided by 3 + 1, even in the
                // shorter months that follow.
                Assert.Equal(new DateTime(2021, period + 1, 1).ToOADate(), cycle.Points[period * 4 + 1].XValue, 6);
                for (int k = 1; k < 3; k++)
                    Assert.Equal(7.75, cycle.Points[period * 4 + k].XValue - cycle.Points[period * 4 + k - 1].XValue, 6);
            }
            // The mean series is placed on exactly the same X values as the cycle.
            Assert.Equal(cycle.Points.Cast<DataPoint>().Select(p => p.XValue), mean.Points.Cast<DataPoint>().Select(p => p.XValue));
        }

        [Fact]
        public void OneSeriesOnTheMonthBaseWithoutXValuesStartsEachMonth()
        {
            // All X values are 0; the cycle series passed in by ref is reused, so its name
            // survives.
            Chart chart = SeriesChart(new double[] { 0, 0, 0 }, new double[] { 1, 2, 3 });
            Series cycle = new Series("Mine"), mean = null;
            CyclePlotHelper.CreateCyclePlot(chart, chart.Series["A"], CyclePlotBase.MonthBase, ref cycle, ref mean);
            Assert.Equal("Mine", cycle.Name);
            // On the month base the cycle's X values become dates; with one series each period is
            // one point plus a gap point, so points 0, 2 and 4 fall on the first days of three
            // successive months.
            Assert.Equal(ChartValueTypes.DateTime, cycle.XValueType);
            for (int m = 0; m < 3; m++)
                Assert.Equal(new DateTime(1900, m + 1, 1).ToOADate(), cycle.Points[m * 2].XValue, 6);
        }

        [Fact]
        public void UnequalSeriesAndMissingNamesThrow()
        {
            Series cycle = null, mean = null;
            // B has one point against A's two.
            Chart counts = SeriesChart(new double[] { 1, 2 }, new double[] { 1, 2 }, new double[] { 1 });
            Assert.Throws<ArgumentException>(() => CyclePlotHelper.CreateCyclePlot(counts, "A,B", CyclePlotBase.DayBase, ref cycle, ref mean));
            Chart xValues = SeriesChart(new double[] { 1, 2 }, new double[] { 1, 2 });
            // The counts match, but B's second X value is 3 rather than 2.
            xValues.Series.Add("B").Points.AddXY(1, 1);
            xValues.Series["B"].Points.AddXY(3, 1);
            Assert.Throws<ArgumentException>(() => CyclePlotHelper.CreateCyclePlot(xValues, "A,B", CyclePlotBase.DayBase, ref cycle, ref mean));
            // An empty name string and an empty name array are both reported as null arguments.
            Assert.Throws<ArgumentNullException>(() => CyclePlotHelper.CreateCyclePlot(xValues, "", CyclePlotBase.DayBase, ref cycle, ref mean));
            Assert.Throws<ArgumentNullException>(() => CyclePlotHelper.CreateCyclePlot(xValues, new string[0], CyclePlotBase.DayBase, ref cycle, ref mean));
        }
    }

    public class StackedChartHelperTests
    {
        /// <summary>
        /// Arguments alternate a label array and a value array per series; series are named "S"
        /// plus the argument index (S0, S2, ...) and X values run 1, 2, 3.
        /// </summary>
        private static Chart Columns(params object[] labelsAndValues)
        {
            Chart chart = ChartTestHelper.NewChart();
            for (int s = 0; s < labelsAndValues.Length; s += 2)
            {
                Series series = chart.Series.Add("S" + s);
                string[] labels = (string[])labelsAndValues[s];
                for (int i = 0; i < labels.Length; i++)
                {
                    series.Points.AddXY(i + 1, ((double[])labelsAndValues[s + 1])[i]);
                    series.Points[i].AxisLabel = labels[i];
                }
            }
            return chart;
        }

        private static string[] LabelsOf(Series series) { return series.Points.Cast<DataPoint>().Select(p => p.AxisLabel).ToArray(); }
        private static double[] ValuesOf(Series series) { return series.Points.Cast<DataPoint>().Select(p => p.YValues[0]).ToArray(); }

        private static readonly string[] Xyz = { "x", "y", "z" };

        [Fact]
        public void CreateParetoSortsByColumnTotalAndAddsTheCumulativePercentOnTheSecondaryAxis()
        {
            // Column totals are x 1 + 1 = 2, y 5 + 4 = 9 and z 3 + 0 = 3, so every series is
            // ordered y, z, x.
            Chart chart = Columns(Xyz, new double[] { 1, 5, 3 }, Xyz, new double[] { 1, 4, 0 });
            StackedChartHelper.CreatePareto(chart);
            Assert.Equal(new[] { "y", "z", "x" }, LabelsOf(chart.Series[0]));
            Assert.Equal(new double[] { 5, 3, 1 }, ValuesOf(chart.Series[0]));
            Assert.Equal(new double[] { 4, 0, 1 }, ValuesOf(chart.Series[1]));
            Series pareto = chart.Series["Pareto"];
            Assert.Equal(AxisType.Secondary, pareto.YAxisType);
            // The cumulative share of the grand total 14, rounded to two places: 9 ÷ 14 = 64.29 %,
            // 12 ÷ 14 = 85.71 %, then 100 %, on a secondary axis capped at 100.
            Assert.Equal(new[] { 64.29, 85.71, 100 }, ValuesOf(pareto));
            Assert.Equal(100, chart.ChartAreas[0].AxisY2.Maximum);

            Chart top = Columns(Xyz, new double[] { 1, 5, 3 }, Xyz, new double[] { 1, 4, 0 });
            // Keeping the top 2 columns drops x, and the percentages are of the kept total 12: 9 ÷
            // 12 = 75, then 100.
            StackedChartHelper.CreatePareto(top, 2);
            Assert.Equal(new[] { "y", "z" }, LabelsOf(top.Series[1]));
            Assert.Equal(new double[] { 75, 100 }, ValuesOf(top.Series["Pareto"]));
        }

        [Fact]
        public void OrderSeriesKeepsTheLabelsWithTheirColumns()
        {
            Chart chart = Columns(Xyz, new double[] { 1, 5, 3 }, Xyz, new double[] { 1, 4, 0 });
            // Ascending column totals 2, 3, 9 give x, z, y, and series S2's values move with their
            // labels.
            StackedChartHelper.OrderSeries(chart, PointsSortOrder.Ascending);
            Assert.Equal(new[] { "x", "z", "y" }, LabelsOf(chart.Series[0]));
            Assert.Equal(new double[] { 1, 3, 5 }, ValuesOf(chart.Series[0]));
            Assert.Equal(new[] { "x", "z", "y" }, LabelsOf(chart.Series[1]));
            Assert.Equal(new double[] { 1, 0, 4 }, ValuesOf(chart.Series[1]));
        }

        [Fact]
        public void RemoveHelpersClearEmptyPointsXValuesLabelsAndTrailingPoints()
        {
            Chart chart = Columns(Xyz, new double[] { 1, 5, 3 }, Xyz, new double[] { 1, 4, 0 });
            chart.Series[1].Points[1].Empty = true;
            // The empty point becomes an ordinary point with value 0.
            StackedChartHelper.RemoveEmptyDataPoints(chart);
            Assert.False(chart.Series[1].Points[1].Empty);
            Assert.Equal(new double[] { 1, 0, 0 }, ValuesOf(chart.Series[1]));
            StackedChartHelper.RemoveXValues(chart);
            StackedChartHelper.RemoveAxisLabels(chart);
            // After clearing X values and labels, each series is cut to 2 points.
            StackedChartHelper.RemovePoints(chart, 2);
            foreach (Series series in chart.Series)
            {
                Assert.Equal(2, series.Points.Count);
                Assert.All(series.Points.Cast<DataPoint>(), p => Assert.True(p.XValue == 0 && p.AxisLabel == ""));
            }
        }

        [Fact]
        public void AlignSeriesPadsToTheUnionAndUnAlignSeriesTakesThePaddingAway()
        {
            // S0 has labels a, b and S2 has c, b; their union in first-seen order is a, b, c.
            Chart chart = Columns(new[] { "a", "b" }, new double[] { 1, 2 }, new[] { "c", "b" }, new double[] { 3, 4 });
            StackedChartHelper helper = new StackedChartHelper();
            Assert.False(helper.IsAligned(chart));
            helper.AlignSeries(chart);
            Assert.True(helper.IsAligned(chart));
            Assert.Equal(new[] { "a", "b", "c" }, LabelsOf(chart.Series[1]));
            // Missing labels are padded with 0, and S2's own c, b is rearranged into the union
            // order.
            Assert.Equal(new double[] { 1, 2, 0 }, ValuesOf(chart.Series[0]));
            Assert.Equal(new double[] { 0, 4, 3 }, ValuesOf(chart.Series[1]));
            // Unaligning removes only the padding points: S2 keeps b, c in the union order and S0
            // its original two.
            helper.UnAlignSeries(chart);
            Assert.Equal(new[] { "b", "c" }, LabelsOf(chart.Series[1]));
            Assert.Equal(new double[] { 1, 2 }, ValuesOf(chart.Series[0]));
            Assert.False(helper.IsAligned(chart));
        }

        [Fact]
        public void AlignedSeriesKeepTheirOwnPaddingWhenOrdered()
        {
            // Totals over the union are Dent 57, Scratch 24, Stain 16, Crack 6 and Other 2, which
            // sets the descending order; each series' zero padding moves with its column.
            Chart chart = Columns(new[] { "Dent", "Scratch", "Crack" }, new double[] { 30, 14, 6 },
                new[] { "Dent", "Scratch", "Stain" }, new double[] { 22, 10, 16 }, new[] { "Dent", "Other" }, new double[] { 5, 2 });
            new StackedChartHelper().AlignSeries(chart);
            StackedChartHelper.OrderSeries(chart, PointsSortOrder.Descending);
            Assert.Equal(new[] { "Dent", "Scratch", "Stain", "Crack", "Other" }, LabelsOf(chart.Series[0]));
            Assert.Equal(new double[] { 30, 14, 0, 6, 0 }, ValuesOf(chart.Series[0]));
            Assert.Equal(new double[] { 22, 10, 16, 0, 0 }, ValuesOf(chart.Series[1]));
            Assert.Equal(new double[] { 5, 0, 0, 0, 2 }, ValuesOf(chart.Series[2]));
        }
    }

    public class GlobalFontHelperTests
    {
        /// <summary>
        /// Adds one of each font-bearing part: a title, an annotation, a legend with a cell column
        /// and a custom item cell, a strip line on the secondary Y axis and on its sub axis, a
        /// point with its own font, and a financial marker.
        /// </summary>
        private static Chart Dressed()
        {
            Chart chart = ChartTestHelper.NewChart();
            chart.Titles.Add(new Title());
            chart.Annotations.Add(new Annotation());
            Legend legend = new Legend();
            legend.CellColumns.Add(new LegendCellColumn());
            legend.CustomItems.Add(new LegendItem());
            legend.CustomItems[0].Cells.Add(new LegendCell());
            chart.Legends.Add(legend);
            Axis axis = chart.ChartAreas[0].AxisY2;
            axis.StripLines.Add(new StripLine());
            axis.SubAxes.Add("Sub").StripLines.Add(new StripLine());
            Series series = chart.Series.Add("S");
            series.Points.AddXY(1, 2);
            series.Points[0].Font = new Font(FontFamily.GenericMonospace, 5);
            series.FinancialMarkers.Add(new FinancialMarker());
            return chart;
        }

        // Every font the helper sets, by the part setter that sets it.
        private static Dictionary<string, Font[]> Fonts(Chart chart)
        {
            Legend legend = chart.Legends[0];
            Series series = chart.Series[0];
            ChartArea area = chart.ChartAreas[0];
            SubAxis sub = area.AxisY2.SubAxes["Sub"];
            // Area covers both fonts of every axis plus the sub axis and both strip line titles;
            // Legend has no part setter here and is reached only by SetGlobalFont.
            return new Dictionary<string, Font[]>
            {
                { "Title", new[] { chart.Titles[0].Font } },
                { "Area", area.Axes.SelectMany(a => new[] { a.TitleFont, a.LabelStyle.Font }).Concat(new[] { sub.TitleFont, sub.LabelStyle.Font, area.AxisY2.StripLines[0].TitleFont, sub.StripLines[0].TitleFont }).ToArray() },
                { "Series", new[] { series.Font, series.EmptyPointStyle.Font, series.Points[0].Font, series.FinancialMarkers[0].Font } },
                { "Annotation", new[] { chart.Annotations[0].TextFont } },
                { "Legend", new[] { legend.Font, legend.TitleFont, legend.CellColumns[0].Font, legend.CellColumns[0].HeaderFont, legend.CustomItems[0].Cells[0].Font } },
            };
        }

        [Fact]
        public void SetGlobalFontReachesEveryPart()
        {
            Chart chart = Dressed();
            Font font = new Font(FontFamily.GenericSerif, 11);
            GlobalFontHelper.SetGlobalFont(chart, font);
            // Assert.Same checks that every part holds the given Font object itself, not a copy.
            Assert.All(Fonts(chart).Values.SelectMany(f => f), f => Assert.Same(font, f));
        }

        [Fact]
        public void EachPartSetterSetsOnlyItsPart()
        {
            Font font = new Font(FontFamily.GenericSerif, 11);
            Dictionary<string, Action<Chart>> setters = new Dictionary<string, Action<Chart>>
            {
                { "Title", c => GlobalFontHelper.SetTitleGlobalFont(c, font) },
                { "Area", c => GlobalFontHelper.SetChartAreaGlobalFont(c, font) },
                { "Series", c => GlobalFontHelper.SetSeriesGlobalFont(c, font) },
                { "Annotation", c => GlobalFontHelper.SetAnnotationGlobalFont(c, font) },
            };
            foreach (KeyValuePair<string, Action<Chart>> setter in setters)
            {
                Chart chart = Dressed();
                setter.Value(chart);
                // For each setter, every font in its own group must be the given object, and every
                // font in the other groups, Legend included, must not be.
                foreach (KeyValuePair<string, Font[]> part in Fonts(chart))
                    Assert.All(part.Value, f => Assert.Equal(part.Key == setter.Key, ReferenceEquals(font, f)));
            }
            Chart other = Dressed();
            // The narrower setters: axis fonts for one area, one series' point fonts without the
            // series font, and one cell column's header font without the legend's own font.
            GlobalFontHelper.SetAxesGlobalization(other.ChartAreas[0], font);
            GlobalFontHelper.SetDataPointGlobalFont(other.Series[0], font);
            GlobalFontHelper.SetCellColumnGlobalFont(other.Legends[0].CellColumns[0], font);
            Assert.All(Fonts(other)["Area"], f => Assert.Same(font, f));
            Assert.Same(font, other.Series[0].Points[0].Font);
            Assert.NotSame(font, other.Series[0].Font);
            Assert.Same(font, other.Legends[0].CellColumns[0].HeaderFont);
            Assert.NotSame(font, other.Legends[0].Font);
        }
    }
}
