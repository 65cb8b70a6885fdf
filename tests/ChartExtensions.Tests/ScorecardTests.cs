/*
 * Checks the Scorecard chart type, which lays out each group of series as a row, each series of a
 * group as a column and each point as a cell stacked down that column. NewChart registers the
 * type. AddSeries gives a series the type's name, the values 1..n and group settings through
 * ScorecardCustomAttributes, whose setters write into the series. After ChartTestHelper.Paint, the
 * tests read cell bounds from the hot regions in series and point order, text bounds from the
 * drawn labels, and colours from pixels of the returned bitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DataPointComparers;
using Dundas.Charting.WinControl;
using Dundas.Extensions;
using Xunit;

namespace ChartExtensions.Tests
{
    // The area of a NewChart is (18, 12, 564, 376) px; Scorecard insets it by the area border of 1,
    // so cells fill (19, 13, 562, 374).
    public class ScorecardTests
    {
        /// <summary>
        /// These are the custom attribute keys for a point's label style and for a series'
        /// collapsed flag, plus the value a set flag is stored as. All three are decoded once, when
        /// the class loads.
        /// </summary>
        private static readonly string LabelStyle = StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ");
        private static readonly string Collapsed = StringDecoder.Decode("ᒬᓘᓕᓕᓊᓙᓜᓎᓍ");
        private static readonly string True = StringDecoder.Decode("ᒽᓛᓞᓎ");

        private static Chart NewChart()
        {
            Chart chart = ChartTestHelper.NewChart();
            // Registering the type is what makes series whose ChartType equals its Name get
            // painted by it.
            ChartTestHelper.Register(chart, new Scorecard());
            return chart;
        }

        // Title height and label auto-fit are set because their defaults are hidden strings that
        // Convert cannot read.
        internal static Series AddSeries(Chart chart, string name, string group, int points, string label = "")
        {
            Series series = chart.Series.Add(name);
            // The type name comes from a fresh instance, so it matches the one NewChart
            // registered.
            series.ChartType = new Scorecard().Name;
            series.Label = label;
            for (int i = 0; i < points; i++) series.Points.AddY(i + 1);
            // The object is dropped at once. Its setters store the values in the series itself, so
            // the values outlive it.
            new ScorecardCustomAttributes(chart, series) { GroupName = group, TitleCellHeight = 20, LabelsAutoFit = false };
            return series;
        }

        private static void AssertRect(float x, float y, float width, float height, RectangleF actual)
        {
            // Compares X, Y, width and height as one sequence, each within the comparer's
            // half-pixel tolerance.
            Assert.Equal(new[] { x, y, width, height }, new[] { actual.X, actual.Y, actual.Width, actual.Height }, new ToleranceComparer());
        }

        private class ToleranceComparer : System.Collections.Generic.IEqualityComparer<float>
        {
            /// <summary>
            /// Closeness within half a pixel is not transitive, so no real hash can fit it. The
            /// constant hash keeps any hash use consistent with Equals.
            /// </summary>
            public bool Equals(float a, float b) { return Math.Abs(a - b) < 0.5f; }
            public int GetHashCode(float value) { return 0; }
        }

        private static Color CentreColour(Bitmap image, RectangleF cell)
        {
            // Samples the pixel at the cell's centre, with both coordinates truncated toward zero.
            return image.GetPixel((int)(cell.X + cell.Width / 2), (int)(cell.Y + cell.Height / 2));
        }

        [Fact]
        public void GroupsAreRowsSeriesAreColumnsAndEachPointIsOneCell()
        {
            Chart chart = NewChart();
            AddSeries(chart, "A", "G1", 3, "Title");
            AddSeries(chart, "B", "G1", 3);
            new ScorecardCustomAttributes(chart, AddSeries(chart, "C", "G2", 2)).CellWidth = 100;
            AddSeries(chart, "D", "G2", 2);
            ChartTestHelper.Paint(chart);

            var regions = ChartTestHelper.HotRegions(chart);
            // There is one hot region per cell, in series order: three for each series of G1 and
            // two for each series of G2.
            Assert.Equal("AAABBBCCDD", string.Concat(regions.Select(r => r.SeriesName)));
            // Two rows of 374 / 2 = 187: the first has a title of 20 and three cells of 167 / 3,
            // the second two cells of 93.5, the fixed width of 100 first and the rest after it.
            AssertRect(19, 33 + 167f / 3, 281, 167f / 3, regions[1].Bounds);
            // This is B's first cell: the second column of G1 starts at 19 + 281 = 300, just below
            // the 20-pixel title.
            AssertRect(300, 33, 281, 167f / 3, regions[3].Bounds);
            // This is C's second cell: G2 starts at 13 + 187 = 200, has no title, and stacks two
            // cells of 93.5.
            AssertRect(19, 200 + 93.5f, 100, 93.5f, regions[7].Bounds);
            AssertRect(119, 200, 462, 93.5f, regions[8].Bounds);
            // A's title is centred over its own column only, at 19 + 281 / 2 = 159.5.
            var title = Assert.Single(ChartTestHelper.Labels(chart), l => l.Key == "Title");
            Assert.InRange(title.Value.X + title.Value.Width / 2, 159, 160);
        }

        [Fact]
        public void ValueCellsPlaceTheirTextByThePointsLabelStyleElseTheSeriesOne()
        {
            Chart chart = NewChart();
            Series series = AddSeries(chart, "A", "G", 3);
            // Each point's axis label becomes its cell text, one letter per cell.
            for (int i = 0; i < 3; i++) series.Points[i].AxisLabel = "abc".Substring(i, 1);
            // Points 1 and 2 get their own label style, while point 0 keeps the series default.
            series.Points[1][LabelStyle] = StringDecoder.Decode("ᒵᓎᓏᓝ");
            series.Points[2][LabelStyle] = StringDecoder.Decode("ᒻᓒᓐᓑᓝ");
            ChartTestHelper.Paint(chart);

            var labels = ChartTestHelper.Labels(chart).ToDictionary(l => l.Key, l => l.Value);
            // With one series filling the width, a is centred at 19 + 562 / 2 = 300. Its top lies
            // inside the first of three cells, each 374 / 3 high.
            Assert.InRange(labels["a"].X + labels["a"].Width / 2, 299, 301);
            Assert.InRange(labels["a"].Y, 13, 13 + 374 / 3f);
            // b starts near the left edge at 19, and c ends near the right edge at 19 + 562 = 581.
            Assert.InRange(labels["b"].X, 18, 20);
            Assert.InRange(labels["c"].Right, 580, 582);
        }

        [Fact]
        public void MarkerCellsDrawTheMarkerAtTheCellCentreInsteadOfText()
        {
            Chart chart = NewChart();
            Series series = AddSeries(chart, "A", "G", 2);
            series.MarkerStyle = MarkerStyle.Circle;
            // A 21-pixel marker covers the centre pixel with room to spare, despite the truncation
            // in CentreColour.
            series.MarkerSize = 21;
            series.MarkerColor = Color.Red;
            Bitmap image = ChartTestHelper.Paint(chart);

            // A marker takes the place of the text, so no label is drawn at all.
            Assert.Empty(ChartTestHelper.Labels(chart));
            foreach (var region in ChartTestHelper.HotRegions(chart))
                Assert.Equal(Color.Red.ToArgb(), CentreColour(image, region.Bounds).ToArgb());
        }

        [Fact]
        public void ImageCellsDrawAnImageFileOrANamedImage()
        {
            // BackImage is tried both as a file path (point 0) and as the name of a chart image
            // (point 1). Both must show at the cell centre.
            string file = Path.Combine(Path.GetTempPath(), "scorecard-" + Guid.NewGuid() + ".png");
            using (Bitmap lime = new Bitmap(4, 4))
            {
                using (Graphics g = Graphics.FromImage(lime)) g.Clear(Color.Lime);
                lime.Save(file, ImageFormat.Png);
            }
            Bitmap blue = new Bitmap(4, 4);
            using (Graphics g = Graphics.FromImage(blue)) g.Clear(Color.Blue);
            Chart chart = NewChart();
            chart.Images.Add(new NamedImage("blue", blue));
            Series series = AddSeries(chart, "A", "G", 2);
            // The padding's default is a hidden string.
            new ScorecardCustomAttributes(chart, series).SpecialCellPadding = 4;
            series.Points[0].BackImage = file;
            series.Points[1].BackImage = "blue";
            Bitmap image = ChartTestHelper.Paint(chart);
            // The file is removed only after Paint has drawn it.
            File.Delete(file);

            var regions = ChartTestHelper.HotRegions(chart);
            Assert.Equal(Color.Lime.ToArgb(), CentreColour(image, regions[0].Bounds).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), CentreColour(image, regions[1].Bounds).ToArgb());
        }

        [Fact]
        public void ASelectedSeriesHasA2PixelBlackFrameRoundEachOfItsCells()
        {
            Chart chart = NewChart();
            Series a = AddSeries(chart, "A", "G", 3, "Title");
            new ScorecardCustomAttributes(chart, AddSeries(chart, "B", "G", 3)).Selected = true;
            Bitmap image = ChartTestHelper.Paint(chart);

            var regions = ChartTestHelper.HotRegions(chart).ToList();
            // A cell counts as framed when the pixel at the middle of its top edge is black.
            Func<Bitmap, RectangleF, bool> framed = (picture, cell) => picture.GetPixel((int)(cell.X + cell.Width / 2), (int)cell.Y).ToArgb() == Color.Black.ToArgb();
            foreach (var region in regions)
                Assert.Equal(region.SeriesName == "B", framed(image, region.Bounds));
            // Collapsed onto its title, the group draws no cells, so no frame is left where they were.
            new ScorecardCustomAttributes(chart, a).Collapsed = true;
            image = ChartTestHelper.Paint(chart);
            // Every old cell position is checked, B's included, so its frame must be gone once the
            // group is collapsed.
            Assert.DoesNotContain(regions, r => framed(image, r.Bounds));
        }

        [Fact]
        public void ACollapsedGroupShrinksToItsTitleAndTheOtherGroupsShareTheRest()
        {
            Chart chart = NewChart();
            Series a = AddSeries(chart, "A", "G1", 2, "Title");
            Series b = AddSeries(chart, "B", "G1", 2);
            Series c = AddSeries(chart, "C", "G2", 2);
            // Collapsing through one series collapses its whole group: B in G1 gets the flag too,
            // while C in G2 is left without it.
            new ScorecardCustomAttributes(chart, a).Collapsed = true;
            Assert.Equal(True, b[Collapsed]);
            Assert.Null(c[Collapsed]);
            ChartTestHelper.Paint(chart);

            var regions = ChartTestHelper.HotRegions(chart);
            Assert.Equal("CC", string.Concat(regions.Select(r => r.SeriesName)));
            // G1 keeps only its 20-pixel title, from 13 to 33. G2 takes the other 354 pixels,
            // split between C's two cells of 177.
            AssertRect(19, 33, 562, 354 / 2f, regions[0].Bounds);
            // The title of the collapsed group is still drawn.
            Assert.Contains(ChartTestHelper.Labels(chart), l => l.Key == "Title");

            // Clearing the flag through B restores G1, so both rows return to 187 pixels each.
            new ScorecardCustomAttributes(chart, b).Collapsed = false;
            ChartTestHelper.Paint(chart);
            regions = ChartTestHelper.HotRegions(chart);
            Assert.Equal("AABBCC", string.Concat(regions.Select(r => r.SeriesName)));
            // C's first cell again starts the second row at 200; G2 has no title, so each cell is
            // 187 / 2.
            AssertRect(19, 200, 562, 187 / 2f, regions[4].Bounds);
        }

        [Fact]
        public void CustomAttributesReadBackWhatTheySetAndCopyItToTheExistingPoints()
        {
            Chart chart = NewChart();
            // This series never gets the Scorecard type, so the attributes are read and written on
            // a plain series.
            Series series = chart.Series.Add("A");
            series.Points.AddY(1);
            series.Points.AddY(2);
            var ca = new ScorecardCustomAttributes(chart, series)
            {
                CellWidth = 40, CellType = ScorecardCustomAttributes.CellStyle.SparkColumn, SpecialCellLineType = ChartDashStyle.Dash,
                SpecialCellLineWidth = 3, SpecialCellPadding = 2.5f, NormalBandStart = 4, NormalBandWidth = 2, SparkColumnPointWidth = 0.5f,
                BulletRangeStop1 = 30, BulletRangeStop2 = 40, BulletGraphMax = 90, BulletGraphLabels = true, BulletLabelFormat = "N1",
                GroupName = "G", GroupCollapsible = true, TitleCellHeight = 25, TitleLabelStyle = ScorecardCustomAttributes.LabelAlignment.Right,
                LabelStyle = ScorecardCustomAttributes.LabelAlignment.TopLeft, LabelsAutoFit = true, CollapseIconOffset = 6, Selected = true,
                Collapsed = true, BulletRangeColor1 = Color.Red, ProgressBarColor3 = Color.Blue,
            };
            // Values come back typed as the getters return them: band, column and bullet settings
            // as floats (4f, 0.5f, 90f), widths and heights as ints.
            Assert.Equal(new object[] { 40, ScorecardCustomAttributes.CellStyle.SparkColumn, ChartDashStyle.Dash, 3, 2.5f, 4f, 2f, 0.5f, 30f, 40f, 90f, true, "N1", "G", true, 25,
                    ScorecardCustomAttributes.LabelAlignment.Right, ScorecardCustomAttributes.LabelAlignment.TopLeft, true, 6, true, true },
                new object[] { ca.CellWidth, ca.CellType, ca.SpecialCellLineType, ca.SpecialCellLineWidth, ca.SpecialCellPadding, ca.NormalBandStart, ca.NormalBandWidth,
                    ca.SparkColumnPointWidth, ca.BulletRangeStop1, ca.BulletRangeStop2, ca.BulletGraphMax, ca.BulletGraphLabels, ca.BulletLabelFormat, ca.GroupName,
                    ca.GroupCollapsible, ca.TitleCellHeight, ca.TitleLabelStyle, ca.LabelStyle, ca.LabelsAutoFit, ca.CollapseIconOffset, ca.Selected, ca.Collapsed });
            // These attribute names, still encoded, are the ones the setters also write onto each
            // point already in the series.
            string[] copied = { "ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ", "ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᒼᓝᓊᓛᓝ", "ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᓀᓒᓍᓝᓑ", "ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒼᓝᓘᓙᒚ", "ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒼᓝᓘᓙᒛ",
                "ᒫᓞᓕᓕᓎᓝᒰᓛᓊᓙᓑᒶᓊᓡ", "ᒫᓞᓕᓕᓎᓝᒰᓛᓊᓙᓑᒵᓊᓋᓎᓕᓜ", "ᒫᓞᓕᓕᓎᓝᒵᓊᓋᓎᓕᒯᓘᓛᓖᓊᓝ", "ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒚ", "ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒜ" };
            foreach (DataPoint point in series.Points)
            {
                // For every copied name, each point holds the same value as the series.
                foreach (string name in copied.Select(StringDecoder.Decode))
                    Assert.Equal(series[name], point[name]);
                // Each point also holds the set-flag value under one more key.
                Assert.Equal(True, point[StringDecoder.Decode("ᒼᓎᓕᓎᓌᓝᓎᓍ")]);
            }
            // Clearing the bullet label format clears it on the points too.
            ca.BulletLabelFormat = null;
            Assert.All(series.Points.Cast<DataPoint>(), p => Assert.Null(p[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒵᓊᓋᓎᓕᒯᓘᓛᓖᓊᓝ")]));
        }

        [Fact]
        public void BulletRangeColourDefaultsAreTheOnesTheChartTypeWrites()
        {
            Chart chart = NewChart();
            // Painting a one-point series makes the chart type write its colour defaults into that
            // series.
            Series painted = AddSeries(chart, "A", "G", 1);
            ChartTestHelper.Paint(chart);
            // B is never added to the chart, so only the getters below write into it.
            Series read = new Series("B");
            var ca = new ScorecardCustomAttributes(chart, read);
            // Each getter stores its default, then fails to parse it only because the colour
            // pattern is a hidden string.
            Assert.Throws<ArgumentOutOfRangeException>(() => ca.BulletRangeColor2);
            Assert.Throws<ArgumentOutOfRangeException>(() => ca.BulletRangeColor3);
            // The defaults the getters stored in B match the ones painting wrote into A.
            foreach (string name in new[] { StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒛ"), StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒜ") })
                Assert.Equal(painted[name], read[name]);
        }
    }
}
