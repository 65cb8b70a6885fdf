/*
 * Draws a scorecard as a custom chart type. Each chart area is split into horizontal sections, one
 * for each group of series that share a group attribute, and each series becomes a column of
 * cells: an optional title cell plus one cell per data point. Paint groups the area's series and
 * sizes collapsed sections from their height attribute. It shares the leftover height among
 * expanded sections, then calls DoStackedBar for each series, which fills every cell and picks a
 * painter from the series' cell-type attribute: labels, markers, images, spark areas, lines,
 * columns, progress bars or bullet graphs. Layout state lives in custom attributes: DoStackedBar
 * stores each drawn cell's rectangle for DrawSelectedCells, and DrawCollapseToggle stores the icon
 * rectangle that the click handler hit-tests before it flips the group's state and invalidates the
 * chart. Many helpers temporarily overwrite point labels, fonts, label styles or y values and put
 * them back after drawing.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using DataPointComparers;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;
using Dundas.Charting.Utilities;

namespace Dundas.Extensions
{
    /// <summary>
    /// Custom scorecard chart type.
    /// </summary>
    public class Scorecard : IChartType
    {
        #region IChartType data table
        // Get general information about the standard chart type
        public bool ApplyPaletteColorsToPoints { get { return false; } }
        public bool CircularChartArea { get { return false; } }
        public bool DataPointsInLegend { get { return false; } }
        public bool ExtraYValuesConnectedToYAxis { get { return false; } }
        public bool HundredPercent { get { return false; } }
        public bool HundredPercentSupportNegative { get { return false; } }
        /// <summary>
        /// No axes are needed because Paint lays cells out in absolute pixels of the area rectangle
        /// and never maps values through axis scales.
        /// </summary>
        public bool RequireAxes { get { return false; } }
        public bool SecondYScale { get { return false; } }
        /// <summary>
        /// Two y values per point: the first is the shown value, the bullet graph's bar and the
        /// progress bar's numerator; the second is the bullet's target line and the progress bar's
        /// denominator. The spark painters read every y value a point holds.
        /// </summary>
        public int YValuesPerPoint { get { return 2; } }
        public bool SideBySideSeries { get { return false; } }
        public bool Stacked { get { return false; } }
        public bool StackSign { get { return false; } }
        public bool SupportLogarithmicAxes { get { return false; } }
        public bool SupportStackedGroups { get { return false; } }
        public bool SwitchValueAxes { get { return false; } }
        public bool ZeroCrossing { get { return false; } }

        /// <summary>
        /// Chart type name.
        /// </summary>
        public string Name
        {
            // GetGroupedSeriesByName compares each series' ChartType with this same literal, so
            // the two must stay identical or no series is laid out.
            get { return StringDecoder.Decode("ᒼᓌᓘᓛᓎᓌᓊᓛᓍ"); }
        }

        /// <summary>
        /// Gets 16 by 16 pixel bitmap image for the chart type.
        /// </summary>
        /// <param name="registry">Reference to chart type registry.</param>
        /// <returns>Reference to an object with Image type.</returns>
        public Image GetImage(ChartTypeRegistry registry)
        {
            // The 16 by 16 icon is built from embedded base64 image data through Base64ToImage
            // each time it is requested.
            return this.Base64ToImage(StringDecoder.Decode("ᓒᒿᒫᒸᒻᓠᒙᒴᒰᓐᓘᒪᒪᒪᒪᒷᒼᒾᓑᒮᒾᓐᒪᒪᒪᒫᒪᒪᒪᒪᒪᒶᒬᒪᒲᒪᒪᒪᒭᓔᓑᓊᓛᓀᒪᒪᒪᒪᒪᓁᒷᒼᒻᒙᒲᒪᓛᓜᒝᓌᒟᒺᒪᒪᒪᒪᒻᓗᒺᒾᒚᒫᒪᒪᒬᓡᓓᓠᓟᒡᓂᒺᒾᒪᒪᒪᒪᓐᓂᒙᓑᒼᒽᒺᒪᒪᓎᓒᓂᒪᒪᒲᒬᒮᒪᒪᒭᒟᒪᒪᒪᒪᓐᒸᓐᒪᒪᒱᒾᓠᒪᒪᒭᓚᓂᒪᒪᒪᒸᓙᓐᒪᒪᒫᓍᓠᓗᒵᓙᒻᒹᒪᒪᒪᒪᒭᓙᒳᒻᒮᒯᒾᒴᒯᒷᓓᒘᒹᒘᒘᒹᓠᒶᒶᒶᒭᒲᓢᒲᓗᒶᓑᓠᓞᓒᒬᒺᒫᒿᓠᒪᒳᒻᒰᒞᓔᒵᓂᓊᒲᒲᓘᒴᓘᓓᒼᒪᒱᓌᒹᓜᒺᓣᓊᒸᒝᓗᒛᒷᓑᒭᓛᒿᒠᓐᒟᒛᓓᓞᒳᒿᒫᓜᒪᓍᓌᒔᒫᓕᒫᓟᓒᓔᒺᓌᒪᒪᒪᒪᒪᒼᒾᒿᒸᒻᒴᒞᒬᓂᒲᒲᒦ"));
        }

        /// <summary>
        /// Gets the image style for the legend.
        /// </summary>
        /// <param name="series">Series to get the style for.</param>
        /// <returns>Chart style for the legend.</returns>
        public LegendImageStyle GetLegendImageStyle(Series series)
        {
            // Every scorecard series gets a rectangle legend symbol, whatever its cell type.
            return LegendImageStyle.Rectangle;
        }

        /// <summary>
        /// Gets Y value of the drawn data point. This value will be used for
        /// calculation of the smart label position.
        /// </summary>
        /// <param name="common">Reference to common chart elements.</param>
        /// <param name="area">Chart area, which contains this series.</param>
        /// <param name="series">Reference to the series object.</param>
        /// <param name="point">Reference to the data point object.</param>
        /// <param name="pointIndex">Point index in the series.</param>
        /// <param name="yValueIndex">Y value index.</param>
        /// <returns>Y Value.</returns>
        public double GetYValue(CommonElements common, ChartArea area, Series series, DataPoint point, int pointIndex, int yValueIndex)
        {
            // Returns the stored y value at the given index with no scaling; with two values per
            // point, index 1 yields the target or denominator value.
            return point.YValues[yValueIndex];
        }

        /// <summary>
        /// Function adds smart label marker positions to the list. This
        /// positions are used to dummy draw of the series to determine
        /// positions for smart labels and their leader lines.
        /// </summary>
        /// <param name="common">Reference to common chart elements.</param>
        /// <param name="area">Chart area, which contains this series.</param>
        /// <param name="series">Reference to the series object.</param>
        /// <param name="list">List of the marker points.</param>
        public void AddSmartLabelMarkerPositions(CommonElements common, ChartArea area, Series series, ArrayList list)
        {
        }

        #endregion IChartType member

        #region Drawing

        /// <summary>
        /// Paint scorecard chart.
        /// </summary>
        /// <param name="graph">Chart graphics object.</param>
        /// <param name="common">Common chart elements.</param>
        /// <param name="area">Chart area that is being drawn.</param>
        /// <param name="seriesToDraw">Series to draw.</param>
        public void Paint(ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw)
        {
            // Paint lays out only the area passed in; the host calls it once for each area that
            // holds scorecard series.
            Chart chart = CustomChartTypeHelper.GetChart(common);
            // The chart's own area object is found by name, because its position and border width
            // drive the layout rather than the object passed in.
            foreach (ChartArea ca in chart.ChartAreas)
            {
                if (ca.Name != area.Name) continue;
                // The area position is relative, so it is converted to pixels before pixel heights
                // taken from attributes are subtracted from it.
                RectangleF rect = graph.GetAbsoluteRectangle(ca.Position.ToRectangleF());
                // Shrinking by the border width on each side keeps cells inside the border: a
                // border of 2 turns a 400 by 300 rectangle into 396 by 296.
                rect.Inflate(-1 * ca.BorderWidth, -1 * ca.BorderWidth);
                // Groups come back in the order their first series appears in the chart's series
                // collection, which sets the top-to-bottom order of the sections.
                List<List<Series>> seriesGroups = GetGroupedSeriesByName(ca.Name, chart.Series);
                // Fixed sections are collapsed groups whose height is a pixel value; auto sections
                // share whatever height the fixed ones leave.
                float fixedSectionHeight = 0;
                float autoSectionHeight = 0;
                int numberFixedSections = 0;
                int numberAutoSections = 0;

                // separate to fixed (collapsed) and auto height rows
                foreach (List<Series> seriesGroup in seriesGroups)
                {
                    // IsGroupCollapsed also writes one state back to every series of the group, so
                    // all later calls in this paint see a consistent group.
                    if (IsGroupCollapsed(seriesGroup))
                    {
                        numberFixedSections++;
                    }
                    else
                    {
                        numberAutoSections++;
                    }
                }
                // set default values
                foreach (List<Series> seriesGroup in seriesGroups)
                {
                    // The first series of a group carries the group's height attribute. A missing
                    // or non-positive value gets a default before any height arithmetic reads it;
                    // the other series receive the same value in the drawing loop below.
                    if (((DataPointAttributes)seriesGroup[0])[StringDecoder.Decode("ᒽᓒᓝᓕᓎᒬᓎᓕᓕᒱᓎᓒᓐᓑᓝ")] == null || Convert.ToInt32(((DataPointAttributes)seriesGroup[0])[StringDecoder.Decode("ᒽᓒᓝᓕᓎᒬᓎᓕᓕᒱᓎᓒᓐᓑᓝ")]) <= 0)
                    {
                        ((DataPointAttributes)seriesGroup[0])[StringDecoder.Decode("ᒽᓒᓝᓕᓎᒬᓎᓕᓕᒱᓎᓒᓐᓑᓝ")] = StringDecoder.Decode("ᒚᒞ");
                    }
                }
                
                // calculate height of fixed rows
                if (numberFixedSections > 0)
                {
                    // For a collapsed group the height attribute is the whole section height,
                    // because such a group shows only its title cell or its first value cell.
                    for (int i = 0; i < seriesGroups.Count; i++)
                    {
                        // add up all row heights of all fixed size
                        if (IsGroupCollapsed(seriesGroups[i]))
                        {
                            // Two collapsed groups with heights 25 and 30 give fixedSectionHeight
                            // 55.
                            fixedSectionHeight += Convert.ToInt32(((DataPointAttributes)seriesGroups[i][0])[StringDecoder.Decode("ᒽᓒᓝᓕᓎᒬᓎᓕᓕᒱᓎᓒᓐᓑᓝ")]);
                        }
                    }
                }
                
                // Expanded sections split the remaining height evenly: a 400-pixel area with 55
                // pixels of collapsed sections and three expanded groups gives (400 - 55) / 3 =
                // 115 each.
                autoSectionHeight = (rect.Height - fixedSectionHeight) / numberAutoSections;
                
                // draw entire chart
                RectangleF posBar = new RectangleF();
                // Only posBar.Y is used; it accumulates section heights so each group starts
                // directly below the previous one, measured from the top of rect.
                for (int i = 0; i < seriesGroups.Count; i++)
                {
                    bool fixedRow = IsGroupCollapsed(seriesGroups[i]);
                    // Restarts at zero for every group, so the first series of each section starts
                    // at the area's left edge.
                    float columnOffset = 0f;
                    foreach (Series series in seriesGroups[i])
                    {
                        // Defaults are filled in before this series' attributes are read, so the
                        // drawing helpers can convert those keys without their own null checks.
                        NormalizeSeriesAttributeOfNull(series);
                        ((DataPointAttributes)series)[StringDecoder.Decode("ᒽᓒᓝᓕᓎᒬᓎᓕᓕᒱᓎᓒᓐᓑᓝ")] = ((DataPointAttributes)seriesGroups[i][0])[StringDecoder.Decode("ᒽᓒᓝᓕᓎᒬᓎᓕᓕᒱᓎᓒᓐᓑᓝ")];
                        // One cell per data point; a title row, if any group member has a label,
                        // adds one more to the count.
                        float cellCount = series.Points.Count;
                         
                        // add extra space for the label
                        if (HasLabels(seriesGroups[i]))
                        {
                            cellCount += 1f;
                        }
                        
                        // Width starts at the full area width; series with a fixed width take
                        // theirs off first and the flexible series share what remains.
                        double freeWidth = rect.Width;
                        
                        // Setup row widths
                        int numberFlexibleRowsOverrideCountPerGroup = 0;
                        // The whole group is scanned here, once for each series of the outer loop,
                        // to total the width claimed by the fixed-width series and count them.
                        foreach (Series autoSeries in seriesGroups[i])
                        {
                            // A width attribute counts as fixed only when it is present and
                            // differs from the sentinel literal it is compared with.
                            if (((DataPointAttributes)autoSeries)[StringDecoder.Decode("ᒬᓎᓕᓕᓀᓒᓍᓝᓑ")] != null
                                && ((DataPointAttributes)autoSeries)[StringDecoder.Decode("ᒬᓎᓕᓕᓀᓒᓍᓝᓑ")] != StringDecoder.Decode("ᒙ"))
                            {
                                // The value is truncated to whole pixels and also stored under a
                                // second width key, which the width step further down reads back
                                // for this series.
                                double rowOverrideValue = Convert.ToInt32(((DataPointAttributes)autoSeries)[StringDecoder.Decode("ᒬᓎᓕᓕᓀᓒᓍᓝᓑ")]);
                                freeWidth -= rowOverrideValue;
                                ((DataPointAttributes)autoSeries)[StringDecoder.Decode("ᒬᓊᓕᓌᓞᓕᓊᓝᓎᓍᓀᓒᓍᓝᓑ")] = rowOverrideValue.ToString();
                                numberFlexibleRowsOverrideCountPerGroup++;
                            }
                        }
                        
                        // An area 600 wide with one of three series fixed at 150 gives (600 - 150)
                        // / 2 = 225 for each flexible series. If every series is fixed the divisor
                        // is zero and the float result is infinite, but each series then takes its
                        // stored fixed width below.
                        float rowWidth = (float)freeWidth / (seriesGroups[i].Count - numberFlexibleRowsOverrideCountPerGroup);
                        
                        float rowHeight = 0;

                        // set rowheight
                        if (fixedRow)
                        {
                            // Cells of a collapsed group are exactly the group height, so the
                            // single visible row fills its fixed section.
                            rowHeight = Convert.ToInt32(((DataPointAttributes)seriesGroups[i][0])[StringDecoder.Decode("ᒽᓒᓝᓕᓎᒬᓎᓕᓕᒱᓎᓒᓐᓑᓝ")]);
                        }
                        else if (HasLabels(seriesGroups[i]))
                        {
                            // With a title cell, the title height is taken off the section and the
                            // rest is shared by the points. cellCount was raised by one for the
                            // title, so dividing by cellCount - 1 divides by the point count. For
                            // example, a section of 90 with a title of 30 and 3 points gives (90 -
                            // 30) / 3 = 20.
                            rowHeight = (autoSectionHeight - Convert.ToInt32(((DataPointAttributes)seriesGroups[i][0])[StringDecoder.Decode("ᒽᓒᓝᓕᓎᒬᓎᓕᓕᒱᓎᓒᓐᓑᓝ")])) / (cellCount - 1);
                        }
                        else
                        {
                            // Without a title every point shares the section evenly: a 120-pixel
                            // section with 4 points gives 30 per cell.
                            rowHeight = autoSectionHeight / cellCount;
                        }
                        
                        // Get row width from custom field if specified
                        if (((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓎᓕᓕᓀᓒᓍᓝᓑ")] != null && ((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓎᓕᓕᓀᓒᓍᓝᓑ")] != StringDecoder.Decode("ᒙ"))
                        {
                            // A fixed-width series uses the width stored under the second key
                            // instead of the computed share.
                            rowWidth = Convert.ToSingle(((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓊᓕᓌᓞᓕᓊᓝᓎᓍᓀᓒᓍᓝᓑ")]);
                        }
                        else
                        {
                            // max size if RowWidth is not specified
                            ((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓊᓕᓌᓞᓕᓊᓝᓎᓍᓀᓒᓍᓝᓑ")] = rowWidth.ToString();
                        }
                        
                        // ca is passed twice, once for the bullet painter and once as the area for
                        // label drawing; posBar.Y is this section's top offset within rect and
                        // columnOffset is the column's left offset.
                        DoStackedBar(graph, ca, common, chart, rect, series, ca, rowHeight, rowWidth, columnOffset, posBar.Y, HasLabels(seriesGroups[i]), fixedRow);
                        
                        // columnOffset moves the next series one column to the right. Columns are laid
                        // out left to right in the order the series were added.
                        columnOffset += rowWidth;
                    }
                    
                    // The next section starts below this one: a fixed section advances by its
                    // height attribute, an expanded one by the shared auto height.
                    if (fixedRow)
                    {
                        posBar.Y += Convert.ToInt32(((DataPointAttributes)seriesGroups[i][0])[StringDecoder.Decode("ᒽᓒᓝᓕᓎᒬᓎᓕᓕᒱᓎᓒᓐᓑᓝ")]);
                    }
                    else
                    {
                        posBar.Y += autoSectionHeight;
                    }
                    
                    // Selection frames are drawn after every series of the group so they sit above
                    // all cells; they read the cell rectangles DoStackedBar has just stored.
                    DrawSelectedCells(graph, seriesGroups[i]);
                }
            }
            // The underlying Graphics is left in anti-aliased mode once every matching area has
            // been laid out.
            graph.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
        }

        #region Markers & non-rectangle shape functions
        /// <summary>
        /// Draws a bullet graph with three colored bands, the value bar and the target line.
        /// </summary>
        /// <param name="chart">Reference to the chart object.</param>
        /// <param name="area">Chart area, which contains this series.</param>
        /// <param name="common">Reference to common chart elements.</param>
        /// <param name="graph">Reference to chart graphics object.</param>
        /// <param name="series">Reference to the series object.</param>
        /// <param name="pointIndex">Point index in the series.</param>
        /// <param name="origPieceRect">Original rectangle of the bar.</param>
        private void DrawBullet(Chart chart, ChartArea area, CommonElements common, ChartGraphics graph, Series series, int pointIndex, RectangleF origPieceRect)
        {
            // A numeric series inset attribute shrinks the drawing rectangle by half its value on
            // each side: an inset of 4 on a 100 by 20 cell gives 96 by 16, moved 2 pixels right
            // and down.
            float origWidth = Convert.ToSingle(((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒹᓊᓍᓍᓒᓗᓐ")]);
            // Decides whether room is reserved under the bar and scale labels are drawn there.
            bool bRequireScale = Convert.ToBoolean(((DataPointAttributes)series)[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒰᓛᓊᓙᓑᒵᓊᓋᓎᓕᓜ")]);
            RectangleF rect = origPieceRect;
            if (origWidth != 0)
            {
                rect.X += origWidth / 2;
                rect.Y += origWidth / 2;
                rect.Height -= origWidth;
                rect.Width -= origWidth;
            }

            // Each band colour and band percentage is read from the point first and falls back to
            // the series, so a single point can override the series-wide value; colours go through
            // ExtractColor.
            SolidBrush bandBrush1 = new SolidBrush(ExtractColor((((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒚ")] ?? ((DataPointAttributes)series)[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒚ")])));
            SolidBrush bandBrush2 = new SolidBrush(ExtractColor((((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒛ")] ?? ((DataPointAttributes)series)[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒛ")])));
            SolidBrush bandBrush3 = new SolidBrush(ExtractColor((((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒜ")] ?? ((DataPointAttributes)series)[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒜ")])));
            float bandPercent1 = Convert.ToSingle((((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒼᓝᓘᓙᒚ")] ?? ((DataPointAttributes)series)[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒼᓝᓘᓙᒚ")]));
            float bandPercent2 = Convert.ToSingle((((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒼᓝᓘᓙᒛ")] ?? ((DataPointAttributes)series)[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒼᓝᓘᓙᒛ")]));
            // The maximum is read from the point only; Convert.ToSingle turns a missing string
            // into 0, which selects the automatic scale below.
            float maxValue = Convert.ToSingle(((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒰᓛᓊᓙᓑᒶᓊᓡ")]);
            // The first y value is the measured value drawn as the horizontal bar.
            float comparisonValue = Convert.ToSingle(series.Points[pointIndex].YValues[0]);

            // without a maximum, scale to the largest value rounded up to the next ten
            if (maxValue <= 0f)
            {
                // The automatic maximum is the largest y value times 1.4, rounded: y values 50 and
                // 62 give 62 * 1.4 = 86.8, rounded to 87.
                maxValue = (float)Math.Round((float)(CalcFullScale(series.Points[pointIndex].YValues) * 1.4), 0);
                // Rounds up to the next multiple of ten: 87 becomes 87 + (10 - 7) = 90. A value
                // already on a multiple of ten still moves a full step, so 70 becomes 80.
                maxValue += 10f - maxValue % 10f;
            }

            // leave room for the scale labels
            RectangleF compRect = rect;
            // The widest scale label is taken to be the maximum formatted with the point's label
            // format attribute; its measured size decides how much room is reserved.
            SizeF controlArea = graph.MeasureString(string.Format(StringDecoder.Decode("ᓤᒙᒣ") + ((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒵᓊᓋᓎᓕᒯᓘᓛᓖᓊᓝ")] + StringDecoder.Decode("ᓦ"), maxValue), ((DataPointAttributes)series.Points[pointIndex]).Font);
            // Half the label height comes off the bottom, and half the label width comes off the
            // width with a quarter of it added on the left, so the end labels, centred on the
            // scale ends, have a quarter label width of margin on each side.
            compRect.Height -= controlArea.Height / 2;
            compRect.Width -= controlArea.Width / 2;
            compRect.X += controlArea.Width / 2 / 2;
            // Without scale labels the reserved room is given back and the bands use the whole
            // inset rectangle.
            if (!bRequireScale)
            {
                compRect = rect;
            }
            
            // Bands and bars are filled with anti-aliasing off, so their edges are not blended.
            graph.SmoothingMode = SmoothingMode.None;

            // Custom field provides percentages for bands
            RectangleF backRect1 = compRect;
            // Band widths are percentages of the scale width and the third band takes whatever is
            // left: a 200-wide scale with percentages 30 and 40 gives bands of 60, 80 and 60.
            backRect1.Width = backRect1.Width * (bandPercent1 / 100f);
            RectangleF backRect2 = compRect;
            backRect2.X += backRect1.Width;
            backRect2.Width = backRect2.Width * (bandPercent2 / 100f);
            RectangleF backRect3 = compRect;
            backRect3.X += (backRect1.Width + backRect2.Width);
            backRect3.Width = compRect.Width - (backRect1.Width + backRect2.Width);

            graph.FillRectangle(bandBrush1, backRect1);
            graph.FillRectangle(bandBrush2, backRect2);
            graph.FillRectangle(bandBrush3, backRect3);

            RectangleF pieceRect = compRect;
            // The value bar is a quarter of the height and centred vertically; its length is the
            // value's share of the maximum, so 45 on a scale of 90 fills half the width.
            pieceRect.Height *= 0.25f;
            pieceRect.Y += compRect.Height / 2 - pieceRect.Height / 2;
            pieceRect.Width = pieceRect.Width * comparisonValue / maxValue;

            RectangleF line = new RectangleF();
            // The target line is 3 pixels wide and three quarters of the height, placed at the
            // second y value's share of the width from the left.
            line.X = (float)(compRect.X + compRect.Width * series.Points[pointIndex].YValues[1] / maxValue);
            line.Height = compRect.Height * 0.75f;
            line.Y = compRect.Y + (compRect.Height - line.Height) / 2;
            line.Width = 3f;
            // Clipping to the inset rectangle keeps a value or target beyond the maximum from
            // drawing outside the cell.
            graph.SetClip(rect);
            // Target line and value bar both use the series colour attribute that the spark
            // painters also use.
            graph.FillRectangle(new SolidBrush(ExtractColor(((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒬᓘᓕᓘᓛ")])), line);
            graph.FillRectangle(new SolidBrush(ExtractColor(((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒬᓘᓕᓘᓛ")])), pieceRect);
            graph.ResetClip();
            
            // The scale gets the largest divisor from 7 down to 2 that divides the maximum evenly,
            // else 1 interval. A maximum of 90 is not divisible by 7 but is by 6, giving 6
            // intervals of 15; a non-integer maximum gets 1.
            int comparableModulus = 1;
            if (maxValue % 7 == 0)
            {
                comparableModulus = 7;
            }
            else if (maxValue % 6 == 0)
            {
                comparableModulus = 6;
            }
            else if (maxValue % 5 == 0)
            {
                comparableModulus = 5;
            }
            else if (maxValue % 4 == 0)
            {
                comparableModulus = 4;
            }
            else if (maxValue % 3 == 0)
            {
                comparableModulus = 3;
            }
            else if (maxValue % 2 == 0)
            {
                comparableModulus = 2;
            }

            if (bRequireScale)
            {
                // The loop runs comparableModulus + 1 times so both ends get a label: 0, 15, 30 up
                // to 90 for six intervals.
                for (int i = 0; i <= comparableModulus; i++)
                {
                    // The point itself is borrowed to draw each scale label: its y values, label
                    // and label style are overwritten, and a clone taken first is put back
                    // afterwards.
                    double[] backup = series.Points[pointIndex].YValues;
                    DataPoint bkPoint = series.Points[pointIndex].Clone();
                    // While the label carries a scale value, the point's y values are replaced by
                    // a zeroed two-element array.
                    series.Points[pointIndex].YValues = new double[2];
                    ((DataPointAttributes)series.Points[pointIndex]).Label = string.Format(StringDecoder.Decode("ᓤᒙᒣ") + ((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒵᓊᓋᓎᓕᒯᓘᓛᓖᓊᓝ")] + StringDecoder.Decode("ᓦ"), (float)i / (float)comparableModulus * maxValue);
                    ((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = StringDecoder.Decode("ᒬᓎᓗᓝᓎᓛ");
                    PointF relPos = new PointF();
                    // DrawLabels takes a position in percent of the chart size, so the pixel
                    // position below the scale is divided by the chart's width and height and
                    // multiplied by 100.
                    relPos.X = compRect.X + compRect.Width * ((float)i / (float)comparableModulus);
                    relPos.Y = compRect.Y + compRect.Height + controlArea.Height / 2;
                    relPos.X = relPos.X / chart.Width * 100;
                    relPos.Y = relPos.Y / chart.Height * 100;
                    CustomChartTypeHelper.DrawLabels(chart, area, graph, common, relPos, 0, series.Points[pointIndex], series, pointIndex, 0, 0);
                    // reset series
                    series.Points[pointIndex] = bkPoint;
                    series.Points[pointIndex].YValues = backup;
                }
            }
            bandBrush1.Dispose();
            bandBrush2.Dispose();
            bandBrush3.Dispose();
        }

        /// <summary>
        /// Draws the icon shown while the group is expanded.
        /// </summary>
        /// <param name="graph">The graph to write to</param>
        /// <param name="rect">Layout</param>
        private void DrawExpandedStateIcon(ChartGraphics graph, RectangleF rect)
        {
            // The expanded-state icon is built from embedded base64 image data on every call.
            string panelImage = StringDecoder.Decode("ᓒᒿᒫᒸᒻᓠᒙᒴᒰᓐᓘᒪᒪᒪᒪᒷᒼᒾᓑᒮᒾᓐᒪᒪᒪᒪᓘᒪᒪᒪᒪᒴᒬᒪᒲᒪᒪᒪᒪᒬᒾᒯᓓᓚᒪᒪᒪᒪᒰᓁᒻᒯᓀᒱᒻᒽᓋᒛᓃᒙᓍᒛᒯᓢᓃᒺᒫᒫᓃᒰᒢᓒᓃᒼᒫᒳᓋᓀᒯᓗᓃᒿᒳᓕᓂᓀᒻᒞᓌᓌᓕᓕᒹᒪᒪᒪᒪᒱᓝᒳᒻᒮᒯᒾᓎᒷᓙᓒᒹᒱᒠᓡᒘᓟᓘᓝᒸᓡᓖᓠᓐᒾᒪᓏᓍᒝᓊᓢᒚᓑᓗᒘᒾᓌᒰᓏᓏᒘᒢᒘᒘᒹᓗᒘᒞᓎᓍᒘᓘᒫᒺᒽᓖᓘᒟᒘᒘᓡᓗᒔᒘᒰᒹᒝᒡᒞᓏᓑᒢᒚᒡᒺᓕᓠᓖᓁᒜᒸᒢᒘᒲᒫᒮᓀᓒᒶᒼᒴᓛᒾᓏᒺᓓᒵᒰᒜᓝᒾᒯᒲᓗᒠᒢᒝᒯᒾᒜᓊᒛᓑᓘᓖᒭᒽᒼᓣᓚᒽᓠᓍᓋᓒᓊᒺᒪᓋᒺᒬᒴᒪᓒᒿᒻᓝᓐᒱᓕᓘᒭᒵᓠᓊᒽᓑᒔᓜᒭᓚᒘᓒᒳᓃᓠᓂᓐᒘᓀᒪᒪᒬᒭᒪᒭᒝᒙᓖᓀᓑᓡᒵᓏᒹᒭᒪᒪᒪᒪᒪᒫᒳᒻᒾᒞᒮᓛᓔᒳᓐᓐᓐᒦᒦ");

            // The image is disposed right after drawing; it is scaled into the 8 by 8 rectangle
            // DrawCollapseToggle passes.
            using (Image icon = Base64ToImage(panelImage))
                graph.DrawImage(icon, rect);
            // A dark grey frame outlines the icon so it stays visible on any cell colour.
            graph.DrawRectangle(Pens.DarkGray, rect.X, rect.Y, rect.Width, rect.Height);
        }

        /// <summary>
        /// Draws a progress bar over a four-part shaded background.
        /// </summary>
        /// <param name="graph">The ChartGraphics object of any chart, used for drawing.</param>
        /// <param name="series">Target series.</param>
        /// <param name="pointIndex">Index of the point.</param>
        /// <param name="backRect">Area of the graph to draw.</param>
        private void DrawProgressBar(ChartGraphics graph, Series series, int pointIndex, RectangleF backRect)
        {
            // The series inset attribute shrinks the rectangle by half its value on each side, as
            // in the other cell painters.
            float borderWidth = Convert.ToSingle(((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒹᓊᓍᓍᓒᓗᓐ")]);
            RectangleF rect = backRect;

            if (borderWidth != 0)
            {
                rect.X += borderWidth / 2;
                rect.Y += borderWidth / 2;
                rect.Height -= borderWidth;
                rect.Width -= borderWidth;
            }

            // The bar uses the middle 80 percent of the height: its top moves down by half the 20
            // percent margin, so a 50-pixel cell gives a 40-pixel bar starting 5 pixels down.
            var firstCut = rect;
            firstCut.Y += 0.199998f * rect.Height / 2;
            firstCut.Height = 0.800002f * firstCut.Height;

            // The four strips take about 24.5, 21.7, 15 and 47.9 percent of the bar height and are
            // stacked by the offsets below, each starting about where the one above ends; the
            // fourth reaches past the bar's bottom and is cut off by the clip.
            var firstStrip = firstCut;
            firstStrip.Height = firstCut.Height * 0.244632f;

            var secondStrip = firstCut;
            secondStrip.Height = firstCut.Height * 0.217232f;

            var thirdStrip = firstCut;
            thirdStrip.Height = firstCut.Height * 0.15f;

            var fourthStrip = firstCut;
            fourthStrip.Height = firstCut.Height * 0.478814f;

            secondStrip.Y += 0.244632f * firstCut.Height;
            thirdStrip.Y += 0.461864f * firstCut.Height;
            fourthStrip.Y += 0.611186f * firstCut.Height;

            // Overlap the strips by one pixel so that no gaps show between them
            firstStrip.Height += 1f;
            secondStrip.Height += 1f;
            thirdStrip.Height += 1f;
            // Draw 4-part shaded background
            var strip1 = new LinearGradientBrush(firstStrip, Color.FromArgb(255, 245, 245, 245), Color.FromArgb(255, 223, 223, 223), 90f);
            var strip2 = new LinearGradientBrush(secondStrip, Color.FromArgb(255, 223, 223, 223), Color.FromArgb(255, 202, 202, 202), 90f);
            var strip3 = new LinearGradientBrush(thirdStrip, Color.FromArgb(255, 202, 202, 202), Color.FromArgb(255, 187, 190, 190), 90f);
            var strip4 = new LinearGradientBrush(fourthStrip, Color.FromArgb(255, 187, 190, 190), Color.FromArgb(255, 211, 211, 211), 90f);

            // Foreground gradients read their colours from the point first and then the series;
            // each strip's end colour key is the next strip's start colour key, so neighbouring
            // gradients share a colour at their boundary. An angle of 90 makes each gradient run
            // top to bottom.
            var scorecardBg1 = new LinearGradientBrush(firstStrip, ExtractColor((((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒚ")] ?? ((DataPointAttributes)series)[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒚ")])), ExtractColor((((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒛ")] ?? ((DataPointAttributes)series)[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒛ")])), 90f);
            var scorecardBg2 = new LinearGradientBrush(secondStrip, ExtractColor((((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒛ")] ?? ((DataPointAttributes)series)[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒛ")])), ExtractColor((((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒜ")] ?? ((DataPointAttributes)series)[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒜ")])), 90f);
            var scorecardBg3 = new LinearGradientBrush(thirdStrip, ExtractColor((((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒜ")] ?? ((DataPointAttributes)series)[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒜ")])), ExtractColor((((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒝ")] ?? ((DataPointAttributes)series)[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒝ")])), 90f);
            var scorecardBg4 = new LinearGradientBrush(fourthStrip, ExtractColor((((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒝ")] ?? ((DataPointAttributes)series)[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒝ")])), ExtractColor((((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒞ")] ?? ((DataPointAttributes)series)[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒞ")])), 90f);

            // Clipping to the bar keeps the overhanging fourth strip and the one-pixel overlaps
            // inside it.
            graph.SetClip(firstCut);
            graph.FillRectangle(strip1, firstStrip);
            graph.FillRectangle(strip2, secondStrip);
            graph.FillRectangle(strip3, thirdStrip);
            graph.FillRectangle(strip4, fourthStrip);

            // Calculate the percentage
            var percentOfWorking = (float)(series.Points[pointIndex].YValues[0] / series.Points[pointIndex].YValues[1]);
            
            // max percent limitation
            if (percentOfWorking > 1)
            {
                // The fill is capped at the full width, so a value of 150 against a second value
                // of 100 draws a full bar.
                percentOfWorking = 1;
            }
            
            // Draw the bars
            firstStrip.Width = firstStrip.Width * percentOfWorking;
            // Every strip is shortened by the same ratio from the left: 30 against 120 fills a
            // quarter of each strip.
            secondStrip.Width = secondStrip.Width * percentOfWorking;
            thirdStrip.Width = thirdStrip.Width * percentOfWorking;
            fourthStrip.Width = fourthStrip.Width * percentOfWorking;

            graph.FillRectangle(scorecardBg1, firstStrip);
            graph.FillRectangle(scorecardBg2, secondStrip);
            graph.FillRectangle(scorecardBg3, thirdStrip);
            graph.FillRectangle(scorecardBg4, fourthStrip);

            // The clip is reset before the outline so the frame's own stroke is not cut.
            graph.ResetClip();

            // Draw the outline
            graph.DrawRectangle(new Pen(ExtractColor(((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒬᓘᓕᓘᓛ")]), 1f), firstCut.X, firstCut.Y, firstCut.Width, firstCut.Height);

            scorecardBg1.Dispose();
            scorecardBg2.Dispose();
            scorecardBg3.Dispose();
            scorecardBg4.Dispose();
            strip1.Dispose();
            strip2.Dispose();
            strip3.Dispose();
            strip4.Dispose();
        }

        /// <summary>
        /// Draws the icon shown while the group is collapsed.
        /// </summary>
        /// <param name="graph">The graph to write to</param>
        /// <param name="rect">Layout</param>
        private void DrawCollapsedStateIcon(ChartGraphics graph, RectangleF rect)
        {
            // The collapsed-state icon is built from embedded base64 image data on every call,
            // like the expanded one.
            string panelImage = StringDecoder.Decode("ᓒᒿᒫᒸᒻᓠᒙᒴᒰᓐᓘᒪᒪᒪᒪᒷᒼᒾᓑᒮᒾᓐᒪᒪᒪᒪᓘᒪᒪᒪᒪᒴᒬᒪᒲᒪᒪᒪᒪᒬᒾᒯᓓᓚᒪᒪᒪᒪᒰᓁᒻᒯᓀᒱᒻᒽᓋᒛᓃᒙᓍᒛᒯᓢᓃᒺᒫᒫᓃᒰᒢᓒᓃᒼᒫᒳᓋᓀᒯᓗᓃᒿᒳᓕᓂᓀᒻᒞᓌᓌᓕᓕᒹᒪᒪᒪᒪᒳᒫᒳᒻᒮᒯᒾᓎᒷᓙᓒᒹᒱᒠᓡᒘᓟᓘᓝᒸᓡᓖᓠᓐᒾᒪᓏᓍᒝᓊᓢᒚᓑᓗᒘᒾᓌᒰᓏᓏᒘᒢᒘᒘᒹᓗᒘᒞᓎᓍᒘᓘᒫᒺᒽᓜᓟᒲᒿᓀᒝᒔᒾᓝᒡᒜᒡᒡᒝᒘᓑᓣᒚᒔᒰᒜᒜᒢᒫᒲᓔᓢᓂᓃᓔᒵᓔᓏᓟᒡᒭᓜᒿᓗᓐᒔᓞᒭᒼᒽᒽᒙᓣᒭᓏᓀᒚᒠᓀᒚᓝᒮᒷᒵᓗᒵᒚᒞᒯᒷᓐᒭᒲᓝᓋᓊᒰᒼᓏᒘᒢᓣᒢᒫᒾᓗᓐᒝᒙᓌᒘᒹᓞᒲᒙᒬᒳᓐᓙᓡᒙᓘᒹᒿᒪᒺᓊᓓᓍᓢᒰᒟᒫᓌᒬᒯᓢᒾᒷᒚᓠᓝᓠᒭᓝᓜᒠᓊᓢᓐᓌᓜᒫᒪᒼᒹᒔᓂᒪᒮᒲᒶᒪᒬᓃᒛᓀᒴᒸᓚᒾᒠᓓᓘᒺᒪᒪᒪᒪᒫᒳᒻᒾᒞᒮᓛᓔᒳᓐᓐᓐᒦᒦ");

            // Disposed after drawing; scaled into the 8 by 8 icon rectangle.
            using (Image icon = Base64ToImage(panelImage))
                graph.DrawImage(icon, rect);
            // Same dark grey frame as the expanded icon, so both states share one outline.
            graph.DrawRectangle(Pens.DarkGray, rect.X, rect.Y, rect.Width, rect.Height);
        }
        #endregion

        #region Bar Drawing Functions
        /// <summary>
        /// Draws the cells of one series: the title cell, the collapse icon and
        /// one cell for every data point, drawn according to the cell type.
        /// </summary>
        /// <param name="graph">Reference to chart graphics object.</param>
        /// <param name="ca">Chart area, which contains this series.</param>
        /// <param name="common">Reference to common chart elements.</param>
        /// <param name="chart">Reference to the chart object.</param>
        /// <param name="rect">Chart area rectangle.</param>
        /// <param name="series">Reference to the series object.</param>
        /// <param name="area">Chart area, which contains this series.</param>
        /// <param name="barHeight">Height of the bar.</param>
        /// <param name="barWidth">Width of the bar.</param>
        /// <param name="accumulatedTotal">Horizontal offset of the cells.</param>
        /// <param name="yStartPos">Y start position.</param>
        /// <param name="bHasLabels">True if labels are set.</param>
        /// <param name="groupCollapsed">True if the group is collapsed.</param>
        private void DoStackedBar(ChartGraphics graph, 
                                  ChartArea ca, 
                                  CommonElements common, 
                                  Chart chart, 
                                  RectangleF rect, 
                                  Series series, 
                                  ChartArea area, 
                                  float barHeight, 
                                  float barWidth, 
                                  float accumulatedTotal, 
                                  float yStartPos, 
                                  bool bHasLabels, 
                                  bool groupCollapsed)
        {
            // Cells drawn below store their rectangle again; those of a collapsed group keep none.
            foreach (DataPoint point in series.Points)
                ((DataPointAttributes)point)[StringDecoder.Decode("ᒬᓘᓘᓛᓍᓜ")] = null;

            // With a title the title cell is drawn first, and a toggle placed there replaces the
            // one that would otherwise be drawn at the second point.
            if (bHasLabels)
            {
                // title cell above the value cells
                DrawLabelDirect(graph, rect, series, area, chart, common, barWidth, accumulatedTotal, yStartPos);
                
                // The toggle is drawn only when the series' collapsible attribute equals the
                // literal IsGroupCollapsed writes for a collapsed group.
                if (((DataPointAttributes)series)[StringDecoder.Decode("ᒰᓛᓘᓞᓙᒬᓘᓕᓕᓊᓙᓜᓒᓋᓕᓎ")] == StringDecoder.Decode("ᒽᓛᓞᓎ"))
                {
                    // The toggle sits at the top of the section, at the area's left edge plus the
                    // series' icon offset.
                    DrawCollapseToggle(graph, rect, series, chart, yStartPos);
                }
                
                if (groupCollapsed)
                {
                    // A collapsed group with a title shows only the title cell, which matches its
                    // section being exactly the height attribute tall.
                    return;
                }
            }

            // iterate through each piece
            for (int ii = 0; ii < series.Points.Count; ii++)
            {
                // The check sits at the second point: without a title the first cell has already
                // been drawn and is the visible row of a collapsed group, so the toggle goes there
                // and drawing stops.
                if (ii == 1)
                {
                    if (((DataPointAttributes)series)[StringDecoder.Decode("ᒰᓛᓘᓞᓙᒬᓘᓕᓕᓊᓙᓜᓒᓋᓕᓎ")] == StringDecoder.Decode("ᒽᓛᓞᓎ") && !bHasLabels)
                    {
                        DrawCollapseToggle(graph, rect, series, chart, yStartPos);
                    }

                    if (groupCollapsed)
                    {
                        return;
                    }
                }
                
                RectangleF pieceRect = new RectangleF();
                // Every cell of the series has the same height and width; each point steps down by
                // one cell height.
                pieceRect.Height = barHeight;
                pieceRect.Width = barWidth;
                // x starting left position
                pieceRect.X = rect.X + accumulatedTotal;
                // below the title cell if there is one
                pieceRect.Y = bHasLabels ? barHeight * ii + rect.Y + Convert.ToInt32(((DataPointAttributes)series)[StringDecoder.Decode("ᒽᓒᓝᓕᓎᒬᓎᓕᓕᒱᓎᓒᓐᓑᓝ")]) : barHeight * ii + rect.Y;
                // With a title of 30, cells of 20 and a section offset of 115, point 2 sits at
                // rect.Y + 40 + 30 + 115.
                pieceRect.Y += yStartPos;

                // setup colors
                Brush pieceColor = GetBrush(pieceRect, ((DataPointAttributes)series.Points[ii]).Color, ((DataPointAttributes)series.Points[ii]).BackGradientEndColor, ((DataPointAttributes)series.Points[ii]).BackGradientType);
                // The outline pen takes the point's own border colour and width.
                Pen piecePen = new Pen(((DataPointAttributes)series.Points[ii]).BorderColor, (float)((DataPointAttributes)series.Points[ii]).BorderWidth);
                // A point without a border style gets DashStyle.Custom; otherwise the chart dash
                // style name is parsed as the DashStyle of the same name, and a name with no match
                // throws.
                if (((DataPointAttributes)series.Points[ii]).BorderStyle == ChartDashStyle.NotSet)
                {
                    piecePen.DashStyle = DashStyle.Custom;
                }
                else
                {
                    piecePen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), ((DataPointAttributes)series.Points[ii]).BorderStyle.ToString());
                }
                
                // back up the values that are changed while drawing
                string originalLabel = ((DataPointAttributes)series.Points[ii]).Label;
                // Font, y values and both label styles are saved because the label path and the
                // bullet painter replace them; the label is saved too, since GetPointLabel
                // overwrites it.
                Font originalFont = ((DataPointAttributes)series.Points[ii]).Font;
                double[] originalYValues = series.Points[ii].YValues;
                string originalSeriesLabelStyle = ((DataPointAttributes)series)[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")];
                string originalPointLabelStyle = ((DataPointAttributes)series.Points[ii])[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")];
                ((DataPointAttributes)series.Points[ii]).LabelBackColor = Color.Empty;
                ((DataPointAttributes)series.Points[ii]).LabelBorderStyle = ChartDashStyle.NotSet;
                ((DataPointAttributes)series.Points[ii]).LabelBorderColor = Color.Empty;
                ((DataPointAttributes)series.Points[ii]).Label = GetPointLabel(series, ii);
                
                // draw bar
                graph.SmoothingMode = SmoothingMode.None;
                // The background is filled with anti-aliasing off, then anti-aliasing is turned
                // back on for the label and markers.
                graph.FillRectangle(pieceColor, pieceRect);
                graph.SmoothingMode = SmoothingMode.AntiAlias;
                
                // Draw value labels
                if (((DataPointAttributes)series.Points[ii]).MarkerStyle == MarkerStyle.None
                    && ((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓎᓕᓕᒽᓢᓙᓎ")] == StringDecoder.Decode("ᒫᓊᓜᓒᓌ")
                    && ((DataPointAttributes)series.Points[ii]).BackImage == StringDecoder.Decode(""))
                {
                    // The position is taken before the label styles are forced to centre, so it
                    // follows the point's own label style, else the series' one.
                    PointF pieceMidPoint = GetMarkerPosition(graph, series, ii, pieceRect);

                    ((DataPointAttributes)series)[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = StringDecoder.Decode("ᒬᓎᓗᓝᓎᓛ");
                    ((DataPointAttributes)series.Points[ii])[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = StringDecoder.Decode("ᒬᓎᓗᓝᓎᓛ");

                    // The series is switched to one y value per point before the value label is
                    // drawn.
                    series.YValuesPerPoint = 1;
                    // ClearType grid fitting is set for the label text and stays set on the
                    // graphics afterwards.
                    graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    graph.SmoothingMode = SmoothingMode.AntiAlias;

                    if (((DataPointAttributes)series)[StringDecoder.Decode("ᒵᓊᓋᓎᓕᓜᒪᓞᓝᓘᒯᓒᓝ")] == StringDecoder.Decode("ᒽᓛᓞᓎ"))
                    {
                        // squeeze the size of the desired font to fit in the area given
                        ((DataPointAttributes)series.Points[ii]).Font = GetFont(graph, series, ii, pieceRect);
                    }

                    // The label is drawn at the position computed from the original style, with
                    // the series marker size passed along.
                    CustomChartTypeHelper.DrawLabels(chart, area, graph, common, pieceMidPoint, ((DataPointAttributes)series).MarkerSize, series.Points[ii], series, ii, 0, 0);
                }
                else if (((DataPointAttributes)series.Points[ii]).MarkerStyle != MarkerStyle.None
                    && ((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓎᓕᓕᒽᓢᓙᓎ")] == StringDecoder.Decode("ᒫᓊᓜᓒᓌ"))
                {
                    // Markers go at the cell centre; GetRelativePoint turns the pixel centre into
                    // the relative coordinates DrawPointMarkerRel takes.
                    PointF relPos = graph.GetRelativePoint(new PointF((pieceRect.X + pieceRect.Width / 2), (pieceRect.Y + pieceRect.Height / 2)));
                    CustomChartTypeHelper.DrawPointMarkerRel(
                        graph,
                        series,
                        series.Points[ii],
                        relPos);
                }
                else if (((DataPointAttributes)series.Points[ii]).BackImage != StringDecoder.Decode("")
                    && ((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓎᓕᓕᒽᓢᓙᓎ")] == StringDecoder.Decode("ᒫᓊᓜᓒᓌ"))
                {
                    // For the basic type a marker wins over a back image; the image is drawn only
                    // when no marker style is set.
                    DrawBarImage(graph, chart, series, ii, pieceRect);
                } 
                else if (((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓎᓕᓕᒽᓢᓙᓎ")] == StringDecoder.Decode("ᒼᓙᓊᓛᓔᒪᓛᓎᓊ"))
                {
                    // The remaining cell types are chosen by the series cell-type attribute alone
                    // and ignore the point's marker and image; an unknown type gets only the fill
                    // and outline.
                    DrawSparkArea(graph, series, ii, pieceRect);
                }
                else if (((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓎᓕᓕᒽᓢᓙᓎ")] == StringDecoder.Decode("ᒼᓙᓊᓛᓔᒵᓒᓗᓎ"))
                {
                    DrawSparkLine(graph, series, ii, pieceRect);
                }
                else if (((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓎᓕᓕᒽᓢᓙᓎ")] == StringDecoder.Decode("ᒼᓙᓊᓛᓔᒬᓘᓕᓞᓖᓗ"))
                {
                    DrawSparkColumns(graph, series, ii, pieceRect);
                }
                else if (((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓎᓕᓕᒽᓢᓙᓎ")] == StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛ"))
                {
                    DrawProgressBar(graph, series, ii, pieceRect);
                }
                else if (((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓎᓕᓕᒽᓢᓙᓎ")] == StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒰᓛᓊᓙᓑ"))
                {
                    // The bullet painter is the only one given the chart area, because it draws
                    // its scale labels through DrawLabels.
                    DrawBullet(chart, ca, common, graph, series, ii, pieceRect);
                }
                
                // Draw Outline
                graph.SmoothingMode = SmoothingMode.None;
                // The outline is drawn last, over whatever the cell type painted, with
                // anti-aliasing off.
                graph.DrawRectangle(piecePen, pieceRect.X, pieceRect.Y, pieceRect.Width, pieceRect.Height);

                // Revert to original values; a font GetFont made for this cell is released.
                if (((DataPointAttributes)series.Points[ii]).Font != originalFont)
                    ((DataPointAttributes)series.Points[ii]).Font.Dispose();
                ((DataPointAttributes)series.Points[ii]).Font = originalFont;
                // Y values are put back because the label path and the bullet scale labels replace
                // the point's array or even the point object.
                series.Points[ii].YValues = originalYValues;
                ((DataPointAttributes)series)[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = originalSeriesLabelStyle;
                ((DataPointAttributes)series.Points[ii])[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = originalPointLabelStyle;
                ((DataPointAttributes)series.Points[ii]).Label = originalLabel;

                // add generic hotregions here
                DataPoint pointToHotRegion = series.Points[ii];
                ((DataPointAttributes)pointToHotRegion)[StringDecoder.Decode("ᒬᓘᓘᓛᓍᓜ")] = pieceRect.X 
                    + StringDecoder.Decode("ᓥ") + pieceRect.Y 
                    + StringDecoder.Decode("ᓥ") + pieceRect.Width 
                    + StringDecoder.Decode("ᓥ") + pieceRect.Height;
                // The string just stored on the point lists X, Y, width and height joined by a
                // separator; DrawSelectedCells splits it in that order. The array built here packs
                // the edges for the hot region.
                float[] pnts;
                GetPointsFromRectangle(pieceRect, out pnts);
                GraphicsPath pieceRectPath = new GraphicsPath();
                pieceRectPath.AddRectangle(pieceRect);
                // Registers the cell's path as a hot region for this point, with the series name
                // and point index.
                CustomChartTypeHelper.AddHotRegion(common.HotRegionsList, graph, pieceRectPath, false, pnts, series.Points[ii], series.Name, ii);
                // Path, brush and pen are created for every cell and released here, at the end of
                // that cell's drawing.
                pieceRectPath.Dispose();
                pieceColor.Dispose();
                piecePen.Dispose();
            }
        }
        #endregion

        #region Images, selection and spark shapes
        /// <summary>
        /// Draws the back image of a point inside the cell.
        /// </summary>
        /// <param name="graph">The ChartGraphics object of any chart, used for drawing.</param>
        /// <param name="chart">Chart object.</param>
        /// <param name="series">Target series.</param>
        /// <param name="pointIndex">Index of the point.</param>
        /// <param name="rect">Area of the graph to draw.</param>
        private void DrawBarImage(ChartGraphics graph, Chart chart, Series series, int pointIndex, RectangleF rect)
        {
            // The series inset attribute shrinks the image rectangle by half its value on each
            // side.
            float origWidth = Convert.ToSingle(((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒹᓊᓍᓍᓒᓗᓐ")]);
            RectangleF originalRect = rect;
            if (origWidth != 0)
            {
                originalRect.X += origWidth / 2;
                originalRect.Y += origWidth / 2;
                originalRect.Height -= origWidth;
                originalRect.Width -= origWidth;
            }

            // the image is either a file or one of the chart's named images
            Bitmap bitmap = null;
            // A back image that names an existing file is loaded from disk; otherwise it is
            // matched against the chart's named images, and the last match wins because the loop
            // does not stop.
            if (File.Exists(((DataPointAttributes)series.Points[pointIndex]).BackImage))
            {
                // The second argument tells Bitmap to apply the file's embedded colour management.
                bitmap = new Bitmap(((DataPointAttributes)series.Points[pointIndex]).BackImage, true);
            }
            else
            {
                foreach (NamedImage namedImage in chart.Images)
                {
                    if (namedImage.Name == ((DataPointAttributes)series.Points[pointIndex]).BackImage)
                    {
                        bitmap = (Bitmap)namedImage.Image;
                    }
                }
            }
            
            // draw the image as a graphic within the bar
            if (bitmap != null)
            {
                // Clipping keeps images larger than the cell from spilling outside it.
                graph.SetClip(originalRect);

                // Scaled mode stretches the image to the inset cell without keeping its aspect
                // ratio.
                if (((DataPointAttributes)series.Points[pointIndex]).BackImageMode == ChartImageWrapMode.Scaled)
                {
                    // Draws the image scaled to the cell
                    graph.DrawImage(bitmap, originalRect);
                }
                else if (((DataPointAttributes)series.Points[pointIndex]).BackImageAlign == ChartImageAlign.Center)
                {
                    // Centred mode draws at natural size with the image centre on the cell centre:
                    // a 16 by 16 image in a 100 by 20 cell starts 42 pixels in and 2 pixels down.
                    // The coordinates are truncated to integers for DrawImageUnscaled.
                    RectangleF centeredRect = originalRect;
                    centeredRect.X += originalRect.Width / 2;
                    centeredRect.X -= bitmap.Width / 2f;
                    centeredRect.Y += originalRect.Height / 2;
                    centeredRect.Y -= bitmap.Height / 2f;
                    graph.Graphics.DrawImageUnscaled(bitmap, (int)centeredRect.X, (int)centeredRect.Y);
                }
                else
                {
                    // Draws the image at its own size
                    originalRect.Height = (float)bitmap.Height;
                    // Any other mode draws the image at its own pixel size from the inset cell's
                    // top-left corner.
                    originalRect.Width = (float)bitmap.Width;
                    graph.DrawImage(bitmap, originalRect);
                }
                graph.ResetClip();
                // A bitmap loaded from a file is this paint's own; named images stay the chart's.
                if (File.Exists(((DataPointAttributes)series.Points[pointIndex]).BackImage))
                    bitmap.Dispose();
            }
        }

        /// <summary>
        /// Draws a frame around every selected cell of the group.
        /// </summary>
        /// <param name="graph">The graph to write to</param>
        /// <param name="seriesInGroup">Series of the group.</param>
        private void DrawSelectedCells(ChartGraphics graph, List<Series> seriesInGroup)
        {
            string[] coords;
            foreach (Series series in seriesInGroup)
            {
                foreach (DataPoint point in series.Points)
                {
                    // A point is framed only when its own selection attribute equals the literal
                    // that also marks a collapsed group.
                    if (((DataPointAttributes)point)[StringDecoder.Decode("ᒼᓎᓕᓎᓌᓝᓎᓍ")] == StringDecoder.Decode("ᒽᓛᓞᓎ"))
                    {
                        // The coordinates come from the string that DoStackedBar stores for each
                        // cell it draws in this paint, so a cell it did not draw has none and gets
                        // no frame.
                        if (((DataPointAttributes)point)[StringDecoder.Decode("ᒬᓘᓘᓛᓍᓜ")] == null)
                            continue;
                        // Split gives X, Y, width and height in the order DoStackedBar joined
                        // them.
                        coords = ((DataPointAttributes)point)[StringDecoder.Decode("ᒬᓘᓘᓛᓍᓜ")].Split(new string[] { StringDecoder.Decode("ᓥ") }, StringSplitOptions.None);
                        // Frames are 2-pixel black rectangles on the cell bounds, so half the pen
                        // width falls outside the cell.
                        using (Pen framePen = new Pen(Color.Black, 2f))
                            graph.DrawRectangle(framePen, Convert.ToSingle(coords[0]), Convert.ToSingle(coords[1]), Convert.ToSingle(coords[2]), Convert.ToSingle(coords[3]));
                    }
                }
            }
        }

        /// <summary>
        /// Draws the y values of a point as a filled area with markers.
        /// </summary>
        /// <param name="graph">The ChartGraphics object of any chart, used for drawing.</param>
        /// <param name="series">Target series.</param>
        /// <param name="pointIndex">Index of the point.</param>
        /// <param name="backRect">Area of the graph to draw.</param>
        private void DrawSparkArea(ChartGraphics graph, Series series, int pointIndex, RectangleF backRect)
        {
            // The series inset attribute shrinks the drawing rectangle by half its value on each
            // side.
            float borderWidth = Convert.ToSingle(((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒹᓊᓍᓍᓒᓗᓐ")]);
            RectangleF rect = backRect;
            if (borderWidth != 0)
            {
                rect.X += borderWidth / 2;
                rect.Y += borderWidth / 2;
                rect.Height -= borderWidth;
                rect.Width -= borderWidth;
            }
            // The scale runs from the smallest to the largest y value of this one point, so each
            // spark cell is scaled on its own.
            double minVal = double.MaxValue;
            double maxVal = double.MinValue;

            // determine minimum point and maximum pointvalue
            foreach (var value in series.Points[pointIndex].YValues)
            {
                double currentValue = value;
                if (minVal > currentValue)
                {
                    minVal = currentValue;
                }

                if (maxVal < currentValue)
                {
                    maxVal = currentValue;
                }
            }

            // build the area outline
            var path = new GraphicsPath();

            // One segment for each neighbouring pair of values; a point with a single y value adds
            // no segment, so the path stays empty.
            for (var yIndex = 0; yIndex < series.Points[pointIndex].YValues.Length - 1; yIndex++)
            {
                double yValue1 = series.Points[pointIndex].YValues[yIndex];
                double yValue2 = series.Points[pointIndex].YValues[yIndex + 1];

                // Values are flipped against the maximum because screen Y grows downward: values
                // 2, 5 and 8 in a 30-pixel cell give offsets of 30, 15 and 0 from the top.
                yValue1 = maxVal - yValue1;
                yValue2 = maxVal - yValue2;
                float height = rect.Height;
                float width = rect.Width;

                // y coordinates
                var yPoint1 = (float)(height * (yValue1 / (maxVal - minVal)));
                var yPoint2 = (float)(height * (yValue2 / (maxVal - minVal)));
                // x coordinates
                var xPos1 = width * ((float)yIndex / (series.Points[pointIndex].YValues.Length - 1));
                // Value k of n sits at width * k / (n - 1), so the first is at the left edge and
                // the last at the right edge.
                var xPos2 = width * ((float)(yIndex + 1) / (series.Points[pointIndex].YValues.Length - 1));

                // When every value is equal the range is zero, 0 / 0 gives NaN, and the line is
                // drawn along the top edge.
                if (double.IsNaN(yPoint1))
                {
                    yPoint1 = 0f;
                }

                if (double.IsNaN(yPoint2))
                {
                    yPoint2 = 0f;
                }

                // First line
                if (yIndex == 0)
                {
                    // The first segment starts at the bottom-left corner and the last ends at the
                    // bottom-right, closing the outline to the cell's base so FillPath fills below
                    // the line.
                    path.AddLine(new PointF(rect.X, rect.Y + rect.Height), new PointF((xPos1 + rect.X), yPoint1 + rect.Y));
                }
                path.AddLine(new PointF(xPos1 + rect.X, yPoint1 + rect.Y), new PointF(xPos2 + rect.X, yPoint2 + rect.Y));
                
                // Draw final line
                if (yIndex == series.Points[pointIndex].YValues.Length - 2)
                {
                    path.AddLine(new PointF(xPos2 + rect.X, yPoint2 + rect.Y), new PointF(rect.X + rect.Width, rect.Y + rect.Height));
                }
            }

            var pieceColor = new SolidBrush(ExtractColor(((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒬᓘᓕᓘᓛ")]));
            // Clipping keeps the band and the filled area inside the inset cell.
            graph.SetClip(rect);

            // draw the normal band
            if (((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᓀᓒᓍᓝᓑ")] != null
                && ((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᓀᓒᓍᓝᓑ")] != StringDecoder.Decode("ᒙ") 
                && ((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᒼᓝᓊᓛᓝ")] != null)
            { 
                // The normal band is set per point by a start value and a width in data units; it
                // is drawn only when the width is present and not the sentinel literal and a start
                // is present.
                var bandStart = Convert.ToSingle(((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᒼᓝᓊᓛᓝ")]);
                var bandWidth = Convert.ToSingle(((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᓀᓒᓍᓝᓑ")]);
                // Like the line itself, the band is scaled against the min-to-max range.
                bandStart = (float)maxVal - bandStart;
                var height = rect.Height;

                // Band start and width use the line's scale, with the start as the band's upper
                // value: values 2 to 8 in 30 pixels with start 6 and width 2 give a band from 10
                // to 20 pixels, covering values 6 down to 4.
                var yPoint1 = (float)(height * (bandStart / (maxVal - minVal)));
                var yPoint2 = (float)(height * (bandWidth / (maxVal - minVal)));

                graph.SmoothingMode = SmoothingMode.None;
                // The band is filled before the area, so the area is drawn over it.
                graph.FillRectangle(new SolidBrush(ExtractColor(((DataPointAttributes)series)[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᒬᓘᓕᓘᓛ")])), new RectangleF(rect.X, rect.Y + yPoint1, rect.Width, yPoint2));
            }

            graph.SmoothingMode = SmoothingMode.AntiAlias;
            // draw the area
            graph.FillPath(pieceColor, path);
            graph.ResetClip();
            // Markers follow the path's stored points, which include the two base corners;
            // MarkerStep picks every n-th point, and the clip is reset first so edge markers are
            // not cut.
            for (var yIndex = 0; yIndex < path.PathPoints.Length; yIndex++)
            {
                // draw markers at each point of the path
                if (yIndex % series.MarkerStep == 0)
                {
                    CustomChartTypeHelper.DrawMarkerAbs(
                        graph, 
                        path.PathPoints[yIndex], 
                        ((DataPointAttributes)series).MarkerStyle, 
                        ((DataPointAttributes)series).MarkerSize, 
                        ((DataPointAttributes)series).MarkerColor, 
                        ((DataPointAttributes)series).MarkerBorderColor, 
                        ((DataPointAttributes)series).MarkerBorderWidth, 
                        ((DataPointAttributes)series).MarkerImage, 
                        ((DataPointAttributes)series).MarkerImageTranspColor,
                        series.ShadowOffset, series.ShadowColor, RectangleF.Empty, true);
                }
            }
            pieceColor.Dispose();
            path.Dispose();
        }

        /// <summary>
        /// Draws the y values of a point as columns with markers.
        /// </summary>
        /// <param name="graph">The ChartGraphics object of any chart, used for drawing.</param>
        /// <param name="series">Target series.</param>
        /// <param name="pointIndex">Index of the point.</param>
        /// <param name="backRect">Area of the graph to draw.</param>
        private void DrawSparkColumns(ChartGraphics graph, Series series, int pointIndex, RectangleF backRect)
        {
            float borderWidth = Convert.ToSingle(((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒹᓊᓍᓍᓒᓗᓐ")]);
            RectangleF rect = backRect;
            if (borderWidth != 0)
            {
                rect.X += borderWidth / 2;
                rect.Y += borderWidth / 2;
                rect.Height -= borderWidth;
                rect.Width -= borderWidth;
            }
            // The minimum and maximum start from this point's own values.
            double minVal = double.MaxValue;
            double maxVal = double.MinValue;

            // determine minimum point and maximum pointvalue
            foreach (var value in series.Points[pointIndex].YValues)
            {
                double currentValue = value;

                if (minVal > currentValue)
                {
                    minVal = currentValue;
                }

                if (maxVal < currentValue)
                {
                    maxVal = currentValue;
                }
            }

            // the maximum covers every point of the series
            foreach (DataPoint dataPoint in series.Points)
            {
                // Unlike the line and area, columns are scaled from zero to the largest value of
                // any point in the series, so columns in different cells of the series share one
                // scale.
                foreach (double value in dataPoint.YValues)
                {
                    double currentValue = value;

                    if (maxVal < currentValue)
                    {
                        maxVal = currentValue;
                    }
                }
            }

            // column tops
            var path = new List<PointF>();
            for (var yIndex = 0; yIndex < series.Points[pointIndex].YValues.Length; yIndex++)
            {
                double yValue1 = series.Points[pointIndex].YValues[yIndex];
                yValue1 = maxVal - yValue1;
                float height = rect.Height;
                float width = rect.Width;
                // A column top is the value's distance below the maximum: with a maximum of 10 and
                // a 40-pixel cell, a value of 4 gives a top at 24.
                var yPoint1 = (float)(height * yValue1 / maxVal);
                // Column k of n starts its slot at width * k / n from the left edge.
                var xPos1 = width * ((float)yIndex / series.Points[pointIndex].YValues.Length);

                // handle y axis when it's a NaN
                if (double.IsNaN(yPoint1))
                {
                    yPoint1 = 0f;
                }

                path.Add(new PointF(xPos1, yPoint1));
            }
            
            var pen = new Pen(new SolidBrush(ExtractColor(((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒬᓘᓕᓘᓛ")])));
            pen.Width = Convert.ToInt32(((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒵᓒᓗᓎᓀᓒᓍᓝᓑ")]);

            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒵᓒᓗᓎᒽᓢᓙᓎ")] == StringDecoder.Decode("ᒷᓘᓝᒼᓎᓝ"))
            {
                pen.DashStyle = DashStyle.Custom;
            }
            else
            {
                pen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), ((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒵᓒᓗᓎᒽᓢᓙᓎ")]);
            }
            
            graph.SetClip(rect);
            graph.SmoothingMode = SmoothingMode.None;

            // share of the slot taken by a column
            float columnWidthRatio = 0.8f;
            // An optional series attribute replaces the 0.8 share; a share of 0.5 leaves half of
            // every slot empty, split equally on both sides.
            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓊᓛᓔᒬᓘᓕᓞᓖᓗᒹᓘᓒᓗᓝᓀᓒᓍᓝᓑ")] != null)
            {
                columnWidthRatio = Convert.ToSingle(((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓊᓛᓔᒬᓘᓕᓞᓖᓗᒹᓘᓒᓗᓝᓀᓒᓍᓝᓑ")]);
            }

            foreach (PointF columnTop in path)
            {
                RectangleF columnRect = new RectangleF();
                columnRect.X = columnTop.X + rect.X;
                columnRect.Y = columnTop.Y + rect.Y;
                // Each column is as tall as the whole cell and starts at its top offset; the clip
                // cuts off what falls below the cell, so the visible part runs from the top down
                // to the cell's bottom.
                columnRect.Height = rect.Height;
                // A 100-pixel cell with 5 values and share 0.8 gives 16-pixel columns centred in
                // 20-pixel slots, each shifted 2 pixels right of its slot start.
                columnRect.Width = rect.Width / path.Count * columnWidthRatio;
                columnRect.X += (float)(rect.Width / path.Count * (1f - columnWidthRatio) / 2d);
                // The one-pixel floor matters only when the cell itself is under a pixel tall.
                if (columnRect.Height < 1f)
                {
                    columnRect.Height = 1f;
                }

                using (SolidBrush columnBrush = new SolidBrush(ExtractColor(((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒬᓘᓕᓘᓛ")])))
                    graph.FillRectangle(columnBrush, columnRect);
            }

            // draw the normal band
            if (((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᓀᓒᓍᓝᓑ")] != null
                && ((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᓀᓒᓍᓝᓑ")] != StringDecoder.Decode("ᒙ")
                && ((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᒼᓝᓊᓛᓝ")] != null)
            { 
                // This band uses the zero-based column scale rather than the min-to-max scale of
                // the line and area, and it is drawn after the columns, so it lies over them.
                var bandStart = Convert.ToSingle(((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᒼᓝᓊᓛᓝ")]);
                var bandWidth = Convert.ToSingle(((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᓀᓒᓍᓝᓑ")]);
                bandStart = (float)maxVal - bandStart;
                var height = rect.Height;

                // With a maximum of 10 in 40 pixels, start 6 and width 2 give a band from 16 to 24
                // pixels.
                var yPoint1 = (float)(height * (bandStart / maxVal));
                var yPoint2 = (float)(height * (bandWidth / maxVal));

                graph.SmoothingMode = SmoothingMode.None;
                graph.FillRectangle(new SolidBrush(ExtractColor(((DataPointAttributes)series)[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᒬᓘᓕᓘᓛ")])), new RectangleF(rect.X, rect.Y + yPoint1, rect.Width, yPoint2));
            }

            for (var yIndex = 0; yIndex < path.Count; yIndex++)
            {
                if (yIndex % series.MarkerStep == 0)
                {
                    // marker on top of the middle of the column
                    PointF markerPos = new PointF();
                    // Markers sit at the horizontal middle of each column top: slot start plus
                    // half the column width plus the side padding.
                    markerPos.X = rect.X + path[yIndex].X;
                    markerPos.X += rect.Width / path.Count * columnWidthRatio / 2;
                    markerPos.X += (float)(rect.Width / path.Count * (1f - columnWidthRatio) / 2d);
                    markerPos.Y = rect.Y + path[yIndex].Y;
                    CustomChartTypeHelper.DrawMarkerAbs(
                        graph, 
                        markerPos, 
                        ((DataPointAttributes)series).MarkerStyle, 
                        ((DataPointAttributes)series).MarkerSize, 
                        ((DataPointAttributes)series).MarkerColor, 
                        ((DataPointAttributes)series).MarkerBorderColor, 
                        ((DataPointAttributes)series).MarkerBorderWidth, 
                        ((DataPointAttributes)series).MarkerImage, 
                        ((DataPointAttributes)series).MarkerImageTranspColor,
                        series.ShadowOffset, series.ShadowColor, RectangleF.Empty, true);
                }
            }

            graph.ResetClip();
            pen.Dispose();
        }

        /// <summary>
        /// Draws the y values of a point as a line with markers.
        /// </summary>
        /// <param name="graph">Reference to chart graphics object.</param>
        /// <param name="series">Reference to the series object.</param>
        /// <param name="pointIndex">Point index in the series.</param>
        /// <param name="originalRect">Original rectangle of the bar.</param>
        private void DrawSparkLine(ChartGraphics graph, Series series, int pointIndex, RectangleF originalRect)
        {
            // The series inset attribute shrinks the drawing rectangle by half its value on each
            // side.
            float origWidth = Convert.ToSingle(((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒹᓊᓍᓍᓒᓗᓐ")]);
            RectangleF rect = originalRect;
            if (origWidth != 0)
            {
                rect.X += origWidth / 2;
                rect.Y += origWidth / 2;
                rect.Height -= origWidth;
                rect.Width -= origWidth;
            }

            // As for the spark area, the line is scaled from this point's smallest to its largest
            // value.
            double minVal = double.MaxValue;
            double maxVal = double.MinValue;

            // determine minimum point and maximum pointvalue
            foreach (double value in series.Points[pointIndex].YValues)
            {
                double currentValue = value;
                if (minVal > currentValue)
                {
                    minVal = currentValue;
                }

                if (maxVal < currentValue)
                {
                    maxVal = currentValue;
                }
            }

            GraphicsPath path = new GraphicsPath();
            
            // Same layout as the spark area: value k of n at width * k / (n - 1), flipped against
            // the maximum, with a flat series drawn along the top edge.
            for (int yIndex = 0; yIndex < series.Points[pointIndex].YValues.Length - 1; yIndex++)
            {
                // Draw line path
                double yValue1 = series.Points[pointIndex].YValues[yIndex];
                double yValue2 = series.Points[pointIndex].YValues[yIndex + 1];

                yValue1 = maxVal - yValue1;
                yValue2 = maxVal - yValue2;
                float height = rect.Height;
                float width = rect.Width;

                // y coordinates
                var yPoint1 = (float)(height * (yValue1 / (maxVal - minVal)));
                var yPoint2 = (float)(height * (yValue2 / (maxVal - minVal)));

                // x coordinates
                var xPos1 = width * ((float)yIndex / (series.Points[pointIndex].YValues.Length - 1));
                var xPos2 = width * ((float)(yIndex + 1) / (series.Points[pointIndex].YValues.Length - 1));

                if (double.IsNaN(yPoint1))
                {
                    yPoint1 = 0f;
                }

                if (double.IsNaN(yPoint2))
                {
                    yPoint2 = 0f;
                }

                // The GraphicsPath only collects the line's points; the line itself is drawn
                // segment by segment from them below.
                path.AddLine(new PointF(xPos1 + rect.X, yPoint1 + rect.Y), new PointF(xPos2 + rect.X, yPoint2 + rect.Y));
            }

            var piecePen = new Pen(new SolidBrush(ExtractColor(((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒬᓘᓕᓘᓛ")])));
            // The line width attribute is read as a whole number of pixels.
            piecePen.Width = Convert.ToInt32(((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒵᓒᓗᓎᓀᓒᓍᓝᓑ")]);
            // A line style equal to the sentinel literal gives DashStyle.Custom; any other value
            // must name a DashStyle member for Enum.Parse.
            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒵᓒᓗᓎᒽᓢᓙᓎ")] == StringDecoder.Decode("ᒷᓘᓝᒼᓎᓝ"))
            {
                piecePen.DashStyle = DashStyle.Custom;
            }
            else
            {
                piecePen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), ((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒵᓒᓗᓎᒽᓢᓙᓎ")]);
            }

            graph.SetClip(rect);
            // draw the normal band
            if (((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᓀᓒᓍᓝᓑ")] != null
                && ((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᓀᓒᓍᓝᓑ")] != StringDecoder.Decode("ᒙ") 
                && ((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᒼᓝᓊᓛᓝ")] != null)
            {
                var bandStart = Convert.ToSingle(((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᒼᓝᓊᓛᓝ")]);
                var bandWidth = Convert.ToSingle(((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᓀᓒᓍᓝᓑ")]);
                bandStart = (float)maxVal - bandStart;
                var height = rect.Height;

                // The band uses the line's own min-to-max scale, with the start as its upper
                // value.
                var yPoint1 = (float)(height * (bandStart / (maxVal - minVal)));
                var yPoint2 = (float)(height * (bandWidth / (maxVal - minVal)));
                graph.SmoothingMode = SmoothingMode.None;
                graph.FillRectangle(new SolidBrush(ExtractColor(((DataPointAttributes)series)[StringDecoder.Decode("ᒷᓘᓛᓖᓊᓕᒫᓊᓗᓍᒬᓘᓕᓘᓛ")])), new RectangleF(rect.X, rect.Y + yPoint1, rect.Width, yPoint2));
            }

            graph.SmoothingMode = SmoothingMode.AntiAlias;

            // Lines join consecutive stored path points; no closing segment is drawn.
            for (int yIndex = 0; yIndex < path.PathPoints.Length - 1; yIndex++)
            {
                graph.DrawLine(piecePen, path.PathPoints[yIndex], path.PathPoints[yIndex + 1]);
            }

            graph.ResetClip();
            // Markers are drawn after the clip is reset, on every MarkerStep-th point of the path.
            for (int yIndex = 0; yIndex < path.PathPoints.Length; yIndex++)
            {
                if (yIndex % series.MarkerStep == 0)
                {
                    CustomChartTypeHelper.DrawMarkerAbs(
                        graph, 
                        path.PathPoints[yIndex], 
                        ((DataPointAttributes)series).MarkerStyle, 
                        ((DataPointAttributes)series).MarkerSize, 
                        ((DataPointAttributes)series).MarkerColor, 
                        ((DataPointAttributes)series).MarkerBorderColor, 
                        ((DataPointAttributes)series).MarkerBorderWidth, 
                        ((DataPointAttributes)series).MarkerImage, 
                        ((DataPointAttributes)series).MarkerImageTranspColor,
                        series.ShadowOffset, series.ShadowColor, RectangleF.Empty, true);
                }
            }

            piecePen.Dispose();
            path.Dispose();
        }
        #endregion

        #region Other Graphics method including charting primative draws

        /// <summary>
        /// Draws the title cell of a series with the series label.
        /// </summary>
        /// <param name="graph">Reference to chart graphics object.</param>
        /// <param name="rect">Chart area rectangle.</param>
        /// <param name="series">Reference to the series object.</param>
        /// <param name="area">Chart area, which contains this series.</param>
        /// <param name="chart">Reference to the chart object.</param>
        /// <param name="common">Reference to common chart elements.</param>
        /// <param name="labelWidth">Width of the label.</param>
        /// <param name="xOffset">Horizontal offset of the item.</param>
        /// <param name="pieceY">Start position of the item.</param>
        private void DrawLabelDirect(ChartGraphics graph, 
                                     RectangleF rect, 
                                     Series series, 
                                     ChartArea area, 
                                     Chart chart, 
                                     CommonElements common, 
                                     float labelWidth, 
                                     float xOffset, 
                                     float pieceY)
        {
            // The title cell is drawn only when this series has a label; another group member's
            // label still makes HasLabels reserve the title row, so a series without one leaves
            // that space blank.
            if (((DataPointAttributes)series).Label != StringDecoder.Decode(""))
            {
                RectangleF pieceRect = new RectangleF();
                // The title cell is the height attribute tall and the column wide, at the top of
                // its section.
                pieceRect.Height = Convert.ToInt32(((DataPointAttributes)series)[StringDecoder.Decode("ᒽᓒᓝᓕᓎᒬᓎᓕᓕᒱᓎᓒᓐᓑᓝ")]);
                pieceRect.Width = labelWidth;
                pieceRect.X = rect.X + xOffset;
                pieceRect.Y = rect.Y + pieceY;

                // Label border and back colours fall back to the series' own border and fill
                // colours when they are empty.
                Color backBorderColor = ((DataPointAttributes)series).LabelBorderColor == Color.Empty ? ((DataPointAttributes)series).BorderColor : ((DataPointAttributes)series).LabelBorderColor;
                Color backColor = ((DataPointAttributes)series).LabelBackColor == Color.Empty ? ((DataPointAttributes)series).Color : ((DataPointAttributes)series).LabelBackColor;
                Brush pieceColor = GetBrush(pieceRect, backColor, ((DataPointAttributes)series).BackGradientEndColor, ((DataPointAttributes)series).BackGradientType);
                Pen piecePen = new Pen(backBorderColor, (float)((DataPointAttributes)series).LabelBorderWidth);
                if (((DataPointAttributes)series).LabelBorderStyle == ChartDashStyle.NotSet)
                {
                    piecePen.DashStyle = DashStyle.Custom;
                }
                else
                {
                    // When no label border colour is set the series' border style is used instead
                    // of the label border style.
                    piecePen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), ((DataPointAttributes)series).LabelBorderColor == Color.Empty ? ((DataPointAttributes)series).BorderStyle.ToString() : ((DataPointAttributes)series).LabelBorderStyle.ToString());
                }

                graph.SmoothingMode = SmoothingMode.None;
                graph.FillRectangle(pieceColor, pieceRect);
                graph.DrawRectangle(piecePen, pieceRect.X, pieceRect.Y, pieceRect.Width, pieceRect.Height);
                graph.SmoothingMode = SmoothingMode.AntiAlias;

                // the label is drawn through the first point, so its values are backed up
                string originalSeriesLabelStyle = ((DataPointAttributes)series)[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")];
                // The title text is drawn by borrowing the first point, so the series needs at
                // least one point. Its label, font, label colours and style take the title values
                // and are all put back after DrawLabels.
                string originalPointLabelStyle = ((DataPointAttributes)series.Points[0])[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")];
                Color originalBackColor = ((DataPointAttributes)series.Points[0]).LabelBackColor;
                ChartDashStyle originalBorderStyle = ((DataPointAttributes)series.Points[0]).LabelBorderStyle;
                Color originalBorderColor = ((DataPointAttributes)series.Points[0]).LabelBorderColor;
                string originalLabel = ((DataPointAttributes)series.Points[0]).Label;
                Font originalFont = ((DataPointAttributes)series.Points[0]).Font;
                ((DataPointAttributes)series.Points[0]).LabelBackColor = Color.Empty;
                ((DataPointAttributes)series.Points[0]).LabelBorderStyle = ChartDashStyle.NotSet;
                ((DataPointAttributes)series.Points[0]).LabelBorderColor = Color.Empty;
                ((DataPointAttributes)series.Points[0]).Label = ((DataPointAttributes)series).Label;
                ((DataPointAttributes)series.Points[0]).Font = ((DataPointAttributes)series).Font;

                // change both label styles to the title's style
                ((DataPointAttributes)series)[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = ((DataPointAttributes)series)[StringDecoder.Decode("ᒽᓒᓝᓕᓎᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")];
                ((DataPointAttributes)series.Points[0])[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = ((DataPointAttributes)series)[StringDecoder.Decode("ᒽᓒᓝᓕᓎᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")];
                // The auto-fit font is measured against the title cell, not a value cell.
                if (Convert.ToBoolean(((DataPointAttributes)series)[StringDecoder.Decode("ᒵᓊᓋᓎᓕᓜᒪᓞᓝᓘᒯᓒᓝ")]))
                {
                    ((DataPointAttributes)series.Points[0]).Font = GetFont(graph, series, 0, pieceRect);
                }

                // The position is computed while the label styles hold the title style; both are
                // then set to the value GetMarkerPosition maps to the middle, so the title's
                // placement comes from this position.
                PointF pieceMidPoint = GetMarkerPosition(graph, series, 0, pieceRect);
                ((DataPointAttributes)series)[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = StringDecoder.Decode("ᒬᓎᓗᓝᓎᓛ");
                ((DataPointAttributes)series.Points[0])[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = StringDecoder.Decode("ᒬᓎᓗᓝᓎᓛ");

                // The series is set to as many y values per point as the first point holds while
                // the title is drawn; DoStackedBar sets it to one before each value label.
                series.YValuesPerPoint = series.Points[0].YValues.Length;

                CustomChartTypeHelper.DrawLabels(chart, area, graph, common, pieceMidPoint, ((DataPointAttributes)series).MarkerSize, series.Points[0], series, 0, 0, 0);

                ((DataPointAttributes)series)[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = originalSeriesLabelStyle;
                ((DataPointAttributes)series.Points[0])[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = originalPointLabelStyle;
                ((DataPointAttributes)series.Points[0]).LabelBackColor = originalBackColor;
                ((DataPointAttributes)series.Points[0]).LabelBorderStyle = originalBorderStyle;
                ((DataPointAttributes)series.Points[0]).LabelBorderColor = originalBorderColor;
                ((DataPointAttributes)series.Points[0]).Label = originalLabel;
                if (((DataPointAttributes)series.Points[0]).Font != ((DataPointAttributes)series).Font)
                    ((DataPointAttributes)series.Points[0]).Font.Dispose(); // made by GetFont for the title
                ((DataPointAttributes)series.Points[0]).Font = originalFont;
                piecePen.Dispose();
                pieceColor.Dispose();
            }
        }

        /// <summary>
        /// Toggles the collapsed state of a series when its collapse icon was clicked.
        /// </summary>
        /// <param name="sender">Chart that was clicked.</param>
        /// <param name="e">Mouse click event.</param>
        private void CollapseIconMouseClick(object sender, MouseEventArgs e)
        {
            // DrawCollapseToggle attaches this handler to the chart, so sender is the chart.
            Chart chart = (Chart)sender;
            foreach (Series series in chart.Series)
            {
                // Only series whose toggle was drawn have stored icon bounds; they are tested in
                // collection order and the first hit wins.
                if (((DataPointAttributes)series)[StringDecoder.Decode("ᓌᓘᓕᓕᓊᓙᓜᓎᒼᓢᓖᓋᓘᓕᒬᓘᓘᓛᓍᓜ")] != null)
                {
                    string[] split = ((DataPointAttributes)series)[StringDecoder.Decode("ᓌᓘᓕᓕᓊᓙᓜᓎᒼᓢᓖᓋᓘᓕᒬᓘᓘᓛᓍᓜ")].Split(new string[] { StringDecoder.Decode("ᓥ") }, StringSplitOptions.None);
                    // The test is strict on every side, so a click exactly on the icon's edge does
                    // not count.
                    if (e.X > Convert.ToSingle(split[0]) && e.X < Convert.ToSingle(split[0]) + Convert.ToSingle(split[2]) &&
                        e.Y > Convert.ToSingle(split[1]) && e.Y < Convert.ToSingle(split[1]) + Convert.ToSingle(split[3]))
                    {
                        // A missing state counts as expanded, so the first click on a fresh series
                        // collapses it.
                        if (((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓘᓕᓕᓊᓙᓜᓎᓍ")] == null
                            || ((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓘᓕᓕᓊᓙᓜᓎᓍ")] == StringDecoder.Decode("ᒯᓊᓕᓜᓎ"))
                        {
                            ((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓘᓕᓕᓊᓙᓜᓎᓍ")] = StringDecoder.Decode("ᒽᓛᓞᓎ");
                        }
                        else
                        {
                            ((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓘᓕᓕᓊᓙᓜᓎᓍ")] = StringDecoder.Decode("ᒯᓊᓕᓜᓎ");
                        }

                        // The rest of the group takes the new state too, since any series left
                        // collapsed would keep the whole group collapsed.
                        foreach (Series other in chart.Series)
                            if (other.ChartArea == series.ChartArea && ((DataPointAttributes)other)[StringDecoder.Decode("ᒰᓛᓘᓞᓙᒷᓊᓖᓎ")] == ((DataPointAttributes)series)[StringDecoder.Decode("ᒰᓛᓘᓞᓙᒷᓊᓖᓎ")])
                                ((DataPointAttributes)other)[StringDecoder.Decode("ᒬᓘᓕᓕᓊᓙᓜᓎᓍ")] = ((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓘᓕᓕᓊᓙᓜᓎᓍ")];

                        // Invalidate triggers a repaint, which re-runs IsGroupCollapsed with the
                        // whole group in the new state. One click toggles one group.
                        chart.Invalidate();
                        return;
                    }
                }
            }
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// Gets the corner points of a rectangle for the hot region.
        /// </summary>
        /// <param name="pieceRect">Rectangle of the item.</param>
        /// <param name="hotregionPnts">Coordinates of the rectangle.</param>
        private void GetPointsFromRectangle(RectangleF pieceRect, out float[] hotregionPnts)
        {
            // The edges go in the order left, top, bottom, right, the order AddHotRegion receives
            // them.
            hotregionPnts = new float[4];
            hotregionPnts[0] = pieceRect.X;
            hotregionPnts[1] = pieceRect.Y;
            hotregionPnts[2] = pieceRect.Y + pieceRect.Height;
            hotregionPnts[3] = pieceRect.X + pieceRect.Width;
        }

        /// <summary>
        /// Decodes base64 to the image string
        /// </summary>
        /// <param name="base64String">Base 64 string.</param>
        /// <returns>Bitmap image.</returns>
        public Image Base64ToImage(string base64String)
        {
            // Convert Base64 String to byte[]
            var imageBytes = Convert.FromBase64String(base64String);
            // The stream wraps the bytes decoded from base64; FromStream with true uses the
            // image's embedded colour management.
            var ms = new MemoryStream(imageBytes, 0, imageBytes.Length);

            // Convert byte[] to Image
            ms.Write(imageBytes, 0, imageBytes.Length);
            // The stream is not disposed here, because an image read from a stream needs that
            // stream open for the image's lifetime.
            return Image.FromStream(ms, true);
        }

        /// <summary>
        /// Reports whether any series of the group has a non-empty label; the whole group then
        /// reserves a title row, including series with no title.
        /// </summary>
        private bool HasLabels(List<Series> seriesInGroup)
        {
            bool hasLabel = false;
            foreach (Series currentSeries in seriesInGroup)
            {
                if (((DataPointAttributes)currentSeries).Label != StringDecoder.Decode(""))
                {
                    hasLabel = true;
                }
            }
            return hasLabel;
        }

        /// <summary>
        /// Draws the collapse icon of a series and hooks up the click handler.
        /// </summary>
        /// <param name="graph">Reference to chart graphics object.</param>
        /// <param name="rect">Chart area rectangle.</param>
        /// <param name="series">Reference to the series object.</param>
        /// <param name="chart">Reference to the chart object.</param>
        /// <param name="pieceY">Start position of the item.</param>
        private void DrawCollapseToggle(ChartGraphics graph, 
                                        RectangleF rect, 
                                        Series series, 
                                        Chart chart, 
                                        float pieceY)
        {
            float iconX = rect.X;
            float iconY = pieceY + rect.Y;
            RectangleF iconRect = new RectangleF();
            // The icon is a fixed 8 by 8 pixels at the top of the section, shifted right by the
            // series' integer icon-offset attribute from the area's left edge, not from the
            // series' own column.
            iconRect.Width = 8f;
            iconRect.Height = 8f;
            iconRect.X = iconX + Convert.ToInt32(((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓘᓕᓕᓊᓙᓜᓎᒲᓌᓘᓗᒸᓏᓏᓜᓎᓝ")]);
            iconRect.Y = iconY;

            // The icon shows the current state: a missing value, or the one IsGroupCollapsed
            // writes for an expanded group, draws the expanded icon.
            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓘᓕᓕᓊᓙᓜᓎᓍ")] == null
                || ((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓘᓕᓕᓊᓙᓜᓎᓍ")] == StringDecoder.Decode("ᒯᓊᓕᓜᓎ"))
            {
                DrawExpandedStateIcon(graph, iconRect);
            }
            else
            {
                DrawCollapsedStateIcon(graph, iconRect);
            }

            // hot region of the icon
            ((DataPointAttributes)series)[StringDecoder.Decode("ᓌᓘᓕᓕᓊᓙᓜᓎᒼᓢᓖᓋᓘᓕᒬᓘᓘᓛᓍᓜ")] = iconRect.X
                + StringDecoder.Decode("ᓥ") + iconRect.Y
                + StringDecoder.Decode("ᓥ") + iconRect.Width
                + StringDecoder.Decode("ᓥ") + iconRect.Height;

            // The handler is removed before it is added so repeated paints leave one subscription;
            // otherwise every paint would add another and one click would toggle the group several
            // times.
            chart.MouseClick -= CollapseIconMouseClick;
            chart.MouseClick += CollapseIconMouseClick;
        }

        /// <summary>
        /// Builds the label of a point from its axis label or its formatted first y value.
        /// </summary>
        /// <param name="series">Reference to the series object.</param>
        /// <param name="pointIndex">Point index in the series.</param>
        /// <returns>The label of the point.</returns>
        private string GetPointLabel(Series series, int pointIndex)
        {
            // An axis label, when set, becomes the cell text; otherwise the first y value is
            // formatted.
            if (((DataPointAttributes)series.Points[pointIndex]).AxisLabel == StringDecoder.Decode(""))
            {
                // When neither the series nor the point has a label format, a default format is
                // written onto the point and stays there after this call.
                if (((DataPointAttributes)series).LabelFormat == StringDecoder.Decode("") && ((DataPointAttributes)series.Points[pointIndex]).LabelFormat == StringDecoder.Decode(""))
                {
                    ((DataPointAttributes)series.Points[pointIndex]).LabelFormat = StringDecoder.Decode("ᒷᒙ");
                }

                // The point's own format takes precedence over the series' format.
                if (((DataPointAttributes)series.Points[pointIndex]).LabelFormat != StringDecoder.Decode(""))
                {
                    ((DataPointAttributes)series.Points[pointIndex]).Label = string.Format(StringDecoder.Decode("ᓤᒙᒣ") + ((DataPointAttributes)series.Points[pointIndex]).LabelFormat + StringDecoder.Decode("ᓦ"), series.Points[pointIndex].YValues[0]);
                }
                else if (((DataPointAttributes)series).LabelFormat != StringDecoder.Decode(""))
                {
                    ((DataPointAttributes)series.Points[pointIndex]).Label = string.Format(StringDecoder.Decode("ᓤᒙᒣ") + ((DataPointAttributes)series).LabelFormat + StringDecoder.Decode("ᓦ"), series.Points[pointIndex].YValues[0]);
                }
            }
            else
            {
                ((DataPointAttributes)series.Points[pointIndex]).Label = ((DataPointAttributes)series.Points[pointIndex]).AxisLabel;
            }

            // The label is written onto the point as well as returned; DoStackedBar puts the saved
            // label back after the cell.
            return ((DataPointAttributes)series.Points[pointIndex]).Label;
        }

        /// <summary>
        /// Groups the scorecard series of a chart area by their group name.
        /// </summary>
        /// <param name="chartAreaName">Name of the chart area.</param>
        /// <param name="seriesCollection">All series of the chart.</param>
        /// <returns>The series groups.</returns>
        private List<List<Series>> GetGroupedSeriesByName(string chartAreaName, SeriesCollection seriesCollection)
        {
            List<string> groupNames = new List<string>();
            List<List<Series>> seriesGroups = new List<List<Series>>();
            foreach (Series series in seriesCollection)
            {
                // Only series of this chart type in the named area are grouped; other series in
                // the area are ignored.
                if (series.ChartArea == chartAreaName && series.ChartType == StringDecoder.Decode("ᒼᓌᓘᓛᓎᓌᓊᓛᓍ"))
                {
                    // A series without a group name is given a default one, written permanently,
                    // so all such series share a single group.
                    if (((DataPointAttributes)series)[StringDecoder.Decode("ᒰᓛᓘᓞᓙᒷᓊᓖᓎ")] == null)
                    {
                        ((DataPointAttributes)series)[StringDecoder.Decode("ᒰᓛᓘᓞᓙᒷᓊᓖᓎ")] = StringDecoder.Decode("ᒪ");
                    }

                    // groupNames and seriesGroups are parallel lists, a name's index being its
                    // group's index: series A, B and C with group names x, y and x give [[A, C],
                    // [B]].
                    if (!groupNames.Contains(((DataPointAttributes)series)[StringDecoder.Decode("ᒰᓛᓘᓞᓙᒷᓊᓖᓎ")]))
                    {
                        groupNames.Add(((DataPointAttributes)series)[StringDecoder.Decode("ᒰᓛᓘᓞᓙᒷᓊᓖᓎ")]);
                        seriesGroups.Add(new List<Series>());
                    }

                    seriesGroups[groupNames.IndexOf(((DataPointAttributes)series)[StringDecoder.Decode("ᒰᓛᓘᓞᓙᒷᓊᓖᓎ")])].Add(series);
                }
            }

            return seriesGroups;
        }

        /// <summary>
        /// Calculate max y value.
        /// </summary>
        /// <param name="atts">Attributes to sort.</param>
        /// <returns>Maximum y value.</returns>
        private double CalcFullScale(double[] atts)
        {
            // An empty array raises ArithmeticException instead of returning a value.
            if (atts.Length.Equals(0))
            {
                throw new ArithmeticException(StringDecoder.Decode("ᒪᓛᓛᓊᓢᒉᓑᓊᓜᒉᓗᓘᒉᓒᓝᓎᓖᓜᒕᒉᓊᓗᓍᒉᓝᓑᓎᓛᓎᓏᓘᓛᓎᒉᓌᓊᓗᒉᓗᓘᓝᒉᓑᓊᓟᓎᒉᓊᒉᓖᓊᓡᒉᓟᓊᓕᓞᓎ"));
            }

            // Starting from the first element keeps all-negative arrays correct: for -5 and -2 the
            // result is -2.
            double maxVal = atts[0];

            foreach (double value in atts)
            {
                double currentValue = value;
                if (currentValue > maxVal)
                {
                    maxVal = currentValue;
                }
            }

            return maxVal;
        }

        /// <summary>
        /// Gets the right brush (solid or gradient) for the given parameters
        /// </summary>
        /// <param name="rect">Bounding rectangle.</param>
        /// <param name="color1">Starting color.</param>
        /// <param name="color2">Ending color.</param>
        /// <param name="type">Gradient shading style.</param>
        /// <returns>Reference to the brush.</returns>
        private Brush GetBrush(RectangleF rect, Color color1, Color color2, GradientType type)
        {
            Brush brush = null;
            float gradientAngle = 0f;
            RectangleF extendedRect;

            // None returns a solid brush in the first colour; the second colour plays no part.
            if (type == GradientType.None)
            {
                return new SolidBrush(color1);
            }
            else if (type == GradientType.LeftRight || type == GradientType.VerticalCenter)
            {
                gradientAngle = 0f;
            }
            else if (type == GradientType.TopBottom || type == GradientType.HorizontalCenter)
            {
                gradientAngle = 90f;
            }
            else if (type == GradientType.DiagonalLeft)
            {
                // Diagonal angles come from the rectangle's proportions, atan(width / height) in
                // degrees: a 100 by 100 cell gives 45 for DiagonalLeft and 135 for DiagonalRight.
                gradientAngle = (float)(Math.Atan(rect.Width / rect.Height) * 180 / Math.PI);
            }
            else if (type == GradientType.DiagonalRight)
            {
                gradientAngle = (float)(180 - Math.Atan(rect.Width / rect.Height) * 180 / Math.PI);
            }

            if (type == GradientType.TopBottom 
                || type == GradientType.LeftRight 
                || type == GradientType.DiagonalLeft 
                || type == GradientType.DiagonalRight 
                || type == GradientType.HorizontalCenter 
                || type == GradientType.VerticalCenter)
            {
                extendedRect = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height);
                // For center gradients, mirror a half-size gradient
                if (type == GradientType.HorizontalCenter)
                {
                    // The centre types build the gradient over half the rectangle and tile it with
                    // flipping, so the second half mirrors the first.
                    extendedRect.Height = extendedRect.Height / 2;
                    brush = new LinearGradientBrush(extendedRect, color1, color2, gradientAngle);
                    ((LinearGradientBrush)brush).WrapMode = WrapMode.TileFlipX;
                }
                else if (type == GradientType.VerticalCenter)
                {
                    extendedRect.Width = extendedRect.Width / 2;
                    brush = new LinearGradientBrush(extendedRect, color1, color2, gradientAngle);
                    ((LinearGradientBrush)brush).WrapMode = WrapMode.TileFlipX;
                }
                else
                {
                    brush = new LinearGradientBrush(rect, color1, color2, gradientAngle);
                }

                return brush;
            }
            else
            {
                // Any other gradient type becomes a path gradient with the first colour at the
                // rectangle's centre and the second around its border.
                GraphicsPath path = new GraphicsPath();
                path.AddRectangle(rect);
                brush = new PathGradientBrush(path);
                ((PathGradientBrush)brush).CenterColor = color1;
                Color[] surroundcolors = new Color[] { color2 };
                ((PathGradientBrush)brush).SurroundColors = surroundcolors;

                // dispose of path as path brush is copy
                if (path != null)
                {
                    path.Dispose();
                }

                return brush;
            }
        }

        /// <summary>
        /// Parses a comma separated alpha, red, green, blue string into a color.
        /// </summary>
        /// <param name="s">Color text to parse.</param>
        /// <returns>Reference to the general color.</returns>
        private Color ExtractColor(string s)
        {
            // A null input falls back to a default colour string, so attributes that were never
            // set still parse.
            if (s == null)
            {
                s = StringDecoder.Decode("ᒛᒞᒞᒕᒉᒙᒕᒉᒙᒕᒉᒙ");
            }
            // Extract components
            System.Text.RegularExpressions.Regex reColor = new System.Text.RegularExpressions.Regex(StringDecoder.Decode("ᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒᒕᒉᒑᓅᓍᒓᒒ"));
            // The four captured groups are read as alpha, red, green and blue. Text with no match
            // throws at matColor[0], and a component outside 0 to 255 makes Color.FromArgb throw.
            System.Text.RegularExpressions.MatchCollection matColor = reColor.Matches(s);
            int alpha = Convert.ToInt32(matColor[0].Groups[1].Value);
            int red = Convert.ToInt32(matColor[0].Groups[2].Value);
            int green = Convert.ToInt32(matColor[0].Groups[3].Value);
            int blue = Convert.ToInt32(matColor[0].Groups[4].Value);

            // Create color object
            return Color.FromArgb(alpha, red, green, blue);
        }

        /// <summary>
        /// Returns a new Font in the label's family, shrunk in 0.2-point steps until the measured
        /// label fits strictly inside the rectangle, but not below 3 points. It is built from
        /// family and size only, so style such as bold is dropped, and the caller must dispose it.
        /// </summary>
        private Font GetFont(ChartGraphics graph, Series series, int pointIndex, RectangleF rect)
        {
            string labelText = ((DataPointAttributes)series.Points[pointIndex]).Label;
            // prepare control rectangle
            var controlArea = graph.MeasureString(labelText, ((DataPointAttributes)series.Points[pointIndex]).Font);
            float fontSize = ((DataPointAttributes)series.Points[pointIndex]).Font.Size;

            // draw using maximum font size smaller than the bounding rectangle
            while (!(controlArea.Height < rect.Height && controlArea.Width < rect.Width))
            {
                // don't let the font get shrunk below 3
                if (fontSize <= 3f)
                {
                    // At or below 3 points the shrinking stops and that size is returned even if
                    // the label still overflows.
                    return new Font(((DataPointAttributes)series.Points[pointIndex]).Font.FontFamily, fontSize);
                }

                // A 10-point label that first fits at 8.6 returns after seven steps of 0.2.
                fontSize -= 0.2f;
                using (Font measureFont = new Font(((DataPointAttributes)series.Points[pointIndex]).Font.FontFamily, fontSize))
                    controlArea = graph.MeasureString(labelText, measureFont);
                if (controlArea.Height < rect.Height && controlArea.Width < rect.Width)
                {
                    return new Font(((DataPointAttributes)series.Points[pointIndex]).Font.FontFamily, fontSize);
                }
            }

            // Reached only when the label already fits at its original size, giving a fresh font
            // of that size.
            return new Font(((DataPointAttributes)series.Points[pointIndex]).Font.FontFamily, fontSize);
        }

        /// <summary>
        /// Checks whether a group is collapsed and gives all its series the same state.
        /// </summary>
        /// <param name="seriesInGroup">Series of the group.</param>
        /// <returns>True if any series of the group is collapsed.</returns>
        private bool IsGroupCollapsed(List<Series> seriesInGroup)
        {
            // One collapsed series collapses the whole group, and the loop below writes the result
            // to every series, so a mixed group becomes fully collapsed.
            bool collapsed = false;
            foreach (Series currentSeries in seriesInGroup)
            {
                if (((DataPointAttributes)currentSeries)[StringDecoder.Decode("ᒬᓘᓕᓕᓊᓙᓜᓎᓍ")] == StringDecoder.Decode("ᒽᓛᓞᓎ"))
                {
                    collapsed = true;
                }
            }

            foreach (Series currentSeries in seriesInGroup)
            {
                ((DataPointAttributes)currentSeries)[StringDecoder.Decode("ᒬᓘᓕᓕᓊᓙᓜᓎᓍ")] = collapsed ? StringDecoder.Decode("ᒽᓛᓞᓎ") : StringDecoder.Decode("ᒯᓊᓕᓜᓎ");
            }

            return collapsed;
        }

        /// <summary>
        /// Gets the marker position depending on its position
        /// </summary>
        /// <param name="graph">The ChartGraphics instance to use.</param>
        /// <param name="series">The series in use.</param> 
        /// <param name="pointIndex">The index of the current point.</param>
        /// <param name="chartRegionRect">The rectangle to position the marker inside.</param>
        /// <returns>The default PointF for the LabelPosition</returns>
        private PointF GetMarkerPosition(ChartGraphics graph, Series series, int pointIndex, RectangleF chartRegionRect)
        {
            PointF labelPosition = new PointF();
            // The label is measured with the point's current font, so a font GetFont set
            // beforehand changes the offsets.
            var labelSize = graph.MeasureString(((DataPointAttributes)series.Points[pointIndex]).Label, ((DataPointAttributes)series.Points[pointIndex]).Font);
            string key;

            // The point's label style wins over the series'; with neither set, or a style missing
            // from the table, the result is the default point (0, 0).
            if ((key = ((DataPointAttributes)series.Points[pointIndex])[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] ?? ((DataPointAttributes)series)[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")]) != null)
            {
                // The style-to-index table is built on first use and cached in
                // LookupTables.LabelStyleIndex for later calls.
                if (LookupTables.LabelStyleIndex == null)
                {
                    Dictionary<string, int> valueDictionary = new Dictionary<string, int>(9);
                    valueDictionary.Add(StringDecoder.Decode("ᒬᓎᓗᓝᓎᓛ"), 0);
                    valueDictionary.Add(StringDecoder.Decode("ᒵᓎᓏᓝ"), 1);
                    valueDictionary.Add(StringDecoder.Decode("ᒻᓒᓐᓑᓝ"), 2);
                    valueDictionary.Add(StringDecoder.Decode("ᒫᓘᓝᓝᓘᓖ"), 3);
                    valueDictionary.Add(StringDecoder.Decode("ᒫᓘᓝᓝᓘᓖᒵᓎᓏᓝ"), 4);
                    valueDictionary.Add(StringDecoder.Decode("ᒫᓘᓝᓝᓘᓖᒻᓒᓐᓑᓝ"), 5);
                    valueDictionary.Add(StringDecoder.Decode("ᒽᓘᓙᒵᓎᓏᓝ"), 6);
                    valueDictionary.Add(StringDecoder.Decode("ᒽᓘᓙᒻᓒᓐᓑᓝ"), 7);
                    valueDictionary.Add(StringDecoder.Decode("ᒽᓘᓙ"), 8);
                    LookupTables.LabelStyleIndex = valueDictionary;
                }

                int labelValue;
                if (LookupTables.LabelStyleIndex.TryGetValue(key, out labelValue))
                {
                    // Each case puts the label's centre so the label touches the matching edges:
                    // cases 1, 4 and 6 half a label width from the left, 2, 5 and 7 from the
                    // right, 3, 4 and 5 half a height above the bottom, 6, 7 and 8 below the top,
                    // and case 0 at the centre. A 20-wide label in a cell from x 100 to 200 gets x
                    // 110 on the left and 190 on the right.
                    switch (labelValue)
                    {
                        case 0:
                            labelPosition = graph.GetRelativePoint(new PointF(chartRegionRect.X + chartRegionRect.Width / 2, chartRegionRect.Y + chartRegionRect.Height / 2));
                            break;
                        case 1:
                            labelPosition = graph.GetRelativePoint(new PointF(chartRegionRect.X + labelSize.Width / 2, chartRegionRect.Y + chartRegionRect.Height / 2));
                            break;
                        case 2:
                            labelPosition = graph.GetRelativePoint(new PointF(chartRegionRect.X + chartRegionRect.Width - labelSize.Width / 2, chartRegionRect.Y + chartRegionRect.Height / 2));
                            break;
                        case 3:
                            labelPosition = graph.GetRelativePoint(new PointF(chartRegionRect.X + chartRegionRect.Width / 2, chartRegionRect.Y + chartRegionRect.Height - labelSize.Height / 2));
                            break;
                        case 4:
                            labelPosition = graph.GetRelativePoint(new PointF(chartRegionRect.X + labelSize.Width / 2, chartRegionRect.Y + chartRegionRect.Height - labelSize.Height / 2));
                            break;
                        case 5:
                            labelPosition = graph.GetRelativePoint(new PointF(chartRegionRect.X + chartRegionRect.Width - labelSize.Width / 2, chartRegionRect.Y + chartRegionRect.Height - labelSize.Height / 2));
                            break;
                        case 6:
                            labelPosition = graph.GetRelativePoint(new PointF(chartRegionRect.X + labelSize.Width / 2, chartRegionRect.Y + labelSize.Height / 2));
                            break;
                        case 7:
                            labelPosition = graph.GetRelativePoint(new PointF(chartRegionRect.X + chartRegionRect.Width - labelSize.Width / 2, chartRegionRect.Y + labelSize.Height / 2));
                            break;
                        case 8:
                            labelPosition = graph.GetRelativePoint(new PointF(chartRegionRect.X + chartRegionRect.Width / 2, chartRegionRect.Y + labelSize.Height / 2));
                            break;
                        default:
                            break;
                    }                
                }
            }

            return labelPosition;
        }

        /// <summary>
        /// Sets default values for the custom attributes that are missing.
        /// </summary>
        /// <param name="series">Series to normalize.</param>
        private void NormalizeSeriesAttributeOfNull(Series series)
        {
            // A label style that is missing, or equal to the literal compared here, is replaced
            // with the value GetMarkerPosition maps to the middle of the cell.
            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] == null 
                || ((DataPointAttributes)series)[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] == StringDecoder.Decode("ᒪᓞᓝᓘ"))
            {
                ((DataPointAttributes)series)[StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = StringDecoder.Decode("ᒬᓎᓗᓝᓎᓛ");
            }
            
            // Each block fills one attribute only when it is null, so values a user set, empty
            // strings included, are kept.
            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒵᓊᓋᓎᓕᓜᒪᓞᓝᓘᒯᓒᓝ")] == null)
            {
                ((DataPointAttributes)series)[StringDecoder.Decode("ᒵᓊᓋᓎᓕᓜᒪᓞᓝᓘᒯᓒᓝ")] = StringDecoder.Decode("ᒽᓛᓞᓎ");
            }
            
            // The default cell type is the literal DoStackedBar checks first, the one that draws
            // labels, markers or images.
            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓎᓕᓕᒽᓢᓙᓎ")] == null)
            {
                ((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓎᓕᓕᒽᓢᓙᓎ")] = StringDecoder.Decode("ᒫᓊᓜᓒᓌ");
            }
            
            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒵᓒᓗᓎᒽᓢᓙᓎ")] == null)
            {
                ((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒵᓒᓗᓎᒽᓢᓙᓎ")] = StringDecoder.Decode("ᒼᓘᓕᓒᓍ");
            }
            
            // Bullet band colours default to colour strings in the form ExtractColor parses; point
            // attributes still override them at draw time.
            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒚ")] == null)
            {
                ((DataPointAttributes)series)[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒚ")] = StringDecoder.Decode("ᒛᒞᒞᒕᒉᒚᒜᒟᒕᒉᒚᒟᒡᒕᒉᒚᒟᒙ");
            }
            
            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒛ")] == null)
            {
                ((DataPointAttributes)series)[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒛ")] = StringDecoder.Decode("ᒛᒛᒞᒕᒉᒛᒛᒝᒕᒉᒛᒜᒟᒕᒉᒛᒜᒛ");
            }

            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒜ")] == null)
            {
                ((DataPointAttributes)series)[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒬᓘᓕᓘᓛᒜ")] = StringDecoder.Decode("ᒛᒞᒞᒕᒉᒛᒙᒙᒕᒉᒛᒚᒟᒕᒉᒛᒙᒡ");
            }

            // Both band percentages get the same default, and the third band takes whatever the
            // first two leave.
            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒼᓝᓘᓙᒚ")] == null)
            {
                ((DataPointAttributes)series)[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒼᓝᓘᓙᒚ")] = StringDecoder.Decode("ᒜᒜ");
            }

            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒼᓝᓘᓙᒛ")] == null)
            {
                ((DataPointAttributes)series)[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒻᓊᓗᓐᓎᒼᓝᓘᓙᒛ")] = StringDecoder.Decode("ᒜᒜ");
            }

            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒰᓛᓊᓙᓑᒵᓊᓋᓎᓕᓜ")] == null)
            {
                ((DataPointAttributes)series)[StringDecoder.Decode("ᒫᓞᓕᓕᓎᓝᒰᓛᓊᓙᓑᒵᓊᓋᓎᓕᓜ")] = StringDecoder.Decode("ᒽᓛᓞᓎ");
            }

            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓎᓕᓎᓌᓝᓒᓘᓗ")] == null)
            {
                ((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓎᓕᓎᓌᓝᓒᓘᓗ")] = StringDecoder.Decode("ᒯᓊᓕᓜᓎ");
            }

            // Progress bar colours get series-level defaults here; DrawProgressBar still checks
            // the point's own values first.
            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒚ")] == null)
            {
                ((DataPointAttributes)series)[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒚ")] = StringDecoder.Decode("ᒛᒞᒞᒕᒉᒛᒚᒡᒕᒉᒛᒝᒠᒕᒉᒛᒚᒢ");
            }

            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒛ")] == null)
            {
                ((DataPointAttributes)series)[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒛ")] = StringDecoder.Decode("ᒛᒞᒞᒕᒉᒚᒠᒝᒕᒉᒛᒝᒠᒕᒉᒚᒡᒟ");
            }

            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒜ")] == null)
            {
                ((DataPointAttributes)series)[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒜ")] = StringDecoder.Decode("ᒛᒞᒞᒕᒉᒚᒜᒙᒕᒉᒛᒝᒡᒕᒉᒚᒞᒝ");
            }

            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒝ")] == null)
            {
                ((DataPointAttributes)series)[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒝ")] = StringDecoder.Decode("ᒛᒞᒞᒕᒉᒜᒝᒕᒉᒚᒠᒞᒕᒉᒟᒜ");
            }

            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒞ")] == null)
            {
                ((DataPointAttributes)series)[StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒬᓘᓕᓘᓛᒞ")] = StringDecoder.Decode("ᒛᒞᒞᒕᒉᒛᒠᒕᒉᒛᒙᒠᒕᒉᒞᒠ");
            }

            // The collapsible attribute defaults to the literal IsGroupCollapsed writes for an
            // expanded group, which differs from the one DoStackedBar checks, so no toggle is
            // drawn unless the series sets it.
            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒰᓛᓘᓞᓙᒬᓘᓕᓕᓊᓙᓜᓒᓋᓕᓎ")] == null)
            {
                ((DataPointAttributes)series)[StringDecoder.Decode("ᒰᓛᓘᓞᓙᒬᓘᓕᓕᓊᓙᓜᓒᓋᓕᓎ")] = StringDecoder.Decode("ᒯᓊᓕᓜᓎ");
            }

            // The title label style defaults to the value GetMarkerPosition maps to the middle of
            // the title cell.
            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒽᓒᓝᓕᓎᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] == null)
            {
                ((DataPointAttributes)series)[StringDecoder.Decode("ᒽᓒᓝᓕᓎᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")] = StringDecoder.Decode("ᒬᓎᓗᓝᓎᓛ");
            }

            // The icon offset default keeps DrawCollapseToggle's integer conversion supplied with
            // a set value.
            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓘᓕᓕᓊᓙᓜᓎᒲᓌᓘᓗᒸᓏᓏᓜᓎᓝ")] == null)
            {
                ((DataPointAttributes)series)[StringDecoder.Decode("ᒬᓘᓕᓕᓊᓙᓜᓎᒲᓌᓘᓗᒸᓏᓏᓜᓎᓝ")] = StringDecoder.Decode("ᒙ");
            }

            // The inset attribute read by every cell painter gets a default here, so their float
            // conversions read a set value.
            if (((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒹᓊᓍᓍᓒᓗᓐ")] == null)
            {
                ((DataPointAttributes)series)[StringDecoder.Decode("ᒼᓙᓎᓌᓒᓊᓕᒬᓎᓕᓕᒹᓊᓍᓍᓒᓗᓐ")] = StringDecoder.Decode("ᒚᒞ");
            }
        }
        #endregion
        #endregion
    }
}
