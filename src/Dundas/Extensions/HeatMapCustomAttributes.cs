/*
 * Exposes a chart series' string-keyed custom attributes as typed properties, so a property grid
 * can view and edit heat-map settings. The constructor stores the chart and series, then gives
 * four attributes a default value if they are unset. Each getter reads the attribute by name and
 * converts it with Convert, Enum.Parse or a regex. Each setter writes the value back as a string.
 * The series is the only state, and the wrapper keeps no copy, so edits made elsewhere show up on
 * the next read.
 */
using Dundas.Charting.WinControl;
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

using System.Text.RegularExpressions;
namespace Dundas.Extensions
{
    /// <summary>
    /// Every property reads from and writes to selectedSeries. Attributes that InitHeatMap does not
    /// default stay null until set, and the Convert calls turn null into false or zero.
    /// </summary>
    public class HeatMapCustomAttributes : CustomAttributes
    {
        Chart ChartObj;
        Series selectedSeries;

        /// <summary>
        /// Two wrappers over the same series see and change the same attribute values.
        /// </summary>
        public HeatMapCustomAttributes(Chart chartObj, Series selectedSeries)
        {
            this.ChartObj = chartObj;
            this.selectedSeries = selectedSeries;
            // Runs before any getter can be called, so LayoutStyle always has a value that
            // Enum.Parse accepts unless the attribute is later cleared elsewhere.
            InitHeatMap(selectedSeries);
        }

        /// <summary>
        /// Fills only null attributes, so wrapping a series that already has settings keeps them.
        /// </summary>
        static private void InitHeatMap(Series seriesToCheck)
        {
            if (seriesToCheck[ "LayoutStyle" ] == null)
            {
                // The string must match an enum member name exactly, because the LayoutStyle
                // getter parses it case-sensitively.
                seriesToCheck[ "LayoutStyle" ] = "Rectangular";
            }

            if (seriesToCheck[ "HideLargeLabels" ] == null)
            {
                // Stored as "false" so Convert.ToBoolean reads it back. Convert.ToBoolean accepts
                // only "true" or "false" in any case, and any other text throws FormatException.
                seriesToCheck[ "HideLargeLabels" ] = "false";
            }

            if (seriesToCheck[ "ShowColorSwatch" ] == null)
            {
                seriesToCheck[ "ShowColorSwatch" ] = "false";
            }

            if (seriesToCheck[ "ShowTitle" ] == null)
            {
                seriesToCheck[ "ShowTitle" ] = "false";
            }
        }

        // Layout Styles
        public enum HeatMapLayoutStyle
        {
            Horizontal,
            Vertical,
            Rectangular
        };

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Sets the current layout style of the HeapMap")]
        public HeatMapLayoutStyle LayoutStyle
        {
            get
            {
                // Enum.Parse throws if the attribute is null or holds a name that is not a member.
                // The setter's value.ToString() always writes a member name, so values it stores
                // round-trip.
                return (HeatMapLayoutStyle)Enum.Parse(typeof(HeatMapLayoutStyle),
                    selectedSeries[ "LayoutStyle" ]);
            }
            set
            {
                selectedSeries[ "LayoutStyle" ] = value.ToString();

            }
        }

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Hide the labels that do not fit within the datapoint")]
        public bool HideLargeLabels
        {
            get
            {
                // If the attribute is unset, this reads false.
                return Convert.ToBoolean(selectedSeries[ "HideLargeLabels" ]);
            }
            set
            {
                selectedSeries[ "HideLargeLabels" ] = value.ToString();
            }
        }

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Enhance the colors for more visual appeal")]
        public bool SaturateColors
        {
            get
            {
                // SaturateColors gets no default in InitHeatMap, so it reads false until it is
                // set.
                return Convert.ToBoolean(selectedSeries[ "SaturateColors" ]);
            }
            set
            {
                selectedSeries[ "SaturateColors" ] = value.ToString();
            }
        }

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Show/Hide the Color Swatch")]
        public bool ShowColorSwatch
        {
            get
            {
                return Convert.ToBoolean(selectedSeries[ "ShowColorSwatch" ]);
            }
            set
            {
                selectedSeries[ "ShowColorSwatch" ] = value.ToString();
            }
        }

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Show/Hide Series Name")]
        public bool ShowTitle
        {
            get
            {
                return Convert.ToBoolean(selectedSeries[ "ShowTitle" ]);
            }
            set
            {
                selectedSeries[ "ShowTitle" ] = value.ToString();
            }
        }

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("From Text")]
        public string FromText
        {
            get
            {
                // The key is lower-case "fromText", unlike most keys here. The getter returns null
                // while the attribute is unset.
                return selectedSeries[ "fromText" ];
            }
            set
            {
                selectedSeries[ "fromText" ] = value;
            }
        }

        [TypeConverter(typeof(Color))]
        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Set/Get the Color used when a node is out of scale range")]
        public System.Drawing.Color OutOfRangeColor
        {
            get
            {
                int a, r, g, b;
                // Reads the colour stored by the setter as "A|R|G|B" in decimal, for example
                // "255|200|0|0" for opaque red. Unset, it reads as Color.Empty; mc[0] throws only
                // if the attribute holds no such pattern.
                if (selectedSeries[ "OutOfRangeColor" ] == null)
                    return System.Drawing.Color.Empty;
                // The pattern is not anchored, so the first four pipe-separated digit runs
                // anywhere in the string are used.
                System.Text.RegularExpressions.Regex re = new Regex("(\\d+)\\|(\\d+)\\|(\\d+)\\|(\\d+)");
                System.Text.RegularExpressions.MatchCollection mc = re.Matches(selectedSeries[ "OutOfRangeColor" ]);
                // Color.FromArgb throws ArgumentException if any component is above 255. That can
                // only happen if the attribute was written by something other than this setter.
                a = Convert.ToInt32(mc[ 0 ].Groups[ 1 ].Value);
                r = Convert.ToInt32(mc[ 0 ].Groups[ 2 ].Value);
                g = Convert.ToInt32(mc[ 0 ].Groups[ 3 ].Value);
                b = Convert.ToInt32(mc[ 0 ].Groups[ 4 ].Value);

                return System.Drawing.Color.FromArgb(a, r, g, b);
            }
            set
            {
                // Only the four channel bytes are kept. Color.Red is stored as "255|255|0|0" and
                // reads back as an unnamed colour with those values, not as the named colour.
                selectedSeries[ "OutOfRangeColor" ] = value.A + "|" + value.R + "|" + value.G + "|" + value.B;

            }
        }

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("To Text")]
        public string ToText
        {
            get
            {
                return selectedSeries[ "toText" ];
            }
            set
            {
                // The key is lower-case "toText", the same as for fromText.
                selectedSeries[ "toText" ] = value;
            }
        }

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Resize the labels so that they will fit in smaller nodes")]
        public bool LabelsAutoFit
        {
            get
            {
                return Convert.ToBoolean(selectedSeries[ "LabelsAutoFit" ]);
            }
            set
            {
                selectedSeries[ "LabelsAutoFit" ] = value.ToString();
            }
        }

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("The width of the margin in pixels")]
        public int Margin
        {
            get
            {
                // Reads 0 when unset. Text that is not an integer throws FormatException.
                return Convert.ToInt32(selectedSeries[ "Margin" ]);
            }
            set
            {
                selectedSeries[ "Margin" ] = value.ToString();
            }
        }

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("The minimum font size used when resizing labels")]
        public float MinFontSize
        {
            get
            {
                // Convert.ToSingle and float.ToString both use the current culture. Under a
                // comma-decimal culture, 8.5 is stored as "8,5" and parses back only under a
                // culture that uses the same separator.
                return Convert.ToSingle(selectedSeries[ "MinFontSize" ]);
            }
            set
            {
                selectedSeries[ "MinFontSize" ] = value.ToString();
            }
        }

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Cuts labels short by adding ...")]
        public bool TruncateLabels
        {
            get
            {
                return Convert.ToBoolean(selectedSeries[ "TruncateLabels" ]);
            }
            set
            {
                selectedSeries[ "TruncateLabels" ] = value.ToString();
            }
        }

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("The maximum numbers of character because adding '...'")]
        public byte MaxCharacters
        {
            get
            {
                // Convert.ToByte throws OverflowException for values above 255. The setter can
                // only write 0–255, so values it stores always read back.
                return Convert.ToByte(selectedSeries[ "MaxCharacters" ]);
            }
            set
            {
                selectedSeries[ "MaxCharacters" ] = value.ToString();
            }
        }

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Allows the labels to be automatically rotated to fit")]
        public bool AllowRotation
        {
            get
            {
                // If the attribute is unset, this reads false, like every other bool property
                // here.
                return Convert.ToBoolean(selectedSeries[ "AllowRotation" ]);
            }
            set
            {
                selectedSeries[ "AllowRotation" ] = value.ToString();
            }
        }

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Enable/Disable the user selected scale")]
        public bool FixedScale
        {
            get
            {
                // Unset reads false. With ScaleMax and ScaleMin also unset, both of them read 0.
                return Convert.ToBoolean(selectedSeries[ "FixedScale" ]);
            }
            set
            {
                selectedSeries[ "FixedScale" ] = value.ToString();
            }
        }

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Set/Get the scale max")]
        public double ScaleMax
        {
            get
            {
                // double.ToString uses the current culture, so the same round-trip rule as
                // MinFontSize applies.
                return Convert.ToDouble(selectedSeries[ "ScaleMax" ]);
            }
            set
            {
                selectedSeries[ "ScaleMax" ] = value.ToString();
            }
        }

        [Bindable(true)]
        [Category("Custom Attributes")]
        [Description("Set/Get the scale max")]
        public double ScaleMin
        {
            get
            {
                // Uses its own "ScaleMin" key, separate from ScaleMax. When unset it reads 0.
                return Convert.ToDouble(selectedSeries[ "ScaleMin" ]);
            }
            set
            {
                selectedSeries[ "ScaleMin" ] = value.ToString();
            }
        }
    }
}
