using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Resources;

using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;
using Dundas.Charting.Utilities;

namespace Dundas.Extensions
{
	/// <summary>
	///	Custom chart type that adds a new custom chart type
	/// </summary>

	public class ContourChartType : ICustomChartType
	{
        // Define system constants
        private static readonly string delimeter        = "|";
        private static readonly string equalSymbol      = "=";
        private static readonly string contourCentreX   = "X";
        private static readonly string contourCentreY   = "Y";
        private static readonly int    SelectChartCommand = 320;
        
        /// <summary>
		///	Change chart type
		/// </summary>
        private static void ChangeChartType(object sender, Dundas.Charting.WinControl.CommandFiringArgs e)
        {
            // Check for select chart type command.
            if (e.Command.CommandID == SelectChartCommand)
            {
                // The sender is cast to Chart directly, so this handler assumes it only fires from
                // a Chart control.
                Dundas.Charting.WinControl.Chart chart = (Dundas.Charting.WinControl.Chart)sender;

                // Change chart type of all series
                foreach (Series series in chart.Series)
                {
                    series.ChartType = CustomChartTypeName;
                }
            }
        }
        
        /// <summary>Method that is called to draw lines with attributes of borders</summary>
        /// <param name="graph">Vector graph rendering surface.</param>
        /// <param name="borderColor">Specifies border color</param>
        /// <param name="borderWidth">Specifies border width</param>
        /// <param name="borderStyle">Specifies border style</param>
        /// <param name="points">Specifies points of the lines</param>
        private void DrawLines(Dundas.Charting.WinControl.ChartGraphics graph, Color borderColor, int borderWidth, ChartDashStyle borderStyle, PointF[] points)
        {

            // Draw pen
            using (Pen pen = new Pen(borderColor, borderWidth))
            {
                // NotSet has no DashStyle counterpart, so it maps to Solid. Other values are
                // matched to DashStyle by their enum name, so a name with no match throws from
                // Enum.Parse.
                if (borderStyle == ChartDashStyle.NotSet)
                {
                    pen.DashStyle = DashStyle.Solid;
                }
                else
                    pen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), borderStyle.ToString());
                graph.DrawLines(pen, points);
            }
        }


        /// <summary>Method that is called to fill a polygon</summary>
        /// <param name="graph">Vector graph rendering surface.</param>
        /// <param name="hatchStyle">Specifies hatch style</param>
        /// <param name="gradientStyle">Specifies gradient style</param>
        /// <param name="backColor">Back color</param>
        /// <param name="backSecondaryColor">Secondary back color</param>
        /// <param name="points">Specifies polygon points</param>
        private void FillShape(Dundas.Charting.WinControl.ChartGraphics graph, ChartHatchStyle hatchStyle, GradientType gradientStyle, Color backColor, Color backSecondaryColor, PointF[] points)
        {
            System.Drawing.Drawing2D.SmoothingMode savedMode = graph.SmoothingMode;
            // Anti-aliasing is turned off while filling, and the caller's mode is restored
            // afterward. An exception from a brush skips the restore.
            graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

            if (hatchStyle != ChartHatchStyle.None)
            {
                // Use Hatch brush
                using (System.Drawing.Brush hatchBrush = graph.GetHatchBrush(hatchStyle, backColor, backSecondaryColor))
                {
                    graph.FillPolygon(hatchBrush, points);
                }
            }
            else if (gradientStyle != GradientType.None)
            {
                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    path.AddLines(points);
                    // The gradient brush is sized to the bounds of the polygon, so the gradient
                    // spans this shape only and not the whole area.
                    using (System.Drawing.Brush grBrush = graph.GetGradientBrush(path.GetBounds(), backColor, backSecondaryColor, gradientStyle))
                    {
                        graph.FillPolygon(grBrush, points);
                    }
                }
            }
            else
            {
                // Use Solid brush
                using (SolidBrush brush = new SolidBrush(backColor))
                {
                    graph.FillPolygon(brush, points);
                }
            }

            graph.SmoothingMode = savedMode;
        }

        /// <summary>Helper method to return series specific tension used to draw contour curves</summary>
        /// <param name="series">Series to use</param>
        private float GetContourTension(Series series)
        {
            // The default tension is 0.8. Values outside 0 to 2 throw instead of being clamped.
            const double Tension = 0.8;
            float tension = (float)GetDoubleAttribute(series, ContourCustomAttributes.ContourTension.ToString(), Tension);
            if (tension < 0f || tension > 2f)
            {
                throw (new ArgumentOutOfRangeException(ContourCustomAttributes.ContourTension.ToString() + ": " + tension.ToString() + " tension cannot be less than 0, or greater than 2"));
            }
            return tension;
        }

        /// <summary>Method that is called convert a graphics path to float array of relative points</summary>
        /// <param name="graph">Vector graph rendering surface.</param>
        /// <param name="path">Specifies graphics path</param>
        /// <param name="result">Resulting points as an array of relative points</param>
        private void GraphicsPathToFloatArray(ChartGraphics graph, GraphicsPath path, out float[] result)
        {
            // Declare varibles
            PointF   point  = PointF.Empty;            // Position of the point in absolute coordinate      

            // The array holds X and Y in turn, two floats per path point, both in relative chart
            // coordinates.
            result = new float[path.PointCount*2];

            // Convert each path point to relative coordinates
            PointF [] points = path.PathPoints;
            for (int pointNumber = 0; pointNumber < path.PointCount; ++pointNumber )
            {
                point = graph.GetRelativePoint( points[pointNumber] );
                result[2*pointNumber    ] = point.X;
                result[2*pointNumber + 1] = point.Y;
            }
        }

        /// <summary>Get area rectangle by taking into account if axis are switch ed or not</summary>
        /// <param name="chart">Chart control instance.</param>
        /// <param name="graph">Vector graph rendering surface.</param>
        /// <param name="area">Area to get absolute points of.</param>
        /// <returns>Absolute rectangle of the area.</returns>
        private RectangleF GetAbsoluteRectangle(Dundas.Charting.WinControl.Chart chart, ChartGraphics graph, ChartArea area)
        {
            bool switchAxis = false;
            bool requireAxes = false;

            ChartTypeRegistry registry = (ChartTypeRegistry)chart.GetService(typeof(ChartTypeRegistry));
            // If any series in the area needs axes, the area is treated as axis-based, and the
            // rectangle comes from the axis pixel positions instead of the area position.
            foreach (Series series in chart.Series)
            {
                if (chart.ChartAreas[series.ChartArea] == area)
                {
                    IChartType customChartType = registry.GetChartType(series.Type);
                    if (customChartType != null)
                    {
                        if (customChartType.SwitchValueAxes)
                        {
                            switchAxis = true;
                        }
                        if (customChartType.RequireAxes)
                        {
                            requireAxes = true;
                        }
                    }
                }
            }

            RectangleF rect = new RectangleF();
            if (!requireAxes)
            {
                rect = area.Position.ToRectangleF();
                rect = graph.GetAbsoluteRectangle(rect);
            }
            else
            {
                // Check if switch axis 
                if (switchAxis)
                {
                    // Define rectangle position X,Width
                    if (!area.AxisY.View.IsZoomed)
                    {
                        rect.X = (float)area.AxisY.ValueToPixelPosition(area.AxisY.Minimum);
                        rect.Width = (float)area.AxisY.ValueToPixelPosition(area.AxisY.Maximum ) - rect.X;
                    }
                    else
                    {
                        // When zoomed, the view range is inset by one pixel on each side, so the
                        // width loses two pixels.
                        rect.X = (float)area.AxisY.ValueToPixelPosition(area.AxisY.View.GetViewMinimum()) + 1;
                        rect.Width = (float)area.AxisY.ValueToPixelPosition(area.AxisY.View.GetViewMaximum()) - rect.X - 2;
                    }

                    // Define rectangle position Y,Height
                    if (!area.AxisX.View.IsZoomed)
                    {
                        // Pixel Y grows downward, so the top of the rectangle comes from the axis
                        // maximum and the height runs down to the minimum.
                        rect.Y = (float)area.AxisX.ValueToPixelPosition(area.AxisX.Maximum);
                        rect.Height = (float)area.AxisX.ValueToPixelPosition(area.AxisX.Minimum ) - rect.Y;
                    }
                    else
                    {
                        rect.Y = (float)area.AxisX.ValueToPixelPosition(area.AxisX.View.GetViewMaximum()) + 1;
                        rect.Height = (float)area.AxisX.ValueToPixelPosition(area.AxisX.View.GetViewMinimum()) - rect.Y - 2;
                    }
                }
                else
                {
                    // Define rectangle position X,Width
                    if (!area.AxisX.View.IsZoomed)
                    {
                        rect.X = (float)area.AxisX.ValueToPixelPosition(area.AxisX.Minimum);
                        rect.Width = (float)area.AxisX.ValueToPixelPosition(area.AxisX.Maximum) - rect.X;
                    }
                    else
                    {
                        rect.X = (float)area.AxisX.ValueToPixelPosition(area.AxisX.View.GetViewMinimum()) + 1;
                        rect.Width = (float)area.AxisX.ValueToPixelPosition(area.AxisX.View.GetViewMaximum()) - rect.X - 2;
                    }

                    // Define rectangle position Y-Height
                    if (!area.AxisY.View.IsZoomed)
                    {
                        rect.Y = (float)area.AxisY.ValueToPixelPosition(area.AxisY.Maximum);
                        rect.Height = (float)area.AxisY.ValueToPixelPosition(area.AxisY.Minimum ) - rect.Y;
                    }
                    else
                    {
                        rect.Y = (float)area.AxisY.ValueToPixelPosition(area.AxisY.View.GetViewMaximum()) + 1;
                        rect.Height = (float)area.AxisY.ValueToPixelPosition(area.AxisY.View.GetViewMinimum()) - rect.Y - 2;
                    }
                }
            }
            return rect;
        }
        
        /// <summary>Helper method to return double attribute for specified series</summary>
        /// <param name="series">Series to use</param>
        /// <param name="attributeName">Attribute name</param>
        /// <param name="defaultValue">Default value</param>
        private double GetDoubleAttribute(Series series, string attributeName, double defaultValue)
        {
            // Check custom attribute
            if (series.IsAttributeSet(attributeName))
            {
                return Convert.ToDouble(series.GetAttribute(attributeName));
            }
            return defaultValue;
        }

        /// <summary>Helper method to return string attribute for specified series</summary>
        /// <param name="series">Series to use</param>
        /// <param name="attributeName">Attribute name</param>
        /// <param name="defaultValue">Default value</param>
        private string GetStringAttribute(Series series, string attributeName, string defaultValue)
        {
            // Check custom attribute
            if (series.IsAttributeSet(attributeName))
            {
                return series.GetAttribute(attributeName);
            }
            return defaultValue;
        }

        /// <summary>Helper method to return string attribute for specified data point</summary>
        /// <param name="dataPoint">Data point to use</param>
        /// <param name="attributeName">Attribute name</param>
        /// <param name="defaultValue">Default value</param>
        private string GetStringAttribute(DataPoint dataPoint, string attributeName, string defaultValue)
        {
            // Check custom attribute
            if (dataPoint.IsAttributeSet(attributeName))
            {
                return dataPoint.GetAttribute(attributeName);
            }
            return defaultValue;
        }

        /// <summary>This method sets 'contour centre' custom attribute on the series to specify where contour centre will be</summary>
        /// <param name="series">Series to set 'contour centre' on</param>
        /// <param name="x">X value location</param>
        /// <param name="y">Y value location</param>
        public static void SetContourCentrePointCustomAttribute(Dundas.Charting.WinControl.Series series, double x, double y)
        {
            // Check for null data
            if (series == null)
            {
                throw (new ArgumentNullException("series"));
            }
            
            // Contruct string of 'contour centre' location
            string value = 
                contourCentreX + equalSymbol + x.ToString() + delimeter +
                contourCentreY + equalSymbol + y.ToString();

            // Set the custom attribute
            series[ContourCustomAttributes.ContourCentrePoint.ToString()] = value;
        }

        /// <summary>This method gets 'contour centre' custom attribute from the series</summary>
        /// <param name="series">Series get 'contour centre' from</param>
        /// <param name="x">X value location</param>
        /// <param name="y">Y value location</param>
        public static void GetContourCentrePointCustomAttribute(Dundas.Charting.WinControl.Series series, out double x, out double y)
        {
            // Check for null data
            if (series == null)
            {
                throw (new ArgumentNullException("series"));
            }

            // Default values
            x = double.NaN;
            y = double.NaN;
            
            // Check custom attribute
            if (series.IsAttributeSet(ContourCustomAttributes.ContourCentrePoint.ToString()))
            {
                // Parse string of 'contour centre' location
                string value = series[ContourCustomAttributes.ContourCentrePoint.ToString()];
                // Empty entries are dropped, and entries without a value after "=" are ignored, so
                // unknown or malformed pairs leave the coordinate at NaN.
                string[] text = value.Split( new string[1]{ delimeter }, StringSplitOptions.RemoveEmptyEntries );
                foreach (string pair in text)
                {
                    string[] pairValue = pair.Split( new string[1]{ equalSymbol }, StringSplitOptions.RemoveEmptyEntries );
                    if (pairValue.Length > 1)
                    {
                        if (pairValue[0].ToUpper().Trim() == contourCentreX)
                        {
                            x = Convert.ToDouble(pairValue[1]);
                        }
                        if (pairValue[0].ToUpper().Trim() == contourCentreY)
                        {
                            y = Convert.ToDouble(pairValue[1]);
                        }
                    }
                }
            }
        }

		#region ICustomChartType Members

		/// <summary>This method is used to register chart type in the ChartTypeRegistry</summary>
		/// <param name="chartControl">Chart control to be used</param>
		public void RegisterCustomChartType(Dundas.Charting.WinControl.Chart chartControl)
		{
            // Check if the reference to the chart control is null
			if(chartControl == null)
			{
				throw( new ArgumentNullException("chartControl") );
			}

            ChartTypeRegistry registry = (ChartTypeRegistry)chartControl.GetService(typeof(ChartTypeRegistry));
            // The type is registered under its Name, and Paint selects series by comparing their
            // ChartType with this same name.
            registry.Register(this.Name, typeof(ContourChartType));

            // Add new Command to Chart control
            if (chartControl.UI.Commands.FindCommand(SelectChartCommand) == null)
            {
                // Create a new command.
                Command newChartCommand = new Command();
                newChartCommand.CommandID = SelectChartCommand;
                // 1000 is cast to ChartCommandType because the value is not a named member of that
                // enum.
                newChartCommand.CommandType = (ChartCommandType)1000;
                newChartCommand.Image = "Contour";
                newChartCommand.Text = "Change To " + this.Name;
                newChartCommand.Description = "This command change ChartType to Contour";

                // Add the command to main collection
                chartControl.UI.Commands.Add(newChartCommand);

                // Find "Chart" menu command
                Command chartCommand = chartControl.UI.Commands.FindCommand(ChartCommandType.SelectChartTypeCommand);
                if (chartCommand != null)
                {
                    // Add command to the "Chart" menu
                    chartCommand.SubCommands.Add(newChartCommand);
                }
            }

            // Attach the event to be fired when the command is issued
            chartControl.CommandFiring += new Dundas.Charting.WinControl.Chart.CommandFiringEventHandler(ContourChartType.ChangeChartType);
		}

        /// <summary>
        /// This method unregisters select chart command and menu item handler.
        /// </summary>
        /// <param name="chart">Chart control instance.</param>
        public void UnRegisterSelectChartCommand(Dundas.Charting.WinControl.Chart chart)
        {
            // The command is removed from both the main collection and the Chart submenu, matching
            // the two places where registration adds it. The CommandFiring handler stays attached.
            Command command = chart.UI.Commands.FindCommand(SelectChartCommand);
            if (command != null)
            {
                chart.UI.Commands.Remove(command);
            }
            Command parentCommand = chart.UI.Commands.FindCommand(ChartCommandType.SelectChartTypeCommand);
            if (parentCommand != null)
            {
                command = parentCommand.SubCommands.FindCommand(SelectChartCommand);
                if (command != null)
                {
                    parentCommand.SubCommands.Remove(command);
                }
            }
        }
		/// <summary>This property contains the name of the custom chart type to be registered. The name cannot match the name of an existing chart type</summary>
        public static readonly string CustomChartTypeName = "Contour";
        
        #region ICustomChartType Properties

        /// <summary>Returns true if stacked type</summary> 
        virtual public bool Stacked
		{
			get
			{
                return false;
			}
		}

        /// <summary>Returns true if this chart type supports stacked groups</summary> 
		virtual public bool SupportStackedGroups
		{
			get
			{
				return false;
			}
		}

        /// <summary>Returns true if this chart type supports StackSign property</summary> 
		public bool StackSign
		{
			get
			{
                return false;
			}
		}

        /// <summary>Flag, which indicates that chart uses a second Y scale(Bubble, Range).</summary> 
		virtual public bool SecondYScale
		{
			get
			{
                return false;
			}
		}

        /// <summary>Flag, which indicates that chart will be drawn in a circular chart area.</summary> 
		public bool CircularChartArea
		{
			get
			{
                return false;
			}
		}

        /// <summary>Returns true if this chart type supports chart logarithmic axes</summary> 
		virtual public bool SupportLogarithmicAxes
		{
			get
			{
                return false;
			}
		}

        /// <summary>Returns true if x and y values should be switched</summary> 
		virtual public bool SwitchValueAxes
		{
			get
			{
				return false;
			}
		}
        
        /// <summary>Gets a bool value that indicates whether series with this chart type should be drawn side-by-side</summary> 
		virtual public bool SideBySideSeries
		{
			get
			{
				return false;
			}
		}

        /// <summary>Flag which indicates that chart type uses multiple data points in series</summary> 
		virtual public bool DataPointsInLegend
		{
			get
			{
				return false;
			}
		}

        /// <summary>Flag which indicates that chart type using smart labels which can cross zero line</summary> 
		virtual public bool ZeroCrossing
		{
			get
			{
				return false;
			}
		}

        /// <summary>Flag, which indicates that chart applies palette colors to points instead of series.</summary> 
		virtual public bool ApplyPaletteColorsToPoints
		{
			get
			{
				return false;
			}
		}
        
        /// <summary>Flag, which indicates that chart has extra Y values connected to the Y axis.</summary> 
		virtual public bool ExtraYValuesConnectedToYAxis
		{
			get
			{
				return false;
			}
		}

        /// <summary>Specifies whether this chart type is 100% percent stacked type.</summary> 
		virtual public bool HundredPercent
		{
			get
			{
				return false;
			}
		}

        /// <summary>Specifies whether this chart type's hundred percent chart mode supports negative values.</summary> 
		virtual public bool HundredPercentSupportNegative
		{
			get
			{
				return false;
			}
		}



        /// <summary>Returns true if this chart type requires X and Y axes</summary> 
        public bool RequireAxes
        {
            get
            {
                return true;
            }
        }
		#endregion

			#region ICustomChartType methods

		/// <summary>Get legend image style.</summary>
        /// <param name="series">Series to get information from.</param>
        /// <returns>Returns value of LegendImageStyle enum.</returns>
		virtual public LegendImageStyle GetLegendImageStyle(Series series)
		{
			return LegendImageStyle.Line;
		}

		/// <summary>Returns Y value of the point.</summary>
		/// <param name="common">Common elements.</param>
		/// <param name="area">Chart area.</param>
		/// <param name="series">Point's parent series.</param>
        /// <param name="point">Point to get Y value of.</param>
        /// <param name="pointIndex">Index of the point</param>
        /// <param name="yValueIndex">Y Value Index.</param>
		/// <returns>Y value of the point.</returns>
		virtual public double GetYValue(CommonElements common, ChartArea area, Series series, DataPoint point, int pointIndex, int yValueIndex)
		{
			return point.YValues[yValueIndex];
		}

		/// <summary>This method is used to add additional smart label marker positions to the list local to AddLabelLogic method.</summary>
		/// <param name="common">Common elements.</param>
		/// <param name="area">Chart area.</param>
		/// <param name="series">Data series.</param>
        /// <param name="list">Label position list.</param>
		public void AddSmartLabelMarkerPositions(CommonElements common, ChartArea area, Series series, ArrayList list)
		{
		}
		
        /// <summary>Returns the number of Y variables per point used by chart type</summary> 
		virtual public int YValuesPerPoint
		{
			get
			{
				return 1;
			}
		}

        /// <summary>The custom chart type’s name</summary>
		public string Name
		{
			get
			{
                return CustomChartTypeName;
			}
		}

		/// <summary>Gets image from resources.</summary>
		public Image GetImage(ChartTypeRegistry registry) 
		{
            // The resource base name is the full type name, and the image key is the chart type
            // name, so both must match the embedded resources. A missing image returns null.
            ResourceManager myResourceManager = new ResourceManager(typeof(ContourChartType).FullName, Assembly.GetExecutingAssembly());
			return (Image) myResourceManager.GetObject(this.Name);
		}

		/// <summary>Method that is called to draw a custom chart</summary>
		/// <param name="graph">Vector graph rendering surface.</param>
		/// <param name="common">Chart Common elements</param>
		/// <param name="chartArea">Specified area rectangle</param>
		/// <param name="seriesToDraw">Series with custom chart type to draw</param>
		public void Paint(ChartGraphics graph, CommonElements common, ChartArea chartArea, Series seriesToDraw)
		{
            Chart chart = CustomChartTypeHelper.GetChart(common);
            if (chart == null)
            {
                throw new ArgumentNullException("chart");
            }
            
            List<Series> seriesList = new List<Series>();
            foreach (Series series in chart.Series)
            {
                // Only enabled series in this area whose chart type matches this type's name,
                // ignoring case, are drawn. The series passed in as seriesToDraw is not used to
                // choose them.
                if (chart.ChartAreas[series.ChartArea].Equals(chart.ChartAreas[chartArea.Name]) &&
                    series.Enabled &&
                    string.Compare(series.ChartType, this.Name, true, System.Globalization.CultureInfo.CurrentCulture) == 0)
                {
                    seriesList.Add(series);
                }
            }

            if (seriesList.Count == 0)
            {
                return;
            }

            // Get absolute rectangle
            RectangleF areaRect = GetAbsoluteRectangle( chart, graph, chartArea );
            // Clipping to the plot rectangle keeps curves that overshoot through tension from
            // being drawn over the axes. It is reset at the end of Paint.
            graph.SetClip( areaRect );

            // Draw all series
            foreach (Series series in seriesList)
            {
                // A single point cannot form a curve segment, so series with fewer than two points
                // are skipped entirely, including their markers and labels.
                if (series.Points.Count > 1)
                {
                    // Get contour tension
                    float contourTension = GetContourTension(series);
                    bool contourClosed = Convert.ToBoolean(GetStringAttribute(series, ContourCustomAttributes.ContourLineClosed.ToString(), Boolean.TrueString));

                    Axis xAxis = (series.XAxisType == AxisType.Primary) ? chartArea.AxisX : chartArea.AxisX2;
                    if (series.XSubAxisName != string.Empty)
                    {
                        xAxis = xAxis.SubAxes[series.XSubAxisName];
                    }
                    Axis yAxis = (series.YAxisType == AxisType.Primary) ? chartArea.AxisY : chartArea.AxisY2;
                    if (series.YSubAxisName != string.Empty)
                    {
                        yAxis = yAxis.SubAxes[series.YSubAxisName];
                    }

                    bool sameSeriesColors = true;
                    List<PointF> absPoints = new List<PointF>();
                    foreach (DataPoint point in series.Points)
                    {
                        // Get absolute pixel location of the core point
                        double x = xAxis.ValueToPixelPosition(point.XValue);
                        double y = yAxis.ValueToPixelPosition(point.YValues[0]);

                        // Check for the empty point
                        if (point.Empty)
                        {
                            // The point-level EmptyPointBasedOnYZero attribute wins over the
                            // series-level one, and the default is false. Only exact "True" or
                            // "False" strings are accepted; anything else throws.
                            string emptyPointBasedOnYZero = GetStringAttribute(point, DrawingAttributeNames.EmptyPointBasedOnYZero.ToString(), GetStringAttribute(series, DrawingAttributeNames.EmptyPointBasedOnYZero.ToString(), Boolean.FalseString)); 
                            if (emptyPointBasedOnYZero == Boolean.FalseString)
                            {
                                int pointIndex = series.Points.IndexOf(point);
                                // For an empty point, the Y value is the average of its
                                // neighbours' Y values, and a missing neighbour at either end
                                // counts as 0. Example: neighbours 4 and 10 give 7, while the
                                // first point with next 10 gives 5.
                                double previousYValue = (pointIndex == 0) ? 0 : series.Points[pointIndex-1].YValues[0];
                                double nextYValue = (pointIndex == series.Points.Count-1) ? 0 : series.Points[pointIndex+1].YValues[0];
                                y = yAxis.ValueToPixelPosition((previousYValue + nextYValue)/2);
                            }
                            else if (emptyPointBasedOnYZero == Boolean.TrueString)
                            {
                                y = yAxis.ValueToPixelPosition(0);
                            }
                            else
                            {
                                throw (new ArgumentOutOfRangeException("EmptyPointBasedOnYZero custom attribute value is not supported: " + emptyPointBasedOnYZero));
                            }

                            // Any difference between the empty point style and the series style
                            // turns off the single series fill. The flag only goes from true to
                            // false and never back.
                            sameSeriesColors = (series.EmptyPointStyle.Color == series.Color) ? sameSeriesColors : false;
                            sameSeriesColors = (series.EmptyPointStyle.BackGradientEndColor == series.BackGradientEndColor) ? sameSeriesColors : false;
                            sameSeriesColors = (series.EmptyPointStyle.BackGradientType == series.BackGradientType) ? sameSeriesColors : false;
                            sameSeriesColors = (series.EmptyPointStyle.BackHatchStyle == series.BackHatchStyle) ? sameSeriesColors : false;
                        }
                        else
                        {
                            sameSeriesColors = (point.Color == series.Color) ? sameSeriesColors : false;
                            sameSeriesColors = (point.BackGradientEndColor == series.BackGradientEndColor) ? sameSeriesColors : false;
                            sameSeriesColors = (point.BackGradientType == series.BackGradientType) ? sameSeriesColors : false;
                            sameSeriesColors = (point.BackHatchStyle == series.BackHatchStyle) ? sameSeriesColors : false;
                        }
                        
                        absPoints.Add( new PointF( (float)x, (float)y ) );
                    }
                    
                    // If curve is closed, add the starting point to the end
                    if (contourClosed)
                    {
                        // Repeating the first pixel point closes the loop, so AddCurve segment i
                        // for the last data point runs back to the start; the Paint loop relies on
                        // this extra entry when contourClosed is true.
                        absPoints.Add(absPoints[0]);
                    }
                    
                    // Get contour centre point
                    float contourCentreX;
                    float contourCentreY;
                    if (series.IsAttributeSet(ContourCustomAttributes.ContourCentrePoint.ToString()))
                    {
                        double centreXValue;
                        double centreYValue;
                        // Any coordinate missing from the attribute stays NaN and is passed to
                        // ValueToPixelPosition as is.
                        GetContourCentrePointCustomAttribute(series, out centreXValue, out centreYValue);
                        contourCentreX = (float)xAxis.ValueToPixelPosition(centreXValue);
                        contourCentreY = (float)yAxis.ValueToPixelPosition(centreYValue);
                    }
                    else
                    {
                        double max, min;
                        
                        max = series.Points.FindMaxValue("X").XValue;
                        min = series.Points.FindMinValue("X").XValue;
                        // Without a centre attribute, the centre is the midpoint of the X and Y
                        // ranges of the data. Example: X in [2,10] gives 6.
                        contourCentreX = (float)xAxis.ValueToPixelPosition(min + (max - min)/2);

                        max = series.Points.FindMaxValue("Y").YValues[0];
                        min = series.Points.FindMinValue("Y").YValues[0];
                        contourCentreY = (float)yAxis.ValueToPixelPosition(min + (max - min)/2);
                    }


                    // Create graphical presentation
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        List<PointF> pathPoints = new List<PointF>();
                        // Each segment's border is drawn after every fill, so no fill covers it.
                        List<PointF[]> borderPoints = new List<PointF[]>();
                        // A closed contour has one curve segment per data point, since the start
                        // point was appended; an open one has Count - 1 segments. Example: 5
                        // points closed gives 5 segments over 6 path points, and open gives 4.
                        for (int i = 0; i < series.Points.Count - ((contourClosed) ? 0 : 1) ; ++i)
                        {
                            DataPoint currPoint = series.Points[i];
                            
                            path.Reset();
                            // AddCurve with offset i and one segment draws only the piece from
                            // point i to i+1, but still uses the neighbouring points for the
                            // tangents, so the pieces join smoothly.
                            path.AddCurve( absPoints.ToArray(), i, 1, contourTension );
                            // Flattening turns the Bezier segment into straight line points, so
                            // PathPoints can be passed to DrawLines, FillPolygon and the hot
                            // region as plain polygon vertices.
                            path.Flatten();
                            List<PointF> points = new List<PointF>( path.PathPoints );
                            pathPoints.AddRange(points);
                            borderPoints.Add(points.ToArray());

                            // Make a closed path
                            path.AddLine(new PointF( contourCentreX, contourCentreY ), path.PathPoints[0]);
                            
                            // Fill the polygon
                            if (!sameSeriesColors)
                            {
                                FillShape(graph, currPoint.BackHatchStyle, currPoint.BackGradientType, currPoint.Color, currPoint.BackGradientEndColor, path.PathPoints );
                            }


                            // Add hot region
                            if (currPoint.ToolTip != string.Empty)
                            {
                                float[] data;
                                GraphicsPathToFloatArray( graph, path, out data );
                                // Hot regions are only added for points with a tooltip. Each one
                                // uses the wedge path, including the centre line, with the point
                                // index i.
                                CustomChartTypeHelper.AddHotRegion(common.HotRegionsList, graph, path, false, data, currPoint, series.Name, i);
                            }

                        }//for

                        // pathPoints holds every flattened segment in order, so a single polygon
                        // fill covers the whole contour with the series style.
                        if (sameSeriesColors)
                        {
                            FillShape(graph, series.BackHatchStyle, series.BackGradientType, series.Color, series.BackGradientEndColor, pathPoints.ToArray());
                        }

                        for (int i = 0; i < borderPoints.Count; ++i)
                        {
                            DataPoint currPoint = series.Points[i];

                            // Draw current point polygon
                            if (currPoint.Empty)
                            {
                                DrawLines( graph, ((series.EmptyPointStyle.BorderColor == Color.Empty) ? series.EmptyPointStyle.Color : series.EmptyPointStyle.BorderColor) , series.EmptyPointStyle.BorderWidth, series.EmptyPointStyle.BorderStyle, borderPoints[i] );
                            }
                            else
                            {
                                DrawLines( graph, ((currPoint.BorderColor == Color.Empty) ? currPoint.Color : currPoint.BorderColor) , currPoint.BorderWidth, currPoint.BorderStyle, borderPoints[i] );
                            }
                        }


                        // Draw all the points
                        foreach (DataPoint point in series.Points)
                        {
                            // Get absolute pixel location of the core point
                            PointF absolutePixelPosition = PointF.Empty;
                            absolutePixelPosition.X = (float)xAxis.ValueToPixelPosition(point.XValue);
                            absolutePixelPosition.Y = (float)yAxis.ValueToPixelPosition(point.YValues[0]);

                            // Get relative location
                            PointF relativePosition = graph.GetRelativePoint( absolutePixelPosition );

                            CustomChartTypeHelper.DrawPointMarkerRel( graph, series, point, relativePosition );

                            // The clip is lifted while labels are drawn so they can extend past
                            // the plot area. It is restored after each label so the next point's
                            // marker is clipped again.
                            graph.ResetClip();
                            CustomChartTypeHelper.DrawLabels( chart, chartArea, graph, common, relativePosition,
                                point.MarkerSize, point, series, series.Points.IndexOf(point), 0, 0);
                            graph.SetClip( areaRect );

                        }//for allPoints
                    }//using
                }//if
            }//foreach

            graph.ResetClip();

		}//Paint

		#endregion

		#endregion
	}


}//namespace
