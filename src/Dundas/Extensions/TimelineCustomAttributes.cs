/*
 * Exposes the Timeline series' TextWrapThreshold and TextTruncateLength custom attributes as
 * typed, categorised properties. The properties read and write the series' string attribute store,
 * which the chart type reads on each paint.
 */
using System;
using Dundas.Charting.WinControl;

namespace Dundas.Extensions
{
    /// <summary>
    /// Represents the Custom Attribute class for the Custom Chart Type, Timeline.
    /// </summary>
    public class TimelineCustomAttributes : Dundas.Charting.WinControl.CustomAttributes
    {
        private Chart chartObj;
        private Series series;

        /// <summary>
        /// Keeps the chart and the series; every property reads and writes that series.
        /// </summary>
        public TimelineCustomAttributes(Chart chartObj, Series selectedSeries)
        {
            this.chartObj = chartObj;
            this.series = selectedSeries;
            SetDefaultAttributes(selectedSeries);
        }

        private static void SetDefaultAttributes(Series series)
        {
        }

        [System.ComponentModel.Category("Custom Attributes")]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Description("Gets or sets the number of characters causing text that follows whitespace to be automatically wrapped to the next line.")]
        public int TextWrapThreshold
        {
            get
            {
                // Returns 30 when unset, the same default DrawOnChartArea uses; a non-numeric
                // stored value makes Convert.ToInt32 throw.
                return series["TextWrapThreshold"] == null ? 30 : Convert.ToInt32(series["TextWrapThreshold"]);
            }
            set
            {
                // Stored as a string in the series attributes; it takes effect on the next paint.
                series["TextWrapThreshold"] = value.ToString();
            }
        }

        [System.ComponentModel.Category("Custom Attributes")]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Description("Gets or sets the number of characters to display before truncating and adding an ellipsis (...).")]
        public int TextTruncateLength
        {
            get
            {
                // Defaults to 800 when unset, matching DrawOnChartArea.
                return series["TextTruncateLength"] == null ? 800 : Convert.ToInt32(series["TextTruncateLength"]);
            }
            set
            {
                series["TextTruncateLength"] = value.ToString();
            }
        }
    }
}
