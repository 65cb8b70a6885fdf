/*
 * Lays out two bar-chart areas of a Dundas chart side by side so that paired series form a
 * back-to-back bar chart sharing one category axis. The left area's value axis is reversed so its
 * bars grow leftward. MakePairBarChart first checks that both series carry the same unique
 * category keys in the same order. It then fixes both areas' positions and value ranges, and
 * repeatedly renders the chart to a null stream while adjusting the two area widths until their
 * plot rectangles match within a pixel and fit inside the right margin. When AxisXLabels is set,
 * label widths are measured during a throwaway render and a gap of that width is left between the
 * areas; paint handlers then hide the right area's own category labels and redraw them in that
 * gap. CalculateChartArea supplies pixel plot rectangles for both the width search and the label
 * drawing, and fields carry the measured width and the saved font color between the method and the
 * handlers.
 */
using System;
using System.Drawing;
using System.IO;
using Dundas.Charting.WinControl;
using ChartTypes = Dundas.Charting.WinControl.ChartTypes;
using DataPointComparers;

namespace Dundas.Extensions
{
    public class PairBarChart
    {
        /// <summary>
        /// Widest measured category label in pixels, padding on both sides included; reset to zero
        /// before each measurement and read by the offset calculation and the label drawing.
        /// </summary>
        private float axisXLabelWidth;
        /// <summary>
        /// Area whose X-axis custom labels are measured and redrawn; it is set to the right area,
        /// and only when AxisXLabels is on.
        /// </summary>
        private ChartArea axisXLabelChartArea;
        /// <summary>
        /// Set true after validation in MakePairBarChart and false at its end; exposed through
        /// CalculationProgress.
        /// </summary>
        private bool calculationProgress;

        /// <summary>
        /// Margins are in chart-relative percent (0 to 100) because they are written straight into
        /// ChartArea.Position; each area's height is 100 minus the top and bottom margins.
        /// </summary>
        public float LeftMargin = 3;
        public float RightMargin = 3;
        public float TopMargin = 3;
        public float BottomMargin = 3;

        /// <summary>
        /// When true, a label column is left between the two areas, and the category labels are
        /// painted there by the paint handlers instead of by the axis.
        /// </summary>
        public bool AxisXLabels = true;
        public TextAlignment AxisXLabelsAlignment = TextAlignment.Right;
        /// <summary>
        /// Pixels added on each side of a measured label, also used as the gap between label text
        /// and the plot edge.
        /// </summary>
        public ushort AxisXLabelsPadding = 2;

        /// <summary>
        /// Hesaplamaların yapıldığını belirtir.
        /// </summary>
        public bool CalculationProgress
        {
            get
            {
                return calculationProgress;
            }
        }

        /// <summary>
        /// Throws ArgumentNullException for any null argument, and ChartLayoutException when the
        /// series differ in point count, contain duplicate keys, or list their keys in different
        /// orders. On success both series become Bar series in their areas, and the chart is laid
        /// out and, with AxisXLabels, hooked for custom label painting.
        /// </summary>
        public void MakePairBarChart(Chart chart, ChartArea leftChartArea, ChartArea rightChartArea, Series leftSeries, Series rightSeries)
        {
            if (chart == null)
            {
                throw new ArgumentNullException("chart");
            }
            if (leftChartArea == null)
            {
                throw new ArgumentNullException("leftChartArea");
            }
            if (rightChartArea == null)
            {
                throw new ArgumentNullException("rightChartArea");
            }
            if (leftSeries == null)
            {
                throw new ArgumentNullException("leftSeries");
            }
            if (rightSeries == null)
            {
                throw new ArgumentNullException("rightSeries");
            }
            if (leftSeries.Points.Count != rightSeries.Points.Count)
            {
                throw new ChartLayoutException("İşaretçi sayıları eşit değildir.");
            }
            if (!AreUnique(leftSeries) || !AreUnique(rightSeries))
            {
                throw new ChartLayoutException("Etiket değerleri aynı olmalı ve birden fazla kez geçmemelidir.");
            }
            // Keys are compared as axis labels when the left series qualifies, otherwise as XValue
            // strings; the right series is read the same way, so its own value type is not
            // consulted here.
            bool useAxisLabel = CanUseAxisLabels(leftSeries);
            for (int i = 0; i < leftSeries.Points.Count; i++)
            {
                string leftValue = !useAxisLabel ? leftSeries.Points[i].XValue.ToString() : leftSeries.Points[i].AxisLabel;
                string rightValue = !useAxisLabel ? rightSeries.Points[i].XValue.ToString() : rightSeries.Points[i].AxisLabel;
                if (leftValue != rightValue)
                {
                    throw new ChartLayoutException("Birleştirilecek serilerdeki etiket değerleri aynı dizi sırasına sahip olmlıdır.");
                }
            }
            calculationProgress = true;
            // The left area starts at 50 percent width, and the loop below moves the split.
            // Reversing its Y axis mirrors the right area's bars.
            leftChartArea.Position.Auto = false;
            leftChartArea.Position.X = LeftMargin;
            leftChartArea.Position.Y = TopMargin;
            leftChartArea.Position.Width = 50;
            leftChartArea.Position.Height = 100 - TopMargin - BottomMargin;
            leftChartArea.AxisY.Reverse = true;
            // Only the right area shows category labels; the left area takes the right area's
            // label font.
            leftChartArea.AxisX.LabelStyle.Enabled = false;
            leftChartArea.AxisX.MajorTickMark.Enabled = false;
            leftChartArea.AxisX.LabelsAutoFit = false;
            leftChartArea.AxisX.LabelStyle.Font = rightChartArea.AxisX.LabelStyle.Font;
            // Interval 1 places a label at every string or indexed category; 0 lets the chart
            // choose spacing for numeric X values.
            if (CanUseAxisLabels(leftSeries))
            {
                leftChartArea.AxisX.Interval = 1;
                rightChartArea.AxisX.Interval = 1;
            }
            else
            {
                leftChartArea.AxisX.Interval = 0;
                rightChartArea.AxisX.Interval = 0;
            }
            rightChartArea.Position.Auto = false;
            // The right area starts at the left area's right edge, so the two widths fill 100
            // percent before margins; the loop's overflow branch shrinks them to fit.
            rightChartArea.Position.X = leftChartArea.Position.X + leftChartArea.Position.Width;
            rightChartArea.Position.Y = TopMargin;
            rightChartArea.Position.Width = 50;
            rightChartArea.Position.Height = 100 - TopMargin - BottomMargin;
            rightChartArea.AxisX.MajorTickMark.Enabled = false;
            rightChartArea.AxisX.LabelStyle.Enabled = AxisXLabels;
            rightChartArea.AxisX.LabelsAutoFit = false;
            // Aligning the left area to the right one horizontally keeps both plot rectangles at
            // the same vertical position and height, so bar rows line up.
            leftChartArea.AlignWithChartArea = rightChartArea.Name;
            leftChartArea.AlignType = AreaAlignType.All;
            leftChartArea.AlignOrientation = AreaAlignOrientation.Horizontal;
            leftSeries.ChartArea = leftChartArea.Name;
            leftSeries.Type = SeriesChartType.Bar;
            rightSeries.ChartArea = rightChartArea.Name;
            rightSeries.Type = SeriesChartType.Bar;
            // Clearing fixed limits and recalculating lets each area compute its own automatic Y
            // range. Both areas are then set to the union, e.g. left 0..80 and right 0..120 give
            // 0..120 on both, so equal values draw equal bar lengths.
            chart.ResetAutoValues();
            leftChartArea.AxisX.Minimum = double.NaN;
            leftChartArea.AxisX.Maximum = double.NaN;
            rightChartArea.AxisX.Minimum = double.NaN;
            rightChartArea.AxisX.Maximum = double.NaN;
            leftChartArea.AxisY.Minimum = double.NaN;
            leftChartArea.AxisY.Maximum = double.NaN;
            rightChartArea.AxisY.Minimum = double.NaN;
            rightChartArea.AxisY.Maximum = double.NaN;
            leftChartArea.ReCalc();
            rightChartArea.ReCalc();
            double yMinimum = Math.Min(leftChartArea.AxisY.Minimum, rightChartArea.AxisY.Minimum);
            double yMaximum = Math.Max(leftChartArea.AxisY.Maximum, rightChartArea.AxisY.Maximum);
            leftChartArea.AxisY.Minimum = yMinimum;
            leftChartArea.AxisY.Maximum = yMaximum;
            rightChartArea.AxisY.Minimum = yMinimum;
            rightChartArea.AxisY.Maximum = yMaximum;
            // The larger of the two label intervals is applied to both Y axes so tick spacing
            // matches.
            double yInterval = Math.Max(leftChartArea.AxisY.LabelStyle.Interval, rightChartArea.AxisY.LabelStyle.Interval);
            leftChartArea.AxisY.Interval = yInterval;
            rightChartArea.AxisY.Interval = yInterval;
            axisXLabelWidth = 0;
            // For the measurement render, the handler is attached for one render to Stream.Null,
            // which runs painting without keeping output, and then detached.
            if (AxisXLabels)
            {
                axisXLabelChartArea = rightChartArea;
                chart.PrePaint += new PaintEventHandler(chart_MeasureLabelsPrePaint);
                chart.SaveAsImage(Stream.Null, ChartImageFormat.Png);
                chart.PrePaint -= new PaintEventHandler(chart_MeasureLabelsPrePaint);
            }
            // Each pass renders, compares the pixel widths of the two plots and moves the split by
            // widthStep percent; the step halves and flips sign when the comparison flips. Example
            // without labels: at 50/50 with the left wider and step 5, the split becomes 45/55; if
            // the right is then wider, the step becomes -2.5 and the split goes to 47.5/52.5.
            int loop = 0;
            float widthStep = 5;
            do
            {
                chart.SaveAsImage(Stream.Null, ChartImageFormat.Png);
                RectangleF leftArea = CalculateChartArea(chart, leftChartArea);
                RectangleF rightArea = CalculateChartArea(chart, rightChartArea);
                // Widths within one pixel count as balanced. The layout is then accepted only if
                // the right area, at its computed offset, ends before 100 minus RightMargin;
                // otherwise both areas shrink by the step, which first halves when the overshoot
                // is smaller than the step.
                if (Math.Abs(leftArea.Width - rightArea.Width) < 1)
                {
                    float leftX = 0;
                    float rightX = 0;
                    CalculateXOffset(chart, leftChartArea, rightChartArea, ref leftX, ref rightX);
                    if (rightX + rightChartArea.Position.Width + RightMargin >= 100)
                    {
                        if (rightX + rightChartArea.Position.Width + RightMargin < 100 + Math.Abs(widthStep))
                        {
                            widthStep = widthStep / 2;
                        }
                        leftChartArea.Position.Width = leftChartArea.Position.Width - Math.Abs(widthStep);
                        rightChartArea.Position.Width = rightChartArea.Position.Width - Math.Abs(widthStep);
                    }
                    else
                    {
                        break;
                    }
                }
                else if (leftArea.Width > rightArea.Width)
                {
                    if (widthStep < 0)
                    {
                        widthStep = widthStep / -2;
                    }
                    leftChartArea.Position.Width = leftChartArea.Position.Width - Math.Abs(widthStep);
                    rightChartArea.Position.Width = rightChartArea.Position.Width + Math.Abs(widthStep);
                }
                else
                {
                    if (widthStep >= 0)
                    {
                        widthStep = widthStep / -2;
                    }
                    leftChartArea.Position.Width = leftChartArea.Position.Width + Math.Abs(widthStep);
                    rightChartArea.Position.Width = rightChartArea.Position.Width - Math.Abs(widthStep);
                }
                // With labels, the step is recomputed from the remaining width difference on every
                // pass instead of following the halving sequence.
                if (AxisXLabels)
                {
                    double chartWidth = chart.Width;
                    widthStep = (float)(Math.Abs(leftChartArea.Position.Width - rightChartArea.Position.Width) / 2 / chartWidth * 100);
                }
                loop++;
            }
            while (loop <= 300);
            // Reached only after 301 passes without a break; a break leaves loop at 300 or less.
            if (loop > 300)
            {
                throw new Exception("Kanal etiketleri için en uygun kanal konumu hesaplaması maksimum deneme sayısını aştı. Elde edilen konum sonucu sapmalar içerebilir.");
            }
            // X positions are applied only after the width search; during the search, areas keep
            // their initial X and only the computed offset is tested.
            float leftChartXOffset = 0;
            float rightChartXOffset = 0;
            CalculateXOffset(chart, leftChartArea, rightChartArea, ref leftChartXOffset, ref rightChartXOffset);
            leftChartArea.Position.X = leftChartXOffset;
            rightChartArea.Position.X = rightChartXOffset;
            leftChartArea.AxisX.CustomLabels.Clear();
            leftChartArea.AxisY.CustomLabels.Clear();
            rightChartArea.AxisX.CustomLabels.Clear();
            rightChartArea.AxisY.CustomLabels.Clear();
            calculationProgress = false;
            // Removing before adding keeps repeated calls from subscribing the handlers twice,
            // because a new delegate over the same method and instance compares equal. When
            // AxisXLabels is off, the handlers stay removed.
            chart.PrePaint -= new PaintEventHandler(chart_PrePaint);
            chart.PostPaint -= new PaintEventHandler(chart_PostPaint);
            if (AxisXLabels)
            {
                chart.PrePaint += new PaintEventHandler(chart_PrePaint);
                chart.PostPaint += new PaintEventHandler(chart_PostPaint);
            }
        }

        /// <summary>
        /// Plot rectangles are converted to percent, and the gap between an area's position X and
        /// its plot X is that area's inner left margin. With labels, the right plot starts at the
        /// left plot's right edge plus the label column: a left plot ending at 48, a 4-point inner
        /// margin and an 8-percent column give 52. Without labels, the left area's inner right
        /// margin is also subtracted so that the two plots touch.
        /// </summary>
        private void CalculateXOffset(Chart chart, ChartArea leftChartArea, ChartArea rightChartArea, ref float leftOffset, ref float rightOffset)
        {
            RectangleF leftProxyChartArea = ToPercentageBase(chart, CalculateChartArea(chart, leftChartArea));
            RectangleF rightProxyChartArea = ToPercentageBase(chart, CalculateChartArea(chart, rightChartArea));
            if (AxisXLabels)
            {
                double chartWidth = chart.Width;
                float axisXLabelsWidthInPercentage = (float)(axisXLabelWidth / chartWidth * 100);
                leftOffset = LeftMargin;
                rightOffset = leftProxyChartArea.X + leftProxyChartArea.Width - (rightProxyChartArea.X - rightChartArea.Position.X) + axisXLabelsWidthInPercentage;
            }
            else
            {
                leftOffset = LeftMargin;
                rightOffset = leftChartArea.Position.X + leftChartArea.Position.Width - (rightProxyChartArea.X - rightChartArea.Position.X) - (leftChartArea.Position.X + leftChartArea.Position.Width - (leftProxyChartArea.X + leftProxyChartArea.Width));
            }
        }

        /// <summary>
        /// Returns false at the first repeated key; an empty series counts as unique. The
        /// label-or-XValue choice is made separately for each series here.
        /// </summary>
        private bool AreUnique(Series series)
        {
            bool useAxisLabel = CanUseAxisLabels(series);
            System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
            foreach (DataPoint point in series.Points)
            {
                string key = useAxisLabel ? point.AxisLabel : point.XValue.ToString();
                if (hashtable.ContainsKey(key))
                {
                    return false;
                }
                hashtable[key] = key;
            }
            return true;
        }

        /// <summary>
        /// Axis labels identify points when X values are strings, when points are indexed, or when
        /// every XValue is zero (also the case for an empty series); any nonzero XValue selects
        /// numeric keys.
        /// </summary>
        private bool CanUseAxisLabels(Series series)
        {
            if (series.XValueType == ChartValueTypes.String)
            {
                return true;
            }
            if (series.XValueIndexed)
            {
                return true;
            }
            foreach (DataPoint point in series.Points)
            {
                if (point.XValue != 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns an area's plot rectangle in chart pixels; callers render the chart first.
        /// Chart-type flags are gathered from every series assigned to the area, and if none needs
        /// axes, the area's own position is converted from percent instead. With switched value
        /// axes, as for bars, the Y axis gives the horizontal extent and the X axis the vertical
        /// one.
        /// </summary>
        private RectangleF CalculateChartArea(Chart chart, ChartArea area)
        {
            bool switchValueAxes = false;
            bool requireAxes = false;
            ChartTypes.ChartTypeRegistry registry = (ChartTypes.ChartTypeRegistry)chart.GetService(typeof(ChartTypes.ChartTypeRegistry));
            foreach (Series series in chart.Series)
            {
                if (chart.ChartAreas[series.ChartArea] == area)
                {
                    object chartType = registry.GetChartType(series.Type);
                    if (chartType != null)
                    {
                        if (((ChartTypes.IChartType)chartType).SwitchValueAxes)
                        {
                            switchValueAxes = true;
                        }
                        if (((ChartTypes.IChartType)chartType).RequireAxes)
                        {
                            requireAxes = true;
                        }
                    }
                }
            }
            RectangleF actualPosition = new RectangleF();
            if (requireAxes == false)
            {
                actualPosition = area.Position.ToRectangleF();
                return ConvertRelativeToAbsolute(chart, actualPosition);
            }
            if (switchValueAxes)
            {
                if (area.AxisY.View.IsZoomed == false)
                {
                    // A reversed Y axis puts Maximum at the left, so X starts there and the width
                    // runs to Minimum, keeping the width positive.
                    if (area.AxisY.Reverse)
                    {
                        actualPosition.X = (float)(area.AxisY.ValueToPixelPosition(area.AxisY.Maximum));
                        actualPosition.Width = (float)(area.AxisY.ValueToPixelPosition(area.AxisY.Minimum) - actualPosition.X);
                    }
                    else
                    {
                        actualPosition.X = (float)(area.AxisY.ValueToPixelPosition(area.AxisY.Minimum));
                        actualPosition.Width = (float)(area.AxisY.ValueToPixelPosition(area.AxisY.Maximum) - actualPosition.X);
                    }
                }
                else
                {
                    // Zoomed views use the visible range, inset by one pixel on each side.
                    actualPosition.X = (float)(area.AxisY.ValueToPixelPosition(area.AxisY.View.GetViewMinimum())) + 1;
                    actualPosition.Width = (float)(area.AxisY.ValueToPixelPosition(area.AxisY.View.GetViewMaximum()) - actualPosition.X - 2);
                }
                if (area.AxisX.View.IsZoomed == false)
                {
                    // Height is the pixel of Minimum minus the pixel of Maximum, so Maximum is
                    // taken as the top edge.
                    actualPosition.Y = (float)(area.AxisX.ValueToPixelPosition(area.AxisX.Maximum));
                    actualPosition.Height = (float)(area.AxisX.ValueToPixelPosition(area.AxisX.Minimum) - actualPosition.Y);
                }
                else
                {
                    actualPosition.Y = (float)(area.AxisX.ValueToPixelPosition(area.AxisX.View.GetViewMaximum())) + 1;
                    actualPosition.Height = (float)(area.AxisX.ValueToPixelPosition(area.AxisX.View.GetViewMinimum()) - actualPosition.Y) - 2;
                }
            }
            else
            {
                if (area.AxisX.View.IsZoomed == false)
                {
                    actualPosition.X = (float)(area.AxisX.ValueToPixelPosition(area.AxisX.Minimum));
                    actualPosition.Width = (float)(area.AxisX.ValueToPixelPosition(area.AxisX.Maximum) - actualPosition.X);
                }
                else
                {
                    actualPosition.X = (float)(area.AxisX.ValueToPixelPosition(area.AxisX.View.GetViewMinimum())) + 1;
                    actualPosition.Width = (float)(area.AxisX.ValueToPixelPosition(area.AxisX.View.GetViewMaximum()) - actualPosition.X - 2);
                }
                if (area.AxisY.View.IsZoomed == false)
                {
                    actualPosition.Y = (float)(area.AxisY.ValueToPixelPosition(area.AxisY.Maximum));
                    actualPosition.Height = (float)(area.AxisY.ValueToPixelPosition(area.AxisY.Minimum) - actualPosition.Y);
                }
                else
                {
                    actualPosition.Y = (float)(area.AxisY.ValueToPixelPosition(area.AxisY.View.GetViewMaximum())) + 1;
                    actualPosition.Height = (float)(area.AxisY.ValueToPixelPosition(area.AxisY.View.GetViewMinimum()) - actualPosition.Y) - 2;
                }
            }
            return actualPosition;
        }

        /// <summary>
        /// Converts position percentages to pixels, e.g. X 50 on an 800-pixel-wide chart gives 400.
        /// </summary>
        private RectangleF ConvertRelativeToAbsolute(Chart chart, RectangleF area)
        {
            area.X = area.X * chart.Width / 100;
            area.Y = area.Y * chart.Height / 100;
            area.Width = area.Width * chart.Width / 100;
            area.Height = area.Height * chart.Height / 100;
            return area;
        }

        /// <summary>
        /// Inverse of ConvertRelativeToAbsolute: pixels back to percent of chart width and height.
        /// </summary>
        private RectangleF ToPercentageBase(Chart chart, RectangleF area)
        {
            area.X = area.X / chart.Width * 100;
            area.Y = area.Y / chart.Height * 100;
            area.Width = area.Width / chart.Width * 100;
            area.Height = area.Height / chart.Height * 100;
            return area;
        }

        /// <summary>
        /// Label color saved by chart_PrePaint and restored by chart_PostPaint around each paint of
        /// the label area.
        /// </summary>
        private Color axisLabelForeColor = System.Drawing.Color.Empty;

        /// <summary>
        /// The sender check limits measurement to the ChartPicture paint event. The widest custom
        /// label plus padding on both sides is kept, e.g. 50 pixels of text with padding 2 gives
        /// 54.
        /// </summary>
        private void chart_MeasureLabelsPrePaint(object sender, ChartPaintEventArgs e)
        {
            if (sender is ChartPicture)
            {
                foreach (CustomLabel label in axisXLabelChartArea.AxisX.CustomLabels)
                {
                    SizeF size = e.ChartGraphics.Graphics.MeasureString(label.Text, axisXLabelChartArea.AxisX.LabelStyle.Font);
                    size.Width += AxisXLabelsPadding * 2;
                    axisXLabelWidth = Math.Max(axisXLabelWidth, size.Width);
                }
            }
        }

        /// <summary>
        /// Before the label area paints, its label color is saved and set to transparent, so the
        /// axis's own labels paint invisibly.
        /// </summary>
        private void chart_PrePaint(object sender, ChartPaintEventArgs e)
        {
            if (sender.Equals(axisXLabelChartArea))
            {
                axisLabelForeColor = axisXLabelChartArea.AxisX.LabelStyle.FontColor;
                axisXLabelChartArea.AxisX.LabelStyle.FontColor = System.Drawing.Color.Transparent;
            }
        }

        /// <summary>
        /// After the area paints, the color is restored and each non-blank label is drawn in the
        /// column left of the plot. Y is the pixel of the midpoint of the label's From..To range,
        /// moved up by half the text height to centre it.
        /// </summary>
        private void chart_PostPaint(object sender, ChartPaintEventArgs e)
        {
            if (sender.Equals(axisXLabelChartArea))
            {
                axisXLabelChartArea.AxisX.LabelStyle.FontColor = axisLabelForeColor;
                if (AxisXLabels)
                {
                    using (SolidBrush brush = new SolidBrush(axisXLabelChartArea.AxisX.LabelStyle.FontColor))
                    {
                        using (StringFormat drawFormat = new StringFormat())
                        {
                            // Clears the trailing-space flag.
                            drawFormat.FormatFlags = drawFormat.FormatFlags & ~StringFormatFlags.MeasureTrailingSpaces;
                            foreach (CustomLabel label in axisXLabelChartArea.AxisX.CustomLabels)
                            {
                                if (label.Text.Trim() != string.Empty)
                                {
                                    SizeF size = e.ChartGraphics.Graphics.MeasureString(label.Text, axisXLabelChartArea.AxisX.LabelStyle.Font);
                                    PointF point = PointF.Empty;
                                    point.Y = (float)(label.From + (label.To - label.From) / 2);
                                    point.Y = (float)(axisXLabelChartArea.AxisX.ValueToPixelPosition(point.Y)) - size.Height / 2;
                                    // X depends on alignment; with the plot's left edge at 400, a
                                    // 60-pixel column, 30-pixel text and padding 2, Center gives
                                    // 355, Left gives 342, and the default Right gives 368, ending
                                    // padding pixels before the plot.
                                    if (AxisXLabelsAlignment == TextAlignment.Center)
                                    {
                                        RectangleF axisArea = CalculateChartArea(e.Chart, axisXLabelChartArea);
                                        point.X = axisArea.X - axisXLabelWidth / 2 - size.Width / 2;
                                    }
                                    else if (AxisXLabelsAlignment == TextAlignment.Left)
                                    {
                                        RectangleF axisArea = CalculateChartArea(e.Chart, axisXLabelChartArea);
                                        point.X = axisArea.X - axisXLabelWidth + AxisXLabelsPadding;
                                    }
                                    else
                                    {
                                        point.X = CalculateChartArea(e.Chart, axisXLabelChartArea).X - size.Width - AxisXLabelsPadding;
                                    }
                                    e.ChartGraphics.DrawString(label.Text, axisXLabelChartArea.AxisX.LabelStyle.Font, brush, point, drawFormat);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
