/*
 * Exposes one chart series' scorecard settings as typed properties, with the designer attributes
 * Description, Category and Bindable on each. Each property keeps its value as a string custom
 * attribute on the series, under a key produced by StringDecoder.Decode. Reads convert that string
 * with Convert, Enum.Parse or a regex, and writes use ToString or string concatenation. Many
 * setters also copy the same string onto every point in the series at that moment, and the
 * Collapsed setter passes its flag to other series in the chart that share the group attribute.
 * Several getters store a default into the series when the key is missing, so reading them changes
 * the series, while the rest return 0, false or a fixed enum member without storing anything.
 */
using System;
using Dundas.Charting.WinControl;
using System.Text.RegularExpressions;
using System.Drawing;
using System.ComponentModel;
using DataPointComparers;
namespace Dundas.Extensions
{
    /// <summary>
    /// Custom attributes for the scorecard
    /// </summary>
    public class ScorecardCustomAttributes: CustomAttributes
    {
        /// <summary>
        /// The chart object to which the series belongs
        /// </summary>
        Chart _ChartObj;

        /// <summary>
        /// The series to which the custom attributes belong
        /// </summary>
        Series _SelectedSeries;

 

        /// <summary>
        /// Default constructor for the ScorecardCustomAttributes class.
        /// </summary>
        /// <param name="chartObj">Chart object to process on</param>
        /// <param name="selectedSeries">Selected series</param>
        public ScorecardCustomAttributes(Chart chartObj, Series selectedSeries)
        {
            // Remember the chart object
            _ChartObj = chartObj;
            // Remember the series associated with the custom attributes
            _SelectedSeries = selectedSeries;

            // Runs after both references are stored. No attribute of the series is touched here:
            // every property below reads or writes the series only when it is accessed.
            AddNewAttributesToPredefinedChartType(selectedSeries);
        }
        /// <summary>
        /// Hook for adding attributes to the predefined chart type; it adds none.
        /// </summary>
        /// <param name="Series">Series object to process on</param>
        private static void AddNewAttributesToPredefinedChartType(Series Series)
        {


        }

        /// <summary>
        /// Enumerated list of special cell styles
        /// </summary>
        public enum CellStyle
        {
            /// <summary>Basic cell</summary>
            Basic,
            /// <summary>Spark area cell</summary>
            SparkArea,
            /// <summary>Spark line cell</summary>
            SparkLine,
            /// <summary>Spark column cell</summary>
            SparkColumn,
            /// <summary>Progress bar cell</summary>
            ProgressBar,
            /// <summary>Bullet graph cell</summary>
            BulletGraph,
        }

        /// <summary>
        /// Enumerated list of label alignments
        /// </summary>
        public enum LabelAlignment
        {
            /// <summary>Align bottom</summary>
            Bottom,
            /// <summary>Align bottom left</summary>
            BottomLeft,
            /// <summary>Align bottom right</summary>
            BottomRight,
            /// <summary>Align center</summary>
            Center,
            /// <summary>Align Left</summary>
            Left,
            /// <summary>Align Right</summary>
            Right,
            /// <summary>Align Top</summary>
            Top,
            /// <summary>Align Top Left</summary>
            TopLeft,
            /// <summary>Align Top right</summary>
            TopRight,
        }

        /// <summary>
        /// The alignment of the labels within a cell (if labelling is enabled, either in the scorecard itself or the series associated with this datapoint
        /// </summary>
        [Description("Sets the position of the element in a cell")]
        [Category("Custom Attributes")]
        [Bindable(true)]
        public LabelAlignment LabelStyle
        {
            // Reads only the series-level attribute, never a point's copy. A point whose own value
            // was changed elsewhere is therefore not reflected here.
            get
            {
                // A missing key and a decoded sentinel string both map to Center, and nothing is
                // written. An unset series therefore reads as Center while its attribute stays
                // absent.
                if (_SelectedSeries[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] == null || _SelectedSeries[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] == StringDecoder.Decode("ᒪᓞᓝᓘ"))
                    return LabelAlignment.Center;
                // Any other text goes through the two-argument Enum.Parse, which is case-sensitive
                // and throws ArgumentException for text that names no member. For example,
                // 'topleft' fails where 'TopLeft' succeeds.
                return (LabelAlignment)System.Enum.Parse(typeof(LabelAlignment), _SelectedSeries[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")]);
            }
            set
            {
                // Stores the enum member name, so TopLeft becomes the text 'TopLeft', which the
                // getter parses back to the same member.
                this._SelectedSeries[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = value.ToString();
                // Gives each point currently in the series the same text as the series. Points
                // added afterwards keep whatever they had until this setter runs again.
                foreach (DataPoint dataPoint in this._SelectedSeries.Points)
                    dataPoint[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = value.ToString();
            }
        }

        /// <summary>
        /// Sets width of the cells in this series.  This can not be applied at the datapoint level as all cells must be the same width.
        /// </summary>
        [Bindable(true)]
        [Description("Sets width of the cells in this series.  This can not be applied at the datapoint level as all cells must be the same width.")]
        [Category("Custom Attributes")]
        public int CellWidth
        {
            get
            {
                // Convert.ToInt32 on a null string returns 0, so an unset width reads as 0.
                // Non-numeric text throws FormatException, and digits beyond the int range throw
                // OverflowException.
                return Convert.ToInt32(_SelectedSeries[StringDecoder.Decode("ᒬᓎᓕᓕᓀᓒᓍᓝᓑ")]);
            }
            set
            {
                // Written on the series only. Unlike LabelStyle, no point receives a copy.
                _SelectedSeries[StringDecoder.Decode("ᒬᓎᓕᓕᓀᓒᓍᓝᓑ")] = value.ToString();
            }
        }

        /// <summary>
        /// Set/Get the Color for special cell types like sparkline and sparkcolumn
        /// </summary>
        [TypeConverter(typeof(Color))]
        [Category("Custom Attributes")]
        [Bindable(true)]
        [Description("Set/Get the Color for special cell types like sparkline and sparkcolumn")]
        public Color SpecialCellColor
        {
            get
            {
                // A missing color is filled with a decoded default string that is stored on the
                // series before parsing. The first read therefore adds an attribute to the series,
                // but not to its points.
                if (_SelectedSeries[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒬᓘᓕᓘᓛ")] == null)
                    _SelectedSeries[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒬᓘᓕᓘᓛ")] = (StringDecoder.Decode("ᒛᒞᒞᒕᒉᒙᒕᒉᒙᒕᒉᒙ"));

                int a, r, g, b;
                Regex expr;
                // The pattern is decoded and compiled into a new Regex on every read. The colour
                // text is then matched against it.
                expr = new Regex(StringDecoder.Decode("ᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒ"));
                // Only the first match is used. If the stored text has no match at all, indexing
                // mc[0] throws ArgumentOutOfRangeException.
                MatchCollection mc = expr.Matches(_SelectedSeries[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒬᓘᓕᓘᓛ")]);
                // Capture groups 1 to 4 are taken in order as alpha, red, green and blue. This
                // order must stay aligned with the order the setter writes the components.
                a = Convert.ToInt32(mc[0].Groups[1].Value);
                r = Convert.ToInt32(mc[0].Groups[2].Value);
                g = Convert.ToInt32(mc[0].Groups[3].Value);
                b = Convert.ToInt32(mc[0].Groups[4].Value);
                // Color.FromArgb throws ArgumentException if any parsed component lies outside 0
                // to 255. For example, a stored alpha of 300 makes this getter fail.
                return Color.FromArgb(a, r, g, b);

            }
            set
            {
                // Writes the components as decimal numbers in A, R, G, B order with a decoded
                // separator between them, so FromArgb(255, 10, 20, 30) is stored as 255, 10, 20
                // and 30 in that order. A named color such as Color.Red comes back as an unnamed
                // ARGB color, which == does not treat as equal to Color.Red.
                this._SelectedSeries[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒬᓘᓕᓘᓛ")] = value.A + StringDecoder.Decode("ᒕᒉ") + value.R + StringDecoder.Decode("ᒕᒉ") + value.G + StringDecoder.Decode("ᒕᒉ") + value.B;
            }
        }

        /// <summary>
        /// Sets the line type used for special cells
        /// </summary>
        [Description("Sets the line type used for special cells")]
        [Category("Custom Attributes")]
        [Bindable(true)]
        public ChartDashStyle SpecialCellLineType
        {
            get
            {
                // A missing key or the decoded sentinel both give Solid, and nothing is stored.
                if (_SelectedSeries[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒵᓒᓗᓎᒽᓢᓙᓎ")] == null || _SelectedSeries[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒵᓒᓗᓎᒽᓢᓙᓎ")] == StringDecoder.Decode("ᒪᓞᓝᓘ"))
                    return ChartDashStyle.Solid;
                // Other text must name a ChartDashStyle member with exact casing, or Enum.Parse
                // throws ArgumentException.
                return (ChartDashStyle)System.Enum.Parse(typeof(ChartDashStyle), _SelectedSeries[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒵᓒᓗᓎᒽᓢᓙᓎ")]);
            }
            set
            {
                // Kept at series level only; points get no copy of the line type.
                this._SelectedSeries[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒵᓒᓗᓎᒽᓢᓙᓎ")] = value.ToString();
            }

        }

        /// <summary>
        /// The width of the pen used to the lines in special cells
        /// </summary>
        [Category("Custom Attributes")]
        [Bindable(true)]
        [Description("The width of the pen used to the lines in special cells")]
        public int SpecialCellLineWidth
        {
            get
            {
                // Unset reads as 0 through Convert.ToInt32 on null. Text that isn't an integer
                // throws FormatException.
                return Convert.ToInt32(_SelectedSeries[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒵᓒᓗᓎᓀᓒᓍᓝᓑ")]);
            }
            set
            {
                // Stored on the series only, as the decimal text of the int.
                this._SelectedSeries[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒵᓒᓗᓎᓀᓒᓍᓝᓑ")] = value.ToString();
            }
        }

        /// <summary>
        /// The padding between a special series in pixels from the cell border
        /// </summary>
        [Description("The padding between a special series in pixels from the cell border")]
        [Category("Custom Attributes")]
        [Bindable(true)]
        public float SpecialCellPadding
        {
            get
            {
                // Convert.ToSingle parses with the current culture, and float.ToString in the
                // setter also formats with it. A value such as 2.5 round-trips only while the
                // culture stays the same, and an unset key reads as 0.
                return Convert.ToSingle(_SelectedSeries[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒹᓊᓍᓍᓒᓗᓐ")]);
            }
            set
            {
                // Series-level only; no point receives the padding.
                this._SelectedSeries[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒹᓊᓍᓍᓒᓗᓐ")] = value.ToString();
            }
        }

        /// <summary>
        /// The start point of the normal band
        /// </summary>
        [Category("Custom Attributes")]
        [Bindable(true)]
        [Description("The start point of the normal band")]
        public float NormalBandStart
        {
            get
            {
                // Unset reads as 0f. Stored text follows the current-culture rules described for
                // SpecialCellPadding.
                return Convert.ToSingle(_SelectedSeries[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᒼᓝᓊᓛᓝ")]);
            }
            set
            {
                // The series gets the culture-formatted float first.
                this._SelectedSeries[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᒼᓝᓊᓛᓝ")] = value.ToString();
                // Each current point then receives the identical string, so the series and its
                // points agree at the moment of the call.
                foreach (DataPoint dataPoint in this._SelectedSeries.Points)
                    dataPoint[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᒼᓝᓊᓛᓝ")] = value.ToString();
            }
        }

        /// <summary>
        /// The width of the normal band
        /// </summary>
        [Category("Custom Attributes")]
        [Bindable(true)]
        [Description("The width of the normal band")]
        public float NormalBandWidth
        {
            get
            {
                // Returns 0f when no width has been stored. Only the series value is consulted.
                return Convert.ToSingle(_SelectedSeries[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᓀᓒᓍᓝᓑ")]);
            }
            set
            {
                // The same string is written to the series here and to each existing point below.
                this._SelectedSeries[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᓀᓒᓍᓝᓑ")] = value.ToString();
                // Points added later keep whatever value they had before this call.
                foreach (DataPoint dataPoint in this._SelectedSeries.Points)
                    dataPoint[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᓀᓒᓍᓝᓑ")] = value.ToString();
            }
        }

        /// <summary>
        /// Set/Get the Color the normal band
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Set/Get the Color the normal band")]
        [TypeConverter(typeof(Color))]
        public Color NormalBandColor
        {
            get
            {
                // Same write-on-read default as SpecialCellColor but with its own decoded default
                // text. Unlike the bullet and progress-bar colors, this property's setter never
                // copies to points.
                if (_SelectedSeries[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᒬᓘᓕᓘᓛ")] == null)
                    _SelectedSeries[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᒬᓘᓕᓘᓛ")] = (StringDecoder.Decode("ᒚᒙᒙᒕᒉᒛᒛᒝᒕᒉᒛᒛᒝᒕᒉᒛᒛᒝ"));
                int a, r, g, b;
                Regex expr;
                expr = new Regex(StringDecoder.Decode("ᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒ"));
                // The first regex match supplies the components. No match makes mc[0] throw
                // ArgumentOutOfRangeException.
                MatchCollection mc = expr.Matches(_SelectedSeries[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᒬᓘᓕᓘᓛ")]);
                a = Convert.ToInt32(mc[0].Groups[1].Value);
                r = Convert.ToInt32(mc[0].Groups[2].Value);
                g = Convert.ToInt32(mc[0].Groups[3].Value);
                b = Convert.ToInt32(mc[0].Groups[4].Value);
                // Components outside 0 to 255 make FromArgb throw ArgumentException.
                return Color.FromArgb(a, r, g, b);
            }
            set
            {
                // The A, R, G, B text goes to the series alone. This keeps the normal band color
                // series-wide, while NormalBandStart and NormalBandWidth are also copied to
                // points.
                this._SelectedSeries[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᒬᓘᓕᓘᓛ")] = value.A + StringDecoder.Decode("ᒕᒉ") + value.R + StringDecoder.Decode("ᒕᒉ") + value.G + StringDecoder.Decode("ᒕᒉ") + value.B;
            }
        }

        /// <summary>
        /// Sets the type of special cell type to use when there are multiple YValues on a datapoint
        /// </summary>
        [Bindable(true)]
        [Description("Sets the type of special cell type to use when there are multiple YValues on a datapoint")]
        [Category("Custom Attributes")]
        public CellStyle CellType
        {
            get
            {
                // Only a missing key gives SparkLine, and it is not stored. Unlike LabelStyle, no
                // sentinel string is checked, so every non-null text is passed to Enum.Parse.
                if (_SelectedSeries[StringDecoder.Decode("ᒬᓎᓕᓕᒽᓢᓙᓎ")] == null)
                    return CellStyle.SparkLine;
                // Text must name a CellStyle member exactly. Renaming a member makes series that
                // stored the old name throw ArgumentException here.
                return (CellStyle)System.Enum.Parse(typeof(CellStyle), _SelectedSeries[StringDecoder.Decode("ᒬᓎᓕᓕᒽᓢᓙᓎ")]);
            }
            set
            {
                // The member name is stored on the series only, so all points of the series share
                // one cell type.
                this._SelectedSeries[StringDecoder.Decode("ᒬᓎᓕᓕᒽᓢᓙᓎ")] = value.ToString();
            }
        }

        /// <summary>
        /// Sets width of the cells in this series.  This can not be applied at the datapoint level as all cells must be the same width.
        /// </summary>
        [Bindable(true)]
        [Description("Sets width of the cells in this series.  This can not be applied at the datapoint level as all cells must be the same width.")]
        [Category("Custom Attributes")]
        public float SparkColumnPointWidth
        {
            get
            {
                // A missing width is filled with a decoded default stored on the series. That
                // default is then parsed exactly like a value written by the setter.
                if (_SelectedSeries[StringDecoder.Decode("ᒼᓙᓊᓛᓔᒬᓘᓕᓞᓖᓗᒹᓘᓒᓗᓝᓀᓒᓍᓝᓑ")] == null)
                    _SelectedSeries[StringDecoder.Decode("ᒼᓙᓊᓛᓔᒬᓘᓕᓞᓖᓗᒹᓘᓒᓗᓝᓀᓒᓍᓝᓑ")] = (StringDecoder.Decode("ᒙᒗᒡ"));
                // Parsed with the current culture, so the stored text must match that culture's
                // decimal format or FormatException is thrown.
                return Convert.ToSingle(_SelectedSeries[StringDecoder.Decode("ᒼᓙᓊᓛᓔᒬᓘᓕᓞᓖᓗᒹᓘᓒᓗᓝᓀᓒᓍᓝᓑ")]);
            }
            set
            {
                // Series-level only, formatted with the current culture.
                this._SelectedSeries[StringDecoder.Decode("ᒼᓙᓊᓛᓔᒬᓘᓕᓞᓖᓗᒹᓘᓒᓗᓝᓀᓒᓍᓝᓑ")] = value.ToString();
            }
        }

        /// <summary>
        /// Set/Get the Color of the first bullet graph range
        /// </summary>
        [Bindable(true)]
        [Description("Set/Get the Color of the first bullet graph range")]
        [TypeConverter(typeof(Color))]
        [Category("Custom Attributes")]
        public Color BulletRangeColor1
        {
            get
            {
                // First read of a missing color stores a decoded default on the series only. The
                // series' points don't receive this default.
                if (_SelectedSeries[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒚ")] == null)
                    _SelectedSeries[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒚ")] = (StringDecoder.Decode("ᒛᒞᒞᒕᒉᒚᒜᒟᒕᒉᒚᒟᒡᒕᒉᒚᒟᒙ"));
                int a, r, g, b;
                Regex expr;
                expr = new Regex(StringDecoder.Decode("ᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒ"));
                // Parsed with the same regex as every other color property here. The first match's
                // groups 1 to 4 become A, R, G and B.
                MatchCollection mc = expr.Matches(_SelectedSeries[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒚ")]);
                a = Convert.ToInt32(mc[0].Groups[1].Value);
                r = Convert.ToInt32(mc[0].Groups[2].Value);
                g = Convert.ToInt32(mc[0].Groups[3].Value);
                b = Convert.ToInt32(mc[0].Groups[4].Value);
                // Throws ArgumentException if any parsed component is outside the byte range.
                return Color.FromArgb(a, r, g, b);
            }
            set
            {
                // Stores A, R, G, B as decimal text joined by the decoded separator.
                this._SelectedSeries[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒚ")] = value.A + StringDecoder.Decode("ᒕᒉ") + value.R + StringDecoder.Decode("ᒕᒉ") + value.G + StringDecoder.Decode("ᒕᒉ") + value.B;
                // Every point present now gets the same composite string. Unlike the getter's
                // default, the setter reaches the points too.
                foreach (DataPoint dataPoint in this._SelectedSeries.Points)
                    dataPoint[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒚ")] = value.A + StringDecoder.Decode("ᒕᒉ") + value.R + StringDecoder.Decode("ᒕᒉ") + value.G + StringDecoder.Decode("ᒕᒉ") + value.B;
            }
        }

        /// <summary>
        /// Set/Get the Color of the second bullet graph range
        /// </summary>
        [Bindable(true)]
        [Description("Set/Get the Color of the second bullet graph range")]
        [TypeConverter(typeof(Color))]
        [Category("Custom Attributes")]
        public Color BulletRangeColor2
        {
            get
            {
                // Missing key: a decoded default is stored on the series before parsing, so
                // reading alters the series.
                if (_SelectedSeries[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒛ")] == null)
                    _SelectedSeries[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒛ")] = (StringDecoder.Decode("ᒛᒛᒞᒕᒉᒛᒛᒝᒕᒉᒛᒜᒟᒕᒉᒛᒜᒛ"));
                int a, r, g, b;
                Regex expr;
                expr = new Regex(StringDecoder.Decode("ᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒ"));
                // No match in the stored text makes mc[0] throw ArgumentOutOfRangeException.
                MatchCollection mc = expr.Matches(_SelectedSeries[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒛ")]);
                a = Convert.ToInt32(mc[0].Groups[1].Value);
                r = Convert.ToInt32(mc[0].Groups[2].Value);
                g = Convert.ToInt32(mc[0].Groups[3].Value);
                b = Convert.ToInt32(mc[0].Groups[4].Value);
                return Color.FromArgb(a, r, g, b);
            }
            set
            {
                // The series text is built in A, R, G, B order, matching the getter's group order.
                this._SelectedSeries[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒛ")] = value.A + StringDecoder.Decode("ᒕᒉ") + value.R + StringDecoder.Decode("ᒕᒉ") + value.G + StringDecoder.Decode("ᒕᒉ") + value.B;
                // Each current point receives an identical copy of the series text.
                foreach (DataPoint dataPoint in this._SelectedSeries.Points)
                    dataPoint[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒛ")] = value.A + StringDecoder.Decode("ᒕᒉ") + value.R + StringDecoder.Decode("ᒕᒉ") + value.G + StringDecoder.Decode("ᒕᒉ") + value.B;
            }
        }



        /// <summary>
        /// Set/Get the Color of the third bullet graph range
        /// </summary>
        [TypeConverter(typeof(Color))]
        [Description("Set/Get the Color of the third bullet graph range")]
        [Category("Custom Attributes")]
        [Bindable(true)]
        public Color BulletRangeColor3
        {
            get
            {
                // Write-on-read default again, with a default text distinct from the other two
                // range colors.
                if (_SelectedSeries[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒜ")] == null)
                    _SelectedSeries[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒜ")] = (StringDecoder.Decode("ᒛᒞᒞᒕᒉᒛᒙᒙᒕᒉᒛᒚᒟᒕᒉᒛᒙᒡ"));
                int a, r, g, b;
                Regex expr;
                expr = new Regex(StringDecoder.Decode("ᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒ"));
                // Groups 1 to 4 of the first match map to alpha, red, green and blue in that
                // order.
                MatchCollection mc = expr.Matches(_SelectedSeries[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒜ")]);
                a = Convert.ToInt32(mc[0].Groups[1].Value);
                r = Convert.ToInt32(mc[0].Groups[2].Value);
                g = Convert.ToInt32(mc[0].Groups[3].Value);
                b = Convert.ToInt32(mc[0].Groups[4].Value);
                return Color.FromArgb(a, r, g, b);
            }
            set
            {
                // For example, a color with A=255, R=0, G=128, B=64 is stored as 255, 0, 128 and
                // 64 joined by the separator.
                this._SelectedSeries[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒜ")] = value.A + StringDecoder.Decode("ᒕᒉ") + value.R + StringDecoder.Decode("ᒕᒉ") + value.G + StringDecoder.Decode("ᒕᒉ") + value.B;
                // The loop gives that text to each existing point as well.
                foreach (DataPoint dataPoint in this._SelectedSeries.Points)
                    dataPoint[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒜ")] = value.A + StringDecoder.Decode("ᒕᒉ") + value.R + StringDecoder.Decode("ᒕᒉ") + value.G + StringDecoder.Decode("ᒕᒉ") + value.B;
            }
        }

        /// <summary>
        /// The percentage of the bulletgraph before the first color change
        /// </summary>
        [Category("Custom Attributes")]
        [Bindable(true)]
        [Description("The percentage of the bulletgraph before the first color change")]
        public float BulletRangeStop1
        {
            get
            {
                // Unset reads as 0f; there is no stored default for this value.
                return Convert.ToSingle(_SelectedSeries[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒼᓝᓘᓙᒚ")]);
            }
            set
            {
                // Culture-formatted float on the series.
                this._SelectedSeries[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒼᓝᓘᓙᒚ")] = value.ToString();
                // Same string on each point present now.
                foreach (DataPoint dataPoint in this._SelectedSeries.Points)
                    dataPoint[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒼᓝᓘᓙᒚ")] = value.ToString();
            }
        }

        /// <summary>
        /// The percentage of the bulletgraph before the second color change
        /// </summary>
        [Category("Custom Attributes")]
        [Bindable(true)]
        [Description("The percentage of the bulletgraph before the second color change")]
        public float BulletRangeStop2
        {
            get
            {
                // Returns 0f if unset. No ordering against BulletRangeStop1 is enforced here.
                return Convert.ToSingle(_SelectedSeries[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒼᓝᓘᓙᒛ")]);
            }
            set
            {
                // Neither this setter nor BulletRangeStop1 checks the two stops against each
                // other, so any float is stored as given.
                this._SelectedSeries[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒼᓝᓘᓙᒛ")] = value.ToString();
                // The value is copied to each current point.
                foreach (DataPoint dataPoint in this._SelectedSeries.Points)
                    dataPoint[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒼᓝᓘᓙᒛ")] = value.ToString();
            }
        }

        /// <summary>
        /// The maximum value on the scale for the bulletgraph
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("The maximum value on the scale for the bulletgraph")]
        public float BulletGraphMax
        {
            get
            {
                // Unset reads as 0f. No check relates this to the range stops.
                return Convert.ToSingle(_SelectedSeries[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒰᓛᓊᓙᓑᒶᓊᓡ")]);
            }
            set
            {
                // The series and, in the loop below, every current point receive the same text.
                this._SelectedSeries[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒰᓛᓊᓙᓑᒶᓊᓡ")] = value.ToString();
                foreach (DataPoint dataPoint in this._SelectedSeries.Points)
                    dataPoint[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒰᓛᓊᓙᓑᒶᓊᓡ")] = value.ToString();
            }
        }

        /// <summary>
        /// Enable/Disable the labels on the bullet graph
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Enable/Disable the labels on the bullet graph")]
        public bool BulletGraphLabels
        {
            get
            {
                // Convert.ToBoolean on null returns false. It accepts 'True' or 'False' in any
                // letter case with surrounding whitespace, and throws FormatException for other
                // text.
                return Convert.ToBoolean(_SelectedSeries[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒰᓛᓊᓙᓑᒵᓊᓋᓎᓕᓜ")]);
            }
            set
            {
                // bool.ToString writes 'True' or 'False', which the getter parses back.
                this._SelectedSeries[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒰᓛᓊᓙᓑᒵᓊᓋᓎᓕᓜ")] = value.ToString();
                foreach (DataPoint dataPoint in this._SelectedSeries.Points)
                    dataPoint[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒰᓛᓊᓙᓑᒵᓊᓋᓎᓕᓜ")] = value.ToString();
            }
        }

        /// <summary>
        /// Label format string used for bullet graph labels
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Label format string used for bullet graph labels")]
        public string BulletLabelFormat
        {
            get
            {
                // Returns the raw stored string with no conversion and no default.
                return this._SelectedSeries[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒵᓊᓋᓎᓕᒯᓘᓛᓖᓊᓝ")];
            }
            set
            {
                // The string is stored unchanged on the series, and below on each current point.
                this._SelectedSeries[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒵᓊᓋᓎᓕᒯᓘᓛᓖᓊᓝ")] = value;
                foreach (DataPoint dataPoint in this._SelectedSeries.Points)
                    dataPoint[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒵᓊᓋᓎᓕᒯᓘᓛᓖᓊᓝ")] = value;
            }
        }

        /// <summary>
        /// Set/Get the group for which this series belongs.
        /// </summary>
        [TypeConverter(typeof(string))]
        [Category("Custom Attributes")]
        [Description("Set/Get the group for which this series belongs.")]
        [Bindable(true)]
        public string GroupName
        {
            get
            {
                // A missing group is replaced by a decoded default stored on the series. Every
                // read after the first then finds a value.
                if (_SelectedSeries[StringDecoder.Decode("ᒰᓛᓘᓞᓙᒷᓊᓖᓎ")] == null)
                    _SelectedSeries[StringDecoder.Decode("ᒰᓛᓘᓞᓙᒷᓊᓖᓎ")] = StringDecoder.Decode("ᒪ");
                // Returns whatever is stored, either the default just written or a value set
                // earlier.
                return _SelectedSeries[StringDecoder.Decode("ᒰᓛᓘᓞᓙᒷᓊᓖᓎ")];
            }
            set
            {
                // The Collapsed setter compares this key across series. Changing it changes which
                // series follow a later Collapsed change.
                this._SelectedSeries[StringDecoder.Decode("ᒰᓛᓘᓞᓙᒷᓊᓖᓎ")] = value;
            }
        }

        /// <summary>
        /// Enable/Disable groupd collapsing.  All Series in a group that should be collapsible needs to have this property set.
        /// </summary>
        [Category("Custom Attributes")]
        [Description("Enable/Disable groupd collapsing.  All Series in a group that should be collapsible needs to have this property set.")]
        [Bindable(true)]
        [TypeConverter(typeof(bool))]
        public bool GroupCollapsible
        {
            get
            {
                // A missing key is filled with a decoded default on the series before parsing.
                if (_SelectedSeries[StringDecoder.Decode("ᒰᓛᓘᓞᓙᒬᓘᓕᓕᓊᓙᓜᓒᓋᓕᓎ")] == null)
                    _SelectedSeries[StringDecoder.Decode("ᒰᓛᓘᓞᓙᒬᓘᓕᓕᓊᓙᓜᓒᓋᓕᓎ")] = StringDecoder.Decode("ᒯᓊᓕᓜᓎ");
                // The stored text must be a boolean word that Convert.ToBoolean accepts, or
                // FormatException is thrown.
                return Convert.ToBoolean(_SelectedSeries[StringDecoder.Decode("ᒰᓛᓘᓞᓙᒬᓘᓕᓕᓊᓙᓜᓒᓋᓕᓎ")]);
            }
            set
            {
                // Stored on the series only, as 'True' or 'False'.
                this._SelectedSeries[StringDecoder.Decode("ᒰᓛᓘᓞᓙᒬᓘᓕᓕᓊᓙᓜᓒᓋᓕᓎ")] = value.ToString();
            }
        }

        /// <summary>
        /// Set/Get the first color of the progress bar
        /// </summary>
        [Description("Set/Get the first color of the progress bar")]
        [TypeConverter(typeof(Color))]
        [Category("Custom Attributes")]
        [Bindable(true)]
        public Color ProgressBarColor1
        {
            get
            {
                // First read of a missing color stores a decoded default on the series only.
                if (_SelectedSeries[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒚ")] == null)
                    _SelectedSeries[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒚ")] = (StringDecoder.Decode("ᒛᒞᒞᒕᒉᒛᒚᒡᒕᒉᒛᒝᒠᒕᒉᒛᒚᒢ"));
                int a, r, g, b;
                Regex expr;
                expr = new Regex(StringDecoder.Decode("ᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒ"));
                // The first regex match's groups 1 to 4 give A, R, G and B. No match throws
                // ArgumentOutOfRangeException.
                MatchCollection mc = expr.Matches(_SelectedSeries[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒚ")]);
                a = Convert.ToInt32(mc[0].Groups[1].Value);
                r = Convert.ToInt32(mc[0].Groups[2].Value);
                g = Convert.ToInt32(mc[0].Groups[3].Value);
                b = Convert.ToInt32(mc[0].Groups[4].Value);
                return Color.FromArgb(a, r, g, b);
            }
            set
            {
                // Stores the four components in A, R, G, B order.
                this._SelectedSeries[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒚ")] = value.A + StringDecoder.Decode("ᒕᒉ") + value.R + StringDecoder.Decode("ᒕᒉ") + value.G + StringDecoder.Decode("ᒕᒉ") + value.B;
                // Each current point gets the same text as the series.
                foreach (DataPoint dataPoint in this._SelectedSeries.Points)
                    dataPoint[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒚ")] = value.A + StringDecoder.Decode("ᒕᒉ") + value.R + StringDecoder.Decode("ᒕᒉ") + value.G + StringDecoder.Decode("ᒕᒉ") + value.B;
            }
        }

        /// <summary>
        /// Set/Get the second color of the progress bar
        /// </summary>
        [Category("Custom Attributes")]
        [TypeConverter(typeof(Color))]
        [Bindable(true)]
        [Description("Set/Get the second color of the progress bar")]
        public Color ProgressBarColor2
        {
            get
            {
                // Same write-on-read default rule, with this color's own default text.
                if (_SelectedSeries[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒛ")] == null)
                    _SelectedSeries[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒛ")] = (StringDecoder.Decode("ᒛᒞᒞᒕᒉᒚᒠᒝᒕᒉᒛᒝᒠᒕᒉᒚᒡᒟ"));
                int a, r, g, b;
                Regex expr;
                expr = new Regex(StringDecoder.Decode("ᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒ"));
                // Parsed the same way as the other four progress-bar colors.
                MatchCollection mc = expr.Matches(_SelectedSeries[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒛ")]);
                a = Convert.ToInt32(mc[0].Groups[1].Value);
                r = Convert.ToInt32(mc[0].Groups[2].Value);
                g = Convert.ToInt32(mc[0].Groups[3].Value);
                b = Convert.ToInt32(mc[0].Groups[4].Value);
                return Color.FromArgb(a, r, g, b);
            }
            set
            {
                // A, R, G, B joined by the decoded separator.
                this._SelectedSeries[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒛ")] = value.A + StringDecoder.Decode("ᒕᒉ") + value.R + StringDecoder.Decode("ᒕᒉ") + value.G + StringDecoder.Decode("ᒕᒉ") + value.B;
                // Copied to each point in the series right now.
                foreach (DataPoint dataPoint in this._SelectedSeries.Points)
                    dataPoint[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒛ")] = value.A + StringDecoder.Decode("ᒕᒉ") + value.R + StringDecoder.Decode("ᒕᒉ") + value.G + StringDecoder.Decode("ᒕᒉ") + value.B;
            }
        }

        /// <summary>
        /// Set/Get the third color of the progress bar
        /// </summary>
        [Bindable(true)]
        [TypeConverter(typeof(Color))]
        [Category("Custom Attributes")]
        [Description("Set/Get the third color of the progress bar")]
        public Color ProgressBarColor3
        {
            get
            {
                // A missing value is replaced on the series by a decoded default.
                if (_SelectedSeries[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒜ")] == null)
                    _SelectedSeries[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒜ")] = (StringDecoder.Decode("ᒛᒞᒞᒕᒉᒚᒜᒙᒕᒉᒛᒝᒡᒕᒉᒚᒞᒝ"));
                int a, r, g, b;
                Regex expr;
                expr = new Regex(StringDecoder.Decode("ᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒ"));
                // Groups 1 to 4 of the first match supply the components.
                MatchCollection mc = expr.Matches(_SelectedSeries[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒜ")]);
                a = Convert.ToInt32(mc[0].Groups[1].Value);
                r = Convert.ToInt32(mc[0].Groups[2].Value);
                g = Convert.ToInt32(mc[0].Groups[3].Value);
                b = Convert.ToInt32(mc[0].Groups[4].Value);
                return Color.FromArgb(a, r, g, b);
            }
            set
            {
                // Series text in A, R, G, B order.
                this._SelectedSeries[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒜ")] = value.A + StringDecoder.Decode("ᒕᒉ") + value.R + StringDecoder.Decode("ᒕᒉ") + value.G + StringDecoder.Decode("ᒕᒉ") + value.B;
                // Points receive identical text.
                foreach (DataPoint dataPoint in this._SelectedSeries.Points)
                    dataPoint[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒜ")] = value.A + StringDecoder.Decode("ᒕᒉ") + value.R + StringDecoder.Decode("ᒕᒉ") + value.G + StringDecoder.Decode("ᒕᒉ") + value.B;
            }
        }

        /// <summary>
        /// Set/Get the fourth color of the progress bar
        /// </summary>
        [TypeConverter(typeof(Color))]
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Set/Get the fourth color of the progress bar")]
        public Color ProgressBarColor4
        {
            get
            {
                // A missing key stores this color's decoded default before parsing.
                if (_SelectedSeries[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒝ")] == null)
                    _SelectedSeries[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒝ")] = (StringDecoder.Decode("ᒛᒞᒞᒕᒉᒜᒝᒕᒉᒚᒠᒞᒕᒉᒟᒜ"));
                int a, r, g, b;
                Regex expr;
                expr = new Regex(StringDecoder.Decode("ᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒ"));
                // No match makes mc[0] throw. Components outside 0 to 255 make FromArgb throw.
                MatchCollection mc = expr.Matches(_SelectedSeries[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒝ")]);
                a = Convert.ToInt32(mc[0].Groups[1].Value);
                r = Convert.ToInt32(mc[0].Groups[2].Value);
                g = Convert.ToInt32(mc[0].Groups[3].Value);
                b = Convert.ToInt32(mc[0].Groups[4].Value);
                return Color.FromArgb(a, r, g, b);
            }
            set
            {
                // Series text written as four decimal components.
                this._SelectedSeries[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒝ")] = value.A + StringDecoder.Decode("ᒕᒉ") + value.R + StringDecoder.Decode("ᒕᒉ") + value.G + StringDecoder.Decode("ᒕᒉ") + value.B;
                // Each existing point gets the same text.
                foreach (DataPoint dataPoint in this._SelectedSeries.Points)
                    dataPoint[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒝ")] = value.A + StringDecoder.Decode("ᒕᒉ") + value.R + StringDecoder.Decode("ᒕᒉ") + value.G + StringDecoder.Decode("ᒕᒉ") + value.B;
            }
        }

        /// <summary>
        /// Set/Get the fifth color of the progress bar
        /// </summary>
        [Description("Set/Get the fifth color of the progress bar")]
        [TypeConverter(typeof(Color))]
        [Bindable(true)]
        [Category("Custom Attributes")]
        public Color ProgressBarColor5
        {
            get
            {
                // The last of the five progress-bar colors follows the same write-on-read default
                // rule.
                if (_SelectedSeries[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒞ")] == null)
                    _SelectedSeries[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒞ")] = (StringDecoder.Decode("ᒛᒞᒞᒕᒉᒛᒠᒕᒉᒛᒙᒠᒕᒉᒞᒠ"));
                int a, r, g, b;
                Regex expr;
                expr = new Regex(StringDecoder.Decode("ᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒ"));
                // Parsed with the shared regex pattern; only the first match counts.
                MatchCollection mc = expr.Matches(_SelectedSeries[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒞ")]);
                a = Convert.ToInt32(mc[0].Groups[1].Value);
                r = Convert.ToInt32(mc[0].Groups[2].Value);
                g = Convert.ToInt32(mc[0].Groups[3].Value);
                b = Convert.ToInt32(mc[0].Groups[4].Value);
                return Color.FromArgb(a, r, g, b);
            }
            set
            {
                // Stores A, R, G, B on the series.
                this._SelectedSeries[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒞ")] = value.A + StringDecoder.Decode("ᒕᒉ") + value.R + StringDecoder.Decode("ᒕᒉ") + value.G + StringDecoder.Decode("ᒕᒉ") + value.B;
                // Each point present now receives a copy.
                foreach (DataPoint dataPoint in this._SelectedSeries.Points)
                    dataPoint[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒞ")] = value.A + StringDecoder.Decode("ᒕᒉ") + value.R + StringDecoder.Decode("ᒕᒉ") + value.G + StringDecoder.Decode("ᒕᒉ") + value.B;
            }
        }

        /// <summary>
        /// The height of the title series (if enabled)
        /// </summary>
        [Description("The height of the title series (if enabled)")]
        [Bindable(true)]
        [Category("Custom Attributes")]
        public int TitleCellHeight
        {
            get
            {
                // Unset reads as 0 through Convert.ToInt32 on null.
                return Convert.ToInt32(_SelectedSeries[StringDecoder.Decode("ᒽᓒᓝᓕᓎᒬᓎᓕᓕᒱᓎᓒᓐᓑᓝ")]);
            }
            set
            {
                // Series-level only.
                this._SelectedSeries[StringDecoder.Decode("ᒽᓒᓝᓕᓎᒬᓎᓕᓕᒱᓎᓒᓐᓑᓝ")] = value.ToString();
            }
        }
        /// <summary>
        /// Sets the position of the title text in a cell
        /// </summary>
        [Bindable(true)]
        [Description("Sets the position of the title text in a cell")]
        [Category("Custom Attributes")]
        public LabelAlignment TitleLabelStyle
        {
            get
            {
                // Same null-or-sentinel rule as LabelStyle, giving Center, but under its own key.
                // The two alignments are stored independently.
                if (_SelectedSeries[StringDecoder.Decode("ᒽᓒᓝᓕᓎᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] == null || _SelectedSeries[StringDecoder.Decode("ᒽᓒᓝᓕᓎᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] == StringDecoder.Decode("ᒪᓞᓝᓘ"))
                    return LabelAlignment.Center;
                // Text must name a LabelAlignment member exactly, or ArgumentException is thrown.
                return (LabelAlignment)System.Enum.Parse(typeof(LabelAlignment), _SelectedSeries[StringDecoder.Decode("ᒽᓒᓝᓕᓎᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")]);
            }
            set
            {
                // Unlike LabelStyle, this setter writes the series only and leaves points
                // untouched.
                this._SelectedSeries[StringDecoder.Decode("ᒽᓒᓝᓕᓎᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = value.ToString();
            }
        }

        /// <summary>
        /// Enable/Disable the resizing of fonts in order to fit in a given cell
        /// </summary>
        [Bindable(true)]
        [Description("Enable/Disable the resizing of fonts in order to fit in a given cell")]
        [Category("Custom Attributes")]
        public bool LabelsAutoFit
        {
            get
            {
                // Unset reads as false, so auto-fit is off until it is written.
                return Convert.ToBoolean(_SelectedSeries[StringDecoder.Decode("ᒵᓊᓋᓎᓕᓜᒪᓞᓝᓘᒯᓒᓝ")]);
            }
            set
            {
                // Stored on the series only, as 'True' or 'False'.
                this._SelectedSeries[StringDecoder.Decode("ᒵᓊᓋᓎᓕᓜᒪᓞᓝᓘᒯᓒᓝ")] = value.ToString();
            }
        }

        /// <summary>
        /// Offset position of the collapsible icon
        /// </summary>
        [Category("Custom Attributes")]
        [Description("Offset position of the collapsible icon")]
        [Bindable(true)]
        public int CollapseIconOffset
        {
            get
            {
                // Unset reads as 0. Negative values parse normally.
                return Convert.ToInt32(_SelectedSeries[StringDecoder.Decode("ᒬᓘᓕᓕᓊᓙᓜᓎᒲᓌᓘᓗᒸᓏᓏᓜᓎᓝ")]);
            }
            set
            {
                // Series-level only.
                this._SelectedSeries[StringDecoder.Decode("ᒬᓘᓕᓕᓊᓙᓜᓎᒲᓌᓘᓗᒸᓏᓏᓜᓎᓝ")] = value.ToString();
            }
        }

        /// <summary>
        /// Show/Hide selected border
        /// </summary>
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Show/Hide selected border")]
        public bool Selected
        {
            get
            {
                // Reads the series flag only; the per-point copies written below are not
                // consulted.
                return Convert.ToBoolean(_SelectedSeries[StringDecoder.Decode("ᒼᓎᓕᓎᓌᓝᓎᓍ")]);
            }
            set
            {
                // The series receives bool.ToString, that is 'True' or 'False'.
                this._SelectedSeries[StringDecoder.Decode("ᒼᓎᓕᓎᓌᓝᓎᓍ")] = value.ToString();
                // Points receive one of two decoded strings chosen by the flag, rather than
                // value.ToString as the series does.
                foreach (DataPoint dataPoint in this._SelectedSeries.Points)
                    dataPoint[StringDecoder.Decode("ᒼᓎᓕᓎᓌᓝᓎᓍ")] = value == true ? StringDecoder.Decode("ᒽᓛᓞᓎ") : StringDecoder.Decode("ᒯᓊᓕᓜᓎ");
            }
        }

        /// <summary>
        /// Enable/Disable collapsing of the Series onto the title
        /// </summary>
        [Description("Enable/Disable collapsing of the Series onto the title")]
        [Bindable(true)]
        [Category("Custom Attributes")]
        public bool Collapsed
        {
            get
            {
                // Unset reads as false.
                return Convert.ToBoolean(_SelectedSeries[StringDecoder.Decode("ᒬᓘᓕᓕᓊᓙᓜᓎᓍ")]);
            }
            set
            {
                // The series' own flag is written before the other series are visited.
                this._SelectedSeries[StringDecoder.Decode("ᒬᓘᓕᓕᓊᓙᓜᓎᓍ")] = value.ToString();
                // This is the only use of the stored chart reference. The loop visits every series
                // in that chart, including ones in other groups, and skips all but those matching
                // below.
                foreach (Series series in this._ChartObj.Series)
                {
                    // The group key is read straight from the indexer rather than through
                    // GroupName, so no default is stored. Two series that both lack the key
                    // compare null == null and count as one group. String == compares by value, so
                    // group names match case-sensitively.
                    if (series != this._SelectedSeries && _SelectedSeries[StringDecoder.Decode("ᒰᓛᓘᓞᓙᒷᓊᓖᓎ")] == series[StringDecoder.Decode("ᒰᓛᓘᓞᓙᒷᓊᓖᓎ")])
                        series[StringDecoder.Decode("ᒬᓘᓕᓕᓊᓙᓜᓎᓍ")] = value == true ? StringDecoder.Decode("ᒽᓛᓞᓎ") : StringDecoder.Decode("ᒯᓊᓕᓜᓎ");
                }
            }
        }
    }
}
