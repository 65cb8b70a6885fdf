/*
 * Tests the ColumnPlus chart type by painting charts through the host helper and then reading hot
 * regions, drawn labels and pixels of the saved image. AddSeries builds each series at X 0, so its
 * points are placed by index, and sets the drawing-style attribute only when a style is given.
 * Later tests cover the custom-attribute wrapper, which writes defaults into its series, the
 * toolbar icon, and the example program, run through its entry point on a CSV file to write a PNG.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using DataPointComparers;
using Dundas.Charting.WinControl;
using Dundas.Extensions;
using Xunit;

namespace ChartExtensions.Tests
{
    public class ColumnPlusTests
    {
        /// <summary>
        /// The attribute name under which every test that picks an effect stores the drawing style.
        /// </summary>
        private static readonly string DrawingStyle = StringDecoder.Decode("ᒭᓛᓊᓠᓒᓗᓐᒼᓝᓢᓕᓎ");

        internal static Series AddSeries(Chart chart, string name, string style, params double[] values)
        {
            Series series = chart.Series.Add(name);
            // ChartType holds only the name; the class must be registered under it before
            // painting, as NewColumnChart does.
            series.ChartType = new ColumnPlus().Name;
            if (style != null) series[DrawingStyle] = style;
            // X 0 everywhere makes the series indexed, so its points sit at 1, 2, 3 and so on.
            foreach (double value in values) series.Points.AddXY(0, value);
            return series;
        }

        private static Chart NewColumnChart()
        {
            Chart chart = ChartTestHelper.NewChart();
            ChartTestHelper.Register(chart, new ColumnPlus());
            return chart;
        }

        [Fact]
        public void TwoSeriesDrawColumnsSideBySideWithShadowBorderMarkerAndLabel()
        {
            Chart chart = NewColumnChart();
            foreach (string name in new[] { "A", "B" })
            {
                // Each series has a positive, a negative and a zero value.
                Series series = AddSeries(chart, name, StringDecoder.Decode("ᒰᓕᓎᓊᓖ"), 10, -5, 0);
                series.ShadowOffset = 4;
                series.BorderColor = Color.Black;
                series.BorderWidth = 3;
                series.MarkerStyle = MarkerStyle.Circle;
                series.MarkerColor = Color.Red;
                series.MarkerSize = 8;
                series.Label = "#VALY";
            }
            Bitmap image = ChartTestHelper.Paint(chart);

            var regions = ChartTestHelper.HotRegions(chart);
            // The zero-valued third point records no region, so two series of three points give
            // four.
            Assert.Equal(new[] { "A0", "A1", "B0", "B1" }, regions.Select(r => r.SeriesName + r.PointIndex));
            RectangleF a = regions[0].Bounds, b = regions[2].Bounds, negative = regions[1].Bounds;
            // Both series share each slot, so A's column ends where B's begins and both are
            // equally wide.
            Assert.Equal(a.Right, b.Left, 1);
            Assert.Equal(a.Width, b.Width, 1);
            // The positive column's bottom and the negative column's top both sit on the zero
            // line.
            Assert.Equal(a.Bottom, negative.Top, 1);
            // Labels are drawn for all six points, the zero-valued ones included.
            Assert.Equal(6, ChartTestHelper.Labels(chart).Count);
            // The red marker sits at the top centre of A's first column, and the 3-pixel black
            // border runs down its left edge.
            Assert.Equal(Color.Red.ToArgb(), image.GetPixel((int)(a.X + a.Width / 2), (int)a.Y).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), image.GetPixel((int)a.X, (int)(a.Y + a.Height / 2)).ToArgb());
            // With ShadowOffset 4, two pixels right of B's column fall in its shadow, a grey with
            // equal red and green below 200.
            Color shadow = image.GetPixel((int)b.Right + 2, (int)(b.Y + b.Height / 2));
            Assert.True(shadow.R < 200 && shadow.R == shadow.G, "shadow right of the column");
        }

        [Fact]
        public void RealXValuesPlaceColumnsAtTheirXInTheSeriesOwnAreaAndAxis()
        {
            Chart chart = ChartTestHelper.NewChart("First", "Second");
            ChartTestHelper.Register(chart, new ColumnPlus());
            // Other fills the first area with indexed points at 1 and 2.
            Series other = AddSeries(chart, "Other", null, 1, 2);
            other.ChartArea = "First";
            Series series = chart.Series.Add("Real");
            series.ChartType = other.ChartType;
            series.ChartArea = "Second";
            series[DrawingStyle] = StringDecoder.Decode("ᒰᓕᓎᓊᓖ");
            // The real X values 10, 30 and 40 leave gaps of 20 and 10, so the column positions
            // must keep that 2:1 ratio.
            series.Points.AddXY(10, 5);
            series.Points.AddXY(30, 5);
            series.Points.AddXY(40, 5);
            ChartTestHelper.Paint(chart);

            var columns = ChartTestHelper.HotRegions(chart).Where(r => r.SeriesName == "Real").Select(r => r.Bounds).ToArray();
            Assert.Equal(columns[1].X - columns[0].X, 2 * (columns[2].X - columns[1].X), 1);
            // The slot comes from the series' own area (range 0..50 over 3 points gives 17),
            // not from the first area's indexed axis (0..3).
            Axis axis = chart.ChartAreas["Second"].AxisX;
            double slot = axis.ValueToPixelPosition(17) - axis.ValueToPixelPosition(0);
            // Without a PointWidth set the column takes 0.8 of its slot; the last argument rounds
            // both widths to whole pixels.
            Assert.Equal(slot * 0.8, columns[0].Width, 0);

            // On the secondary X axis the slot comes from that axis (0..50 as well), not from the
            // idle primary X axis (0..100) or the Y axis.
            series.XAxisType = AxisType.Secondary;
            ChartTestHelper.Paint(chart);
            Assert.Equal(slot * 0.8, ChartTestHelper.HotRegions(chart).First(r => r.SeriesName == "Real").Bounds.Width, 0);
        }

        [Theory]
        [InlineData("ᒮᓍᓐᓎᓍ", null)]
        [InlineData("ᒰᓕᓎᓊᓖ", null)]
        [InlineData("ᒬᓑᓊᓙᓎᓊᓞ", null)]
        [InlineData("ᒭᓎᓏᓊᓞᓕᓝ", null)]
        [InlineData("ᒹᓘᓕᓒᓜᓑᓎᓍ", null)]
        [InlineData("ᒵᓒᓐᓑᓝᒼᓘᓞᓛᓌᓎ", null)]
        [InlineData("ᒬᓘᓖᓒᓌᒫᓘᓘᓔ", "ᒼᓝᓢᓕᓎᒚ")]
        [InlineData("ᒬᓘᓖᓒᓌᒫᓘᓘᓔ", "ᒶᓒᓡᓎᓍ")]
        [InlineData("ᒬᓘᓖᓒᓌᒫᓘᓘᓔ", null)]
        [InlineData("ᒯᓘᓐ", null)]
        [InlineData("ᒰᓎᓖᓜᓝᓘᓗᓎ", null)]
        [InlineData("ᒼᓗᓘᓠ", null)]
        [InlineData("ᓀᓘᓘᓍ", null)]
        [InlineData("ᒰᓕᓊᓣᓎᓍ", null)]
        [InlineData("ᒫᓊᓛᓋᓎᓛ", null)]
        [InlineData("ᒻᓊᓌᓒᓗᓐ", null)]
        public void EachEffectPaintsTheColumnBody(string effect, string comicStyle)
        {
            Chart chart = NewColumnChart();
            // Values 10 and -10 give one column above and one below the zero line; for one effect
            // the rows also set a style under its own attribute or leave it unset.
            Series series = AddSeries(chart, "A", StringDecoder.Decode(effect), 10, -10);
            if (comicStyle != null) series[StringDecoder.Decode("ᒬᓘᓖᓒᓌᒫᓘᓘᓔᒼᓝᓢᓕᓎ")] = StringDecoder.Decode(comicStyle);
            Bitmap image = ChartTestHelper.Paint(chart);

            foreach (RectangleF column in ChartTestHelper.HotRegions(chart).Select(r => r.Bounds))
            {
                int painted = 0;
                // The centre line of each column is sampled every 5 pixels from 10 pixels inside
                // each end, and one non-white sample passes.
                for (int y = (int)column.Top + 10; y < column.Bottom - 10; y += 5)
                    if (image.GetPixel((int)(column.X + column.Width / 2), y).ToArgb() != Color.White.ToArgb()) painted++;
                Assert.True(painted > 0, "column body painted");
            }
        }

        [Fact]
        public void WithoutEffectOnlyBorderIsDrawn()
        {
            Chart chart = NewColumnChart();
            // No style is set, so the column's centre stays white while the 3-pixel black border
            // shows at its left edge.
            Series series = AddSeries(chart, "A", null, 10);
            series.BorderColor = Color.Black;
            series.BorderWidth = 3;
            Bitmap image = ChartTestHelper.Paint(chart);

            RectangleF column = ChartTestHelper.HotRegions(chart).Single().Bounds;
            Assert.Equal(Color.White.ToArgb(), image.GetPixel((int)(column.X + column.Width / 2), (int)(column.Y + column.Height / 2)).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), image.GetPixel((int)column.X, (int)(column.Y + column.Height / 2)).ToArgb());
        }

        [Fact]
        public void StripesScaleToEachColumnOnANonSquareChart()
        {
            Chart chart = NewColumnChart();
            // Width 300 and height 800 make the plot far from square.
            chart.Width = 300;
            chart.Height = 800;
            AddSeries(chart, "A", StringDecoder.Decode("ᒫᓊᓛᓋᓎᓛ"), 40, -40);
            Bitmap image = ChartTestHelper.Paint(chart);

            // Equal positive and negative columns get the same stripe pattern, down to their end.
            int[] changes = ChartTestHelper.HotRegions(chart).Select(r => r.Bounds).Select(column =>
                Enumerable.Range((int)column.Top + 3, (int)column.Height - 6)
                    .Select(y => image.GetPixel((int)(column.X + column.Width * 0.3f), y).ToArgb())
                    .Aggregate(new int[] { 0, 0 }, (acc, c) => new[] { acc[0] + (c != acc[1] ? 1 : 0), c })[0]).ToArray();
            // Each column is walked from 3 pixels inside its top to 3 inside its bottom at 30% of
            // its width; the fold keeps a change count and the last colour, starting from 0, so
            // the first pixel counts as a change.
            Assert.True(changes[0] > 10, "positive column striped: " + changes[0]);
            // The negative column of the same size must change colour about as often, within 3.
            Assert.InRange(changes[1], changes[0] - 3, changes[0] + 3);
        }

        [Fact]
        public void LabelsAreDrawnOnlyForColumnPlusSeries()
        {
            Chart chart = NewColumnChart();
            // A ColumnPlus series and a series of the default line type both carry labels.
            AddSeries(chart, "A", null, 5).Label = "column";
            Series line = chart.Series.Add("Line");
            line.Points.AddXY(1, 3);
            line.Label = "line";
            ChartTestHelper.Paint(chart);

            // Only the column label reaches the host's label list.
            Assert.Equal(new[] { "column" }, ChartTestHelper.Labels(chart).Select(l => l.Key));
        }

        [Fact]
        public void CustomAttributesFillDefaultsAndReadBackWhatTheySet()
        {
            Series series = new Series("A");
            series["LabelStyle"] = "Bottom";
            // The constructor reads LabelStyle from the series and writes Edged and Style1 into it
            // as its drawing and comic-book styles.
            var attributes = new ColumnPlusCustomAttributes(new Chart(), series);
            Assert.Equal(ColumnPlusCustomAttributes.ChartExEmptyPointValue.Average, attributes.EmptyPointValue);
            Assert.Equal(ColumnPlusCustomAttributes.ChartExLabelStyle.Bottom, attributes.LabelStyle);
            Assert.Equal("Edged", series["DrawingStyle"]);
            Assert.Equal("Style1", series["ComicBookStyle"]);
            Assert.False(attributes.Saturate);

            // Each setter is then read back through its getter.
            attributes.EmptyPointValue = ColumnPlusCustomAttributes.ChartExEmptyPointValue.Zero;
            attributes.ColumnOffset = 2.5;
            attributes.LightSourcePositionX = 3;
            attributes.LightSourcePositionY = 4;
            attributes.PointWidth = 0.5f;
            attributes.ShowLightSource = true;
            attributes.Saturate = true;
            Assert.Equal(ColumnPlusCustomAttributes.ChartExEmptyPointValue.Zero, attributes.EmptyPointValue);
            Assert.Equal(new[] { 2.5, 3, 4, 0.5 }, new[] { attributes.ColumnOffset, attributes.LightSourcePositionX, attributes.LightSourcePositionY, attributes.PointWidth });
            Assert.True(attributes.ShowLightSource && attributes.Saturate);
        }

        [Fact]
        public void GetImageReturnsTheIcon()
        {
            // A null registry is accepted, and the icon is 18 by 11 pixels.
            Image icon = new ColumnPlus().GetImage(null);
            Assert.Equal(new Size(18, 11), icon.Size);
        }

        [Fact]
        public void ExampleRendersColumnsFromCsvToPng()
        {
            string csv = Path.GetTempFileName(), png = Path.GetTempFileName();
            // Each CSV line gives series name, X, Y and label.
            File.WriteAllLines(csv, new[] { "S,1,4,one", "S,2,-2,two" });
            MethodInfo main = Assembly.Load("ChartExample").EntryPoint;
            // The entry point is called directly with the chart type, the CSV path, the PNG path
            // and one attribute assignment, and returns 0 on success.
            object code = main.Invoke(null, new object[] { new[] { "ColumnPlus", csv, png, DrawingStyle + "=" + StringDecoder.Decode("ᒰᓕᓎᓊᓖ") } });
            Assert.Equal(0, code);
            // A fresh chart with a series named S, given palette colours, yields the colour the
            // example's series is expected to take.
            Chart palette = new Chart();
            palette.Series.Add("S");
            palette.ApplyPaletteColors();
            using (Bitmap image = new Bitmap(png))
            {
                Assert.Equal(new Size(800, 600), image.Size);
                // X 1.3, Y 3.5: the flat top right of the cylinder of 4 takes the series' palette colour.
                Assert.Equal(palette.Series[0].Color.ToArgb(), image.GetPixel(300, 72).ToArgb());
            }

            // A line with a label and no Y value is refused before any picture is written.
            File.WriteAllLines(csv, new[] { "S,1,4,one", "Broken,7,seven" });
            // The PNG is deleted first, so its absence afterwards shows that nothing was written.
            File.Delete(png);
            // Reflection wraps the example's exception; the inner FormatException must quote the
            // bad line.
            var error = Assert.Throws<TargetInvocationException>(() => main.Invoke(null, new object[] { new[] { "ColumnPlus", csv, png } }));
            Assert.Contains("Broken,7,seven", Assert.IsType<FormatException>(error.InnerException).Message);
            Assert.False(File.Exists(png));
        }
    }
}
