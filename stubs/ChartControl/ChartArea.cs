// Stand-in for the chart control that hosts the library: chart areas, their placement and their
// axes. Axes really scale: NaN limits are computed from the area's series at layout, and values
// map to pixels of the area's plot rectangle. Written from what src/ calls, not a copy of the
// control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
    public class ChartArea
    {
        internal Chart chart;
        // Plot rectangle in pixels, set by the last layout.
        internal RectangleF plotRectangle;
        // True when a series of the area swaps the value axes (bar): AxisY runs horizontally.
        internal bool switchValueAxes;
        internal bool requireAxes;

        internal ChartArea(string name)
        {
            Name = name;
            Position = new AreaPosition();
            AxisX = new Axis(this, AxisName.X);
            AxisY = new Axis(this, AxisName.Y);
            AxisX2 = new Axis(this, AxisName.X2);
            AxisY2 = new Axis(this, AxisName.Y2);
        }

        public string Name { get; set; }
        public AreaPosition Position { get; private set; }
        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Axis AxisX2 { get; private set; }
        public Axis AxisY2 { get; private set; }
        public Axis[] Axes { get { return new Axis[] { AxisX, AxisY, AxisX2, AxisY2 }; } }
        public int BorderWidth { get; set; } = 1;
        public string AlignWithChartArea { get; set; } = "";
        public AreaAlignType AlignType { get; set; }
        public AreaAlignOrientation AlignOrientation { get; set; }

        /// <summary>Lays the chart out again so the axes hold their computed scales.</summary>
        public void ReCalc()
        {
            if (chart != null) chart.LayoutAreas();
        }

        internal IEnumerable<Series> SeriesInArea()
        {
            foreach (Series series in chart.Series)
                if (series.ChartArea == Name && series.Enabled) yield return series;
        }

        /// <summary>Places the plot rectangle and scales every axis from the area's series.</summary>
        internal void Layout(RectangleF areaPixels)
        {
            switchValueAxes = false;
            requireAxes = false;
            foreach (Series series in SeriesInArea())
            {
                ChartTypes.IChartType type = chart.Registry.GetTypeOf(series);
                if (type == null) continue;
                switchValueAxes |= type.SwitchValueAxes;
                requireAxes |= type.RequireAxes;
            }
            plotRectangle = areaPixels;
            if (requireAxes)
            {
                // The margins are fixed pixel amounts capped at a share of the area; for an 800 by
                // 600 area they are 45 left, 25 bottom, 15 right and 10 top. Unlike the control,
                // this stub never measures labels or titles and does not read LabelsAutoFit.
                float left = Math.Min(45, areaPixels.Width * 0.2f), bottom = Math.Min(25, areaPixels.Height * 0.2f);
                float right = Math.Min(15, areaPixels.Width * 0.1f), top = Math.Min(10, areaPixels.Height * 0.1f);
                // An axis on the left without labels needs room only for its line.
                if (!(switchValueAxes ? AxisX : AxisY).LabelStyle.Enabled) left = Math.Min(left, 10);
                plotRectangle = RectangleF.FromLTRB(areaPixels.Left + left, areaPixels.Top + top, areaPixels.Right - right, areaPixels.Bottom - bottom);
            }
            foreach (Axis axis in Axes)
            {
                axis.Scale();
                axis.FillAutoLabels();
                foreach (SubAxis subAxis in axis.SubAxes) subAxis.Scale();
            }
        }
    }

    public class ChartAreaCollection : IEnumerable
    {
        private readonly List<ChartArea> list = new List<ChartArea>();
        private readonly Chart chart;

        internal ChartAreaCollection(Chart chart) { this.chart = chart; }

        public int Count { get { return list.Count; } }
        public ChartArea this[int index] { get { return list[index]; } }
        public ChartArea this[string name] { get { return list[list.FindIndex(a => a.Name == name)]; } }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }

        public ChartArea Add(string name)
        {
            ChartArea area = new ChartArea(name);
            area.chart = chart;
            list.Add(area);
            return area;
        }
    }

    /// <summary>The area's placement in percent of the chart's width and height.</summary>
    public class AreaPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }

        public RectangleF ToRectangleF() { return new RectangleF(X, Y, Width, Height); }
    }

    public class Axis
    {
        private readonly ChartArea area;
        private readonly AxisName name;
        private double minimum = double.NaN, maximum = double.NaN, crossing = double.NaN;
        private double autoMinimum = double.NaN, autoMaximum = double.NaN, autoInterval = double.NaN;

        internal Axis(ChartArea area, AxisName name)
        {
            this.area = area;
            this.name = name;
            LabelStyle = new AxisLabelStyle(this);
            View = new AxisView(this);
            MajorTickMark = new TickMark();
            StripLines = new StripLinesCollection();
            SubAxes = new SubAxisCollection(this);
            CustomLabels = new CustomLabelsCollection();
            TitleFont = Chart.DefaultFont;
        }

        internal ChartArea Area { get { return area; } }
        internal AxisName AxisName { get { return name; } }
        protected virtual string SubAxisName { get { return ""; } }

        /// <summary>NaN means automatic; after layout an automatic limit reads the computed scale.</summary>
        public double Minimum
        {
            get { return double.IsNaN(minimum) ? autoMinimum : minimum; }
            set { minimum = value; }
        }

        public double Maximum
        {
            get { return double.IsNaN(maximum) ? autoMaximum : maximum; }
            set { maximum = value; }
        }

        /// <summary>Where the other axis crosses; automatic is the minimum.</summary>
        public double Crossing
        {
            get { return double.IsNaN(crossing) ? Minimum : crossing; }
            set { crossing = value; }
        }

        public double Interval { get; set; }
        public bool Reverse { get; set; }
        public bool Margin { get; set; } = true;
        public bool StartFromZero { get; set; } = true;
        public bool LabelsAutoFit { get; set; } = true;
        public Font TitleFont { get; set; }
        public AxisLabelStyle LabelStyle { get; private set; }
        public AxisView View { get; private set; }
        public TickMark MajorTickMark { get; private set; }
        public StripLinesCollection StripLines { get; private set; }
        public SubAxisCollection SubAxes { get; private set; }
        public CustomLabelsCollection CustomLabels { get; private set; }

        internal double EffectiveInterval { get { return Interval > 0 ? Interval : autoInterval; } }

        internal bool IsHorizontal
        {
            get { return (name == AxisName.X || name == AxisName.X2) != area.switchValueAxes; }
        }

        /// <summary>Maps an axis value to a pixel of the plot rectangle (y grows downward).</summary>
        public double ValueToPixelPosition(double value)
        {
            RectangleF plot = area.plotRectangle;
            double ratio = (value - Minimum) / (Maximum - Minimum);
            if (IsHorizontal)
                return Reverse ? plot.Right - ratio * plot.Width : plot.Left + ratio * plot.Width;
            return Reverse ? plot.Top + ratio * plot.Height : plot.Bottom - ratio * plot.Height;
        }

        internal void ResetAutoValues()
        {
            autoMinimum = autoMaximum = autoInterval = double.NaN;
        }

        private bool Uses(Series series)
        {
            bool isX = name == AxisName.X || name == AxisName.X2;
            bool secondary = name == AxisName.X2 || name == AxisName.Y2;
            AxisType type = isX ? series.XAxisType : series.YAxisType;
            string subAxis = isX ? series.XSubAxisName : series.YSubAxisName;
            return (type == AxisType.Secondary) == secondary && (subAxis ?? "") == SubAxisName;
        }

        /// <summary>Computes the automatic scale from the values of the series on this axis.</summary>
        internal void Scale()
        {
            bool isX = name == AxisName.X || name == AxisName.X2;
            double min = double.MaxValue, max = double.MinValue;
            bool indexed = false;
            foreach (Series series in area.SeriesInArea())
            {
                if (!Uses(series)) continue;
                if (isX && series.IsIndexed())
                {
                    indexed = true;
                    min = Math.Min(min, 1);
                    max = Math.Max(max, Math.Max(1, series.Points.Count));
                    continue;
                }
                foreach (DataPoint point in series.Points)
                {
                    if (point.Empty) continue;
                    if (isX)
                    {
                        min = Math.Min(min, point.XValue);
                        max = Math.Max(max, point.XValue);
                    }
                    else
                    {
                        foreach (double y in point.YValues)
                        {
                            if (double.IsNaN(y) || double.IsInfinity(y)) continue;
                            min = Math.Min(min, y);
                            max = Math.Max(max, y);
                        }
                    }
                }
            }
            if (min > max)
            {
                Axis primary = this is SubAxis ? ((SubAxis)this).Parent : null;
                if (primary != null)
                {
                    autoMinimum = primary.Minimum; autoMaximum = primary.Maximum; autoInterval = primary.EffectiveInterval;
                    return;
                }
                min = 0;
                max = 100;
            }
            if (!isX && StartFromZero)
            {
                min = Math.Min(min, 0);
                max = Math.Max(max, 0);
            }
            if (!double.IsNaN(minimum)) min = minimum;
            if (!double.IsNaN(maximum)) max = maximum;
            if (max <= min) max = min + 1;
            if (indexed)
            {
                autoInterval = Math.Max(1, NiceInterval(max - min));
                autoMinimum = Margin ? min - 1 : min;
                autoMaximum = Margin ? max + 1 : max;
                return;
            }
            double interval = NiceInterval(max - min);
            double low = Math.Floor(min / interval) * interval;
            double high = Math.Ceiling(max / interval) * interval;
            if (isX && Margin)
            {
                if (low == min) low -= interval;
                if (high == max) high += interval;
            }
            autoMinimum = low;
            autoMaximum = high;
            autoInterval = interval;
        }

        /// <summary>
        /// Makes a label of each point's axis label on a category axis, in place of those of the
        /// last layout; labels added by hand keep the axis to themselves.
        /// </summary>
        internal void FillAutoLabels()
        {
            CustomLabels.RemoveAll(l => l.Auto);
            if ((name != AxisName.X && name != AxisName.X2) || CustomLabels.Count > 0) return;
            foreach (Series series in area.SeriesInArea())
            {
                if (!Uses(series)) continue;
                bool indexed = series.IsIndexed();
                for (int i = 0; i < series.Points.Count; i++)
                {
                    double at = indexed ? i + 1 : series.Points[i].XValue;
                    if (series.Points[i].AxisLabel != "" && !CustomLabels.Exists(l => l.From == at - 0.5))
                        CustomLabels.Add(new CustomLabel { From = at - 0.5, To = at + 0.5, Text = series.Points[i].AxisLabel, Auto = true });
                }
            }
        }

        private static double NiceInterval(double range)
        {
            double raw = range / 5;
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double step = raw / magnitude;
            return (step <= 1 ? 1 : step <= 2 ? 2 : step <= 5 ? 5 : 10) * magnitude;
        }
    }

    public class SubAxis : Axis
    {
        internal SubAxis(Axis parent, string name) : base(parent.Area, parent.AxisName)
        {
            Parent = parent;
            Name = name;
        }

        public string Name { get; private set; }
        internal Axis Parent { get; private set; }
        protected override string SubAxisName { get { return Name; } }
    }

    public class SubAxisCollection : IEnumerable
    {
        private readonly List<SubAxis> list = new List<SubAxis>();
        private readonly Axis parent;

        internal SubAxisCollection(Axis parent) { this.parent = parent; }

        public SubAxis this[string name] { get { return list.Find(a => a.Name == name); } }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }

        public SubAxis Add(string name)
        {
            SubAxis subAxis = new SubAxis(parent, name);
            list.Add(subAxis);
            return subAxis;
        }
    }

    public class AxisLabelStyle
    {
        private readonly Axis axis;

        internal AxisLabelStyle(Axis axis)
        {
            this.axis = axis;
            Font = Chart.DefaultFont;
        }

        public bool Enabled { get; set; } = true;
        public Font Font { get; set; }
        public Color FontColor { get; set; } = Color.Black;
        public string Format { get; set; } = "";
        public bool ShowEndLabels { get; set; } = true;

        /// <summary>The label interval in force: the axis interval, else the computed one.</summary>
        public double Interval { get { return axis.EffectiveInterval; } }
    }

    /// <summary>The visible range of an axis; this stand-in has no zooming.</summary>
    public class AxisView
    {
        private readonly Axis axis;

        internal AxisView(Axis axis) { this.axis = axis; }

        /// <summary>
        /// This is always false in this stub, so GetViewMinimum and GetViewMaximum give the full
        /// axis limits. The control reports its zoom state and the visible range of a zoomed view.
        /// </summary>
        public bool IsZoomed { get { return false; } }
        public double GetViewMinimum() { return axis.Minimum; }
        public double GetViewMaximum() { return axis.Maximum; }
    }

    public class TickMark
    {
        public bool Enabled { get; set; } = true;
    }

    public class CustomLabel
    {
        public double From { get; set; }
        public double To { get; set; }
        public string Text { get; set; }
        // Made by the layout from the points' axis labels.
        internal bool Auto;
    }

    public class CustomLabelsCollection : List<CustomLabel>
    {
        public CustomLabel Add(double from, double to, string text)
        {
            CustomLabel label = new CustomLabel { From = from, To = to, Text = text };
            Add(label);
            return label;
        }
    }

    public class StripLine
    {
        public Font TitleFont { get; set; }
    }

    public class StripLinesCollection : List<StripLine> { }
}
