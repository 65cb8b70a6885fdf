/*
 * Tests the PiePlus chart type by painting charts to bitmaps and checking the results against
 * geometry taken from the drawn pie's own bounds. The results checked are hot regions, label
 * rectangles and single pixels. Helpers build charts with named areas and register PiePlus. They
 * add pie series from Y values, merge a series' hot-region bounds into its pie square and compare
 * positions within 1.5 px. Each test sets series or point custom attributes through the decoded
 * keys in the static fields. It paints first and then reads regions, labels or pixels from
 * ChartTestHelper. Other tests cover the attribute wrapper's round trips, the ordering of external
 * label items and the icon.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using DataPointComparers;
using Dundas.Charting.WinControl;
using Dundas.Extensions;
using Xunit;

namespace ChartExtensions.Tests
{
    public class PiePlusTests
    {
        /// <summary>
        /// Attribute keys are decoded once, when the class initialises, and used as indexer keys on
        /// Series and DataPoint, so the chart type finds each setting under that name.
        /// </summary>
        private static readonly string StartAngle = StringDecoder.Decode("ᒹᓒᓎᒼᓝᓊᓛᓝᒪᓗᓐᓕᓎ");
        private static readonly string DrawingStyle = StringDecoder.Decode("ᒹᓒᓎᒹᓕᓞᓜᒭᓛᓊᓠᓒᓗᓐᒼᓝᓢᓕᓎ");
        private static readonly string Exploded = StringDecoder.Decode("ᒮᓡᓙᓕᓘᓍᓎᓍ");
        private static readonly string LabelStyle = StringDecoder.Decode("ᒹᓒᓎᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ");
        private static readonly string Inside = StringDecoder.Decode("ᒲᓗᓜᓒᓍᓎ");
        private static readonly string Outside = StringDecoder.Decode("ᒸᓞᓝᓜᓒᓍᓎ");
        private static readonly string Radial = StringDecoder.Decode("ᒮᓕᓕᓒᓙᓜᓎ");
        private static readonly string Side = StringDecoder.Decode("ᒼᓒᓍᓎ");
        private static readonly string Corner = StringDecoder.Decode("ᒬᓘᓛᓗᓎᓛ");
        private static readonly string HorizontalSize = StringDecoder.Decode("ᒵᓊᓋᓎᓕᓜᒱᓘᓛᓒᓣᓘᓗᓝᓊᓕᒵᓒᓗᓎᒼᓒᓣᓎ");
        private static readonly string RadialSize = StringDecoder.Decode("ᒵᓊᓋᓎᓕᓜᒻᓊᓍᓒᓊᓕᒵᓒᓗᓎᒼᓒᓣᓎ");
        private static readonly string Offset = StringDecoder.Decode("ᒹᓒᓎᒵᓊᓋᓎᓕᒸᓏᓏᓜᓎᓝ");
        private static readonly string ArrowType = StringDecoder.Decode("ᒹᓒᓎᒵᓒᓗᓎᒪᓛᓛᓘᓠᒽᓢᓙᓎ");
        private static readonly string ArrowSize = StringDecoder.Decode("ᒹᓒᓎᒵᓒᓗᓎᒪᓛᓛᓘᓠᒼᓒᓣᓎ");
        private static readonly string SliceColor = StringDecoder.Decode("ᒾᓜᓎᒼᓕᓒᓌᓎᒬᓘᓕᓘᓛ");
        private static readonly string Spline = StringDecoder.Decode("ᒾᓜᓎᒼᓙᓕᓒᓗᓎᒵᓒᓗᓎ");

        /// <summary>
        /// The series is bound to the registered type through the Name of a new PiePlus instance.
        /// Each value becomes one point, so a point's index matches its position in values.
        /// </summary>
        private static Series Pie(Chart chart, string name, string area, params double[] values)
        {
            Series series = chart.Series.Add(name);
            series.ChartType = new PiePlus().Name;
            series.ChartArea = area;
            foreach (double value in values) series.Points.AddY(value);
            return series;
        }

        private static Chart NewChart(params string[] areas)
        {
            Chart chart = ChartTestHelper.NewChart(areas);
            // Registering here lets the type name set in Pie resolve when the chart is painted.
            ChartTestHelper.Register(chart, new PiePlus());
            return chart;
        }

        private static RectangleF PieRect(Chart chart, string seriesName)
        {
            // Together the slices cover the whole circle, so the union of their bounds is the
            // pie's bounding square. Aggregate without a seed throws if the series has no hot
            // regions.
            return ChartTestHelper.HotRegions(chart).Where(r => r.SeriesName == seriesName).Select(r => r.Bounds).Aggregate(RectangleF.Union);
        }

        private static void Near(double expected, double actual)
        {
            // The tolerance absorbs float geometry rounded to pixels, so an expected 100 accepts
            // anything from 98.5 to 101.5.
            Assert.InRange(actual, expected - 1.5, expected + 1.5);
        }

        // A label drawn by the host is centred above its anchor, clear of the series marker (5 px).
        private static void AssertAnchor(RectangleF label, double x, double y)
        {
            // For a label at (90, 40) sized 20 by 10, the anchor is x = 90 + 10 = 100 and y = 50 +
            // 2.5 = 52.5.
            Near(x, label.X + label.Width / 2);
            Near(y, label.Bottom + 2.5);
        }

        private static RectangleF Label(Chart chart, string text)
        {
            // Single throws when the text is missing or repeated, so the tests give each label
            // unique text.
            return ChartTestHelper.Labels(chart).Single(l => l.Key == text).Value;
        }

        private static byte[] Pixels(Bitmap image)
        {
            // Locking as 32bpp ARGB makes byte arrays from separate paints comparable. The buffer
            // is stride times height, so any row padding is copied too.
            BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            byte[] bytes = new byte[data.Stride * data.Height];
            Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
            image.UnlockBits(data);
            return bytes;
        }

        [Fact]
        public void DrawsOnePiePerSeriesInItsAreaWithSlicesShadowsBordersAndHotRegions()
        {
            Chart chart = NewChart("A", "B");
            Series first = Pie(chart, "S1", "A", 1, 5, 1, 2);
            // The empty point must get no hot region, which is why only indices 0, 2 and 3 are
            // expected for S1.
            first.Points[1].Empty = true;
            first[StartAngle] = "-90";
            first.ShadowOffset = 8;
            first.BorderColor = Color.Red;
            first.BorderWidth = 3;
            Pie(chart, "S2", "B", 1, 1);
            Bitmap image = ChartTestHelper.Paint(chart);

            List<HotRegion> regions = ChartTestHelper.HotRegions(chart);
            Assert.Equal(new[] { 0, 2, 3 }, regions.Where(h => h.SeriesName == "S1").Select(h => h.PointIndex));
            Assert.Equal(2, regions.Count(h => h.SeriesName == "S2"));
            // Each series must stay inside its own chart area's plot rectangle.
            Assert.True(chart.ChartAreas["B"].plotRectangle.Contains(PieRect(chart, "S2")));
            RectangleF pie = PieRect(chart, "S1");
            Assert.True(chart.ChartAreas["A"].plotRectangle.Contains(pie));
            // Half the square's width gives the radius, and the width must match the height within
            // tolerance.
            float r = pie.Width / 2, cx = pie.X + r, cy = pie.Y + r;
            Near(pie.Width, pie.Height);
            // Quarter from 270 (top right), quarter from 0 (bottom right), half from 90 (left):
            // the empty point takes no room.
            RectangleF[] expected = { new RectangleF(cx, pie.Y, r, r), new RectangleF(cx, cy, r, r), new RectangleF(pie.X, pie.Y, r, 2 * r) };
            // This assumes the S1 regions come first in the list, in point order.
            for (int i = 0; i < 3; i++)
            {
                RectangleF bounds = regions[i].Bounds;
                Near(expected[i].X, bounds.X); Near(expected[i].Y, bounds.Y);
                Near(expected[i].Width, bounds.Width); Near(expected[i].Height, bounds.Height);
            }
            // The point at (cx + r/3, cy - r/2) lies inside the top-right quarter, so it must
            // carry point 0's fill.
            Assert.Equal(first.Points[0].Color.ToArgb(), image.GetPixel((int)(cx + r / 3), (int)(cy - r / 2)).ToArgb());
            // Ten pixels below the centre line and r/2 to the left lies in the left half, which is
            // point 3.
            Assert.Equal(first.Points[3].Color.ToArgb(), image.GetPixel((int)(cx - r / 2), (int)cy + 10).ToArgb());
            // On the horizontal radius to the right, between point 0 and point 2, the 3 px red
            // border is drawn.
            Assert.Equal(Color.Red.ToArgb(), image.GetPixel((int)(cx + r / 2), (int)Math.Round(cy)).ToArgb());
            // This point sits on the 45° diagonal at distance r + 4, just outside the pie. Its
            // distance from the shadow centre, shifted by (8, 8), is r + 4 - 8√2 ≈ r - 7.3, so it
            // falls inside the shadow.
            double rim = (r + 4) / Math.Sqrt(2);
            Color shadow = image.GetPixel((int)(cx + rim), (int)(cy + rim));
            // Loose thresholds allow for blending while still requiring a dark pixel.
            Assert.True(shadow.R < 60 && shadow.G < 60 && shadow.B < 60);
        }

        [Fact]
        public void DrawingStyleAttributePicksEachPainterAndFlatFillOtherwise()
        {
            // Each call builds a fresh three-slice pie, sets the series drawing style and the
            // per-point rotation on point 1, then returns the raw bytes of the image.
            Func<string, string, byte[]> paint = (style, shimmerRotation) =>
            {
                Chart chart = NewChart();
                Series series = Pie(chart, "S", "Default", 1, 2, 3);
                series[DrawingStyle] = style;
                series.Points[1][StringDecoder.Decode("ᒼᓑᓒᓖᓖᓎᓛᒪᓗᓐᓕᓎ")] = shimmerRotation;
                return Pixels(ChartTestHelper.Paint(chart));
            };
            byte[] flat = paint(null, null);
            // One named style and an unrecognised name must both match the flat image byte for
            // byte.
            Assert.Equal(flat, paint(StringDecoder.Decode("ᒭᓎᓏᓊᓞᓕᓝ"), null));
            Assert.Equal(flat, paint("unknown", null));
            // Each string is decoded only when used. Each style must give an image unlike the flat
            // one and unlike every earlier one, which shows eight distinct painters.
            string[] styles = { "ᒼᓘᓏᓝᒮᓍᓐᓎ", "ᒬᓘᓗᓌᓊᓟᓎ", "ᒫᓎᓟᓎᓕᓀᓎᓍᓐᓎ", "ᒵᓒᓐᓑᓝᒼᓘᓞᓛᓌᓎ", "ᒸᓞᓝᓕᓒᓗᓎ", "ᒲᓗᓟᓎᓛᓜᓎᒸᓞᓝᓕᓒᓗᓎ", "ᒬᓘᓗᓟᓎᓡ", "ᒬᓛᓎᓜᓌᓎᓗᓝ" };
            List<byte[]> images = new List<byte[]> { flat };
            foreach (string style in styles)
            {
                byte[] image = paint(StringDecoder.Decode(style), null);
                Assert.DoesNotContain(images, other => other.SequenceEqual(image));
                images.Add(image);
            }
            // The striped painter is the only one that reads the band rotation of a point.
            Assert.Throws<FormatException>(() => paint(StringDecoder.Decode("ᒼᓑᓒᓖᓖᓎᓛ"), "x"));
            // A numeric rotation for the same painter must paint without throwing.
            paint(StringDecoder.Decode("ᒼᓑᓒᓖᓖᓎᓛ"), "30");
        }

        [Fact]
        public void ExplodedSliceMovesOutAlongItsBisectorAndThePieShrinks()
        {
            // The plain chart gives the reference pie size before any explosion.
            Chart plain = NewChart();
            Pie(plain, "S", "Default", 1, 1);
            ChartTestHelper.Paint(plain);
            Chart chart = NewChart();
            Pie(chart, "S", "Default", 1, 1).Points[0][Exploded] = true.ToString();
            ChartTestHelper.Paint(chart);

            // With two equal slices and the default start angle, point 0 is the lower half and
            // point 1 the upper. For a plot 400 px wide, margin is 40, the gap between the halves
            // should be 20 and the top half should be 39 px narrower than the plain pie.
            RectangleF bottom = ChartTestHelper.HotRegions(chart)[0].Bounds, top = ChartTestHelper.HotRegions(chart)[1].Bounds;
            float margin = 0.1f * chart.ChartAreas["Default"].plotRectangle.Width;
            Near(margin / 2, bottom.Top - top.Bottom);
            // Equal X values show the exploded half moved only downward, along its vertical
            // bisector.
            Near(top.X, bottom.X);
            Near(PieRect(plain, "S").Width - margin + 1, top.Width);
        }

        [Fact]
        public void InsideOutsideAndRadialLabelsFollowTheirPointAttributes()
        {
            // This builds four equal slices labelled L0 to L3 with inside, outside, radial and
            // outside styles. The flag sets the spline option on point 3 only.
            Func<bool, Chart> paint = spline =>
            {
                Chart chart = NewChart();
                Series series = Pie(chart, "S", "Default", 1, 1, 1, 1);
                string[] styles = { Inside, Outside, Radial, Outside };
                for (int i = 0; i < 4; i++)
                {
                    series.Points[i].Label = "L" + i;
                    series.Points[i][LabelStyle] = styles[i];
                }
                // The offset moves the L0 anchor by +10 in x and -4 in y, as asserted below.
                series.Points[0][Offset] = "10:-4";
                // Line sizes are in units of 5% of the plot height, the unit computed below.
                series.Points[1][HorizontalSize] = "2";
                series.Points[1][RadialSize] = "1";
                series.Points[1][ArrowType] = StringDecoder.Decode("ᒽᓛᓒᓊᓗᓐᓕᓎ");
                series.Points[3][ArrowType] = StringDecoder.Decode("ᒵᓒᓗᓎᓜ");
                foreach (int i in new[] { 1, 3 })
                {
                    series.Points[i][ArrowSize] = "4";
                    series.Points[i][SliceColor] = true.ToString();
                }
                series.Points[3][Spline] = spline.ToString();
                ChartTestHelper.Paint(chart);
                return chart;
            };
            Chart straight = paint(false);
            Chart curved = paint(true);
            // Painting each chart again yields its bitmap. The spline and straight lines at point
            // 3 must change the pixels.
            Bitmap image = ChartTestHelper.Paint(curved), lines = ChartTestHelper.Paint(straight);
            Assert.NotEqual(Pixels(image), Pixels(lines));

            RectangleF plot = curved.ChartAreas["Default"].plotRectangle, pie = PieRect(curved, "S");
            // Mid angles of the four slices are 45, 135, 225 and 315, measured clockwise from the
            // right, and d is cos 45°.
            float r = pie.Width / 2, cx = pie.X + r, cy = pie.Y + r, unit = plot.Height * 0.05f;
            double d = Math.Sqrt(0.5);
            // An inside label is anchored halfway along the radius at its mid angle, then shifted
            // by the offset.
            AssertAnchor(Label(curved, "L0"), cx + r * d / 2 + 10, cy + r * d / 2 - 4);
            // Out along the radius by one unit, then two units away from the pie.
            AssertAnchor(Label(curved, "L1"), cx - (r + unit) * d - 2 * unit, cy + (r + unit) * d);
            // With no sizes set, L3 gets one unit out along the radius and one unit to the side.
            AssertAnchor(Label(curved, "L3"), cx + (r + unit) * d + unit, cy - (r + unit) * d);
            RectangleF radial = Label(curved, "L2");
            // A radial label is placed r·d/4 beyond the rim along the 225° bisector, plus half its
            // own size in each axis.
            double tick = r + r * d / 4;
            AssertAnchor(radial, cx - (tick + radial.Width / 2) * d, cy - (tick + radial.Height / 2) * d);

            // A filled arrow in the slice colour at the slice edge of point 1; only lines at point 3.
            double size = plot.Height * 0.025 * 4 / 2, a = Math.PI * 155 / 180;
            Color at1 = image.GetPixel((int)(cx - r * d + size * Math.Cos(a)), (int)(cy + r * d + size * Math.Sin(a)));
            Assert.Equal(curved.Series["S"].Points[1].Color.ToArgb(), at1.ToArgb());
            a = Math.PI * 335 / 180;
            // For point 3, which draws only lines, the matching sample at 335° on the
            // straight-line image must show background white.
            Color at3 = lines.GetPixel((int)(cx + r * d + size * Math.Cos(a)), (int)(cy - r * d + size * Math.Sin(a)));
            Assert.Equal(Color.White.ToArgb(), at3.ToArgb());
        }

        /// <summary>
        /// A start angle of -90 makes the first slice begin at the top, and every point is labelled
        /// with the same style before painting.
        /// </summary>
        private static Chart CalloutChart(string style, params double[] values)
        {
            Chart chart = NewChart();
            Series series = Pie(chart, "S", "Default", values);
            series[StartAngle] = "-90";
            for (int i = 0; i < values.Length; i++)
            {
                series.Points[i].Label = "L" + i;
                series.Points[i][LabelStyle] = style;
            }
            ChartTestHelper.Paint(chart);
            return chart;
        }

        [Fact]
        public void SideAndCornerLabelsStandInColumns()
        {
            // Mid angles 315, 45, 135 and 225.
            Chart chart = CalloutChart(Side, 1, 1, 1, 1);
            RectangleF plot = chart.ChartAreas["Default"].plotRectangle, pie = PieRect(chart, "S");
            // Columns sit one widest-label width inside the plot's right and left edges.
            float width = ChartTestHelper.Labels(chart).Max(l => l.Value.Width);
            AssertAnchor(Label(chart, "L0"), plot.Right - width, pie.Top);
            AssertAnchor(Label(chart, "L1"), plot.Right - width, pie.Top + pie.Height / 2);
            AssertAnchor(Label(chart, "L2"), plot.Left + width, pie.Bottom);
            AssertAnchor(Label(chart, "L3"), plot.Left + width, pie.Bottom - pie.Height / 2);

            chart = CalloutChart(Corner, 1, 1, 1, 1);
            width = ChartTestHelper.Labels(chart).Max(l => l.Value.Width);
            // For a plot 300 px high with labels 20 px tall, margin = (150 - 20) × 0.15 = 19.5.
            float margin = (plot.Height / 2 - ChartTestHelper.Labels(chart).Max(l => l.Value.Height)) * 0.15f;
            AssertAnchor(Label(chart, "L0"), plot.Right - width, plot.Top + margin);
            AssertAnchor(Label(chart, "L1"), plot.Right - width, plot.Bottom - margin);
            AssertAnchor(Label(chart, "L2"), plot.Left + width, plot.Bottom - margin);
            AssertAnchor(Label(chart, "L3"), plot.Left + width, plot.Top + margin);
        }

        [Fact]
        public void CrowdedLeftColumnSpreadsUpwardFromThePlotBottom()
        {
            // With a total of 60, point 0 spans 180° on the right, and the thirty 6° slices crowd
            // the left column.
            double[] values = new double[31];
            values[0] = 30;
            for (int i = 1; i < values.Length; i++) values[i] = 1;
            Chart chart = CalloutChart(Side, values);
            RectangleF plot = chart.ChartAreas["Default"].plotRectangle;
            List<float> rows = ChartTestHelper.Labels(chart).Where(l => l.Key != "L0").Select(l => l.Value.Bottom).ToList();
            Assert.Equal(30, rows.Count);
            // Every row must fit within the plot, and bottoms must fall in label order, starting
            // lowest and moving upward.
            Assert.All(rows, bottom => Assert.InRange(bottom, plot.Top, plot.Bottom));
            Assert.Equal(rows.OrderByDescending(y => y), rows);
        }

        [Fact]
        public void LaterSideLabelKeepsTheLargerOutsideMargin()
        {
            Chart chart = NewChart();
            // From -135, a small outside label with long lines on point 0 comes before a side
            // label on point 1. The outside label must still fit in the plot.
            Series series = Pie(chart, "S", "Default", 1, 3);
            series[StartAngle] = "-135";
            series.Points[0].Label = "A";
            series.Points[0][LabelStyle] = Outside;
            series.Points[0][HorizontalSize] = "3";
            series.Points[0][RadialSize] = "3";
            series.Points[1].Label = "B";
            series.Points[1][LabelStyle] = Side;
            ChartTestHelper.Paint(chart);
            Assert.True(chart.ChartAreas["Default"].plotRectangle.Contains(Label(chart, "A")));
        }

        [Fact]
        public void CustomAttributesReadBackWhatTheySet()
        {
            Chart chart = NewChart();
            Series series = Pie(chart, "S", "Default", 1);
            // The wrapper reads and writes the series' attributes. After the default is read, the
            // series holds a drawing style value.
            PiePlusCustomAttributes attributes = new PiePlusCustomAttributes(chart, series);
            Assert.Equal(PiePlusCustomAttributes.PiePieDrawingStyle.Default, attributes.PiePlusDrawingStyle);
            Assert.NotNull(series[DrawingStyle]);
            Assert.Equal(1.0, attributes.PieLineArrowSize);
            Assert.Equal(Color.Empty, attributes.PieLineColor);
            Assert.Equal(Color.Empty, attributes.ShimmerStartColor);
            Assert.Equal(0, attributes.PieStartAngle);

            // Every property is set to a non-default value and must read back unchanged.
            attributes.LabelsHorizontalLineSize = 2.5f;
            attributes.LabelsRadialLineSize = 1.5f;
            attributes.MinimumRelativePieSize = 40;
            attributes.PiePlusDrawingStyle = PiePlusCustomAttributes.PiePieDrawingStyle.Crescent;
            attributes.PieLabelOffset = "3:4";
            attributes.PieLabelStyle = PiePlusCustomAttributes.PiePieLabelStyle.Side;
            attributes.PieLineArrowSize = 2.5;
            attributes.PieLineArrowType = PiePlusCustomAttributes.PiePieLineArrowType.SharpTriangle;
            attributes.PieStartAngle = -90;
            attributes.ShimmerAngle = 30;
            attributes.ShimmerGradientAngle = 60;
            attributes.UseSliceColor = true;
            attributes.UseSplineLine = true;
            Assert.Equal(2.5f, attributes.LabelsHorizontalLineSize);
            Assert.Equal(1.5f, attributes.LabelsRadialLineSize);
            Assert.Equal(40f, attributes.MinimumRelativePieSize);
            Assert.Equal(PiePlusCustomAttributes.PiePieDrawingStyle.Crescent, attributes.PiePlusDrawingStyle);
            Assert.Equal("3:4", attributes.PieLabelOffset);
            Assert.Equal(PiePlusCustomAttributes.PiePieLabelStyle.Side, attributes.PieLabelStyle);
            Assert.Equal(2.5, attributes.PieLineArrowSize);
            Assert.Equal(PiePlusCustomAttributes.PiePieLineArrowType.SharpTriangle, attributes.PieLineArrowType);
            Assert.Equal(-90, attributes.PieStartAngle);
            Assert.Equal(30f, attributes.ShimmerAngle);
            Assert.Equal(60f, attributes.ShimmerGradientAngle);
            Assert.True(attributes.UseSliceColor && attributes.UseSplineLine);
        }

        [Fact]
        public void ExternalLabelItemsSortByAngleThenPointIndex()
        {
            List<ExternalLabelItem> items = new List<ExternalLabelItem>
            {
                new ExternalLabelItem(400, 0, PointF.Empty), new ExternalLabelItem(30, 2, PointF.Empty),
                new ExternalLabelItem(10, 3, PointF.Empty), new ExternalLabelItem(30, 1, PointF.Empty),
            };
            // Ordering is by angle, then by point index: (10, 3), (30, 1), (30, 2), (400, 0). The
            // angle 400 is compared as given.
            items.Sort();
            Assert.Equal(new[] { 3, 1, 2, 0 }, items.Select(i => i.DataPointIndex));
            // Comparing with an object that is not an item throws ArgumentException.
            Assert.Throws<ArgumentException>(() => items[0].CompareTo("x"));
        }

        [Fact]
        public void GetImageReturnsTheEmbeddedIcon()
        {
            // A null argument is accepted, and the returned icon is 18 by 11 pixels.
            Image image = new PiePlus().GetImage(null);
            Assert.Equal(new Size(18, 11), image.Size);
        }
    }
}
