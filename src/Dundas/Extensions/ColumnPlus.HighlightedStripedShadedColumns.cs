/*
 * Draws three custom column styles for one series point: a gradient column with a top highlight, a
 * striped column, and a flat column with shading bands. Each method builds fixed outlines as
 * GraphicsPath figures in design coordinates, then maps each path's bounding box onto the bar
 * rectangle with a Matrix built from three target corners, so only the outline's proportions
 * matter. Colours come from the point's Color or BackGradientEndColor, passed through the
 * DarkenColor, LightenColor and AdjustColorContrast helpers. The highlight and the shading bands
 * get a fixed height at the top of the bar and are mirrored when the height is not positive. The
 * striped style instead scales its stripes to the series maximum or minimum and clips them to the
 * bar.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;    

namespace Dundas.Extensions
{
    public partial class ColumnPlus : IChartType
    {
        // Draw gradient column with highlight
        private void DrawHighlightedColumn(ChartGraphics graph, RectangleF rect, Series series, int pointIndex, Chart chart)
        {

            // Create path for column
            GraphicsPath colPath = new GraphicsPath(FillMode.Alternate);
            // The Winding mode set here replaces the Alternate mode passed to the constructor.
            colPath.FillMode = FillMode.Winding;


            // This is a single closed outline with a rounded top made of two Beziers, straight
            // sides and a flat bottom. Its design coordinates fix only its shape, because the
            // matrix below rescales it.
            colPath.StartFigure();
            colPath.AddBezier(new PointF(121.803F, 417.67F), new PointF(127.963F, 417.67F), new PointF(170.73F, 417.67F), new PointF(177.352F, 417.67F));
            colPath.AddBezier(new PointF(177.352F, 417.67F), new PointF(183.973F, 417.67F), new PointF(185.056F, 421.672F), new PointF(185.056F, 426.789F));
            colPath.AddLine(new PointF(185.056F, 426.789F), new PointF(185.056F, 653.53F));
            colPath.AddLine(new PointF(185.056F, 653.53F), new PointF(113.908F, 653.53F));
            colPath.AddLine(new PointF(113.908F, 653.53F), new PointF(113.908F, 425.98F));
            colPath.AddBezier(new PointF(113.908F, 425.98F), new PointF(113.908F, 420.454F), new PointF(115.643F, 417.67F), new PointF(121.803F, 417.67F));
            colPath.CloseFigure();

            // Create shadow path
            GraphicsPath shadowPath = new GraphicsPath(FillMode.Alternate);
            shadowPath.FillMode = FillMode.Winding;
            shadowPath.StartFigure();
            // The highlight runs across the top under the rounded corners, and its lower edge
            // sweeps down from the right side (y about 441.8) to the left side (y about 475.2).
            shadowPath.AddBezier(new PointF(123.188F, 421.175F), new PointF(128.79F, 421.175F), new PointF(169.712F, 421.175F), new PointF(175.733F, 421.175F));
            shadowPath.AddBezier(new PointF(175.733F, 421.175F), new PointF(181.754F, 421.175F), new PointF(181.724F, 423.983F), new PointF(181.724F, 428.96F));
            shadowPath.AddLine(new PointF(181.724F, 428.96F), new PointF(181.723F, 441.769F));
            shadowPath.AddBezier(new PointF(181.723F, 441.769F), new PointF(158.582F, 443.081F), new PointF(137.616F, 447.512F), new PointF(117.022F, 475.182F));
            shadowPath.AddBezier(new PointF(117.022F, 475.182F), new PointF(117.022F, 464.067F), new PointF(117.023F, 443.842F), new PointF(117.023F, 428.173F));
            shadowPath.AddBezier(new PointF(117.023F, 428.173F), new PointF(117.023F, 422.798F), new PointF(117.587F, 421.175F), new PointF(123.188F, 421.175F));
            shadowPath.CloseFigure();

            // The bounds are about (113.908, 417.67) with size 71.148 × 235.86, and they are the
            // source rectangle that the matrix maps onto rect.
            RectangleF pathBounds = colPath.GetBounds();
            Matrix matrix;

            // The three points are the target upper-left, upper-right and lower-left corners, and
            // Matrix(RectangleF, PointF[]) maps the source rectangle onto them, scaling x and y
            // independently. Example: with rect (10, 20, 30, 100), the design corner (185.056,
            // 653.53) lands on (40, 120). A negative rect.Height puts the lower-left corner above
            // rect.Y, which flips the column vertically.
            PointF[] ltrb = {
				new PointF( rect.X, rect.Y ),
				new PointF( rect.X + rect.Width, rect.Y ),
				new PointF( rect.X, rect.Y + rect.Height )};


            matrix = new Matrix(pathBounds, ltrb);
            colPath.Transform(matrix);
            matrix.Dispose();

            // Change shadow path rectangle
            if (rect.Height > 0f)
            {

                // Positive values
                RectangleF shadowPathBounds = shadowPath.GetBounds();

                // The highlight is stretched to the full bar width but always spans 50 units below
                // rect.Y, whatever the bar's height.
                PointF[] ltrbShadow = {
					new PointF( rect.X, rect.Y ),
					new PointF( rect.X + rect.Width, rect.Y ),
					new PointF( rect.X, rect.Y + 50 )};

                matrix = new Matrix(shadowPathBounds, ltrbShadow);
            }
            else
            {

                // Negative values
                RectangleF shadowPathBounds = shadowPath.GetBounds();

                // This branch also takes a zero height. A lower-left corner at rect.Y - 50 mirrors
                // the highlight so that it extends toward smaller Y, the same direction as a
                // column with negative height.
                PointF[] ltrbShadow = {
					new PointF( rect.X, rect.Y ),
					new PointF( rect.X + rect.Width, rect.Y ),
					new PointF( rect.X, rect.Y - 50 )};

                matrix = new Matrix(shadowPathBounds, ltrbShadow);
            }

            shadowPath.Transform(matrix);
            matrix.Dispose();

            // Get shadow color
            Color shadowColor = series.Points[pointIndex].BackGradientEndColor;
            // An unset gradient end colour falls back to the point colour darkened by 20.
            if (series.Points[pointIndex].BackGradientEndColor == Color.Empty)
            {
                shadowColor = DarkenColor(series.Points[pointIndex].Color, 20);
            }


            // At a 90 degree angle the gradient runs top to bottom over the highlight's bounds,
            // fading from alpha 150 to fully transparent.
            LinearGradientBrush shadowBrush = new LinearGradientBrush(
                    shadowPath.GetBounds(),
                    Color.FromArgb(150, shadowColor),
                    Color.FromArgb(0, shadowColor),
                    90
                    );

            // At a 0 degree angle the body gradient runs left to right, from the point colour to
            // its contrast-adjusted variant.
            LinearGradientBrush fillBrush = new LinearGradientBrush(
                    colPath.GetBounds(),
                    series.Points[pointIndex].Color,
                    AdjustColorContrast(series.Points[pointIndex].Color, 25),
                    0f
                    );


            // Draw shadow shape
            graph.FillPath(fillBrush, colPath);
            // The body is filled first so that the translucent highlight lands on top; in the
            // reverse order the opaque body would cover it.
            graph.FillPath(shadowBrush, shadowPath);

            // Release resources
            fillBrush.Dispose();
            shadowBrush.Dispose();
            shadowPath.Dispose();
            colPath.Dispose();
        }



        // Draw striped column
        private void DrawStripedColumn(ChartGraphics graph, RectangleF rect, Series series, int pointIndex, Chart chart)
        {

            // Striped column path
            GraphicsPath colPath = new GraphicsPath(FillMode.Alternate);
            // This path keeps the Alternate mode and holds eight separate figures: diagonal bands
            // and corner triangles that slant from upper right to lower left. Together they span x
            // 715.017 to 785.982 and y 416.849 to 652.71.
            colPath.StartFigure();
            colPath.AddBezier(new PointF(722.912F, 416.849F), new PointF(716.753F, 416.849F), new PointF(715.017F, 419.633F), new PointF(715.017F, 425.159F));
            colPath.AddLine(new PointF(715.017F, 425.159F), new PointF(715.017F, 440.386F));
            colPath.AddLine(new PointF(715.017F, 440.386F), new PointF(738.554F, 416.849F));
            colPath.AddLine(new PointF(738.554F, 416.849F), new PointF(722.912F, 416.849F));
            colPath.CloseFigure();
            colPath.StartFigure();
            colPath.AddLine(new PointF(778.461F, 416.849F), new PointF(759.099F, 416.849F));
            colPath.AddLine(new PointF(759.099F, 416.849F), new PointF(715.017F, 460.55F));
            colPath.AddLine(new PointF(715.017F, 460.55F), new PointF(715.017F, 482.728F));
            colPath.AddLine(new PointF(715.017F, 482.728F), new PointF(780.71F, 417.035F));
            colPath.AddBezier(new PointF(780.71F, 417.035F), new PointF(780.042F, 416.913F), new PointF(779.296F, 416.849F), new PointF(778.461F, 416.849F));
            colPath.CloseFigure();
            colPath.StartFigure();
            colPath.AddLine(new PointF(785.982F, 652.71F), new PointF(774.831F, 652.71F));
            colPath.AddLine(new PointF(774.831F, 652.71F), new PointF(785.982F, 641.656F));
            colPath.AddLine(new PointF(785.982F, 641.656F), new PointF(785.982F, 652.71F));
            colPath.CloseFigure();
            colPath.StartFigure();
            colPath.AddLine(new PointF(785.982F, 516.029F), new PointF(715.017F, 586.38F));
            colPath.AddLine(new PointF(715.017F, 586.38F), new PointF(715.017F, 608.559F));
            colPath.AddLine(new PointF(715.017F, 608.559F), new PointF(785.982F, 537.593F));
            colPath.AddLine(new PointF(785.982F, 537.593F), new PointF(785.982F, 516.029F));
            colPath.CloseFigure();
            colPath.StartFigure();
            colPath.AddLine(new PointF(785.982F, 431.142F), new PointF(715.017F, 501.493F));
            colPath.AddLine(new PointF(715.017F, 501.493F), new PointF(715.017F, 523.671F));
            colPath.AddLine(new PointF(715.017F, 523.671F), new PointF(785.982F, 452.706F));
            colPath.AddLine(new PointF(785.982F, 452.706F), new PointF(785.982F, 431.142F));
            colPath.CloseFigure();
            colPath.StartFigure();
            colPath.AddLine(new PointF(785.982F, 599.314F), new PointF(732.12F, 652.71F));
            colPath.AddLine(new PointF(732.12F, 652.71F), new PointF(754.151F, 652.71F));
            colPath.AddLine(new PointF(754.151F, 652.71F), new PointF(785.982F, 620.878F));
            colPath.AddLine(new PointF(785.982F, 620.878F), new PointF(785.982F, 599.314F));
            colPath.CloseFigure();
            colPath.StartFigure();
            colPath.AddLine(new PointF(785.982F, 558.371F), new PointF(715.017F, 628.722F));
            colPath.AddLine(new PointF(715.017F, 628.722F), new PointF(715.017F, 650.9F));
            colPath.AddLine(new PointF(715.017F, 650.9F), new PointF(785.982F, 579.935F));
            colPath.AddLine(new PointF(785.982F, 579.935F), new PointF(785.982F, 558.371F));
            colPath.CloseFigure();
            colPath.StartFigure();
            colPath.AddLine(new PointF(785.982F, 473.483F), new PointF(715.017F, 543.835F));
            colPath.AddLine(new PointF(715.017F, 543.835F), new PointF(715.017F, 566.013F));
            colPath.AddLine(new PointF(715.017F, 566.013F), new PointF(785.982F, 495.047F));
            colPath.AddLine(new PointF(785.982F, 495.047F), new PointF(785.982F, 473.483F));
            colPath.CloseFigure();

            // Create shadow path
            GraphicsPath shadowPath = new GraphicsPath(FillMode.Alternate);
            // The backing shape is the same rounded outline used by the other styles, and it is
            // filled under the stripes.
            shadowPath.FillMode = FillMode.Winding;
            shadowPath.StartFigure();
            shadowPath.AddBezier(new PointF(723.151F, 416.849F), new PointF(729.311F, 416.849F), new PointF(772.078F, 416.849F), new PointF(778.699F, 416.849F));
            shadowPath.AddBezier(new PointF(778.699F, 416.849F), new PointF(785.321F, 416.849F), new PointF(786.404F, 420.852F), new PointF(786.404F, 425.969F));
            shadowPath.AddLine(new PointF(786.404F, 425.969F), new PointF(786.404F, 652.71F));
            shadowPath.AddLine(new PointF(786.404F, 652.71F), new PointF(715.255F, 652.71F));
            shadowPath.AddLine(new PointF(715.255F, 652.71F), new PointF(715.255F, 425.159F));
            shadowPath.AddBezier(new PointF(715.255F, 425.159F), new PointF(715.255F, 419.633F), new PointF(716.991F, 416.849F), new PointF(723.151F, 416.849F));
            shadowPath.CloseFigure();

            // Change column path rectangle    

            float top;
            // Both branches read YValues[0] of the point found by FindMaxValue or FindMinValue on
            // "Y", so the stripe scale is shared by every bar on the same side of zero.
            if (rect.Height > 0)
            {
                // Positive bars scale the stripe pattern to the series maximum, negative bars to
                // the series minimum, rather than to the bar's own height.
                top = (float)graph.GetPositionFromAxis(chart.ChartAreas[series.ChartArea].Name, AxisName.Y, series.Points.FindMaxValue("Y").YValues[0]);
            }
            else
            {
                top = (float)graph.GetPositionFromAxis(chart.ChartAreas[series.ChartArea].Name, AxisName.Y, series.Points.FindMinValue("Y").YValues[0]);
            }

            // The axis position of value 0 is the bar baseline, and it is paired with the extreme
            // value below.
            float bottom = (float)graph.GetPositionFromAxis(chart.ChartAreas[series.ChartArea].Name, AxisName.Y, 0);

            // X holds the baseline and Y the extreme value; both are vertical positions, so each
            // is converted as a Y coordinate, and point2.X - point2.Y is the absolute pixel height
            // of the maximum (point2.Y - point2.X that of the minimum).
            PointF point1 = new PointF(bottom, top);
            PointF point2 = new PointF(graph.GetAbsolutePoint(new PointF(0, point1.X)).Y, graph.GetAbsolutePoint(new PointF(0, point1.Y)).Y);


            RectangleF pathBounds;
            Matrix matrix;

            if (rect.Height > 0)
            {
                // Positive values
                pathBounds = colPath.GetBounds();
                // The one-pixel side and two-pixel top insets keep the stripes inside the rounded
                // backing shape. Height comes from the series extreme, so stripes run past shorter
                // bars and are cut off by the clip set below.
                PointF[] ltrb = {
					new PointF( rect.X+1, rect.Y+2 ),
					new PointF( rect.X + rect.Width-1, rect.Y+2 ),
					new PointF( rect.X+1, rect.Y + point2.X-point2.Y)};

                // Example: rect (50, 120, 40, 180), baseline 300 and maximum 100 give stripes over
                // x 51 to 89 and y 122 to 320. The 20 units past the bar's end at 300 are trimmed
                // by the clip.
                matrix = new Matrix(pathBounds, ltrb);
            }
            else
            {
                // Negative values
                if (rect.Height < 0)
                {
                    // Only a strictly negative height is normalised, by moving Y to the smaller
                    // edge and making Height positive. For example, Y 300 with Height -80 becomes
                    // Y 220 with Height 80. Every later use of rect (stripe and backing mapping,
                    // clip, brushes) sees this upright rectangle, so the striped style is not
                    // mirrored as the other two are.
                    rect.Height = Math.Abs(rect.Height);
                    rect.Y = rect.Y - rect.Height;
                }
                pathBounds = colPath.GetBounds();
                // Negative bars get no insets, and their stripe height is the distance from the
                // baseline down to the series minimum (point2.Y - point2.X). Example: baseline 300
                // and minimum 420 give a stripe span of 120 from rect.Y.
                PointF[] ltrb = {
					new PointF( rect.X, rect.Y ),
					new PointF( rect.X + rect.Width, rect.Y ),
					new PointF( rect.X, rect.Y + point2.Y - point2.X )};

                matrix = new Matrix(pathBounds, ltrb);
            }
            // The transform is applied only after the branch, so that both branches share one
            // Transform and Dispose.
            colPath.Transform(matrix);
            matrix.Dispose();

            // Change shadow path rectangle
            pathBounds = shadowPath.GetBounds();

            // The backing fills the bar rectangle exactly, without the stripes' insets.
            PointF[] ltrbShadow = {
				new PointF( rect.X, rect.Y ),
				new PointF( rect.X + rect.Width, rect.Y ),
				new PointF( rect.X, rect.Y + rect.Height )};


            matrix = new Matrix(pathBounds, ltrbShadow);
            shadowPath.Transform(matrix);
            matrix.Dispose();

            // The clip is the bar rectangle intersected with the chart area. It trims stripes
            // scaled to the series extreme back to this bar and keeps drawing inside the plot
            // area. It is released by ResetClip at the end.
            graph.SetClip(RectangleF.Intersect(rect, GetChartArea(chart.ChartAreas[series.ChartArea], graph)));
            // Apply series palette color
            chart.ApplyPaletteColors();

            LinearGradientBrush pipeBrush;

            // With no gradient end colour, the stripes shade from Color to Color darkened by 10.
            // Otherwise they shade from BackGradientEndColor to that colour darkened by 20. The
            // gradient spans rect rather than the stripe bounds, so the colours follow the visible
            // bar and not the longer clipped pattern.
            if (series.Points[pointIndex].BackGradientEndColor == Color.Empty)
            {
                pipeBrush = new LinearGradientBrush(
                     rect,
                     series.Points[pointIndex].Color,
                     DarkenColor(series.Points[pointIndex].Color, 10),
                     90
                     );

            }
            else
            {
                pipeBrush = new LinearGradientBrush(
                    rect,
                    series.Points[pointIndex].BackGradientEndColor,
                    DarkenColor(series.Points[pointIndex].BackGradientEndColor, 20),
                    90
                    );
            }

            // The backing always derives from the point's Color, shading from a contrast-adjusted
            // tone (30) at the top to a darkened tone (15) at the bottom.
            LinearGradientBrush shadowBrush = new LinearGradientBrush(
                rect,
                AdjustColorContrast(series.Points[pointIndex].Color, 30),
                DarkenColor(series.Points[pointIndex].Color, 15),
                90
                );

            // Draw striped gradient shape

            graph.FillPath(shadowBrush, shadowPath);
            // The stripes are drawn over the backing so that the backing shows between the bands.
            graph.FillPath(pipeBrush, colPath);

            // Release resources
            shadowPath.Dispose();
            colPath.Dispose();
            pipeBrush.Dispose();
            shadowBrush.Dispose();
            // ResetClip must stay after both FillPath calls, or the stripes would be drawn
            // unclipped.
            graph.ResetClip();
        }



        // Draw shaded column
        private void DrawShadedColumn(ChartGraphics graph, RectangleF rect, Series series, int pointIndex, Chart chart)
        {

            // Column path
            GraphicsPath colPath = new GraphicsPath(FillMode.Alternate);
            // This is the same rounded single-figure outline as the highlighted style, filled with
            // one solid colour.
            colPath.FillMode = FillMode.Winding;
            colPath.StartFigure();
            colPath.AddBezier(new PointF(460.772F, 416.888F), new PointF(466.932F, 416.888F), new PointF(509.699F, 416.888F), new PointF(516.321F, 416.888F));
            colPath.AddBezier(new PointF(516.321F, 416.888F), new PointF(522.942F, 416.888F), new PointF(524.025F, 420.891F), new PointF(524.025F, 426.008F));
            colPath.AddLine(new PointF(524.025F, 426.008F), new PointF(524.025F, 652.749F));
            colPath.AddLine(new PointF(524.025F, 652.749F), new PointF(452.877F, 652.749F));
            colPath.AddLine(new PointF(452.877F, 652.749F), new PointF(452.877F, 425.198F));
            colPath.AddBezier(new PointF(452.877F, 425.198F), new PointF(452.877F, 419.673F), new PointF(454.612F, 416.888F), new PointF(460.772F, 416.888F));
            colPath.CloseFigure();

            // Create shadow path
            GraphicsPath shadowPath = new GraphicsPath(FillMode.Alternate);
            // The shading has two Alternate-mode figures forming diagonal bands that slant down
            // from right to left. Their bounds are x 282.927 to 354.075 and y 418.524 to 473.381,
            // about 55 tall.
            shadowPath.StartFigure();
            shadowPath.AddBezier(new PointF(354.075F, 427.643F), new PointF(354.075F, 426.383F), new PointF(354.009F, 425.19F), new PointF(353.811F, 424.108F));
            shadowPath.AddLine(new PointF(353.811F, 424.108F), new PointF(282.927F, 463.226F));
            shadowPath.AddLine(new PointF(282.927F, 463.226F), new PointF(282.927F, 473.381F));
            shadowPath.AddLine(new PointF(282.927F, 473.381F), new PointF(354.075F, 432.925F));
            shadowPath.AddLine(new PointF(354.075F, 432.925F), new PointF(354.075F, 427.643F));
            shadowPath.CloseFigure();
            shadowPath.StartFigure();
            shadowPath.AddLine(new PointF(348.62F, 418.524F), new PointF(313.033F, 418.524F));
            shadowPath.AddLine(new PointF(313.033F, 418.524F), new PointF(282.927F, 435.583F));
            shadowPath.AddLine(new PointF(282.927F, 435.583F), new PointF(282.927F, 456.678F));
            shadowPath.AddLine(new PointF(282.927F, 456.678F), new PointF(348.62F, 418.524F));
            shadowPath.CloseFigure();


            Matrix matrix;


            // The bands span the full bar width and a fixed 55 units. A zero or negative height
            // takes the else branch, which mirrors them to extend toward smaller Y from rect.Y.
            if (rect.Height > 0)
            {
                // Positive values

                // Change shadow path rectangle 
                PointF[] ltrbShadow = {
					new PointF( rect.X, rect.Y ),
					new PointF( rect.X + rect.Width, rect.Y ),
					new PointF( rect.X, rect.Y + 55 )};

                RectangleF shadowPathBounds = shadowPath.GetBounds();
                matrix = new Matrix(shadowPathBounds, ltrbShadow);
            }
            else
            {
                // Negative values

                // Change shadow path rectangle 
                PointF[] ltrbShadow = {
					new PointF( rect.X, rect.Y ),
					new PointF( rect.X + rect.Width, rect.Y ),
					new PointF( rect.X, rect.Y - 55 )};

                RectangleF shadowPathBounds = shadowPath.GetBounds();
                matrix = new Matrix(shadowPathBounds, ltrbShadow);
            }
            // Only the shadow path is transformed with this matrix; the column path gets its own
            // mapping below.
            shadowPath.Transform(matrix);
            matrix.Dispose();

            // The column is mapped onto rect exactly, so a negative height flips it, as in the
            // highlighted style.
            PointF[] ltrb = {
				new PointF( rect.X, rect.Y ),
				new PointF( rect.X + rect.Width, rect.Y ),
				new PointF( rect.X, rect.Y + rect.Height )};

            RectangleF pathBounds = colPath.GetBounds();
            matrix = new Matrix(pathBounds, ltrb);
            colPath.Transform(matrix);
            matrix.Dispose();

            // Get shadow color
            Color shadowColor = series.Points[pointIndex].BackGradientEndColor;
            // An unset gradient end colour falls back to the point colour lightened by 15, so the
            // bands look lighter than the body.
            if (series.Points[pointIndex].BackGradientEndColor == Color.Empty)
            {
                shadowColor = LightenColor(series.Points[pointIndex].Color, 15);
            }


            // Create shadow brush
            LinearGradientBrush shadowBrush = new LinearGradientBrush(
                shadowPath.GetBounds(),
                Color.FromArgb(200, shadowColor),
                Color.FromArgb(0, shadowColor),
                90
                );

            // Create plain brush
            SolidBrush plainBrush = new SolidBrush(series.Points[pointIndex].Color);

            // The solid body goes down first, and the bands then fade from alpha 200 at their top
            // to transparent at their bottom over their own bounds.
            graph.FillPath(plainBrush, colPath);
            graph.FillPath(shadowBrush, shadowPath);

            // Release resources
            shadowBrush.Dispose();
            shadowPath.Dispose();
            colPath.Dispose();
            // The brushes and paths are released on every call, so nothing outlives the draw.
            plainBrush.Dispose();
        }
    }
}
