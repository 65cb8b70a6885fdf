using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using DataPointComparers;

namespace Dundas.Extensions
{
    /// <summary>
    /// Helper class for painting radar charts.
    /// </summary>
    public class RadarChartPaintHelper
    {
        #region 2D Charts

        #region Methods

        /// <summary>
        /// Gets the axis interception point position in absolute coordinates.
        /// </summary>
        /// <remarks>
        /// Although the returned point is a <see cref="PointF"/> there could only be 
        /// one axis interception point, namely the center point of the chart.
        /// </remarks>
        /// <param name="xAxis">The x-axis of the chart.</param>
        /// <param name="yAxis">The y-axis of the chart.</param>
        /// <returns>The point of the axis interception.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="xAxis"/> is null.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="yAxis"/> is null.</exception>
        public static PointF GetAbsoluteCenterPoint(Dundas.Charting.WinControl.Axis xAxis, Dundas.Charting.WinControl.Axis yAxis)
        {
            if (xAxis == null)
                throw new ArgumentNullException(StringDecoder.Decode("ᓡᒪᓡᓒᓜ"));
            if (yAxis == null)
                throw new ArgumentNullException(StringDecoder.Decode("ᓢᒪᓡᓒᓜ"));

            return new PointF((float)xAxis.ValueToPixelPosition(xAxis.Maximum),
                (float)yAxis.ValueToPixelPosition(yAxis.Minimum));
        }

        /// <summary>
        /// Gets the position of a polar point in absolute coordinates.
        /// </summary>
        /// <param name="chart">The chart that is being painted.</param>
        /// <param name="xAxis">The x-axis of the chart.</param>
        /// <param name="yAxis">The y-axis of the chart.</param>
        /// <param name="xLabel">The x-label of the point.</param>
        /// <param name="yValue">The y-value of the point.</param>
        /// <returns>The position of the polar point.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="chart"/> is null.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="xAxis"/> is null.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="yAxis"/> is null.</exception>
        public static PointF GetAbsolutePoint(Dundas.Charting.WinControl.Chart chart, Dundas.Charting.WinControl.Axis xAxis, Dundas.Charting.WinControl.Axis yAxis,
            string xLabel, double yValue)
        {
            #region Argument Checking

            if (chart == null)
                throw new ArgumentNullException(StringDecoder.Decode("ᓌᓑᓊᓛᓝ"));
            if (xAxis == null)
                throw new ArgumentNullException(StringDecoder.Decode("ᓡᒪᓡᓒᓜ"));
            if (yAxis == null)
                throw new ArgumentNullException(StringDecoder.Decode("ᓢᒪᓡᓒᓜ"));

            #endregion

            Dundas.Charting.WinControl.ChartArea xArea = null;
            Dundas.Charting.WinControl.ChartArea yArea = null;

            #region Find ChartArea of axes

            foreach (Dundas.Charting.WinControl.ChartArea area in chart.ChartAreas)
            {
                foreach (Dundas.Charting.WinControl.Axis axis in area.Axes)
                {
                    // Each axis is matched to the area that holds it; both must be in the same
                    // area.
                    if (axis.Equals(xAxis))
                        xArea = area;
                    if (axis.Equals(yAxis))
                        yArea = area;
                }
            }

            #endregion

            if (xArea == null || yArea == null || xArea != yArea)
                throw new ArgumentException(StringDecoder.Decode("ᒬᓘᓞᓕᓍᒉᓗᓘᓝᒉᓏᓒᓗᓍᒉᓊᓡᓎᓜᒉᓒᓗᒉᓝᓑᓎᒉᓌᓑᓊᓛᓝ"));

            #region Find Series in ChartArea

            Dundas.Charting.WinControl.Series ser = null;
            // The first enabled series in the area sets the number of spokes and the label order.
            foreach (Dundas.Charting.WinControl.Series s in chart.Series)
            {
                if (chart.ChartAreas[s.ChartArea].Equals(xArea) && s.Enabled)
                {
                    ser = s;
                    break;
                }
            }
            if (ser == null)
                throw new ArgumentException(StringDecoder.Decode("ᒻᓊᓍᓊᓛᒉᒼᓎᓛᓒᓎᓜᒉᓌᓘᓞᓕᓍᒉᓗᓘᓝᒉᓋᓎᒉᓏᓘᓞᓗᓍᒉᓒᓗᒉᓝᓑᓎᒉᓌᓑᓊᓛᓝ"));

            #endregion

            #region Find member number

            int members = ser.Points.Count;
            int memberNumber = -1;
            foreach (Dundas.Charting.WinControl.DataPoint point in ser.Points)
            {
                // The label is looked up first among the point labels, then among the axis custom
                // labels; a custom-label index is still divided by the series point count.
                if (point.AxisLabel == xLabel)
                {
                    memberNumber = ser.Points.IndexOf(point);
                    break;
                }
            }
            if (memberNumber < 0 && xAxis.CustomLabels.Count > 0)
            {
                foreach (Dundas.Charting.WinControl.CustomLabel label in xAxis.CustomLabels)
                {
                    if (label.Text == xLabel)
                    {
                        memberNumber = xAxis.CustomLabels.IndexOf(label);
                        break;
                    }
                }
            }
            if (memberNumber < 0)
                throw new ArgumentException(StringDecoder.Decode("ᒪᓡᓒᓜᒉᓕᓊᓋᓎᓕᒉᒋ") + xLabel + StringDecoder.Decode("ᒋᒉᓌᓘᓞᓕᓍᒉᓗᓘᓝᒉᓋᓎᒉᓏᓘᓞᓗᓍ"));

            #endregion
            
            #region Calculate absolute point.

            PointF realCenterPointInAbs = GetAbsoluteCenterPoint(xAxis, yAxis);
            // The radius is the pixel distance of yValue from the Y minimum, doubled to get the
            // arc diameter.
            float sizeInAbs = (float)Math.Abs(yAxis.ValueToPixelPosition(yValue) - yAxis.ValueToPixelPosition(yAxis.Minimum)) * 2;
            // At the Y minimum the radius is 0: the point is the centre.
            if (sizeInAbs == 0)
                return realCenterPointInAbs;
            using (GraphicsPath gPath = new GraphicsPath())
            {
                // Spokes are spaced evenly from the top; with 4 points, index 1 lies at 360 / 4 *
                // 1 - 90 = 0 degrees, directly right of the centre.
                gPath.AddArc(realCenterPointInAbs.X - sizeInAbs / 2, realCenterPointInAbs.Y - sizeInAbs / 2, 
                    sizeInAbs, sizeInAbs, 360f / members * memberNumber - 90, 1);
                return gPath.PathPoints[0];
            }

            #endregion
        }




        #endregion

        #endregion
    }
}
