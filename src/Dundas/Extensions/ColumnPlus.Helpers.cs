/*
 * Computes the placement and shape of custom columns in a chart and paints their borders and
 * shadows. GetColumnPosition turns one data point into an absolute rectangle, using axis
 * positions, a width attribute and the series' rank among same-type series in its chart area, as
 * found by GetSeriesChartAreaNumber and isIndexed. DrawColumnBorder and DrawColumnShadow take a
 * rectangle, turn a negative height into a positive one, clip to the area from GetChartArea and
 * paint either a plain rectangle or the shaped outline from GetColumnOutline. The colour helpers
 * derive lighter, darker or higher-contrast variants, clamping the channels they could push out of
 * range.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Imaging;
using System.Reflection;

using DataPointComparers;

namespace Dundas.Extensions
{
	public partial class ColumnPlus : Dundas.Charting.WinControl.ChartTypes.IChartType
	{
		#region IChartType Members

		/// <summary>
		/// Shared with the rest of the partial class; while it is false, AdjustColorContrast
		/// returns its input colour unchanged.
		/// </summary>
		private bool attributeMissing = true;

		#region CustomPoint

		//Methods for CrustomPoint
		private void DrawColumnBorder(Dundas.Charting.WinControl.ChartGraphics graph, RectangleF rect, Dundas.Charting.WinControl.Series ser,Dundas.Charting.WinControl.Chart ch, Dundas.Charting.WinControl.DataPoint p)
		{
			// An empty border colour means nothing is drawn: no pen, path or clip is created.
			if (!p.BorderColor.IsEmpty)
			{
				//Create Pen
				bool flip = false;
				// we check the value is minus then turn it to positive.
				if (rect.Height < 0)
				{
					// Remembers that the column was upside down, so the shaped outline can be
					// rotated back after the rectangle is normalized.
					flip = true;
					rect.Height = Math.Abs(rect.Height);
					// A negative height means the rectangle extends upward from Y; moving Y up by
					// the height covers the same area with a positive height, e.g. Y=100, H=-30
					// becomes Y=70, H=30.
					rect.Y -= rect.Height;
				}
				// end of check 

				Pen	drawingPen = new Pen(p.BorderColor, p.BorderWidth);

                GraphicsPath dPath = new GraphicsPath();

				// The chart's dash style is mapped to the GDI+ DashStyle by enum name, so any name
				// other than the one excluded below must also exist in DashStyle or Enum.Parse
				// throws.
				string dashStyleString = Enum.GetName(typeof(Dundas.Charting.WinControl.ChartDashStyle), p.BorderStyle);
				if (dashStyleString != StringDecoder.Decode("ᒷᓘᓝᒼᓎᓝ"))
				{
					drawingPen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), dashStyleString);
				}

                // Drawing is clipped to the visible axis range of the series' chart area, so parts
                // of a column outside a zoomed or limited view are not painted; the clip is reset
                // after drawing.
                graph.SetClip(GetChartArea(ch.ChartAreas[ser.ChartArea], graph));
 

				// For these four values of the series attribute the border is a plain rectangle;
				// any other value, including a missing attribute, uses the shaped outline.
				if (ser[StringDecoder.Decode("ᒭᓛᓊᓠᓒᓗᓐᒼᓝᓢᓕᓎ")] == StringDecoder.Decode("ᒰᓕᓎᓊᓖ") ||
					 ser[StringDecoder.Decode("ᒭᓛᓊᓠᓒᓗᓐᒼᓝᓢᓕᓎ")] == StringDecoder.Decode("ᒯᓘᓐ") ||
					 ser[StringDecoder.Decode("ᒭᓛᓊᓠᓒᓗᓐᒼᓝᓢᓕᓎ")] == StringDecoder.Decode("ᒵᓒᓐᓑᓝᒼᓘᓞᓛᓌᓎ") ||
					 ser[StringDecoder.Decode("ᒭᓛᓊᓠᓒᓗᓐᒼᓝᓢᓕᓎ")] == StringDecoder.Decode("ᓀᓘᓘᓍ") )
				{
					//Draw rectangle
					graph.DrawRectangle(drawingPen, rect.X, rect.Y, rect.Width, rect.Height);
				}
				else
				{
		
					// The outline is always built with its shaped edge at the top of the
					// normalized rectangle.
					dPath.AddPolygon(GetColumnOutline(rect));
					if (flip)
					{
						// This matrix maps the rectangle onto its own corners, so it starts as
						// identity; the 180-degree rotation about the centre then moves the shaped
						// edge to the bottom for negative columns.
						Matrix matrix = new Matrix(rect, 
                            new PointF[] { new PointF(rect.X, rect.Y), 
                                           new PointF(rect.X + rect.Width, rect.Y), 
                                           new PointF(rect.X, rect.Y + rect.Height),});

						matrix.RotateAt(180, new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2));

						dPath.Transform(matrix);
						matrix.Dispose();
					}

					graph.DrawPath(drawingPen, dPath);

	
				}
				
				// The clip must be reset here, or later drawing on the same graphics would stay
				// limited to the chart area.
				graph.ResetClip();
				
				//Release pen
				drawingPen.Dispose();

                dPath.Dispose();
			}
		}

		private void DrawColumnShadow(Dundas.Charting.WinControl.ChartGraphics graph, RectangleF rect, Dundas.Charting.WinControl.Series ser, int pointIndex,Dundas.Charting.WinControl.Chart ch)
		{
            // The clip is set before the early return, so that path resets it too.
            graph.SetClip(GetChartArea(ch.ChartAreas[ser.ChartArea], graph));
            

			bool flip = false;
			if (rect.Height < 0)
			{
				flip = true;
				rect.Height = Math.Abs(rect.Height);
				// Same normalization as in DrawColumnBorder; flip later reverses the shadow offset
				// and rotates the shaped path.
				rect.Y -= rect.Height;
			}

			RectangleF roundedRect;							
			RectangleF shadow = RectangleF.Empty;

            GraphicsPath dPath = new GraphicsPath();

			// A zero offset or an empty shadow colour means no shadow; the clip and path are
			// released before returning.
			if (ser.ShadowOffset == 0 || ser.ShadowColor == Color.Empty)
			{
				graph.ResetClip();
				dPath.Dispose();
				return;
			}

			// The shadow is placed on whole-pixel edges of the column rather than on its
			// fractional edges.
			roundedRect = RoundToPixels(rect);

			// A shadow colour that already has transparency is used as is; an opaque one takes
			// half the point's alpha, e.g. point alpha 255 gives 127.
			SolidBrush shadowBrush = new SolidBrush((ser.ShadowColor.A != 255) ? 
                ser.ShadowColor : Color.FromArgb(ser.Points[pointIndex].Color.A / 2, ser.ShadowColor));
		

			if (!flip)
			{
				// For an upright column the shadow shifts down and right by the offset, and up and
				// left when flipped; the extra -1 together with the +2 on the size makes the
				// shadow one pixel larger on each side.
				shadow.X = roundedRect.X + ser.ShadowOffset - 1;
				shadow.Y = roundedRect.Y + ser.ShadowOffset - 1;
			}
			else
			{
				shadow.X = roundedRect.X - ser.ShadowOffset - 1;
				shadow.Y = roundedRect.Y - ser.ShadowOffset - 1;
			}

		
			shadow.Width = roundedRect.Width + 2;
			shadow.Height = roundedRect.Height + 2;

			// The same four attribute values as in DrawColumnBorder select a plain filled
			// rectangle.
			if (ser[StringDecoder.Decode("ᒭᓛᓊᓠᓒᓗᓐᒼᓝᓢᓕᓎ")] == StringDecoder.Decode("ᒰᓕᓎᓊᓖ") ||
				ser[StringDecoder.Decode("ᒭᓛᓊᓠᓒᓗᓐᒼᓝᓢᓕᓎ")] == StringDecoder.Decode("ᒯᓘᓐ") ||
				ser[StringDecoder.Decode("ᒭᓛᓊᓠᓒᓗᓐᒼᓝᓢᓕᓎ")] == StringDecoder.Decode("ᒵᓒᓐᓑᓝᒼᓘᓞᓛᓌᓎ") ||
				ser[StringDecoder.Decode("ᒭᓛᓊᓠᓒᓗᓐᒼᓝᓢᓕᓎ")] == StringDecoder.Decode("ᓀᓘᓘᓍ"))
			{
			
				graph.FillRectangle(shadowBrush, shadow);	
			}
			else
			{
		
				dPath.AddPolygon(GetColumnOutline(shadow));
				if (flip)
				{
					// As in DrawColumnBorder, the rotation is about the centre of the column
					// rectangle, not of the shadow, so the rotated shadow ends up mirrored around
					// the column.
					Matrix matrix = new Matrix(rect, 
                        new PointF[] { new PointF(rect.X, rect.Y), 
                                       new PointF(rect.X + rect.Width, rect.Y), 
                                       new PointF(rect.X, rect.Y + rect.Height)});

					matrix.RotateAt(180, new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2));
				
					dPath.Transform(matrix);
					matrix.Dispose();
				}

				graph.FillPath(shadowBrush, dPath);

			}


            graph.ResetClip();

			shadowBrush.Dispose();
			dPath.Dispose();

		}

		/// <summary>
		/// Returns the absolute rectangle of point i in series s, with the slot split into
		/// columnsPerSlot equal parts and this series placed by its index among series of the same
		/// type in its chart area.
		/// </summary>
		private RectangleF GetColumnPosition(int i, int s, int columnsPerSlot, Dundas.Charting.WinControl.ChartGraphics graph, Dundas.Charting.WinControl.Chart chartObj)
		{
			Dundas.Charting.WinControl.AxisName x, y;
			bool secondaryX = false;
			bool secondaryY = false;

			if (chartObj.Series[s].XAxisType == Dundas.Charting.WinControl.AxisType.Secondary)
				secondaryX = true;

			if (chartObj.Series[s].YAxisType == Dundas.Charting.WinControl.AxisType.Secondary)
				secondaryY = true;

			x = secondaryX ? Dundas.Charting.WinControl.AxisName.X2 : Dundas.Charting.WinControl.AxisName.X;
			y = secondaryY ? Dundas.Charting.WinControl.AxisName.Y2 : Dundas.Charting.WinControl.AxisName.Y;

			
			float wide;
			// Indexed series place points by index, not by X value, and take their slot width from
			// the distance between axis positions 0 and 1.
			bool isIndexedSeries = isIndexed(chartObj.Series[s]);
			
			// With no width attribute the column fills 0.8 of its slot; otherwise the attribute
			// string is converted to a float.
			if (chartObj.Series[s][StringDecoder.Decode("ᒹᓘᓒᓗᓝᓀᓒᓍᓝᓑ")] == null) 
				wide = 0.8f;
			else								   
				wide = Convert.ToSingle(chartObj.Series[s][StringDecoder.Decode("ᒹᓘᓒᓗᓝᓀᓒᓍᓝᓑ")]);

			double xValue;
			// Indexed points sit at positions 1, 2, 3, ..., so point i maps to i+1.
			if (isIndexedSeries)
				xValue = i + 1;
			else
				xValue = chartObj.Series[s].Points[i].XValue;

			double yValue = chartObj.Series[s].Points[i].YValues[0];
			double yStartValue = 0.0;
	
			float ypos = (float)graph.GetPositionFromAxis(chartObj.Series[s].ChartArea, y,  yValue);
			float xpos = (float)graph.GetPositionFromAxis(chartObj.Series[s].ChartArea, x, xValue);
			// The column's base is the axis position of Y=0, so the height runs from the value to
			// zero.
			float ystart = (float)graph.GetPositionFromAxis(chartObj.Series[s].ChartArea, y, yStartValue);

			
			// The zero-based rank of this series among series of the same type in the same chart
			// area picks which sub-slot the column occupies.
			int MemberCurrentSeriesNumber = GetSeriesChartAreaNumber(chartObj, s);

			float posInd1, posInd2;
			if (isIndexedSeries)
			{
				posInd1 = (float)graph.GetPositionFromAxis(chartObj.Series[s].ChartArea, x, 0);
				posInd2 = (float)graph.GetPositionFromAxis(chartObj.Series[s].ChartArea, x, 1);	
			}
			else
			{
				posInd1 = 0;
				posInd2 = 0;
			}

			//Here we're calculating absolute positions of graph
			PointF startPos = new PointF(xpos, ypos);
			PointF slotStart = new PointF(posInd1, 0);
			PointF slotEnd = new PointF(posInd2, 0);
			PointF startPosInAbs = new PointF(0, ystart);
		
			// All four points are converted from relative chart coordinates to absolute pixels
			// before widths and offsets are computed.
			startPosInAbs = graph.GetAbsolutePoint(startPosInAbs);
			startPos = graph.GetAbsolutePoint(startPos);
			slotStart	 = graph.GetAbsolutePoint(slotStart);
			slotEnd	 = graph.GetAbsolutePoint(slotEnd);

			// Here we calculate maxWidthOf our column
			float maxWidthInOwnCoords;

			if (isIndexedSeries)
			{
				// E.g. a slot 50 pixels wide with width 0.8 gives a 40-pixel group of columns.
				maxWidthInOwnCoords = (slotEnd.X - slotStart.X) * wide;
			}
			else
			{
				Type chartSeriesCol = typeof(Dundas.Charting.WinControl.Series);
				// A non-public Series method is found by reflection and invoked with graphics,
				// axis, interval and width; its double result is taken as a relative width and
				// converted to pixels below.
				MethodInfo meth = chartSeriesCol.GetMethod(StringDecoder.Decode("ᒰᓎᓝᒹᓘᓒᓗᓝᓀᓒᓍᓝᓑ"),
					BindingFlags.NonPublic | BindingFlags.Instance);

				// Axes[2] is used for the secondary X axis and Axes[0] for the primary.
				int ax = (x == Dundas.Charting.WinControl.AxisName.X2 ? 2 : 0);

				// The value range is taken from the series' own X axis (primary or secondary) in its
				// chart area.
				double range = chartObj.ChartAreas[chartObj.Series[s].ChartArea].Axes[ax].Maximum - chartObj.ChartAreas[chartObj.Series[s].ChartArea].Axes[ax].Minimum;
				Dundas.Charting.WinControl.Axis axis = chartObj.ChartAreas[chartObj.Series[s].ChartArea].Axes[ax];

				// The interval estimates the X spacing between points, e.g. a range of 100 over 10
				// points gives 10; when rounding gives 0, the axis label interval is used instead.
				double interval = Math.Round(range / chartObj.Series[s].Points.Count, 0);

				if (interval == 0)
				{
					interval = axis.LabelStyle.Interval;
				}

				object[] param = new object[] { graph, axis, interval, wide };

				maxWidthInOwnCoords = (float)(double)meth.Invoke(chartObj.Series[s], param);
				maxWidthInOwnCoords = graph.GetAbsolutePoint(new PointF(maxWidthInOwnCoords, 0)).X;
			}

			float columnOffset = 0;
			// An optional offset attribute shifts every column of the series horizontally by that
			// many pixels.
			if (chartObj.Series[s][StringDecoder.Decode("ᒬᓘᓕᓞᓖᓗᒸᓏᓏᓜᓎᓝ")] != null)
				columnOffset = Convert.ToSingle(chartObj.Series[s][StringDecoder.Decode("ᒬᓘᓕᓞᓖᓗᒸᓏᓏᓜᓎᓝ")]);

			// For a width of 60 with 3 columns per slot and series number 1, the column starts at
			// centre minus 30 plus 20, and is 20 wide.
			return new RectangleF(){
				X = startPos.X - maxWidthInOwnCoords / 2 + maxWidthInOwnCoords / columnsPerSlot * MemberCurrentSeriesNumber + columnOffset,
				Y = startPos.Y, 
				Width = maxWidthInOwnCoords / columnsPerSlot, 
				Height = startPosInAbs.Y - startPos.Y};
		}

		private static PointF[] GetColumnOutline(RectangleF rect){
		
		
			// Sixteen points trace the column clockwise from the left side: points 1 to 12 form
			// the shaped top edge, and points 14 and 15 form the flat bottom.
			PointF[]  points = new PointF[16];

			float x = rect.X;
			float y = rect.Y;
			float width = rect.Width;
			float height = rect.Height;

			float left = x;
			float right = x + width;
			float bottom = y + height;
			float top = y;

			// The vertical corner offsets are fixed in pixels, while the horizontal ones scale
			// with the width, so short columns keep the same corner depth.
			points[0]  = new PointF(left,			top + 8.31f);
			points[1]  = new PointF(left ,			top + 2.784f);
			points[2]  = new PointF(left + width * 0.1235f, top);
			points[3]  = new PointF(left + width * 0.1946f, top);
			points[4]  = new PointF(left + width * 0.2658f, top);
			points[5]  = new PointF(left + width * 0.4081f, top);
			points[6]  = new PointF(left + width * 0.5617f, top);
			points[7]  = new PointF(right - width * 0.5617f, top);
			points[8]  = new PointF(right - width * 0.4081f, top);
			points[9]  = new PointF(right - width * 0.2658f, top);
			points[10] = new PointF(right - width * 0.1946f, top);
			points[11] = new PointF(right - width * 0.1235f, top);
			points[12] = new PointF(right,				top + 2.784f);
			points[13] = new PointF(right,				top + 8.31f);
			points[14] = new PointF(right,				bottom);
			points[15] = new PointF(left,					bottom);

			return points;
		}

		/// <summary>
		/// Edges are rounded, not size, e.g. X=0.4 and width 10.6 give left 0, right 11 and width
		/// 11.
		/// </summary>
		private RectangleF RoundToPixels(RectangleF rect){
			float bleft = (float)Math.Round(rect.Left);
			float bright = (float)Math.Round(rect.Right);
			float btop = (float)Math.Round(rect.Top);
			float bbottom = (float)Math.Round(rect.Bottom);

			return new RectangleF(bleft, btop, bright - bleft, bbottom - btop);
		}

		// Methods for CustomPoint End.

		#endregion

		private Color DarkenColor(Color color, int bright)
		{	
			Color ret = color;

			// Each channel moves toward zero by a share of its distance to 500, e.g. R=100 with
			// bright=20 gives 100 - 400*0.2 = 20; results below 0 are clamped.
			int r = (int)(ret.R - (500 - ret.R) * (bright / 100.0f));
			int g = (int)(ret.G - (500 - ret.G) * (bright / 100.0f));
			int b = (int)(ret.B - (500 - ret.B) * (bright / 100.0f));
			
			// setting border
			if (r < 0) r = 0;
			if (g < 0) g = 0;
			if (b < 0) b = 0;
			// end of setting border

			ret = Color.FromArgb(r,g,b);

			return ret;			
		}

		private Color DarkenColorByAbs(Color color, int bright){
			Color ret = color;
			
			// The channel drops by a share of its own value, e.g. R=100 with bright=20 gives 80.
			int r = (int)(ret.R - Math.Abs(0 - ret.R) * (bright / 100.0f));
			int g = (int)(ret.G - Math.Abs(0 - ret.G) * (bright / 100.0f));
			int b = (int)(ret.B - Math.Abs(0 - ret.B) * (bright / 100.0f));

			// setting border
			if (r < 0) r = 0;
			if (g < 0) g = 0;
			if (b < 0) b = 0;
			// end of setting border

			ret = Color.FromArgb(r,g,b);

			return ret;
		}

		private Color AdjustColorContrast(Color colStart, int br){
			Color finColor;
			bool isLighter;
			int middleIndex, r, g, b;

			if (!attributeMissing) return colStart;

			// Channels above the average of the three are pushed up and the rest down, each by br
			// percent of (average + channel), which increases the spread between channels.
			middleIndex = (colStart.R + colStart.G + colStart.B) / 3;

			isLighter = (colStart.R > middleIndex);
			if (isLighter)
			{
				// E.g. R=200, G=100, B=0 gives an average of 100; with br=10, R becomes 230, G
				// (not above the average) becomes 80, and B becomes -10, which is clamped to 0.
				r = (int)(colStart.R + (middleIndex + colStart.R) * (br/100.0f));
			}
			else
			{
				r = (int)(colStart.R - (middleIndex + colStart.R) * (br/100.0f));
			}


			isLighter = (colStart.G > middleIndex);
			if (isLighter)
			{
				g = (int)(colStart.G + (middleIndex + colStart.G) * (br/100.0f));
			}
			else
			{
				g = (int)(colStart.G - (middleIndex + colStart.G) * (br/100.0f));
			}


			isLighter = (colStart.B > middleIndex);
			if (isLighter)
			{
				b = (int)(colStart.B + (middleIndex + colStart.B) * (br/100.0f));
			}
			else
			{
				b = (int)(colStart.B - (middleIndex + colStart.B) * (br/100.0f));
			}

			if (r < 0) r = 0;
			if (g < 0) g = 0;
			if (b < 0) b = 0;

			if (r > 255) r = 255;
			if (g > 255) g = 255;
			if (b > 255) b = 255;

			finColor = Color.FromArgb(r,g,b);

			return finColor;
		}

		private Color LightenColor(Color colors, int bright)
		{
			Color ret = colors;

			// Each channel rises by a share of its distance to 500, e.g. R=100 with bright=20
			// gives 180; results above 255 are clamped.
			int r = (int)(ret.R + (500 - ret.R) * (bright/100.0f));
			int g = (int)(ret.G + (500 - ret.G) * (bright/100.0f));
			int b = (int)(ret.B + (500 - ret.B) * (bright/100.0f));

			// setting border
			if (r > 255) r = 255;
			if (g > 255) g = 255;
			if (b > 255) b = 255;
			// end of setting border

			ret = Color.FromArgb(r,g,b);

			return ret;
		}
		
		private void GetRectangleEdges(Dundas.Charting.WinControl.ChartGraphics graph, RectangleF rect, 
			out float[] edges) {
			// The edges are stored in the order left, top, bottom, right.
			edges = new float[4];
			edges[0] = rect.X;
			edges[1] = rect.Y;
			edges[2] = rect.Y + rect.Height;
			edges[3] = rect.X + rect.Width;
		}

		private int CountSeriesOfType(Dundas.Charting.WinControl.SeriesCollection series, Dundas.Charting.WinControl.Series current, string chartType)
		{

			int count = 0;
			foreach(Dundas.Charting.WinControl.Series s in series)
			{
				// The current series is counted too, so the result is at least 1 when it belongs
				// to the collection.
				if (s.ChartType == chartType && s.ChartArea == current.ChartArea)
				{
					count++;
				}
			}
			return count;
		}

		
		public int GetSeriesCountForChartarea(Dundas.Charting.WinControl.ChartArea area, Dundas.Charting.WinControl.SeriesCollection serCol)
		{
			int retValue = 0;
			// All series in the area are counted, whatever their chart type.
			foreach (Dundas.Charting.WinControl.Series ser in serCol)
				if (ser.ChartArea == area.Name)
					retValue ++;
			return retValue;
		}

		public int GetSeriesChartAreaNumber(Dundas.Charting.WinControl.Chart chart, int seriesNumber)
		{
			int k = 0;
			foreach (Dundas.Charting.WinControl.Series ser in chart.Series)
			{
				// Only series sharing both the chart area and the chart type advance k, so the
				// result is a zero-based position in collection order.
				if (ser.ChartArea == chart.Series[seriesNumber].ChartArea && 
					ser.ChartType == chart.Series[seriesNumber].ChartType)
				{	
					if (ser.Equals(chart.Series[seriesNumber]))
						return k;
					else k++;
				}
			}
			// A series that is not matched returns 0, the same as the first series.
			return 0;
		}

		public RectangleF GetChartArea(Dundas.Charting.WinControl.ChartArea area, Dundas.Charting.WinControl.ChartGraphics graph)
		{

            float areaRight;
            float areaLeft;

			// When an axis is zoomed, its visible view range is used; otherwise its full minimum
			// to maximum range is used.
			if (area.AxisX.View.IsZoomed)
			{
				areaRight = (float)graph.GetPositionFromAxis(
					area.Name,
                    Dundas.Charting.WinControl.AxisName.X,
					area.AxisX.View.GetViewMaximum());
	
				areaLeft = (float)graph.GetPositionFromAxis(
					area.Name,
                    Dundas.Charting.WinControl.AxisName.X,
					area.AxisX.View.GetViewMinimum());
			}
			else
			{
				areaRight = (float)graph.GetPositionFromAxis(
					area.Name,
                    Dundas.Charting.WinControl.AxisName.X,
					area.AxisX.Maximum);
	
				areaLeft = (float)graph.GetPositionFromAxis(
					area.Name,
                    Dundas.Charting.WinControl.AxisName.X,
					area.AxisX.Minimum);
			}

			float areaHi, areaLo;

			if (area.AxisY.View.IsZoomed)
			{
				areaHi = (float)graph.GetPositionFromAxis(
					area.Name,
                    Dundas.Charting.WinControl.AxisName.Y,
					area.AxisY.View.GetViewMaximum());
	
				areaLo = (float)graph.GetPositionFromAxis(
					area.Name,
                    Dundas.Charting.WinControl.AxisName.Y,
					area.AxisY.View.GetViewMinimum());
			}
			else
			{
				areaHi = (float)graph.GetPositionFromAxis(
					area.Name,
                    Dundas.Charting.WinControl.AxisName.Y,
					area.AxisY.Maximum);
	
				areaLo = (float)graph.GetPositionFromAxis(
					area.Name,
                    Dundas.Charting.WinControl.AxisName.Y,
					area.AxisY.Minimum);
			}

			// A reversed axis swaps which end lies at the smaller coordinate, so each branch picks
			// the corners that give a positive width and height.
			if (area.AxisX.Reverse && !area.AxisY.Reverse)
			{
				return graph.GetAbsoluteRectangle(new RectangleF(areaRight, areaHi, areaLeft - areaRight, areaLo - areaHi));
			}
			if (area.AxisX.Reverse && area.AxisY.Reverse)
			{
				return graph.GetAbsoluteRectangle(new RectangleF(areaRight, areaLo, areaLeft - areaRight, areaHi - areaLo));
			}
			if (!area.AxisX.Reverse && area.AxisY.Reverse)
			{
				return graph.GetAbsoluteRectangle(new RectangleF(areaLeft, areaLo, areaRight - areaLeft, areaHi - areaLo));
			}
			return graph.GetAbsoluteRectangle(new RectangleF(areaLeft, areaHi, areaRight - areaLeft , areaLo - areaHi));
		}

		public bool isIndexed(Dundas.Charting.WinControl.Series ser)
		{

			// An empty series, or one whose points all have X value 0, also counts as indexed.
			if (ser.XValueIndexed) 
				return true;
			foreach (Dundas.Charting.WinControl.DataPoint dp in ser.Points)
			{
				if (dp.XValue != 0)
				{
					return false;
				}				
			}

			return true;
		}

		#endregion  // IChartType Members
	}
}
