using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using DataPointComparers;

namespace Dundas.Extensions
{
    /// <summary>
    /// Helper class for painting polar charts.
    /// </summary>
    public class PolarChartPaintHelper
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

            // The centre is taken as the pixel position of the X maximum and Y minimum.
            return new PointF((float)xAxis.ValueToPixelPosition(xAxis.Maximum),
                (float)yAxis.ValueToPixelPosition(yAxis.Minimum));
        }

        /// <summary>
        /// Gets the position of a polar point in absolute coordinates.
        /// </summary>
        /// <param name="xAxis">The x-axis of the chart.</param>
        /// <param name="yAxis">The y-axis of the chart.</param>
        /// <param name="xValue">The x-value of the point.</param>
        /// <param name="yValue">The y-value of the point.</param>
        /// <returns>The position of the polar point.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="xAxis"/> is null.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="yAxis"/> is null.</exception>
        public static PointF GetAbsolutePoint(Dundas.Charting.WinControl.Axis xAxis, Dundas.Charting.WinControl.Axis yAxis, 
            double xValue, double yValue)
        {
            if (xAxis == null)
                throw new ArgumentNullException(StringDecoder.Decode("ᓡᒪᓡᓒᓜ"));
            if (yAxis == null)
                throw new ArgumentNullException(StringDecoder.Decode("ᓢᒪᓡᓒᓜ"));

            PointF realCenterPointInAbs = GetAbsoluteCenterPoint(xAxis, yAxis);
            // The arc's diameter is twice the pixel distance of yValue from the Y minimum, so it
            // is the radius of the point.
            float sizeInAbs = (float)Math.Abs(yAxis.ValueToPixelPosition(yValue) - yAxis.ValueToPixelPosition(yAxis.Minimum)) * 2;
            // At the Y minimum the radius is 0: the point is the centre.
            if (sizeInAbs == 0)
                return realCenterPointInAbs;
            using (GraphicsPath gPath = new GraphicsPath())
            {
                // The full circle is split evenly over the X range; a range of 0 to 360 gives one
                // degree per unit. An X range of zero divides by zero.
                double degreeStep = 360 / Math.Abs(xAxis.Maximum - xAxis.Minimum);
                // Subtracting 90 degrees starts the angle at the top, since GDI+ measures from the
                // right; the first point of a one-degree arc is the point at that angle.
                float newAngle = (float)(xValue * degreeStep + xAxis.Crossing) - 90;

                gPath.AddArc(realCenterPointInAbs.X - sizeInAbs / 2, realCenterPointInAbs.Y - sizeInAbs / 2, sizeInAbs, sizeInAbs, newAngle, 1);
                return gPath.PathPoints[0];
            }
        }




        #endregion

        #endregion
    }
}
