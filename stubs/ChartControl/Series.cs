// Stand-in for the chart control that hosts the library: series and the series collection.
// Written from what src/ calls, not a copy of the control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
    public class Series : DataPointAttributes
    {
        // The chart that holds this series (found by reflection under this name by src/).
        internal Chart Common;

        public Series() : this("") { }

        public Series(string name) : this(name, 1) { }

        public Series(string name, int yValuesPerPoint)
        {
            Name = name;
            YValuesPerPoint = yValuesPerPoint;
            Points = new DataPointCollection(this);
            EmptyPointStyle = new DataPointAttributes();
            FinancialMarkers = new FinancialMarkersCollection();
        }

        public string Name { get; set; }
        public string ChartArea { get; set; } = "Default";
        public string ChartType { get; set; } = "";
        public SeriesChartType Type { get; set; } = SeriesChartType.Line;
        public bool Enabled { get; set; } = true;
        public string Legend { get; set; } = "Default";
        public int MarkerStep { get; set; } = 1;
        public Color ShadowColor { get; set; } = Color.Black;
        public int ShadowOffset { get; set; }
        public AxisType XAxisType { get; set; }
        public AxisType YAxisType { get; set; }
        public string XSubAxisName { get; set; } = "";
        public string YSubAxisName { get; set; } = "";
        public bool XValueIndexed { get; set; }
        public ChartValueTypes XValueType { get; set; } = ChartValueTypes.Double;
        public int YValuesPerPoint { get; set; }
        public DataPointAttributes EmptyPointStyle { get; private set; }
        public FinancialMarkersCollection FinancialMarkers { get; private set; }
        public DataPointCollection Points { get; private set; }

        /// <summary>Sorts the points in place by their first Y value.</summary>
        public void Sort(PointsSortOrder order)
        {
            DataManipulator.SortPoints(this, "Y", order);
        }

        public void Dispose() { }

        /// <summary>
        /// True when the series is drawn by index: flagged so, or every X value is 0.
        /// </summary>
        internal bool IsIndexed()
        {
            if (XValueIndexed) return true;
            foreach (DataPoint point in Points)
                if (point.XValue != 0) return false;
            return true;
        }

        // The slot width, in relative units, of interval on axis scaled by widthRatio; src/
        // finds this method by reflection under its encoded name.
        private double ᒰᓎᓝᒹᓘᓒᓗᓝᓀᓒᓍᓝᓑ(ChartGraphics graph, Axis axis, double interval, float widthRatio)
        {
            double pixels = Math.Abs(axis.ValueToPixelPosition(axis.Minimum + interval) - axis.ValueToPixelPosition(axis.Minimum));
            return pixels * widthRatio * 100.0 / graph.Width;
        }
    }

    public class SeriesCollection : IEnumerable
    {
        private readonly List<Series> list = new List<Series>();
        private readonly Chart chart;

        internal SeriesCollection(Chart chart) { this.chart = chart; }

        public int Count { get { return list.Count; } }
        public Series this[int index] { get { return list[index]; } }
        public Series this[string name] { get { return list[GetIndex(name)]; } }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }

        public void Add(Series series)
        {
            series.Common = chart;
            list.Add(series);
        }

        public Series Add(string name)
        {
            Series series = new Series(name);
            Add(series);
            return series;
        }

        public int GetIndex(string name) { return list.FindIndex(s => s.Name == name); }
    }
}
