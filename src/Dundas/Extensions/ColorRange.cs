using System;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using DataPointComparers;

namespace Dundas.Extensions
{
    /// <summary>
    /// struct that holds the properties needed by Extended smart labels
    /// to show unique colours.
    /// </summary>
    public struct ColorRange
    {
        /// <summary>
        /// Value than represents the starting range.
        /// </summary>
        public double value1;

        /// <summary>
        /// Value than represents the ending range.
        /// </summary>
        public double value2;

        /// <summary>
        /// The starting color of the range.
        /// </summary>
        public Color color1;

        /// <summary>
        /// The ending color of the range.
        /// </summary>
        public Color color2;

        /// <summary>
        /// Bool whether to show the color range in the legend.
        /// </summary>
        public bool showInLegend;
        

        /// <summary>
        /// Special internal constructor needed for designer supports.
        /// </summary>
        /// <param name="str">The serialized data in string format.</param>
        internal ColorRange(String str)
            : this(0, 0, Color.Empty, Color.Empty, true)
        {
            // Any key missing from the string keeps these defaults: zero values, Color.Empty and
            // showInLegend true.
            this.FromString(str);
        }

        /// <summary>
        /// Internal constructor to initalize struct.
        /// </summary>
        /// <param name="x1">First Value.</param>
        /// <param name="x2">Second Value.</param>
        /// <param name="color1">First Color.</param>
        /// <param name="color2">Second Color.</param>
        /// <param name="showInLegend">Show in Legend</param>
        internal ColorRange(Double x1, Double x2, Color color1, Color color2, bool showInLegend)
        {
            this.value1 = x1;
            this.value2 = x2;
            this.color1 = color1;
            this.color2 = color2;
            this.showInLegend = showInLegend;
        }

        /// <summary>
        /// Function which serializes the data.
        /// This will be used by desginer host to recreate the 
        /// data in a serialized way.
        /// </summary>
        /// <returns>Serialized data in string format.</returns>
        public override String ToString()
        {
            String str = String.Empty;
            // Values are written with the invariant culture and read back the same way, so saved
            // designer data parses identically on machines with different regional settings.
            str += _ValueRange1 + _Separator + this.value1.ToString(DataPointComparers.StringDecoder.Decode("ᒮ"), CultureInfo.InvariantCulture) + _EndSeparator;
            str += _ValueRange2		+ _Separator + this.value2.ToString(DataPointComparers.StringDecoder.Decode("ᒮ"), CultureInfo.InvariantCulture) + _EndSeparator;
            // Colours are stored as signed 32-bit ARGB integers so alpha survives the round trip;
            // Color.FromArgb rebuilds them as unnamed colours even if a named colour was saved.
            str += _Color1			+ _Separator + this.color1.ToArgb() + _EndSeparator;
            str += _Color2			+ _Separator + this.color2.ToArgb() + _EndSeparator;
            // Boolean.ToString gives "True" or "False", which Convert.ToBoolean accepts on
            // reading.
            str += _ShowInLegend	+ _Separator + this.showInLegend + _EndSeparator;
            return str;
        }

        /// <summary>
        /// Function which deserializes the data.
        /// </summary>
        /// <param name="val">Serialized data.</param>
        private void FromString(String val)
        {
            // Every entry ends with the end separator, so the final empty piece is dropped here.
            String[] parts = val.Split(new String[] { _EndSeparator }, StringSplitOptions.RemoveEmptyEntries);
            foreach (String part in parts)
            {
                // Each piece is read as a key before the separator and a value after it, so index
                // 1 is the value.
                String[] subParts = part.Split(new String[] { _Separator }, StringSplitOptions.None);

                // Only the key is lowercased before matching; the value is parsed as written.
                subParts[0] = subParts[0].ToLower();
                // Unknown keys are skipped, and if a key appears twice the later value wins.
                if (subParts[0] == _ValueRange1)
                    this.value1 = Convert.ToDouble(subParts[1], CultureInfo.InvariantCulture);
                else if (subParts[0] == _ValueRange2)
                    this.value2 = Convert.ToDouble(subParts[1], CultureInfo.InvariantCulture);
                else if (subParts[0] == _Color1)
                    this.color1 = Color.FromArgb(Convert.ToInt32(subParts[1]));
                else if (subParts[0] == _Color2)
                    this.color2 = Color.FromArgb(Convert.ToInt32(subParts[1]));
                else if (subParts[0] == _ShowInLegend)
                    this.showInLegend = Convert.ToBoolean(subParts[1]);
            }
        }

        #region Member Fields
		private static readonly String _EndSeparator = DataPointComparers.StringDecoder.Decode("ᒤ");
		private static readonly String _Separator = DataPointComparers.StringDecoder.Decode("ᒦ");
		private static readonly String _ValueRange1 = DataPointComparers.StringDecoder.Decode("ᓟᓊᓕᒚ");
		private static readonly String _ValueRange2 = DataPointComparers.StringDecoder.Decode("ᓟᓊᓕᒛ");
		private static readonly String _Color1 = DataPointComparers.StringDecoder.Decode("ᓌᓘᓕᓘᓛᒚ");
		private static readonly String _Color2 = DataPointComparers.StringDecoder.Decode("ᓌᓘᓕᓘᓛᒛ");
		private static readonly String _ShowInLegend = DataPointComparers.StringDecoder.Decode("ᓜᓑᓘᓠᓒᓗᓕᓎᓐᓎᓗᓍ");
        #endregion
    }
}
