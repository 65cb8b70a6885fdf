/*
 * Checks the Timeline chart type, which sorts a series' points by X. Each point gets a label
 * stacked at the top or bottom of the area, a connector from the zero line, a marker, a bar from X
 * to Y when Y exceeds X, and one hot region. AddTimeline and AddPoint build series and points here
 * and in the two-area tests. Other tests cover the wrap and truncate attributes, which series an
 * area affects, the icon, and that an area with no timeline series leaves no clip behind.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using Dundas.Charting.WinControl;
using Dundas.Extensions;
using Xunit;

namespace ChartExtensions.Tests
{
    public class TimelineTests
    {
        internal static Series AddTimeline(Chart chart, string area)
        {
            Series series = chart.Series.Add("T" + area);
            // The series is painted by the Timeline type only on a chart where that type is
            // registered under this name.
            series.ChartType = "Timeline";
            series.ChartArea = area;
            series.Color = Color.Blue;
            series.MarkerStyle = MarkerStyle.Circle;
            series.MarkerColor = Color.Red;
            return series;
        }

        internal static DataPoint AddPoint(Series series, double x, double y, string label)
        {
            DataPoint point = series.Points[series.Points.AddXY(x, y)];
            point.Label = label;
            return point;
        }

        private static SizeF Measure(string text)
        {
            // Measures with the chart's default font and grid-fitted anti-aliasing. The label hot
            // regions are compared with these sizes and must come out the same.
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                return graphics.MeasureString(text, Chart.DefaultFont);
            }
        }

        private static void AssertRect(float x, float y, SizeF size, RectangleF actual)
        {
            // Precision 2 compares each value to two decimal places.
            Assert.Equal(x, actual.X, 2);
            Assert.Equal(y, actual.Y, 2);
            Assert.Equal(size.Width, actual.Width, 2);
            Assert.Equal(size.Height, actual.Height, 2);
        }

        [Fact]
        public void SortsPointsAndPlacesConnectorsBarsMarkersLabelsAndHotRegionsWithoutOverlap()
        {
            Chart chart = ChartTestHelper.NewChart();
            ChartTestHelper.Register(chart, new Timeline());
            Series series = AddTimeline(chart, "Default");
            // Labels are broken into lines of about 10 characters and cut after 25.
            series["TextWrapThreshold"] = "10";
            series["TextTruncateLength"] = "25";
            ChartArea area = chart.ChartAreas["Default"];
            area.AxisX.Minimum = 0;
            area.AxisX.Maximum = 100;
            area.AxisY.Minimum = -10;
            area.AxisY.Maximum = 10;
            // Ten lines high, this label is too tall for the room left at the top.
            string tall = "bottom\n2\n3\n4\n5\n6\n7\n8\n9\n10";
            AddPoint(series, 16, 0, "J");                     // above the bottom label
            AddPoint(series, 40, 0, "").BorderWidth = 3;      // no label: hot square of the border width
            AddPoint(series, 12, 5, "Under");                 // Y < X: no bar
            AddPoint(series, 10, 30, "aaaa bbbb cccc dddd eeee ffff gggg");
            AddPoint(series, 19, 0, "K");                     // ends past "J" but not past the bottom label
            AddPoint(series, 14, 0, tall);                    // no room left above zero
            Bitmap image = ChartTestHelper.Paint(chart);

            // Painting has put the points in X order.
            Assert.Equal(new double[] { 10, 12, 14, 16, 19, 40 }, series.Points.Cast<DataPoint>().Select(p => p.XValue));
            Func<double, float> x = v => (float)area.AxisX.ValueToPixelPosition(v);
            float zero = (float)area.AxisY.ValueToPixelPosition(0);
            RectangleF areaPixels = area.Position.ToRectangleF();
            // Position is in percent of a 400-pixel-high chart, so multiplying by 4 gives pixels.
            // Labels sit 2.5 pixels inside the area's top and bottom edges.
            float top = areaPixels.Y * 4 + 2.5f, bottom = (areaPixels.Y + areaPixels.Height) * 4 - 2.5f;
            List<HotRegion> regions = ChartTestHelper.HotRegions(chart);
            Assert.Equal(6, regions.Count);
            // Hot regions follow the sorted point order.
            Assert.Equal(Enumerable.Range(0, 6), regions.Select(r => r.PointIndex));
            // The 34-character label is cut after 25 characters, ended with an ellipsis and
            // wrapped at about 10 characters, giving three lines.
            SizeF first = Measure("aaaa bbbb\ncccc dddd\neeee ...");
            SizeF line = Measure("J");
            AssertRect(x(10), top, first, regions[0].Bounds);
            // At X 12, Under would overlap the first label, so it is placed directly beneath it.
            AssertRect(x(12), top + first.Height, Measure("Under"), regions[1].Bounds);
            // The tall label goes to the bottom, with its lower edge on the bottom line.
            AssertRect(x(14), bottom - Measure(tall).Height, Measure(tall), regions[2].Bounds);
            // J and then K stack upward from the tall label, each directly above the one before.
            AssertRect(x(16), regions[2].Bounds.Y - line.Height, line, regions[3].Bounds);
            AssertRect(x(19), regions[3].Bounds.Y - Measure("K").Height, Measure("K"), regions[4].Bounds);
            // The unlabelled point gets a square the size of its border width, 3, centred on X 40
            // at the bottom line.
            AssertRect(x(40) - 1.5f, bottom - 1.5f, new SizeF(3, 3), regions[5].Bounds);
            // Only the five labelled regions are checked for overlap; the square of point 5 is
            // left out.
            for (int i = 0; i < 5; i++)
                for (int j = i + 1; j < 5; j++)
                    Assert.False(regions[i].Bounds.IntersectsWith(regions[j].Bounds), i + " overlaps " + j);

            // The pixel 40 above the zero line at X 10 lies on the connector to the top label.
            Assert.Equal(Color.Blue.ToArgb(), image.GetPixel((int)x(10), (int)(zero - 40)).ToArgb());      // connector
            Assert.Equal(Color.Red.ToArgb(), image.GetPixel((int)x(40) + 1, (int)bottom).ToArgb());       // marker
            // The first point's bar runs along the top edge from X 10 to its Y of 30, ending in a
            // tick just below.
            Assert.Equal(Color.Black.ToArgb(), image.GetPixel((int)x(25), (int)top).ToArgb());           // span bar to Y = 30
            Assert.Equal(Color.Black.ToArgb(), image.GetPixel((int)x(30), (int)top + 2).ToArgb());       // its end tick
            // The point at X 12 has Y 5, below its X, so nothing is drawn back toward X 8.
            Assert.Equal(Color.White.ToArgb(), image.GetPixel((int)x(8), (int)(top + first.Height)).ToArgb()); // no bar back to Y = 5
        }

        [Fact]
        public void CustomAttributesReadBackWrapAndTruncateSettingsThatPaintUses()
        {
            Chart chart = ChartTestHelper.NewChart();
            ChartTestHelper.Register(chart, new Timeline());
            Series series = AddTimeline(chart, "Default");
            AddPoint(series, 1, 0, "aaa bbb ccc ddd");
            TimelineCustomAttributes attributes = new TimelineCustomAttributes(chart, series);
            // The defaults when nothing is set are 30 and 800.
            Assert.Equal(30, attributes.TextWrapThreshold);
            Assert.Equal(800, attributes.TextTruncateLength);
            attributes.TextWrapThreshold = 5;
            attributes.TextTruncateLength = 8;
            Assert.Equal(5, attributes.TextWrapThreshold);
            Assert.Equal(8, attributes.TextTruncateLength);
            ChartTestHelper.Paint(chart);
            // With a wrap of 5 and a cut at 8, aaa bbb ccc ddd becomes aaa, bbb and the ellipsis
            // on three lines. The size must match exactly.
            Assert.Equal(Measure("aaa\nbbb\n..."), ChartTestHelper.HotRegions(chart)[0].Bounds.Size);
        }

        [Fact]
        public void AffectedSeriesAreTheTimelineSeriesOfTheArea()
        {
            Chart chart = ChartTestHelper.NewChart("A", "B");
            Series first = AddTimeline(chart, "A");
            chart.Series.Add("Other").ChartArea = "A";
            AddTimeline(chart, "B");
            // Only timeline series in area A count: the plain series in A and the timeline in B
            // are both left out. This needs no registration.
            Assert.Equal(new[] { first }, new Timeline().GetAffectedSeries("A", chart.Series));
        }

        [Fact]
        public void GetImageReturnsTheEmbeddedIcon()
        {
            // The icon is 29 by 29 pixels, and the argument may be null.
            Assert.Equal(new Size(29, 29), new Timeline().GetImage(null).Size);
        }

        [Fact]
        public void LeavesNoClipOfAnAreaWithoutTimelineSeriesForLaterDrawing()
        {
            Chart chart = ChartTestHelper.NewChart("A", "B");
            ChartTestHelper.Register(chart, new Timeline());
            AddPoint(AddTimeline(chart, "A"), 1, 1, "a");
            chart.PostPaint += (sender, e) =>
            {
                // The handler fills the whole 600 by 400 picture lime once the painting is done.
                if (sender is ChartPicture) e.ChartGraphics.FillRectangle(Brushes.Lime, 0, 0, 600, 400);
            };
            Bitmap image = ChartTestHelper.Paint(chart);
            // A lime pixel at (300, 5) shows that no clip left over from area B, which has no
            // timeline series, held the fill back.
            Assert.Equal(Color.Lime.ToArgb(), image.GetPixel(300, 5).ToArgb());
        }
    }
}
