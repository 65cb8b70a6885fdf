/*
 * Checks the polar, radar and rose paint helpers, which turn an angle or an axis label, plus a Y
 * value, into a pixel of a painted chart area. NewChart paints a two-area chart. From the axes'
 * own ValueToPixelPosition it derives the expected centre and the pixel length r of value 5, so
 * every expectation is that centre moved by a multiple of r. Angle 0 points straight up and angles
 * turn clockwise on screen. Value 10 reaches 2r and value 0 lands on the centre.
 */
using System;
using System.Drawing;
using Dundas.Charting.WinControl;
using Dundas.Extensions;
using Xunit;

namespace ChartExtensions.Tests
{
    public class PolarRadarPaintHelperTests
    {
        // Area "Default" holds series R (labels A..D); the stand-in has no polar layout, so the
        // axes are set to 0..360 (angle) and 0..10 (value) explicitly.
        private static Chart NewChart(out Axis x, out Axis y, out PointF centre, out float r)
        {
            Chart chart = ChartTestHelper.NewChart("Default", "Other");
            Series series = chart.Series.Add("R");
            foreach (string label in new[] { "A", "B", "C", "D" })
                series.Points[series.Points.AddY(1)].AxisLabel = label;
            ChartArea area = chart.ChartAreas["Default"];
            x = area.AxisX; y = area.AxisY;
            x.Minimum = 0; x.Maximum = 360;
            y.Minimum = 0; y.Maximum = 10;
            ChartTestHelper.Paint(chart);
            // The centre is read as the X pixel of the angle maximum 360 and the Y pixel of value
            // 0. The helpers must return this exact point, since it is compared with Assert.Equal.
            centre = new PointF((float)x.ValueToPixelPosition(360), (float)y.ValueToPixelPosition(0));
            // Pixel Y grows downward, so the pixel of 0 minus the pixel of 5 gives a positive
            // radius; value 10 then lies 2r from the centre.
            r = (float)(y.ValueToPixelPosition(0) - y.ValueToPixelPosition(5));
            return chart;
        }

        /// <summary>
        /// The helpers work through trigonometry in floats, so each coordinate may stray by up to
        /// half a pixel.
        /// </summary>
        private static void Near(float ex, float ey, PointF actual)
        {
            Assert.InRange(actual.X, ex - 0.5f, ex + 0.5f);
            Assert.InRange(actual.Y, ey - 0.5f, ey + 0.5f);
        }

        [Fact]
        public void PolarGivesTheCentreAndThePointOfAnAngleAndValue()
        {
            Axis x, y; PointF c; float r;
            NewChart(out x, out y, out c, out r);
            Assert.Equal(c, PolarChartPaintHelper.GetAbsoluteCenterPoint(x, y));
            // Angle 0 lies straight above the centre and angle 90 lies to its right, so angles run
            // clockwise on screen.
            Near(c.X, c.Y - r, PolarChartPaintHelper.GetAbsolutePoint(x, y, 0, 5));
            Near(c.X + r, c.Y, PolarChartPaintHelper.GetAbsolutePoint(x, y, 90, 5));
            Near(c.X, c.Y + 2 * r, PolarChartPaintHelper.GetAbsolutePoint(x, y, 180, 10));
            // Any angle with value 0 collapses onto the centre.
            Assert.Equal(c, PolarChartPaintHelper.GetAbsolutePoint(x, y, 30, 0));
            // Setting the crossing to 90 moves where angles start: angle 0 now lands where 90 did,
            // r to the right of the centre.
            x.Crossing = 90;
            Near(c.X + r, c.Y, PolarChartPaintHelper.GetAbsolutePoint(x, y, 0, 5));
            // A null axis on either side is rejected before any mapping.
            Assert.Throws<ArgumentNullException>(() => PolarChartPaintHelper.GetAbsolutePoint(null, y, 0, 5));
            Assert.Throws<ArgumentNullException>(() => PolarChartPaintHelper.GetAbsoluteCenterPoint(x, null));
        }

        [Fact]
        public void RadarAndRoseGiveThePointOfALabelAndValue()
        {
            Axis x, y; PointF c; float r;
            Chart chart = NewChart(out x, out y, out c, out r);
            Assert.Equal(c, RadarChartPaintHelper.GetAbsoluteCenterPoint(x, y));
            // With four labels, each takes a quarter turn in point order: A at 0 degrees (up), B
            // at 90 (right), C at 180 and D at 270 (left).
            Near(c.X, c.Y - r, RadarChartPaintHelper.GetAbsolutePoint(chart, x, y, "A", 5));
            Near(c.X + r, c.Y, RadarChartPaintHelper.GetAbsolutePoint(chart, x, y, "B", 5));
            // The rose helper maps labels the same way, so D at value 10 lies 2r left of the
            // centre.
            Near(c.X - 2 * r, c.Y, RoseChartPaintHelper.GetAbsolutePoint(chart, x, y, "D", 10));
            Assert.Equal(c, RadarChartPaintHelper.GetAbsolutePoint(chart, x, y, "C", 0));
            // E, which no point carries, is added as a custom label in the second slot, 1 to 2.
            // The helper finds it there and gives it the same 90 degrees as B.
            x.CustomLabels.Add(0, 1, "Q");
            x.CustomLabels.Add(1, 2, "E");
            Near(c.X + r, c.Y, RadarChartPaintHelper.GetAbsolutePoint(chart, x, y, "E", 5));
        }

        [Fact]
        public void RadarThrowsForAnUnknownLabelAxesOfTwoAreasAndNulls()
        {
            Axis x, y; PointF c; float r;
            Chart chart = NewChart(out x, out y, out c, out r);
            // A label found nowhere is rejected. So is a Y axis of area Other paired with the X
            // axis of Default, and so are both axes of Other, an area with no series.
            Assert.Throws<ArgumentException>(() => RadarChartPaintHelper.GetAbsolutePoint(chart, x, y, "Z", 5));
            Assert.Throws<ArgumentException>(() => RadarChartPaintHelper.GetAbsolutePoint(chart, x, chart.ChartAreas["Other"].AxisY, "A", 5));
            Assert.Throws<ArgumentException>(() => RadarChartPaintHelper.GetAbsolutePoint(chart, chart.ChartAreas["Other"].AxisX, chart.ChartAreas["Other"].AxisY, "A", 5));
            Assert.Throws<ArgumentNullException>(() => RadarChartPaintHelper.GetAbsolutePoint(chart, x, null, "A", 5));
            Assert.Throws<ArgumentNullException>(() => RadarChartPaintHelper.GetAbsolutePoint(null, x, y, "A", 5));
        }
    }
}
