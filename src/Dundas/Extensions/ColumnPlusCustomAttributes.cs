using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using System.Drawing;

namespace Dundas.Extensions
{
    /// <summary>
    /// ColumnPlus Series Custom Attributes
    /// </summary>
    public class ColumnPlusCustomAttributes : CustomAttributes
    {
        #region Private Fields

        private Chart m_ChartObject = null;
        private Series m_SelectedSeries = null;
        #endregion//Private Fields

        #region Constructors
        /// <summary>
        /// ColumnPlus Series Attributes contructors. 
        /// </summary>
        /// <param name="selectedSeries">Pass in instance of selected series to change attributes for.</param>
        /// <param name="chartObj">Pass in the instance of the current chart to update.</param>
        public ColumnPlusCustomAttributes(Chart chartObj, Series selectedSeries)
        {
            // Both references are held rather than copied, so every setter below writes straight
            // into the live series.
            this.m_ChartObject = chartObj;
            this.m_SelectedSeries = selectedSeries;
            // Runs after the fields are set and before any property is read. The property grid
            // reads every getter as soon as this object is shown.
            SetDefaultValues(selectedSeries);
        }
        #endregion//Constructors

        #region Methods
        /// <summary>
        /// Fills only the five keys whose getters would otherwise fail or read as unset. Enum.Parse
        /// throws on a null string, so the three enum-backed keys and ComicBookStyle must hold a
        /// name before their getters run. Existing values are kept, so a series reopened in the
        /// grid keeps its earlier choices.
        /// </summary>
        private static void SetDefaultValues(Series ser)
        {
            // Only a missing key is replaced. A key that holds text that is not an enum name is
            // left as it is, and its getter will still throw.
            if (ser["EmptyPointValue"] == null)
            {
                ser["EmptyPointValue"] = "Average";
            }
            if (ser["LabelStyle"] == null)
            {
                ser["LabelStyle"] = "Top";
            }
            if (ser["DrawingStyle"] == null)
            {
                ser["DrawingStyle"] = "Edged";
            }
            if (ser["ComicBookStyle"] == null)
            {
                ser["ComicBookStyle"] = "Style1";
            }
            // The text "false" reads back through Convert.ToBoolean the same as the "False"
            // written by the setter, because that parse ignores case.
            if (ser["Saturate"] == null)
            {
                ser["Saturate"] = "false";
            }
        }

        #endregion//Methods

        #region Attributes

        /// <summary>
        /// Gets or sets the value to be used for Empty Points. 
        /// Average/Zero.
        /// </summary>
        [Category("Custom Attributes"),
        Description("The value to be used for Empty Points."),
        TypeConverter("ColumnEmptyPointValue"),
        Bindable(true)]
        public ChartExEmptyPointValue EmptyPointValue
        {
            get
            {
                // Enum.Parse is case sensitive here, so the stored text must match a member name
                // exactly, such as "Average". Text that was set on the series outside this class
                // in another casing throws ArgumentException.
                ChartExEmptyPointValue val = (ChartExEmptyPointValue)Enum.Parse
                   (typeof(ChartExEmptyPointValue), this.m_SelectedSeries["EmptyPointValue"]);
                return val;
            }

            set
            {
                // The enum's ToString gives the member name, which is the form the getter parses
                // back, so a set followed by a get returns the same value.
                this.m_SelectedSeries["EmptyPointValue"] = value.ToString();
            }
        }

        /// <summary>
        /// The data point label position.
        /// </summary>
        [TypeConverter("ColumnLabelStyle"),
        Description("The data point label position."),
        Category("Custom Attributes"),
        Bindable(true)]
        public ChartExLabelStyle LabelStyle
        {
            get
            {
                // Throws if the stored text is not a ChartExLabelStyle name. SetDefaultValues only
                // ensures the key is not null.
                ChartExLabelStyle val = (ChartExLabelStyle)Enum.Parse
                   (typeof(ChartExLabelStyle), this.m_SelectedSeries["LabelStyle"]);
                return val;
            }

            set
            {
                this.m_SelectedSeries["LabelStyle"] = value.ToString();
            }
        }
        /// <summary>
        /// The drawing style used to draw the columns.
        /// </summary>
        [Description("The drawing style used to draw the columns."),
        TypeConverter("ColumnEmptyPointValue"),
        Category("Custom Attributes"),
        Bindable(true)]
        public ChartExDrawingStyle DrawingStyle
        {
            get
            {
                // Same rule as the other enum getters: the stored text must be a
                // ChartExDrawingStyle member name.
                ChartExDrawingStyle val = (ChartExDrawingStyle)Enum.Parse
                   (typeof(ChartExDrawingStyle), this.m_SelectedSeries["DrawingStyle"]);
                return val;
            }

            set
            {
                this.m_SelectedSeries["DrawingStyle"] = value.ToString();
            }
        }

        /// <summary>
        /// Offsets the column horizontally by the specified number of pixels.
        /// </summary>
        [Category("Custom Attributes"),
        Description("Offsets the column horizontally by the specified number of pixels."),
        TypeConverter(typeof(float)),
        Bindable(true)]
        public double ColumnOffset
        {
            get
            {
                // No default is seeded for this key. Convert.ToSingle returns 0 for a null string,
                // so an unset offset shows as 0. The value goes through float, so a double set
                // here can read back with less precision.
                return Convert.ToSingle(m_SelectedSeries["ColumnOffset"]);
            }

            set
            {
                // Written with the current culture's number format. The getter's Convert also uses
                // the current culture, so both must run under the same culture. For example, 1.5
                // is written as "1,5" under a comma-decimal culture.
                this.m_SelectedSeries["ColumnOffset"] = value.ToString();
            }
        }

        /// <summary>
        /// The Y axis value to position the light source.
        /// </summary>
        [Category("Custom Attributes"),
        Description("The Y axis value to position the light source."),
        TypeConverter(typeof(double)),
        Bindable(true)]
        public double LightSourcePositionY
        {
            get
            {
                return Convert.ToDouble(this.m_SelectedSeries["LightSourcePositionY"]);
            }

            set
            {
                this.m_SelectedSeries["LightSourcePositionY"] = value.ToString();
            }
        }

        /// <summary>
        /// The X axis value to position the light source.
        /// </summary>
        [Category("Custom Attributes"),
        Description("The X axis value to position the light source."),
        TypeConverter(typeof(double)),
        Bindable(true)]
        public double LightSourcePositionX
        {
            get
            {
                // Unset reads as 0, as with LightSourcePositionY. Unparsable text throws
                // FormatException.
                return Convert.ToDouble(this.m_SelectedSeries["LightSourcePositionX"]);
            }

            set
            {
                this.m_SelectedSeries["LightSourcePositionX"] = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the width (in pixels) of data points 
        /// </summary>
        [Category("Custom Attributes"),
        Description("Gets or sets the width (in pixels) of data points"),
        TypeConverter(typeof(float)),
        Bindable(true)]
        public float PointWidth
        {
            get
            {
                // An unset point width reads as 0, not as whatever width the chart would draw by
                // default.
                return Convert.ToSingle(this.m_SelectedSeries["PointWidth"]);
            }

            set
            {
                // The text uses the current culture, which must match the culture in use when the
                // getter parses it back.
                this.m_SelectedSeries["PointWidth"] = value.ToString();
            }
        }

        /// <summary>
        /// The type of comic book drawing style.
        /// </summary>
        [Description("The type of comic book drawing style."),
        TypeConverter("ComicComicBookStyle"),
        Category("Custom Attributes"),
        Bindable(true)]
        public ComicComicBookStyle ComicBookStyle
        {
            get
            {
                // Relies on SetDefaultValues having written "Style1". Other non-member text
                // throws.
                ComicComicBookStyle val = (ComicComicBookStyle)Enum.Parse
                   (typeof(ComicComicBookStyle), this.m_SelectedSeries["ComicBookStyle"]);
                return val;
            }

            set
            {
                this.m_SelectedSeries["ComicBookStyle"] = value.ToString();
            }
        }

        /// <summary>
        /// Determines if the colors are given a saturated effect.
        /// </summary>
        [Category("Custom Attributes"),
        Description("Determines if the colors are given a saturated effect."),
        TypeConverter(typeof(bool)),
        Bindable(true)]
        public bool Saturate
        {
            get
            {
                // Convert.ToBoolean accepts only "True" or "False" in any case, or null, which
                // reads as false. Text such as "1" throws FormatException.
                return Convert.ToBoolean(this.m_SelectedSeries["Saturate"]);
            }

            set
            {
                this.m_SelectedSeries["Saturate"] = value.ToString();
            }
        }

        /// <summary>
        /// Set to true to render the original source of light over the chart area.
        /// </summary>
        [Category("Custom Attributes"),
        Description("Set to true to render the original source of light over the chart area."),
        TypeConverter(typeof(bool)),
        Bindable(true)]
        public bool ShowLightSource
        {
            get
            {
                // This key gets no default, so a missing key reads as false.
                return Convert.ToBoolean(this.m_SelectedSeries["ShowLightSource"]);
            }

            set
            {
                // bool.ToString writes "True" or "False", which the getter parses back.
                this.m_SelectedSeries["ShowLightSource"] = value.ToString();
            }
        }





        #endregion//Attributes

        #region Enums

        /// <summary>
        /// Empty Point Value.
        /// </summary>
        public enum ChartExEmptyPointValue
        {
            /// <summary>
            /// Empty Points will be substituted by average of the neighboring point values.
            /// </summary>
            Average,
            /// <summary>
            /// The empty point will be substituted by “0”.
            /// </summary>
            Zero
        }

        /// <summary>
        /// Drawing Styles.
        /// </summary>
        public enum ChartExDrawingStyle
        {
            /// <summary>
            /// Draws the comic book style.
            /// </summary>
            ComicBook = 0,
            /// <summary>
            /// Draw the pole edged style.
            /// </summary>
            Edged = 1,
            /// <summary>
            /// Draw the default style.
            /// </summary>
            Default = 2,
            /// <summary>
            /// Draw the Gleam style.
            /// </summary>
            Gleam = 3,
            /// <summary>
            /// Draw chapeau style.
            /// </summary>
            Chapeau = 4,
            /// <summary>
            /// Draw the gem style.
            /// </summary>
            Gemstone = 5,
            /// <summary>
            /// Draw the polished style.
            /// </summary>
            Polished = 6,
            /// <summary>
            /// Draw the LightSource style.
            /// </summary>
            LightSource = 7,
            /// <summary>
            /// Draw the Fog style.
            /// </summary>
            Fog = 8,
            /// <summary>
            /// Draw the Snow style.
            /// </summary>
            Snow = 9,
            /// <summary>
            /// Draw the wood style.
            /// </summary>
            Wood = 10,
            /// <summary>
            /// Draw the glazed style.
            /// </summary>
            Glazed = 11,
            /// <summary>
            /// Draw the Barber style.
            /// </summary>
            Barber = 12,
            /// <summary>
            /// Draw the Racing style.
            /// </summary>
            Racing = 13
        }

        /// <summary>
        /// Label style.
        /// </summary>
        public enum ChartExLabelStyle
        {
            /// <summary>
            /// Default label position.
            /// </summary>
            Auto,
            /// <summary>
            /// Position label on the top.
            /// </summary>
            Top,
            /// <summary>
            /// Position label on the bottom.
            /// </summary>
            Bottom,
            /// <summary>
            /// Position label on the right.
            /// </summary>
            Right,
            /// <summary>
            /// Position label on the left.
            /// </summary>
            Left,
            /// <summary>
            /// Position label on the top left.
            /// </summary>
            TopLeft,
            /// <summary>
            /// Position label on the top right.
            /// </summary>
            TopRight,
            /// <summary>
            /// Position label on the bottom left.
            /// </summary>
            BottomLeft,
            /// <summary>
            /// Position label on the bottom right.
            /// </summary>
            BottomRight,
            /// <summary>
            /// Position label in the center.
            /// </summary>
            Center
        }


        /// <summary>
        /// Comic Book Style.
        /// </summary>
        public enum ComicComicBookStyle
        {
            /// <summary>
            /// Draws the first comic book style.
            /// </summary>
            Style1 = 0,
            /// <summary>
            /// Draws the second comic book style.
            /// </summary>
            Style2 = 1,
            /// <summary>
            /// Mixes the two comic book styles.
            /// </summary>
            Mixed = 2,
        }


        #endregion // Enums
    }
}
