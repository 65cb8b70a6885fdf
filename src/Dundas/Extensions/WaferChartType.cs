/*
 * Draws one series as a square grid of filled cells, one per point, with each cell's color coming
 * from the point itself, from value ranges, or from an automatic gradient. Reformat lays out the
 * grid: it stashes each point's real X and Y in point attributes and replaces them with a column
 * and a row number. Paint draws the cells from those grid positions, writes the stashed values
 * back, drops placeholder points and restores point order from each point's key attribute. The
 * static Sort, AddColorRange, ClearColorRanges and SetAutoColors methods keep their settings as
 * series or point attributes, so all layout state travels with the series. Paint reads attributes
 * that Reformat writes, so Reformat has to run first; GetLegendImageStyle and the registered UI
 * command both run it.
 */
namespace Dundas.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Resources;
    using Dundas.Charting.WinControl;
    using Dundas.Charting.WinControl.ChartTypes;
    using Dundas.Charting.Utilities;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Globalization;
    using DataPointComparers;

    /// <summary>
    /// Defines a custom Dundas.Charting.WinControl.Series.ChartType.
    /// This charting type renders series in a wafer equivalent format.
    /// </summary>
    public class WaferChartType : ICustomChartType
    {
        #region Fields
        /// <summary>
        /// ID of the UI command added in RegisterCustomChartType. OnCommandFiring reacts only to
        /// this ID, and registration skips adding the command when one with this ID already exists.
        /// </summary>
        private static readonly int CHART_TYPE_COMMAND_ID = 400;

        /// <summary>
        /// Series attribute that holds every color range, each serialized by ColorRange.ToString
        /// and followed by COLOR_SEP. AddColorRange writes it and ParseColorRanges splits it apart.
        /// </summary>
        private static readonly string COLOR_RANGES_TAG = "___nws";
        /// <summary>
        /// X_VALUE_TAG and Y_VALUE_TAG hold the point's real X and first Y value as
        /// invariant-culture text while Reformat has replaced them with grid column and row. Paint
        /// writes them back and deletes them.
        /// </summary>
        private static readonly string X_VALUE_TAG = "___dnwsX";
        private static readonly string Y_VALUE_TAG = "___dnwsY";
        /// <summary>
        /// Point attribute holding the point's original index as invariant text. Paint uses it as
        /// the hot-region index and as the slot for restoring order, so after placeholders are
        /// removed it must lie between zero and the point count minus one.
        /// </summary>
        private static readonly string KEY_TAG = "___dnwsKey";
        /// <summary>
        /// Marks a placeholder point that a spiral sort creates for an unused grid cell. Such
        /// points are not drawn or colored, and Paint removes them at its end.
        /// </summary>
        private static readonly string EMPTY_TAG = "___dnwsEmpty";
        /// <summary>
        /// Set to "1" once Reformat has stashed a point's real values, so a later Reformat does not
        /// overwrite the stash with grid coordinates. Paint clears it on the rebuilt points.
        /// </summary>
        private static readonly string DATA_BOUND_POINT_TAG = "___dnwsDataBound";
        /// <summary>
        /// AUTO_COLORS holds a Boolean string that switches on gradient coloring. COLOR_FROM and
        /// COLOR_TO hold the gradient's two ends as invariant color strings.
        /// </summary>
        private static readonly string AUTO_COLORS = "___dnwsAutoColors";
        private static readonly string COLOR_TO = "___dnwsColorTo";
        private static readonly string COLOR_FROM = "___dnwsColorFrom";
        /// <summary>
        /// Separator between serialized ranges in COLOR_RANGES_TAG. Range text must not contain it,
        /// or ParseColorRanges would split one range into several.
        /// </summary>
        private static readonly string COLOR_SEP = "¥";

        // Visual Studio will display the name of the chart type in the Series.ChartType drop-down menu with the specified name.
        public static readonly string CustomChartTypeName = "Wafer";
        #endregion // Fields

        #region Command Handling
        // In order to enable built-in charting UI, this function is defined to handle commands fired from the chart
        private static void OnCommandFiring(object sender, Dundas.Charting.WinControl.CommandFiringArgs e)
        {
            // Commands with any other ID are ignored here.
            if (e.Command.CommandID == CHART_TYPE_COMMAND_ID)
            {
                // The sender must be the Chart raising the event; any other sender type makes the
                // cast throw.
                Chart chart = (Chart)sender;

                // Convert all series back to the wafer chart type
                foreach (Series series in chart.Series)
                {
                    // Every series in the chart is switched, not only a selected one. So Reformat
                    // throws for any area that then holds more than one enabled series, since they
                    // are all wafer series.
                    series.ChartType = CustomChartTypeName;
                }

                Reformat(chart);
            }
        }
        #endregion // Command Handling

        #region Custom Rendering 
        /// <summary>
        /// For each area, lays out its wafer series on a square grid and rebuilds its legend items
        /// and axis ranges. Areas without an enabled wafer series are left as they are, and
        /// GetWaferSeries throws for an area that mixes series types or holds two wafer series.
        /// </summary>
        private static void Reformat(Chart chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException("chart");
            }

            foreach (ChartArea area in chart.ChartAreas)
            {
                // Get main series for wafer
                Series waferSeries = GetWaferSeries(chart, area);
                if (waferSeries != null)
                {
                    // Get number of wafers per row
                    int numWafersPerRow = GetWafersPerRow(waferSeries);

                    // Update points with new X and Y values
                    for (int i = 0; i < waferSeries.Points.Count; i++)
                    {
                        // For drag drop support;
                        // copy the current x and y value, that will be used to calculate the key,
                        // to a pair of point attributes (if not already set)
                        if (!waferSeries.Points[i].IsAttributeSet(DATA_BOUND_POINT_TAG))
                        {
                            // The stash is written only once per point. On later calls XValue and
                            // YValues[0] already hold grid coordinates, so copying them again
                            // would lose the real data.
                            waferSeries.Points[i][X_VALUE_TAG] = waferSeries.Points[i].XValue.ToString(CultureInfo.InvariantCulture);
                            waferSeries.Points[i][Y_VALUE_TAG] = waferSeries.Points[i].YValues[0].ToString(CultureInfo.InvariantCulture);
                            if (!waferSeries.Points[i].IsAttributeSet(KEY_TAG))
                            {
                                // A key written earlier by Sort is kept, so the order Sort
                                // recorded survives. Otherwise the point's current index becomes
                                // its key.
                                waferSeries.Points[i][KEY_TAG] = i.ToString(CultureInfo.InvariantCulture);
                            }

                            waferSeries.Points[i].SetAttribute(DATA_BOUND_POINT_TAG, "1");
                        }


                        // Points fill the grid row by row. With 10 points the grid is 4 wide, so
                        // point 9 goes to column 9 % 4 = 1 and row 9 / 4 = 2; the integer division
                        // already truncates, so Math.Floor leaves the row unchanged.
                        waferSeries.Points[i].XValue = i % numWafersPerRow;
                        waferSeries.Points[i].YValues[0] = Math.Floor((double)(i / numWafersPerRow));
                    }

                    // Update legend for wafer series
                    if (chart.Legends.GetIndex(waferSeries.Legend) > -1)
                    {
                        // Remove Custom legend items added by the Wafer chart type
                        for (int i = 0; i < chart.Legends[waferSeries.Legend].CustomItems.Count; )
                        {
                            // Only items whose Tag equals this series' name are removed, so items
                            // from other series or from user code stay. The index moves on only
                            // when nothing was removed, because RemoveAt shifts later items down.
                            if (Convert.ToString(chart.Legends[waferSeries.Legend].CustomItems[i].Tag, CultureInfo.InvariantCulture) == waferSeries.Name)
                            {
                                chart.Legends[waferSeries.Legend].CustomItems.RemoveAt(i);
                                continue;
                            }
                            i++;
                        }
                        // Don't show color Range legend items if autocolors are enabled
                        bool autoColors = false;
                        if (waferSeries.IsAttributeSet(AUTO_COLORS))
                        {
                            // Convert.ToBoolean accepts the "True" or "False" text that
                            // SetAutoColors writes; any other text makes it throw.
                            autoColors = Convert.ToBoolean(waferSeries[AUTO_COLORS]);
                        }

                        // Add color ranges to the series legend; with automatic colors the
                        // legend gets no range items.
                        List<ColorRange> colorRanges = autoColors ? new List<ColorRange>() : ParseColorRanges(waferSeries);
                        if (colorRanges.Count > 0)
                        {
                            foreach (ColorRange colorRange in colorRanges)
                            {
                                bool valueInSeries = false;
                                foreach (DataPoint point in waferSeries.Points)
                                {
                                    // Membership is tested against the stashed real Y value, not
                                    // the grid row now in YValues[0]. Both bounds are inclusive.
                                    double value = Convert.ToDouble(point[Y_VALUE_TAG], CultureInfo.InvariantCulture);
                                    if (value >= colorRange.value1 && value <= colorRange.value2)
                                    {
                                        valueInSeries = true;
                                        break;
                                    }
                                }

                                // A range gets a legend item only if it is flagged for the legend
                                // and at least one point's value falls inside it.
                                if (colorRange.showInLegend)
                                {
                                    if (valueInSeries)
                                    {
                                        LegendItem legendItem = new LegendItem();
                                        // The item name formats the bounds with the current
                                        // culture, unlike the invariant text used in attributes.
                                        legendItem.Name = colorRange.value1.ToString() + " - " + colorRange.value2.ToString();
                                        legendItem.Tag = waferSeries.Name;
                                        legendItem.Style = LegendImageStyle.Rectangle;
                                        // The swatch follows the same rule as Paint. With no
                                        // second color the swatch is plain; with a second color of
                                        // the same RGB, differing at most in alpha, it is a
                                        // left-to-right gradient; any other pair falls back to the
                                        // first color.
                                        if (colorRange.color2.ToArgb() == Color.Empty.ToArgb())
                                        {
                                            legendItem.Color = colorRange.color1;
                                        }
                                        else if (colorRange.color1.R == colorRange.color2.R && colorRange.color1.G == colorRange.color2.G && colorRange.color1.B == colorRange.color2.B)
                                        {
                                            legendItem.Color = colorRange.color1;
                                            legendItem.BackGradientEndColor = colorRange.color2;
                                            legendItem.BackGradientType = GradientType.LeftRight;
                                        }
                                        else
                                        {
                                            legendItem.Color = colorRange.color1;
                                        }

                                        chart.Legends[waferSeries.Legend].CustomItems.Add(legendItem);
                                    }
                                }
                            }
                        }
                    }

                    // Update axes for wafer series
                    area.AxisX.Interval = 1;
                    area.AxisX.StartFromZero = true;
                    area.AxisX.Margin = false;
                    // Both axes run from 0 to the grid width, one unit per cell. Paint relies on
                    // this when it measures a cell as the pixel distance of one axis unit.
                    area.AxisX.Minimum = 0;
                    area.AxisX.Maximum = numWafersPerRow;
                    // Reversing Y puts row 0, which holds the first points, at the top, so points
                    // read left to right and top to bottom.
                    area.AxisY.Reverse = true;
                    area.AxisY.Interval = 1;
                    area.AxisY.Minimum = 0;
                    area.AxisY.Maximum = numWafersPerRow;
                    area.AxisY.Margin = false;
                }
            }
        }

        #region Helper functions
        // Returns the first series in the area using the wafer chart type
        private static Series GetWaferSeries(Chart chart, ChartArea area)
        {
            // Ignores disabled series and series in other areas, and compares the chart type name
            // without regard to case. Returns null when the area has no enabled wafer series.
            Series result = null;
            foreach (Series series in chart.Series)
            {
                if (series.ChartArea == area.Name && series.Enabled)
                {
                    if (string.Compare(series.ChartType, CustomChartTypeName, true, CultureInfo.InvariantCulture) == 0)
                    {
                        if (result == null)
                        {
                            result = series;
                        }
                        else
                        {
                            throw new ExtensionException("Only one wafer series is allowed per area.");
                        }
                    }
                    else
                    {
                        // Any other enabled series in the area is rejected, since Reformat resets
                        // the area's axes to the grid.
                        throw new ExtensionException("Cannot display other series in the same area as a wafer chart type.");
                    }
                }
            }

            return result;
        }

        // Calculate and return the number of wafers per row
        private static int GetWafersPerRow(Series waferSeries)
        {
            if (waferSeries != null)
            {
                // Finds the smallest side whose square holds every point. For example, 10 points
                // give 4 (16 cells), 9 points give 3, and zero or one point gives 1.
                int result = 1;
                while (result * result < waferSeries.Points.Count)
                {
                    ++result;
                }

                return result;
            }

            throw new ArgumentNullException("waferSeries");
        }

        // Checks the surrounding points on the 2D matrix to decide on which direction to move next
        // while sorting the points in a spiral pattern
        private static bool MovePoint(ref int[, ] arr, int size, ref Direction currentDirection, ref int i, ref int j)
        {
            // Walks the grid from (i, j) in currentDirection until it stands on a free cell (-1),
            // then returns true and leaves i, j and currentDirection there for the caller to fill.
            // Here i is the column and j the row. A walk goes on while the cell on its inner side
            // is taken and turns clockwise toward it once that cell is free, which winds the
            // spiral outward. At a grid edge the walk turns clockwise without moving.
            if (arr[i, j] == -1)
            {
                return true;
            }

            if (currentDirection == Direction.Up)
            {
                if (j == 0)
                {
                    currentDirection = Direction.Right;
                    return MovePoint(ref arr, size, ref currentDirection, ref i, ref j);
                }

                if (arr[i + 1, j] != -1)
                {
                    j--;
                }
                else
                {
                    currentDirection = Direction.Right;
                    i++;
                }

                return MovePoint(ref arr, size, ref currentDirection, ref i, ref j);
            }

            if (currentDirection == Direction.Right)
            {
                if (i == size - 1)
                {
                    currentDirection = Direction.Down;
                    return MovePoint(ref arr, size, ref currentDirection, ref i, ref j);
                }

                if (arr[i, j + 1] != -1)
                {
                    i++;
                }
                else
                {
                    currentDirection = Direction.Down;
                    j++;
                }

                return MovePoint(ref arr, size, ref currentDirection, ref i, ref j);
            }

            if (currentDirection == Direction.Down)
            {
                if (j == size - 1)
                {
                    currentDirection = Direction.Left;
                    return MovePoint(ref arr, size, ref currentDirection, ref i, ref j);
                }

                if (arr[i - 1, j] != -1)
                {
                    j++;
                }
                else
                {
                    currentDirection = Direction.Left;
                    i--;
                }

                return MovePoint(ref arr, size, ref currentDirection, ref i, ref j);
            }

            if (currentDirection == Direction.Left)
            {
                if (i == 0)
                {
                    currentDirection = Direction.Up;
                    return MovePoint(ref arr, size, ref currentDirection, ref i, ref j);
                }

                if (arr[i, j - 1] != -1)
                {
                    i--;
                    return MovePoint(ref arr, size, ref currentDirection, ref i, ref j);
                }

                currentDirection = Direction.Up;
                j--;
                return MovePoint(ref arr, size, ref currentDirection, ref i, ref j);
            }

            // Reached only when currentDirection holds a value other than the four handled here.
            return false;
        }

        // Assigns colors in a graduated manner based on values
        private Dictionary<DataPoint, Color> GetColorsFromSeries(Series series)
        {
            // Colors each non-placeholder point between COLOR_FROM and COLOR_TO, which default to
            // white and black. The color depends on the rank of the point's distinct stashed Y
            // value, so equal values share a color and the steps ignore how far apart the values
            // are.
            ColorConverter converter = new ColorConverter();

            // Parse colorFrom attribute;
            Color colorFrom = Color.White;
            if (series.IsAttributeSet(COLOR_FROM))
            {
                colorFrom = (Color)converter.ConvertFromInvariantString(series[COLOR_FROM]);
            }

            // Parse colorTo attribute
            Color colorTo = Color.Black;
            if (series.IsAttributeSet(COLOR_TO))
            {
                colorTo = (Color)converter.ConvertFromInvariantString(series[COLOR_TO]);
            }

            // Get the points that are not empty slots
            List<DataPoint> valuesSortedList = new List<DataPoint>();
            foreach (DataPoint point in series.Points)
            {
                if (!point.IsAttributeSet(EMPTY_TAG))
                {
                    valuesSortedList.Add(point);
                }
            }

            // Bubble sort by stashed Y value. A point moves only when the next value is strictly
            // smaller, so points with equal values keep their relative order.
            bool swapped;
            do
            {
                swapped = false;
                for (int i = 0; i < valuesSortedList.Count - 1; i++)
                {
                    double thisValue = Convert.ToDouble(valuesSortedList[i][Y_VALUE_TAG], CultureInfo.InvariantCulture);
                    double nextValue = Convert.ToDouble(valuesSortedList[i + 1][Y_VALUE_TAG], CultureInfo.InvariantCulture);
                    if (nextValue < thisValue)
                    {
                        DataPoint temp = valuesSortedList[i];
                        valuesSortedList.RemoveAt(i);
                        valuesSortedList.Insert(i + 1, temp);
                        swapped = true;
                    }
                }
            }
            while (swapped);

            // Distances can be negative when the target channel is lower than the start channel.
            double redDistance = colorTo.R - colorFrom.R;
            double greenDistance = colorTo.G - colorFrom.G;
            double blueDistance = colorTo.B - colorFrom.B;
            double alphaDistance = colorTo.A - colorFrom.A;

            int rank = 0;
            // At the end of the loop, slots is the number of distinct values minus one, which is
            // the highest rank; values 5, 5, 8, 12 give slots = 2.
            int slots = -1;
            double previousValue = double.NaN;
            foreach (DataPoint point in valuesSortedList)
            {
                double currentValue = Convert.ToDouble(point[Y_VALUE_TAG], CultureInfo.InvariantCulture);
                if (!currentValue.Equals(previousValue))
                {
                    slots++;
                }

                previousValue = currentValue;
            }

            Dictionary<DataPoint, Color> colors = new Dictionary<DataPoint, Color>();
            previousValue = double.NaN;
            rank = -1;
            foreach (DataPoint point in valuesSortedList)
            {
                double currentValue = Convert.ToDouble(point[Y_VALUE_TAG], CultureInfo.InvariantCulture);
                if (!currentValue.Equals(previousValue))
                {
                    rank++;
                }

                previousValue = currentValue;

                // With values 5, 5, 8, 12 the ranks are 0, 0, 1, 2 and the factors are 0, 0, 0.5
                // and 1. From white to black, the 8 gets 255 - 255 * 0.5 = 127.5 per channel,
                // which is truncated to 127. When every value is equal, 0 / 0 gives NaN, the
                // factor becomes 0 and every point gets colorFrom.
                double factor = ((float)rank / (float)slots);
                if (double.IsNaN(factor))
                {
                    factor = 0;
                }

                int nextAlpha = (int)Math.Round((colorFrom.A + alphaDistance * factor), 2);
                int nextRed = (int)Math.Round((colorFrom.R + redDistance * factor), 2);
                int nextGreen = (int)Math.Round((colorFrom.G + greenDistance * factor), 2);
                int nextBlue = (int)Math.Round((colorFrom.B + blueDistance * factor), 2);

                // Clamping keeps each channel within 0 to 255, the range Color.FromArgb accepts.
                nextAlpha = nextAlpha > 255 ? 255 : nextAlpha;
                nextRed = nextRed > 255 ? 255 : nextRed;
                nextGreen = nextGreen > 255 ? 255 : nextGreen;
                nextBlue = nextBlue > 255 ? 255 : nextBlue;

                nextAlpha = nextAlpha < 0 ? 0 : nextAlpha;
                nextRed = nextRed < 0 ? 0 : nextRed;
                nextGreen = nextGreen < 0 ? 0 : nextGreen;
                nextBlue = nextBlue < 0 ? 0 : nextBlue;

                // The dictionary is keyed by the DataPoint objects themselves, so Paint must look
                // up the same instances that were in the series here.
                colors.Add(point, Color.FromArgb(nextAlpha, nextRed, nextGreen, nextBlue));
            }

            return colors;
        }
        #endregion // Helper functions

        /// <summary>
        /// Constant answers to the chart engine's capability queries: the wafer type is never
        /// stacked, percent-based, logarithmic or drawn on a second Y scale.
        /// </summary>
        public virtual System.Boolean Stacked
        {
            get
            {
                return false;
            }
        }

        public virtual System.Boolean SupportStackedGroups
        {
            get
            {
                return false;
            }
        }

        public System.Boolean StackSign
        {
            get
            {
                return false;
            }
        }

        public virtual System.Boolean SecondYScale
        {
            get
            {
                return false;
            }
        }

        public System.Boolean CircularChartArea
        {
            get
            {
                return false;
            }
        }

        public virtual System.Boolean SupportLogarithmicAxes
        {
            get
            {
                return false;
            }
        }

        public virtual System.Boolean SwitchValueAxes
        {
            get
            {
                return false;
            }
        }

        public virtual System.Boolean SideBySideSeries
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Points get no legend entries of their own; Reformat adds color-range items as custom
        /// legend items instead.
        /// </summary>
        public virtual System.Boolean DataPointsInLegend
        {
            get
            {
                return false;
            }
        }

        public virtual System.Boolean ZeroCrossing
        {
            get
            {
                return false;
            }
        }
            
        /// <summary>
        /// Points do not get individual palette colors. This matters because Paint applies range
        /// colors only to points whose color still equals the series color.
        /// </summary>
        public virtual System.Boolean ApplyPaletteColorsToPoints
        {
            get
            {
                return false;
            }
        }

        public virtual System.Boolean ExtraYValuesConnectedToYAxis
        {
            get
            {
                return false;
            }
        }

        public virtual System.Boolean HundredPercent
        {
            get
            {
                return false;
            }
        }

        public virtual System.Boolean HundredPercentSupportNegative
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Cells are positioned through the X and Y axes, so axes are required.
        /// </summary>
        public System.Boolean RequireAxes
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Besides returning the Line legend style, this finds the chart that owns the series and
        /// runs Reformat on it, which lays out again every wafer series in that chart.
        /// </summary>
        public virtual LegendImageStyle GetLegendImageStyle(Series series)
        {
            Chart emptyChart = new Chart();
            Chart chart = emptyChart;
            try
            {
                Type type = typeof(Series);
                // Reads the series' non-public Common field by reflection. A missing field, or a
                // value that is not a Chart, throws and falls through to the scan below.
                FieldInfo fi = type.GetField("Common", BindingFlags.Instance | BindingFlags.NonPublic);
                chart = (Chart)fi.GetValue(series);
            }
            catch
            {
                // If I am not able to get the chart through the properties I will iterate trough the
                // instance variables in the series and store the first chart variable I find
                Type type = typeof(Series);
                // Takes the first non-public instance field whose value is a Chart. If no field
                // holds one, chart stays the temporary chart created above.
                FieldInfo[] fieldInfos = type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (FieldInfo info in fieldInfos)
                {
                    if (info.GetValue(series) is Chart)
                    {
                        chart = (Chart)info.GetValue(series);
                        break;
                    }
                }
            }

            // Update the series recspecting the ChatArea
            Reformat(chart);
            // Only the temporary chart is disposed; a chart found through the series belongs to
            // its owner.
            emptyChart.Dispose();

            return LegendImageStyle.Line;
        }

        public virtual double GetYValue(
			CommonElements common,
			ChartArea area,
			Series series,
			DataPoint point,
			int pointIndex,
			int yValueIndex
		)
        {
            // The stored value is returned with no transformation.
            return point.YValues[yValueIndex];
        }

        /// <summary>
        /// No smart-label positions are contributed.
        /// </summary>
        public void AddSmartLabelMarkerPositions(
			CommonElements common,
			ChartArea area,
			Series series,
			System.Collections.ArrayList list
		)
        {
        }

        /// <summary>
        /// Only YValues[0] is ever read, so one Y value per point is enough.
        /// </summary>
        public virtual int YValuesPerPoint
        {
            get
            {
                return 1;
            }
        }

        public string Name
        {
            get
            {
                return CustomChartTypeName;
            }
        }

        /// <summary>
        /// Registers this type under Name in the chart's registry, adds a "Change to Wafer" command
        /// to the chart UI once, lists that command under the chart-type selector, and attaches
        /// OnCommandFiring.
        /// </summary>
        public void RegisterCustomChartType(Chart chartControl)
        {
            if (chartControl == null)
            {
                throw new ArgumentNullException("chartControl");
            }

            // GetService must return the registry here; a null result would make Register fail.
            ChartTypeRegistry registry = (ChartTypeRegistry)chartControl.GetService(typeof(ChartTypeRegistry));
            registry.Register(Name, this.GetType());

            // Looking up the ID keeps the command from being added twice when registration runs
            // more than once for this chart.
            if (chartControl.UI.Commands.FindCommand(CHART_TYPE_COMMAND_ID) == null)
            {
                Command wcCommand = new Command();
                wcCommand.CommandID = CHART_TYPE_COMMAND_ID;
                wcCommand.CommandType = ChartCommandType.SeriesSecondYScale;
                wcCommand.Image = "Wafer";
                wcCommand.Text = "Change to " + Name;
                wcCommand.Description = "Change to " + Name + " series type";

                chartControl.UI.Commands.Add(wcCommand);

                Command parentCommand = chartControl.UI.Commands.FindCommand(ChartCommandType.SelectChartType);
                if (parentCommand != null)
                {
                    parentCommand.SubCommands.Add(wcCommand);
                }
            }

            // The handler is attached on every call, including calls where the command already
            // existed.
            chartControl.CommandFiring += new Chart.CommandFiringEventHandler(OnCommandFiring);
        }

        public Image GetImage(ChartTypeRegistry registry)
        {
            // Looks up the resources named after this class in the executing assembly and returns
            // the entry named by Name, cast to Image.
            ResourceManager rm = new ResourceManager(typeof(WaferChartType).FullName, Assembly.GetExecutingAssembly());
            return (Image)rm.GetObject(Name);
        }

        public void Paint(
			ChartGraphics graph,
			CommonElements common,
			ChartArea area,
			Series seriesToDraw
		)
        {
            // Resolves the owning chart so GetWaferSeries can check the whole area; that check
            // throws if the area mixes series types.
            Chart chart = CustomChartTypeHelper.GetChart(common);
            if (chart == null)
            {
                throw new ArgumentNullException("The chart where the point belongs to is null");
            }

            Series waferSeries = GetWaferSeries(chart, area);
            // Nothing is drawn for an area that has no wafer series or whose wafer series has no
            // points.
            if (waferSeries == null || waferSeries.Points.Count == 0)
            {
                return;
            }

            List<ColorRange> colorRanges = ParseColorRanges(waferSeries);

            // Calculate wafer width and height
            float width = (float)(area.AxisX.ValueToPixelPosition(1) - area.AxisX.ValueToPixelPosition(0));
            // Cell size is the pixel length of one axis unit. Because Y is reversed, value 2 lies
            // below value 1, so the height comes out positive.
            float height = (float)(area.AxisY.ValueToPixelPosition(2) - area.AxisY.ValueToPixelPosition(1));

            // Get colors
            Dictionary<DataPoint, Color> colors = null;
            // Automatic colors take precedence over both point colors and color ranges.
            if (waferSeries.IsAttributeSet(AUTO_COLORS) && Convert.ToBoolean(waferSeries[AUTO_COLORS]))
            {
                colors = GetColorsFromSeries(waferSeries);
            }

            // Draw wafers for each point
            foreach (DataPoint point in waferSeries.Points)
            {
                if (!point.IsAttributeSet(EMPTY_TAG))
                {
                    RectangleF wafer = RectangleF.Empty;
                    // The cell's corner is the pixel position of the grid column and row that
                    // Reformat assigned.
                    wafer.X = (float)area.AxisX.ValueToPixelPosition(point.XValue);
                    wafer.Y = (float)area.AxisY.ValueToPixelPosition(point.YValues[0]);
                    wafer.Width = width;
                    wafer.Height = height;
                    // Colors are chosen from the stashed real value, not from the grid row.
                    double currentValue = Convert.ToDouble(point[Y_VALUE_TAG], CultureInfo.InvariantCulture);

                    // Find color for this point in the color ranges
                    Color color = point.Color;
                    if (colors != null)
                    {
                        color = colors[point];
                    }
                    else if (color == waferSeries.Color)
                    {
                        // Ranges apply only to points without their own color, that is, points
                        // whose color equals the series color. Every matching range is applied in
                        // turn, so with overlapping ranges the last match wins. A matching range
                        // whose two colors differ in RGB leaves the color unchanged.
                        if (colorRanges.Count > 0)
                        {
                            foreach (ColorRange colorRange in colorRanges)
                            {
                                if (currentValue >= colorRange.value1 && currentValue <= colorRange.value2)
                                {
                                    if (colorRange.color2.ToArgb() == Color.Empty.ToArgb())
                                    {
                                        color = colorRange.color1;
                                    }
                                    else if (colorRange.color1.R == colorRange.color2.R && colorRange.color1.G == colorRange.color2.G && colorRange.color1.B == colorRange.color2.B)
                                    {
                                        // Within a single-RGB range, alpha is interpolated by the
                                        // value's position. For a range of 0 to 10 with alpha 50
                                        // to 250, value 5 gives factor 50, alphaDelta = 50 * 200 /
                                        // 100 = 100 and alpha 150.
                                        double factor = ((currentValue - colorRange.value1) / (colorRange.value2 - colorRange.value1)) * 100;
                                        int alphaDelta = (int)(factor * (colorRange.color2.A - colorRange.color1.A) / 100);
                                        color = Color.FromArgb(colorRange.color1.A + alphaDelta, colorRange.color1.R, colorRange.color1.G, colorRange.color1.B);
                                    }
                                }
                            }
                        }
                    }

                    // Create a brush from the wafer background color
                    Brush brush;
                    // A hatch style wins over a gradient, and a solid brush is used only when
                    // neither is set.
                    if (point.BackHatchStyle != ChartHatchStyle.None)
                    {
                        brush = graph.GetHatchBrush(point.BackHatchStyle, color, point.BackGradientEndColor);
                    }
                    else if (point.BackGradientType != GradientType.None)
                    {
                        brush = graph.GetGradientBrush(wafer, color, point.BackGradientEndColor, point.BackGradientType);
                    }
                    else
                    {
                        brush = new SolidBrush(color);
                    }

                    // Draw wafer
                    SmoothingMode oldMode = graph.SmoothingMode;
                    // Anti-aliasing is off while the cell is filled and outlined so cell edges are
                    // drawn without it; the earlier mode is restored afterwards.
                    graph.SmoothingMode = SmoothingMode.None;
                    graph.FillRectangle(brush, wafer);
                    brush.Dispose();
                    using (Pen borderPen = new Pen(point.BorderColor, point.BorderWidth))
                    {
                        if (point.BorderStyle == ChartDashStyle.NotSet)
                        {
                            borderPen.DashStyle = DashStyle.Solid;
                        }
                        else
                        {
                            // Maps the chart dash style to the GDI+ DashStyle member with the same
                            // name. Enum.Parse throws if a name has no counterpart.
                            borderPen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), point.BorderStyle.ToString());
                        }

                        graph.DrawRectangle(borderPen, wafer.X, wafer.Y, wafer.Width, wafer.Height);
                    }

                    graph.SmoothingMode = oldMode;

                    // The real values are written back right after drawing and their stash
                    // attributes removed, so the series holds data values again once Paint ends.
                    point.XValue = Convert.ToDouble(point[X_VALUE_TAG], CultureInfo.InvariantCulture);
                    point.DeleteAttribute(X_VALUE_TAG);
                    point.YValues[0] = Convert.ToDouble(point[Y_VALUE_TAG], CultureInfo.InvariantCulture);
                    point.DeleteAttribute(Y_VALUE_TAG);

                    // Update object information
                    wafer = graph.GetRelativeRectangle(wafer);
                    // The hot region is stored in relative coordinates and indexed by the point's
                    // key, so hit testing reports the point's original index rather than its drawn
                    // position.
                    common.HotRegionsList.AddHotRegion(graph, wafer, point, waferSeries.Name, Convert.ToInt32(point[KEY_TAG], CultureInfo.InvariantCulture));
                }
            }

            // Delete empty SlotPoints
            for (int i = 0; i < waferSeries.Points.Count; )
            {
                // Placeholders from a spiral sort are dropped here. The index moves on only when
                // no point was removed.
                if (waferSeries.Points[i].IsAttributeSet(EMPTY_TAG))
                {
                    waferSeries.Points.RemoveAt(i);
                    continue;
                }

                i++;
            }
            
            // Sort points according to their key. This is to support drag drop; see the comment above.
            Series tempSeries = new Series();
            foreach (DataPoint point in waferSeries.Points)
            {
                // tempSeries starts with one dummy point per remaining point, so each keyed point
                // can go straight into the slot its key names. A point without a key leaves its
                // dummy in place.
                tempSeries.Points.AddY(0);
            }

            foreach (DataPoint pointToChange in waferSeries.Points)
            {
                if (pointToChange.IsAttributeSet(KEY_TAG))
                {
                    int index = Convert.ToInt32(pointToChange[KEY_TAG], CultureInfo.InvariantCulture);
                    // The key must lie between 0 and the point count minus one, or the indexer
                    // fails. The key is removed from the clone so the next Reformat assigns fresh
                    // keys from the restored order.
                    tempSeries.Points[index] = pointToChange.Clone();
                    tempSeries.Points[index].DeleteAttribute(KEY_TAG);
                }
            }

            waferSeries.Points.Clear();
            while (tempSeries.Points.Count > 0)
            {
                DataPoint point = tempSeries.Points[0];
                tempSeries.Points.RemoveAt(0);
                waferSeries.Points.Add(point);
                // Clearing this flag makes the next Reformat stash the restored real values again.
                if (point.IsAttributeSet(DATA_BOUND_POINT_TAG))
                {
                    // Avoid injecting extra attributes in the series;
                    // They affect file sizes
                    point.DeleteAttribute(DATA_BOUND_POINT_TAG);
                }
            }

            tempSeries.Dispose();
        }

        #region Sorting API

        // Sorts the Wafer series
        public static void Sort(Series waferSeries, SortOrderType sortOrderType)
        {
            if (waferSeries == null)
            {
                throw new ArgumentNullException("waferSeries");
            }

            // This check is case-sensitive, unlike the case-insensitive match in GetWaferSeries.
            if (waferSeries.ChartType != CustomChartTypeName)
            {
                throw new ExtensionException("Series chart type must be set to: '" + CustomChartTypeName + "'");
            }

            // Set keys on points that have none yet.
            for (int i = 0; i < waferSeries.Points.Count; i++)
            {
                // Keys record each point's position before sorting. Paint later puts points back
                // in this order, so sorting changes only where points are drawn.
                if (!waferSeries.Points[i].IsAttributeSet(KEY_TAG))
                {
                    waferSeries.Points[i][KEY_TAG] = i.ToString(CultureInfo.InvariantCulture);
                }
            }

            switch (sortOrderType)
            {
                case SortOrderType.Ascending:
                    {
                        // Ascending and Descending use the series' built-in sort, so drawing
                        // follows the new point order row by row.
                        waferSeries.Sort(PointsSortOrder.Ascending);
                        break;
                    }

                case SortOrderType.Descending:
                    {
                        waferSeries.Sort(PointsSortOrder.Descending);
                        break;
                    }

                case SortOrderType.SpiralDescending:
                case SortOrderType.SpiralAscending:
                    {
                        // Generate tempSeries using a deep copy, we cannot sort the same series
                        Series tempSeries = new Series();
                        foreach (DataPoint point in waferSeries.Points)
                        {
                            // Sorting and spiral placement work on clones in tempSeries, because
                            // the wafer series itself is cleared and refilled below.
                            tempSeries.Points.Add(point.Clone());
                        }

                        // For SpiralAscending the copy is sorted descending, so the largest value
                        // takes the starting cell near the center and values fall off outward.
                        // SpiralDescending does the reverse.
                        if (sortOrderType == SortOrderType.SpiralAscending)
                        {
                            tempSeries.Sort(PointsSortOrder.Descending);
                        }
                        else
                        {
                            tempSeries.Sort(PointsSortOrder.Ascending);
                        }

                        int size = GetWafersPerRow(waferSeries);
                        int[,] arr = new int[size, size];
                        for (int i = 0; i < size; i++)
                        {
                            for (int j = 0; j < size; j++)
                            {
                                // -1 marks a free cell for MovePoint; filled cells hold an index
                                // into tempSeries.
                                arr[i, j] = -1;
                            }
                        }

                        // Odd sizes start at the exact center heading right, so for size 3 the
                        // first point lands on (1, 1). Even sizes start heading left at the
                        // lower-left of the four central cells, so for size 4 the first point
                        // lands on column 1, row 2.
                        int currentI = size / 2;
                        int currentJ = size / 2;
                        Direction currentDirection = Direction.Right;
                        if (size % 2 == 0)
                        {
                            currentDirection = Direction.Left;
                            currentI = (size / 2) - 1;
                        }

                        foreach (DataPoint tempPoint in tempSeries.Points)
                        {
                            // The starting cell is free, so the first point lands there. After
                            // that, each call leaves the indices on the next free cell along the
                            // spiral.
                            if (MovePoint(ref arr, size, ref currentDirection, ref currentI, ref currentJ))
                            {
                                arr[currentI, currentJ] = tempSeries.Points.IndexOf(tempPoint);
                            }
                        }

                        waferSeries.Points.Clear();
                        // The grid is written back row by row, with j outer and i inner, to match
                        // Reformat's layout. Unfilled cells become placeholder points marked with
                        // EMPTY_TAG, so every real point keeps its spiral cell.
                        for (int j = 0; j < size; j++)
                        {
                            for (int i = 0; i < size; i++)
                            {
                                if (arr[i, j] == -1)
                                {
                                    DataPoint emptyPoint = new DataPoint(waferSeries);
                                    emptyPoint.SetAttribute(EMPTY_TAG, "1");
                                    waferSeries.Points.Add(emptyPoint);
                                }
                                else
                                {
                                    waferSeries.Points.Add(tempSeries.Points[arr[i, j]].Clone());
                                }
                            }
                        }

                        tempSeries.Dispose();
                        break;
                    }
            }
        }

        // Adds a color range to the wafer series
        public static void AddColorRange(Series series, double value1, double value2, Color color1, Color color2, Boolean showInLegend)
        {
            if (series == null)
            {
                throw new ArgumentNullException("series");
            }

            // Ranges accumulate: each call appends one serialized range and a separator, and
            // ParseColorRanges returns them in the order they were added. Nothing checks for
            // overlap or duplicates.
            string currentSettings = string.Empty;
            if (series.IsAttributeSet(COLOR_RANGES_TAG))
            {
                currentSettings = series.GetAttribute(COLOR_RANGES_TAG);
            }

            ColorRange colorRange = new ColorRange(value1, value2, color1, color2, showInLegend);
            string newSetting = colorRange.ToString();
            series.SetAttribute(COLOR_RANGES_TAG, currentSettings + newSetting + COLOR_SEP);
        }

        // Removes the color ranges from the wafer series
        public static void ClearColorRanges(Series series)
        {
            if (series == null)
            {
                throw new ArgumentNullException("series");
            }

            if (series.IsAttributeSet(COLOR_RANGES_TAG))
            {
                // Once the attribute is gone, ParseColorRanges returns an empty list.
                series.DeleteAttribute(COLOR_RANGES_TAG);
            }
        }

        // Returns a list of ColorRange objects associated with the wafer series
        internal static List<ColorRange> ParseColorRanges(Series series)
        {
            if (series == null)
            {
                throw new ArgumentNullException("series");
            }

            List<ColorRange> result = new List<ColorRange>();
            if (series.IsAttributeSet(COLOR_RANGES_TAG))
            {
                // Empty entries are dropped, so the separator after the last range adds no extra
                // item.
                string[] rangeSettings = series.GetAttribute(COLOR_RANGES_TAG).Split(new string[] { COLOR_SEP }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string rangeSetting in rangeSettings)
                {
                    result.Add(new ColorRange(rangeSetting));
                }
            }

            return result;
        }

        // Enables or disables auto colors for the wafer series
        public static void SetAutoColors(Series series, Boolean autoColors)
        {
            if (series == null)
            {
                throw new ArgumentNullException("series");
            }
            
            // Stored as "True" or "False", which Reformat and Paint read back with
            // Convert.ToBoolean.
            series[AUTO_COLORS] = autoColors.ToString();
        }

        // Enables auto colors and allows you to set a range of colors for a wafer
        public static void SetAutoColors(Series series, Color colorFrom, Color colorTo)
        {   
            // Enable autocolors
            SetAutoColors(series, true);

            // Set colors
            ColorConverter colorConverter = new ColorConverter();
            // A null series has already thrown in the first overload. Colors are stored as
            // invariant strings so GetColorsFromSeries can parse them with
            // ConvertFromInvariantString under any culture.
            series.SetAttribute(COLOR_FROM, colorConverter.ConvertToInvariantString(colorFrom));
            series.SetAttribute(COLOR_TO, colorConverter.ConvertToInvariantString(colorTo));
        }

        #endregion // Sorting API

        #endregion // Custom Rendering
    }
}
