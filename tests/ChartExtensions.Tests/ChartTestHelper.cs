using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;

namespace ChartExtensions.Tests
{
    /// <summary>Does the host's part for the tests: a chart, its registry and its paint pass.</summary>
    internal static class ChartTestHelper
    {
        /// <summary>A 600 x 400 chart with the named areas ("Default" when none is named).</summary>
        public static Chart NewChart(params string[] areas)
        {
            Chart chart = new Chart();
            foreach (string area in areas.Length == 0 ? new[] { "Default" } : areas)
                chart.ChartAreas.Add(area);
            return chart;
        }

        /// <summary>Registers a chart type class in the chart's registry under its Name.</summary>
        public static void Register(Chart chart, IChartType type)
        {
            ((ChartTypeRegistry)chart.GetService(typeof(ChartTypeRegistry))).Register(type.Name, type.GetType());
        }

        /// <summary>Paints the chart as the host does when saving it, and returns the image.</summary>
        public static Bitmap Paint(Chart chart)
        {
            MemoryStream stream = new MemoryStream();
            chart.SaveAsImage(stream, ChartImageFormat.Png);
            stream.Position = 0;
            return new Bitmap(stream);
        }

        /// <summary>The hot regions the last paint recorded.</summary>
        public static List<HotRegion> HotRegions(Chart chart)
        {
            return chart.Common.HotRegionsList.List;
        }

        /// <summary>The labels the last paint drew through the host's label helper.</summary>
        public static List<KeyValuePair<string, RectangleF>> Labels(Chart chart)
        {
            return chart.Common.Labels;
        }
    }
}
