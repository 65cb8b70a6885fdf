/*
 * Holds the string constants the coloured chart types use: their type names, a custom-attribute
 * name and fragments of messages.
 */
namespace Dundas.Extensions
{
    /// <summary>
    /// The library's own strings for the coloured chart types.
    /// </summary>
    internal static class ColoredChartTypesContent
    {
        internal const string ColoredRangeName = "ColoredRange";
        internal const string ColoredSplineAreaName = "ColoredSplineArea";
        internal const string ColoredSplineRangeName = "ColoredSplineRange";
        internal const string EncodingCustomAttributeName = "Encoding";
        internal const string ArithmeticMean = "ArithmeticMean";
        /// <summary>
        /// Begins with a space so it can follow another piece of text directly.
        /// </summary>
        internal const string Error_IsSetToUnsupportedValue = " is set to an unsupported value: ";
        internal const string LineTension = "LineTension";
        internal const string OutOfRangeDefaultMinMax = " (allowed: 0 to 2)";
    }
}
