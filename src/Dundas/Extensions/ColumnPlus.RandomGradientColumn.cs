/*
 * Fills one chart column with several layers of random-color gradients, shaped by a fixed vector
 * outline. PaintRandomGradientColumn builds a GraphicsPath from hard-coded Bezier curves and
 * straight segments in the path's own coordinate space. It stretches that path onto the column
 * rectangle pos, and turns it 180 degrees about the rectangle's centre when pos arrived with a
 * negative height. It then fills the same path again and again, a number of times drawn from
 * random.Next(10, 20). Each fill uses a new PathGradientBrush whose centre color and per-point
 * colors all come from the class-level random field. The path and every brush are created and
 * disposed inside the call, while graph, series and chart stay with the caller.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Extensions
{
    /// <summary>
    /// A chart type that renders colorful bars on the chart.
    /// 
    /// To do this, we use multi-colored brushes to fill in the bars.
    /// </summary>
    public partial class ColumnPlus : IChartType
    {
        /// <summary>
        /// Paints the column for the given point of series into pos, drawing only through graph.
        /// pos is a RectangleF struct passed by value, so the normalization below changes only this
        /// method's copy and never the caller's rectangle. Nothing is stored between calls, but
        /// every call advances the random field. The layer count and colors of a column therefore
        /// depend on how many values earlier calls have drawn.
        /// </summary>
        private void PaintRandomGradientColumn(ChartGraphics graph, RectangleF pos, Series series, int point, Chart chart)
        {
            // Records whether the incoming rectangle was upside down. The normalization that
            // follows erases the sign of the height, and the later 180-degree turn needs to know
            // it was there.
            bool inverted = false;
            // A negative height means the rectangle extends upward from pos.Y. A zero height is
            // not counted as inverted and passes through unchanged, which leaves a flat rectangle.
            if (pos.Height < 0)
            {
                // Set before the height is made positive, because after that step the sign that
                // marks an inverted column is gone.
                inverted = true;
                // Example: Y = 100 with Height = -40 becomes Height = 40 here, and the next step
                // moves Y to 60. The rectangle now spans 60 to 100, the same strip as before, but
                // with the positive size that the bounds-to-rectangle mapping below needs.
                pos.Height = Math.Abs(pos.Height);
                // Must run after the absolute value is taken. Subtracting the already-positive
                // height moves the top edge up to where the negative height pointed.
                pos.Y -= pos.Height;
            }
            Color pointColor = series.Points[point].Color;

            // Number of fill layers for this column. Under the usual System.Random contract the
            // upper bound is exclusive, which gives 10 to 19 layers. Each layer costs one brush,
            // one full array of point colors and one fill of the whole path, so this count sets
            // the drawing cost.
            int numberOfBrush = random.Next(10, 20);

            // The outline is built fresh on every call in a private coordinate space. Its numbers
            // matter only relative to one another, because the transform further down maps the
            // path's bounding box onto pos. Only the proportions of the shape reach the screen.
            GraphicsPath circular_path = new GraphicsPath();
            // Winding fill mode fills a pixel when the signed count of outline crossings around it
            // is nonzero. Overlapping figures that run the same way therefore add together instead
            // of cutting holes, as they would under Alternate. The same path, and so the same
            // rule, is used by FillPath below.
            circular_path.FillMode = FillMode.Winding;
            // Starts the first subpath. Within a figure, each segment begins where the previous
            // one ended, so the curves form one continuous outline. This figure is never closed
            // explicitly, and a fill treats an open figure as closed by joining its last point
            // back to its first.
            circular_path.StartFigure();
            // Each AddBezier stores a start point, two control points and an end point. The
            // control points only pull the curve, but they are stored in the path like any other
            // point and count toward PointCount. That count later sizes the surround-color array.
            circular_path.AddBezier(new PointF(32.6666679f, 63.7293243f), new PointF(32.44804f, 63.241333f), new PointF(32.24672f, 62.77999f), new PointF(32.092f, 62.368f));
            circular_path.AddBezier(new PointF(32.092f, 62.368f), new PointF(31f, 59.4666748f), new PointF(29.82267f, 57.30933f), new PointF(29.6653328f, 54.1466751f));
            circular_path.AddBezier(new PointF(29.6653328f, 54.1466751f), new PointF(29.4f, 48.78667f), new PointF(29.67333f, 43.337265f), new PointF(29.67333f, 37.9666748f));
            circular_path.AddBezier(new PointF(29.67333f, 37.9666748f), new PointF(29.67333f, 28f), new PointF(29.42267f, 14.962554f), new PointF(21.958652f, 7.4359975f));
            circular_path.AddBezier(new PointF(21.958652f, 7.4359975f), new PointF(19.496f, 4.9533353f), new PointF(14.09734f, 2.8786645f), new PointF(10.917366f, 4.77466f));
            circular_path.AddBezier(new PointF(10.917366f, 4.77466f), new PointF(7.534665f, 6.7906537f), new PointF(5.17867f, 9.343989f), new PointF(3.1226846f, 12.644f));
            circular_path.AddBezier(new PointF(3.1226846f, 12.644f), new PointF(2.24801f, 14.046738f), new PointF(1.69734716f, 15.2654f), new PointF(1.33333349f, 16.453335f));
            // Straight run along x = 1.33333349 from y 16.45 back to y 1.37. Straight segments
            // store only their two end points, so they add far fewer surround colors than a curve
            // of the same length.
            circular_path.AddLine(new PointF(1.33333349f, 16.453335f), new PointF(1.33333349f, 1.36801016f));
            // Horizontal run along y = 1.36801016, the smallest y this figure reaches. The last
            // straight segment of the figure returns to this same y.
            circular_path.AddLine(new PointF(1.33333349f, 1.36801016f), new PointF(25.8839989f, 1.36801016f));
            circular_path.AddBezier(new PointF(25.8839989f, 1.36801016f), new PointF(25.8867f, 1.48800981f), new PointF(25.885334f, 1.60934377f), new PointF(25.892f, 1.72933769f));
            circular_path.AddBezier(new PointF(25.892f, 1.72933769f), new PointF(26.378735f, 1.62668f), new PointF(27.082737f, 1.9093647f), new PointF(27.569334f, 1.8053627f));
            circular_path.AddBezier(new PointF(27.569334f, 1.8053627f), new PointF(27.384f, 3.02936f), new PointF(27.589397f, 4.359987f), new PointF(28.501339f, 5.20932055f));
            circular_path.AddBezier(new PointF(28.501339f, 5.20932055f), new PointF(28.617332f, 5.017331f), new PointF(28.72f, 4.682678f), new PointF(28.861343f, 4.5039983f));
            circular_path.AddBezier(new PointF(28.861343f, 4.5039983f), new PointF(29.894674f, 7.37335f), new PointF(28.897305f, 10.801339f), new PointF(29.59201f, 13.7386341f));
            circular_path.AddBezier(new PointF(29.59201f, 13.7386341f), new PointF(30.389307f, 12.032f), new PointF(29.745382f, 9.84932709f), new PointF(30.324f, 8.026665f));
            circular_path.AddBezier(new PointF(30.324f, 8.026665f), new PointF(31.173334f, 11.336f), new PointF(30.645313f, 15.3253355f), new PointF(31.201336f, 18.7333336f));
            circular_path.AddBezier(new PointF(31.201336f, 18.7333336f), new PointF(33.387993f, 15.6507063f), new PointF(30.865397f, 9.910644f), new PointF(30.805319f, 6.51733f));
            circular_path.AddBezier(new PointF(30.805319f, 6.51733f), new PointF(29.922674f, 6.389342f), new PointF(28.571993f, 4.357359f), new PointF(28.84266f, 3.2320325f));
            circular_path.AddBezier(new PointF(28.84266f, 3.2320325f), new PointF(29.3134f, 1.27466f), new PointF(30.53867f, 3.0360072f), new PointF(30.318716f, 4.390687f));
            circular_path.AddBezier(new PointF(30.318716f, 4.390687f), new PointF(32.40399f, 2.1746478f), new PointF(29.146664f, 2.3079784f), new PointF(28.02539f, 1.36801016f));
            // Ends at (32.6666679, 1.36801016), while the figure began at (32.6666679,
            // 63.7293243). Because the figure stays open, filling adds the straight closing edge
            // along x = 32.6666679 between those two points.
            circular_path.AddLine(new PointF(28.02539f, 1.36801016f), new PointF(32.6666679f, 1.36801016f));
            // Second open figure. It starts on x = 32.6666679 at y 90.3227 and ends on the same
            // vertical at y 68.41066, so its implied closing edge again runs straight along that
            // line.
            circular_path.StartFigure();
            circular_path.AddBezier(new PointF(32.6666679f, 90.3227f), new PointF(30.98f, 87.5840073f), new PointF(28.3946653f, 84.981339f), new PointF(27.8347f, 82.15199f));
            circular_path.AddBezier(new PointF(27.8347f, 82.15199f), new PointF(26.726673f, 76.53867f), new PointF(28.02799f, 70.494675f), new PointF(26.95199f, 64.85466f));
            circular_path.AddBezier(new PointF(26.95199f, 64.85466f), new PointF(26.023985f, 59.985306f), new PointF(25.258652f, 53.514698f), new PointF(22.317326f, 49.3454f));
            circular_path.AddBezier(new PointF(22.317326f, 49.3454f), new PointF(20.864f, 47.28533f), new PointF(18.908f, 45.568f), new PointF(17.60401f, 43.254658f));
            circular_path.AddBezier(new PointF(17.60401f, 43.254658f), new PointF(16.342663f, 41.016f), new PointF(16.0387f, 38.2774f), new PointF(14.8892632f, 35.894653f));
            circular_path.AddBezier(new PointF(14.8892632f, 35.894653f), new PointF(12.465332f, 30.85864f), new PointF(10.14136f, 33.95599f), new PointF(8.50000286f, 37.664f));
            circular_path.AddBezier(new PointF(8.50000286f, 37.664f), new PointF(6.853353f, 41.38f), new PointF(7.16267929f, 45.014656f), new PointF(5.02669239f, 48.264f));
            circular_path.AddBezier(new PointF(5.02669239f, 48.264f), new PointF(3.780032f, 50.15736f), new PointF(2.357341f, 52.169334f), new PointF(1.33333313f, 54.305332f));
            // Vertical run on x = 1.33333313 from y 54.31 up to 28.44. Several figures use
            // straight runs at x of about 1.3333 or 32.6667. These lie just inside the 0-to-34
            // frame figure added later.
            circular_path.AddLine(new PointF(1.33333313f, 54.305332f), new PointF(1.33333313f, 28.441334f));
            circular_path.AddBezier(new PointF(1.33333313f, 28.441334f), new PointF(1.99866021f, 25.556f), new PointF(2.64136386f, 22.6626663f), new PointF(3.18933344f, 19.703998f));
            circular_path.AddBezier(new PointF(3.18933344f, 19.703998f), new PointF(4.116013f, 14.697366f), new PointF(6.882693f, 7.03601f), new PointF(12.1479998f, 5.621335f));
            circular_path.AddBezier(new PointF(12.1479998f, 5.621335f), new PointF(26.04532f, 1.888f), new PointF(28.753317f, 23.756f), new PointF(29.24134f, 32.711998f));
            circular_path.AddBezier(new PointF(29.24134f, 32.711998f), new PointF(29.4372845f, 36.306675f), new PointF(28.709394f, 39.44398f), new PointF(28.19468f, 42.95466f));
            circular_path.AddBezier(new PointF(28.19468f, 42.95466f), new PointF(27.668f, 46.5414f), new PointF(28.0427f, 49.601326f), new PointF(28.201334f, 53.18531f));
            circular_path.AddBezier(new PointF(28.201334f, 53.18531f), new PointF(28.368f, 56.932f), new PointF(28.413343f, 59.55999f), new PointF(30.04f, 62.944f));
            circular_path.AddBezier(new PointF(30.04f, 62.944f), new PointF(30.610674f, 64.12933f), new PointF(31.418673f, 67.0587f), new PointF(32.6666679f, 68.41066f));
            // Third open figure. It starts at (32.6666679, 135.080002) and ends at (32.6666679,
            // 93.93333), and the fill closes it along x = 32.6666679 like the two before it.
            circular_path.StartFigure();
            circular_path.AddBezier(new PointF(32.6666679f, 135.080002f), new PointF(32.230667f, 134.19599f), new PointF(31.813357f, 133.389313f), new PointF(31.7147f, 132.972f));
            circular_path.AddBezier(new PointF(31.7147f, 132.972f), new PointF(30.474674f, 127.684f), new PointF(31.49333f, 122.05599f), new PointF(30.19467f, 116.787f));
            circular_path.AddBezier(new PointF(30.19467f, 116.787f), new PointF(28.834673f, 111.26f), new PointF(29.3267f, 105.715324f), new PointF(28.5614f, 100.039986f));
            circular_path.AddBezier(new PointF(28.5614f, 100.039986f), new PointF(27.78799f, 94.30134f), new PointF(25.01999f, 90.07732f), new PointF(22.69467f, 84.95599f));
            circular_path.AddBezier(new PointF(22.69467f, 84.95599f), new PointF(20.49867f, 80.1227f), new PointF(17.442667f, 74f), new PointF(13.2054f, 70.6146622f));
            circular_path.AddBezier(new PointF(13.2054f, 70.6146622f), new PointF(6.66268f, 65.385315f), new PointF(7.1026645f, 73.807999f), new PointF(5.63603f, 77.79066f));
            circular_path.AddBezier(new PointF(5.63603f, 77.79066f), new PointF(4.41602f, 81.1054f), new PointF(3.55066f, 84.0093f), new PointF(2.60668755f, 87.3746643f));
            circular_path.AddBezier(new PointF(2.60668755f, 87.3746643f), new PointF(2.30534029f, 88.4494f), new PointF(1.84668064f, 94.99333f), new PointF(1.33333361f, 99.2079926f));
            // Vertical run on x = 1.33333361 from y 99.21 up to 61.35, joining the curve chain
            // that comes down the figure to the chain that goes back up it.
            circular_path.AddLine(new PointF(1.33333361f, 99.2079926f), new PointF(1.33333361f, 61.352f));
            circular_path.AddBezier(new PointF(1.33333361f, 61.352f), new PointF(1.77733731f, 58.589268f), new PointF(2.2253387f, 55.85066f), new PointF(3.7186668f, 53.24266f));
            circular_path.AddBezier(new PointF(3.7186668f, 53.24266f), new PointF(5.25069f, 50.568f), new PointF(7.107988f, 48.337325f), new PointF(7.9106884f, 45.2853f));
            circular_path.AddBezier(new PointF(7.9106884f, 45.2853f), new PointF(8.509355f, 43.008f), new PointF(8.60669f, 40.196f), new PointF(9.7413311f, 38.017334f));
            circular_path.AddBezier(new PointF(9.7413311f, 38.017334f), new PointF(10.273351f, 37f), new PointF(11.0667f, 35.58533f), new PointF(12.243999f, 35.23066f));
            circular_path.AddBezier(new PointF(12.243999f, 35.23066f), new PointF(14.7186985f, 34.486652f), new PointF(13.82399f, 36.549328f), new PointF(14.448f, 38.546654f));
            circular_path.AddBezier(new PointF(14.448f, 38.546654f), new PointF(15.3666668f, 41.486652f), new PointF(17.769331f, 43.970654f), new PointF(19.441313f, 46.47466f));
            circular_path.AddBezier(new PointF(19.441313f, 46.47466f), new PointF(23.189327f, 52.086655f), new PointF(24.905354f, 59.218655f), new PointF(25.553325f, 65.88399f));
            circular_path.AddBezier(new PointF(25.553325f, 65.88399f), new PointF(26.1187f, 71.689316f), new PointF(25.431955f, 77.59066f), new PointF(26.137335f, 83.27199f));
            circular_path.AddBezier(new PointF(26.137335f, 83.27199f), new PointF(26.512032f, 86.31466f), new PointF(27.638653f, 87.76f), new PointF(29.6814f, 89.95732f));
            circular_path.AddBezier(new PointF(29.6814f, 89.95732f), new PointF(30.790678f, 91.151985f), new PointF(31.730667f, 92.557335f), new PointF(32.6666679f, 93.93333f));
            // Fourth open figure, the longest one. It starts at (32.6666679, 166.459), visits both
            // straight verticals and the bottom edge, and finally returns to x = 32.6666679 at y
            // 138.711. The implied closing edge joins those two ends.
            circular_path.StartFigure();
            circular_path.AddBezier(new PointF(32.6666679f, 166.459f), new PointF(31.471999f, 162.975f), new PointF(29.5614f, 158.943985f), new PointF(29.093334f, 157.392f));
            circular_path.AddBezier(new PointF(29.093334f, 157.392f), new PointF(28.285354f, 154.708f), new PointF(28.202667f, 152.003342f), new PointF(28.202667f, 149.147993f));
            circular_path.AddBezier(new PointF(28.202667f, 149.147993f), new PointF(28.202667f, 145.625f), new PointF(27.946667f, 144.303329f), new PointF(26.387999f, 141.556f));
            circular_path.AddBezier(new PointF(26.387999f, 141.556f), new PointF(26.0614f, 141.503326f), new PointF(25.829334f, 141.321335f), new PointF(25.634705f, 141.08934f));
            circular_path.AddBezier(new PointF(25.634705f, 141.08934f), new PointF(25.976013f, 142.45866f), new PointF(26.144f, 143.885f), new PointF(26.144f, 145.925f));
            circular_path.AddBezier(new PointF(26.144f, 145.925f), new PointF(26.144f, 148.94733f), new PointF(26.077354f, 151.825325f), new PointF(26.665327f, 154.73732f));
            circular_path.AddBezier(new PointF(26.665327f, 154.73732f), new PointF(27.28f, 157.775f), new PointF(28.165321f, 160.10399f), new PointF(29.459999f, 162.9813f));
            circular_path.AddBezier(new PointF(29.459999f, 162.9813f), new PointF(30.50398f, 165.30264f), new PointF(31.196f, 168.755f), new PointF(32.6666679f, 170.723f));
            // Vertical run on x = 32.6666679 from y 170.723 to 250.451. Together with the later
            // run down to 289.368, it carries this figure along the right vertical to the bottom
            // before it works back up the left side.
            circular_path.AddLine(new PointF(32.6666679f, 170.723f), new PointF(32.6666679f, 250.451f));
            circular_path.AddBezier(new PointF(32.6666679f, 250.451f), new PointF(31.83333f, 252.441345f), new PointF(31.884f, 255.39267f), new PointF(31.630667f, 257.64533f));
            circular_path.AddBezier(new PointF(31.630667f, 257.64533f), new PointF(31.6814f, 257.26731f), new PointF(31.72f, 256.87665f), new PointF(31.798668f, 256.529327f));
            circular_path.AddBezier(new PointF(31.798668f, 256.529327f), new PointF(32.029336f, 255.50002f), new PointF(32.35066f, 254.70065f), new PointF(32.6666679f, 253.951996f));
            // Straight run continuing down x = 32.6666679 to y 289.368011. The curves just before
            // it make a short excursion away from the vertical and back.
            circular_path.AddLine(new PointF(32.6666679f, 253.951996f), new PointF(32.6666679f, 289.368011f));
            // Horizontal run along y = 289.368011, the same bottom y that the fifth figure starts
            // and ends on.
            circular_path.AddLine(new PointF(32.6666679f, 289.368011f), new PointF(18.744f, 289.368011f));
            circular_path.AddBezier(new PointF(18.744f, 289.368011f), new PointF(21.856f, 286.862671f), new PointF(23.509365f, 283.007324f), new PointF(24.452f, 278.945f));
            circular_path.AddBezier(new PointF(24.452f, 278.945f), new PointF(26.236f, 271.256012f), new PointF(28.316f, 274.891327f), new PointF(29.664f, 272.48f));
            circular_path.AddBezier(new PointF(29.664f, 272.48f), new PointF(31.24536f, 269.651978f), new PointF(30.896f, 267.40332f), new PointF(31.2094f, 264.184f));
            circular_path.AddBezier(new PointF(31.2094f, 264.184f), new PointF(31.3747f, 262.49472f), new PointF(31.34f, 260.399353f), new PointF(31.513334f, 258.48935f));
            circular_path.AddBezier(new PointF(31.513334f, 258.48935f), new PointF(31.474674f, 258.708f), new PointF(31.43066f, 258.91864f), new PointF(31.381338f, 259.11197f));
            circular_path.AddBezier(new PointF(31.381338f, 259.11197f), new PointF(31.176f, 259.888641f), new PointF(30.465334f, 260.315979f), new PointF(30.2614f, 261.303f));
            circular_path.AddBezier(new PointF(30.2614f, 261.303f), new PointF(30.05332f, 262.319976f), new PointF(30.430673f, 263.45532f), new PointF(30.277334f, 264.48f));
            circular_path.AddBezier(new PointF(30.277334f, 264.48f), new PointF(30.025366f, 266.16467f), new PointF(29.522673f, 268.844f), new PointF(28.798653f, 270.36133f));
            circular_path.AddBezier(new PointF(28.798653f, 270.36133f), new PointF(27.8573f, 272.33197f), new PointF(25.709366f, 273.11468f), new PointF(24.378653f, 274.70267f));
            circular_path.AddBezier(new PointF(24.378653f, 274.70267f), new PointF(22.87598f, 276.496f), new PointF(23.24931f, 277.5507f), new PointF(22.90798f, 279.75467f));
            circular_path.AddBezier(new PointF(22.90798f, 279.75467f), new PointF(21.65067f, 287.88467f), new PointF(18.272f, 289.5480042f), new PointF(15.0160008f, 288.8387f));
            circular_path.AddBezier(new PointF(15.0160008f, 288.8387f), new PointF(13.03201f, 285.95465f), new PointF(9.76001453f, 292.16f), new PointF(10.258666f, 280.36f));
            circular_path.AddBezier(new PointF(10.258666f, 280.36f), new PointF(10.433334f, 276.2053f), new PointF(9.616013f, 272.89865f), new PointF(7.0920014f, 269.401f));
            circular_path.AddBezier(new PointF(7.0920014f, 269.401f), new PointF(4.79199f, 266.21196f), new PointF(2.77200747f, 262.82396f), new PointF(1.33333433f, 259.19696f));
            // Vertical run on x = 1.33333433 from y 259.2 up to 181.09. This is the longest
            // straight segment on the left side of the figure.
            circular_path.AddLine(new PointF(1.33333433f, 259.19696f), new PointF(1.33333433f, 181.091f));
            // A short step from x 1.3333 to 1.7267. Tiny segments like this still add end points,
            // and so surround colors, exactly as the long ones do.
            circular_path.AddLine(new PointF(1.33333433f, 181.091f), new PointF(1.72667885f, 181.2207f));
            circular_path.AddBezier(new PointF(1.72667885f, 181.2207f), new PointF(1.50802016f, 178.02269f), new PointF(3.11868572f, 172.5f), new PointF(4.09468508f, 169.455f));
            circular_path.AddBezier(new PointF(4.09468508f, 169.455f), new PointF(5.30801773f, 165.67467f), new PointF(5.97734356f, 161.73195f), new PointF(7.24268436f, 157.98f));
            circular_path.AddBezier(new PointF(7.24268436f, 157.98f), new PointF(8.50666714f, 154.22867f), new PointF(9.873333f, 150.23264f), new PointF(10.56667f, 146.223f));
            circular_path.AddBezier(new PointF(10.56667f, 146.223f), new PointF(10.9720001f, 143.875f), new PointF(10.9013329f, 137.14668f), new PointF(14.03868f, 136.847f));
            circular_path.AddBezier(new PointF(14.03868f, 136.847f), new PointF(14.1534f, 139.19733f), new PointF(13.714668f, 141.824677f), new PointF(14.07599f, 144.15466f));
            circular_path.AddBezier(new PointF(14.07599f, 144.15466f), new PointF(14.568f, 147.337f), new PointF(16.80397f, 149.32134f), new PointF(18.435999f, 151.90001f));
            circular_path.AddBezier(new PointF(18.435999f, 151.90001f), new PointF(20.913334f, 155.81334f), new PointF(23.24134f, 161.54535f), new PointF(24.97333f, 165.9160156f));
            // Straight diagonal from (24.97333, 165.9160156) to (30.916, 194.96). It joins two
            // curve chains with a chord instead of a curve.
            circular_path.AddLine(new PointF(24.97333f, 165.9160156f), new PointF(30.916f, 194.96f));
            circular_path.AddBezier(new PointF(30.916f, 194.96f), new PointF(32.07199f, 190.62799f), new PointF(31.16667f, 186.14134f), new PointF(29.8866673f, 182.032f));
            circular_path.AddBezier(new PointF(29.8866673f, 182.032f), new PointF(28.96f, 179.06f), new PointF(28.329304f, 172.415985f), new PointF(27.53198f, 169.381134f));
            circular_path.AddBezier(new PointF(27.53198f, 169.381134f), new PointF(26.808f, 166.62265f), new PointF(26.196f, 163.63865f), new PointF(25.053333f, 161.224f));
            circular_path.AddBezier(new PointF(25.053333f, 161.224f), new PointF(22.54801f, 155.93199f), new PointF(18.07867f, 151.77734f), new PointF(15.628014f, 146.421326f));
            circular_path.AddBezier(new PointF(15.628014f, 146.421326f), new PointF(14.533334f, 144.02867f), new PointF(14.67067f, 141.886673f), new PointF(14.67067f, 139.16799f));
            circular_path.AddBezier(new PointF(14.67067f, 139.16799f), new PointF(14.67067f, 136.85465f), new PointF(15.69733f, 132.01732f), new PointF(12.538668f, 133.18933f));
            circular_path.AddBezier(new PointF(12.538668f, 133.18933f), new PointF(8.831987f, 134.564f), new PointF(9.276f, 141.384f), new PointF(9.081343f, 144.44931f));
            circular_path.AddBezier(new PointF(9.081343f, 144.44931f), new PointF(8.814662f, 148.63733f), new PointF(7.644f, 152.591f), new PointF(6.66268f, 156.5773f));
            circular_path.AddBezier(new PointF(6.66268f, 156.5773f), new PointF(5.08f, 163f), new PointF(2.418663f, 168.98865f), new PointF(1.33333421f, 175.428653f));
            // Vertical run on x = 1.33333421 from y 175.43 up to 138.70. The figure touches the
            // left vertical several times, each time with one of these straight runs.
            circular_path.AddLine(new PointF(1.33333421f, 175.428653f), new PointF(1.33333421f, 138.696f));
            circular_path.AddBezier(new PointF(1.33333421f, 138.696f), new PointF(1.59066f, 137.424f), new PointF(1.84668136f, 136.15067f), new PointF(2.02136374f, 134.812668f));
            circular_path.AddBezier(new PointF(2.02136374f, 134.812668f), new PointF(2.28003f, 132.829321f), new PointF(1.71602f, 129.89067f), new PointF(2.37466812f, 128.033f));
            circular_path.AddBezier(new PointF(2.37466812f, 128.033f), new PointF(2.98933816f, 126.29867f), new PointF(4.71733f, 124.406654f), new PointF(5.4720125f, 122.686661f));
            circular_path.AddBezier(new PointF(5.4720125f, 122.686661f), new PointF(6.368f, 120.641f), new PointF(7.17069f, 118.703006f), new PointF(8.25602f, 116.817f));
            circular_path.AddBezier(new PointF(8.25602f, 116.817f), new PointF(9.542677f, 114.579f), new PointF(12.235992f, 106.157f), new PointF(14.626666f, 105.956009f));
            circular_path.AddBezier(new PointF(14.626666f, 105.956009f), new PointF(14.185331f, 108.030663f), new PointF(18.18399f, 109.023666f), new PointF(19.589359f, 110.9027f));
            circular_path.AddBezier(new PointF(19.589359f, 110.9027f), new PointF(21.454689f, 113.394655f), new PointF(22.70398f, 116.57066f), new PointF(23.202671f, 119.672f));
            circular_path.AddBezier(new PointF(23.202671f, 119.672f), new PointF(24.0614f, 125f), new PointF(22.15733f, 131.73066f), new PointF(24.144032f, 136.80133f));
            circular_path.AddBezier(new PointF(24.144032f, 136.80133f), new PointF(24.506687f, 137.72799f), new PointF(24.814652f, 138.52133f), new PointF(25.0774f, 139.26666f));
            circular_path.AddBezier(new PointF(25.0774f, 139.26666f), new PointF(24.861338f, 135.70267f), new PointF(26.821337f, 129.04799f), new PointF(25.189333f, 126.65332f));
            circular_path.AddBezier(new PointF(25.189333f, 126.65332f), new PointF(25.397335f, 126.81131f), new PointF(24.728016f, 132.17265f), new PointF(25.048019f, 132.365317f));
            circular_path.AddBezier(new PointF(25.048019f, 132.365317f), new PointF(22.726671f, 130.72798f), new PointF(24.40265f, 121.797f), new PointF(24.378653f, 119.147f));
            circular_path.AddBezier(new PointF(24.378653f, 119.147f), new PointF(24.344f, 115.37199f), new PointF(23.509356f, 114.40133f), new PointF(21.496f, 111.485352f));
            circular_path.AddBezier(new PointF(21.496f, 111.485352f), new PointF(19.942665f, 109.235f), new PointF(18.437336f, 105.48f), new PointF(16.076f, 104.073341f));
            circular_path.AddBezier(new PointF(16.076f, 104.073341f), new PointF(13.14f, 102.323318f), new PointF(12.110666f, 105.056f), new PointF(10.625317f, 107.690655f));
            circular_path.AddBezier(new PointF(10.625317f, 107.690655f), new PointF(8.052f, 112.256f), new PointF(6.536014f, 117.667f), new PointF(3.70536f, 122.318985f));
            circular_path.AddBezier(new PointF(3.70536f, 122.318985f), new PointF(2.62133765f, 124.1f), new PointF(1.81466f, 125.417f), new PointF(1.33333349f, 127.021004f));
            // Another left-vertical run, from y 127.02 up to 105.73, after which the curves head
            // back toward the right vertical to finish the figure.
            circular_path.AddLine(new PointF(1.33333349f, 127.021004f), new PointF(1.33333349f, 105.734654f));
            circular_path.AddBezier(new PointF(1.33333349f, 105.734654f), new PointF(1.84135377f, 103.73667f), new PointF(2.35201f, 101.756661f), new PointF(2.9080009f, 99.724f));
            circular_path.AddBezier(new PointF(2.9080009f, 99.724f), new PointF(3.7280335f, 96.729309f), new PointF(4.15067816f, 93.70131f), new PointF(4.59334087f, 90.69066f));
            circular_path.AddBezier(new PointF(4.59334087f, 90.69066f), new PointF(5.02002f, 87.784f), new PointF(4.5506649f, 84.5613327f), new PointF(5.54936f, 81.762665f));
            circular_path.AddBezier(new PointF(5.54936f, 81.762665f), new PointF(6.04936f, 80.365326f), new PointF(8.405351f, 76.41866f), new PointF(8.714681f, 75.013359f));
            circular_path.AddBezier(new PointF(8.714681f, 75.013359f), new PointF(10.858668f, 65.285309f), new PointF(15.110667f, 76.344f), new PointF(17.021353f, 77.73333f));
            circular_path.AddBezier(new PointF(17.021353f, 77.73333f), new PointF(19.862653f, 79.79999f), new PointF(20.291992f, 82.7266617f), new PointF(21.157349f, 85.903984f));
            circular_path.AddBezier(new PointF(21.157349f, 85.903984f), new PointF(22.176001f, 89.638656f), new PointF(24.830697f, 92.517325f), new PointF(26.178682f, 96.07601f));
            circular_path.AddBezier(new PointF(26.178682f, 96.07601f), new PointF(28.084f, 101.11066f), new PointF(26.47066f, 107.66f), new PointF(27.8346672f, 112.962654f));
            circular_path.AddBezier(new PointF(27.8346672f, 112.962654f), new PointF(29.346653f, 118.82665f), new PointF(28.826656f, 125.012f), new PointF(29.657337f, 130.99467f));
            circular_path.AddBezier(new PointF(29.657337f, 130.99467f), new PointF(29.86f, 132.449f), new PointF(30.93867f, 137.953f), new PointF(32.6666679f, 138.711f));
            // Fifth open figure. Its first point (1.33333349, 289.368011) and its last point
            // (11.2066689, 289.368011) share y = 289.368011, so the fill closes it with a straight
            // edge along that y.
            circular_path.StartFigure();
            circular_path.AddLine(new PointF(1.33333349f, 289.368011f), new PointF(1.33333349f, 263.781f));
            circular_path.AddBezier(new PointF(1.33333349f, 263.781f), new PointF(2.05599284f, 264.865326f), new PointF(2.80802035f, 265.92f), new PointF(3.49202f, 266.891327f));
            circular_path.AddBezier(new PointF(3.49202f, 266.891327f), new PointF(4.907999f, 268.901337f), new PointF(7.53600979f, 271.02533f), new PointF(8.196f, 273.29733f));
            circular_path.AddBezier(new PointF(8.196f, 273.29733f), new PointF(8.88533f, 275.667f), new PointF(8.20402f, 279.353333f), new PointF(8.197348f, 281.828f));
            circular_path.AddBezier(new PointF(8.197348f, 281.828f), new PointF(8.190673f, 284.375f), new PointF(9.34801769f, 287.48f), new PointF(11.2066689f, 289.368011f));
            // Sixth open figure, a three-sided frame made only of straight lines. Its on-curve
            // points are the outermost ones in the path.
            circular_path.StartFigure();
            // Left edge on x = 0 from y 0.0360107422 to 290.701.
            circular_path.AddLine(new PointF(0f, 0.0360107422f), new PointF(0f, 290.701f));
            // The bottom edge is split at x = 0.666666746 into two collinear pieces. The split
            // adds a stored point, and so a surround color, without changing the outline.
            circular_path.AddLine(new PointF(0f, 290.701f), new PointF(0.666666746f, 290.701f));
            circular_path.AddLine(new PointF(0.666666746f, 290.701f), new PointF(34f, 290.701f));
            // Right edge from 290.701 back up to y 0.0360107422. The figure stays open, so filling
            // closes it along the top, which completes a rectangle outline 34 units wide around
            // everything else.
            circular_path.AddLine(new PointF(34f, 290.701f), new PointF(34f, 0.0360107422f));
            // First figure that is closed explicitly. From here on most figures end with
            // CloseFigure, which writes the closing edge into the path itself. Their last point
            // equals or nearly equals their first, so that edge has zero or almost zero length.
            circular_path.StartFigure();
            circular_path.AddBezier(new PointF(20.25067f, 256.532f), new PointF(15.291987f, 262.2773f), new PointF(12.0094f, 254.83932f), new PointF(11.133333f, 249.70265f));
            circular_path.AddBezier(new PointF(11.133333f, 249.70265f), new PointF(10.527999f, 246.16f), new PointF(8.2933321f, 243.963f), new PointF(7.5453339f, 240.64066f));
            circular_path.AddBezier(new PointF(7.5453339f, 240.64066f), new PointF(6.892009f, 237.73865f), new PointF(7.3160009f, 234.25931f), new PointF(7.3160009f, 231.24f));
            circular_path.AddBezier(new PointF(7.3160009f, 231.24f), new PointF(7.3160009f, 225.63599f), new PointF(9.106686f, 216.27865f), new PointF(6.72668f, 211.22799f));
            // Straight step between two curves inside a closed figure. It links the end of one
            // curve chain to the start of the next without adding control points.
            circular_path.AddLine(new PointF(6.72668f, 211.22799f), new PointF(6.43334961f, 214.1706f));
            circular_path.AddBezier(new PointF(6.43334961f, 214.1706f), new PointF(6.2946806f, 214.50065f), new PointF(6.194661f, 214.8386f), new PointF(6.11068f, 215.17865f));
            circular_path.AddBezier(new PointF(6.11068f, 215.17865f), new PointF(5.026694f, 218.91733f), new PointF(5.84534f, 223.96f), new PointF(5.84534f, 227.696f));
            circular_path.AddBezier(new PointF(5.84534f, 227.696f), new PointF(5.84534f, 232.26933f), new PointF(5.83736277f, 236.5523f), new PointF(6.734661f, 240.9386f));
            circular_path.AddBezier(new PointF(6.734661f, 240.9386f), new PointF(7.58134f, 245.07466f), new PointF(10.1893339f, 248.161f), new PointF(11.4574f, 252.12666f));
            circular_path.AddBezier(new PointF(11.4574f, 252.12666f), new PointF(12.639999f, 255.82267f), new PointF(12.38133f, 260.38794f), new PointF(14.133332f, 263.844f));
            circular_path.AddBezier(new PointF(14.133332f, 263.844f), new PointF(17.2f, 264.100983f), new PointF(22.170666f, 256.071f), new PointF(23.798683f, 253.82f));
            circular_path.AddBezier(new PointF(23.798683f, 253.82f), new PointF(27.0147f, 249.371353f), new PointF(26.74933f, 245.4803f), new PointF(26.732019f, 240.059326f));
            circular_path.AddBezier(new PointF(26.732019f, 240.059326f), new PointF(26.7253f, 238.239f), new PointF(26.98536f, 236.49865f), new PointF(27.31867f, 234.776f));
            circular_path.AddBezier(new PointF(27.31867f, 234.776f), new PointF(26.50667f, 237.039f), new PointF(25.418688f, 238.62266f), new PointF(25.2614f, 241.52866f));
            circular_path.AddBezier(new PointF(25.2614f, 241.52866f), new PointF(24.934668f, 247.511f), new PointF(23.547997f, 251.29133f), new PointF(20.25067f, 256.532f));
            circular_path.CloseFigure();
            circular_path.StartFigure();
            // Tiny closed figure. It shares the point (27.875992, 232.04333) with the next figure
            // and nearly touches (27.31867, 234.776), where the previous figure's curve passed. A
            // shared location is still stored once per figure, and each copy gets its own random
            // surround color.
            circular_path.AddBezier(new PointF(27.6134f, 233.88f), new PointF(27.773355f, 233.33266f), new PointF(27.8493f, 232.70733f), new PointF(27.875992f, 232.04333f));
            circular_path.AddBezier(new PointF(27.875992f, 232.04333f), new PointF(27.683989f, 232.95598f), new PointF(27.49332f, 233.86466f), new PointF(27.318687f, 234.776f));
            circular_path.AddBezier(new PointF(27.318687f, 234.776f), new PointF(27.42f, 234.488f), new PointF(27.522699f, 234.19533f), new PointF(27.6134f, 233.88f));
            circular_path.CloseFigure();
            circular_path.StartFigure();
            // Closed figure that begins near the last one and passes through their common point
            // (27.875992, 232.04333), then runs up to about y 209 and back.
            circular_path.AddBezier(new PointF(27.6147f, 226.232f), new PointF(27.6147f, 227.88f), new PointF(27.955984f, 230.125f), new PointF(27.875992f, 232.04333f));
            circular_path.AddBezier(new PointF(27.875992f, 232.04333f), new PointF(28.35067f, 229.79199f), new PointF(28.79333f, 227.512665f), new PointF(28.7907f, 225.06067f));
            circular_path.AddBezier(new PointF(28.7907f, 225.06067f), new PointF(28.78666f, 220.47866f), new PointF(30.07334f, 213.41199f), new PointF(28.51198f, 209.192657f));
            circular_path.AddBezier(new PointF(28.51198f, 209.192657f), new PointF(26.003984f, 210.86267f), new PointF(27.6147f, 223.11867f), new PointF(27.614654f, 226.232f));
            circular_path.CloseFigure();
            circular_path.StartFigure();
            // Small closed figure made of three curves. It shares the point (4.171999, 149.303986)
            // with the figure that follows.
            circular_path.AddBezier(new PointF(4.171999f, 149.303986f), new PointF(4.2440238f, 149.804f), new PointF(4.3466835f, 150.293335f), new PointF(4.43868f, 150.804657f));
            circular_path.AddBezier(new PointF(4.43868f, 150.804657f), new PointF(4.47868f, 150.25598f), new PointF(4.396f, 149.685333f), new PointF(4.3720293f, 149.153336f));
            circular_path.AddBezier(new PointF(4.3720293f, 149.153336f), new PointF(4.333333f, 149.193329f), new PointF(4.2613535f, 149.245316f), new PointF(4.171999f, 149.303986f));
            circular_path.CloseFigure();
            circular_path.StartFigure();
            // Closed figure that mixes curves with one straight step. Its curves pass through
            // (4.171999, 149.303986), the same point used by the previous small figure.
            circular_path.AddBezier(new PointF(3.18933f, 144.136f), new PointF(2.24536f, 145.44533f), new PointF(3.16134f, 147.37733f), new PointF(1.7760003f, 148.527f));
            // Straight step from (1.7760003, 148.527) to (3.2480099, 147.93732), between the first
            // and second curves of this small figure.
            circular_path.AddLine(new PointF(1.7760003f, 148.527f), new PointF(3.2480099f, 147.93732f));
            circular_path.AddBezier(new PointF(3.2480099f, 147.93732f), new PointF(3.17733f, 148.59732f), new PointF(3.23735f, 149.325317f), new PointF(3.30534f, 149.973328f));
            circular_path.AddBezier(new PointF(3.30534f, 149.973328f), new PointF(3.48535f, 149.72733f), new PointF(3.90666f, 149.47867f), new PointF(4.171999f, 149.303986f));
            circular_path.AddBezier(new PointF(4.171999f, 149.303986f), new PointF(4.11068f, 148.879333f), new PointF(4.07068f, 148.448f), new PointF(4.08533f, 147.98667f));
            circular_path.AddBezier(new PointF(4.08533f, 147.98667f), new PointF(2.74801f, 147.32131f), new PointF(3.30268955f, 145.6233f), new PointF(3.18933f, 144.136f));
            circular_path.CloseFigure();
            circular_path.StartFigure();
            // Closed figure covering roughly y 240 to 274. It starts and ends at (29.6294,
            // 244.495316), so CloseFigure adds no visible edge.
            circular_path.AddBezier(new PointF(29.6294f, 244.495316f), new PointF(28.78f, 244.92398f), new PointF(28.4454f, 245.314682f), new PointF(28.34667f, 245.815674f));
            circular_path.AddBezier(new PointF(28.34667f, 245.815674f), new PointF(26.50667f, 249.06401f), new PointF(27.572f, 256.336f), new PointF(26.134668f, 259.33133f));
            circular_path.AddBezier(new PointF(26.134668f, 259.33133f), new PointF(23.738651f, 264.32533f), new PointF(20.087997f, 270.07732f), new PointF(15.633331f, 273.563f));
            circular_path.AddBezier(new PointF(15.633331f, 273.563f), new PointF(13.98932f, 271.47998f), new PointF(10.873332f, 267.744f), new PointF(10.02932f, 265.29199f));
            circular_path.AddBezier(new PointF(10.02932f, 265.29199f), new PointF(9.46533f, 263.64801f), new PointF(10.342688f, 261.685f), new PointF(9.59469f, 260.13699f));
            circular_path.AddBezier(new PointF(9.59469f, 260.13699f), new PointF(8.96667f, 258.836f), new PointF(7.096026f, 258.15866f), new PointF(6.49068f, 256.777008f));
            circular_path.AddBezier(new PointF(6.49068f, 256.777008f), new PointF(5.0853276f, 253.567009f), new PointF(6.97469f, 249.680008f), new PointF(5.0346656f, 246.457f));
            circular_path.AddBezier(new PointF(5.0346656f, 246.457f), new PointF(3.4400196f, 243.807f), new PointF(2.4120271f, 242.43134f), new PointF(1.9720073f, 240.139008f));
            circular_path.AddBezier(new PointF(1.9720073f, 240.139008f), new PointF(1.9613361f, 242.86667f), new PointF(3.12f, 246.076f), new PointF(3.785361f, 248.59067f));
            circular_path.AddBezier(new PointF(3.785361f, 248.59067f), new PointF(4.5387f, 251.43198f), new PointF(4.8573375f, 254.617004f), new PointF(5.757324f, 257.335f));
            circular_path.AddBezier(new PointF(5.757324f, 257.335f), new PointF(6.80269f, 260.48698f), new PointF(8.5f, 262.992f), new PointF(9.441329f, 266.17465f));
            circular_path.AddBezier(new PointF(9.441329f, 266.17465f), new PointF(10.109305f, 268.438995f), new PointF(11.7533f, 271.64465f), new PointF(13.470704f, 273.30867f));
            circular_path.AddBezier(new PointF(13.470704f, 273.30867f), new PointF(16.118675f, 275.875f), new PointF(17.250671f, 274.257f), new PointF(19.084f, 271.837f));
            circular_path.AddBezier(new PointF(19.084f, 271.837f), new PointF(21.144f, 269.119f), new PointF(23.194683f, 266.313f), new PointF(25.201334f, 263.587f));
            circular_path.AddBezier(new PointF(25.201334f, 263.587f), new PointF(28.632f, 258.92398f), new PointF(29.92267f, 253.187f), new PointF(29.673332f, 247.413f));
            circular_path.AddBezier(new PointF(29.673332f, 247.413f), new PointF(29.632f, 246.44133f), new PointF(29.678696f, 245.455f), new PointF(29.6294f, 244.495316f));
            circular_path.CloseFigure();
            circular_path.StartFigure();
            // Small closed figure near the bottom right that mixes curves with one short straight
            // step.
            circular_path.AddBezier(new PointF(29.10532f, 284.685f), new PointF(29.056f, 282.58867f), new PointF(29.084f, 280.48732f), new PointF(29.084f, 278.389f));
            circular_path.AddBezier(new PointF(29.084f, 278.389f), new PointF(29.132f, 280.171f), new PointF(28.685333f, 281.79598f), new PointF(27.907999f, 283.30267f));
            circular_path.AddLine(new PointF(27.907999f, 283.30267f), new PointF(27.907999f, 282.1247f));
            circular_path.AddBezier(new PointF(27.907999f, 282.1247f), new PointF(27.907999f, 283.87567f), new PointF(27.637333f, 285.783f), new PointF(28.2666683f, 287.39667f));
            circular_path.AddBezier(new PointF(28.2666683f, 287.39667f), new PointF(29.086672f, 286.479f), new PointF(28.236002f, 285.48733f), new PointF(28.553337f, 284.212f));
            circular_path.AddBezier(new PointF(28.553337f, 284.212f), new PointF(28.662666f, 284.283325f), new PointF(29.0306644f, 284.65265f), new PointF(29.105331f, 284.685f));
            circular_path.CloseFigure();
            circular_path.StartFigure();
            // Large closed figure spanning roughly y 166 to 242. It has many curves and one
            // straight step, so it adds a large share of the points that receive surround colors.
            circular_path.AddBezier(new PointF(17.91333f, 173.3f), new PointF(12.76f, 165.71466f), new PointF(11.72799f, 183.824f), new PointF(11.72799f, 186.612665f));
            circular_path.AddBezier(new PointF(11.72799f, 186.612665f), new PointF(11.72799f, 195.48399f), new PointF(10.836f, 204.17198f), new PointF(10.8466663f, 213.00867f));
            circular_path.AddBezier(new PointF(10.8466663f, 213.00867f), new PointF(10.8519983f, 217.65466f), new PointF(9.717329f, 222.03467f), new PointF(9.957359f, 226.675674f));
            circular_path.AddBezier(new PointF(9.957359f, 226.675674f), new PointF(10.200019f, 231.38067f), new PointF(9.998665f, 237.77866f), new PointF(12.0733f, 242.079f));
            circular_path.AddBezier(new PointF(12.0733f, 242.079f), new PointF(14.273354f, 241.751f), new PointF(15.610687f, 237.49466f), new PointF(18.133335f, 237.687f));
            circular_path.AddBezier(new PointF(18.133335f, 237.687f), new PointF(20.28667f, 237.849f), new PointF(18.504f, 242.27467f), new PointF(21.496002f, 241.25601f));
            circular_path.AddBezier(new PointF(21.496002f, 241.25601f), new PointF(24.876f, 240.10399f), new PointF(25.261364f, 230.49867f), new PointF(25.261364f, 227.639343f));
            circular_path.AddBezier(new PointF(25.261364f, 227.639343f), new PointF(25.261364f, 223.12799f), new PointF(25.703991f, 218.368f), new PointF(25.2587f, 213.88268f));
            circular_path.AddBezier(new PointF(25.2587f, 213.88268f), new PointF(24.938652f, 210.63466f), new PointF(23.982676f, 210.591f), new PointF(21.954666f, 208.581326f));
            circular_path.AddBezier(new PointF(21.954666f, 208.581326f), new PointF(20.558666f, 207.19931f), new PointF(20.30136f, 205.201f), new PointF(19.09199f, 203.832f));
            circular_path.AddBezier(new PointF(19.09199f, 203.832f), new PointF(18.01734f, 204.808f), new PointF(19.667992f, 208.83599f), new PointF(20.5254f, 210.052f));
            circular_path.AddBezier(new PointF(20.5254f, 210.052f), new PointF(22.713337f, 213.16397f), new PointF(24.03333f, 212.161f), new PointF(24.084f, 216.596f));
            circular_path.AddBezier(new PointF(24.084f, 216.596f), new PointF(24.150661f, 222.383f), new PointF(24.878656f, 228.955f), new PointF(24.090656f, 234.68399f));
            circular_path.AddBezier(new PointF(24.090656f, 234.68399f), new PointF(23.92532f, 235.88467f), new PointF(23.738664f, 238.24401f), new PointF(22.034668f, 238.305f));
            circular_path.AddBezier(new PointF(22.034668f, 238.305f), new PointF(20.972f, 238.344f), new PointF(20.798687f, 236.701f), new PointF(19.678673f, 236.228f));
            circular_path.AddBezier(new PointF(19.678673f, 236.228f), new PointF(16.54667f, 234.90063f), new PointF(14.371999f, 241.96933f), new PointF(12.014673f, 238.69066f));
            circular_path.AddBezier(new PointF(12.014673f, 238.69066f), new PointF(9.805343f, 235.62f), new PointF(10.597313f, 222.904f), new PointF(11.003999f, 219.02864f));
            circular_path.AddBezier(new PointF(11.003999f, 219.02864f), new PointF(12.17333f, 207.878654f), new PointF(12.323987f, 201.96465f), new PointF(12.3254f, 190.66067f));
            circular_path.AddBezier(new PointF(12.3254f, 190.66067f), new PointF(12.326654f, 188.09599f), new PointF(12.4454f, 172.84665f), new PointF(15.695984f, 173.324f));
            circular_path.AddBezier(new PointF(15.695984f, 173.324f), new PointF(17.51197f, 173.59067f), new PointF(20.944f, 183.28f), new PointF(21.444f, 184.74466f));
            circular_path.AddBezier(new PointF(21.444f, 184.74466f), new PointF(23.01865f, 189.36465f), new PointF(21.169363f, 195.08133f), new PointF(22.665337f, 199.7173f));
            circular_path.AddBezier(new PointF(22.665337f, 199.7173f), new PointF(24.71733f, 199.70532f), new PointF(24.18399f, 191.479f), new PointF(22.6134f, 190.341f));
            // Short straight segment between two curve chains of this figure. The figure then
            // curves back to its first point (17.91333, 173.3) before it is closed.
            circular_path.AddLine(new PointF(22.6134f, 190.341f), new PointF(23.790672f, 189.459f));
            circular_path.AddBezier(new PointF(23.790672f, 189.459f), new PointF(24.05066f, 184.21867f), new PointF(20.770672f, 177.505f), new PointF(17.91333f, 173.3f));
            circular_path.CloseFigure();
            circular_path.StartFigure();
            // Two curves between (25.634705, 141.08934) and (25.0774, 139.26666). The same pair of
            // points appears inside the fourth figure, so this closed sliver lies along part of
            // that figure's edge.
            circular_path.AddBezier(new PointF(25.634705f, 141.08934f), new PointF(25.48268f, 140.48799f), new PointF(25.297316f, 139.893326f), new PointF(25.0774f, 139.26666f));
            circular_path.AddBezier(new PointF(25.0774f, 139.26666f), new PointF(25.1253f, 140.06399f), new PointF(25.298681f, 140.68931f), new PointF(25.634705f, 141.08934f));
            circular_path.CloseFigure();
            circular_path.StartFigure();
            // Open two-curve figure with no CloseFigure; the StartFigure after it ends it. Like
            // the other open figures, it is closed only by the fill. Its first curve ends at
            // (1.97201, 240.139008), almost the same point as one used in an earlier closed
            // figure.
            circular_path.AddBezier(new PointF(1.72668f, 237.116684f), new PointF(1.72534f, 238.324f), new PointF(1.8093332f, 239.292328f), new PointF(1.97201f, 240.139008f));
            circular_path.AddBezier(new PointF(1.97201f, 240.139008f), new PointF(1.97335f, 239.81067f), new PointF(1.9826698f, 239.487f), new PointF(2.02136f, 239.176025f));
            circular_path.StartFigure();
            // Closed figure made mostly of short curves around x 15 to 18 and y 212 to 230, with
            // one straight step partway through.
            circular_path.AddBezier(new PointF(18.19731f, 219.553345f), new PointF(18.069344f, 220.397347f), new PointF(17.837362f, 221.140651f), new PointF(17.603968f, 221.956f));
            circular_path.AddBezier(new PointF(17.603968f, 221.956f), new PointF(17.6294f, 218.69731f), new PointF(17.756016f, 215.36465f), new PointF(17.552f, 212.126678f));
            circular_path.AddBezier(new PointF(17.552f, 212.126678f), new PointF(16.132f, 213.786682f), new PointF(15.408031f, 217.324005f), new PointF(14.838706f, 219.772034f));
            circular_path.AddBezier(new PointF(14.838706f, 219.772034f), new PointF(15.076033f, 219.09064f), new PointF(15.504009f, 218.501038f), new PointF(16.088f, 218.096008f));
            circular_path.AddBezier(new PointF(16.088f, 218.096008f), new PointF(15.98133f, 219.411331f), new PointF(15.217346f, 220.93599f), new PointF(15.464017f, 222.092026f));
            circular_path.AddBezier(new PointF(15.464017f, 222.092026f), new PointF(16.1146755f, 221.231f), new PointF(16.4574f, 220.217331f), new PointF(16.434689f, 219.16933f));
            circular_path.AddLine(new PointF(16.434689f, 219.16933f), new PointF(17.022688f, 218.875f));
            circular_path.AddBezier(new PointF(17.022688f, 218.875f), new PointF(17.030683f, 220.243332f), new PointF(17.3187f, 222.19199f), new PointF(17.368029f, 223.598662f));
            circular_path.AddBezier(new PointF(17.368029f, 223.598662f), new PointF(16.880026f, 225.768661f), new PointF(16.397335f, 229.118652f), new PointF(17.5453f, 230.32399f));
            circular_path.AddBezier(new PointF(17.5453f, 230.32399f), new PointF(18.121347f, 228.979004f), new PointF(17.87066f, 227.436f), new PointF(17.94933f, 225.97865f));
            circular_path.AddBezier(new PointF(17.94933f, 225.97865f), new PointF(19.84267f, 225.707f), new PointF(18.211969f, 221.411011f), new PointF(18.197342f, 219.553345f));
            circular_path.CloseFigure();
            circular_path.StartFigure();
            // Closed figure spanning roughly y 158 to 207. It begins and ends at (5.617348,
            // 206.663345) and includes one straight vertical run on x = 26.438696.
            circular_path.AddBezier(new PointF(5.617348f, 206.663345f), new PointF(8.30269f, 202.22f), new PointF(7.9040102f, 195.60266f), new PointF(7.9040102f, 190.42267f));
            circular_path.AddBezier(new PointF(7.9040102f, 190.42267f), new PointF(7.9040102f, 184.26666f), new PointF(5.586669f, 182.50067f), new PointF(6.66667f, 176.54799f));
            circular_path.AddBezier(new PointF(6.66667f, 176.54799f), new PointF(7.1560106f, 173.844f), new PointF(9.74133f, 165.425339f), new PointF(10.9133339f, 162.98f));
            circular_path.AddBezier(new PointF(10.9133339f, 162.98f), new PointF(12.993334f, 158.64f), new PointF(14.7186689f, 161.39066f), new PointF(16.1253f, 164.44733f));
            circular_path.AddBezier(new PointF(16.1253f, 164.44733f), new PointF(18.570688f, 169.759f), new PointF(23.0133f, 173.72467f), new PointF(24.968f, 179.14732f));
            circular_path.AddBezier(new PointF(24.968f, 179.14732f), new PointF(26.968f, 184.69931f), new PointF(26.438696f, 191.408f), new PointF(26.438696f, 197.40266f));
            circular_path.AddLine(new PointF(26.438696f, 197.40266f), new PointF(26.438696f, 203.28466f));
            circular_path.AddBezier(new PointF(26.438696f, 203.28466f), new PointF(28.547997f, 199.47066f), new PointF(27.026669f, 191.37133f), new PointF(27.026669f, 186.87599f));
            circular_path.AddBezier(new PointF(27.026669f, 186.87599f), new PointF(27.026669f, 180.51465f), new PointF(26.184002f, 174.18066f), new PointF(21.809341f, 169.24f));
            circular_path.AddBezier(new PointF(21.809341f, 169.24f), new PointF(19.46134f, 166.58699f), new PointF(17.43333f, 166.336f), new PointF(16.222687f, 162.98132f));
            circular_path.AddBezier(new PointF(16.222687f, 162.98132f), new PointF(15.316013f, 160.476013f), new PointF(15.652016f, 157.616f), new PointF(12.397334f, 158.34f));
            circular_path.AddBezier(new PointF(12.397334f, 158.34f), new PointF(8.934694f, 159.112f), new PointF(9.75867f, 162.101f), new PointF(9.37467f, 164.76266f));
            circular_path.AddBezier(new PointF(9.37467f, 164.76266f), new PointF(8.95601f, 167.670654f), new PointF(6.762701f, 169.49867f), new PointF(6.13867f, 172.380005f));
            circular_path.AddBezier(new PointF(6.13867f, 172.380005f), new PointF(4.94401f, 177.904663f), new PointF(7.118691f, 190.161011f), new PointF(7.118691f, 195.868011f));
            circular_path.AddBezier(new PointF(7.118691f, 195.868011f), new PointF(7.118691f, 201.07066f), new PointF(4.95467f, 201.704346f), new PointF(5.617348f, 206.663345f));
            circular_path.CloseFigure();
            circular_path.StartFigure();
            // Small closed figure that opens with curves and includes one straight step before it
            // curves back to (8.549355, 88.8160019).
            circular_path.AddBezier(new PointF(8.549355f, 88.8160019f), new PointF(8.462688f, 88.02665f), new PointF(7.935988f, 87.31332f), new PointF(7.84534f, 86.52266f));
            circular_path.AddBezier(new PointF(7.84534f, 86.52266f), new PointF(7.1120152f, 87.2f), new PointF(7.1733427f, 88.42799f), new PointF(7.60933f, 89.43333f));
            circular_path.AddLine(new PointF(7.60933f, 89.43333f), new PointF(8.195999f, 88.257324f));
            circular_path.AddBezier(new PointF(8.195999f, 88.257324f), new PointF(8.195999f, 92.22933f), new PointF(8.781332f, 95.53599f), new PointF(8.786664f, 99.649315f));
            circular_path.AddBezier(new PointF(8.786664f, 99.649315f), new PointF(9.513349f, 96.38266f), new PointF(9.222662f, 92.93599f), new PointF(9.425332f, 89.45599f));
            circular_path.AddBezier(new PointF(9.425332f, 89.45599f), new PointF(9.708009f, 89.641335f), new PointF(10.304016f, 89.850685f), new PointF(10.498662f, 89.98401f));
            circular_path.AddBezier(new PointF(10.498662f, 89.98401f), new PointF(10.946681f, 88.252f), new PointF(9.64266f, 87.82665f), new PointF(8.549355f, 88.8160019f));
            circular_path.CloseFigure();
            circular_path.StartFigure();
            // This closed sliver and the next one both pass through (4.209352, 38.87333), so the
            // two tiny figures touch at that point.
            circular_path.AddBezier(new PointF(4.209352f, 38.87333f), new PointF(4.029341f, 39.34932f), new PointF(3.8453393f, 39.817352f), new PointF(3.7627f, 40.216f));
            circular_path.AddBezier(new PointF(3.7627f, 40.216f), new PointF(4.029341f, 39.85066f), new PointF(4.1453533f, 39.375984f), new PointF(4.209352f, 38.87333f));
            circular_path.CloseFigure();
            circular_path.StartFigure();
            circular_path.AddBezier(new PointF(4.509361f, 36.62399f), new PointF(4.2840195f, 37.224014f), new PointF(4.30933f, 38.081337f), new PointF(4.209352f, 38.87333f));
            circular_path.AddBezier(new PointF(4.209352f, 38.87333f), new PointF(4.53202f, 38.02f), new PointF(4.83467817f, 37.14799f), new PointF(4.509361f, 36.62399f));
            circular_path.CloseFigure();
            circular_path.StartFigure();
            // Two-curve sliver that ends at (14.950689, 50.235985). A later figure passes through
            // the same point.
            circular_path.AddBezier(new PointF(14.962667f, 51.92399f), new PointF(14.962667f, 51.364f), new PointF(14.9574f, 50.8f), new PointF(14.950689f, 50.235985f));
            circular_path.AddBezier(new PointF(14.950689f, 50.235985f), new PointF(14.896f, 50.811993f), new PointF(14.841348f, 51.421364f), new PointF(14.962667f, 51.92399f));
            circular_path.CloseFigure();
            circular_path.StartFigure();
            // Closed figure whose first point (5.305344, 34.39867) and last point (5.305344,
            // 34.3987) differ only in the last digits, so CloseFigure adds an edge of almost zero
            // length.
            circular_path.AddBezier(new PointF(5.305344f, 34.39867f), new PointF(5.276f, 33.99866f), new PointF(5.044028f, 33.7f), new PointF(4.9453535f, 33.333336f));
            circular_path.AddBezier(new PointF(4.9453535f, 33.333336f), new PointF(5.0080175f, 33.76399f), new PointF(4.860027f, 34.26667f), new PointF(4.916016f, 34.665295f));
            circular_path.AddBezier(new PointF(4.916016f, 34.665295f), new PointF(3.9426675f, 35.016026f), new PointF(3.681361f, 35.522675f), new PointF(3.22668f, 36.136f));
            circular_path.AddBezier(new PointF(3.22668f, 36.136f), new PointF(3.938684f, 36.13866f), new PointF(4.32267f, 36.32666f), new PointF(4.509361f, 36.624f));
            circular_path.AddBezier(new PointF(4.509361f, 36.624f), new PointF(4.7213535f, 36.06f), new PointF(4.3480172f, 36.06666f), new PointF(5.330692f, 36.236f));
            circular_path.AddLine(new PointF(5.330692f, 36.236f), new PointF(6.8066816f, 33.982666f));
            circular_path.AddBezier(new PointF(6.8066816f, 33.982666f), new PointF(6.8066816f, 35.43466f), new PointF(6.578693f, 38.71466f), new PointF(6.9400249f, 40.002663f));
            circular_path.AddBezier(new PointF(6.9400249f, 40.002663f), new PointF(8.19869f, 38.1107f), new PointF(7.4160156f, 34.86666f), new PointF(7.248013f, 32.677334f));
            circular_path.AddBezier(new PointF(7.248013f, 32.677334f), new PointF(6.83468f, 33.39199f), new PointF(6.00936f, 33.86799f), new PointF(5.305344f, 34.3987f));
            circular_path.CloseFigure();
            circular_path.StartFigure();
            // Closed figure that opens with a straight segment. Its first point (2.9013329,
            // 6.47467) is the figure's start, and CloseFigure returns to it after the two curves.
            circular_path.AddLine(new PointF(2.9013329f, 6.47467f), new PointF(3.196f, 7.35602f));
            circular_path.AddBezier(new PointF(3.196f, 7.35602f), new PointF(3.3013532f, 6.4146657f), new PointF(3.2093513f, 5.364011f), new PointF(3.13066f, 4.4373465f));
            circular_path.AddBezier(new PointF(3.13066f, 4.4373465f), new PointF(2.876023f, 4.9399962f), new PointF(2.8880196f, 5.7213097f), new PointF(2.9013329f, 6.47467f));
            circular_path.CloseFigure();
            circular_path.StartFigure();
            // Closed figure around x 15 to 20 and y 44 to 75. Its curves meet (14.950689,
            // 50.235985), the end point of the earlier sliver, and it includes two straight runs
            // on x = 17.02267.
            circular_path.AddBezier(new PointF(18.55867f, 65.516f), new PointF(18.454693f, 64.10932f), new PointF(18.492016f, 62.629326f), new PointF(18.493334f, 61.19199f));
            circular_path.AddBezier(new PointF(18.493334f, 61.19199f), new PointF(18.496017f, 59.269318f), new PointF(17.796032f, 57.928f), new PointF(17.5894f, 56.484f));
            circular_path.AddBezier(new PointF(17.5894f, 56.484f), new PointF(17.25199f, 54.122696f), new PointF(18.838684f, 48.74f), new PointF(16.7854f, 47.393333f));
            circular_path.AddBezier(new PointF(16.7854f, 47.393333f), new PointF(16.588001f, 47.62533f), new PointF(16.67467f, 47.7774f), new PointF(16.44266f, 47.99599f));
            circular_path.AddBezier(new PointF(16.44266f, 47.99599f), new PointF(15.514669f, 46.908f), new PointF(15.762663f, 45.206653f), new PointF(15.0214f, 44.1454f));
            circular_path.AddBezier(new PointF(15.0214f, 44.1454f), new PointF(14.89072f, 46.154655f), new PointF(14.927994f, 48.201336f), new PointF(14.950689f, 50.235985f));
            circular_path.AddBezier(new PointF(14.950689f, 50.235985f), new PointF(14.976017f, 49.969315f), new PointF(14.999988f, 49.706665f), new PointF(15.006656f, 49.469315f));
            circular_path.AddBezier(new PointF(15.006656f, 49.469315f), new PointF(16.424013f, 49.086666f), new PointF(17.3333f, 49.674664f), new PointF(17.02267f, 51.1893f));
            circular_path.AddLine(new PointF(17.02267f, 51.1893f), new PointF(17.02267f, 52.072002f));
            circular_path.AddLine(new PointF(17.02267f, 52.072002f), new PointF(17.02267f, 63.25066f));
            circular_path.AddBezier(new PointF(17.02267f, 63.25066f), new PointF(17.027994f, 61.86f), new PointF(17.079987f, 60.5f), new PointF(17.381332f, 59.156006f));
            circular_path.AddBezier(new PointF(17.381332f, 59.156006f), new PointF(18.3613f, 62.258667f), new PointF(17.19067f, 66.51732f), new PointF(18.428032f, 69.7f));
            circular_path.AddBezier(new PointF(18.428032f, 69.7f), new PointF(18.454693f, 69.065376f), new PointF(18.512022f, 68.408f), new PointF(18.493334f, 67.75333f));
            circular_path.AddBezier(new PointF(18.493334f, 67.75333f), new PointF(18.512022f, 70.14801f), new PointF(18.3973f, 72.718704f), new PointF(19.604027f, 74.86266f));
            circular_path.AddBezier(new PointF(19.604027f, 74.86266f), new PointF(20.796f, 71.754654f), new PointF(19.329332f, 66.08f), new PointF(19.390694f, 62.457275f));
            circular_path.AddBezier(new PointF(19.390694f, 62.457275f), new PointF(18.992016f, 63.438675f), new PointF(18.7973f, 64.545334f), new PointF(18.55867f, 65.516f));
            circular_path.CloseFigure();
            circular_path.StartFigure();
            // Small closed figure near the lower left. It has curves and one straight step from
            // (2.60799, 280.065338) to (4.0786891, 275.947).
            circular_path.AddBezier(new PointF(3.7773421f, 275.497f), new PointF(3.8173404f, 274.329346f), new PointF(3.8613327f, 273.173309f), new PointF(3.4973633f, 272.152f));
            circular_path.AddBezier(new PointF(3.4973633f, 272.152f), new PointF(2.05599f, 273.411346f), new PointF(3.0426793f, 278.031342f), new PointF(2.60799f, 280.065338f));
            circular_path.AddLine(new PointF(2.60799f, 280.065338f), new PointF(4.0786891f, 275.947f));
            circular_path.AddBezier(new PointF(4.0786891f, 275.947f), new PointF(4.0786891f, 279.237f), new PointF(3.9173551f, 282.600006f), new PointF(4.1373305f, 285.868f));
            circular_path.AddBezier(new PointF(4.1373305f, 285.868f), new PointF(5.6933594f, 283.620026f), new PointF(4.7759995f, 277.292f), new PointF(4.614663f, 274.516f));
            circular_path.AddBezier(new PointF(4.614663f, 274.516f), new PointF(4.38268852f, 274.80426f), new PointF(4.06799f, 274.827271f), new PointF(3.7773421f, 275.497f));
            circular_path.CloseFigure();
            circular_path.StartFigure();
            // Closed figure near the top middle, combining curves with one straight step from
            // (15.257326, 16.77066) to (16.1333313, 19.1386623).
            circular_path.AddBezier(new PointF(16.19199f, 18.2026653f), new PointF(16.083983f, 16.3373318f), new PointF(16.669355f, 13.485334f), new PointF(15.6174f, 12.086666f));
            circular_path.AddBezier(new PointF(15.6174f, 12.086666f), new PointF(15.330693f, 13.64666f), new PointF(15.269313f, 15.0974f), new PointF(15.257326f, 16.77066f));
            circular_path.AddLine(new PointF(15.257326f, 16.77066f), new PointF(16.1333313f, 19.1386623f));
            circular_path.AddBezier(new PointF(16.1333313f, 19.1386623f), new PointF(16.1333313f, 20.673332f), new PointF(15.206675f, 20.764004f), new PointF(15.31735f, 22.2706642f));
            circular_path.AddBezier(new PointF(15.31735f, 22.2706642f), new PointF(15.570684f, 21.7014f), new PointF(16.837359f, 19.653336f), new PointF(17.065323f, 19.061295f));
            circular_path.AddBezier(new PointF(17.065323f, 19.061295f), new PointF(17.636f, 21.377302f), new PointF(16.333317f, 25.711973f), new PointF(16.493324f, 28.089312f));
            circular_path.AddBezier(new PointF(16.493324f, 28.089312f), new PointF(18.045303f, 25.2813f), new PointF(17.46133f, 20.813314f), new PointF(17.257313f, 17.683973f));
            circular_path.AddBezier(new PointF(17.257313f, 17.683973f), new PointF(16.962685f, 17.91466f), new PointF(16.414686f, 18.056f), new PointF(16.19199f, 18.2026653f));
            circular_path.CloseFigure();
            circular_path.StartFigure();
            // Last outline figure. It opens with a straight step and is closed after three curves.
            circular_path.AddLine(new PointF(19.376f, 30.302666f), new PointF(19.6707f, 31.773336f));
            circular_path.AddBezier(new PointF(19.6707f, 31.773336f), new PointF(20.084f, 32.741333f), new PointF(19.93333f, 34.308006f), new PointF(20.029339f, 35.574676f));
            circular_path.AddBezier(new PointF(20.029339f, 35.574676f), new PointF(20.46001f, 34.21867f), new PointF(20.3014f, 31.985338f), new PointF(20.214676f, 30.34667f));
            circular_path.AddBezier(new PointF(20.214676f, 30.34667f), new PointF(19.92f, 30.270666f), new PointF(19.66935f, 30.34667f), new PointF(19.376f, 30.302666f));
            circular_path.CloseFigure();
            // Adds the path's current bounding box as one more closed figure. This does not change
            // the bounds, so the mapping onto pos below is the same as without it. It adds four
            // corner points, and so four more surround colors. Under Winding it also adds to the
            // crossing count of every pixel inside the box.
            circular_path.AddRectangle(circular_path.GetBounds());

            // Matrix(rect, points) maps the rectangle's upper-left, upper-right and lower-left
            // corners onto the three given points, which here are the same corners of pos. This
            // scales and shifts the whole path so that its bounds fill pos. Example: bounds (0, 0,
            // 40, 200) and pos (10, 50, 20, 100) give a scale of 0.5 on both axes, so the point
            // (40, 200) lands at (30, 150). If pos has zero width or height, the path collapses
            // onto a line or a point.
            using (Matrix m = new Matrix(circular_path.GetBounds(), new PointF[] { 
              new PointF(pos.X, pos.Y),
              new PointF(pos.X + pos.Width, pos.Y),
              new PointF(pos.X, pos.Y + pos.Height) }))
            {
              // Transform rewrites every stored point, control points included. Because the
              // mapping is affine, each transformed Bezier is exactly the curve through the
              // transformed points. The using block disposes the matrix once it has been applied.
              circular_path.Transform(m);
            }

            // Rotate the shape for inverted values on hanging bars
            if (inverted)
            {
              // This matrix maps pos onto the same three corners of pos, so it starts as the
              // identity up to float rounding and serves only as a base for RotateAt. RotateAt
              // turns by 180 degrees about the rectangle's centre, so any point (x, y) goes to
              // (2cx − x, 2cy − y). Example: pos (10, 60, 20, 40) has centre (20, 80), and (12,
              // 65) lands at (28, 95). The box maps onto itself, so the shape stays inside pos.
              Matrix matrix = new Matrix(pos, new PointF[] { 
                  new PointF(pos.X, pos.Y),
                  new PointF(pos.X + pos.Width, pos.Y),
                  new PointF(pos.X, pos.Y + pos.Height) });
              // Rotate the matrix
              matrix.RotateAt(180, new PointF(pos.X + pos.Width / 2, pos.Y + pos.Height / 2));
              // Set path transformation matrix
              circular_path.Transform(matrix);
              // Disposed by hand rather than by a using block. The path keeps its rotated points
              // after Transform, so the matrix is no longer needed.
              matrix.Dispose();
            }

            // Each pass builds a new brush with new random colors and fills the whole path again.
            // All layers share one outline and one centre and differ only in color. The number of
            // passes is the count drawn earlier.
            for (int j = 0; j < numberOfBrush; j++)
            {
              // Create a path gradient brush
              PathGradientBrush brush = new PathGradientBrush(circular_path);
              // The transform only scales and moves, so these bounds equal pos up to float
              // rounding. A 180-degree turn about pos's centre maps that rectangle onto itself, so
              // an inverted column still gives every layer the same bounds and the same centre.
              RectangleF pathBounds = circular_path.GetBounds();

              // Centre of the transformed bounds. Example: bounds (10, 60, 20, 40) give (20, 80),
              // which is also the centre of pos.
              PointF center = new PointF(pathBounds.X + pathBounds.Width / 2,
                  pathBounds.Y + pathBounds.Height / 2);

             // Overrides the brush's default centre point, which GDI+ derives from the boundary
             // path. When the path's points cluster, that default can sit away from the middle of
             // the box. With this line, every layer's gradient radiates from the rectangle's
             // middle.
             brush.CenterPoint = center;

              // Set a color at the center of the path
              brush.CenterColor = Color.FromArgb(random.Next(256), random.Next(256), random.Next(256));

              // Set colors for each point along the path
              ArrayList colors = new ArrayList();
              // nCount is read once and covers every stored point of every figure: Bezier start,
              // end and control points, line end points and the four corners of the added
              // rectangle.
              for (int i = 0, nCount = circular_path.PointCount; i < nCount; i++)
              {
                // Alpha is fixed at 255, so every edge color is opaque. With three draws per
                // point, one layer takes 3 + 3 × PointCount values from random, so each layer, and
                // each later call, sees a different stretch of the sequence.
                Color color = Color.FromArgb(255, random.Next(256), random.Next(256), random.Next(256));
                colors.Add(color);
              }
              // ToArray(typeof(Color)) yields the colors in insertion order, so the i-th color
              // pairs with the i-th stored path point. The brush blends between these edge colors
              // and toward CenterColor at the centre point.
              brush.SurroundColors = (Color[])colors.ToArray(typeof(Color));

              // Fills the transformed path with this layer, and the path's Winding mode decides
              // which pixels are inside. Every color is opaque, so later layers cover earlier ones
              // wherever they paint instead of tinting them.
              graph.FillPath(brush, circular_path);
              // Each layer's brush is released before the next one is created, so no more than one
              // brush exists at a time.
              brush.Dispose();
            }
            // The path is created and owned by this method, so it is released after the last layer
            // has been drawn. graph, series and chart are left open for the caller.
            circular_path.Dispose();
        }
    }
}
