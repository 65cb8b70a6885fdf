/*
 * Paints charts with the four colored chart types through the host helper and checks their output:
 * fill colours sampled at axis positions, the hot regions each paint records, and the exceptions
 * thrown for attribute values that are not accepted. Every series is built by Make, which
 * registers its type in the chart's registry and turns hot-region splitting off, so tests that
 * want split regions switch it back on before painting. Pixel and the X and Y helpers map axis
 * values to image pixels through the Default area's axes, and every test reads them after a paint.
 * The last two tests check command registration and toolbar images without painting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DataPointComparers;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;
using Dundas.Extensions;
using Xunit;

namespace ChartExtensions.Tests
{
    public class ColoredChartTypesTests
    {
        // The hot-region offset switch and its values, as ColoredAreaChartType reads them.
        private static readonly string Offset = StringDecoder.Decode("ᒽᓘᓘᓕᓝᓒᓙᒸᓏᓏᓜᓎᓝ");
        private static readonly string Off = StringDecoder.Decode("ᒯᒪᒵᒼᒮ");
        private static readonly string On = StringDecoder.Decode("ᒽᒻᒾᒮ");

        /// <summary>A chart with a series of the type; each point is {X, Y0[, Y1]}; empty where Y0 is NaN.</summary>
        private static Series Make(Chart chart, IChartType type, string name, params double[][] points)
        {
            // The series names its type only by this string, so the class must be in the registry
            // under that Name before the chart is painted.
            ChartTestHelper.Register(chart, type);
            // Sized by the type's YValuesPerPoint, so a range type's points have room for the
            // second Y value its rows carry.
            Series series = new Series(name, type.YValuesPerPoint);
            chart.Series.Add(series);
            series.ChartType = type.Name;
            // Every test series starts with unsplit hot regions, one per segment, until a test
            // sets On.
            series[Offset] = Off;
            foreach (double[] p in points)
            {
                DataPoint point = new DataPoint(series);
                point.XValue = p[0];
                // An empty row keeps its X but gets 0 for every Y value, so what is drawn for it
                // comes from the empty-point rules and not from the row.
                point.Empty = double.IsNaN(p[1]);
                for (int i = 1; i < p.Length; i++) point.YValues[i - 1] = point.Empty ? 0 : p[i];
                series.Points.Add(point);
            }
            return series;
        }

        /// <summary>
        /// Pixel truncates these converted positions to whole pixels before reading the image.
        /// </summary>
        private static double X(Chart chart, double v) { return chart.ChartAreas["Default"].AxisX.ValueToPixelPosition(v); }
        private static double Y(Chart chart, double v) { return chart.ChartAreas["Default"].AxisY.ValueToPixelPosition(v); }

        private static int Pixel(Bitmap image, Chart chart, double x, double y)
        {
            return image.GetPixel((int)X(chart, x), (int)Y(chart, y)).ToArgb();
        }

        private static double[] P(params double[] v) { return v; }

        [Fact]
        public void AreaFillsSegmentsAndRangesAndRecordsHotRegionsPerSegment()
        {
            Chart chart = ChartTestHelper.NewChart();
            ColoredAreaChartType type = new ColoredAreaChartType();
            // Series A rises and falls between 10 and 20 over X 10 to 40; each segment is filled
            // in the colour of its right-hand point unless a coloured range covers it, and the
            // probes at Y 5 lie inside the fill under the lowest point.
            Series s = Make(chart, type, "A", P(10, 10), P(20, 20), P(30, 10), P(40, 20));
            // A second series of the same type with a single point and no switch attribute has no
            // segment, and the hot-region check below shows it records nothing.
            Make(chart, type, "One", P(20, 10)).DeleteAttribute(Offset);
            s.Points[1].Color = Color.Red; s.Points[2].Color = Color.Blue; s.Points[3].Color = Color.Green;
            // Yellow covers part of the blue segment, cyan starts inside the last segment, and
            // magenta lies wholly past the last point at 40.
            ColoredAreaChartType.AddColoredRange(s, 22, 28, Color.Yellow);
            ColoredAreaChartType.AddColoredRange(s, 35, 60, Color.Cyan);
            ColoredAreaChartType.AddColoredRange(s, 50, 60, Color.Magenta);
            Bitmap image = ChartTestHelper.Paint(chart);
            Assert.Equal(Color.Red.ToArgb(), Pixel(image, chart, 15, 5));
            Assert.Equal(Color.Yellow.ToArgb(), Pixel(image, chart, 25, 5));
            Assert.Equal(Color.Green.ToArgb(), Pixel(image, chart, 32, 5));
            Assert.Equal(Color.Cyan.ToArgb(), Pixel(image, chart, 38, 5));
            // At 45, past the last point, cyan's range still covers the X, yet nothing is filled
            // there.
            Assert.Equal(Color.White.ToArgb(), Pixel(image, chart, 45, 5));
            // Magenta's range begins after the series ends, so no pixel anywhere may take that
            // colour.
            for (int x = 0; x < image.Width; x++)
                for (int y = 0; y < image.Height; y++)
                    Assert.NotEqual(Color.Magenta.ToArgb(), image.GetPixel(x, y).ToArgb());
            // Unsplit, each segment gives one region named by its right-hand point, so four points
            // give 1, 2, 3.
            Assert.Equal(new[] { 1, 2, 3 }, ChartTestHelper.HotRegions(chart).ConvertAll(r => r.PointIndex));
            Assert.All(ChartTestHelper.HotRegions(chart), r => Assert.Equal("A", r.SeriesName));

            ColoredAreaChartType.ClearColoredRanges(s);
            // With the ranges gone the segment colours show again, and On splits each segment at
            // its midpoint.
            s[Offset] = On;
            image = ChartTestHelper.Paint(chart);
            Assert.Equal(Color.Blue.ToArgb(), Pixel(image, chart, 25, 5));
            Assert.Equal(Color.Green.ToArgb(), Pixel(image, chart, 38, 5));
            List<HotRegion> regions = ChartTestHelper.HotRegions(chart);
            // Each segment now yields a left half credited to its left point and a right half
            // credited to its right point.
            Assert.Equal(new[] { 0, 1, 1, 2, 2, 3 }, regions.ConvertAll(r => r.PointIndex));
            // The left half of a split segment runs from its left point to the split.
            Assert.InRange(regions[0].Bounds.Left, X(chart, 10) - 1, X(chart, 10) + 0.5);
            // The first segment runs from (10, 10) to (20, 20), so it splits at X 15, where the
            // line is at Y 15, the top of the half.
            Assert.InRange(regions[0].Bounds.Right, X(chart, 15) - 1, X(chart, 15) + 1);
            Assert.InRange(regions[0].Bounds.Top, Y(chart, 15) - 1, Y(chart, 15) + 1);
        }

        [Theory]
        [InlineData(null, 20)]
        [InlineData("Zero", 10)]
        [InlineData("Average", 20)]
        [InlineData("Other", double.NaN)]
        public void AreaEmptyPointFollowsEmptyPointValueAndIndexedPointsStartAtOne(string value, double top)
        {
            Chart chart = ChartTestHelper.NewChart();
            // All X values are 0, so the series is indexed with its points at 1, 2 and 3; the
            // middle one is empty.
            Series s = Make(chart, new ColoredAreaChartType(), "A", P(0, 10), P(0, double.NaN), P(0, 30));
            // The series value Other is refused, so in the three named cases the point's own
            // attribute must win; in the null case neither is set and the default, matching
            // Average, applies.
            s["EmptyPointValue"] = "Other";
            if (value != null) s.Points[1]["EmptyPointValue"] = value;
            else s.DeleteAttribute("EmptyPointValue");
            if (double.IsNaN(top))
            {
                Assert.Throws<ArgumentOutOfRangeException>(() => ChartTestHelper.Paint(chart));
                return;
            }
            ChartTestHelper.Paint(chart);
            // The first region covers the segment from point 1 (value 10) to the empty point: Zero
            // puts that point at 0, leaving 10 as the top, while Average takes (10 + 30) / 2 = 20,
            // which becomes the top.
            RectangleF first = ChartTestHelper.HotRegions(chart)[0].Bounds;
            Assert.InRange(first.Top, Y(chart, top) - 1, Y(chart, top) + 1);
            Assert.InRange(first.Left, X(chart, 1) - 1, X(chart, 1) + 0.5);
        }

        [Theory]
        [InlineData("ᒪᒾᒽᒸ", 3)]
        [InlineData("ᒯᒪᒵᒼᒮ", 3)]
        [InlineData("ᒽᒻᒾᒮ", 6)]
        [InlineData("x", -1)]
        public void HotRegionOffsetSwitchAcceptsItsThreeValuesOnly(string value, int regions)
        {
            Chart chart = ChartTestHelper.NewChart();
            Series s = Make(chart, new ColoredSplineAreaChartType(), "A", P(1, 1), P(2, 3), P(3, 2), P(4, 3));
            // The second and third rows carry the same encodings as Off and On.
            s[Offset] = StringDecoder.Decode(value);
            // Four points make three segments: the first two rows expect three regions, the third
            // six halves, and an unknown value such as x throws while painting.
            if (regions < 0)
                Assert.Throws<ArgumentOutOfRangeException>(() => ChartTestHelper.Paint(chart));
            else
            {
                ChartTestHelper.Paint(chart);
                Assert.Equal(regions, ChartTestHelper.HotRegions(chart).Count);
            }
        }

        [Fact]
        public void RangeFillsBandPerSegmentWithRangesAndMarkersOnItsPoints()
        {
            Chart chart = ChartTestHelper.NewChart();
            // All X are 0, so the points sit at 1 to 4, each a band from 10 to 20 whose segments
            // take their right-hand point's colour.
            Series s = Make(chart, new ColoredRangeChartType(), "R", P(0, 10, 20), P(0, 10, 20), P(0, 10, 20), P(0, 10, 20));
            s.Points[1].Color = Color.Red; s.Points[2].Color = Color.Blue; s.Points[3].Color = Color.Green;
            s.Points[0].MarkerStyle = MarkerStyle.Circle; s.Points[0].MarkerSize = 9; s.Points[0].MarkerColor = Color.Black;
            // The ranges are in index units: yellow lies inside the segment from point 2 to 3, and
            // cyan lies past the last index 4.
            ColoredAreaChartType.AddColoredRange(s, 2.2, 2.8, Color.Yellow);
            ColoredAreaChartType.AddColoredRange(s, 6, 7, Color.Cyan);
            s[Offset] = On;
            Bitmap image = ChartTestHelper.Paint(chart);
            Assert.Equal(Color.Red.ToArgb(), Pixel(image, chart, 1.5, 15));
            Assert.Equal(Color.Yellow.ToArgb(), Pixel(image, chart, 2.5, 15));
            // At 2.9, just past the yellow range, the segment's own blue shows again.
            Assert.Equal(Color.Blue.ToArgb(), Pixel(image, chart, 2.9, 15));
            Assert.Equal(Color.Green.ToArgb(), Pixel(image, chart, 3.5, 15));
            Assert.Equal(Color.White.ToArgb(), Pixel(image, chart, 4.5, 15));
            // Below the band's lower edge the range type leaves the plot white, unlike the area
            // type's fill under its points.
            Assert.Equal(Color.White.ToArgb(), Pixel(image, chart, 1.5, 5));
            // The first point's circle marker sits on its lower value, at (1, 10).
            Assert.Equal(Color.Black.ToArgb(), Pixel(image, chart, 1, 10));
            List<HotRegion> regions = ChartTestHelper.HotRegions(chart);
            Assert.Equal(new[] { 0, 1, 1, 2, 2, 3 }, regions.ConvertAll(r => r.PointIndex));
            Assert.InRange(regions[0].Bounds.Left, X(chart, 1) - 1, X(chart, 1) + 0.5);
            // The first half runs from index 1 to the split at 1.5.
            Assert.InRange(regions[0].Bounds.Right, X(chart, 1.5) - 1, X(chart, 1.5) + 1);
        }

        [Theory]
        [InlineData(null, 30, 10)]
        [InlineData("0", 20, 0)]
        [InlineData("1", double.NaN, 0)]
        public void RangeEmptyPointFollowsEncoding(string encoding, double top, double bottom)
        {
            Chart chart = ChartTestHelper.NewChart();
            // Point 1 is empty; its neighbours' bands span 10 to 20 and 20 to 40.
            Series s = Make(chart, new ColoredRangeChartType(), "R", P(0, 10, 20), P(0, double.NaN, 0), P(0, 20, 40));
            if (encoding != null) s.Points[1]["Encoding"] = encoding;
            if (double.IsNaN(top))
            {
                Assert.Throws<ArgumentOutOfRangeException>(() => ChartTestHelper.Paint(chart));
                return;
            }
            Bitmap image = ChartTestHelper.Paint(chart);
            // With no encoding the empty point takes its neighbours' averages, 15 and 30, so the
            // first segment spans 10 to 30; with 0 it drops to 0 and 0, so the segment spans 0 to
            // 20; 1 throws.
            RectangleF first = ChartTestHelper.HotRegions(chart)[0].Bounds;
            Assert.InRange(first.Top, Y(chart, top) - 1, Y(chart, top) + 1);
            Assert.InRange(first.Bottom, Y(chart, bottom) - 1, Y(chart, bottom) + 1);
            // With "0" both edges of the empty point sit at 0, so no band shows there.
            if (encoding == "0") Assert.Equal(Color.White.ToArgb(), Pixel(image, chart, 2, 0.7));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SplinesCurveWithLineTensionFromZeroToTwo(bool range)
        {
            // The null case checks the default tension; 2.1 and -0.1 lie outside 0 to 2 and must
            // throw on paint.
            foreach (string tension in new[] { null, "0", "2", "2.1", "-0.1" })
            {
                Chart chart = ChartTestHelper.NewChart();
                IChartType type = range ? (IChartType)new ColoredSplineRangeChartType() : new ColoredSplineAreaChartType();
                // The first two points are equal and the next two lower, so a straight segment
                // between the first two stays flat at 30 while a curved one bulges above it before
                // turning down.
                Series s = range ? Make(chart, type, "S", P(0, 25, 30), P(0, 25, 30), P(0, 5, 10), P(0, 5, 10))
                    : Make(chart, type, "S", P(0, 30), P(0, 30), P(0, 10), P(0, 10));
                if (tension != null) s["LineTension"] = tension;
                if (tension == "2.1" || tension == "-0.1")
                {
                    Assert.Throws<ArgumentOutOfRangeException>(() => ChartTestHelper.Paint(chart));
                    continue;
                }
                ChartTestHelper.Paint(chart);
                // Pixel Y grows downwards, so a curve above 30 gives a top at least 5 pixels
                // smaller than Y(30).
                float top = ChartTestHelper.HotRegions(chart)[0].Bounds.Top;
                if (tension == "0") Assert.InRange(top, Y(chart, 30) - 1, Y(chart, 30) + 1);
                else Assert.True(top < Y(chart, 30) - 5, tension + ": " + top);
            }
        }

        [Fact]
        public void SelectCommandIsAddedOnceFiredAndRemoved()
        {
            Chart chart = ChartTestHelper.NewChart();
            Command strip = new Command { CommandID = 1, CommandType = ChartCommandType.SelectTypeStrip };
            chart.UI.Commands.Add(strip);
            ColoredAreaChartType area = new ColoredAreaChartType();
            ColoredSplineRangeChartType splineRange = new ColoredSplineRangeChartType();
            area.RegisterCustomChartType(chart);
            // Registering the area type twice still adds one command, so the list holds the strip
            // plus one command per type, and the strip two sub-commands.
            area.RegisterCustomChartType(chart);
            splineRange.RegisterCustomChartType(chart);
            Assert.Equal(3, chart.UI.Commands.Count);
            Assert.Equal(2, strip.SubCommands.Count);
            chart.Series.Add("A");
            chart.Series.Add("B");

            // A sub-command fired either through its ID lookup or directly sets the type of every
            // series.
            chart.FireCommand(chart.UI.Commands.FindCommand(strip.SubCommands[1].CommandID));
            foreach (Series series in chart.Series) Assert.Equal(splineRange.Name, series.ChartType);
            chart.FireCommand(strip.SubCommands[0]);
            foreach (Series series in chart.Series) Assert.Equal(area.Name, series.ChartType);

            // Removing the area type's command leaves the spline range's, which becomes the
            // strip's only sub-command and moves to slot 1 of the chart's list.
            area.UnRegisterSelectChartCommand(chart);
            Assert.Equal(2, chart.UI.Commands.Count);
            Assert.Same(strip.SubCommands[0], chart.UI.Commands[1]);
            Assert.Single(strip.SubCommands);
        }

        [Fact]
        public void GetImageReturnsAnImageForEachType()
        {
            // A new registry is enough; no chart or paint is needed for the images.
            ChartTypeRegistry registry = new ChartTypeRegistry();
            foreach (IChartType type in new IChartType[] { new ColoredAreaChartType(), new ColoredRangeChartType(), new ColoredSplineAreaChartType(), new ColoredSplineRangeChartType() })
                Assert.NotNull(type.GetImage(registry));
        }
    }
}
