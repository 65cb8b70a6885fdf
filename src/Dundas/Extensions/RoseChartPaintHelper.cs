namespace Dundas.Extensions
{
    /// <summary>
    /// Helper class for painting rose charts.
    /// </summary>
    public class RoseChartPaintHelper : RadarChartPaintHelper
    {
    }
}
