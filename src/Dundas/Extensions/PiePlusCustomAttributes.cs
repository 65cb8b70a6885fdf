using System.ComponentModel;
using Dundas.Charting.WinControl;
using System.Globalization;
using System.Drawing;
using System;
using DataPointComparers;

namespace Dundas.Extensions
{
	/// <summary>
	/// The custom attribute class for the Pie charts.
	/// </summary>
	public class PiePlusCustomAttributes : CustomAttributes
	{
		//Defines the types of drawing styles
		/// <summary>
		/// The different drawing styles for the extended pie chart type
		/// </summary>
		public enum PiePieDrawingStyle 
		{ 
			/// <summary>
			/// The standard pie chart
			/// </summary>
			Default,
			/// <summary>
			/// The pie chart drawn with a shadow
			/// </summary>
			SoftEdge,
			/// <summary>
			/// The pie chart drawn with a concave effect
			/// </summary>
			Concave,
			/// <summary>
			/// The pie chart drawn with a convex effect
			/// </summary>
			Convex,
			/// <summary>
			/// The pie with a shimmering effect
			/// </summary>
			Shimmer,
			/// <summary>
			/// The bewel edge pie chart
			/// </summary>
			BevelWedge,
			/// <summary>
			/// A pie with a light effect
			/// </summary>
			LightSource,
			/// <summary>
			/// A pie with a striped effect
			/// </summary>
			Outline,
			/// <summary>
			/// A pie with an inverse striped effect
			/// </summary>
			InverseOutline,
			/// <summary>
			/// A pie with a crescent effect
			/// </summary>
			Crescent
		}
		
		//Defines the label drawing styles
		/// <summary>
		/// Defines where and how the labels are drawn
		/// </summary>
		public enum PiePieLabelStyle
		{ 
			/// <summary>
			/// Labels are turned off
			/// </summary>
			Disabled,
			/// <summary>
			/// Labels are drawn inside the pie
			/// </summary>
			Inside,
			/// <summary>
			/// Labels are drawn outside the pie
			/// </summary>
			Outside,
			/// <summary>
			/// This value is specific for pie charts. Data point labels are drawn along an elliptical path around the pie chart.
			/// </summary>
			Ellipse,
			/// <summary>
			/// Data point labels are drawn near the Corner. 
			/// </summary>
			Corner,
			/// <summary>
			/// Data point labels are drawn near the Side. 
			/// <seealso cref="PieLabelOffset"/>
			/// </summary>
			Side
		}


		//Defines the type of arrow drawn on the line
		/// <summary>
		/// Defines which markers are drawn at the end of the pie line
		/// </summary>
		public enum PiePieLineArrowType 
		{ 
			/// <summary>
			/// No marker is drawn
			/// </summary>
			None, 
			/// <summary>
			/// A triangular marker is drawn
			/// </summary>
			Triangle, 
			/// <summary>
			/// A sharp triangular marker is drawn
			/// </summary>
			SharpTriangle, 
			/// <summary>
			/// Two lines are drawn in an arrow shape
			/// </summary>
			Lines };


		/// <summary>
		/// Holds the chart passed to the constructor. The properties shown read and write only
		/// through localSeries.
		/// </summary>
		Chart localChart;
		Series localSeries;
		/// <summary>
		/// Constructor for the pie custom attribute object
		/// </summary>
		/// <param name="chartObj">The Chart object on which to apply the custom attributes</param>
		/// <param name="selectedSeries">The Chart series on which to apply the custom attributes</param>
		public PiePlusCustomAttributes(Chart chartObj, Series selectedSeries)
		{
			//associate the chart with the custom attribute object
			localChart = chartObj;
			// Every property reads and writes attributes on this series by name, so the series
			// passed in must be non-null before any property is used.
			localSeries = selectedSeries;
			
			//set the defaults for the attributes
			SetDefaultAttributes(selectedSeries);
		}

		/// <summary>
		/// Gets or sets the horizontal callout line size. This attribute is only applied if labels are drawn outside of data points.
		/// </summary>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter(typeof(float)),
		Description("Gets or sets the horizontal callout line size. This attribute is only applied if labels are drawn outside of data points.")
		]
		public float LabelsHorizontalLineSize
		{
			// Convert.ToSingle returns 0 for a null string, so an unset attribute reads as 0
			// instead of throwing. Text that is not a number in the current culture throws
			// FormatException.
			get{return Convert.ToSingle(localSeries[StringDecoder.Decode("ᒵᓊᓋᓎᓕᓜᒱᓘᓛᓒᓣᓘᓗᓝᓊᓕᒵᓒᓗᓎᒼᓒᓣᓎ")], CultureInfo.CurrentCulture);}
			set{localSeries[StringDecoder.Decode("ᒵᓊᓋᓎᓕᓜᒱᓘᓛᓒᓣᓘᓗᓝᓊᓕᒵᓒᓗᓎᒼᓒᓣᓎ")] = value.ToString(CultureInfo.CurrentCulture);}
		}

		/// <summary>
		/// Gets or sets the radial callout line size. This attribute is only applied if labels are drawn outside of data points.
		/// </summary>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter(typeof(float)),
		Description("Gets or sets the radial callout line size. This attribute is only applied if labels are drawn outside of data points.")
		]
		public float LabelsRadialLineSize
		{
			get{return Convert.ToSingle(localSeries[StringDecoder.Decode("ᒵᓊᓋᓎᓕᓜᒻᓊᓍᓒᓊᓕᒵᓒᓗᓎᒼᓒᓣᓎ")], CultureInfo.CurrentCulture);}
			set{localSeries[StringDecoder.Decode("ᒵᓊᓋᓎᓕᓜᒻᓊᓍᓒᓊᓕᒵᓒᓗᓎᒼᓒᓣᓎ")] = value.ToString(CultureInfo.CurrentCulture);}
		}

		/// <summary>
		/// Gets or sets the minimum pie size. When used with outside labelling, this property controls the minimum acceptable pie size, measured as a percentage of the chart area size. This will prevent the pie from becoming too small due to the labels dominating the chart area.
		/// </summary>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter(typeof(float)),
		Description("Gets or sets the minimum pie size. When used with outside labelling, this property controls the minimum acceptable pie size, measured as a percentage of the chart area size. This will prevent the pie from becoming too small due to the labels dominating the chart area.")
		]
		public float MinimumRelativePieSize
		{
			get
			{
				// An unset minimum size reads as 0 through Convert.ToSingle(null), and the getter
				// writes nothing back.
				return Convert.ToSingle(this.localSeries[StringDecoder.Decode("ᒶᓒᓗᓒᓖᓞᓖᒻᓎᓕᓊᓝᓒᓟᓎᒹᓒᓎᒼᓒᓣᓎ")], CultureInfo.CurrentCulture);
			}
			set
			{
				this.localSeries[StringDecoder.Decode("ᒶᓒᓗᓒᓖᓞᓖᒻᓎᓕᓊᓝᓒᓟᓎᒹᓒᓎᒼᓒᓣᓎ")] = value.ToString(CultureInfo.CurrentCulture);
			}
		}

		/// <summary>
		/// Gets or sets the drawing style of the Pie chart.
		/// </summary>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter("PiePlusDrawingStyle"),
		Description("Gets or sets the drawing style of the Pie chart.")
		]
		public PiePieDrawingStyle PiePlusDrawingStyle
		{
			get
			{
				// A missing attribute is written back as Default before returning, so reading this
				// property can add an attribute to the series. Later reads then take the parse
				// branch.
				if (this.localSeries[StringDecoder.Decode("ᒹᓒᓎᒹᓕᓞᓜᒭᓛᓊᓠᓒᓗᓐᒼᓝᓢᓕᓎ")] == null)
				{
					this.PiePlusDrawingStyle = PiePieDrawingStyle.Default;
					return PiePieDrawingStyle.Default;
				}
				else
				{
					// Enum.Parse matches member names case-sensitively and throws
					// ArgumentException for a stored string that names no PiePieDrawingStyle
					// member. The setter always stores a member name, so values set through this
					// class parse back.
					return (PiePieDrawingStyle) Enum.Parse( typeof( PiePieDrawingStyle ), this.localSeries[StringDecoder.Decode("ᒹᓒᓎᒹᓕᓞᓜᒭᓛᓊᓠᓒᓗᓐᒼᓝᓢᓕᓎ")] );
				}
			}
			set
			{	
				this.localSeries[StringDecoder.Decode("ᒹᓒᓎᒹᓕᓞᓜᒭᓛᓊᓠᓒᓗᓐᒼᓝᓢᓕᓎ")] = value.ToString(CultureInfo.CurrentCulture);
			}
		}

		/// <summary>
		/// Gets or sets pie label offset.
		/// </summary>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter(typeof(string)),
		Description("Gets or sets pie label offset.")
		]
		public string PieLabelOffset
		{
			// Returned as the raw stored string with no parsing, so an unset offset comes back as
			// null.
			get{return this.localSeries[StringDecoder.Decode("ᒹᓒᓎᒵᓊᓋᓎᓕᒸᓏᓏᓜᓎᓝ")];}
			set{this.localSeries[StringDecoder.Decode("ᒹᓒᓎᒵᓊᓋᓎᓕᒸᓏᓏᓜᓎᓝ")] = value.ToString(CultureInfo.CurrentCulture);}
		}

		/// <summary>
		/// Gets or sets the data point labels position.
		/// </summary>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter("PieLabelStyle"),
		Description("Gets or sets the data point labels position.")
		]
		public PiePieLabelStyle PieLabelStyle
		{
			get
			{
				// As with the drawing style, a missing attribute is stored as Disabled on first
				// read, so the getter has a side effect on the series.
				if (this.localSeries[StringDecoder.Decode("ᒹᓒᓎᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] == null)
				{
					this.PieLabelStyle = PiePieLabelStyle.Disabled;
					return PiePieLabelStyle.Disabled;
				}
				else
				{
					// The stored text must name a PiePieLabelStyle member exactly, or Enum.Parse
					// throws.
					return (PiePieLabelStyle) Enum.Parse( typeof( PiePieLabelStyle ), this.localSeries[StringDecoder.Decode("ᒹᓒᓎᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] );
				}
			}
			set
			{	
				this.localSeries[StringDecoder.Decode("ᒹᓒᓎᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = value.ToString(CultureInfo.CurrentCulture);
			}
		}

		/// <summary>
		/// Gets or sets the arrow size of line for Pie and Doughnut charts
		/// </summary>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter(typeof(double)),
		Description("Gets or sets the arrow size of line for Pie and Doughnut charts")
		]
		public double PieLineArrowSize
		{
			get
			{
				if (this.localSeries[StringDecoder.Decode("ᒹᓒᓎᒵᓒᓗᓎᒪᓛᓛᓘᓠᒼᓒᓣᓎ")] == null)
				{
					this.PieLineArrowSize = 1;
					return 1;
				}
				else
				{
					// Parsed with the current culture, matching the setter, so a decimal separator
					// written under one culture reads back only under a culture using the same
					// separator.
					return Convert.ToDouble(localSeries[StringDecoder.Decode("ᒹᓒᓎᒵᓒᓗᓎᒪᓛᓛᓘᓠᒼᓒᓣᓎ")], CultureInfo.CurrentCulture);
				}
			}
			set
			{	
				this.localSeries[StringDecoder.Decode("ᒹᓒᓎᒵᓒᓗᓎᒪᓛᓛᓘᓠᒼᓒᓣᓎ")] = value.ToString(CultureInfo.CurrentCulture);
			}
		}

		/// <summary>
		/// Gets of sets the arrow type of line for Pie and Doughnut charts.
		/// </summary>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter("PieLineArrowType"),
		Description("Gets of sets the arrow type of line for Pie and Doughnut charts.")
		]
		public PiePieLineArrowType PieLineArrowType
		{
			get
			{
				// A missing arrow type is saved as None before returning, so reading it creates
				// the attribute.
				if (this.localSeries[StringDecoder.Decode("ᒹᓒᓎᒵᓒᓗᓎᒪᓛᓛᓘᓠᒽᓢᓙᓎ")] == null)
				{
					this.PieLineArrowType = PiePieLineArrowType.None;
					return PiePieLineArrowType.None;
				}
				else
				{
					return (PiePieLineArrowType) Enum.Parse( typeof( PiePieLineArrowType ), this.localSeries[StringDecoder.Decode("ᒹᓒᓎᒵᓒᓗᓎᒪᓛᓛᓘᓠᒽᓢᓙᓎ")] );
				}
			}
			set
			{	
				this.localSeries[StringDecoder.Decode("ᒹᓒᓎᒵᓒᓗᓎᒪᓛᓛᓘᓠᒽᓢᓙᓎ")] = value.ToString(CultureInfo.CurrentCulture);
			}
		}

		/// <summary>
		/// Gets or sets the color of the radial and horizontal label lines.
		/// </summary>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter(typeof(Color)),
		Description("Gets or sets the color of the radial and horizontal label lines.")
		]
		public Color PieLineColor
		{
			get
			{
				// A missing line colour is stored as Color.Empty before returning. Color.Empty has
				// all four components at zero, so a later read rebuilds it as a transparent black
				// ARGB colour rather than Color.Empty.
				if (this.localSeries[StringDecoder.Decode("ᒹᓒᓎᒵᓒᓗᓎᒬᓘᓕᓘᓛ")] == null)
				{
					this.PieLineColor = Color.Empty;
					return Color.Empty;
				}
				else
				{
					return GetColorFromString(localSeries[StringDecoder.Decode("ᒹᓒᓎᒵᓒᓗᓎᒬᓘᓕᓘᓛ")]);
				}
			}
			// The colour is stored as its four numeric components in A, R, G, B order joined by a
			// decoded separator. GetColorFromString reads them back in the same order, so both
			// must change together. For example, opaque red is stored as the numbers 255, 255, 0,
			// 0.
			set{localSeries[StringDecoder.Decode("ᒹᓒᓎᒵᓒᓗᓎᒬᓘᓕᓘᓛ")] = value.A.ToString() + StringDecoder.Decode("ᒕᒉ") + value.R.ToString() + StringDecoder.Decode("ᒕᒉ") + value.G.ToString() + StringDecoder.Decode("ᒕᒉ") + value.B.ToString();}
		}

		/// <summary>
		/// Determines the starting angle of the first pie slice, measured in degrees.
		/// </summary>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter(typeof(int)),
		Description("Determines the starting angle of the first pie slice, measured in degrees."),
		]
		public int PieStartAngle
		{
			// An unset angle reads as 0. Text that is not a whole number in the current culture
			// throws FormatException.
			get{return Convert.ToInt32(this.localSeries[StringDecoder.Decode("ᒹᓒᓎᒼᓝᓊᓛᓝᒪᓗᓐᓕᓎ")], CultureInfo.CurrentCulture);}
			set{this.localSeries[StringDecoder.Decode("ᒹᓒᓎᒼᓝᓊᓛᓝᒪᓗᓐᓕᓎ")] = value.ToString(CultureInfo.CurrentCulture);}
		}

		/// <summary>
		/// Determines the angle of the effect for the Shimmer pie drawing style.
		/// </summary>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter(typeof(float)),
		Description("Determines the angle of the effect for the Shimmer pie drawing style."),
		]
		public float ShimmerAngle
		{
			get{return Convert.ToSingle(localSeries[StringDecoder.Decode("ᒼᓑᓒᓖᓖᓎᓛᒪᓗᓐᓕᓎ")], CultureInfo.CurrentCulture);}
			set{this.localSeries[StringDecoder.Decode("ᒼᓑᓒᓖᓖᓎᓛᒪᓗᓐᓕᓎ")] = value.ToString(CultureInfo.CurrentCulture);}
		}

		/// <summary>
		/// Gets or sets the starting color of the gradient for the Shimmer pie drawing style
		/// <seealso cref="ShimmerEndColor"/>
		/// </summary>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter(typeof(Color)),
		Description("Gets or sets the starting color of the gradient for the Shimmer pie drawing style")
		]
		public Color ShimmerStartColor
		{
			get
			{
				// Same write-back default as PieLineColor: the first read of a missing start
				// colour stores Color.Empty.
				if (this.localSeries[StringDecoder.Decode("ᒼᓑᓒᓖᓖᓎᓛᒼᓝᓊᓛᓝᒬᓘᓕᓘᓛ")] == null)
				{
					this.ShimmerStartColor = Color.Empty;
					return Color.Empty;
				}
				else
				{
					return GetColorFromString(localSeries[StringDecoder.Decode("ᒼᓑᓒᓖᓖᓎᓛᒼᓝᓊᓛᓝᒬᓘᓕᓘᓛ")]);
				}
			}
			set{localSeries[StringDecoder.Decode("ᒼᓑᓒᓖᓖᓎᓛᒼᓝᓊᓛᓝᒬᓘᓕᓘᓛ")] = value.A.ToString() + StringDecoder.Decode("ᒕᒉ") + value.R.ToString() + StringDecoder.Decode("ᒕᒉ") + value.G.ToString() + StringDecoder.Decode("ᒕᒉ") + value.B.ToString();}
		}


		/// <summary>
		/// Gets or sets the ending color of the gradient for the Shimmer pie drawing style
		/// <seealso cref="ShimmerStartColor"/>
		/// </summary>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter(typeof(Color)),
		Description("Gets or sets the ending color of the gradient for the Shimmer pie drawing style")
		]
		public Color ShimmerEndColor
		{
			get
			{
				// Same write-back default as PieLineColor: the first read of a missing end colour
				// stores Color.Empty.
				if (this.localSeries[StringDecoder.Decode("ᒼᓑᓒᓖᓖᓎᓛᒮᓗᓍᒬᓘᓕᓘᓛ")] == null)
				{
					this.ShimmerEndColor = Color.Empty;
					return Color.Empty;
				}
				else
				{
					return GetColorFromString(localSeries[StringDecoder.Decode("ᒼᓑᓒᓖᓖᓎᓛᒮᓗᓍᒬᓘᓕᓘᓛ")]);
				}
			}
			set{localSeries[StringDecoder.Decode("ᒼᓑᓒᓖᓖᓎᓛᒮᓗᓍᒬᓘᓕᓘᓛ")] = value.A.ToString() + StringDecoder.Decode("ᒕᒉ") + value.R.ToString() + StringDecoder.Decode("ᒕᒉ") + value.G.ToString() + StringDecoder.Decode("ᒕᒉ") + value.B.ToString();}
		}

		/// <summary>
		/// Determines the angle of the gradient for the Shimmer pie drawing style.
		/// </summary>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter(typeof(float)),
		Description("Determines the angle of the gradient for the Shimmer pie drawing style."),
		]
		public float ShimmerGradientAngle
		{
			get{return Convert.ToSingle(localSeries[StringDecoder.Decode("ᒼᓑᓒᓖᓖᓎᓛᒰᓛᓊᓍᓒᓎᓗᓝᒪᓗᓐᓕᓎ")], CultureInfo.CurrentCulture);}
			set{localSeries[StringDecoder.Decode("ᒼᓑᓒᓖᓖᓎᓛᒰᓛᓊᓍᓒᓎᓗᓝᒪᓗᓐᓕᓎ")] = value.ToString(CultureInfo.CurrentCulture);}
		}

		/// <summary>
		/// Determines whether label lines should use the pie slice color.
		/// </summary>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter(typeof(bool)),
		Description("Determines whether label lines should use the pie slice color."),
		]
		public bool UseSliceColor
		{
			// Convert.ToBoolean returns false for a null string, so an unset flag reads as false.
			// The setter stores the bool's text form, which Convert.ToBoolean parses back.
			get{return Convert.ToBoolean(localSeries[StringDecoder.Decode("ᒾᓜᓎᒼᓕᓒᓌᓎᒬᓘᓕᓘᓛ")], CultureInfo.CurrentCulture);}
			set{this.localSeries[StringDecoder.Decode("ᒾᓜᓎᒼᓕᓒᓌᓎᒬᓘᓕᓘᓛ")] = value.ToString(CultureInfo.CurrentCulture);}
		}

		/// <summary>
		/// Determines whether label lines should be splines.
		/// </summary>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter(typeof(bool)),
		Description("Determines whether label lines should be splines.")
		]
		public bool UseSplineLine
		{
			// Unset reads as false. Any stored text other than a true or false word makes
			// Convert.ToBoolean throw FormatException.
			get{return Convert.ToBoolean(localSeries[StringDecoder.Decode("ᒾᓜᓎᒼᓙᓕᓒᓗᓎᒵᓒᓗᓎ")], CultureInfo.CurrentCulture);}
			set{localSeries[StringDecoder.Decode("ᒾᓜᓎᒼᓙᓕᓒᓗᓎᒵᓒᓗᓎ")] = value.ToString(CultureInfo.CurrentCulture);}
		}

		// This is a neccessary function because the DataPointAttributes
		// method changes the color from the user-defined color.
		// Therefore, this function will simply extract the ARGB values
		// of the string of the color, and return a color object with
		// those values.
		private static Color GetColorFromString(string color)
		{
			int a, r, g, b;
			// The pattern is expected to give four capture groups per match, taken in order as
			// alpha, red, green and blue. It must stay in step with the format written by the
			// colour setters.
			System.Text.RegularExpressions.Regex regEx = new System.Text.RegularExpressions.Regex(StringDecoder.Decode("ᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒ"));
			// Only the first match is used. If the string does not match at all, matches[0] throws
			// ArgumentOutOfRangeException.
			System.Text.RegularExpressions.MatchCollection matches = regEx.Matches(color);
			a = Convert.ToInt32(matches[0].Groups[1].Value, CultureInfo.CurrentCulture);
			r = Convert.ToInt32(matches[0].Groups[2].Value, CultureInfo.CurrentCulture);
			g = Convert.ToInt32(matches[0].Groups[3].Value, CultureInfo.CurrentCulture);
			b = Convert.ToInt32(matches[0].Groups[4].Value, CultureInfo.CurrentCulture);
			// Color.FromArgb throws ArgumentException if any component is outside 0 to 255. Values
			// written by the setters always come from byte fields and stay in range.
			return Color.FromArgb(a,r,g,b);
		}


		private static void SetDefaultAttributes(Series series)
		{
		}	//end SetDefaultAttributes(myseries)
	}	//end CustomAttributes Class
}
