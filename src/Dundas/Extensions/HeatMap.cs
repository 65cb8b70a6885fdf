using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Dundas.Charting.WinControl.ChartTypes;
using Dundas.Charting.WinControl;
using System.Collections;
using Dundas.Charting.Utilities;
using System.Text.RegularExpressions;
using System.Drawing.Design;
using DataPointComparers;

namespace Dundas.Extensions
{
    /// <summary>
    /// Provides class that implements IChartType interface.
    /// Charts use this interface to draw charting types.
    /// </summary>
    public class HeatMap : IChartType
    {
        /// <summary>
        /// Determines whether the point fills are painted with a gradient.
        /// </summary>
        internal bool UseGradient = true;

        //**************************************************************
        //** Public overrided methods chartType should implement
        //**************************************************************

        #region Public overrided methods chartType should implement

        public bool ApplyPaletteColorsToPoints
        {
            get { return false; }
        }

        public bool CircularChartArea
        {
            get { return false; }
        }

        public bool DataPointsInLegend
        {
            get { return false; }
        }

        public bool ExtraYValuesConnectedToYAxis
        {
            get { return false; }
        }

        public bool HundredPercent
        {
            get { return false; }
        }

        public bool HundredPercentSupportNegative
        {
            get { return false; }
        }

        public bool RequireAxes
        {
            get { return false; }
        }

        public bool SecondYScale
        {
            get { return false; }
        }

        public int YValuesPerPoint
        {
            // Two Y values are declared per point, but painting here reads only the first.
            get { return 2; }
        }

        public bool SideBySideSeries
        {
            get { return false; }
        }

        public bool Stacked
        {
            get { return true; }
        }

        public bool StackSign
        {
            get { return false; }
        }

        public bool SupportLogarithmicAxes
        {
            get { return false; }
        }

        public bool SupportStackedGroups
        {
            get { return false; }
        }

        public bool SwitchValueAxes
        {
            get { return false; }
        }

        public bool ZeroCrossing
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the name of the chart type.
        /// </summary>
        public string Name
        {
            get { return StringDecoder.Decode("ᒱᓎᓊᓝᒶᓊᓙ"); }
        }

        /// <summary>
        /// Paints the series.
        /// </summary>
        /// <param name="graph">The graph.</param>
        /// <param name="common">Chart common elements.( <see cref="CommonElements" />)</param>
        /// <param name="area">Chart area to paint on.( <see cref="ChartArea" />)</param>
        /// <param name="seriesToDraw">Series to paint.( <see cref="Series" />)</param>
        public virtual void Paint(ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw)
        {
            Chart chart = CustomChartTypeHelper.GetChart(common); //get the chart itself
            foreach (ChartArea chartArea in chart.ChartAreas) //iterate each chartarea in the chart
            {
                if (chartArea.Name != area.Name) continue;
                HeatMapEngine engine = null;
                List<Series> seriesForArea = this.GetSeriesForChartArea(chart.Series, chartArea.Name); //get all series that have been assigned to this particular chartarea
                // With more than one series in an area, each series is first reduced to a single
                // point holding its total. One engine lays those totals out, so each series gets a
                // region sized by its share of the area. For example, series totals of 30 and 10
                // give regions covering about 3/4 and 1/4 of the area.
                if (seriesForArea.Count > 1) //if there are more than 1 series being painted on the chart area then we need to calculate the area of a "supersection" ahead of time
                {
                    //create a fake series that will represent the combined series
                    Series superSeries = new Series();
                    // The order of the super series points follows seriesForArea.
                    // RectangleLookup[seriesIndex] in PaintInternal depends on that same order.
                    foreach (Series se in seriesForArea)
                    {
                        double seriesTotal = 0;
                        foreach (DataPoint point in se.Points)
                        {
                            seriesTotal += point.YValues[0];
                        }
                        superSeries.Points.Add(new DataPoint(0, seriesTotal));
                    }

                    //create the limited heat map engine
                    engine = new HeatMapEngine(superSeries, HeatMapEngine.LayoutType.Rectangular);

                    //calculate the proper area
                    RectangleF plotAreaRelative = GetChartArea(chartArea, graph);
                    // The shared layout is fitted inside the area's border, in the same way as the
                    // single series case.
                    plotAreaRelative.Inflate(new SizeF(-1 * chartArea.BorderWidth, -1 * chartArea.BorderWidth));

                    //perform our layout based on the number of series to paint in this particular area
                    engine.Layout(plotAreaRelative);
                }


                //get reference to the current number of painted series
                //this should always be 0 in the case of single series
                int currentSeriesIndex = 0;
                foreach (Series s in seriesForArea) //for each series that has been assigned to be painted on this chart area paint it 
                {
                    // The shared engine drops totals of 0 or less and numbers the rest, so such a
                    // series gets no region: it is skipped and does not advance the index.
                    double total = 0;
                    foreach (DataPoint point in s.Points)
                        total += point.YValues[0];
                    if (engine != null && total <= 0)
                        continue;
                    // Only series whose chart type name equals this type's Name are painted here.
                    // Other series in the same area still count toward the region index.
                    if (s.ChartType == this.Name) //make sure the particular series we are painting is assigned to this particular plugin 
                    {
                        //in the case of multiple series areas, we pass engine into the internal paint function so that we share the same instance across drawing routines for separate series
                        //in case of single series, it is expected that a fresh engine instance will be created
                        PaintInternal(graph, common, chartArea, chart, engine, currentSeriesIndex, s);
                    }
                    // The index advances for every series in the area with a positive total,
                    // including series of other chart types. This keeps it aligned with the region
                    // the engine numbered for the same series.
                    currentSeriesIndex++;
                }

            }

           
        }

        /// <summary>
        /// Paints a single series per area. This is called once per series and often involves tons of recursion.
        /// It is recommended that for series to be painted on a given area that a seperate function entirely that
        /// paints multiple series on a given area be used. This is the function used to paint st-up/max/midline with
        /// supports multiple series per chart area. In the case of a SuperSeries or Heat-Map, separating it into its 
        /// own seperate paint routine (like in the Paint() function of this class) makes most sense.
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="common"></param>
        /// <param name="area"></param>
        /// <param name="chart"></param>
        /// <param name="engine"></param>
        /// <param name="seriesIndex"></param>
        /// <param name="series"></param>
        private void PaintInternal(ChartGraphics graph, CommonElements common, ChartArea area, Chart chart, HeatMapEngine engine, int seriesIndex, Series series)
        {

            //disable "aggressive" smoothing to make our sections look nice 
            graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;


          
            //reset the series attributes
            ResetAttributes(series);

            //parse the layout type from the input data
            HeatMapEngine.LayoutType layoutType = (HeatMapEngine.LayoutType)Enum.Parse(typeof(HeatMapEngine.LayoutType), series[StringDecoder.Decode("ᒵᓊᓢᓘᓞᓝᒼᓝᓢᓕᓎ")] == null ? StringDecoder.Decode("ᒻᓎᓌᓝᓊᓗᓐᓞᓕᓊᓛ") : series[StringDecoder.Decode("ᒵᓊᓢᓘᓞᓝᒼᓝᓢᓕᓎ")]);

            //create the heat map engine
            HeatMapEngine currentEngine = new HeatMapEngine(series, layoutType);

            RectangleF chartArea;
            // A null engine means this area holds a single series, so that series takes the whole
            // chart area.
            if (engine == null) //engine will be null in the case of a single series, 1 area 
            {
                chartArea = GetChartArea(area, graph); //calculate the plot area
            }
            else //engine will be non-null in all other cases, and the pre-calculated bounds can be gleaned from the engine RectangleLookup collection
            {
                // With several series, this series uses the region laid out for it in the shared
                // engine.
                chartArea = (RectangleF)engine.RectangleLookup[seriesIndex];
            }

            if (engine == null)
            {
                // The area's border width is removed from each side so the fills do not cover the
                // area border.
                chartArea.Inflate(new SizeF(-1 * area.BorderWidth, -1 * area.BorderWidth));

            }
            else
            {
                // Shrinking each shared region by 1 on every side leaves a visible gap between
                // neighbouring series.
                chartArea.Inflate(new SizeF(-1, -1));

            }

            //charts to control smart label properties
            bool smartLabels = Convert.ToBoolean(series[StringDecoder.Decode("ᒱᓒᓍᓎᒵᓊᓛᓐᓎᒵᓊᓋᓎᓕᓜ")]); //show smart labels?
            UseGradient = Convert.ToBoolean(series[StringDecoder.Decode("ᒼᓊᓝᓞᓛᓊᓝᓎᒬᓘᓕᓘᓛᓜ")]); //paint the fills with a gradient?
            bool top = Convert.ToBoolean(series[StringDecoder.Decode("ᒼᓑᓘᓠᒽᓒᓝᓕᓎ")]); //show series name?
            bool bottom = Convert.ToBoolean(series[StringDecoder.Decode("ᒼᓑᓘᓠᒬᓘᓕᓘᓛᒼᓠᓊᓝᓌᓑ")]); //show minmax values?

            // The series name is measured once with the series font. That height sets the label
            // band whether or not the name itself is shown.
            SizeF seriesLabelSize = graph.MeasureString(series.Name, series.Font); //measure the size of the series name


            //if we're supposed to showing series label on top or bottom, we need to adjust the area of the chart area
            if (top||bottom)
            {
                //adjust the rectangle so that there is space on the top for the series label
                chartArea.Y += seriesLabelSize.Height;
                chartArea.Height -= seriesLabelSize.Height;
            }

            //if the top series label is turned on then draw it
            if (top)
                DrawTopSeriesLabel(graph, series, ref chartArea, ref seriesLabelSize);

            //draw the min/max labels
            if (bottom)
                DrawBottomSeriesLabel(graph, series, ref chartArea, ref seriesLabelSize, top);

            //do the layout of the points within the calculated area
            currentEngine.Layout(chartArea);

            // Colors are computed after Layout so the engine's lookups match the layout for this
            // paint.
            CalculateColors(series, currentEngine);
            int pointIndex = 0; //point index for all points, including 0-height points
            int colorIndex = 0; //color index - only increment for those points that have height >0


            foreach (DataPoint point in series.Points)
            {
                //rendering gets skipped if the value of the point is 0
                if (point.YValues[0] > 0)
                {

                    // Rectangles and colors are looked up by the point's position among the
                    // positive points only. Points with a value of 0 or less are skipped without
                    // using a slot, so for values 5, 0, 3 the third point reads slot 1, not 2.
                    RectangleF rect = (RectangleF)currentEngine.RectangleLookup[pointIndex - colorIndex];


                    //paint and render the hotspots as needed
                    float[] hotspotCoords; //used for the hotspots
                    GetPointsFromRectangle(graph, rect, out hotspotCoords);
                    GraphicsPath hotspotPath = new GraphicsPath();
                    hotspotPath.AddRectangle(rect);
                    Dundas.Charting.Utilities.CustomChartTypeHelper.AddHotRegion(common.HotRegionsList, graph,
                       hotspotPath, false, hotspotCoords, point, series.Name, pointIndex);

                    Color borderColor;
                    if (point.BorderColor == Color.Empty)
                        borderColor = series.BorderColor;
                    else
                        borderColor = point.BorderColor;

                    Color pointColor;
                    // A point whose color still equals the series color counts as not overridden
                    // and takes the computed heat color. Any other color is used as given.
                    if (point.Color == series.Color)
                        pointColor = (Color)currentEngine.ColorLookup[pointIndex - colorIndex];
                    else
                        pointColor = point.Color;

                    int borderWidth;
                    // A border width of 1 is treated as unset, so such points inherit the series
                    // border width.
                    if (point.BorderWidth == 1)
                        borderWidth = series.BorderWidth;
                    else
                        borderWidth = point.BorderWidth;

                    SolidBrush fontBrush = new SolidBrush(point.FontColor);//font brush
                    SolidBrush sb = new SolidBrush(pointColor); //normal brush
                    // The gradient runs horizontally, at angle 0, from the point color to a
                    // version of it shifted by 8 percent by AdjustColor.
                    LinearGradientBrush gb = new LinearGradientBrush(rect, pointColor, AdjustColor(pointColor, 8), 0f); //gradient brush


                    Pen borderPen = new Pen(borderColor, borderWidth); //pen for the borders

                    // Chart and GDI+ dash styles are mapped by enum name. NotSet has no GDI+
                    // equivalent, so in that case the pen keeps its default solid style.
                    string borderStyle = System.Enum.GetName(typeof(ChartDashStyle), point.BorderStyle == series.BorderStyle ? series.BorderStyle : point.BorderStyle);
                    if (borderStyle != "NotSet")
                        borderPen.DashStyle = (DashStyle)System.Enum.Parse(typeof(DashStyle), borderStyle);


                    // Smoothing is turned off for each fill because the label drawing at the end
                    // of the previous point turns it back on.
                    graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

                    //create area attributes for hitdetection
                    point[StringDecoder.Decode("ᒻᓎᓌᓝᓊᓗᓐᓕᓎ")] = rect.X + StringDecoder.Decode("ᓥ") + rect.Y + StringDecoder.Decode("ᓥ") + rect.Width + StringDecoder.Decode("ᓥ") + rect.Height;


                    if (UseGradient)
                        graph.FillRectangle(gb, rect);
                    else
                        graph.FillRectangle(sb, rect); //fill the area

                    // An empty border color means no border, so nothing is stroked.
                    if (borderPen.Color != Color.Empty)
                        graph.DrawRectangle(borderPen, rect.X, rect.Y, rect.Width, rect.Height); //draw the border

                   
               
                    //turn back on anti-aliasing for text
                    graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                    //draw the labels
                    DrawTheLabels(graph, common, chart, series, smartLabels, point, pointIndex, rect);
                    //clean up more GDI+ crap
                    sb.Dispose();
                    fontBrush.Dispose();

                    borderPen.Dispose();
                    gb.Dispose();
                    hotspotPath.Dispose();


                }
                else
                {
                    // A skipped point moves every later point's lookup slot back by one. That
                    // keeps pointIndex - colorIndex equal to the number of positive points already
                    // drawn.
                    colorIndex++;  //increment color index
                }

                pointIndex++; //increment pointindex
            }


            pointIndex = 0;
            colorIndex = 0;
            // Borders are drawn in a second pass after every fill. Otherwise a later neighbour's
            // fill would paint over the shared edge of an earlier border.
            foreach (DataPoint point in series.Points) //iterate all the points to draw the border once the fill has been done on every point - otherwise the border will get overwritten
            {
                if (point.YValues[0] > 0)
                {
                    Pen borderPen = new Pen(point.BorderColor, point.BorderWidth); //pen for the borders

                    string borderStyle = System.Enum.GetName(typeof(ChartDashStyle), point.BorderStyle == series.BorderStyle ? series.BorderStyle : point.BorderStyle);
                    if (borderStyle != "NotSet")
                        borderPen.DashStyle = (DashStyle)System.Enum.Parse(typeof(DashStyle), borderStyle);

                    //get coordinates for new rectangle
                    RectangleF rect = (RectangleF)currentEngine.RectangleLookup[pointIndex - colorIndex];


                    //draw the fill if the "stroke" looks different and the point's border is not set to empty - eg. don't draw it
                    if ((series.BorderColor != point.BorderColor) && (point.BorderColor != Color.Empty))
                        graph.DrawRectangle(borderPen, rect.X, rect.Y, rect.Width, rect.Height); //draw the border
                    borderPen.Dispose();
                }
                else
                {
                    colorIndex++;  //increment color index
                }
                pointIndex++; //increment pointindex
            }

            // Anti-aliased drawing is restored so whatever is painted after this series is not
            // left with smoothing turned off.
            graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
        }


        /// <summary>
        /// Calculates the series colors.
        /// </summary>
        /// <remarks>
        /// Calculates the needed colors per each bar accross the layout and updates
        /// the <see cref="HeatMapEngine.ColorLookup"/> accordingly.
        /// </remarks>
        /// <param name="series"></param>
        /// <param name="engine"></param>
        private static void CalculateColors(Series series, HeatMapEngine engine)
        {
            //fill in the color mode, or the range bounds when the mode is already set
            if (series[StringDecoder.Decode("ᒯᓒᓡᓎᓍᒼᓌᓊᓕᓎ")] == null)
            {
                series[StringDecoder.Decode("ᒯᓒᓡᓎᓍᒼᓌᓊᓕᓎ")] = StringDecoder.Decode("ᒯᓊᓕᓜᓎ");
            }
            else
            {
                series[StringDecoder.Decode("ᒼᓌᓊᓕᓎᒶᓒᓗ")] = series[StringDecoder.Decode("ᒼᓌᓊᓕᓎᒶᓒᓗ")] != null ? series[StringDecoder.Decode("ᒼᓌᓊᓕᓎᒶᓒᓗ")] : Dundas.Charting.Utilities.CustomChartTypeHelper.ReplaceKeywords(series, StringDecoder.Decode("ᒌᒶᒲᒷᓂᒚ"));
                series[StringDecoder.Decode("ᒼᓌᓊᓕᓎᒶᓊᓡ")] = series[StringDecoder.Decode("ᒼᓌᓊᓕᓎᒶᓊᓡ")] != null ? series[StringDecoder.Decode("ᒼᓌᓊᓕᓎᒶᓊᓡ")] : Dundas.Charting.Utilities.CustomChartTypeHelper.ReplaceKeywords(series, StringDecoder.Decode("ᒌᒶᒪᓁᓂᒚ"));
            }

            if (series[StringDecoder.Decode("ᒯᓒᓡᓎᓍᒼᓌᓊᓕᓎ")] == StringDecoder.Decode("ᒽᓛᓞᓎ"))
            {
                //parse the data from the colors into rgba ints
                int a, r, g, b;

                // The pattern extracts four numeric groups, read as alpha, red, green and blue. If
                // the attribute does not match, mc[0] throws.
                Regex rx = new Regex(StringDecoder.Decode("ᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒ"));
                MatchCollection mc = rx.Matches(series[StringDecoder.Decode("ᒸᓞᓝᒸᓏᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛ")]);
                a = Convert.ToInt32(mc[0].Groups[1].Value);
                r = Convert.ToInt32(mc[0].Groups[2].Value);
                g = Convert.ToInt32(mc[0].Groups[3].Value);
                b = Convert.ToInt32(mc[0].Groups[4].Value);
                // When the series has no gradient end color, red is used as the far end of the
                // color range. The same rule applies in the else branch and in the legend strip.
                engine.GetColors(series.Color, series.BackGradientEndColor == Color.Empty ? Color.Red : series.BackGradientEndColor, Color.FromArgb(a, r, g, b), Convert.ToDouble(series[StringDecoder.Decode("ᒼᓌᓊᓕᓎᒶᓒᓗ")]), Convert.ToDouble(series[StringDecoder.Decode("ᒼᓌᓊᓕᓎᒶᓊᓡ")])); //pass and get the colors
            }
            else
            {
                engine.GetColors(series.Color, series.BackGradientEndColor == Color.Empty ? Color.Red : series.BackGradientEndColor); //pass and get the colors
            }
        }

        /// <summary>
        /// Adds the smart label marker positions. Nothing is added for this chart type.
        /// </summary>
        /// <param name="common"></param>
        /// <param name="area"></param>
        /// <param name="series"></param>
        /// <param name="list"></param>
        public void AddSmartLabelMarkerPositions(CommonElements common, ChartArea area, Series series, ArrayList list)
        {
        }

        /// <summary>
        /// Draws the top series label.
        /// </summary>
        /// <remarks>
        /// Draws the label above the given bounds.
        /// </remarks>
        /// <param name="graph"></param>
        /// <param name="series"></param>
        /// <param name="bounds"></param>
        /// <param name="size"></param>
        private static void DrawTopSeriesLabel(ChartGraphics graph, Series series, ref RectangleF bounds, ref SizeF size)
        {
            graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

            // Integer division halves the padding in the label widths, so a padding of 5 adds 2.
            int padding = Convert.ToInt32(series[StringDecoder.Decode("ᒶᓊᓛᓐᓒᓗ")]);
            SolidBrush sBrush = new SolidBrush(series.FontColor);
            SolidBrush eBrush = new SolidBrush(series.LabelBackColor);
            Pen border = new Pen(series.LabelBorderColor, series.LabelBorderWidth);


            string toBorderStyle = System.Enum.GetName(typeof(ChartDashStyle), series.LabelBorderStyle);
            if (toBorderStyle != "NotSet")
                border.DashStyle = (DashStyle)System.Enum.Parse(typeof(DashStyle), toBorderStyle);


            // The label is drawn in the band above bounds. Its Y is bounds.Y minus the label
            // height, because the band was reserved earlier by shifting bounds down.
            graph.FillRectangle(eBrush, bounds.X, bounds.Y - size.Height, size.Width + padding / 2, size.Height); //draw the background of the label
            graph.DrawString(series.Name, series.Font, sBrush, new RectangleF(bounds.X, bounds.Y - size.Height, (size.Width + padding / 2), size.Height), StringFormat.GenericDefault);//draw the text label 
            graph.DrawRectangle(border, bounds.X, bounds.Y - size.Height, size.Width + padding / 2, size.Height);//draw the border
            sBrush.Dispose();
            eBrush.Dispose();
            border.Dispose();
        }

        /// <summary>
        /// Draws the bottom series label.
        /// </summary>
        /// <remarks>
        /// Draws the color range strip above the given bounds together
        /// with the minmax labels on both of its ends.
        /// </remarks>
        /// <param name="graph"></param>
        /// <param name="series"></param>
        /// <param name="bounds"></param>
        /// <param name="size"></param>
        /// <param name="hasTopLabel"></param>
        private static void DrawBottomSeriesLabel(ChartGraphics graph, Series series, ref RectangleF bounds, ref SizeF size, bool hasTopLabel)
        {
            string minLabel = series[StringDecoder.Decode("ᒯᓛᓘᓖᒽᓎᓡᓝ")];
            string maxLabel = series[StringDecoder.Decode("ᒽᓘᒽᓎᓡᓝ")];
            minLabel = Dundas.Charting.Utilities.CustomChartTypeHelper.ReplaceKeywords(series, minLabel);
            maxLabel = Dundas.Charting.Utilities.CustomChartTypeHelper.ReplaceKeywords(series, maxLabel);
            SizeF minSize = graph.MeasureString(minLabel, series.Font);
            SizeF maxSize = graph.MeasureString(maxLabel, series.Font);

            int padding = Convert.ToInt32(series[StringDecoder.Decode("ᒶᓊᓛᓐᓒᓗ")]);

            RectangleF sectionBounds;
            // The strip fills the band between the min and max labels, and after the series name
            // when one is shown. For example, bounds width 300, name 60, min label 40, max label
            // 40 and padding 5 give a strip 300 - 60 - 10 - 40 - 40 = 150 wide.
            if (hasTopLabel)
                sectionBounds = new RectangleF(bounds.X + size.Width + padding + minSize.Width, bounds.Y - size.Height, bounds.Width - size.Width - (padding * 2) - minSize.Width - maxSize.Width, size.Height);
            else
                sectionBounds = new RectangleF(bounds.X + minSize.Width + padding, bounds.Y - size.Height, bounds.Width - minSize.Width - maxSize.Width - (padding * 2), size.Height);


            Pen border = new Pen(series.LabelBorderColor, series.LabelBorderWidth);
            SolidBrush sBrush = new SolidBrush(series.FontColor);
            SolidBrush eBrush = new SolidBrush(series.LabelBackColor);

            string toBorderStyle = System.Enum.GetName(typeof(ChartDashStyle), series.LabelBorderStyle);
            if (toBorderStyle != "NotSet")
                border.DashStyle = (DashStyle)System.Enum.Parse(typeof(DashStyle), toBorderStyle);


            // The strip runs from the end color on the left to the series color on the right.
            LinearGradientBrush gBrush = new LinearGradientBrush(sectionBounds, series.BackGradientEndColor == Color.Empty ? Color.Red : series.BackGradientEndColor, series.Color, 0f);
            graph.FillRectangle(gBrush, sectionBounds); //draw the background of the label
            graph.DrawRectangle(border, sectionBounds.X, sectionBounds.Y, sectionBounds.Width, sectionBounds.Height); //draw the border


            //determine the bounds of the labels
            RectangleF maxBounds;
            RectangleF minBounds;
            if (hasTopLabel)
            {
                minBounds = new RectangleF(bounds.X + size.Width, bounds.Y - size.Height, minSize.Width + padding, minSize.Height);
                maxBounds = new RectangleF(bounds.X + bounds.Width - maxSize.Width, bounds.Y - size.Height, maxSize.Width + padding, maxSize.Height);

            }
            else
            {
                minBounds = new RectangleF(bounds.X, bounds.Y - size.Height, minSize.Width + padding, minSize.Height);
                maxBounds = new RectangleF(bounds.X + bounds.Width - maxSize.Width, bounds.Y - size.Height, maxSize.Width + padding, maxSize.Height);
            }

            //for clarity sake
            graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

            //enlarge the fill color parts
            graph.FillRectangle(eBrush, new RectangleF(minBounds.X + (padding / 2), minBounds.Y, minBounds.Width - (padding / 2), minBounds.Height)); //draw the background of the label
            // The max label background is shifted left by the padding so it meets the strip.
            graph.FillRectangle(eBrush, new RectangleF(maxBounds.X - padding, maxBounds.Y, maxBounds.Width, maxBounds.Height)); //draw the background of the label


            //time to add the borders back in
            graph.DrawRectangle(border, minBounds.X + (padding / 2), minBounds.Y, minBounds.Width - (padding / 2), minBounds.Height); //draw the background of the label
            graph.DrawRectangle(border, maxBounds.X - padding, maxBounds.Y, maxBounds.Width, maxBounds.Height); //draw the background of the label


            //draw the min label, adjust position for look
            if (hasTopLabel)
                minBounds.X = minBounds.X + padding / 2;
            graph.DrawString(minLabel, series.Font, sBrush, minBounds, StringFormat.GenericDefault);//draw the text label 

            //draw the max value, kinda regardless of situation
            graph.DrawString(maxLabel, series.Font, sBrush, maxBounds, StringFormat.GenericDefault);//draw the text label 


            border.Dispose();
            gBrush.Dispose();
            sBrush.Dispose();
            eBrush.Dispose();
        }

        /// <summary>
        /// This method fills in default values for the series attributes that are not set.
        /// This allows us to maintain multiple instances, and reset them easily.
        /// </summary>
        /// <param name="series"></param>
        private static void ResetAttributes(Series series)
        {
            if (series[StringDecoder.Decode("ᒱᓒᓍᓎᒵᓊᓛᓐᓎᒵᓊᓋᓎᓕᓜ")] == null)
            {
                series[StringDecoder.Decode("ᒱᓒᓍᓎᒵᓊᓛᓐᓎᒵᓊᓋᓎᓕᓜ")] = StringDecoder.Decode("ᓝᓛᓞᓎ");
            }

            if (series[StringDecoder.Decode("ᒼᓊᓝᓞᓛᓊᓝᓎᒬᓘᓕᓘᓛᓜ")] == null)
            {
                series[StringDecoder.Decode("ᒼᓊᓝᓞᓛᓊᓝᓎᒬᓘᓕᓘᓛᓜ")] = StringDecoder.Decode("ᓝᓛᓞᓎ");
            }

            if (series[StringDecoder.Decode("ᒼᓑᓘᓠᒬᓘᓕᓘᓛᒼᓠᓊᓝᓌᓑ")] == null)
            {
                series[StringDecoder.Decode("ᒼᓑᓘᓠᒬᓘᓕᓘᓛᒼᓠᓊᓝᓌᓑ")] = StringDecoder.Decode("ᓝᓛᓞᓎ");
            }

            if (series[StringDecoder.Decode("ᒼᓑᓘᓠᒽᓒᓝᓕᓎ")] == null)
            {
                series[StringDecoder.Decode("ᒼᓑᓘᓠᒽᓒᓝᓕᓎ")] = StringDecoder.Decode("ᓝᓛᓞᓎ");
            }

            if (series[StringDecoder.Decode("ᒯᓛᓘᓖᒽᓎᓡᓝ")] == null)
            {
                series[StringDecoder.Decode("ᒯᓛᓘᓖᒽᓎᓡᓝ")] = StringDecoder.Decode("ᒯᓛᓘᓖᓄᒌᒶᒲᒷᓂᒚᓆᒣ");
            }

            if (series[StringDecoder.Decode("ᒽᓘᒽᓎᓡᓝ")] == null)
            {
                series[StringDecoder.Decode("ᒽᓘᒽᓎᓡᓝ")] = StringDecoder.Decode("ᒽᓘᓄᒌᒶᒪᓁᓂᒚᓆᒣ");
            }

            if (series[StringDecoder.Decode("ᒶᓊᓛᓐᓒᓗ")] == null)
            {
                series[StringDecoder.Decode("ᒶᓊᓛᓐᓒᓗ")] = StringDecoder.Decode("ᒝ");
            }

            if (series[StringDecoder.Decode("ᒵᓊᓋᓎᓕᓜᒪᓞᓝᓘᒯᓒᓝ")] == null)
            {
                series[StringDecoder.Decode("ᒵᓊᓋᓎᓕᓜᒪᓞᓝᓘᒯᓒᓝ")] = StringDecoder.Decode("ᒽᓛᓞᓎ");
            }

            if (series[StringDecoder.Decode("ᒶᓒᓗᒯᓘᓗᓝᒼᓒᓣᓎ")] == null)
            {
                series[StringDecoder.Decode("ᒶᓒᓗᒯᓘᓗᓝᒼᓒᓣᓎ")] = StringDecoder.Decode("ᒝ");
            }

            if (series[StringDecoder.Decode("ᒶᓊᓡᒬᓑᓊᓛᓊᓌᓝᓎᓛᓜ")] == null)
            {
                series[StringDecoder.Decode("ᒶᓊᓡᒬᓑᓊᓛᓊᓌᓝᓎᓛᓜ")] = StringDecoder.Decode("ᒚᒙ");
            }

            if (series[StringDecoder.Decode("ᒽᓛᓞᓗᓌᓊᓝᓎᒵᓊᓋᓎᓕᓜ")] == null)
            {
                series[StringDecoder.Decode("ᒽᓛᓞᓗᓌᓊᓝᓎᒵᓊᓋᓎᓕᓜ")] = StringDecoder.Decode("ᒽᓛᓞᓎ");
            }

            if (series[StringDecoder.Decode("ᒪᓕᓕᓘᓠᒻᓘᓝᓊᓝᓒᓘᓗ")] == null)
            {
                series[StringDecoder.Decode("ᒪᓕᓕᓘᓠᒻᓘᓝᓊᓝᓒᓘᓗ")] = StringDecoder.Decode("ᒽᓛᓞᓎ");
            }

            if (series[StringDecoder.Decode("ᒸᓞᓝᒸᓏᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛ")] == null)
            {
                series[StringDecoder.Decode("ᒸᓞᓝᒸᓏᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛ")] = StringDecoder.Decode("ᒛᒞᒞᒕᒉᒙᒕᒉᒙᒕᒉᒙ");
            }
        }

        /// <summary>
        /// Draw the per datapoint labels. 
        /// </summary>
        /// <remarks>
        /// Handles shrinking font sizes if smart labels are on, finding all the appropriate
        /// values and updating the properties as need to draw the below/above values.
        /// </remarks>
        /// <param name="graph"></param>
        /// <param name="common"></param>
        /// <param name="chart"></param>
        /// <param name="series"></param>
        /// <param name="smartLabels"></param>
        /// <param name="point"></param>
        /// <param name="pointIndex"></param>
        /// <param name="rect"></param>
        private void DrawTheLabels(ChartGraphics graph, CommonElements common, Chart chart, Series series, bool smartLabels, DataPoint point, int pointIndex, RectangleF rect)
        {
            // This font size is the floor for the smart label shrinking loop.
            float minFontSize = Convert.ToSingle(series[StringDecoder.Decode("ᒶᓒᓗᒯᓘᓗᓝᒼᓒᓣᓎ")]); //min font size

            //wordwrap attributes
            bool wordWrap = Convert.ToBoolean(series[StringDecoder.Decode("ᒽᓛᓞᓗᓌᓊᓝᓎᒵᓊᓋᓎᓕᓜ")]); //wordwrap u?
            // Maximum number of characters kept on each label line when wrapping is on.
            int maxLineLength = Convert.ToInt32(series[StringDecoder.Decode("ᒶᓊᓡᒬᓑᓊᓛᓊᓌᓝᓎᓛᓜ")]);

            string overrideText = "";

            // The label style is forced on every call, overriding any value the user set.
            series[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = StringDecoder.Decode("ᒬᓎᓗᓝᓎᓛ");

            string origLabel = series.Label; //save label temporarily
            if (series.ShowLabelAsValue)
                series.Label = series.Label.Equals("") ? StringDecoder.Decode("ᒌᒿᒪᒵᓂ") : series.Label;


            // Without a series label, a default keyword expression supplies the label text.
            overrideText = CustomChartTypeHelper.ReplaceKeywords(point, series.Label.Equals("") ? StringDecoder.Decode("ᒌᒪᓁᒲᒼᒵᒪᒫᒮᒵ") : series.Label, true);
            

            Color oldBackColor = series.LabelBackColor; //store label back color
            Color oldBorderColor = series.LabelBorderColor; //store label border color

            Font origFont = point.Font; //save font temporarily
            string origPointLabel = point.Label;
            int origFontAngle = point.FontAngle; //save existing font angle

            //handle character-wrap place holder
            if (wordWrap)
            {              
                // Each line longer than the limit is cut and given a trailing "...". For example,
                // with a limit of 10, "abcdefghijklm" becomes "abcdefghij...". Rebuilding the text
                // adds a newline after every line, including the last.
                string[] lines = overrideText.Split('\n');
                for (int h = 0; h < lines.Length; h++)
                {
                    if (lines[h].Length > maxLineLength)
                    {
                        lines[h] = lines[h].Substring(0, maxLineLength) + "...";
                    }
                }
                overrideText = "";
                foreach (string s in lines)
                    overrideText = overrideText + s + "\n";
            }

            point.Label = overrideText; //update label
            SizeF size = graph.MeasureString(overrideText, point.Font); //measure the string to see if it fits
            // The label box back color and border are cleared so the text sits directly on the
            // cell fill. The original values are restored at the end.
            series.LabelBackColor = Color.Empty; //we need to set the backcolor to empty since we set the fill to gradient otherwise
            series.LabelBorderColor = Color.Empty; //needed since we process this and we want to override it with the empty value 
            PointF drawPoint = new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2); //check to make sure we fit the label. If not try displaying it vertically - or shrink to the appropriate size
            // Without smart labels, or when the text already fits inside the cell, the label is
            // drawn at the cell center at its current size.
            if ((!smartLabels) || ((size.Height < rect.Height) && (size.Width < rect.Width))) //if its too big, but the draw labels as is
            {
                Dundas.Charting.Utilities.CustomChartTypeHelper.DrawLabels(chart, chart.ChartAreas[series.ChartArea], graph, common, graph.GetRelativePoint(drawPoint), 0, point, series, pointIndex, 0, 0);
            }
            else //try the smart labels
            {
                if (Convert.ToBoolean(series[StringDecoder.Decode("ᒵᓊᓋᓎᓕᓜᒪᓞᓝᓘᒯᓒᓝ")])) //if we can fit it vertically
                {
                    float fontsize = point.Font.Size; //store font size in temp
                    // The font shrinks in steps of 0.2 until the text fits or the minimum size is
                    // reached. If neither horizontal nor rotated text fits by then, no label is
                    // drawn for this cell.
                    while (true) //force smart label resize path until its small enough OR it fits our constraints
                    {
                        if (fontsize <= minFontSize) //stop if we've reached our min font size
                            break;
                        fontsize -= 0.2F; //adjust font size
                        using (Font measureFont = new Font(point.Font.FontFamily, fontsize))
                            size = graph.MeasureString(overrideText, measureFont); //remeasure the string at the new size

                        // Horizontal text is tried first at each size.
                        if ((size.Height < rect.Height) && (size.Width < rect.Width)) //test the bounds again
                        {
                            point.Font = new Font(point.Font.FontFamily, fontsize); //update font size //update font size
                            Dundas.Charting.Utilities.CustomChartTypeHelper.DrawLabels(chart, chart.ChartAreas[series.ChartArea], graph, common, graph.GetRelativePoint(drawPoint), 0, point, series, pointIndex, 0, 0);
                            break;
                        }//otherwise, check the bounds with font angle of 90 - which would make everything fit
                        else if ((size.Height < rect.Width) && (size.Width < rect.Height) && Convert.ToBoolean(series[StringDecoder.Decode("ᒪᓕᓕᓘᓠᒻᓘᓝᓊᓝᓒᓘᓗ")])) //if we can fit it vertically
                        {
                            point.FontAngle = 90; //change angle
                            point.Font = new Font(point.Font.FontFamily, fontsize); //update font size
                            Dundas.Charting.Utilities.CustomChartTypeHelper.DrawLabels(chart, chart.ChartAreas[series.ChartArea], graph, common, graph.GetRelativePoint(drawPoint), 0, point, series, pointIndex, 0, 0);
                            break;
                        }//otherwise try the next font size down

                    }
                }
            }

            //revert back to original appearance
            series.Label = origLabel;
            series.LabelBackColor = oldBackColor;
            series.LabelBorderColor = oldBorderColor;
            if (point.Font != origFont)
                point.Font.Dispose(); //the shrunk font was made for this label alone
            point.Font = origFont;
            point.Label = origPointLabel;
            point.FontAngle = origFontAngle;
        }


        /// <summary>
        /// The chart control draws areas from -0.5 and adds 1 to width and height
        /// that makes rects double their size, Then values like 6.92 becomes 6.5 and 7.5,
        /// For width we get 6.5 -  (-0.5) + 7.5 - 6.5 = 8.5
        /// This methods adjusts the rectangle's values.
        /// </summary>
        /// <param name="rect">The rect.</param>
        /// <returns>Adjusted rectangle.</returns>
        private RectangleF AdjustRectangle(RectangleF rect)
        {
            float left = (float)Math.Round(rect.Left);
            float right = (float)Math.Round(rect.Right);
            float top = (float)Math.Round(rect.Top);
            float bottom = (float)Math.Round(rect.Bottom);
            return new RectangleF(left, top, right - left, bottom - top);
        }

        /// <summary>
        /// The array order is X, Y, bottom and right. The hot region call in PaintInternal receives the
        /// values in this order.
        /// </summary>
        private void GetPointsFromRectangle(ChartGraphics graph, RectangleF rectangle, out float[] hotspotCoords)
        {
            hotspotCoords = new float[4];
            hotspotCoords[0] = rectangle.X;
            hotspotCoords[1] = rectangle.Y;
            hotspotCoords[2] = rectangle.Y + rectangle.Height;
            hotspotCoords[3] = rectangle.X + rectangle.Width;
        }

        /// <summary>
        /// Series are returned in the order of the chart's series collection. The series index
        /// passed to painting depends on this order.
        /// </summary>
        private List<Series> GetSeriesForChartArea(SeriesCollection controlSeries, string chartAreaName)
        {
            List<Series> retVal = new List<Series>();
            foreach (Series s in controlSeries)
            {
                if (s.ChartArea == chartAreaName)
                    retVal.Add(s);
            }
            return retVal;
        }

        #region private methods
        public RectangleF GetChartArea(ChartArea area, ChartGraphics graph)
        {
            return graph.GetAbsoluteRectangle(area.Position.ToRectangleF());
        }
        /// <summary>
        /// Very light colors (brightness above 0.85) and very dark colors (below 0.15) are returned
        /// unchanged. Other colors have each channel pushed away from the average by shaded
        /// percent. For example, (200, 100, 50) with shaded 8 has an average of 116 and becomes
        /// about (225, 82, 36).
        /// </summary>
        private Color AdjustColor(Color color, int shaded)
        {
            if (!UseGradient)
                return color;

            if (color.GetBrightness() > .85)
                return color;

            if (color.GetBrightness() < .15)
                return color;
            int avgColorInt = (color.R + color.G + color.B) / 3; //determine the average of all the rgb values of the current color
            int red;
            int green;
            int blue;
            Color newColor = color;
            if (newColor.R > avgColorInt)
                red = (int)(newColor.R + (avgColorInt + newColor.R) * ((float)shaded / 100));
            else
                red = (int)(newColor.R - (avgColorInt + newColor.R) * ((float)shaded / 100));

            if (newColor.G > avgColorInt)
                green = (int)(newColor.G + (avgColorInt + newColor.G) * ((float)shaded / 100));
            else
                green = (int)(newColor.G - (avgColorInt + newColor.G) * ((float)shaded / 100));

            if (newColor.B > avgColorInt)
                blue = (int)(newColor.B + (avgColorInt + newColor.B) * ((float)shaded / 100));
            else
                blue = (int)(newColor.B - (avgColorInt + newColor.B) * ((float)shaded / 100));

            //make sure the rgb values stay within their range of values, otherwise we get errors.
            if (red < 0)
                red = 0;
            if (green < 0)
                green = 0;
            if (blue < 0)
                blue = 0;

            if (red > 255)
                red = 255;
            if (green > 255)
                green = 255;
            if (blue > 255)
                blue = 255;



            newColor = Color.FromArgb(red, green, blue); //set every value (red, green, blue
            return newColor; //return the color back
        }
        #endregion


        /// <summary>
        /// Gets the legend image style.
        /// </summary>
        /// <param name="series">Series which is using the chart type to paint itself.( <see cref="Series" />)</param>
        /// <returns>LegendImageStyle enum.( <see cref="LegendImageStyle" />)</returns>
        public LegendImageStyle GetLegendImageStyle(Series series)
        {
            return LegendImageStyle.Rectangle; //return the image of the legend, in case we want 2 different legend images for 2 different display modes
        }


        /// <summary>
        /// Gets the y-value of the specified data point.
        /// </summary>
        /// <remarks>
        /// Implementation of this method in IChartType interface allows us to get YValues from 
        /// chart types directly (Needed for more complex chart types like Bubble or Financial).
        /// You can also manipulate YValues if you want.
        /// You also get series and point indexes as arguments and chart control itself, so you
        /// can use any property of them. You can liked to YValues also.
        /// </remarks>
        /// <param name="common">This is chart control.( <see cref="CommonElements" />)</param>
        /// <param name="area">Specific ChartArea which is using this chart type.( <see cref="ChartArea" />)</param>
        /// <param name="series">Series which is using the chart type to paint itself.( <see cref="Series" />)</param>
        /// <param name="point">Specific data point that is being painted.(<see cref="DataPoint" />)</param>
        /// <param name="pointIndex">Index of the specified data point.</param>
        /// <param name="yValueIndex">Index of YValue in specified DataPoint.</param>
        /// <returns>Returns specified Y-Value Of specified DataPoint as a double.</returns>
        public double GetYValue(CommonElements common, ChartArea area, Series series, DataPoint point, int pointIndex, int yValueIndex)
        {
            return point.YValues[yValueIndex]; //Return y-value of specified data point
        }

        /// <summary>
        /// Implementation of IChartType interface, returns an Image object.
        /// </summary>
        /// <param name="registry">Chart type registry: use registry to get references to other chart types</param>
        /// <returns>Image chartIcon</returns>
        public Image GetImage(ChartTypeRegistry registry)
        {
            // The icon is decoded from embedded PNG bytes each time this is called.
            return Image.FromStream(new MemoryStream(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 18, 0, 0, 0, 11, 8, 2, 0, 0, 0, 253, 117, 74, 83, 0, 0, 0, 1, 115, 82, 71, 66, 0, 174, 206, 28, 233, 0, 0, 0, 4, 103, 65, 77, 65, 0, 0, 177, 143, 11, 252, 97, 5, 0, 0, 0, 32, 99, 72, 82, 77, 0, 0, 122, 38, 0, 0, 128, 132, 0, 0, 250, 0, 0, 0, 128, 232, 0, 0, 117, 48, 0, 0, 234, 96, 0, 0, 58, 152, 0, 0, 23, 112, 156, 186, 81, 60, 0, 0, 1, 72, 73, 68, 65, 84, 40, 83, 117, 145, 189, 75, 195, 80, 20, 197, 243, 34, 77, 63, 210, 214, 198, 152, 22, 44, 66, 219, 24, 107, 177, 4, 4, 65, 16, 10, 197, 96, 7, 193, 12, 58, 216, 197, 69, 23, 39, 167, 44, 121, 201, 208, 201, 69, 255, 218, 124, 187, 121, 222, 75, 176, 137, 197, 199, 229, 242, 150, 195, 239, 158, 115, 136, 59, 170, 9, 249, 35, 130, 32, 18, 12, 225, 155, 205, 30, 70, 36, 124, 243, 63, 33, 197, 71, 20, 130, 101, 11, 74, 236, 224, 166, 237, 234, 82, 120, 215, 13, 237, 30, 157, 53, 163, 181, 22, 63, 15, 232, 69, 39, 126, 59, 78, 222, 71, 137, 163, 123, 139, 131, 116, 115, 150, 125, 156, 103, 159, 166, 0, 77, 49, 99, 9, 50, 247, 164, 78, 167, 13, 119, 214, 164, 115, 153, 154, 109, 200, 188, 203, 174, 119, 213, 243, 174, 21, 200, 252, 229, 161, 111, 245, 253, 219, 193, 150, 22, 90, 50, 167, 237, 135, 247, 140, 22, 175, 251, 160, 197, 47, 71, 160, 65, 150, 56, 147, 148, 158, 130, 230, 91, 218, 119, 149, 86, 203, 105, 238, 180, 1, 25, 157, 183, 168, 41, 131, 70, 183, 52, 213, 99, 52, 205, 95, 113, 90, 110, 15, 180, 96, 213, 113, 141, 122, 104, 43, 225, 131, 26, 61, 105, 81, 201, 91, 234, 232, 160, 225, 72, 230, 237, 171, 226, 141, 211, 140, 191, 180, 146, 183, 18, 173, 136, 17, 192, 177, 4, 26, 188, 225, 200, 232, 81, 197, 145, 220, 219, 48, 79, 18, 145, 164, 212, 200, 147, 100, 71, 150, 146, 220, 165, 177, 36, 255, 245, 86, 0, 127, 147, 180, 21, 20, 128, 222, 80, 64, 252, 58, 196, 145, 188, 183, 137, 183, 80, 179, 60, 201, 170, 55, 222, 219, 142, 183, 50, 141, 247, 198, 146, 252, 1, 191, 35, 173, 37, 52, 248, 241, 24, 0, 0, 0, 0, 73, 69, 78, 68, 174, 66, 96, 130 }));
        }

        #endregion
    }
}
