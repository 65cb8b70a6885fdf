using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Charting;
using Dundas.Charting.WinControl;
using DataPointComparers;

namespace Dundas.Extensions 
{
    /// <summary>
    /// Each point's rectangle and colour are keyed by its index among the points with a positive
    /// primary value, not by its position in the source series.
    /// </summary>
    public class HeatMapEngine
    {
        /// <summary>
        /// Enum used for specifying type of layout
        /// </summary>
        public enum LayoutType
        {
            Rectangular = 0,
            Vertical = 1,
            Horizontal = 2
        }

        #region Fields

        /// <summary>
        /// Series holding the points that are layed out
        /// </summary>
        private Series m_baseSeries = null;

        /// <summary>
        /// Second series, because Dundas are sorting the points prior striping... 
        /// This one doesn't touch our points. 
        /// </summary>
        private Series m_secondSeries = null;

        /// <summary>
        /// Type of layout
        /// </summary>
        LayoutType m_layout;
        #endregion

        #region Dictionaries

        /// <summary>
        /// HashTable to lookup the original index of the point. This becomes important when points are sorted prior Layout
        /// </summary>
        private Hashtable m_IndexLookup = new Hashtable();

        /// <summary>
        /// Stores a reverse index incrementing from zero. 
        /// </summary>
        private Hashtable m_IndexLookupReverse = new Hashtable();

        /// <summary>
        /// Lookup table for rectangles connected to original index of the point. 
        /// </summary>
        public Hashtable RectangleLookup = new Hashtable();

        /// <summary>
        /// Lookup table for colors, links an original point index to a color.
        /// </summary>
        public Hashtable ColorLookup = new Hashtable();
        #endregion
        #region Constructor

        /// <summary>
        /// Constructor takes the series and the type of layout. Only points with a primary value above zero are copied,
        /// each one tagged with its original index. 
        /// </summary>
        /// <param name="baseSeries">Series object with desired layout</param>
        /// <param name="layout">LayoutType enum specifying how to layout the points</param> 
        public HeatMapEngine(Series baseSeries, LayoutType layout)
        {
            // Each new point is added to both series, so sorting one series still leaves the other
            // in insertion order.
            m_baseSeries = new Series("A", 2);
            m_secondSeries = new Series("A", 2);
            int i = 0;
            foreach (DataPoint p in baseSeries.Points)
            {
                if (p.YValues[0] > 0)
                {
                    DataPoint copy = new DataPoint(m_secondSeries);
                    copy.YValues[0] = p.YValues[0];
                    if (p.YValues.Length > 1)
                    {
                        copy.YValues[1] = p.YValues[1];
                    }
                    copy.AxisLabel = p.AxisLabel;

                    m_secondSeries.Points.Add(copy);
                    m_baseSeries.Points.Add(copy);
                }
                // Only add points with value YValues[0] above zero to lookup tables. This sort of simple fix, 
                // is a lot harder with the current engine layout its fair to say... but a simple fix is none the less implemented.
                if(p.YValues[0] > 0)
                {
                    // The index counts only copied points, so a source series of 5 points with the
                    // third at zero gives tags 0 to 3.
                    m_baseSeries.Points[i]["DATA_INDEX"] = i.ToString();
                    i ++;
                }
            }
            m_layout = layout;

        }
        #endregion

        #region Layout functions

        /// <summary>
        /// Layout function goes through the points according to the layout, updates the rectangles (if there is any...)
        /// </summary>
        /// <param name="rect">RectangleF that owns the points</param>
        public void Layout(RectangleF rect)
        {
            // Initialize index hashlookups
            doIndexLookup();
            switch (m_layout)
            {
                case LayoutType.Rectangular:
                    LayoutSquarified(0, m_baseSeries.Points.Count - 1, rect);
                    break;
                case LayoutType.Vertical:
                    LayoutBars(0, m_baseSeries.Points.Count - 1, rect, true);
                    break;
                case LayoutType.Horizontal:
                    LayoutBars(0, m_baseSeries.Points.Count - 1, rect, false);
                    break;
            }
        }
        #endregion
        #region Color functions

        /// <summary>
        /// Function that sorts the DataPoints according to YValue[1], each DataPoint is then ranked through that sorting. Then the colors
        /// are defined accordingly. 
        /// </summary>
        /// <param name="fromColor">Color for the start of the spectrum</param>
        /// <param name="toColor">Color for the end of the spectrum</param> 
        public void GetColors(Color fromColor, Color toColor)
        {
            int a = toColor.A - fromColor.A;
            int r = toColor.R - fromColor.R;
            int g = toColor.G - fromColor.G;
            int b = toColor.B - fromColor.B;

            Chart tempChart = new Chart();
            tempChart.Series.Add( m_baseSeries);
            tempChart.Series[0].YValuesPerPoint = 2;
            // This sort changes the point order in m_baseSeries, so the reverse lookup below must
            // be rebuilt from the stored tags after it.
            tempChart.DataManipulator.Sort(new SecondaryValueComparer(), m_baseSeries);
            tempChart.Dispose();

            for (int i = 0; i < m_baseSeries.Points.Count; i++)
            {
                int indexLabel = Convert.ToInt32(m_baseSeries.Points[i]["DATA_INDEX"]);
                // Add throws on a duplicate key, so calling this overload a second time on the
                // same engine fails.
                m_IndexLookupReverse.Add(i, indexLabel);
            }

            // Highest rank, one less than the number of distinct secondary values
            int maxRank = -1;
            // NaN never equals any value, so the first point always starts a new rank.
            double lastValue = double.NaN;
            foreach (DataPoint p in m_baseSeries.Points)
            {
                if (!p.YValues[1].Equals(lastValue))
                {
                    maxRank++;
                }
                lastValue = p.YValues[1];
            }

            lastValue = double.NaN;
            int rank = -1;
            int pointIndex = -1;
            foreach (DataPoint p in m_baseSeries.Points)
            {
                if (!p.YValues[1].Equals(lastValue))
                {
                    rank++;
                }
                pointIndex++;
                lastValue = p.YValues[1];
                // Rank over the highest rank spreads points across the gradient: with 3 distinct
                // values the ranks 0, 1 and 2 map to 0, 0.5 and 1. With a single distinct value
                // this is 0/0, which gives NaN and is forced to the start colour.
                double iPercent = (float)rank / (float)maxRank;
                if (double.IsNaN(iPercent))
                {
                    iPercent = 0;
                }
                int alpha = (int)System.Math.Round((fromColor.A + (a * iPercent)), 2);
                int red = (int)System.Math.Round((fromColor.R + (r * iPercent)), 2);
                int green = (int)System.Math.Round((fromColor.G + (g * iPercent)), 2);
                int blue = (int)System.Math.Round((fromColor.B + (b * iPercent)), 2);
                // The clamps keep each channel within 0 to 255 before FromArgb.
                alpha = alpha > 255 ? 255 : alpha;
                red = red > 255 ? 255 : red;
                green = green > 255 ? 255 : green;
                blue = blue > 255 ? 255 : blue;

                alpha = alpha < 0 ? 0 : alpha;
                red = red < 0 ? 0 : red;
                green = green < 0 ? 0 : green;
                blue = blue < 0 ? 0 : blue;

                Color color = Color.FromArgb(alpha, red, green, blue);
                int originalIndex = (int)m_IndexLookupReverse[pointIndex];
                if (originalIndex < m_baseSeries.Points.Count && m_secondSeries.Points.Count > pointIndex)
                {
                    // Add throws if a colour is already stored for this index, so only one colour
                    // call per engine is possible.
                    ColorLookup.Add(originalIndex, color);
                }
            }
        }

        /// <summary>
        /// Function that maps the YValue[1] of each DataPoint linearly between scaleMin and scaleMax onto the colors.
        /// Values outside the scale get the out of range color. 
        /// </summary>
        /// <param name="toColor">Color for the end of the spectrum</param> 
        /// <param name="fromColor">Color for the start of the spectrum</param>
        /// <param name="outOfRangeColor">Color for values outside the scale</param>
        /// <param name="scaleMin">Value mapped to the start of the spectrum</param>
        /// <param name="scaleMax">Value mapped to the end of the spectrum</param>
        public void GetColors(Color toColor, Color fromColor, Color outOfRangeColor, double scaleMin, double scaleMax)
        {
            int a = toColor.A - fromColor.A;
            int r = toColor.R - fromColor.R;
            int g = toColor.G - fromColor.G;
            int b = toColor.B - fromColor.B;
            int i = 0;
            foreach( DataPoint p in m_baseSeries.Points )
            {
                if( p.YValues[1] > scaleMax || p.YValues[1] < scaleMin )
                {
                    // This uses the lookup built in Layout, so Layout must run before this
                    // overload, and positions must still match the order Layout left.
                    this.ColorLookup.Add(m_IndexLookup[i], outOfRangeColor);
                }
                else
                {
                // For example, with a scale of 0 to 10 a value of 2.5 gives 0.25 of the way from
                // fromColor to toColor.
                double iPercent = (p.YValues[1] - scaleMin) / (scaleMax - scaleMin);
                int alpha = (int)System.Math.Round((fromColor.A + (a * iPercent)), 2);
                int red = (int)System.Math.Round((fromColor.R + (r * iPercent)), 2);
                int green = (int)System.Math.Round((fromColor.G + (g * iPercent)), 2);
                int blue = (int)System.Math.Round((fromColor.B + (b * iPercent)), 2);
                alpha = alpha > 255 ? 255 : alpha;
                red = red > 255 ? 255 : red;
                green = green > 255 ? 255 : green;
                blue = blue > 255 ? 255 : blue;

                alpha = alpha < 0 ? 0 : alpha;
                red = red < 0 ? 0 : red;
                green = green < 0 ? 0 : green;
                blue = blue < 0 ? 0 : blue;

                Color color = Color.FromArgb(alpha, red, green, blue);
                ColorLookup.Add(m_IndexLookup[i], color);
                }
                i++;
            }
        }

        #endregion

        #region Layout Implementation
        internal Rectangle ToPixelRectangle(RectangleF r, int borderWidth)
        {
            // Adding 0.5 before truncating rounds non-negative edges to the nearest pixel.
            Rectangle result = Rectangle.FromLTRB((int)(r.Left + 0.5f),(int)( r.Top + 0.5f),(int)( r.Right + 0.5f),(int)( r.Bottom + 0.5f));
            if (borderWidth > 1)
            {
                // Wide borders get one extra pixel of width and height.
                result.Width += 1;
                result.Height += 1;
            }
            return result;
        }

        internal Size ToPixelSize(SizeF r, int borderWidth)
        {
            return ToPixelRectangle(new RectangleF(new PointF(0, 0), r), borderWidth).Size;
        }

        internal void LayoutSquarified(int from, int to, RectangleF freeRect)
        {
            if (from > to)
            {
                return;
            }
            // One or two points are placed as a single strip without searching for a split.
            if (to-from < 2)
            {
                LayoutStrip(from, to, freeRect);
                return;
            }

            // Skip zero values
            double Sum = SumPrimaryValues(from, to);
            if (Sum <= 0)
            {
                return;
            }

            RectangleF currFreeRect = freeRect;
            // Calculate area of first point (try to be linear - compensate width to area)
            int i = from;
            // Seeds the aspect ratio search with the first point's share of the total.
            double width = NormalizedValue(Sum, from);

            // Initialize ratio
            double ratio = width;

            // Find the longest side
            double maxSide = Math.Max(currFreeRect.Width, currFreeRect.Height);
            double minSide = Math.Min(currFreeRect.Width, currFreeRect.Height);

            // Calculate how many rectangles we can place and 
            // see how the aspect ratio changes
            i = from;
            // Points are added to the strip while the aspect ratio of the strip does not get
            // worse; the first point that worsens it ends the strip.
            while (i < to)
            {
                // Calculate next unit area
                double aNext = ratio + NormalizedValue(Sum, i + 1);

                // Calculate next ratio
                if (calcRatio(maxSide, minSide, width/aNext, aNext) >
					calcRatio(maxSide, minSide, width/ratio, ratio))
				{
                    break;
                }
                ratio = aNext;
                i++;
            }

            // Split the rectangle
            if (currFreeRect.Width < currFreeRect.Height) 
            {
                // Split current rect vertically 
                RectangleF newRect = new RectangleF(currFreeRect.X, currFreeRect.Y, 
                    currFreeRect.Width, currFreeRect.Height * (float)ratio);
                // The strip takes fraction ratio of the height, and the rest of the points are
                // laid out in what remains below it.
                LayoutStrip(from, i, newRect);

                // Update available rectangle
                newRect.Offset(0, newRect.Height);
                newRect.Height = currFreeRect.Height - newRect.Height;
                // Recursion depth grows with the number of strips.
                LayoutSquarified(i+1, to, newRect);
            } 
            else 
            {
                // Split current rect horizontally
                RectangleF newRect = new RectangleF(currFreeRect.X, currFreeRect.Y, 
                    currFreeRect.Width * (float)ratio, currFreeRect.Height);
                LayoutStrip(from, i, newRect);

                // Update available rectangle
                newRect.Offset(newRect.Width, 0);
                newRect.Width = currFreeRect.Width - newRect.Width;
                LayoutSquarified(i+1, to, newRect);
            }
        }

        private double calcRatio(double longSide, double shortSide, double width, double area)
        {
            // The result is at least 1, and 1 means a square.
            double ratio = longSide * area/(shortSide * width);
            if (ratio >= 1)
            {
                return ratio;
            }
            return 1/ratio;
        }

        internal void LayoutStrip(int from, int to, RectangleF freeRect)
        {
            // Bars run along the shorter side of the rectangle.
            LayoutBars(from, to, freeRect, (freeRect.Width < freeRect.Height));
        }

        private void roundUp(ref RectangleF rect)
        {
            // Nudges the height up by a tiny amount when that moves it across a rounding boundary,
            // so a height that sits just below a half pixel rounds up.
            if (Math.Round(rect.Height + 0.00001f) != Math.Round(rect.Height))
            {
                rect.Height += 0.00001f;
            }
        }

        internal void LayoutBars(int from, int to, RectangleF freeRect, bool drawHorizontal)
        {
            // Skip zero values
            double Sum = SumPrimaryValues(from, to);
            // A range that sums to zero or less stores no rectangles.
            if (Sum <= 0)
            {
                return;
            }

            // Layout the current line
            float offset = 0;
            // Each point gets a slice proportional to its share of the range sum; the offset grows
            // by each slice, so the slices tile the rectangle without gaps.
            for (int i = from; i <= to; i++) 
            {
                // Calculate scale for item
                float scale = (float) NormalizedValue(Sum, i);

                RectangleF area = freeRect;

                // Calculate current rectangle
                if (drawHorizontal) 
                {
                    area.Y = freeRect.Y + offset;
                    area.Height = freeRect.Height * scale;
                    roundUp(ref area);
                    offset += area.Height;
                } 
                else 
                {
                    area.X = freeRect.X + offset;
                    area.Width = freeRect.Width * scale;
                    roundUp(ref area);
                    offset += area.Width;
                }

                // Store the Rectangle
                StoreRectangle(area, i);

            }
        }

        internal double SumPrimaryValues(int from, int to)
        {
            double sum = 0;
            for (int i = from; i <= to; i++)
            {
                sum += m_baseSeries.Points[i].YValues[0];
            }
            return sum;
        }

        internal double NormalizedValue(double total, int i)
        {
            return m_baseSeries.Points[i].YValues[0] / total;
        }

        internal void StoreRectangle(RectangleF p, int i)
        {
            // Add throws on a duplicate key, so Layout can run only once per engine.
            RectangleLookup.Add((int)m_IndexLookup[i],p);
        }
    

        #endregion

        #region IndexRebinding
        /// <summary>
        /// Sets up the lookuptable from the current position of each point to its original index,
        /// in case sorting has taken place. Index information is stored on the points. 
        /// </summary>
        private void  doIndexLookup()
        {
            // The rectangular layout works on points ordered by descending primary value.
            if (m_layout == LayoutType.Rectangular)
            {
                // Sorting through a temporary chart reorders m_baseSeries in place, which is why
                // the tags are read back afterwards.
                Chart tempChart = new Chart();
                tempChart.Series.Add(m_baseSeries);
                tempChart.Series[0].YValuesPerPoint = 2;
                tempChart.DataManipulator.Sort(new PrimaryValueComparer(), m_baseSeries);
                tempChart.Dispose();
            }
            // Maps each current position to the tag written in the constructor.
            for (int i = 0; i < this.m_baseSeries.Points.Count; i++)
            {
                int indexLabel = Convert.ToInt32( m_baseSeries.Points[i]["DATA_INDEX"]);
                this.m_IndexLookup.Add(i, indexLabel);
            }
        }

        #endregion
    }
}
