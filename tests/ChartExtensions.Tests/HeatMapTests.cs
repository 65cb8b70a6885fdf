/*
 * Tests the heat map chart type through whole-chart paints and its HeatMapEngine directly. Series
 * hold (Y0, Y1) pairs: the tests show Y0 sizing each cell as its share of the series total, with
 * zero-valued points left out, and Y1 ranking or scaling its colour between the series colour and
 * BackGradientEndColor. AddSeries registers the type and switches off the optional flags so each
 * test opts into only the features it checks; painted results are then read back as hot regions,
 * labels and bitmap pixels. The attribute keys are produced by StringDecoder.Decode once, when the
 * class is first used.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using DataPointComparers;
using Dundas.Charting.WinControl;
using Dundas.Extensions;
using Xunit;

namespace ChartExtensions.Tests
{
    public class HeatMapTests
    {
        private static readonly string Layout = StringDecoder.Decode("ᒵᓊᓢᓘᓞᓝᒼᓝᓢᓕᓎ");
        private static readonly string HideLarge = StringDecoder.Decode("ᒱᓒᓍᓎᒵᓊᓛᓐᓎᒵᓊᓋᓎᓕᓜ");
        private static readonly string Saturate = StringDecoder.Decode("ᒼᓊᓝᓞᓛᓊᓝᓎᒬᓘᓕᓘᓛᓜ");
        private static readonly string Title = StringDecoder.Decode("ᒼᓑᓘᓠᒽᓒᓝᓕᓎ");
        private static readonly string Swatch = StringDecoder.Decode("ᒼᓑᓘᓠᒬᓘᓕᓘᓛᒼᓠᓊᓝᓌᓑ");
        private static readonly string MinFont = StringDecoder.Decode("ᒶᓒᓗᒯᓘᓗᓝᒼᓒᓣᓎ");
        private static readonly string Truncate = StringDecoder.Decode("ᒽᓛᓞᓗᓌᓊᓝᓎᒵᓊᓋᓎᓕᓜ");
        private static readonly string MaxChars = StringDecoder.Decode("ᒶᓊᓡᒬᓑᓊᓛᓊᓌᓝᓎᓛᓜ");
        private static readonly string AutoFit = StringDecoder.Decode("ᒵᓊᓋᓎᓕᓜᒪᓞᓝᓘᒯᓒᓝ");
        private static readonly string Rotation = StringDecoder.Decode("ᒪᓕᓕᓘᓠᒻᓘᓝᓊᓝᓒᓘᓗ");
        private static readonly string Margin = StringDecoder.Decode("ᒶᓊᓛᓐᓒᓗ");
        private static readonly string FromText = StringDecoder.Decode("ᒯᓛᓘᓖᒽᓎᓡᓝ");
        private static readonly string ToText = StringDecoder.Decode("ᒽᓘᒽᓎᓡᓝ");

        /// <summary>
        /// Builds a detached series with two Y values per point from a flat list read in (Y0, Y1)
        /// pairs; an odd count would index past the array.
        /// </summary>
        private static Series Source(string name, params double[] values)
        {
            Series series = new Series(name, 2);
            for (int i = 0; i < values.Length; i += 2)
            {
                DataPoint point = new DataPoint(series);
                point.YValues[0] = values[i];
                point.YValues[1] = values[i + 1];
                series.Points.Add(point);
            }
            return series;
        }

        /// <summary>A HeatMap series of (Y0, Y1) pairs, with the attributes whose defaults stay hidden set.</summary>
        internal static Series AddSeries(Chart chart, string name, string layout, params double[] values)
        {
            // A fresh HeatMap instance is registered on every call, including when one chart gets
            // several series.
            HeatMap type = new HeatMap();
            ChartTestHelper.Register(chart, type);
            Series series = Source(name, values);
            chart.Series.Add(series);
            series.ChartType = type.Name;
            series.Color = Color.Blue;
            series.BackGradientEndColor = Color.Red;
            series[Layout] = layout;
            // These features start off for every series built here; tests switch them back on one
            // at a time.
            foreach (string flag in new[] { HideLarge, Saturate, Title, Swatch, Truncate })
                series[flag] = "False";
            series[MinFont] = "5";
            series[MaxChars] = "10";
            return series;
        }

        private static Color At(Bitmap image, RectangleF cell)
        {
            // Samples 3 pixels in from the cell's bottom-left corner, inside the fill rather than
            // on the cell's edge.
            return image.GetPixel((int)cell.X + 3, (int)cell.Bottom - 3);
        }

        [Fact]
        public void CellsTileTheAreaBySizeAndRankColourWithOneHotRegionPerPositivePoint()
        {
            Chart chart = ChartTestHelper.NewChart();
            // Y0 values 4, 0, 3, 2 and 1 total 10, so the four positive cells take 40, 30, 20 and
            // 10 % of the area; Y1 values 1, 9, 2, 3 and 4 set their colour order.
            Series series = AddSeries(chart, "A", "Rectangular", 4, 1, 0, 9, 3, 2, 2, 3, 1, 4);
            series.Points[3].Color = Color.Lime;
            Bitmap image = ChartTestHelper.Paint(chart);
            var regions = ChartTestHelper.HotRegions(chart);
            // The point of 0 is skipped, and the others keep their index in the series.
            Assert.Equal(new[] { 0, 2, 3, 4 }, regions.Select(r => r.PointIndex).ToArray());
            Assert.All(regions, r => Assert.Same(series.Points[r.PointIndex], r.Point));
            // The area (inside its border) is covered without gaps, each cell by its share of Y0.
            RectangleF area = new RectangleF(19, 13, 562, 374);
            Assert.Equal(area, regions.Select(r => r.Bounds).Aggregate(RectangleF.Union));
            foreach (var r in regions)
                Assert.Equal(series.Points[r.PointIndex].YValues[0] / 10, r.Bounds.Width * r.Bounds.Height / (area.Width * area.Height), 3);
            // The highest Y1 takes the series colour, the lowest the end colour, the rest by rank.
            Assert.Equal(Color.Red.ToArgb(), At(image, regions[0].Bounds).ToArgb());
            // Point 2's Y1 of 2 is one step of three from the lowest (1) toward the highest (4):
            // red falls to 255 × 2/3 = 170 and blue rises to 85. Point 3 would sit on the next
            // step, but its own lime colour wins.
            Assert.Equal(Color.FromArgb(170, 0, 85).ToArgb(), At(image, regions[1].Bounds).ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), At(image, regions[2].Bounds).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), At(image, regions[3].Bounds).ToArgb());
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SeriesInOneAreaShareItByTheirTotals(bool zeroTotalSeriesFirst)
        {
            // When added, Z is the first series in the chart, so any space or region it took would
            // shift A and B.
            Chart chart = ChartTestHelper.NewChart();
            // A series whose total is 0 gets no region and must not shift the others' regions.
            if (zeroTotalSeriesFirst)
                AddSeries(chart, "Z", "Rectangular", 0, 1);
            AddSeries(chart, "A", "Vertical", 20, 1, 10, 2);
            AddSeries(chart, "B", "Horizontal", 6, 1, 4, 2);
            ChartTestHelper.Paint(chart);
            var regions = ChartTestHelper.HotRegions(chart);
            Assert.DoesNotContain(regions, r => r.SeriesName == "Z");
            RectangleF a = regions.Where(r => r.SeriesName == "A").Select(r => r.Bounds).Aggregate(RectangleF.Union);
            RectangleF b = regions.Where(r => r.SeriesName == "B").Select(r => r.Bounds).Aggregate(RectangleF.Union);
            Assert.Equal(4, regions.Count);
            // A's total is 30 and B's 10, so A gets 562 × 30/40 = 421.5 pixels of width from x 19
            // and B the remaining 140.5; insetting by 1 on each side gives x 20, width 419.5 and x
            // 441.5, width 138.5, with height 374 − 2 = 372.
            Assert.False(a.IntersectsWith(b));
            // 30 against 10 of the 562 x 374 area inside the border, each region inset by 1.
            Assert.Equal(new RectangleF(20, 14, 419.5f, 372), a);
            Assert.Equal(new RectangleF(441.5f, 14, 138.5f, 372), b);
        }

        [Fact]
        public void TitleBandHoldsTheNameAndAColourStripBetweenTheMinAndMaxLabels()
        {
            Chart chart = ChartTestHelper.NewChart();
            Series series = AddSeries(chart, "Sales", "Rectangular", 4, 1, 3, 2, 2, 3, 1, 4);
            series[Title] = "True";
            series[Swatch] = "True";
            series[Margin] = "4";
            // #MIN and #MAX become the lowest and highest Y1 values, 1 and 4, which are the texts
            // measured below.
            series[FromText] = "#MIN";
            series[ToText] = "#MAX";
            Bitmap image = ChartTestHelper.Paint(chart);
            SizeF name, min, max;
            // A throwaway 1 × 1 bitmap supplies a Graphics for measuring the texts with the series
            // font.
            using (Graphics g = Graphics.FromImage(new Bitmap(1, 1)))
            {
                name = g.MeasureString("Sales", series.Font);
                min = g.MeasureString("1", series.Font);
                max = g.MeasureString("4", series.Font);
            }
            // The cells start below a band as high as the series name.
            RectangleF cells = ChartTestHelper.HotRegions(chart).Select(r => r.Bounds).Aggregate(RectangleF.Union);
            Assert.Equal(new RectangleF(19, 13 + name.Height, 562, 374 - name.Height), cells);
            // The strip starts after the name, the margin and the min label, and runs from the end
            // colour to the series colour up to the max label.
            int y = (int)(13 + name.Height / 2), left = (int)(19 + name.Width + 4 + min.Width), right = (int)(581 - max.Width - 4);
            // With the 4 pixel margin the strip's first pixel is pure red and the one left of it
            // is still white.
            Assert.Equal(Color.Red.ToArgb(), image.GetPixel(left, y).ToArgb());
            Assert.Equal(Color.White.ToArgb(), image.GetPixel(left - 1, y).ToArgb());
            // Near the right end the strip has almost reached blue, so only loose bounds are
            // checked there.
            Color end = image.GetPixel(right - 1, y);
            Assert.True(end.B > 240 && end.R < 15, end.ToString());
            // inked scans pixel rows 14 to 25 across a column range and reports whether any pixel
            // there is dark (red channel under 100), that is, whether text was drawn.
            Func<int, int, bool> inked = (from, to) => Enumerable.Range(from, to - from).Any(x => Enumerable.Range(14, 12).Any(row => image.GetPixel(x, row).R < 100));
            Assert.True(inked(19, (int)(19 + name.Width)), "name");
            Assert.True(inked((int)(19 + name.Width), left), "min label");
            Assert.True(inked(right + 4, 581), "max label");
        }

        [Fact]
        public void LabelsAreHiddenShrunkRotatedOrTruncatedToFitTheirCells()
        {
            Chart chart = ChartTestHelper.NewChart();
            // Y0 values 60, 8 and 2 share the 562 pixel width side by side: about 482, 64 and 16
            // pixels.
            Series series = AddSeries(chart, "A", "Horizontal", 60, 1, 8, 2, 2, 3);
            series.Label = "WWWWWWWWWW";
            // With large labels hidden, a label that cannot fit its cell is left out instead of
            // overflowing it.
            series[HideLarge] = "True";
            Func<RectangleF[]> paint = () => { ChartTestHelper.Paint(chart); return ChartTestHelper.Labels(chart).Select(l => l.Value).ToArray(); };
            // Cells are 482, 64 and 16 pixels wide; the label is 110 x 14 at the series font.
            series[AutoFit] = "False";
            RectangleF[] labels = paint();
            // Without auto fit only the 482 wide cell can hold the 110 pixel label, drawn at full
            // size.
            Assert.Single(labels);
            Assert.Equal(110, labels[0].Width);
            // Shrinking fits the 64 wide cell; the 16 wide one reaches the minimum font first.
            series[AutoFit] = "True";
            series[Rotation] = "False";
            labels = paint();
            Assert.Equal(2, labels.Length);
            // The second label shrank below its cell's width; the third would still overflow at
            // the minimum font size of 5, so it stays hidden.
            Assert.True(labels[1].Width < 64 && labels[1].Height < 14, labels[1].ToString());
            // With rotation the narrow cells take their labels turned at once.
            series[Rotation] = "True";
            labels = paint();
            Assert.Equal(3, labels.Length);
            // The third label now runs along its cell's height: longer than 100 yet narrower than
            // 16.
            Assert.True(labels[2].Height > 100 && labels[2].Width < 16, labels[2].ToString());
            // Shrinking and turning apply only while painting: afterwards every point's angle is 0
            // and its font size is the series size again.
            Assert.All(series.Points.Cast<DataPoint>(), p => Assert.Equal(0, p.FontAngle));
            Assert.All(series.Points.Cast<DataPoint>(), p => Assert.Equal(series.Font.Size, p.Font.Size));
            // Truncation cuts each line to the maximum characters and adds "...".
            series[HideLarge] = "False";
            series[Truncate] = "True";
            series[MaxChars] = "3";
            paint();
            // MaxChars of 3 keeps "WWW" of the ten W's, and every label ends in "..." followed by
            // a line break.
            Assert.All(ChartTestHelper.Labels(chart), l => Assert.Equal("WWW...\n", l.Key));
        }

        [Fact]
        public void APointsOwnFontAndTheSeriesLabelSurviveThePaint()
        {
            Chart chart = ChartTestHelper.NewChart();
            Series series = AddSeries(chart, "A", "Rectangular", 3, 1, 1, 2);
            series.ShowLabelAsValue = true;
            Font own = new Font(FontFamily.GenericSansSerif, 14);
            series.Points[0].Font = own;
            ChartTestHelper.Paint(chart);
            // Painting twice checks that the first paint's label handling leaves nothing behind
            // that changes the second.
            ChartTestHelper.Paint(chart);
            // The point keeps the very same font object, the series label stays empty while values
            // are still drawn, and point 0's 14 point label comes out taller than point 1's.
            Assert.Same(own, series.Points[0].Font);
            Assert.Equal("", series.Label);
            Assert.True(ChartTestHelper.Labels(chart)[0].Value.Height > ChartTestHelper.Labels(chart)[1].Value.Height);
        }

        [Fact]
        public void EngineLaysOutAndColoursThePositivePointsByTheirIndexAmongThem()
        {
            // Y0 4, 0, 3, 2, 1 and Y1 5, 9, 1, 3, 5: the zero point drops out, so lookup keys 0 to
            // 3 are positions among the positive points, matching series points 0, 2, 3 and 4.
            Series source = Source("S", 4, 5, 0, 9, 3, 1, 2, 3, 1, 5);
            Func<HeatMapEngine.LayoutType, RectangleF[]> layout = type =>
            {
                HeatMapEngine e = new HeatMapEngine(source, type);
                e.Layout(new RectangleF(0, 0, 100, 100));
                return Enumerable.Range(0, 4).Select(k => (RectangleF)e.RectangleLookup[k]).ToArray();
            };
            // Squarified cells get their share of the area: 40, 30, 20 and 10 %.
            Assert.Equal(new[] { 40.0, 30, 20, 10 }, layout(HeatMapEngine.LayoutType.Rectangular).Select(r => Math.Round(r.Width * r.Height / 100, 3)));
            RectangleF[] rows = layout(HeatMapEngine.LayoutType.Vertical);
            // Vertical stacks full-width rows from the top at Y 0, 40, 70 and 90; Horizontal puts
            // full-height columns at the same X offsets.
            Assert.Equal(new[] { 0.0, 40, 70, 90 }, rows.Select(r => Math.Round((double)r.Y, 3)));
            Assert.All(rows, r => Assert.Equal(100, r.Width));
            RectangleF[] columns = layout(HeatMapEngine.LayoutType.Horizontal);
            Assert.Equal(new[] { 0.0, 40, 70, 90 }, columns.Select(r => Math.Round((double)r.X, 3)));
            Assert.All(columns, r => Assert.Equal(100, r.Height));

            // Ranked: the highest Y1 gets the first colour, the lowest the second, ties share a rank.
            HeatMapEngine ranked = new HeatMapEngine(source, HeatMapEngine.LayoutType.Vertical);
            // Among the positive points Y1 is 5, 1, 3 and 5: both 5s share the top rank and get
            // blue, 1 gets red, and 3 sits halfway at 127 red and 127 blue.
            ranked.Layout(new RectangleF(0, 0, 100, 100));
            ranked.GetColors(Color.Blue, Color.Red);
            Assert.Equal(new[] { Color.Blue, Color.Red, Color.FromArgb(127, 0, 127), Color.Blue }.Select(c => c.ToArgb()),
                Enumerable.Range(0, 4).Select(k => ((Color)ranked.ColorLookup[k]).ToArgb()));

            // Fixed scale: linear from the second colour to the first, out of range apart; it needs Layout first.
            HeatMapEngine scaled = new HeatMapEngine(source, HeatMapEngine.LayoutType.Horizontal);
            // Before Layout has run, GetColors with a fixed scale throws ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => scaled.GetColors(Color.Blue, Color.Red, Color.Lime, 0, 4));
            scaled = new HeatMapEngine(source, HeatMapEngine.LayoutType.Horizontal);
            scaled.Layout(new RectangleF(0, 0, 100, 100));
            // Scale 0 to 4: the Y1 of 5 lies outside it and takes lime; 1 is a quarter of the way,
            // giving red 255 × 3/4 ≈ 191 and blue 63, and 3 is three quarters, giving the reverse.
            scaled.GetColors(Color.Blue, Color.Red, Color.Lime, 0, 4);
            Assert.Equal(new[] { Color.Lime, Color.FromArgb(191, 0, 63), Color.FromArgb(63, 0, 191), Color.Lime }.Select(c => c.ToArgb()),
                Enumerable.Range(0, 4).Select(k => ((Color)scaled.ColorLookup[k]).ToArgb()));
        }

        [Fact]
        public void CustomAttributesReadBackWhatTheySet()
        {
            Series series = new Series("S", 2);
            // A fresh series with no attributes set, so every getter returns its default.
            HeatMapCustomAttributes attributes = new HeatMapCustomAttributes(new Chart(), series);
            Assert.Equal(HeatMapCustomAttributes.HeatMapLayoutStyle.Rectangular, attributes.LayoutStyle);
            Assert.False(attributes.HideLargeLabels || attributes.ShowColorSwatch || attributes.ShowTitle);
            // A fresh series shows no out-of-range colour instead of failing to parse none.
            Assert.Equal(Color.Empty, attributes.OutOfRangeColor);
            attributes.LayoutStyle = HeatMapCustomAttributes.HeatMapLayoutStyle.Vertical;
            attributes.HideLargeLabels = attributes.SaturateColors = attributes.ShowColorSwatch = attributes.ShowTitle = true;
            attributes.LabelsAutoFit = attributes.TruncateLabels = attributes.AllowRotation = attributes.FixedScale = true;
            attributes.FromText = "from";
            attributes.ToText = "to";
            attributes.OutOfRangeColor = Color.FromArgb(10, 20, 30, 40);
            attributes.Margin = 7;
            attributes.MinFontSize = 6.5f;
            // MaxCharacters reads back as a byte, which is why the expected array holds (byte)12.
            attributes.MaxCharacters = 12;
            attributes.ScaleMin = -1.5;
            attributes.ScaleMax = 9.25;
            Assert.Equal(HeatMapCustomAttributes.HeatMapLayoutStyle.Vertical, attributes.LayoutStyle);
            Assert.True(attributes.HideLargeLabels && attributes.SaturateColors && attributes.ShowColorSwatch && attributes.ShowTitle);
            Assert.True(attributes.LabelsAutoFit && attributes.TruncateLabels && attributes.AllowRotation && attributes.FixedScale);
            Assert.Equal(new object[] { "from", "to", Color.FromArgb(10, 20, 30, 40), 7, 6.5f, (byte)12, -1.5, 9.25 },
                new object[] { attributes.FromText, attributes.ToText, attributes.OutOfRangeColor, attributes.Margin, attributes.MinFontSize, attributes.MaxCharacters, attributes.ScaleMin, attributes.ScaleMax });
            // Clearing a text unsets it.
            attributes.FromText = attributes.ToText = null;
            Assert.Null(attributes.FromText ?? attributes.ToText);
        }

        [Fact]
        public void ComparersSortByY0AndY1LargestFirstAndTheTypeHasItsIcon()
        {
            // Pairs (1,30), (3,10) and (2,20): sorting by Y0 largest first gives 3, 2, 1, and by
            // Y1 largest first (30, 20, 10) gives Y0 1, 2, 3.
            Series series = Source("S", 1, 30, 3, 10, 2, 20);
            Chart chart = new Chart();
            chart.Series.Add(series);
            Func<string, double[]> sortedBy = comparer =>
            {
                // Each comparer is built by reflection from the HeatMap assembly, allowing a
                // non-public constructor, and handed to the chart's data manipulator.
                chart.DataManipulator.Sort((IComparer)Activator.CreateInstance(typeof(HeatMap).Assembly.GetType("DataPointComparers." + comparer), true), series);
                return series.Points.Cast<DataPoint>().Select(p => p.YValues[0]).ToArray();
            };
            Assert.Equal(new[] { 3.0, 2, 1 }, sortedBy("PrimaryValueComparer"));
            Assert.Equal(new[] { 1.0, 2, 3 }, sortedBy("SecondaryValueComparer"));
            // GetImage is called with a null registry and still returns an 18 × 11 icon.
            Image icon = new HeatMap().GetImage(null);
            Assert.Equal(new Size(18, 11), icon.Size);
        }
    }
}
