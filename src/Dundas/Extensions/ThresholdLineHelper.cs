using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Dundas.Charting.WinControl;
using Dundas.Charting.Utilities;

namespace Dundas.Extensions
{
	/// <summary>
	/// Provides methods that allow series with a "line", "spline", "area" 
	/// or "spline area" series chart type to be drawn against a threshold 
	/// line.  Only the part of the series on the chosen side of the 
	/// threshold line is overlayed.  When an axis is zoomed, the drawing 
	/// is clipped to the plotting area of the chart area.
	/// </summary>
	public class ThresholdLineHelper
	{
		#region Draw Series Methods

		/// <summary>
		/// Draws a "Line" or "Spline" series with a single line style 
		/// where is intersects the Y-axis threshold line.
		/// </summary>
		/// <param name="chart">Series' chart.</param>
		/// <param name="graph">ChartGraphics to draw to.</param>
		/// <param name="series">Data series to draw.</param>
		/// <param name="yThreshold">Y value to draw the threshold line at.</param>
		/// <param name="overlayLocation">Region that the data series will be overlayed.</param>
		/// <param name="thresholdOverlayStyle">Overlayed style of the series line/spline.</param>
		public static void DrawSeries( Chart chart, ChartGraphics graph, Series series,
			double yThreshold, ThresholdOverlayLocation overlayLocation, LineStyle thresholdOverlayStyle )
		{
			// Passing null skips the optional line along the threshold.
			DrawSeries( chart, graph, series, yThreshold, overlayLocation, thresholdOverlayStyle, null );
		}

		/// <summary>
		/// Draws a "Line" or "Spline" series with a single line style 
		/// where is intersects the Y-axis threshold line, plus an optional
		/// line to draw along the Y-axis threshold line.
		/// </summary>
		/// <param name="chart">Series' chart.</param>
		/// <param name="graph">ChartGraphics to draw to.</param>
		/// <param name="series">Data series to draw.</param>
		/// <param name="yThreshold">Y value to draw the threshold line at.</param>
		/// <param name="overlayLocation">Region that the data series will be overlayed.</param>
		/// <param name="thresholdOverlayStyle">Overlayed style of the series line/spline.</param>
		/// <param name="thresholdLineStyle">Style of the line to draw along the Y-axis threshold line.</param>
		public static void DrawSeries( Chart chart, ChartGraphics graph, Series series,
			double yThreshold, ThresholdOverlayLocation overlayLocation,
			LineStyle thresholdOverlayStyle, LineStyle thresholdLineStyle )
		{
			if ( chart == null )
			{
				throw new ArgumentNullException( "chart" );
			}

			if ( graph == null )
			{
				throw new ArgumentNullException( "graph" );
			}

			if ( series == null )
			{
				throw new ArgumentNullException( "series" );
			}

			// FastLine and Line both use the straight-segment method; other types throw.
			switch ( series.Type )
			{
				case SeriesChartType.Line:
				case SeriesChartType.FastLine:
				{
					DrawLineSeries( chart, graph, series, yThreshold, overlayLocation,
						thresholdOverlayStyle, thresholdLineStyle );
					break;
				}
				case SeriesChartType.Spline:
				{
					DrawSplineSeries( chart, graph, series, yThreshold, overlayLocation,
						thresholdOverlayStyle, thresholdLineStyle );
					break;
				}
				default:
				{
					throw new ArgumentException( "Series type '" + series.Type.ToString() + "' is "
						+ "not supported by the DrawSeries(Chart, ChartGraphics, Series, double,"
						+ " ThresholdOverlayLocation, LineStyle) method.  "
						+ "Series type must be Line, QuickLine, or Spline." );
				}
			}
		}

		/// <summary>
		/// Draws an "Area" or "SplineArea" series type with a single area 
		/// style where is intersects the Y-axis threshold line.
		/// </summary>
		/// <param name="chart">Series' chart.</param>
		/// <param name="graph">ChartGraphics to draw to.</param>
		/// <param name="series">Data series to draw.</param>
		/// <param name="yThreshold">Y value to draw the threshold line at.</param>
		/// <param name="overlayLocation">Region that the data series will be overlayed.</param>
		/// <param name="thresholdOverlayStyle">Overlayed area style of the series.</param>
		public static void DrawSeries( Chart chart, ChartGraphics graph, Series series,
			double yThreshold, ThresholdOverlayLocation overlayLocation, AreaStyle thresholdOverlayStyle )
		{
			DrawSeries( chart, graph, series, yThreshold, overlayLocation, thresholdOverlayStyle, null );
		}

		/// <summary>
		/// Draws an "Area" or "SplineArea" series type with a single area 
		/// style where is intersects the Y-axis threshold line, plus an 
		/// optional line to draw along the Y-axis threshold line.
		/// </summary>
		/// <param name="chart">Series' chart.</param>
		/// <param name="graph">ChartGraphics to draw to.</param>
		/// <param name="series">Data series to draw.</param>
		/// <param name="yThreshold">Y value to draw the threshold line at.</param>
		/// <param name="overlayLocation">Region that the data series will be overlayed.</param>
		/// <param name="thresholdOverlayStyle">Overlayed area style of the series.</param>
		/// <param name="thresholdLineStyle">Style of the line to draw along the Y-axis threshold line.</param>
		public static void DrawSeries( Chart chart, ChartGraphics graph, Series series,
			double yThreshold, ThresholdOverlayLocation overlayLocation, AreaStyle thresholdOverlayStyle, LineStyle thresholdLineStyle )
		{
			if ( chart == null )
			{
				throw new ArgumentNullException( "chart" );
			}

			if ( graph == null )
			{
				throw new ArgumentNullException( "graph" );
			}

			if ( series == null )
			{
				throw new ArgumentNullException( "series" );
			}

			switch ( series.Type )
			{
				case SeriesChartType.Area:
				{
					DrawAreaSeries( chart, graph, series, yThreshold, overlayLocation, thresholdOverlayStyle, thresholdLineStyle );
					break;
				}
				case SeriesChartType.SplineArea:
				{
					DrawSplineAreaSeries( chart, graph, series, yThreshold, overlayLocation, thresholdOverlayStyle, thresholdLineStyle );
					break;
				}
				default:
				{
					throw new ArgumentException( "Series type '" + series.Type.ToString() + "' is "
						+ "not supported by the DrawSeries(Chart, ChartGraphics, Series, double,"
						+ " ThresholdOverlayLocation, AreaStyle) method.  "
						+ "Series type must be StepLine or Cardinal." );
				}
			}
		}

		#endregion

		#region Line and Spline Series Drawing Methods

		/// <summary>
		/// Draws a "Line" series with a single line style where is 
		/// intersects the Y-axis threshold line, plus an optional line to 
		/// draw along the Y-axis threshold line.
		/// </summary>
		/// <param name="chart">Series' chart.</param>
		/// <param name="graph">ChartGraphics to draw to.</param>
		/// <param name="series">Data series to draw.</param>
		/// <param name="yThreshold">Y value to draw the threshold line at.</param>
		/// <param name="overlayLocation">Region that the data series will be overlayed.</param>
		/// <param name="overlayStyle">Overlayed style of the series line.</param>
		/// <param name="thresholdLineStyle">Style of the line to draw along the Y-axis threshold line.</param>
		private static void DrawLineSeries( Chart chart, ChartGraphics graph, Series series,
			double yThreshold, ThresholdOverlayLocation overlayLocation, LineStyle overlayStyle, LineStyle thresholdLineStyle )
		{
			if ( chart == null )
			{
				throw new ArgumentNullException( "Chart c" );
			}

			if ( graph == null )
			{
				throw new ArgumentNullException( "ChartGraphics d" );
			}

			if ( series == null )
			{
				throw new ArgumentNullException( "Series e" );
			}

			if ( series.Type != SeriesChartType.Line && series.Type != SeriesChartType.FastLine )
			{
				throw new ArgumentException( "Only series of type QuickLine and Line are "
					+ "supported by the DrawLineSeries(Chart, ChartGraphics, Series, double,"
					+ " ThresholdOverlayLocation, LineStyle, LineStyle) method." );
			}

			// The axes used are picked by the series' primary/secondary setting, so pixel
			// positions match the ones the chart uses for this series.
			ChartArea area = chart.ChartAreas[series.ChartArea];
			Axis x = ( series.XAxisType == AxisType.Primary ) ? area.AxisX : area.AxisX2;

			// An empty sub-axis name means the main axis is used directly.
			if ( series.XSubAxisName != string.Empty )
			{
				x = x.SubAxes[series.XSubAxisName];
			}

			Axis y = ( series.YAxisType == AxisType.Primary ) ? area.AxisY : area.AxisY2;

			if ( series.YSubAxisName != string.Empty )
			{
				y = y.SubAxes[series.YSubAxisName];
			}

			// Get Absolute position of the Chart Area (removes scroll bar regions)
			RectangleF plottingArea = GetThresholdLineDrawingArea( chart, graph, area );

			// Check if the axis are currently zoomed in/out by 
			// the user. If so, clip out any part of the series 
			// that is outside the chart area.
			bool axesZoomed = false;

			// Clipping is set only when either primary axis is zoomed, and it is reset at the end
			// under the same flag; both calls must stay paired.
			if ( !area.AxisX.View.IsZoomed && !area.AxisY.View.IsZoomed )
			{
				axesZoomed = false;
			}
			else
			{
				axesZoomed = true;
				// The clip must be set before any drawing; it is removed only at the end of the
				// method, so an exception part-way through leaves it set.
				graph.SetClip( plottingArea );
			}

			// Computed once and reused for every segment split and for the threshold line.
			float thresholdPixel = (float)y.ValueToPixelPosition( yThreshold );
			bool xIndexed = IsXValueIndexed( series );

			// Draw series to Threshold line
			for ( int index = 0; index < series.Points.Count - 1; index++ )
			{
				PointF point1;
				PointF point2;

				if ( xIndexed )
				{
					// Indexed points are placed at 1, 2, 3…, one more than their list index, which
					// matches how the chart places indexed points.
					point1 = new PointF( (float)x.ValueToPixelPosition( index + 1.0 ),
						(float)y.ValueToPixelPosition( series.Points[index].YValues[0] ) );

					point2 = new PointF( (float)x.ValueToPixelPosition( ( index + 1 ) + 1.0 ),
						(float)y.ValueToPixelPosition( series.Points[index + 1].YValues[0] ) );
				}
				else
				{
					point1 = new PointF( (float)x.ValueToPixelPosition( series.Points[index].XValue ),
						(float)y.ValueToPixelPosition( series.Points[index].YValues[0] ) );

					point2 = new PointF( (float)x.ValueToPixelPosition( series.Points[index + 1].XValue ),
						(float)y.ValueToPixelPosition( series.Points[index + 1].YValues[0] ) );
				}

				// Both ends above: the whole segment is on the above side. Both at or under: the
				// whole segment is on the below side. Otherwise the segment crosses and is split
				// at the intersection.
				if ( series.Points[index].YValues[0] > yThreshold && series.Points[index + 1].YValues[0] > yThreshold )
				{
					if ( overlayLocation == ThresholdOverlayLocation.Above )
					{
						DrawLine( graph, overlayStyle, point1, point2 );
					}
				}
				else if ( series.Points[index].YValues[0] <= yThreshold && ( series.Points[index + 1].YValues[0] <= yThreshold ) )
				{
					if ( overlayLocation == ThresholdOverlayLocation.Below )
					{
						DrawLine( graph, overlayStyle, point1, point2 );
					}
				}
				else
				{
					// Only reached when exactly one end is above the threshold, so the two pixel Y
					// values differ and the interpolation never divides by zero.
					PointF intersectionPoint = FindThresholdIntersection( point1, point2, thresholdPixel );

					if ( series.Points[index].YValues[0] > yThreshold )
					{
						if ( overlayLocation == ThresholdOverlayLocation.Above )
						{
							DrawLine( graph, overlayStyle, point1, intersectionPoint );
						}
					}
					else
					{
						if ( overlayLocation == ThresholdOverlayLocation.Below )
						{
							DrawLine( graph, overlayStyle, point1, intersectionPoint );
						}
					}

					if ( series.Points[index + 1].YValues[0] > yThreshold )
					{
						if ( overlayLocation == ThresholdOverlayLocation.Above )
						{
							DrawLine( graph, overlayStyle, intersectionPoint, point2 );
						}
					}
					else
					{
						if ( overlayLocation == ThresholdOverlayLocation.Below )
						{
							DrawLine( graph, overlayStyle, intersectionPoint, point2 );
						}
					}
				}

				// A value exactly equal to the threshold gets a marker on both sides (<= here, >=
				// below), and inner points are redrawn by two neighbouring segments.
				if ( overlayLocation == ThresholdOverlayLocation.Below )
				{
					if ( series.Points[index].YValues[0] <= yThreshold && series.Points[index].MarkerStyle != MarkerStyle.None )
					{
						// draws point in thresholded series with its original colour (under the threshold line)
						CustomChartTypeHelper.DrawPointMarkerAbs( graph, series, series.Points[index], point1 );
					}

					if ( series.Points[index + 1].YValues[0] <= yThreshold && series.Points[index + 1].MarkerStyle != MarkerStyle.None )
					{
						//draws point in thresholded series with its original colour (under the threshold line)
						CustomChartTypeHelper.DrawPointMarkerAbs( graph, series, series.Points[index + 1], point2 );
					}
				}

				if ( overlayLocation == ThresholdOverlayLocation.Above )
				{
					if ( series.Points[index].YValues[0] >= yThreshold && series.Points[index].MarkerStyle != MarkerStyle.None )
					{
						// draws point in thresholded series with its original colour (above the threshold line)
						CustomChartTypeHelper.DrawPointMarkerAbs( graph, series, series.Points[index], point1 );
					}

					if ( series.Points[index + 1].YValues[0] >= yThreshold && series.Points[index + 1].MarkerStyle != MarkerStyle.None )
					{
						//draws point in thresholded series with its original colour (above the threshold line)
						CustomChartTypeHelper.DrawPointMarkerAbs( graph, series, series.Points[index + 1], point2 );
					}
				}
			}

			// If a LineStyle has been provided, draw a line 
			// along the Y-axis threshold line.
			if ( thresholdLineStyle != null )
			{
				DrawThresholdLine( graph, x, thresholdPixel, thresholdLineStyle );
			}

			// If the axes were zoomed, we need to turn off the clip
			if ( axesZoomed )
			{
				graph.ResetClip();
			}
		}

		/// <summary>
		/// Draws a "Spline" series with a single line style where is intersects 
		/// the Y-axis threshold line, plus an optional line to draw along the 
		/// Y-axis threshold line.
		/// </summary>
		/// <param name="chart">Series' chart.</param>
		/// <param name="graph">ChartGraphics to draw to.</param>
		/// <param name="series">Data series to draw.</param>
		/// <param name="yThreshold">Y value to draw the threshold line at.</param>
		/// <param name="overlayLocation">Region that the data series will be overlayed.</param>
		/// <param name="overlayStyle">Overlayed style of the series line.</param>
		/// <param name="thresholdLineStyle">Style of the line to draw along the Y-axis threshold line.</param>
		private static void DrawSplineSeries( Chart chart, ChartGraphics graph, Series series,
			double yThreshold, ThresholdOverlayLocation overlayLocation, LineStyle overlayStyle, LineStyle thresholdLineStyle )
		{
			if ( chart == null )
			{
				throw new ArgumentNullException( "Chart c" );
			}

			if ( graph == null )
			{
				throw new ArgumentNullException( "ChartGraphics d" );
			}

			if ( series == null )
			{
				throw new ArgumentNullException( "Series e" );
			}

			if ( series.Type != SeriesChartType.Spline )
			{
				throw new ArgumentException( "Only series of type Spline are "
					+ "supported by the DrawSplineSeries(Chart, ChartGraphics, Series, "
					+ "double, ThresholdOverlayLocation, LineStyle, LineStyle) method." );
			}

			ChartArea area = chart.ChartAreas[series.ChartArea];
			Axis x = ( series.XAxisType == AxisType.Primary ) ? area.AxisX : area.AxisX2;
			Axis y = ( series.YAxisType == AxisType.Primary ) ? area.AxisY : area.AxisY2;
			bool xIndexed = IsXValueIndexed( series );

			// Pixel positions of the data points, used as control points for the curve; the list
			// is reused afterward for the runs.
			List<PointF> points = new List<PointF>();

			int index;
			PointF point;

			for ( index = 0; index < series.Points.Count; index++ )
			{
				if ( xIndexed )
				{
					point = new PointF( (float)x.ValueToPixelPosition( index + 1.0 ),
						(float)y.ValueToPixelPosition( series.Points[index].YValues[0] ) );
				}
				else
				{
					point = new PointF( (float)x.ValueToPixelPosition( series.Points[index].XValue ),
						(float)y.ValueToPixelPosition( series.Points[index].YValues[0] ) );
				}

				points.Add( point );
			}

			// Determine the tension value
			float tension = 0.5f;

			if ( series.IsAttributeSet( "Tension" ) )
			{
				// The custom "Tension" attribute overrides the 0.5 default; a value that cannot be
				// read as a number throws here.
				tension = (float)Convert.ToDouble( series["Tension"] );
			}

			// Build the flattened curve of the series
			GraphicsPath path = new GraphicsPath();
			// AddCurve needs at least two points; a series with fewer points fails here.
			path.AddCurve( points.ToArray(), tension );
			// Flattening turns the curve into line segments so each vertex can be tested against
			// the threshold pixel.
			path.Flatten();

			RectangleF plottingArea = GetThresholdLineDrawingArea( chart, graph, area );

			// Check if the axis are currently zoomed in/out by 
			// the user. If so, clip out any part of the series 
			// that is outside the chart area.
			bool axesZoomed = false;

			if ( !area.AxisX.View.IsZoomed && !area.AxisY.View.IsZoomed )
			{
				axesZoomed = false;
			}
			else
			{
				axesZoomed = true;
				graph.SetClip( plottingArea );
			}

			float thresholdPixel = (float)y.ValueToPixelPosition( yThreshold );

			using ( Pen pen = new Pen( overlayStyle.Color, overlayStyle.Width ) )
			{
				if ( overlayStyle.Style == ChartDashStyle.NotSet )
				{
					pen.DashStyle = DashStyle.Solid;
				}
				else
				{
					// ChartDashStyle names are mapped to GDI+ DashStyle by name, so this only
					// works for names both enums share.
					pen.DashStyle = (DashStyle)Enum.Parse( typeof( DashStyle ), overlayStyle.Style.ToString() );
				}

				bool topIntersectionFound = false;

				points.Clear();

				// Screen Y grows downward, so Y > thresholdPixel means the curve is below the
				// threshold; the first such point ends an above-threshold run.
				foreach ( PointF tracePoint in path.PathPoints )
				{
					// topIntersectionFound is true while the trace is below the threshold; each
					// side change flushes the run collected so far and starts a new one.
					if ( tracePoint.Y > thresholdPixel && !topIntersectionFound )
					{
						if ( points.Count > 1 )
						{
							if ( overlayLocation == ThresholdOverlayLocation.Above )
							{
								graph.DrawLines( pen, points.ToArray() );
							}

							// Joins the last collected point to the first point past the
							// threshold, drawing only the half on the overlaid side, so no gap is
							// left at the crossing.
							DrawThresholdLinesOnLine( graph, series, points[points.Count - 1], tracePoint,
								thresholdPixel, overlayLocation, pen );
						}

						points.Clear();
						topIntersectionFound = true;
					}

					if ( tracePoint.Y <= thresholdPixel )
					{
						if ( topIntersectionFound )
						{
							if ( points.Count > 1 )
							{
								if ( overlayLocation == ThresholdOverlayLocation.Below )
								{
									graph.DrawLines( pen, points.ToArray() );
								}

								DrawThresholdLinesOnLine( graph, series, points[points.Count - 1], tracePoint,
									thresholdPixel, overlayLocation, pen );
							}

							points.Clear();
							topIntersectionFound = false;
						}
					}

					points.Add( tracePoint );
				}

				// Flushes the final run after the loop; its side is given by topIntersectionFound,
				// since no later crossing triggered a draw.
				if ( points.Count > 1 )
				{
					if ( topIntersectionFound && overlayLocation == ThresholdOverlayLocation.Below )
					{
						graph.DrawLines( pen, points.ToArray() );
					}
					else if ( !topIntersectionFound && overlayLocation == ThresholdOverlayLocation.Above )
					{
						graph.DrawLines( pen, points.ToArray() );
					}
				}

				// The path is disposed inside the pen's using block; an exception before this
				// point leaves it undisposed.
				path.Dispose();
			}

			// Redraw the markers on the overlayed side of the threshold line
			for ( index = 0; index < series.Points.Count; index++ )
			{
				PointF _markerPoint = PointF.Empty;

				if ( xIndexed )
				{
					_markerPoint = new PointF( (float)x.ValueToPixelPosition( index + 1.0 ),
						(float)y.ValueToPixelPosition( series.Points[index].YValues[0] ) );
				}
				else
				{
					_markerPoint = new PointF( (float)x.ValueToPixelPosition( series.Points[index].XValue ),
						(float)y.ValueToPixelPosition( series.Points[index].YValues[0] ) );
				}

				if ( overlayLocation == ThresholdOverlayLocation.Below && ( series.Points[index].YValues[0] <= yThreshold ) && ( series.Points[index].MarkerStyle != MarkerStyle.None ) )
				{
					// draws point in thresholded series with its original colour (under the threshold line)
					CustomChartTypeHelper.DrawPointMarkerAbs( graph, series, series.Points[index], _markerPoint );
				}

				if ( overlayLocation == ThresholdOverlayLocation.Above && ( series.Points[index].YValues[0] >= yThreshold ) && ( series.Points[index].MarkerStyle != MarkerStyle.None ) )
				{
					// draws point in thresholded series with its original colour  (above the threshold line)
					CustomChartTypeHelper.DrawPointMarkerAbs( graph, series, series.Points[index], _markerPoint );
				}
			}

			// Draw the line along the threshold Y-axis line
			if ( thresholdLineStyle != null )
			{
				DrawThresholdLine( graph, x, thresholdPixel, thresholdLineStyle );
			}

			// If the axes were zoomed, we need to turn off the clip
			if ( axesZoomed )
			{
				graph.ResetClip();
			}
		}

		#endregion

		#region Area and SplineArea Series Drawing Methods

		/// <summary>
		/// Draws an "Area" series type with a single area style where is 
		/// intersects the Y-axis threshold line, plus an optional line to 
		/// draw along the Y-axis threshold line.
		/// </summary>
		/// <param name="chart">Series' chart.</param>
		/// <param name="graph">ChartGraphics to draw to.</param>
		/// <param name="series">Data series to draw.</param>
		/// <param name="yThreshold">Y value to draw the threshold line at.</param>
		/// <param name="overlayLocation">Region that the data series will be overlayed.</param>
		/// <param name="overlayStyle">Overlayed area style of the series.</param>
		/// <param name="thresholdLineStyle">Style of the line to draw along the Y-axis threshold line.</param>
		private static void DrawAreaSeries( Chart chart, ChartGraphics graph, Series series,
			double yThreshold, ThresholdOverlayLocation overlayLocation, AreaStyle overlayStyle, LineStyle thresholdLineStyle )
		{
			if ( chart == null )
			{
				throw new ArgumentNullException( "Chart c" );
			}

			if ( graph == null )
			{
				throw new ArgumentNullException( "ChartGraphics d" );
			}

			if ( series == null )
			{
				throw new ArgumentNullException( "Series e" );
			}

			if ( series.Type != SeriesChartType.Area )
			{
				throw new ArgumentException( "Only series of type StepLine are "
					+ "supported by the DrawStepLineSeries(Chart, ChartGraphics, Series,"
					+ " double, ThresholdOverlayLocation, AreaStyle, LineStyle) method." );
			}

			ChartArea area = chart.ChartAreas[series.ChartArea];
			Axis x = ( series.XAxisType == AxisType.Primary ) ? area.AxisX : area.AxisX2;
			Axis y = ( series.YAxisType == AxisType.Primary ) ? area.AxisY : area.AxisY2;

			// Get Absolute position of the Chart Area (removes scroll bar regions)
			RectangleF plottingArea = GetThresholdLineDrawingArea( chart, graph, area );

			// Check if the axis are currently zoomed in/out by 
			// the user. If so, clip out any part of the series 
			// that is outside the chart area.
			bool axesZoomed = false;

			if ( !area.AxisX.View.IsZoomed && !area.AxisY.View.IsZoomed )
			{
				axesZoomed = false;
			}
			else
			{
				axesZoomed = true;
				graph.SetClip( plottingArea );
			}

			bool xIndexed = IsXValueIndexed( series );
			List<PointF> points;

			// The polygon is built for one side only; the other side is left as the chart drew it.
			if ( overlayLocation == ThresholdOverlayLocation.Below )
			{
				points = GetPointsAreaBelow( series, x, y, yThreshold, xIndexed );
			}
			else
			{
				points = GetPointsAreaAbove( series, x, y, yThreshold, xIndexed );
			}

			// A polygon needs at least two points; GetPointsArea* always adds the two closing
			// points, so this holds even for an empty series.
			if ( points.Count > 1 )
			{
				if ( overlayStyle.BackGradientType != GradientType.None )
				{
					GraphicsPath path = new GraphicsPath();
					path.AddLines( points.ToArray() );
					// The gradient is sized to the bounds of the overlay polygon, not to the whole
					// plot area.
					Brush brush = graph.GetGradientBrush( path.GetBounds(),
						overlayStyle.Color, overlayStyle.BackGradientEndColor, overlayStyle.BackGradientType );
					graph.FillPath( brush, path );
					brush.Dispose();
					path.Dispose();
				}
				else
				{
					SolidBrush brush = new SolidBrush( overlayStyle.Color );
					graph.FillPolygon( brush, points.ToArray() );
					brush.Dispose();
				}
			}

			// Draw the series markers on the overlayed side of the threshold line
			for ( int index = 0; index < series.Points.Count; index++ )
			{
				PointF _markerPoint = PointF.Empty;

				if ( xIndexed )
				{
					_markerPoint = new PointF( (float)x.ValueToPixelPosition( index + 1.0 ),
						(float)y.ValueToPixelPosition( series.Points[index].YValues[0] ) );
				}
				else
				{
					_markerPoint = new PointF( (float)x.ValueToPixelPosition( series.Points[index].XValue ),
						(float)y.ValueToPixelPosition( series.Points[index].YValues[0] ) );
				}

				if ( ( series.Points[index].YValues[0] <= yThreshold ) && ( series.Points[index].MarkerStyle != MarkerStyle.None ) && overlayLocation == ThresholdOverlayLocation.Below )
				{
					// draws point in thresholded series with its original colour  (under the threshold line)
					CustomChartTypeHelper.DrawPointMarkerAbs( graph, series, series.Points[index], _markerPoint );
				}

				if ( ( series.Points[index].YValues[0] >= yThreshold ) && ( series.Points[index].MarkerStyle != MarkerStyle.None ) && overlayLocation == ThresholdOverlayLocation.Above )
				{
					// draws point in thresholded series with its original colour  (above the threshold line)
					CustomChartTypeHelper.DrawPointMarkerAbs( graph, series, series.Points[index], _markerPoint );
				}
			}

			// If a LineStyle has been provided, draw a line 
			// along the Y-axis threshold line.
			if ( thresholdLineStyle != null )
			{
				DrawThresholdLine( graph, x, (float)y.ValueToPixelPosition( yThreshold ), thresholdLineStyle );
			}

			// If the axes were zoomed, we need to turn off the clip
			if ( axesZoomed )
			{
				graph.ResetClip();
			}
		}

		/// <summary>
		/// Draws a "SplineArea" series type with a single area style where is 
		/// intersects the Y-axis threshold line, plus an optional line to 
		/// draw along the Y-axis threshold line.
		/// </summary>
		/// <param name="chart">Series' chart.</param>
		/// <param name="graph">ChartGraphics to draw to.</param>
		/// <param name="series">Data series to draw.</param>
		/// <param name="yThreshold">Y value to draw the threshold line at.</param>
		/// <param name="overlayLocation">Region that the data series will be overlayed.</param>
		/// <param name="overlayStyle">Overlayed area style of the series.</param>
		/// <param name="thresholdLineStyle">Style of the line to draw along the Y-axis threshold line.</param>
		private static void DrawSplineAreaSeries( Chart chart, ChartGraphics graph, Series series,
			double yThreshold, ThresholdOverlayLocation overlayLocation, AreaStyle overlayStyle, LineStyle thresholdLineStyle )
		{
			if ( chart == null )
			{
				throw new ArgumentNullException( "Chart c" );
			}

			if ( graph == null )
			{
				throw new ArgumentNullException( "ChartGraphics d" );
			}

			if ( series == null )
			{
				throw new ArgumentNullException( "Series e" );
			}

			if ( series.Type != SeriesChartType.SplineArea )
			{
				throw new ArgumentException( "Only series of type Cardinal are "
					+ "supported by the DrawStepLineSeries(Chart, ChartGraphics, Series,"
					+ " double, ThresholdOverlayLocation, AreaStyle, LineStyle) method." );
			}

			ChartArea area = chart.ChartAreas[series.ChartArea];
			Axis x = ( series.XAxisType == AxisType.Primary ) ? area.AxisX : area.AxisX2;
			Axis y = ( series.YAxisType == AxisType.Primary ) ? area.AxisY : area.AxisY2;
			bool xIndexed = IsXValueIndexed( series );

			List<PointF> points = new List<PointF>();

			for ( int index = 0; index < series.Points.Count; index++ )
			{
				PointF point;

				if ( xIndexed )
				{
					point = new PointF( (float)x.ValueToPixelPosition( index + 1.0 ),
						(float)y.ValueToPixelPosition( series.Points[index].YValues[0] ) );
				}
				else
				{
					point = new PointF( (float)x.ValueToPixelPosition( series.Points[index].XValue ),
						(float)y.ValueToPixelPosition( series.Points[index].YValues[0] ) );
				}

				points.Add( point );
			}

			// Determine the tension value
			float tension = 0.5f;

			if ( series.IsAttributeSet( "Tension" ) )
			{
				tension = (float)Convert.ToDouble( series["Tension"] );
			}

			// Build the flattened curve of the series
			GraphicsPath path = new GraphicsPath();
			path.AddCurve( points.ToArray(), tension );
			path.Flatten();

			RectangleF plottingArea = GetThresholdLineDrawingArea( chart, graph, area );

			// Check if the axis are currently zoomed in/out by 
			// the user. If so, clip out any part of the series 
			// that is outside the chart area.
			bool axesZoomed = false;

			if ( !area.AxisX.View.IsZoomed && !area.AxisY.View.IsZoomed )
			{
				axesZoomed = false;
			}
			else
			{
				axesZoomed = true;
				graph.SetClip( plottingArea );
			}

			// The list is replaced by the helper's result; this Clear only drops the curve control
			// points.
			points.Clear();

			if ( overlayLocation == ThresholdOverlayLocation.Below )
			{
				points = GetPointsSplineAreaBelow( path.PathPoints, series, x, y, yThreshold, xIndexed );
			}
			else
			{
				points = GetPointsSplineAreaAbove( path.PathPoints, series, x, y, yThreshold, xIndexed );
			}

			// The path is no longer needed once its points are copied out.
			path.Dispose();

			if ( points.Count > 1 )
			{
				if ( overlayStyle.BackGradientType != GradientType.None )
				{
					GraphicsPath region = new GraphicsPath();
					region.AddLines( points.ToArray() );
					Brush brush = graph.GetGradientBrush( region.GetBounds(),
						overlayStyle.Color, overlayStyle.BackGradientEndColor, overlayStyle.BackGradientType );
					graph.FillPath( brush, region );
					brush.Dispose();
					region.Dispose();
				}
				else
				{
					SolidBrush brush = new SolidBrush( overlayStyle.Color );
					graph.FillPolygon( brush, points.ToArray() );
					brush.Dispose();
				}
			}

			// Draw the series markers on the overlayed side of the threshold line
			for ( int index = 0; index < series.Points.Count; index++ )
			{
				PointF _markerPoint;

				if ( xIndexed )
				{
					_markerPoint = new PointF( (float)x.ValueToPixelPosition( index + 1.0 ),
						(float)y.ValueToPixelPosition( series.Points[index].YValues[0] ) );
				}
				else
				{
					_markerPoint = new PointF( (float)x.ValueToPixelPosition( series.Points[index].XValue ),
						(float)y.ValueToPixelPosition( series.Points[index].YValues[0] ) );
				}

				if ( ( overlayLocation == ThresholdOverlayLocation.Below ? series.Points[index].YValues[0] <= yThreshold : series.Points[index].YValues[0] >= yThreshold ) && ( series.Points[index].MarkerStyle != MarkerStyle.None ) )
				{
					// draws point in thresholded series with its original colour  (on the overlayed side of the threshold line)
					CustomChartTypeHelper.DrawPointMarkerAbs( graph, series, series.Points[index], _markerPoint );
				}
			}

			float thresholdPixel = (float)y.ValueToPixelPosition( yThreshold );

			// If a LineStyle has been provided, draw a line 
			// along the Y-axis threshold line.
			if ( thresholdLineStyle != null )
			{
				DrawThresholdLine( graph, x, thresholdPixel, thresholdLineStyle );
			}

			// If the axes were zoomed, we need to turn off the clip
			if ( axesZoomed )
			{
				graph.ResetClip();
			}
		}

		#endregion

		#region General Helper Drawing Methods

		/// <summary>
		/// Method for finding the Chart's drawing area given a 
		/// ChartArea that needs to be correctly interpreted.
		/// </summary>
		/// <param name="chart">Chart that the ChartArea belongs to.</param>
		/// <param name="graph">ChartGraphics to work in.</param>
		/// <param name="area">ChartArea to analyse.</param>
		/// <returns>RectangleF representing the drawing area of the 
		/// Chart's plotting area.</returns>
		private static RectangleF GetThresholdLineDrawingArea( Chart chart, ChartGraphics graph, ChartArea area )
		{
			bool swapAxes = false;
			bool requiresAxes = false;
			RectangleF actual = new RectangleF();

			foreach ( Series series in chart.Series )
			{
				if ( chart.ChartAreas[series.ChartArea] == area )
				{
					// Scans every series in this area to find whether any chart type swaps value
					// axes or needs axes, since that decides how the rectangle is built.
					Dundas.Charting.WinControl.ChartTypes.ChartTypeRegistry registry = (Dundas.Charting.WinControl.ChartTypes.ChartTypeRegistry)chart.GetService( typeof( Dundas.Charting.WinControl.ChartTypes.ChartTypeRegistry ) );
					Dundas.Charting.WinControl.ChartTypes.IChartType chartType = registry.GetChartType( series.Type );

					if ( chartType != null )
					{
						if ( chartType.SwitchValueAxes )
						{
							swapAxes = true;
						}

						if ( chartType.RequireAxes )
						{
							requiresAxes = true;
						}
					}
				}
			}

			// Chart types without axes use the area's whole position, converted from relative to
			// absolute coordinates.
			if ( !requiresAxes )
			{
				// Get Position and Inner Plot Position properties
				actual = area.Position.ToRectangleF();
				actual = graph.GetAbsoluteRectangle( actual );

				return actual;
			}

			// Apply position auto scaling
			if ( swapAxes )
			{
				if ( !area.AxisY.View.IsZoomed )
				{
					actual.X = (float)area.AxisY.ValueToPixelPosition( area.AxisY.Minimum );
					actual.Width = (float)( area.AxisY.ValueToPixelPosition( area.AxisY.Maximum ) - actual.X );
				}
				else
				{
					// When zoomed, the rectangle is inset by 1 pixel on each side (+1 on the
					// start, -2 on the size) so the clip stays inside the axis lines.
					actual.X = (float)area.AxisY.ValueToPixelPosition( area.AxisY.View.GetViewMinimum() ) + 1f;
					actual.Width = (float)area.AxisY.ValueToPixelPosition( area.AxisY.View.GetViewMaximum() ) - actual.X - 2f;
				}

				if ( !area.AxisX.View.IsZoomed )
				{
					// The maximum maps to the smaller pixel Y, so it gives the top edge and the
					// height is measured down to the minimum.
					actual.Y = (float)area.AxisX.ValueToPixelPosition( area.AxisX.Maximum );
					actual.Height = (float)( area.AxisX.ValueToPixelPosition( area.AxisX.Minimum ) - actual.Y );
				}
				else
				{
					actual.Y = (float)area.AxisX.ValueToPixelPosition( area.AxisX.View.GetViewMaximum() ) + 1f;
					actual.Height = (float)( area.AxisX.ValueToPixelPosition( area.AxisX.View.GetViewMinimum() ) - actual.Y ) - 2f;
				}
			}
			else
			{
				if ( !area.AxisX.View.IsZoomed )
				{
					actual.X = (float)area.AxisX.ValueToPixelPosition( area.AxisX.Minimum );
					actual.Width = (float)( area.AxisX.ValueToPixelPosition( area.AxisX.Maximum ) - actual.X );
				}
				else
				{
					actual.X = (float)area.AxisX.ValueToPixelPosition( area.AxisX.View.GetViewMinimum() ) + 1f;
					actual.Width = (float)area.AxisX.ValueToPixelPosition( area.AxisX.View.GetViewMaximum() ) - actual.X - 2f;
				}

				if ( !area.AxisY.View.IsZoomed )
				{
					actual.Y = (float)area.AxisY.ValueToPixelPosition( area.AxisY.Maximum );
					actual.Height = (float)( area.AxisY.ValueToPixelPosition( area.AxisY.Minimum ) - actual.Y );
				}
				else
				{
					actual.Y = (float)area.AxisY.ValueToPixelPosition( area.AxisY.View.GetViewMaximum() ) + 1f;
					actual.Height = (float)( area.AxisY.ValueToPixelPosition( area.AxisY.View.GetViewMinimum() ) - actual.Y ) - 2f;
				}
			}

			return actual;
		}

		/// <summary>
		/// Method to find the pixel point where the Y-axis threshold line 
		/// intersects with a line between two other points.
		/// </summary>
		/// <param name="first">First point.</param>
		/// <param name="second">Second point.</param>
		/// <param name="thresholdPixel">Pixel value of the Y-axis at where the Y-axis threshold line is 
		/// drawn.</param>
		/// <returns>PointF containing the pixel values of the intersection point.</returns>
		private static PointF FindThresholdIntersection( PointF first, PointF second, float thresholdPixel )
		{
			PointF point = new PointF();

			point.Y = thresholdPixel;
			// Linear interpolation along the segment to the threshold Y. Example: first (0,100),
			// second (10,0), threshold 50 gives X = (50-100)*(10-0)/(0-100)+0 = 5. The caller must
			// pass points on opposite sides; equal Y values make the divisor zero.
			point.X = ( ( ( thresholdPixel - first.Y ) * ( second.X - first.X ) ) / ( second.Y - first.Y ) ) + first.X;

			return point;
		}

		/// <summary>
		/// Method to find the pixel point where the X-axis threshold line 
		/// intersects with a line between two other points.
		/// </summary>
		/// <param name="first">First point.</param>
		/// <param name="second">Second point.</param>
		/// <param name="thresholdPixel">Pixel value of the X-axis at where the X-axis threshold line is 
		/// drawn.</param>
		/// <returns>PointF containing the pixel values of the intersection point.</returns>
		private static PointF FindVerticalThresholdIntersection( PointF first, PointF second, float thresholdPixel )
		{
			PointF point = new PointF();

			point.X = thresholdPixel;
			// Same interpolation with the axes swapped: X is fixed at the threshold and Y is
			// solved for; equal X values make the divisor zero.
			point.Y = ( ( ( thresholdPixel - first.X ) * ( second.Y - first.Y ) ) / ( second.X - first.X ) ) + first.Y;

			return point;
		}

		/// <summary>
		/// Method to determine if the series' points are plotted by their 
		/// index rather than by their X values.
		/// </summary>
		/// <param name="series">Series to check.</param>
		/// <returns>True if the points are plotted by index, false otherwise.</returns>
		private static bool IsXValueIndexed( Series series )
		{
			if ( series.XValueType == ChartValueTypes.String )
			{
				return true;
			}
			else if ( series.XValueIndexed )
			{
				return true;
			}
			else
			{
				// Only when every X value is zero are the points treated as indexed, so they
				// spread out by position and do not stack at X = 0. An empty series also returns
				// true.
				foreach ( DataPoint point in series.Points )
				{
					if ( point.XValue != 0 )
					{
						return false;
					}
				}

				return true;
			}
		}

		/// <summary>
		/// Method to draw the threshold line marking the halfway point of 
		/// a single series' line.
		/// </summary>
		/// <param name="graph">ChartGraphics to work in.</param>
		/// <param name="series">Series involved.</param>
		/// <param name="first">First point of the threshold line drawing.</param>
		/// <param name="last">Last point of the threshold line drawing.</param>
		/// <param name="thresholdPixel">Pixel value of the Y-axis threshold line.</param>
		/// <param name="overlayLocation">Overlayed location of the threshold line.</param>
		/// <param name="pen">Threshold line pen.</param>
		private static void DrawThresholdLinesOnLine( ChartGraphics graph, Series series,
			PointF first, PointF last, float thresholdPixel, ThresholdOverlayLocation overlayLocation, Pen pen )
		{
			PointF intersectionPoint = FindThresholdIntersection( first, last, thresholdPixel );

			// Pixel Y at or under the threshold pixel means the value is at or above the threshold
			// on screen, which is why <= goes with Above.
			if ( first.Y <= thresholdPixel && overlayLocation == ThresholdOverlayLocation.Above )
			{
				graph.DrawLine( pen, first, intersectionPoint );
			}
			else if ( first.Y >= thresholdPixel && overlayLocation == ThresholdOverlayLocation.Below )
			{
				graph.DrawLine( pen, first, intersectionPoint );
			}

			if ( last.Y <= thresholdPixel && overlayLocation == ThresholdOverlayLocation.Above )
			{
				graph.DrawLine( pen, intersectionPoint, last );
			}
			else if ( last.Y >= thresholdPixel && overlayLocation == ThresholdOverlayLocation.Below )
			{
				graph.DrawLine( pen, intersectionPoint, last );
			}
		}

		/// <summary>
		/// Method to draw a line.
		/// </summary>
		/// <param name="graph">ChartGraphics to work in.</param>
		/// <param name="style">LineStyle referenced.</param>
		/// <param name="first">First plotting point.</param>
		/// <param name="second">Second plotting point.</param>
		private static void DrawLine( ChartGraphics graph, LineStyle style, PointF first, PointF second )
		{
			// A new pen is created and disposed for every segment.
			using ( Pen pen = new Pen( style.Color, style.Width ) )
			{
				if ( style.Style == ChartDashStyle.NotSet )
				{
					pen.DashStyle = DashStyle.Solid;
				}
				else
				{
					pen.DashStyle = (DashStyle)Enum.Parse( typeof( DashStyle ), style.Style.ToString() );
				}

				graph.DrawLine( pen, first, second );
			}
		}

		/// <summary>
		/// Method to get point needed to draw an Area series with 
		/// an area type.  This method accounts for drawing below the 
		/// Y-axis threshold line.
		/// </summary>
		/// <param name="series">Series referenced.</param>
		/// <param name="xAxis">Series X-axis.</param>
		/// <param name="yAxis">Series Y-axis.</param>
		/// <param name="yThreshold">Y-axis threshold value.</param>
		/// <param name="xIndexed">Points are plotted by index.</param>
		/// <returns>List of PointF's.</returns>
		private static List<PointF> GetPointsAreaBelow( Series series,
			Axis xAxis, Axis yAxis, double yThreshold, bool xIndexed )
		{
			List<PointF> points = new List<PointF>();

			float thresholdPixel = (float)yAxis.ValueToPixelPosition( yThreshold );

			// The fill base is the higher of the axis minimum and the crossing value. Example:
			// Minimum -10, Crossing 0 gives a base of 0.
			double minValue = ( yAxis.Minimum < yAxis.Crossing ) ? yAxis.Crossing : yAxis.Minimum;

			// If the base is at or under the threshold, the below-fill closes down to the base;
			// otherwise it closes on the threshold line, so the polygon never reaches above it.
			if ( minValue <= yThreshold )
			{
				if ( xIndexed )
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( 1.0 ),
						(float)yAxis.ValueToPixelPosition( minValue ) ) );
				}
				else
				{
					// Non-indexed fills start at the smallest X in the series, so unsorted X
					// values still begin the polygon at the left edge.
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.FindMinValue( "X" ).XValue ),
						(float)yAxis.ValueToPixelPosition( minValue ) ) );
				}
			}
			else
			{
				if ( xIndexed )
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( 1.0 ), thresholdPixel ) );
				}
				else
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.FindMinValue( "X" ).XValue ), thresholdPixel ) );
				}
			}

			// Each segment adds its own endpoints, so inner points appear twice; the repeats add
			// no area to the fill.
			for ( int index = 0; index < series.Points.Count - 1; index++ )
			{
				PointF point1;
				PointF point2;

				if ( xIndexed )
				{
					point1 = new PointF( (float)xAxis.ValueToPixelPosition( index + 1.0 ),
						(float)yAxis.ValueToPixelPosition( series.Points[index].YValues[0] ) );

					point2 = new PointF( (float)xAxis.ValueToPixelPosition( ( index + 1 ) + 1.0 ),
						(float)yAxis.ValueToPixelPosition( series.Points[index + 1].YValues[0] ) );
				}
				else
				{
					point1 = new PointF( (float)xAxis.ValueToPixelPosition( series.Points[index].XValue ),
						(float)yAxis.ValueToPixelPosition( series.Points[index].YValues[0] ) );

					point2 = new PointF( (float)xAxis.ValueToPixelPosition( series.Points[index + 1].XValue ),
						(float)yAxis.ValueToPixelPosition( series.Points[index + 1].YValues[0] ) );
				}

				if ( series.Points[index].YValues[0] <= yThreshold && series.Points[index + 1].YValues[0] <= yThreshold )
				{
					points.Add( point1 );
					points.Add( point2 );
				}
				else
				{
					PointF intersectionPoint = FindThresholdIntersection( point1, point2, thresholdPixel );

					if ( series.Points[index].YValues[0] <= yThreshold )
					{
						points.Add( point1 );
						points.Add( intersectionPoint );
					}
					else
					{
						// A point on the far side is pinned to the threshold at its own X, so the
						// polygon runs along the threshold line instead of following the data.
						if ( xIndexed )
						{
							points.Add( new PointF( (float)xAxis.ValueToPixelPosition( index + 1.0 ), thresholdPixel ) );
						}
						else
						{
							points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points[index].XValue ), thresholdPixel ) );
						}
					}

					if ( series.Points[index + 1].YValues[0] <= yThreshold )
					{
						points.Add( intersectionPoint );
						points.Add( point2 );
					}
					else
					{
						if ( xIndexed )
						{
							points.Add( new PointF( (float)xAxis.ValueToPixelPosition( ( index + 1 ) + 1.0 ), thresholdPixel ) );
						}
						else
						{
							points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points[index + 1].XValue ), thresholdPixel ) );
						}
					}
				}
			}

			if ( minValue <= yThreshold )
			{
				if ( xIndexed )
				{
					// In indexed mode the last point sits at X = Count, matching the index + 1
					// positions used above.
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.Count ),
						(float)yAxis.ValueToPixelPosition( minValue ) ) );
				}
				else
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.FindMaxValue( "X" ).XValue ),
						(float)yAxis.ValueToPixelPosition( minValue ) ) );
				}
			}
			else
			{
				if ( xIndexed )
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.Count ), thresholdPixel ) );
				}
				else
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.FindMaxValue( "X" ).XValue ), thresholdPixel ) );
				}
			}

			return points;
		}

		/// <summary>
		/// Method to get point needed to draw an Area series with 
		/// an area type.  This method accounts for drawing above the 
		/// Y-axis threshold line.
		/// </summary>
		/// <param name="series">Series referenced.</param>
		/// <param name="xAxis">Series X-axis.</param>
		/// <param name="yAxis">Series Y-axis.</param>
		/// <param name="yThreshold">Y-axis threshold value.</param>
		/// <param name="xIndexed">Points are plotted by index.</param>
		/// <returns>List of PointF's.</returns>
		private static List<PointF> GetPointsAreaAbove( Series series,
			Axis xAxis, Axis yAxis, double yThreshold, bool xIndexed )
		{
			List<PointF> points = new List<PointF>();

			float thresholdPixel = (float)yAxis.ValueToPixelPosition( yThreshold );

			double minValue = ( yAxis.Minimum < yAxis.Crossing ) ? yAxis.Crossing : yAxis.Minimum;

			if ( minValue <= yThreshold )
			{
				if ( xIndexed )
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( 1.0 ), thresholdPixel ) );
				}
				else
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.FindMinValue( "X" ).XValue ), thresholdPixel ) );
				}
			}
			else
			{
				if ( xIndexed )
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( 1.0 ),
						(float)yAxis.ValueToPixelPosition( minValue ) ) );
				}
				else
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.FindMinValue( "X" ).XValue ),
						(float)yAxis.ValueToPixelPosition( minValue ) ) );
				}
			}

			for ( int index = 0; index < series.Points.Count - 1; index++ )
			{
				PointF point1;
				PointF point2;

				if ( xIndexed )
				{
					point1 = new PointF( (float)xAxis.ValueToPixelPosition( index + 1.0 ),
						(float)yAxis.ValueToPixelPosition( series.Points[index].YValues[0] ) );

					point2 = new PointF( (float)xAxis.ValueToPixelPosition( ( index + 1 ) + 1.0 ),
						(float)yAxis.ValueToPixelPosition( series.Points[index + 1].YValues[0] ) );
				}
				else
				{
					point1 = new PointF( (float)xAxis.ValueToPixelPosition( series.Points[index].XValue ),
						(float)yAxis.ValueToPixelPosition( series.Points[index].YValues[0] ) );

					point2 = new PointF( (float)xAxis.ValueToPixelPosition( series.Points[index + 1].XValue ),
						(float)yAxis.ValueToPixelPosition( series.Points[index + 1].YValues[0] ) );
				}

				if ( series.Points[index].YValues[0] >= yThreshold && series.Points[index + 1].YValues[0] >= yThreshold )
				{
					points.Add( point1 );
					points.Add( point2 );
				}
				else
				{
					PointF intersectionPoint = FindThresholdIntersection( point1, point2, thresholdPixel );

					if ( series.Points[index].YValues[0] >= yThreshold )
					{
						points.Add( point1 );
						points.Add( intersectionPoint );
					}
					else
					{
						if ( xIndexed )
						{
							points.Add( new PointF( (float)xAxis.ValueToPixelPosition( index + 1.0 ), thresholdPixel ) );
						}
						else
						{
							points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points[index].XValue ), thresholdPixel ) );
						}
					}

					if ( series.Points[index + 1].YValues[0] >= yThreshold )
					{
						points.Add( intersectionPoint );
						points.Add( point2 );
					}
					else
					{
						if ( xIndexed )
						{
							points.Add( new PointF( (float)xAxis.ValueToPixelPosition( ( index + 1 ) + 1.0 ), thresholdPixel ) );
						}
						else
						{
							points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points[index + 1].XValue ), thresholdPixel ) );
						}
					}
				}
			}

			if ( minValue <= yThreshold )
			{
				if ( xIndexed )
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.Count ), thresholdPixel ) );
				}
				else
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.FindMaxValue( "X" ).XValue ), thresholdPixel ) );
				}
			}
			else
			{
				if ( xIndexed )
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.Count ),
						(float)yAxis.ValueToPixelPosition( minValue ) ) );
				}
				else
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.FindMaxValue( "X" ).XValue ),
						(float)yAxis.ValueToPixelPosition( minValue ) ) );
				}
			}

			return points;
		}

		/// <summary>
		/// Method to get point needed to draw a SplineArea series with 
		/// an area type.  This method accounts for drawing below the 
		/// Y-axis threshold line.
		/// </summary>
		/// <param name="pathPoints">Flattened curve points of the series.</param>
		/// <param name="series">Series to reference.</param>
		/// <param name="xAxis">Series X-axis.</param>
		/// <param name="yAxis">Series Y-axis.</param>
		/// <param name="yThreshold">Y-axis threshold value.</param>
		/// <param name="xIndexed">Points are plotted by index.</param>
		/// <returns>List of PointF's.</returns>
		private static List<PointF> GetPointsSplineAreaBelow( PointF[] pathPoints, Series series,
			Axis xAxis, Axis yAxis, double yThreshold, bool xIndexed )
		{
			List<PointF> points = new List<PointF>();

			float thresholdPixel = (float)yAxis.ValueToPixelPosition( yThreshold );

			double minValue = ( yAxis.Minimum < yAxis.Crossing ) ? yAxis.Crossing : yAxis.Minimum;

			if ( minValue <= yThreshold )
			{
				if ( xIndexed )
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( 1.0 ),
						(float)yAxis.ValueToPixelPosition( minValue ) ) );
				}
				else
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.FindMinValue( "X" ).XValue ),
						(float)yAxis.ValueToPixelPosition( minValue ) ) );
				}
			}
			else
			{
				if ( xIndexed )
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( 1.0 ), thresholdPixel ) );
				}
				else
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.FindMinValue( "X" ).XValue ), thresholdPixel ) );
				}
			}

			foreach ( PointF pointTrace in pathPoints )
			{
				// Curve points above the threshold (smaller pixel Y) are flattened onto the
				// threshold line, leaving only the below part filled.
				if ( pointTrace.Y <= thresholdPixel )
				{
					points.Add( new PointF( pointTrace.X, thresholdPixel ) );
				}
				else
				{
					points.Add( pointTrace );
				}
			}

			if ( minValue <= yThreshold )
			{
				if ( xIndexed )
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.Count ),
						(float)yAxis.ValueToPixelPosition( minValue ) ) );
				}
				else
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.FindMaxValue( "X" ).XValue ),
						(float)yAxis.ValueToPixelPosition( minValue ) ) );
				}
			}
			else
			{
				if ( xIndexed )
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.Count ), thresholdPixel ) );
				}
				else
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.FindMaxValue( "X" ).XValue ), thresholdPixel ) );
				}
			}

			return points;
		}

		/// <summary>
		/// Method to get point needed to draw a SplineArea series with 
		/// an area type.  This method accounts for drawing above the 
		/// Y-axis threshold line.
		/// </summary>
		/// <param name="pathPoints">Flattened curve points of the series.</param>
		/// <param name="series">Series to reference.</param>
		/// <param name="xAxis">Series X-axis.</param>
		/// <param name="yAxis">Series Y-axis.</param>
		/// <param name="yThreshold">Y-axis threshold value.</param>
		/// <param name="xIndexed">Points are plotted by index.</param>
		/// <returns>List of PointF's.</returns>
		private static List<PointF> GetPointsSplineAreaAbove( PointF[] pathPoints, Series series,
			Axis xAxis, Axis yAxis, double yThreshold, bool xIndexed )
		{
			List<PointF> points = new List<PointF>();

			float thresholdPixel = (float)yAxis.ValueToPixelPosition( yThreshold );

			double minValue = ( yAxis.Minimum < yAxis.Crossing ) ? yAxis.Crossing : yAxis.Minimum;

			if ( minValue <= yThreshold )
			{
				if ( xIndexed )
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( 1.0 ), thresholdPixel ) );
				}
				else
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.FindMinValue( "X" ).XValue ), thresholdPixel ) );
				}
			}
			else
			{
				if ( xIndexed )
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( 1.0 ),
						(float)yAxis.ValueToPixelPosition( minValue ) ) );
				}
				else
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.FindMinValue( "X" ).XValue ),
						(float)yAxis.ValueToPixelPosition( minValue ) ) );
				}
			}

			foreach ( PointF pointTrace in pathPoints )
			{
				// Mirror of the below case: curve points at or under the threshold are pinned to
				// it, so only the part above keeps its shape.
				if ( pointTrace.Y >= thresholdPixel )
				{
					points.Add( new PointF( pointTrace.X, thresholdPixel ) );
				}
				else
				{
					points.Add( pointTrace );
				}
			}

			if ( minValue <= yThreshold )
			{
				if ( xIndexed )
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.Count ), thresholdPixel ) );
				}
				else
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.FindMaxValue( "X" ).XValue ), thresholdPixel ) );
				}
			}
			else
			{
				if ( xIndexed )
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.Count ),
						(float)yAxis.ValueToPixelPosition( minValue ) ) );
				}
				else
				{
					points.Add( new PointF( (float)xAxis.ValueToPixelPosition( series.Points.FindMaxValue( "X" ).XValue ),
						(float)yAxis.ValueToPixelPosition( minValue ) ) );
				}
			}

			return points;
		}

		/// <summary>
		/// Method used to draw the Y-axis threshold line.
		/// </summary>
		/// <param name="graph">ChartGraphics to work in.</param>
		/// <param name="xAxis">Series' XAxis to work off.</param>
		/// <param name="thresholdPixel">Y-axis threshold pixel value.</param>
		/// <param name="style">LineStyle to use.</param>
		private static void DrawThresholdLine( ChartGraphics graph, Axis xAxis, float thresholdPixel, LineStyle style )
		{
			// The threshold line spans the full X axis range, from Minimum to Maximum, not only
			// the visible view; when zoomed it is trimmed by the clip.
			PointF startingPoint = new PointF( (float)xAxis.ValueToPixelPosition( xAxis.Minimum ), thresholdPixel );
			PointF endPoint = new PointF( (float)xAxis.ValueToPixelPosition( xAxis.Maximum ), thresholdPixel );
			DrawLine( graph, style, startingPoint, endPoint );
		}

		#endregion
	}
}
