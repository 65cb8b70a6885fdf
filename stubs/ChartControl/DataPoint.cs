// Stand-in for the chart control that hosts the library: data points, their collection and the
// attribute store shared with Series. Written from what src/ calls, not a copy of the control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
    /// <summary>
    /// Appearance properties and the custom-attribute store of a series or a point. A property
    /// that an object has not set reads its parent's value (a point's parent is its series);
    /// custom attributes never fall back.
    /// </summary>
    public class DataPointAttributes
    {
        private readonly Dictionary<string, string> attributes = new Dictionary<string, string>();
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        internal virtual DataPointAttributes Parent { get { return null; } }

        public string this[string name]
        {
            get { string value; return attributes.TryGetValue(name, out value) ? value : null; }
            set { if (value == null) attributes.Remove(name); else attributes[name] = value; }
        }

        public bool IsAttributeSet(string name) { return attributes.ContainsKey(name); }
        public string GetAttribute(string name) { return this[name]; }
        public void SetAttribute(string name, string value) { this[name] = value; }
        public void DeleteAttribute(string name) { attributes.Remove(name); }

        internal void CopyTo(DataPointAttributes target)
        {
            foreach (KeyValuePair<string, string> pair in attributes) target.attributes[pair.Key] = pair.Value;
            foreach (KeyValuePair<string, object> pair in properties) target.properties[pair.Key] = pair.Value;
        }

        private T Get<T>(string name, T defaultValue)
        {
            object value;
            if (properties.TryGetValue(name, out value)) return (T)value;
            return Parent != null ? Parent.Get(name, defaultValue) : defaultValue;
        }

        private void Set(string name, object value) { properties[name] = value; }

        // True when this object has its own value of the named property.
        internal bool HasOwn(string name) { return properties.ContainsKey(name); }

        public string AxisLabel { get { return Get("AxisLabel", ""); } set { Set("AxisLabel", value); } }
        public Color BackGradientEndColor { get { return Get("BackGradientEndColor", Color.Empty); } set { Set("BackGradientEndColor", value); } }
        public GradientType BackGradientType { get { return Get("BackGradientType", GradientType.None); } set { Set("BackGradientType", value); } }
        public ChartHatchStyle BackHatchStyle { get { return Get("BackHatchStyle", ChartHatchStyle.None); } set { Set("BackHatchStyle", value); } }
        public string BackImage { get { return Get("BackImage", ""); } set { Set("BackImage", value); } }
        public ChartImageAlign BackImageAlign { get { return Get("BackImageAlign", ChartImageAlign.Center); } set { Set("BackImageAlign", value); } }
        public ChartImageWrapMode BackImageMode { get { return Get("BackImageMode", ChartImageWrapMode.Scaled); } set { Set("BackImageMode", value); } }
        public Color BorderColor { get { return Get("BorderColor", Color.Empty); } set { Set("BorderColor", value); } }
        public ChartDashStyle BorderStyle { get { return Get("BorderStyle", ChartDashStyle.Solid); } set { Set("BorderStyle", value); } }
        public int BorderWidth { get { return Get("BorderWidth", 1); } set { Set("BorderWidth", value); } }
        public Color Color { get { return Get("Color", Color.Empty); } set { Set("Color", value); } }
        public Font Font { get { return Get("Font", Chart.DefaultFont); } set { Set("Font", value); } }
        public Color FontColor { get { return Get("FontColor", Color.Black); } set { Set("FontColor", value); } }
        public string Label { get { return Get("Label", ""); } set { Set("Label", value); } }
        public Color LabelBackColor { get { return Get("LabelBackColor", Color.Empty); } set { Set("LabelBackColor", value); } }
        public Color LabelBorderColor { get { return Get("LabelBorderColor", Color.Empty); } set { Set("LabelBorderColor", value); } }
        public ChartDashStyle LabelBorderStyle { get { return Get("LabelBorderStyle", ChartDashStyle.Solid); } set { Set("LabelBorderStyle", value); } }
        public int LabelBorderWidth { get { return Get("LabelBorderWidth", 1); } set { Set("LabelBorderWidth", value); } }
        public string LabelFormat { get { return Get("LabelFormat", ""); } set { Set("LabelFormat", value); } }
        public Color MarkerBorderColor { get { return Get("MarkerBorderColor", Color.Empty); } set { Set("MarkerBorderColor", value); } }
        public int MarkerBorderWidth { get { return Get("MarkerBorderWidth", 1); } set { Set("MarkerBorderWidth", value); } }
        public Color MarkerColor { get { return Get("MarkerColor", Color.Empty); } set { Set("MarkerColor", value); } }
        public string MarkerImage { get { return Get("MarkerImage", ""); } set { Set("MarkerImage", value); } }
        public Color MarkerImageTranspColor { get { return Get("MarkerImageTranspColor", Color.Empty); } set { Set("MarkerImageTranspColor", value); } }
        public int MarkerSize { get { return Get("MarkerSize", 5); } set { Set("MarkerSize", value); } }
        public MarkerStyle MarkerStyle { get { return Get("MarkerStyle", MarkerStyle.None); } set { Set("MarkerStyle", value); } }
        public bool ShowLabelAsValue { get { return Get("ShowLabelAsValue", false); } set { Set("ShowLabelAsValue", value); } }
    }

    public class DataPoint : DataPointAttributes
    {
        internal Series series;

        public DataPoint() { YValues = new double[1]; }

        public DataPoint(Series series)
        {
            this.series = series;
            YValues = new double[Math.Max(1, series.YValuesPerPoint)];
        }

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new double[] { yValue };
        }

        internal override DataPointAttributes Parent { get { return series; } }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public bool Empty { get; set; }
        public int FontAngle { get; set; }
        public string ToolTip { get; set; } = "";

        public DataPoint Clone()
        {
            DataPoint copy = new DataPoint();
            copy.series = series;
            copy.XValue = XValue;
            copy.YValues = (double[])YValues.Clone();
            copy.Empty = Empty;
            copy.FontAngle = FontAngle;
            copy.ToolTip = ToolTip;
            CopyTo(copy);
            return copy;
        }
    }

    /// <summary>The points of a series, in order; points are held by reference.</summary>
    public class DataPointCollection : IEnumerable
    {
        private readonly List<DataPoint> points = new List<DataPoint>();
        private readonly Series owner;

        internal DataPointCollection(Series owner) { this.owner = owner; }

        public int Count { get { return points.Count; } }

        public DataPoint this[int index]
        {
            get { return points[index]; }
            set { value.series = owner; points[index] = value; }
        }

        public IEnumerator GetEnumerator() { return points.GetEnumerator(); }

        public void Add(DataPoint point)
        {
            point.series = owner;
            points.Add(point);
        }

        public int Add(double yValue) { return AddXY(0, yValue); }

        public int AddY(double yValue) { return AddXY(0, yValue); }

        public int AddXY(double xValue, double yValue)
        {
            DataPoint point = new DataPoint(owner);
            point.XValue = xValue;
            point.YValues[0] = yValue;
            Add(point);
            return points.Count - 1;
        }

        public void Clear() { points.Clear(); }
        public int IndexOf(DataPoint point) { return points.IndexOf(point); }
        public void RemoveAt(int index) { points.RemoveAt(index); }
        public void RemoveRange(int index, int count) { points.RemoveRange(index, count); }

        /// <summary>"X" compares X values, "Y" the first Y value, "Y2" the second and so on.</summary>
        public DataPoint FindMaxValue(string valueName) { return Find(valueName, 1); }
        public DataPoint FindMinValue(string valueName) { return Find(valueName, -1); }

        private DataPoint Find(string valueName, int sign)
        {
            DataPoint found = null;
            foreach (DataPoint point in points)
            {
                if (found == null || sign * Value(point, valueName).CompareTo(Value(found, valueName)) > 0)
                    found = point;
            }
            return found;
        }

        internal static double Value(DataPoint point, string valueName)
        {
            if (valueName == "X") return point.XValue;
            int index = valueName.Length > 1 ? int.Parse(valueName.Substring(1)) - 1 : 0;
            return point.YValues[index];
        }

        internal List<DataPoint> List { get { return points; } }
    }
}
