using System;
using System.Resources;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using Dundas.Charting.Utilities;

namespace Dundas.Extensions
{
    /// <summary>
    /// A custom chart type that extends the functionality of a spline range chart type, by painting the area between data points in colors derived from custom attributes.
    /// </summary> 
    /// <remarks>
    /// The bezier splines which this chart is based off is set to 0.8.
    /// </remarks>
    public class ColoredSplineRangeChartType : ColoredRangeChartType
    {
        /// <summary>
        /// Gets the name of the chart.
        /// </summary>
        /// <value>
        /// The name of the chart.
        /// </value>
        public override string Name
        {
            get { return ColoredChartTypesContent.ColoredSplineRangeName; }
        }

        /// <summary>
        /// Gets the ID of the context menu strip command for coloring the area.
        /// </summary>
        /// <value>
        /// The context menu strip command ID.
        /// </value>
        protected override int CommandSelectColoredAreaID
        {
            get { return 306; }
        }

        /// <summary>
        /// Returns the Spline tension used while drawing the chart elements.
        /// </summary>
        /// <param name="series">The chart series to retrieve properties from.</param>
        /// <returns>Spline tension</returns>
        protected override float GetLineTension(Series series)
        {
            // When the series sets no LineTension, 0.8 is used; values outside 0 to 2 throw
            // instead of being clamped.
            float tension = (float)GetCustomAttribute(series, ColoredChartTypesContent.LineTension, 0.8);

            // Both ends are inclusive, so 0 and 2 are accepted.
            if (tension < 0 || tension > 2)
            {
                throw new ArgumentOutOfRangeException(ColoredChartTypesContent.LineTension + DundasChartTypeContent.Error_IsOutOfRangeBwDefaultMinMax + tension.ToString() + ColoredChartTypesContent.OutOfRangeDefaultMinMax);
            }

            return tension;
        }
    }
}
