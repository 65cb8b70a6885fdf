// Stand-in for the chart control that hosts the library: the chart type interface and registry.
// The control's own series types are known only by the properties src/ reads; the stand-in does
// not draw them. Written from what src/ calls, not a copy of the control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Dundas.Charting.WinControl.ChartTypes
{
    public interface IChartType
    {
        string Name { get; }
        bool ApplyPaletteColorsToPoints { get; }
        bool CircularChartArea { get; }
        bool DataPointsInLegend { get; }
        bool ExtraYValuesConnectedToYAxis { get; }
        bool HundredPercent { get; }
        bool HundredPercentSupportNegative { get; }
        bool RequireAxes { get; }
        bool SecondYScale { get; }
        bool SideBySideSeries { get; }
        bool Stacked { get; }
        bool StackSign { get; }
        bool SupportLogarithmicAxes { get; }
        bool SupportStackedGroups { get; }
        bool SwitchValueAxes { get; }
        bool ZeroCrossing { get; }
        int YValuesPerPoint { get; }
        Image GetImage(ChartTypeRegistry registry);
        LegendImageStyle GetLegendImageStyle(Series series);
        double GetYValue(CommonElements common, ChartArea area, Series series, DataPoint point, int pointIndex, int yValueIndex);
        void Paint(ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw);
        void AddSmartLabelMarkerPositions(CommonElements common, ChartArea area, Series series, ArrayList list);
    }

    public class ChartTypeRegistry
    {
        private readonly Dictionary<string, Type> registered = new Dictionary<string, Type>();
        private readonly Dictionary<string, IChartType> instances = new Dictionary<string, IChartType>();

        /// <summary>Makes the custom type available to series whose ChartType is name.</summary>
        public void Register(string name, Type chartType)
        {
            registered[name] = chartType;
            instances.Remove(name);
        }

        /// <summary>The control's own type for a series type.</summary>
        public IChartType GetChartType(SeriesChartType type)
        {
            return new BuiltInChartType(type);
        }

        /// <summary>The registered custom type of that name (one instance per registry), or null.</summary>
        internal IChartType GetCustomChartType(string name)
        {
            IChartType instance;
            if (instances.TryGetValue(name, out instance)) return instance;
            Type type;
            if (!registered.TryGetValue(name, out type)) return null;
            instance = (IChartType)Activator.CreateInstance(type);
            instances[name] = instance;
            return instance;
        }

        /// <summary>The type that draws a series: its custom type, else the control's own.</summary>
        internal IChartType GetTypeOf(Series series)
        {
            if (string.IsNullOrEmpty(series.ChartType)) return GetChartType(series.Type);
            return GetCustomChartType(series.ChartType);
        }
    }

    /// <summary>One of the control's own series types; only its axis needs are known here.</summary>
    internal class BuiltInChartType : IChartType
    {
        private readonly SeriesChartType type;

        public BuiltInChartType(SeriesChartType type) { this.type = type; }

        public string Name { get { return type.ToString(); } }
        public bool ApplyPaletteColorsToPoints { get { return false; } }
        public bool CircularChartArea { get { return false; } }
        public bool DataPointsInLegend { get { return false; } }
        public bool ExtraYValuesConnectedToYAxis { get { return false; } }
        public bool HundredPercent { get { return false; } }
        public bool HundredPercentSupportNegative { get { return false; } }
        public bool RequireAxes { get { return true; } }
        public bool SecondYScale { get { return false; } }
        public bool SideBySideSeries { get { return type == SeriesChartType.Bar; } }
        public bool Stacked { get { return false; } }
        public bool StackSign { get { return false; } }
        public bool SupportLogarithmicAxes { get { return true; } }
        public bool SupportStackedGroups { get { return false; } }
        public bool SwitchValueAxes { get { return type == SeriesChartType.Bar; } }
        public bool ZeroCrossing { get { return false; } }
        public int YValuesPerPoint { get { return 1; } }
        public Image GetImage(ChartTypeRegistry registry) { return null; }
        public LegendImageStyle GetLegendImageStyle(Series series) { return LegendImageStyle.Rectangle; }
        public double GetYValue(CommonElements common, ChartArea area, Series series, DataPoint point, int pointIndex, int yValueIndex) { return point.YValues[yValueIndex]; }
        public void Paint(ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw) { }
        public void AddSmartLabelMarkerPositions(CommonElements common, ChartArea area, Series series, ArrayList list) { }
    }
}
