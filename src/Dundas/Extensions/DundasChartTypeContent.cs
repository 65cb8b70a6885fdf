namespace Dundas.Extensions
{
    /// <summary>
    /// The library's own strings shared by its chart types.
    /// </summary>
    internal static class DundasChartTypeContent
    {
        internal const string Error_IsOutOfRangeBwDefaultMinMax = " is out of range: ";
    }
}
