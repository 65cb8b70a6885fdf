using System;
using System.Resources;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Dundas.Charting.WinControl;

namespace Dundas.Extensions
{
    /// <summary>
    /// A custom chart type that extends the functionality of a spline area chart type, by painting the area between data points in colors derived from custom attributes.
    /// </summary>
    /// <remarks>
    /// The bezier splines which this chart is based off is set to 0.8.
    /// </remarks>
    public class ColoredSplineAreaChartType : ColoredAreaChartType
    {
        /// <summary>
        /// Gets the name of the chart.
        /// </summary>
        /// <value>
        /// The name of the chart.
        /// </value>
        public override string Name
        {
            // The name is drawn from the shared resource strings, so the series-facing name can
            // change without touching this class.
            get { return ColoredChartTypesContent.ColoredSplineAreaName; }
        }

        /// <summary>
        /// Gets the ID of the context menu strip command for coloring the area.
        /// </summary>
        /// <value>
        /// The context menu strip command ID.
        /// </value>
        protected override int CommandSelectColoredAreaID
        {
            get { return 304; }
        }

        /// <summary>
        /// Returns the Spline tension used while drawing the chart elements.
        /// </summary>
        /// <param name="series">The chart series to retrieve properties from.</param>
        /// <returns>Spline tension</returns>
        protected override float GetLineTension(Series series)
        {
            // When the series sets no LineTension, 0.8 is used; any other value outside 0 to 2 is
            // refused below rather than clamped.
            float tension = (float)GetCustomAttribute(series, ColoredChartTypesContent.LineTension, 0.8);

            // Both ends are inclusive: 0 and 2 are accepted, while -0.1 or 2.1 throw.
            if (tension < 0 || tension > 2)
            {
                throw new ArgumentOutOfRangeException(ColoredChartTypesContent.LineTension + DundasChartTypeContent.Error_IsOutOfRangeBwDefaultMinMax + tension.ToString() + ColoredChartTypesContent.OutOfRangeDefaultMinMax);
            }

            return tension;
        }
    }
}
