using System;
using System.Drawing;

namespace DataPointComparers
{
    /// <summary>
    /// Represents the attributes of a range.
    /// </summary>
    internal struct ColoredRange
    {
        /// <summary>
        /// Private string used for parser operations.
        /// </summary>
        private static readonly string s_attributeSplitter = "|";

        /// <summary>
        /// Private string used for parser operations.
        /// </summary>
        private static readonly string s_keyValueSplitter = "=";

        /// <summary>
        /// Key name of the start value.
        /// </summary>
        private static readonly string XStartName = StringDecoder.Decode("ᓡᒚ");

        /// <summary>
        /// Key name of the end value.
        /// </summary>
        private static readonly string XEndName = StringDecoder.Decode("ᓡᒛ");

        /// <summary>
        /// Key name of the color.
        /// </summary>
        private static readonly string ColorKeyName = StringDecoder.Decode("ᓌᓘᓕᓘᓛ");
        
        /// <summary>
        /// Start value of the range
        /// </summary>
        public double LowerBound;
        
        /// <summary>
        /// End value of the range
        /// </summary>
        public double UpperBound;
        
        /// <summary>
        /// Paint color of the range
        /// </summary>
        public Color Color;

        /// <summary>
        /// Initializes a new instance of the <see cref="ColoredRange"/> struct.
        /// </summary>
        /// <param name="str">The string to be parsed.</param>
        internal ColoredRange(string str)
            : this(0, 0, Color.Empty)
        {
            // Starting from zero bounds and an empty colour, any key missing from the text keeps
            // those values.
            this.Parse(str);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ColoredRange"/> struct.
        /// </summary>
        /// <param name="x1">The X1 coordinate of the range.</param>
        /// <param name="x2">The X2 coordinate of the range.</param>
        /// <param name="color">The color of the range.</param>
        internal ColoredRange(double x1, double x2, Color color)
        {
            this.LowerBound = x1;
            this.UpperBound = x2;
            this.Color = color;
        }

        /// <summary>
        /// Returns a string representation of the properties of the range.
        /// The return value is suitable for passing to the Parse(string) constructor.
        /// </summary>
        public override string ToString()
        {
            // Each pair ends with the splitter, including the last one; Parse drops the empty
            // entry that this leaves.
            string s = string.Empty;

            s += XStartName + s_keyValueSplitter + LowerBound.ToString();
            s += s_attributeSplitter;

            s += XEndName + s_keyValueSplitter + UpperBound.ToString();
            s += s_attributeSplitter;

            // The colour is written as a signed ARGB integer, the same form that Color.FromArgb
            // reads back in Parse.
            s += ColorKeyName + s_keyValueSplitter + Color.ToArgb().ToString();
            s += s_attributeSplitter;

            return s;
        }

        /// <summary>
        /// Parse the string.
        /// </summary>
        /// <param name="str">String to parse.</param>
        private void Parse(string str)
        {
            // Empty entries are dropped, so a trailing splitter or two splitters in a row are
            // ignored.
            string[] attributes = str.Split(new string[] { s_attributeSplitter }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string attr in attributes)
            {
                string[] nameValue = attr.Split(new string[] { s_keyValueSplitter }, StringSplitOptions.None);
                // Keys are lowercased before they are compared, so they match no matter how they
                // are cased; values are left as they are.
                nameValue[0] = nameValue[0].ToLower();

                // Unknown keys are skipped; a key with no value fails on the index, and a value
                // that is not a number fails in Convert.
                if (nameValue[0] == XStartName)
                {
                    // Convert uses the current culture, so the decimal separator must match the
                    // one ToString wrote.
                    this.LowerBound = Convert.ToDouble(nameValue[1]);
                }
                else if (nameValue[0] == XEndName)
                {
                    this.UpperBound = Convert.ToDouble(nameValue[1]);
                }
                else if (nameValue[0] == ColorKeyName)
                {
                    this.Color = Color.FromArgb(Convert.ToInt32(nameValue[1]));
                }
            }
        }
    }
}
