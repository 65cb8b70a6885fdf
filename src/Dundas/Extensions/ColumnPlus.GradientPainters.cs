/*
 * Paints one column data point in one of several decorative styles using GDI+ on a Dundas
 * ChartGraphics surface. Each method takes the column rectangle, the series, the point index and
 * the chart, and draws the fill itself. Every method first turns a negative-height rectangle into
 * an equal positive one. The outline-based styles then rotate their paths 180 degrees so that
 * details placed at the top edge land at the opposite edge. Colors come from the point's Color and
 * BackGradientEndColor, with fallbacks when the end color is empty, and each method disposes the
 * brushes, paths and matrices it created once drawing ends.
 */
using System;
using Dundas.Charting.WinControl.ChartTypes;
using System.Drawing;
using Dundas.Charting.WinControl;
using System.Drawing.Drawing2D;
using DataPointComparers;

namespace Dundas.Extensions
{
    public partial class ColumnPlus : IChartType
    {
        #region Private Methods

        /// <summary>
        /// Paints the main chart element.
        /// </summary>
        /// <param name="graph">Chart graphics object.</param>
        /// <param name="rectangle">Rectangle in which element is painted.</param>
        /// <param name="series">Series values.</param>
        /// <param name="pointIndex">Data point's index.</param>
        /// <param name="chart">Chart.</param>
        private void PaintSolidGradientColumn(ChartGraphics graph, RectangleF rectangle, Series series, int pointIndex, Chart chart)
        {
            // Records whether the rectangle arrived with a negative height, so the outline can be
            // flipped after the rectangle is normalized.
            bool negativeColumn = false;

            if (rectangle.Height < 0f)
            {
                negativeColumn = true;
                // Normalizes the rectangle while keeping the same screen area. For example, Y=200
                // and Height=-50 becomes Y=150 and Height=50.
                rectangle.Height = Math.Abs(rectangle.Height);
                rectangle.Y -= rectangle.Height;
            }
            Color column = series.Points[pointIndex].Color;
            Color backSecondary;

            // An empty end color falls back to the point color, which routes drawing into the
            // single-color branch below.
            if (series.Points[pointIndex].BackGradientEndColor.IsEmpty)
            {
                backSecondary = column;
            }
            else
            {
                backSecondary = series.Points[pointIndex].BackGradientEndColor;
            }
            RectangleF position = rectangle;
            GraphicsPath graphicsPath = new GraphicsPath();
            graphicsPath.AddPolygon(GetColumnOutline(position));
            LinearGradientBrush linearGradientBrush;
            // When the two colors match, a horizontal gradient runs from the point color to a
            // contrast-adjusted copy, so a single-color point still gets shading. Otherwise a
            // vertical gradient runs between the two configured colors.
            if (column.Equals(backSecondary))
            {
                linearGradientBrush = new LinearGradientBrush(position, column, AdjustColorContrast(backSecondary, 20), LinearGradientMode.Horizontal);
            }
            else
            {
                linearGradientBrush = new LinearGradientBrush(position, column, backSecondary, LinearGradientMode.Vertical);
            }
            if (negativeColumn == true)
            {
                // This constructor maps the rectangle onto the parallelogram given by its own
                // upper-left, upper-right and lower-left corners, so the matrix starts as the
                // identity. The 180-degree rotation about the rectangle's center then flips the
                // path in place, and it stays inside the brush rectangle.
                Matrix matrix = new Matrix(position, new PointF[3]
                {
                    new PointF(position.X, position.Y),
                    new PointF(position.X  +position.Width, position.Y),
                    new  PointF(position.X, position.Y + position.Height)
                });
                matrix.RotateAt(180f, new PointF(rectangle.X + position.Width / 2f, rectangle.Y + position.Height / 2f));
                graphicsPath.Transform(matrix);
                matrix.Dispose();
            }
            // Only the path is rotated, not the brush. For a negative column the gradient keeps
            // its direction while the outline is flipped.
            graph.FillPath(linearGradientBrush, graphicsPath);
            linearGradientBrush.Dispose();
            graphicsPath.Dispose();
        }

        private void PaintCylinderColumn(ChartGraphics graph, RectangleF rectangle, Series series, int pointIndex, Chart chart)
        {
            // Normalizes a negative height the same way as the other painters; there is no
            // separate flag in this method.
            if (rectangle.Height < 0f)
            {
                rectangle.Height = Math.Abs(rectangle.Height);
                rectangle.Y -= rectangle.Height;
                graph.Transform.RotateAt(180f, new PointF(rectangle.X + rectangle.Width / 2f, rectangle.Y + rectangle.Height / 2f));
            }
            // The left half is one unit wider than half the column, so it overlaps the right half
            // by one unit. The right half uses a brush whose start and end colors are both the
            // point color, giving a flat fill.
            RectangleF position = new RectangleF(rectangle.X, rectangle.Y, rectangle.Width / 2f + 1f, rectangle.Height);
            RectangleF position2 = new RectangleF(rectangle.X + rectangle.Width / 2f, rectangle.Y, rectangle.Width / 2f, rectangle.Height);
            Color column = series.Points[pointIndex].Color;
            Color backSecondary = series.Points[pointIndex].BackGradientEndColor;
            Color innerColor = column;
            // With no end color, the highlight color is derived from the point color. Bright
            // colors (R+G+B over 400, such as white at 765) are lightened by 100. Darker ones,
            // such as pure red at 255, are contrast-adjusted by 50.
            if (backSecondary.IsEmpty)
            {
                if (innerColor.R + innerColor.G + innerColor.B > 400)
                {
                    innerColor = LightenColor(innerColor, 100);
                }
                else
                {
                    innerColor = AdjustColorContrast(column, 50);
                    // If the contrast adjustment returned the same color, the highlight falls back
                    // to lightening by 50, so the highlight still differs from the base color.
                    if (innerColor.ToArgb() == column.ToArgb())
                    {
                        innerColor = LightenColor(innerColor, 50);
                    }
                }
            }
            else
            {
                innerColor = backSecondary;
            }
            LinearGradientBrush linearGradientBrush = new LinearGradientBrush(position, innerColor, column, LinearGradientMode.Horizontal);
            LinearGradientBrush linearGradientBrush2 = new LinearGradientBrush(position2, column, column, LinearGradientMode.Horizontal);
            graph.FillRectangle(linearGradientBrush, position);
            graph.FillRectangle(linearGradientBrush2, position2);
            // The ellipse spans from the column's midpoint to one column width beyond it. The
            // 90-to-270-degree arc is its left half, which fits exactly over the column's right
            // half.
            RectangleF rect = new RectangleF(rectangle.X + rectangle.Width / 2f, rectangle.Y, rectangle.Width, rectangle.Height);
            GraphicsPath graphicsPath = new GraphicsPath();
            graphicsPath.AddArc(rect, 90f, 180f);
            PathGradientBrush pathGradientBrush = new PathGradientBrush(graphicsPath);
            pathGradientBrush.CenterColor = innerColor;
            pathGradientBrush.SurroundColors = new Color[]
            {
                column
            };
            // The glow center is the ellipse center: the column's right edge at mid-height. The
            // highlight color fades toward the point color at the curved edge.
            pathGradientBrush.CenterPoint = new PointF(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height / 2f);
            graph.FillPath(pathGradientBrush, graphicsPath);
            pathGradientBrush.Dispose();
            graphicsPath.Dispose();
            linearGradientBrush.Dispose();
            linearGradientBrush2.Dispose();
        }

        private void PaintBandedColumn(ChartGraphics graph, RectangleF rectangle, Series series, int pointIndex, Chart chart)
        {
            // Set when the incoming height is negative. All three layers (body, band and cap) are
            // rotated with the same 180-degree flip.
            bool negativeColumn = false;

            if (rectangle.Height < 0f)
            {
                negativeColumn = true;
                rectangle.Height = Math.Abs(rectangle.Height);
                rectangle.Y -= rectangle.Height;
            }
            Color backSecondary = series.Points[pointIndex].BackGradientEndColor;
            if (series.Points[pointIndex].BackGradientEndColor.IsEmpty)
            {
                backSecondary = series.Points[pointIndex].Color;
            }
            Color backPrimary = series.Points[pointIndex].Color;
            // The body gradient runs left to right (angle 0) from a lightened copy of the point
            // color to a contrast-adjusted copy.
            LinearGradientBrush linearGradientBrush = new LinearGradientBrush(rectangle, LightenColor(backPrimary, 20), AdjustColorContrast(backPrimary, 35), 0f);
            GraphicsPath graphicsPath = new GraphicsPath();
            graphicsPath.AddPolygon(GetColumnOutline(rectangle));
            Matrix matrix;
            GraphicsPath bandPath;
            LinearGradientBrush bandBrush;
            Matrix bandMatrix;
            if (negativeColumn == true)
            {
                 // This matrix starts as the identity because the rectangle is mapped onto its own
                 // corners. The rotation about the column center moves the outline to the mirrored
                 // position.
                 matrix = new Matrix(rectangle, new PointF[3]
                {
                    new PointF(rectangle.X, rectangle.Y),
                    new PointF(rectangle.X + rectangle.Width, rectangle.Y),
                    new  PointF(rectangle.X, rectangle.Y + rectangle.Height)
                });
                matrix.RotateAt(180f, new PointF(rectangle.X + rectangle.Width / 2f, rectangle.Y + rectangle.Height / 2f));
                graphicsPath.Transform(matrix);
                matrix.Dispose();
            }
            // A Transparent point color skips both the body and the band; the cap below is
            // controlled by the end color instead.
            if (series.Points[pointIndex].Color != Color.Transparent)
            {
                graph.FillPath(linearGradientBrush, graphicsPath);
            }
            bandPath = new GraphicsPath();
            // The band is a 3-unit strip starting 15 units below the column's top, directly under
            // the 15-unit cap drawn later.
            bandPath.AddRectangle(new RectangleF(rectangle.X, rectangle.Y + 15f, rectangle.Width, 3f));
            bandBrush = new LinearGradientBrush(new RectangleF(rectangle.X, rectangle.Y + 15f, rectangle.Width, 3f), backPrimary, DarkenColor(backPrimary, 40), 0f);
            if (negativeColumn == true)
            {
                bandMatrix = new Matrix(rectangle, new PointF[3]
                {
                    new PointF(rectangle.X, rectangle.Y),
                    new PointF(rectangle.X + rectangle.Width, rectangle.Y),
                    new  PointF(rectangle.X, rectangle.Y + rectangle.Height)
                });
                bandMatrix.RotateAt(180f, new PointF(rectangle.X + rectangle.Width / 2f, rectangle.Y + rectangle.Height / 2f));
                bandPath.Transform(bandMatrix);
                bandMatrix.Dispose();
            }
           if (series.Points[pointIndex].Color != Color.Transparent)
            {
                graph.FillPath(bandBrush, bandPath);
            }
            // The cap covers the top 15 units and uses a 90-degree gradient between the end color
            // and a contrast-adjusted copy. An empty end color was already replaced by the point
            // color above.
            RectangleF r = new RectangleF(rectangle.X, rectangle.Y, rectangle.Width, 15f);
            GraphicsPath capPath = new GraphicsPath();
            capPath.AddPolygon(GetColumnOutline(r));
            LinearGradientBrush capBrush = new LinearGradientBrush(r, backSecondary, AdjustColorContrast(backSecondary, 20), 90f);
            if (negativeColumn == true)
            {
                // The cap is rotated about the whole column's center, not its own, so for a
                // negative column it moves to the opposite end instead of flipping in place.
                Matrix capMatrix = new Matrix(rectangle, new PointF[3]
                {
                    new PointF(rectangle.X, rectangle.Y),
                    new PointF(rectangle.X + rectangle.Width, rectangle.Y),
                    new  PointF(rectangle.X, rectangle.Y + rectangle.Height)
                });
                capMatrix.RotateAt(180f, new PointF(rectangle.X + rectangle.Width / 2f, rectangle.Y + rectangle.Height / 2f));
                capPath.Transform(capMatrix);
                capMatrix.Dispose();
            }
            // The cap is drawn after the body and band so it paints over them, and it is skipped
            // only when the end color is Transparent.
            if (series.Points[pointIndex].BackGradientEndColor != Color.Transparent)
            {
                graph.FillPath(capBrush, capPath);
            }
            capBrush.Dispose();
            capPath.Dispose();
            bandPath.Dispose();
            bandBrush.Dispose();
            linearGradientBrush.Dispose();
            graphicsPath.Dispose();
        }

        private void PaintThreeToneColumn(ChartGraphics graph, RectangleF rectangle, Series series, int pointIndex, Chart chart)
        {
            // Records a negative height before normalization so the outline can be flipped
            // afterwards.
            bool negativeColumn = false;
            if (rectangle.Height < 0f)
            {
                rectangle.Height = Math.Abs(rectangle.Height);
                rectangle.Y -= rectangle.Height;
                negativeColumn = true;
            }
            Color backColor = series.Points[pointIndex].Color;
            GraphicsPath graphicsPath = new GraphicsPath();
            graphicsPath.AddPolygon(GetColumnOutline(rectangle));
            if (negativeColumn)
            {
                Matrix matrix = new Matrix(rectangle, new PointF[]
                {
                    new PointF(rectangle.X, rectangle.Y),
                    new PointF(rectangle.X + rectangle.Width, rectangle.Y),
                    new PointF(rectangle.X, rectangle.Y + rectangle.Height)
                });
                matrix.RotateAt(180f, new PointF(rectangle.X + rectangle.Width / 2f, rectangle.Y + rectangle.Height / 2f));
                graphicsPath.Transform(matrix);
                matrix.Dispose();
            }
            // GetBrightness returns a value from 0 to 1. The right strip's darkening is
            // (int)(1/brightness) times 5 and times 20. For example, brightness 0.4 gives 1/0.4 =
            // 2.5, truncated to 2, so the amounts are 10 and 40.
            float brightness = backColor.GetBrightness();
            LinearGradientBrush linearGradientBrush = new LinearGradientBrush(rectangle, backColor, DarkenColorByAbs(backColor, 20), LinearGradientMode.Horizontal);
            LinearGradientBrush linearGradientBrush2 = new LinearGradientBrush(rectangle, backColor, LightenColor(backColor, 5), LinearGradientMode.Horizontal);
            LinearGradientBrush linearGradientBrush3 = new LinearGradientBrush(rectangle, DarkenColorByAbs(backColor, (int)(1f / brightness) * 5), DarkenColorByAbs(backColor, (int)(1f / brightness) * 20), LinearGradientMode.Horizontal);
            // The same outline is filled three times through different clips: the left 30% with a
            // darkening gradient, the region from 30% rightward with a slight lightening, and the
            // region from 70% rightward with the darkest gradient. Each clip is intersected with
            // the chart area.
            graph.SetClip(RectangleF.Intersect(GetChartArea(chart.ChartAreas[series.ChartArea], graph), new RectangleF(rectangle.X, rectangle.Y, rectangle.Width * 0.3f, rectangle.Height)));
            graph.FillPath(linearGradientBrush, graphicsPath);
            graph.ResetClip();
            graph.SetClip(RectangleF.Intersect(GetChartArea(chart.ChartAreas[series.ChartArea], graph), new RectangleF(rectangle.X + rectangle.Width * 0.3f, rectangle.Y, rectangle.Width * 0.7f, rectangle.Height)));
            graph.FillPath(linearGradientBrush2, graphicsPath);
            graph.ResetClip();
            // This strip overlaps the previous one from 70% onward and extends past the column;
            // the intersection and the outline bound it. Because it is painted last, its gradient
            // wins on the right side.
            graph.SetClip(RectangleF.Intersect(GetChartArea(chart.ChartAreas[series.ChartArea], graph), new RectangleF(rectangle.X + rectangle.Width * 0.7f, rectangle.Y, rectangle.Width, rectangle.Height)));
            graph.FillPath(linearGradientBrush3, graphicsPath);
            graph.ResetClip();
            graphicsPath.Dispose();
            linearGradientBrush3.Dispose();
            linearGradientBrush.Dispose();
            linearGradientBrush2.Dispose();
        }

        private void PaintRoundedTopColumn(ChartGraphics graph, RectangleF rectangle, Series series, int pointIndex, Chart chart)
        {
            // The negative flag is taken before the height is made positive, so the highlight's
            // rotation, center point and clip can switch sides later.
            bool negativeColumn = rectangle.Height < 0f;
            if (negativeColumn)
            {
                rectangle.Height = Math.Abs(rectangle.Height);
                rectangle.Y -= rectangle.Height;
            }
            Color innerColor, column;
            PointF[] pointFs;
            GraphicsPath graphicsPath, highlightPath;

            innerColor = series.Points[pointIndex].BackGradientEndColor;
            // With no end color, the highlight center defaults to white.
            if (series.Points[pointIndex].BackGradientEndColor == Color.Empty)
            {
                innerColor = Color.White;
            }
            column = series.Points[pointIndex].Color;
            RectangleF position = rectangle;
            graphicsPath = new GraphicsPath();
            graphicsPath.AddPolygon(GetColumnOutline(position));
            // The body gradient runs top to bottom (90 degrees) from a contrast-adjusted copy of
            // the point color to the point color itself.
            LinearGradientBrush linearGradientBrush = new LinearGradientBrush(position, AdjustColorContrast(column, 5), column, 90f);
            if (negativeColumn)
            {
                Matrix matrix = new Matrix(rectangle, new PointF[]
                {
                    new PointF(rectangle.X, rectangle.Y),
                    new PointF(rectangle.X + rectangle.Width, rectangle.Y),
                    new PointF(rectangle.X, rectangle.Y + rectangle.Height)
                });
                matrix.RotateAt(180f, new PointF(rectangle.X + rectangle.Width / 2f, rectangle.Y + rectangle.Height / 2f));
                graphicsPath.Transform(matrix);
                matrix.Dispose();
            }
            if (series.Points[pointIndex].Color != Color.Transparent)
            {
                graph.FillPath(linearGradientBrush, graphicsPath);
            }
            highlightPath = new GraphicsPath();
            int offsetX = 1;
            int offsetY = 1;
            // The highlight polygon uses fixed offsets from a point one unit inside the column's
            // top-left corner, about 60 units wide and 125 tall. It does not scale with the
            // column, so the clip below trims it to the column width.
            float left = position.X + offsetX;
            float top = position.Y + offsetY;
            pointFs = new PointF[]
            {
                new PointF(left, top + 124.813f),
                new PointF(left, top + 124.813f),
                new PointF(left, top + 8.31f),
                new PointF(left, top + 2.784f),
                new PointF(left + 1.7357f, top),
                new PointF(left + 2.7357f, top),
                new PointF(left + 3.7357f, top),
                new PointF(left + 5.7357f, top),
                new PointF(left + 7.8956f, top),
                new PointF(left + 7.8956f, top),
                new PointF(left + 14.0555f, top),
                new PointF(left + 60.035f, top),
                new PointF(left + 60.035f, top + 0.091f),
                new PointF(left + 13.126f, top + 2.657f),
                new PointF(left + 10.464f, top + 4.34f),
                new PointF(left + 8.671f, top + 8.186f),
                new PointF(left + 4.209f, top + 15.062f),
                new PointF(left + 3.209f, top + 18.062f),
                new PointF(left, top + 124.813f)
            };
            highlightPath.AddPolygon(pointFs);
            if (negativeColumn)
            {
                Matrix matrix = new Matrix(rectangle, new PointF[]
                {
                    new PointF(rectangle.X, rectangle.Y),
                    new PointF(rectangle.X + rectangle.Width, rectangle.Y),
                    new PointF(rectangle.X, rectangle.Y + rectangle.Height)
                });

                matrix.RotateAt(180f, new PointF(rectangle.X + rectangle.Width / 2f, rectangle.Y + rectangle.Height / 2f));
                highlightPath.Transform(matrix);
                matrix.Dispose();
            }
            // The surround color matches the body gradient's starting color, so the highlight's
            // edge blends into the body.
            PathGradientBrush pathGradientBrush = new PathGradientBrush(highlightPath);
            pathGradientBrush.SurroundColors = new Color[]
            {
                AdjustColorContrast(column, 5)
            };
            pathGradientBrush.CenterColor = innerColor;
            // For a negative column the glow center moves to the bottom-right corner, matching the
            // rotated polygon. Otherwise it sits at the top-left corner.
            if (negativeColumn)
            {
                pathGradientBrush.CenterPoint = new PointF(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height);
            }
            else
            {
                pathGradientBrush.CenterPoint = new PointF(rectangle.X, rectangle.Y);
            }
            // SetSigmaBellShape with focus 0.5 makes the center color peak halfway between the
            // center point and the boundary, then fall off along a bell curve.
            pathGradientBrush.SetSigmaBellShape(0.5f);
            if (series.Points[pointIndex].Color != Color.Transparent)
            {
                if (negativeColumn)
                {
                    // The rotated highlight is clipped to a band starting at 25% of the width;
                    // intersecting with the chart area keeps it from spilling outside the plot.
                    graph.SetClip(RectangleF.Intersect(new RectangleF(position.X + position.Width * 0.25f, position.Y, position.Width * 0.9f, position.Height), GetChartArea(chart.ChartAreas[series.ChartArea], graph)));
                    graph.FillPath(pathGradientBrush, highlightPath);
                    graph.ResetClip();
                }
                else
                {
                    // The clip keeps the highlight within the left 90.5% of the column and inside
                    // the chart area.
                    graph.SetClip(RectangleF.Intersect(new RectangleF(position.X, position.Y, position.Width * 0.905f, position.Height), GetChartArea(chart.ChartAreas[series.ChartArea], graph)));
                    graph.FillPath(pathGradientBrush, highlightPath);
                    graph.ResetClip();
                }
            }
            graphicsPath.Dispose();
            highlightPath.Dispose();
            pathGradientBrush.Dispose();
            linearGradientBrush.Dispose();
        }

        private void PaintCenterGlowMarker(ChartGraphics graph, RectangleF rectangle, Series series, int pointIndex, Chart chart)
        {
            // Normalizes a negative height so the column rectangle can serve directly as the clip.
            if (rectangle.Height < 0f)
            {
                rectangle.Height = Math.Abs(rectangle.Height);
                rectangle.Y -= rectangle.Height;
            }
            Color innerColor, column;
            double centerX, centerY;
            RectangleF chartArea;
            GraphicsPath graphicsPath;
            PathGradientBrush pathGradientBrush;
            PointF centerPoint;

            // An empty end color makes the glow center white.
            innerColor = series.Points[pointIndex].BackGradientEndColor;
            if (series.Points[pointIndex].BackGradientEndColor.IsEmpty)
            {
                innerColor = Color.White;
            }
            column = series.Points[pointIndex].Color;
            // The glow center is given in data values and defaults to 0 on both axes when the
            // point has no matching custom attributes.
            centerX = 0.0;
            centerY = 0.0;
            if (series.Points[pointIndex][StringDecoder.Decode("ᒵᓒᓐᓑᓝᒼᓘᓞᓛᓌᓎᒹᓘᓜᓒᓝᓒᓘᓗᓂ")] != null)
            {
                centerY = Convert.ToDouble(series.Points[pointIndex][StringDecoder.Decode("ᒵᓒᓐᓑᓝᒼᓘᓞᓛᓌᓎᒹᓘᓜᓒᓝᓒᓘᓗᓂ")]);
            }
            if (series.Points[pointIndex][StringDecoder.Decode("ᒵᓒᓐᓑᓝᒼᓘᓞᓛᓌᓎᒹᓘᓜᓒᓝᓒᓘᓗᓁ")] != null)
            {
                centerX = Convert.ToDouble(series.Points[pointIndex][StringDecoder.Decode("ᒵᓒᓐᓑᓝᒼᓘᓞᓛᓌᓎᒹᓘᓜᓒᓝᓒᓘᓗᓁ")]);
            }
            // The gradient brush covers the whole chart area, not just the column. Every column
            // painted this way shows its own slice of one shared glow.
            chartArea = GetChartArea(chart.ChartAreas[series.ChartArea], graph);
            graphicsPath = new GraphicsPath();
            graphicsPath.AddRectangle(chartArea);
            pathGradientBrush = new PathGradientBrush(graphicsPath);
            // GetPositionFromAxis converts each data value to a relative chart position, and
            // GetAbsolutePoint then converts that to drawing coordinates. The conversion must run
            // in this order before the point becomes the brush center.
            centerY = (float)graph.GetPositionFromAxis(chart.ChartAreas[series.ChartArea].Name, AxisName.Y, centerY);
            centerX = (float)graph.GetPositionFromAxis(chart.ChartAreas[series.ChartArea].Name, AxisName.X, centerX);
            centerPoint = new PointF((float)centerX, (float)centerY);
            centerPoint = graph.GetAbsolutePoint(centerPoint);
            pathGradientBrush.CenterPoint = centerPoint;
            pathGradientBrush.CenterColor = innerColor;
            // The surround color is the point color forced to full opacity (alpha 255).
            pathGradientBrush.SurroundColors = new Color[]
            {
                Color.FromArgb(255, column.R, column.G, column.B)
            };
            // The clip limits the chart-wide fill to this column's rectangle.
            graph.SetClip(rectangle);
            graph.FillPath(pathGradientBrush, graphicsPath);
            graph.ResetClip();
            bool showCenter = false;
            // An optional boolean attribute controls a 2-by-2 black marker at the glow center.
            // Convert.ToBoolean accepts "True" or "False" text and throws for other text.
            if (series.Points[pointIndex][StringDecoder.Decode("ᒼᓑᓘᓠᒵᓒᓐᓑᓝᒼᓘᓞᓛᓌᓎ")] != null)
            {
                showCenter = Convert.ToBoolean(series.Points[pointIndex][StringDecoder.Decode("ᒼᓑᓘᓠᒵᓒᓐᓑᓝᒼᓘᓞᓛᓌᓎ")]);
            }
            if (showCenter)
            {
                graph.DrawRectangle(Pens.Black, centerPoint.X, centerPoint.Y, 2f, 2f);
            }
            pathGradientBrush.Dispose();
            graphicsPath.Dispose();
        }

        private void PaintRadialHighlight(ChartGraphics graph, RectangleF rectangle, Series series, int pointIndex, Chart chart)
        {
            // Normalizes a negative height; this style has no rotated parts, so no flag is kept.
            if (rectangle.Height < 0f)
            {
                rectangle.Height = Math.Abs(rectangle.Height);
                rectangle.Y -= rectangle.Height;
            }
            Color innerColor, column;
            GraphicsPath graphicsPath;
            RectangleF chartArea;
            LinearGradientBrush linearGradientBrush;
            GraphicsPath areaPath;
            PathGradientBrush pathGradientBrush;

            // An empty end color makes the highlight start white.
            innerColor = series.Points[pointIndex].BackGradientEndColor;
            if (series.Points[pointIndex].BackGradientEndColor.IsEmpty)
            {
                innerColor = Color.White;
            }
            column = series.Points[pointIndex].Color;
            graphicsPath = new GraphicsPath();
            graphicsPath.AddPolygon(GetColumnOutline(rectangle));
            chartArea = GetChartArea(chart.ChartAreas[series.ChartArea], graph);
            // The diagonal gradient spans the whole chart area, from the highlight color at the
            // top-left to the point color at the bottom-right. Clipping to the column makes
            // neighboring columns continue the same gradient.
            linearGradientBrush = new LinearGradientBrush(chartArea, innerColor, column, LinearGradientMode.ForwardDiagonal);
            // GammaCorrection makes the brush blend its colors with gamma correction.
            linearGradientBrush.GammaCorrection = true;
            graph.SetClip(rectangle);
            graph.FillRectangle(linearGradientBrush, chartArea);
            graph.ResetClip();
            areaPath = new GraphicsPath();
            areaPath.AddRectangle(chartArea);
            // The second layer is a semi-transparent (alpha 100) path gradient centered on the
            // chart area's top-left corner. It fades from translucent white to a translucent point
            // color over the column outline.
            pathGradientBrush = new PathGradientBrush(areaPath);
            pathGradientBrush.CenterPoint = new PointF(chartArea.X, chartArea.Y);
            pathGradientBrush.CenterColor = Color.FromArgb(100, 255, 255, 255);
            pathGradientBrush.SurroundColors = new Color[]
            {
                Color.FromArgb(100, column.R, column.G, column.B)
            };
            // Drawn after the diagonal fill so the translucent highlight overlays it, again
            // clipped to the column.
            graph.SetClip(rectangle);
            graph.FillPath(pathGradientBrush, graphicsPath);
            graph.ResetClip();
            pathGradientBrush.Dispose();
            graphicsPath.Dispose();
            areaPath.Dispose();
            linearGradientBrush.Dispose();
        }
        #endregion
    }
}
