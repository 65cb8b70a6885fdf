/*
 * Draws a custom timeline chart type: each data point is a vertical stem rising from the Y=0 line
 * at its X value to a marker with a wrapped text label. When the point's single Y value is greater
 * than its X value, a horizontal bar also runs to that Y value read on the X axis. The chart calls
 * Paint, which clips to the area and hands each Timeline series in it to DrawOnChartArea. That
 * method sorts the points by X, wraps and measures each label, and picks a slot for it by checking
 * the rectangles already kept in placedLabels: the top, stacked under or over the previous label,
 * the bottom, or no label at all. The slot helpers compute positions, call PaintPoint to draw and
 * register a hot region, and then append the label rectangle so that later decisions see it.
 */
using System;
using System.Drawing;

using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;
using System.Collections.Generic;
using Dundas.Charting.Utilities;
using System.Drawing.Drawing2D;

namespace Dundas.Extensions
{
    /// <summary>
    /// Represents the Timeline Custom Chart Type
    /// </summary>
	public class Timeline : IChartType
    {
        #region IChartType Members

        /// <summary>
        /// Capability flags read by the chart engine: only RequireAxes is true, so the type is
        /// drawn against X and Y axes, and each point carries one Y value, which PaintPoint treats
        /// as the end of the point's span on the X axis.
        /// </summary>
        public bool ApplyPaletteColorsToPoints { get { return false; } }
        public bool CircularChartArea { get { return false; } }
        public bool DataPointsInLegend { get { return false; } }
        public bool ExtraYValuesConnectedToYAxis { get { return false; } }
        public bool HundredPercent { get { return false; } }
        public bool HundredPercentSupportNegative { get { return false; } }
        public bool RequireAxes { get { return true; } }
        public bool SecondYScale { get { return false; } }
        public int YValuesPerPoint { get { return 1; } }
        public bool SideBySideSeries { get { return false; } }
        public bool Stacked { get { return false; } }
        public bool StackSign { get { return false; } }
        public bool SupportLogarithmicAxes { get { return false; } }
        public bool SupportStackedGroups { get { return false; } }
        public bool SwitchValueAxes { get { return false; } }
        public bool ZeroCrossing { get { return false; } }
        /// <summary>
        /// Must equal the ChartType string that GetAffectedSeries compares against, or Paint finds
        /// no series to draw.
        /// </summary>
        public string Name { get { return "Timeline"; } }
        public Image GetImage(ChartTypeRegistry registry)
        {
            // A blank 29 x 29 placeholder: the icon's original GIF data was damaged (its colour table
            // ran 18 entries long and its picture data was cut short), so it could not be loaded.
            string base64String = "R0lGODdhHQAdAIAAAPj4+AAAACwAAAAAHQAdAID4+PgAAAACG4SPqcvtD6OctNqLs968+w+G4kiW5omm6spmBQA7";
            return this.Base64ToImage(base64String);
        }
        public LegendImageStyle GetLegendImageStyle(Series series)
        {
            return LegendImageStyle.Rectangle;
        }

        public double GetYValue(CommonElements common, ChartArea area, Series series, DataPoint point, int pointIndex, int yValueIndex)
        {
            // Returns the stored value unchanged; no stacking or percentage conversion applies
            // because those flags are false.
            return point.YValues[yValueIndex];
        }

        /// <summary>
        /// Left empty, so no marker positions are added for smart-label collision checks.
        /// </summary>
        public void AddSmartLabelMarkerPositions(CommonElements common, ChartArea area, Series series, System.Collections.ArrayList list)
        {
        }

        /// <summary>
        /// Absolute pixel rectangles of the labels placed so far for the series being drawn, in
        /// placement order. DrawOnChartArea clears it per series, so labels of different series do
        /// not avoid each other. The last entry is the anchor for stacking below or above, and
        /// GetIntersect scans all of them.
        /// </summary>
        private List<RectangleF> placedLabels = new List<RectangleF>();

        /// <summary>
        /// Paints every Timeline series of the chart area handed in, clipped to that area, whichever
        /// series the call was made for.
        /// </summary>
        public void Paint(Dundas.Charting.WinControl.ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw)
        {
            // Lines are drawn without smoothing while text stays anti-aliased; these settings
            // remain on the Graphics object after Paint returns.
            graph.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            graph.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            Chart chartObj = CustomChartTypeHelper.GetChart(common);
            foreach (ChartArea currentArea in chartObj.ChartAreas)
            {
                // Only the area passed in is handled; the loop just finds the matching ChartArea
                // object by name.
                if (currentArea.Name != area.Name) continue;
                RectangleF r = graph.GetAbsoluteRectangle(currentArea.Position.ToRectangleF());
                graph.SetClip(r);
                List<Series> seriesList = GetAffectedSeries(currentArea.Name, chartObj.Series);
                if (seriesList.Count > 0)
                {
                    // The first series' marker size is used for every series; e.g. MarkerSize 10
                    // moves the top down 5 px and shrinks the height by 10, leaving 5 px at each
                    // edge for markers placed in the top or bottom slot.
                    r.Y += seriesList[0].MarkerSize / 2f; // If the series markers are cut off y and height then center it
                    r.Height -= seriesList[0].MarkerSize;
                    foreach (Series series in seriesList)
                    {
                        DrawOnChartArea(graph, common, chartObj, series, r);
                    }
                }
                graph.ResetClip();
            }
        }



        private string LimitChar(string input, int limit)
        {
            // Example: limit 5 turns "abcdefgh" into "abcde...", so the result can be up to three
            // characters longer than limit.
            if (input.Length > limit)
            {
                return input.Substring(0, limit) + "...";
            }

            return input;
        }

        /// <summary>
        /// Truncates first, then breaks the text at the last space within each window of Threshold
        /// characters. Each outer step scans backward from index j over the previous Threshold
        /// characters. On finding a space, it moves the text before the space into Result with a
        /// newline, trims the rest (dropping the space) and restarts. A window with no space is
        /// passed over unbroken. Example with threshold 10: "hello world again" breaks at index 5,
        /// then "world again" breaks at index 5, giving "hello\nworld\nagain".
        /// </summary>
        private string AddWrapping(Dundas.Charting.WinControl.ChartGraphics chartGraph, Font f, string TextString, int char_limit, int Threshold)
        {
            TextString = LimitChar(TextString, char_limit);

            string Result = "";

            for (int j = Threshold; j < TextString.Length; j = j + Threshold)
            {
                for (int i = j; i > j - Threshold; i--)
                {
                    if (TextString[i].ToString().Equals(" "))
                    {
                        Result = Result + TextString.Substring(0, i) + '\n';
                        TextString = TextString.Remove(0, i);
                        TextString = TextString.Trim();
                        // Set to 0 so the loop increment brings j back to Threshold on the
                        // shortened string.
                        j = 0;
                        break;
                    }
                }
            }
            Result = Result + TextString;
            return Result;
        }

        private void DrawOnChartArea(Dundas.Charting.WinControl.ChartGraphics graph, CommonElements common, Chart chartObj, Series currSeries, RectangleF area)
        {
            // Sorting reorders the series' own Points collection; the placement below relies on
            // it, since each label is compared only with labels of points already handled to its
            // left.
            chartObj.DataManipulator.Sort(PointsSortOrder.Ascending, "X", currSeries);
            placedLabels.Clear();
            // Defaults 30 and 800 match the getters in TimelineCustomAttributes; a non-numeric
            // attribute value makes Convert.ToInt32 throw.
            int threshold = currSeries["TextWrapThreshold"] == null ? 30 : Convert.ToInt32(currSeries["TextWrapThreshold"]);
            int char_limit = currSeries["TextTruncateLength"] == null ? 800 : Convert.ToInt32(currSeries["TextTruncateLength"]);
            // Pixel point where Y=0 meets the X-axis minimum; only its Y is used, as the base of
            // the stems, the line between the two halves and the position of marker-only points.
            float zeroY = (float)graph.GetPositionFromAxis(chartObj.ChartAreas[currSeries.ChartArea].Name, AxisName.Y, 0);
            float ZeroX = (float)graph.GetPositionFromAxis(chartObj.ChartAreas[currSeries.ChartArea].Name, AxisName.X, chartObj.ChartAreas[currSeries.ChartArea].AxisX.Minimum);
            PointF zero = graph.GetAbsolutePoint(new PointF(ZeroX, zeroY));
            RectangleF aboveZeroArea = area;
            // Splits the area at the Y=0 line.
            aboveZeroArea.Height = zero.Y - aboveZeroArea.Y;
            RectangleF belowZeroArea = area;
            // Example: area Y=10, Height=200, zero at 110 gives an upper half spanning 10..110 and
            // a lower half spanning 110..210.
            belowZeroArea.Height -= (zero.Y - aboveZeroArea.Y);
            belowZeroArea.Y = aboveZeroArea.Y + aboveZeroArea.Height;

            // X value of the previous point, NaN before the first; numplotted is the point index
            // handed on to the hot region.
            double endpoint = double.NaN;
            int numplotted = 0;

            foreach (DataPoint point in currSeries.Points)
            {
                // Each label is wrapped and measured once, so every slot test below uses its final
                // height.
                string wrapped_label = AddWrapping(graph, point.Font, point.Label, char_limit, threshold);
                SizeF labelSize = graph.MeasureString(wrapped_label, point.Font);
                // Such a point gets only its marker on the zero line, with no label and no entry
                // in placedLabels.
                if (!double.IsNaN(endpoint) && point.XValue < endpoint) // Overlapping in X so it has to go to seperate regions
                {
                    PaintPoint(graph, common, currSeries, zero, point, "", new PointF(GetAbsoluteX(graph, currSeries.ChartArea, point), zero.Y), default(RectangleF), numplotted);
                    endpoint = point.XValue;
                    numplotted++;
                    continue;
                }

                // The first label always goes at the top of the upper half.
                if (placedLabels.Count == 0) // Plot it first
                {
                    PaintAboveZero(graph, common, currSeries, threshold, char_limit, zero, aboveZeroArea, point, wrapped_label, labelSize, numplotted);
                }
                else // Not overlapping in X, how is it comparing to the last  plot
                {
                    RectangleF lastRect = placedLabels[placedLabels.Count - 1];
                    // lastRect is the most recently placed label; this branch handles it touching
                    // the upper half.
                    if (aboveZeroArea.IntersectsWith(placedLabels[placedLabels.Count - 1])) // Overlap so find space
                    {
                        // The previous label ends left of this point's X, so the top slot is free
                        // again.
                        if (lastRect.X + lastRect.Width < GetAbsoluteX(graph, currSeries.ChartArea, point))
                        {
                            PaintAboveZero(graph, common, currSeries, threshold, char_limit, zero, aboveZeroArea, point, wrapped_label, labelSize, numplotted);
                            endpoint = point.XValue;
                            numplotted++;
                            continue;
                        }
                        else if (lastRect.Y + lastRect.Height + labelSize.Height < zero.Y)// Put below
                        {
                            PaintBelowZero(graph, common, currSeries, threshold, char_limit, zero, aboveZeroArea, point, wrapped_label, labelSize, numplotted);
                        }
                        else // There is no space above or below, look for a space in the areas up and down
                        {
                            // Neither upper option fits, so the lower half is tried: GetIntersect
                            // returns the placed label there reaching furthest right, or an empty
                            // rectangle when there is none.
                            RectangleF furthestBelow = GetIntersect(belowZeroArea);
                            if (furthestBelow.IsEmpty || furthestBelow.X + furthestBelow.Width < GetAbsoluteX(graph, currSeries.ChartArea, point))
                            {
                                PaintAtBottom(graph, common, currSeries, threshold, char_limit, zero, belowZeroArea, point, wrapped_label, labelSize, numplotted);
                                endpoint = point.XValue;
                                numplotted++;
                                continue;
                            }
                            else
                            {
                                // Last resort: the top slot if the upper label reaching furthest
                                // right ends before this point; otherwise only the marker is drawn
                                // on the zero line, without a label.
                                RectangleF furthestAbove = GetIntersect(aboveZeroArea);
                                if (furthestAbove.X + furthestAbove.Width < GetAbsoluteX(graph, currSeries.ChartArea, point))
                                {
                                    PaintAboveZero(graph, common, currSeries, threshold, char_limit, zero, aboveZeroArea, point, wrapped_label, labelSize, numplotted);
                                }
                                else
                                {
                                    PaintPoint(graph, common, currSeries, zero, point, "", new PointF(GetAbsoluteX(graph, currSeries.ChartArea, point), zero.Y), default(RectangleF), numplotted);
                                }
                            }

                        }
                    }
                    else // Not Overlapping in Y. Find space
                    {
                        // The bottom slot is free when the placed rectangle below zero that reaches
                        // furthest right ends before this point.
                        RectangleF furthestBelow = GetIntersect(belowZeroArea);
                        if (furthestBelow.IsEmpty || furthestBelow.X + furthestBelow.Width < GetAbsoluteX(graph, currSeries.ChartArea, point))
                        {
                            //Everything is empty so paint
                            PaintAtBottom(graph, common, currSeries, threshold, char_limit, zero, belowZeroArea, point, wrapped_label, labelSize, numplotted);
                            endpoint = point.XValue;
                            numplotted++;
                            continue;
                        }
                        else if (lastRect.Y - labelSize.Height > zero.Y + graph.MeasureString("A", chartObj.ChartAreas[currSeries.ChartArea].AxisX.LabelStyle.Font).Height) // Paint Above
                        {
                            JumpBackPaint(graph, common, currSeries, threshold, char_limit, zero, belowZeroArea, point, wrapped_label, labelSize, numplotted);
                        }
                        else
                        {
                            // Same fallback as in the upper-half branch.
                            RectangleF furthestAbove = GetIntersect(aboveZeroArea);
                            if (furthestAbove.X + furthestAbove.Width < GetAbsoluteX(graph, currSeries.ChartArea, point))
                            {
                                PaintAboveZero(graph, common, currSeries, threshold, char_limit, zero, aboveZeroArea, point, wrapped_label, labelSize, numplotted);
                            }
                            else
                            {

                                PaintPoint(graph, common, currSeries, zero, point, "", new PointF(GetAbsoluteX(graph, currSeries.ChartArea, point), zero.Y), default(RectangleF), numplotted);
                            }
                        }
                    }
                }
                // Reached by every path without its own continue, so endpoint and the index
                // advance once per point.
                endpoint = point.XValue;
                numplotted++;
            }
        }

        private void PaintAtBottom(ChartGraphics graph, CommonElements common, Series series, int threshold, int charlimit, PointF zero, RectangleF r, DataPoint point, string label, SizeF labelSize, int index)
        {
            // The marker sits on the bottom edge of the lower half, and the label rectangle is
            // placed just above it, ending at that edge.
            PointF noWrap = new PointF(GetAbsoluteX(graph, series.ChartArea, point), r.Y + r.Height);
            RectangleF noWrapLabel = new RectangleF();
            noWrapLabel.X = noWrap.X;
            noWrapLabel.Y = noWrap.Y - labelSize.Height;
            noWrapLabel.Height = labelSize.Height;
            noWrapLabel.Width = labelSize.Width;

            PaintPoint(graph, common, series, zero, point, label, noWrap, noWrapLabel, index);

            placedLabels.Add(noWrapLabel);
        }

        private void PaintAboveZero(ChartGraphics graph, CommonElements common, Series series, int threshold, int charlimit, PointF zero, RectangleF r, DataPoint point, string label, SizeF labelSize, int index)
        {
            // The marker sits at the top edge of r, and the label hangs down from it, starting at
            // the marker's X and extending right.
            PointF noWrap = new PointF(GetAbsoluteX(graph, series.ChartArea, point), r.Y);
            RectangleF noWrapLabel = new RectangleF();
            noWrapLabel.X = noWrap.X;
            noWrapLabel.Y = noWrap.Y;
            noWrapLabel.Height = labelSize.Height;
            noWrapLabel.Width = labelSize.Width;

            PaintPoint(graph, common, series, zero, point, label, noWrap, noWrapLabel, index);

            placedLabels.Add(noWrapLabel);
        }

        private void PaintBelowZero(ChartGraphics graph, CommonElements common, Series series, int threshold, int charlimit, PointF zero, RectangleF r, DataPoint point, string label, SizeF labelSize, int index)
        {
            RectangleF lastRect = placedLabels[placedLabels.Count - 1];
            // The marker goes at the bottom of the previous label and the new label starts there,
            // so the two stack with no gap.
            PointF noWrap = new PointF(GetAbsoluteX(graph, series.ChartArea, point), lastRect.Height + lastRect.Y);
            RectangleF noWrapLabel = new RectangleF();
            noWrapLabel.X = noWrap.X;
            noWrapLabel.Y = noWrap.Y;
            noWrapLabel.Height = labelSize.Height;
            noWrapLabel.Width = labelSize.Width;

            PaintPoint(graph, common, series, zero, point, label, noWrap, noWrapLabel, index);

            placedLabels.Add(noWrapLabel);
        }

        private void JumpBackPaint(ChartGraphics graph, CommonElements common, Series series, int threshold, int charlimit, PointF zero, RectangleF r, DataPoint point, string label, SizeF labelSize, int index)
        {
            RectangleF lastRect = placedLabels[placedLabels.Count - 1];
            // The marker is lifted by this label's height above the previous label, so the new
            // label ends exactly at the previous label's top.
            PointF noWrap = new PointF(GetAbsoluteX(graph, series.ChartArea, point), lastRect.Y - labelSize.Height);
            RectangleF noWrapLabel = new RectangleF();
            noWrapLabel.X = noWrap.X;
            noWrapLabel.Y = noWrap.Y;
            noWrapLabel.Height = labelSize.Height;
            noWrapLabel.Width = labelSize.Width;

            PaintPoint(graph, common, series, zero, point, label, noWrap, noWrapLabel, index);

            placedLabels.Add(noWrapLabel);

        }

        /// <summary>
        /// Draws one point as a stem, an optional span bar, a marker and a label, then registers a
        /// hot region for hit testing. When noWrap.Y equals zero.Y, as for marker-only points, the
        /// stem has zero length.
        /// </summary>
        private void PaintPoint(ChartGraphics graph, CommonElements common, Series series, PointF zero, DataPoint point, string label, PointF noWrap, RectangleF noWrapLabel, int index)
        {
            Pen zeroPen = new Pen(point.Color);
            zeroPen.Width = point.BorderWidth;

            // NotSet maps to DashStyle.Custom; other values are converted by name, which relies on
            // each ChartDashStyle name also existing in DashStyle, otherwise Enum.Parse throws
            // ArgumentException.
            if (point.BorderStyle == ChartDashStyle.NotSet)
            {
                zeroPen.DashStyle = DashStyle.Custom;
            }
            else
            {
                zeroPen.DashStyle = (System.Drawing.Drawing2D.DashStyle)System.Enum.Parse(typeof(System.Drawing.Drawing2D.DashStyle), point.BorderStyle.ToString());
            }

            graph.DrawLine(zeroPen, new PointF(noWrap.X, zero.Y), new PointF(noWrap.X, noWrap.Y));

            // If we wrote above the zero we might have to draw the connection to X
            if (point.YValues[0] > point.XValue && noWrap.Y != zero.Y)
            {
                // The span bar runs from the marker to the X position of the point's Y value, in
                // BackGradientEndColor, or black if that is unset, and ends in a vertical tick;
                // e.g. BorderWidth 2 gives a tick from 4 px below to 4 px above the bar.
                var xConn = new Pen((point.BackGradientEndColor.IsEmpty ? Color.Black : point.BackGradientEndColor), point.BorderWidth);
                PointF XPoint = new PointF(GetAbsoluteEndX(graph, series.ChartArea, point), noWrap.Y);

                graph.DrawLine(xConn, new PointF(noWrap.X, noWrap.Y), XPoint);
                graph.DrawLine(xConn, XPoint.X, XPoint.Y + (point.BorderWidth * 2), XPoint.X, XPoint.Y - (point.BorderWidth * 2));
                xConn.Dispose();
            }

            // The marker is drawn after the lines so it covers their ends.
            CustomChartTypeHelper.DrawMarkerAbs(graph, noWrap, point.MarkerStyle, point.MarkerSize, point.MarkerColor, point.MarkerBorderColor, point.MarkerBorderWidth, point.MarkerImage, point.MarkerImageTranspColor, series.ShadowOffset, series.ShadowColor, default(RectangleF), true);
            using (SolidBrush labelBrush = new SolidBrush(point.FontColor))
                graph.DrawString(label, point.Font, labelBrush, noWrapLabel, StringFormat.GenericDefault);

            float[] coords;
            GetCoordinate(graph, noWrapLabel, out coords);

            GraphicsPath gdp = new GraphicsPath();

            // Marker-only points pass default(RectangleF), so they get a square hot region of
            // BorderWidth side centred on the marker instead; e.g. width 4 around (100, 50) covers
            // 98..102 by 48..52.
            if (!noWrapLabel.IsEmpty)
            {
                gdp.AddRectangle(noWrapLabel);
            }
            else
            {
                SizeF borderSize = new SizeF(point.BorderWidth, point.BorderWidth);
                noWrapLabel = new RectangleF(noWrap.X - (borderSize.Height / 2), noWrap.Y - (borderSize.Height / 2), borderSize.Height, borderSize.Height);
                gdp.AddRectangle(noWrapLabel);
                GetCoordinate(graph, noWrapLabel, out coords);
            }

            CustomChartTypeHelper.AddHotRegion(common.HotRegionsList, graph, gdp, false, coords, point, series.Name, index);

            zeroPen.Dispose();
            gdp.Dispose();
        }

        /// <summary>
        /// Packs the rectangle as left, top, bottom, right, the order passed on to AddHotRegion.
        /// </summary>
        private void GetCoordinate(ChartGraphics graph, RectangleF r, out float[] coords)
        {
            coords = new float[4] { r.X, r.Y, r.Y + r.Height, r.X + r.Width };
        }

        /// <summary>
        /// Decodes the string and loads it with GDI+; the stream is not disposed, because
        /// Image.FromStream needs its stream to stay open while the image is in use.
        /// </summary>
        public System.Drawing.Image Base64ToImage(string base64String)
        {
            // Convert Base64 String to byte[]
            byte[] imageBytes = Convert.FromBase64String(base64String);
            System.IO.MemoryStream ms = new System.IO.MemoryStream(imageBytes, 0,
              imageBytes.Length);

            // Convert byte[] to Image
            ms.Write(imageBytes, 0, imageBytes.Length);
            System.Drawing.Image image = Image.FromStream(ms, true);
            return image;
        }

        /// <summary>
        /// Keeps series whose ChartArea equals the given name and whose ChartType string is
        /// "Timeline", in collection order; an empty list makes Paint draw nothing for the area.
        /// </summary>
        public List<Series> GetAffectedSeries(string chartarea, SeriesCollection series)
        {
            List<Series> ret = new List<Series>();
            foreach (Series s in series)
            {
                if (chartarea == s.ChartArea)
                {
                    if (s.ChartType == "Timeline")
                        ret.Add(s);
                }
            }
            return ret;
        }

        /// <summary>
        /// Reads the point's single Y value on the X axis, giving the pixel X where its span bar
        /// ends.
        /// </summary>
        private float GetAbsoluteEndX(ChartGraphics graph, string chartArea, DataPoint point)
        {
            float resultXVal = (float)graph.GetPositionFromAxis(chartArea, AxisName.X, point.YValues[0]);
            return graph.GetAbsolutePoint(new PointF(resultXVal, 0)).X;
        }

        /// <summary>
        /// Converts the point's X value to an absolute pixel X, the column for its stem, its marker
        /// and its label's left edge.
        /// </summary>
        private float GetAbsoluteX(ChartGraphics graph, string chartArea, DataPoint point)
        {
            float resultXVal = (float)graph.GetPositionFromAxis(chartArea, AxisName.X, point.XValue);
            return graph.GetAbsolutePoint(new PointF(resultXVal, 0)).X;
        }

        /// <summary>
        /// Among placed labels touching the area, returns the one whose right edge lies furthest
        /// right (the first one on ties), or an empty RectangleF when none touch, which callers
        /// test with IsEmpty.
        /// </summary>
        private RectangleF GetIntersect(RectangleF area)
        {
            RectangleF lastRect = new RectangleF();
            double lastMax = double.MinValue;
            foreach (RectangleF r in placedLabels)
            {
                if (r.X + r.Width > lastMax && r.IntersectsWith(area))
                {
                    lastRect = r;
                    lastMax = r.X + r.Width;

                }
            }
            return lastRect;
        }

        #endregion
    }
}
