/*
 * Draws one data point of a column series as a rectangle filled with a horizontal gradient, with a
 * fixed vector picture filled in a solid color on top of it. DrawAlternateColumn builds the
 * picture as a GraphicsPath in its own coordinate space, about 34 units wide, and stretches the
 * path's bounding box onto the point's rectangle with an affine Matrix. It then fills the
 * rectangle and the path, taking every color from the DataPoint at the given index. Every GDI+
 * object the method creates is local to one call and is disposed at the end of it, so no drawing
 * state carries over between points.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Extensions
{
    public partial class ColumnPlus : IChartType
    {
        /// <summary>
        /// Renders the point at position index of series into the rectangle pos, which arrives in
        /// drawing coordinates and may have a negative height. index must be a valid index into
        /// series.Points, because the point is read several times below. The steps run in a fixed
        /// order: build the path, take its bounds, map the bounds onto pos, transform the path,
        /// create the brushes, correct pos for a negative height, fill the rectangle, fill the
        /// path, then dispose. The path has to be transformed before the gradient brush is created,
        /// because the brush takes its rectangle from the transformed bounds.
        /// </summary>
        private void DrawAlternateColumn(ChartGraphics graphics, RectangleF pos, Series series, int index, Chart chart)
        {
            // Create "Route" chart type image into graphics path
            GraphicsPath pathImages = new GraphicsPath(FillMode.Alternate);
            // Declared here but only assigned once the whole path exists, because building the
            // matrix needs the path's final bounds, and those are known only after the last figure
            // has been added.
            Matrix matrix;
            // This replaces the Alternate mode passed to the constructor, so the path is filled
            // with the nonzero winding rule. Under that rule an area stays unfilled only where the
            // directions of the figures around it cancel out. Reversing the point order of any
            // figure below can therefore turn a hole into a filled area, or the other way round.
            pathImages.FillMode = FillMode.Winding;
            // First figure. It starts on the vertical line x = 32.6667 and is never closed
            // explicitly. FillPath closes an open figure with a straight edge back to its start,
            // so this figure's last edge runs along x = 32.6667 from y = 1.36801 back down to y =
            // 63.7293.
            pathImages.StartFigure();

            // Each AddBezier takes a start point, two control points and an end point. Every curve
            // here starts exactly where the previous segment ended, so the figure stays
            // continuous. If a start point differed from the previous end, GraphicsPath would
            // insert a straight connecting line, and the outline would change.
            pathImages.AddBezier(
                new PointF(32.6667f, 63.7293f), 
                new PointF(32.448f, 63.2413f), 
                new PointF(32.2467f, 62.78f), 
                new PointF(32.092f, 62.368f));
            // The curves from here down to the segment ending at (1.33333, 16.4533) carry the
            // outline from the right-hand line x = 32.6667 across to the left-hand line x =
            // 1.33333.
            pathImages.AddBezier(
                new PointF(32.092f, 62.368f), 
                new PointF(31f, 59.4667f), 
                new PointF(29.8227f, 57.3093f), 
                new PointF(29.6653f, 54.1467f));
            pathImages.AddBezier(
                new PointF(29.6653f, 54.1467f), 
                new PointF(29.4f, 48.7867f), 
                new PointF(29.6733f, 43.3373f), 
                new PointF(29.6733f, 37.9667f));
            pathImages.AddBezier(
                new PointF(29.6733f, 37.9667f), 
                new PointF(29.6733f, 28f), 
                new PointF(29.4227f, 14.9626f), 
                new PointF(21.9587f, 7.436f));
            pathImages.AddBezier(
                new PointF(21.9587f, 7.436f), 
                new PointF(19.496f, 4.95334f), 
                new PointF(14.0973f, 2.87866f), 
                new PointF(10.9174f, 4.77466f));
            pathImages.AddBezier(
                new PointF(10.9174f, 4.77466f), 
                new PointF(7.53467f, 6.79065f), 
                new PointF(5.17867f, 9.34399f), 
                new PointF(3.12268f, 12.644f));
            // This segment ends exactly on x = 1.33333. That x value and 32.6667 act as the left
            // and right limits for the large figures. Both sit 1.33333 units inside the frame
            // drawn later, whose edges are at x = 0 and x = 34 (34 − 32.6667 = 1.3333).
            pathImages.AddBezier(
                new PointF(3.12268f, 12.644f), 
                new PointF(2.24801f, 14.0467f), 
                new PointF(1.69735f, 15.2654f), 
                new PointF(1.33333f, 16.4533f));
            // A straight run up the left limit from y = 16.4533 to y = 1.36801. The next line runs
            // along the top limit y = 1.36801, which sits about 1.33 units below the frame's top
            // edge at y = 0.0360107.
            pathImages.AddLine(new PointF(1.33333f, 16.4533f), new PointF(1.33333f, 1.36801f));
            pathImages.AddLine(new PointF(1.33333f, 1.36801f), new PointF(25.884f, 1.36801f));
            // The curves from here to the one ending at (28.0254, 1.36801) form a small wiggle
            // just below the top limit. Several of them leave it and come back, for example from
            // (25.884, 1.36801) to (27.5693, 1.80536).
            pathImages.AddBezier(
                new PointF(25.884f, 1.36801f), 
                new PointF(25.8867f, 1.48801f), 
                new PointF(25.8853f, 1.60934f), 
                new PointF(25.892f, 1.72934f));
            pathImages.AddBezier(
                new PointF(25.892f, 1.72934f), 
                new PointF(26.3787f, 1.62668f), 
                new PointF(27.0827f, 1.90936f), 
                new PointF(27.5693f, 1.80536f));
            pathImages.AddBezier(
                new PointF(27.5693f, 1.80536f), 
                new PointF(27.384f, 3.02936f), 
                new PointF(27.5894f, 4.35999f), 
                new PointF(28.5013f, 5.20932f));
            pathImages.AddBezier(
                new PointF(28.5013f, 5.20932f), 
                new PointF(28.6173f, 5.01733f), 
                new PointF(28.72f, 4.68268f), 
                new PointF(28.8613f, 4.504f));
            // Some curves here dip down to about y = 18.7 and return, so the edge along the top of
            // this figure is not straight. Because its end point must match the next curve's start
            // point, changing any one of these points means changing two lines together.
            pathImages.AddBezier(
                new PointF(28.8613f, 4.504f), 
                new PointF(29.8947f, 7.37335f), 
                new PointF(28.8973f, 10.8013f), 
                new PointF(29.592f, 13.7386f));
            pathImages.AddBezier(
                new PointF(29.592f, 13.7386f), 
                new PointF(30.3893f, 12.032f), 
                new PointF(29.7454f, 9.84933f), 
                new PointF(30.324f, 8.02667f));
            pathImages.AddBezier(
                new PointF(30.324f, 8.02667f), 
                new PointF(31.1733f, 11.336f), 
                new PointF(30.6453f, 15.3253f), 
                new PointF(31.2013f, 18.7333f));
            pathImages.AddBezier(
                new PointF(31.2013f, 18.7333f), 
                new PointF(33.388f, 15.6507f), 
                new PointF(30.8654f, 9.91064f), 
                new PointF(30.8053f, 6.51733f));
            pathImages.AddBezier(
                new PointF(30.8053f, 6.51733f), 
                new PointF(29.9227f, 6.38934f), 
                new PointF(28.572f, 4.35736f), 
                new PointF(28.8427f, 3.23203f));
            pathImages.AddBezier(
                new PointF(28.8427f, 3.23203f), 
                new PointF(29.3134f, 1.27466f), 
                new PointF(30.5387f, 3.03601f), 
                new PointF(30.3187f, 4.39069f));
            pathImages.AddBezier(
                new PointF(30.3187f, 4.39069f), 
                new PointF(32.404f, 2.17465f), 
                new PointF(29.1467f, 2.30798f), 
                new PointF(28.0254f, 1.36801f));
            // Returns to the top-right corner of the limits. The figure is left open, and the next
            // StartFigure begins a new one without a closing segment.
            pathImages.AddLine(new PointF(28.0254f, 1.36801f), new PointF(32.6667f, 1.36801f));

            // Second figure. It runs from (32.6667, 90.3227) down and left to the left limit,
            // climbs it, and curves back to (32.6667, 68.4107). The implicit closing edge runs
            // along x = 32.6667 between those two y values.
            pathImages.StartFigure();

            pathImages.AddBezier(
                new PointF(32.6667f, 90.3227f), 
                new PointF(30.98f, 87.584f), 
                new PointF(28.3947f, 84.9813f), 
                new PointF(27.8347f, 82.152f));
            // These curves run down through the middle of the frame to the left limit at (1.33333,
            // 54.3053).
            pathImages.AddBezier(
                new PointF(27.8347f, 82.152f), 
                new PointF(26.7267f, 76.5387f), 
                new PointF(28.028f, 70.4947f), 
                new PointF(26.952f, 64.8547f));
            pathImages.AddBezier(
                new PointF(26.952f, 64.8547f), 
                new PointF(26.024f, 59.9853f), 
                new PointF(25.2587f, 53.5147f), 
                new PointF(22.3173f, 49.3454f));
            pathImages.AddBezier(
                new PointF(22.3173f, 49.3454f), 
                new PointF(20.864f, 47.2853f), 
                new PointF(18.908f, 45.568f), 
                new PointF(17.604f, 43.2547f));
            pathImages.AddBezier(
                new PointF(17.604f, 43.2547f), 
                new PointF(16.3427f, 41.016f), 
                new PointF(16.0387f, 38.2774f), 
                new PointF(14.8893f, 35.8947f));
            pathImages.AddBezier(
                new PointF(14.8893f, 35.8947f), 
                new PointF(12.4653f, 30.8586f), 
                new PointF(10.1414f, 33.956f), 
                new PointF(8.5f, 37.664f));
            pathImages.AddBezier(
                new PointF(8.5f, 37.664f), 
                new PointF(6.85335f, 41.38f), 
                new PointF(7.16268f, 45.0147f), 
                new PointF(5.02669f, 48.264f));
            pathImages.AddBezier(
                new PointF(5.02669f, 48.264f), 
                new PointF(3.78003f, 50.1574f), 
                new PointF(2.35734f, 52.1693f), 
                new PointF(1.33333f, 54.3053f));
            // Straight run up the left limit from y = 54.3053 to y = 28.4413. The curves that
            // follow return to the right limit along a path that lies above the descending
            // outline.
            pathImages.AddLine(new PointF(1.33333f, 54.3053f), new PointF(1.33333f, 28.4413f));
            pathImages.AddBezier(
                new PointF(1.33333f, 28.4413f), 
                new PointF(1.99866f, 25.556f), 
                new PointF(2.64136f, 22.6627f), 
                new PointF(3.18933f, 19.704f));
            // The control point (26.0453, 1.888) pulls this curve high into the frame. The curve
            // itself still ends at (29.2413, 32.712).
            pathImages.AddBezier(
                new PointF(3.18933f, 19.704f), 
                new PointF(4.11601f, 14.6974f), 
                new PointF(6.88269f, 7.03601f), 
                new PointF(12.148f, 5.62134f));
            pathImages.AddBezier(
                new PointF(12.148f, 5.62134f), 
                new PointF(26.0453f, 1.888f), 
                new PointF(28.7533f, 23.756f), 
                new PointF(29.2413f, 32.712f));
            pathImages.AddBezier(
                new PointF(29.2413f, 32.712f), 
                new PointF(29.4373f, 36.3067f), 
                new PointF(28.7094f, 39.444f), 
                new PointF(28.1947f, 42.9547f));
            pathImages.AddBezier(
                new PointF(28.1947f, 42.9547f), 
                new PointF(27.668f, 46.5414f), 
                new PointF(28.0427f, 49.6013f), 
                new PointF(28.2013f, 53.1853f));
            pathImages.AddBezier(
                new PointF(28.2013f, 53.1853f), 
                new PointF(28.368f, 56.932f), 
                new PointF(28.4133f, 59.56f), 
                new PointF(30.04f, 62.944f));
            pathImages.AddBezier(
                new PointF(30.04f, 62.944f), 
                new PointF(30.6107f, 64.1293f), 
                new PointF(31.4187f, 67.0587f), 
                new PointF(32.6667f, 68.4107f));

            // Third figure. It starts at (32.6667, 135.08) and has the same layout as the second:
            // down to the left limit, up that limit, and back to the right limit at (32.6667,
            // 93.9333). The closing edge again lies along x = 32.6667.
            pathImages.StartFigure();

            pathImages.AddBezier(
                new PointF(32.6667f, 135.08f), 
                new PointF(32.2307f, 134.196f), 
                new PointF(31.8134f, 133.389f), 
                new PointF(31.7147f, 132.972f));
            pathImages.AddBezier(
                new PointF(31.7147f, 132.972f), 
                new PointF(30.4747f, 127.684f), 
                new PointF(31.4933f, 122.056f), 
                new PointF(30.1947f, 116.787f));
            pathImages.AddBezier(
                new PointF(30.1947f, 116.787f), 
                new PointF(28.8347f, 111.26f), 
                new PointF(29.3267f, 105.715f), 
                new PointF(28.5614f, 100.04f));
            pathImages.AddBezier(
                new PointF(28.5614f, 100.04f), 
                new PointF(27.788f, 94.3013f), 
                new PointF(25.02f, 90.0773f), 
                new PointF(22.6947f, 84.956f));
            pathImages.AddBezier(
                new PointF(22.6947f, 84.956f), 
                new PointF(20.4987f, 80.1227f), 
                new PointF(17.4427f, 74f), 
                new PointF(13.2054f, 70.6147f));
            pathImages.AddBezier(
                new PointF(13.2054f, 70.6147f), 
                new PointF(6.66268f, 65.3853f), 
                new PointF(7.10266f, 73.808f), 
                new PointF(5.63603f, 77.7907f));
            pathImages.AddBezier(
                new PointF(5.63603f, 77.7907f), 
                new PointF(4.41602f, 81.1054f), 
                new PointF(3.55066f, 84.0093f), 
                new PointF(2.60669f, 87.3747f));
            pathImages.AddBezier(
                new PointF(2.60669f, 87.3747f), 
                new PointF(2.30534f, 88.4494f), 
                new PointF(1.84668f, 94.9933f), 
                new PointF(1.33333f, 99.208f));
            // Left-limit run from y = 99.208 up to y = 61.352. Its two ends are the lowest and
            // highest points at which this figure touches x = 1.33333.
            pathImages.AddLine(new PointF(1.33333f, 99.208f), new PointF(1.33333f, 61.352f));
            pathImages.AddBezier(
                new PointF(1.33333f, 61.352f), 
                new PointF(1.77734f, 58.5893f), 
                new PointF(2.22534f, 55.8507f), 
                new PointF(3.71867f, 53.2427f));
            pathImages.AddBezier(
                new PointF(3.71867f, 53.2427f), 
                new PointF(5.25069f, 50.568f), 
                new PointF(7.10799f, 48.3373f), 
                new PointF(7.91069f, 45.2853f));
            pathImages.AddBezier(
                new PointF(7.91069f, 45.2853f), 
                new PointF(8.50936f, 43.008f), 
                new PointF(8.60669f, 40.196f), 
                new PointF(9.74133f, 38.0173f));
            pathImages.AddBezier(
                new PointF(9.74133f, 38.0173f), 
                new PointF(10.2734f, 37f), 
                new PointF(11.0667f, 35.5853f), 
                new PointF(12.244f, 35.2307f));
            // Curves with small loops such as this one, whose control point (14.7187, 34.4867)
            // sits beside both end points, give the outline its uneven edge. They contribute
            // little area.
            pathImages.AddBezier(
                new PointF(12.244f, 35.2307f), 
                new PointF(14.7187f, 34.4867f), 
                new PointF(13.824f, 36.5493f), 
                new PointF(14.448f, 38.5467f));
            pathImages.AddBezier(
                new PointF(14.448f, 38.5467f), 
                new PointF(15.3667f, 41.4867f), 
                new PointF(17.7693f, 43.9707f), 
                new PointF(19.4413f, 46.4747f));
            pathImages.AddBezier(
                new PointF(19.4413f, 46.4747f), 
                new PointF(23.1893f, 52.0867f), 
                new PointF(24.9054f, 59.2187f), 
                new PointF(25.5533f, 65.884f));
            pathImages.AddBezier(
                new PointF(25.5533f, 65.884f), 
                new PointF(26.1187f, 71.6893f), 
                new PointF(25.432f, 77.5907f), 
                new PointF(26.1373f, 83.272f));
            pathImages.AddBezier(
                new PointF(26.1373f, 83.272f), 
                new PointF(26.512f, 86.3147f), 
                new PointF(27.6387f, 87.76f), 
                new PointF(29.6814f, 89.9573f));
            pathImages.AddBezier(
                new PointF(29.6814f, 89.9573f), 
                new PointF(30.7907f, 91.152f), 
                new PointF(31.7307f, 92.5573f), 
                new PointF(32.6667f, 93.9333f));

            // Fourth and largest figure. It touches the right, bottom and left limits several
            // times and ends at (32.6667, 138.711). The implicit closing edge runs up x = 32.6667
            // to its start at y = 166.459, so the figure overlaps the area of the third figure,
            // and how that area is filled depends on the winding rule.
            pathImages.StartFigure();
            pathImages.AddBezier(
                new PointF(32.6667f, 166.459f), 
                new PointF(31.472f, 162.975f), 
                new PointF(29.5614f, 158.944f), 
                new PointF(29.0933f, 157.392f));
            pathImages.AddBezier(
                new PointF(29.0933f, 157.392f), 
                new PointF(28.2854f, 154.708f), 
                new PointF(28.2027f, 152.003f), 
                new PointF(28.2027f, 149.148f));
            pathImages.AddBezier(
                new PointF(28.2027f, 149.148f), 
                new PointF(28.2027f, 145.625f), 
                new PointF(27.9467f, 144.303f), 
                new PointF(26.388f, 141.556f));
            // This curve ends at (25.6347, 141.089), a point that reappears as the start of a
            // small closed figure further down. The two shapes meet exactly there.
            pathImages.AddBezier(
                new PointF(26.388f, 141.556f), 
                new PointF(26.0614f, 141.503f), 
                new PointF(25.8293f, 141.321f), 
                new PointF(25.6347f, 141.089f));
            pathImages.AddBezier(
                new PointF(25.6347f, 141.089f), 
                new PointF(25.976f, 142.459f), 
                new PointF(26.144f, 143.885f), 
                new PointF(26.144f, 145.925f));
            pathImages.AddBezier(
                new PointF(26.144f, 145.925f), 
                new PointF(26.144f, 148.947f), 
                new PointF(26.0774f, 151.825f), 
                new PointF(26.6653f, 154.737f));
            pathImages.AddBezier(
                new PointF(26.6653f, 154.737f), 
                new PointF(27.28f, 157.775f), 
                new PointF(28.1653f, 160.104f), 
                new PointF(29.46f, 162.981f));
            pathImages.AddBezier(
                new PointF(29.46f, 162.981f), 
                new PointF(30.504f, 165.303f), 
                new PointF(31.196f, 168.755f), 
                new PointF(32.6667f, 170.723f));
            // Straight run down the right limit from y = 170.723 to y = 250.451. A short group of
            // curves then steps inward to about x = 31.6 and back before the next straight run.
            pathImages.AddLine(new PointF(32.6667f, 170.723f), new PointF(32.6667f, 250.451f));
            pathImages.AddBezier(
                new PointF(32.6667f, 250.451f), 
                new PointF(31.8333f, 252.441f), 
                new PointF(31.884f, 255.393f), 
                new PointF(31.6307f, 257.645f));
            pathImages.AddBezier(
                new PointF(31.6307f, 257.645f), 
                new PointF(31.6814f, 257.267f), 
                new PointF(31.72f, 256.877f), 
                new PointF(31.7987f, 256.529f));
            pathImages.AddBezier(
                new PointF(31.7987f, 256.529f), 
                new PointF(32.0293f, 255.5f), 
                new PointF(32.3507f, 254.701f), 
                new PointF(32.6667f, 253.952f));
            // Continues down the right limit to y = 289.368. The next line runs left along y =
            // 289.368, which sits 1.333 units above the frame's bottom edge at y = 290.701.
            pathImages.AddLine(new PointF(32.6667f, 253.952f), new PointF(32.6667f, 289.368f));
            // Bottom-limit run from x = 32.6667 to x = 18.744. From here the curves climb back up
            // and leftward toward the left limit.
            pathImages.AddLine(new PointF(32.6667f, 289.368f), new PointF(18.744f, 289.368f));
            pathImages.AddBezier(
                new PointF(18.744f, 289.368f), 
                new PointF(21.856f, 286.863f), 
                new PointF(23.5094f, 283.007f), 
                new PointF(24.452f, 278.945f));
            pathImages.AddBezier(
                new PointF(24.452f, 278.945f), 
                new PointF(26.236f, 271.256f), 
                new PointF(28.316f, 274.891f), 
                new PointF(29.664f, 272.48f));
            pathImages.AddBezier(
                new PointF(29.664f, 272.48f), 
                new PointF(31.2454f, 269.652f), 
                new PointF(30.896f, 267.403f), 
                new PointF(31.2094f, 264.184f));
            pathImages.AddBezier(
                new PointF(31.2094f, 264.184f), 
                new PointF(31.3747f, 262.495f), 
                new PointF(31.34f, 260.399f), 
                new PointF(31.5133f, 258.489f));
            pathImages.AddBezier(
                new PointF(31.5133f, 258.489f), 
                new PointF(31.4747f, 258.708f), 
                new PointF(31.4307f, 258.919f), 
                new PointF(31.3813f, 259.112f));
            pathImages.AddBezier(
                new PointF(31.3813f, 259.112f), 
                new PointF(31.176f, 259.889f), 
                new PointF(30.4653f, 260.316f), 
                new PointF(30.2614f, 261.303f));
            pathImages.AddBezier(
                new PointF(30.2614f, 261.303f), 
                new PointF(30.0533f, 262.32f), 
                new PointF(30.4307f, 263.455f), 
                new PointF(30.2773f, 264.48f));
            pathImages.AddBezier(
                new PointF(30.2773f, 264.48f), 
                new PointF(30.0254f, 266.165f), 
                new PointF(29.5227f, 268.844f), 
                new PointF(28.7987f, 270.361f));
            pathImages.AddBezier(
                new PointF(28.7987f, 270.361f), 
                new PointF(27.8573f, 272.332f), 
                new PointF(25.7094f, 273.115f), 
                new PointF(24.3787f, 274.703f));
            pathImages.AddBezier(
                new PointF(24.3787f, 274.703f), 
                new PointF(22.876f, 276.496f), 
                new PointF(23.2493f, 277.551f), 
                new PointF(22.908f, 279.755f));
            pathImages.AddBezier(
                new PointF(22.908f, 279.755f), 
                new PointF(21.6507f, 287.885f), 
                new PointF(18.272f, 289.548f), 
                new PointF(15.016f, 288.839f));
            // The control point (9.76001, 292.16) reaches below the frame's bottom edge at y =
            // 290.701. Only control points can fall outside the frame; every end point stays
            // inside it.
            pathImages.AddBezier(
                new PointF(15.016f, 288.839f), 
                new PointF(13.032f, 285.955f), 
                new PointF(9.76001f, 292.16f), 
                new PointF(10.2587f, 280.36f));
            pathImages.AddBezier(
                new PointF(10.2587f, 280.36f), 
                new PointF(10.4333f, 276.205f), 
                new PointF(9.61601f, 272.899f), 
                new PointF(7.092f, 269.401f));
            pathImages.AddBezier(
                new PointF(7.092f, 269.401f), 
                new PointF(4.79199f, 266.212f), 
                new PointF(2.77201f, 262.824f), 
                new PointF(1.33333f, 259.197f));
            // Left-limit run from y = 259.197 up to y = 181.091. The short line after it steps
            // 0.39 units to the right so that the next curve can start off the limit.
            pathImages.AddLine(new PointF(1.33333f, 259.197f), new PointF(1.33333f, 181.091f));
            pathImages.AddLine(new PointF(1.33333f, 181.091f), new PointF(1.72668f, 181.221f));
            pathImages.AddBezier(
                new PointF(1.72668f, 181.221f), 
                new PointF(1.50802f, 178.023f), 
                new PointF(3.11869f, 172.5f), 
                new PointF(4.09469f, 169.455f));
            pathImages.AddBezier(
                new PointF(4.09469f, 169.455f), 
                new PointF(5.30802f, 165.675f), 
                new PointF(5.97734f, 161.732f), 
                new PointF(7.24268f, 157.98f));
            pathImages.AddBezier(
                new PointF(7.24268f, 157.98f), 
                new PointF(8.50667f, 154.229f), 
                new PointF(9.87333f, 150.233f), 
                new PointF(10.5667f, 146.223f));
            pathImages.AddBezier(
                new PointF(10.5667f, 146.223f), 
                new PointF(10.972f, 143.875f), 
                new PointF(10.9013f, 137.147f), 
                new PointF(14.0387f, 136.847f));
            pathImages.AddBezier(
                new PointF(14.0387f, 136.847f), 
                new PointF(14.1534f, 139.197f), 
                new PointF(13.7147f, 141.825f), 
                new PointF(14.076f, 144.155f));
            pathImages.AddBezier(
                new PointF(14.076f, 144.155f), 
                new PointF(14.568f, 147.337f), 
                new PointF(16.804f, 149.321f), 
                new PointF(18.436f, 151.9f));
            pathImages.AddBezier(
                new PointF(18.436f, 151.9f), 
                new PointF(20.9133f, 155.813f), 
                new PointF(23.2413f, 161.545f), 
                new PointF(24.9733f, 165.916f));
            // One of the few straight segments that is neither horizontal nor vertical. It cuts
            // diagonally from (24.9733, 165.916) to (30.916, 194.96), and the following curves
            // fold back toward the left limit, so the outline crosses itself.
            pathImages.AddLine(new PointF(24.9733f, 165.916f), new PointF(30.916f, 194.96f));
            pathImages.AddBezier(
                new PointF(30.916f, 194.96f), 
                new PointF(32.072f, 190.628f), 
                new PointF(31.1667f, 186.141f), 
                new PointF(29.8867f, 182.032f));
            pathImages.AddBezier(
                new PointF(29.8867f, 182.032f), 
                new PointF(28.96f, 179.06f), 
                new PointF(28.3293f, 172.416f), 
                new PointF(27.532f, 169.381f));
            pathImages.AddBezier(
                new PointF(27.532f, 169.381f), 
                new PointF(26.808f, 166.623f), 
                new PointF(26.196f, 163.639f), 
                new PointF(25.0533f, 161.224f));
            pathImages.AddBezier(
                new PointF(25.0533f, 161.224f), 
                new PointF(22.548f, 155.932f), 
                new PointF(18.0787f, 151.777f), 
                new PointF(15.628f, 146.421f));
            pathImages.AddBezier(
                new PointF(15.628f, 146.421f), 
                new PointF(14.5333f, 144.029f), 
                new PointF(14.6707f, 141.887f), 
                new PointF(14.6707f, 139.168f));
            pathImages.AddBezier(
                new PointF(14.6707f, 139.168f), 
                new PointF(14.6707f, 136.855f), 
                new PointF(15.6973f, 132.017f), 
                new PointF(12.5387f, 133.189f));
            pathImages.AddBezier(
                new PointF(12.5387f, 133.189f), 
                new PointF(8.83199f, 134.564f), 
                new PointF(9.276f, 141.384f), 
                new PointF(9.08134f, 144.449f));
            pathImages.AddBezier(
                new PointF(9.08134f, 144.449f), 
                new PointF(8.81466f, 148.637f), 
                new PointF(7.644f, 152.591f), 
                new PointF(6.66268f, 156.577f));
            pathImages.AddBezier(
                new PointF(6.66268f, 156.577f), 
                new PointF(5.08f, 163f), 
                new PointF(2.41866f, 168.989f), 
                new PointF(1.33333f, 175.429f));
            // Left-limit run from y = 175.429 up to y = 138.696. The figure then crosses the frame
            // again, loops around near x = 25, and returns.
            pathImages.AddLine(new PointF(1.33333f, 175.429f), new PointF(1.33333f, 138.696f));
            pathImages.AddBezier(
                new PointF(1.33333f, 138.696f), 
                new PointF(1.59066f, 137.424f), 
                new PointF(1.84668f, 136.151f), 
                new PointF(2.02136f, 134.813f));
            pathImages.AddBezier(
                new PointF(2.02136f, 134.813f), 
                new PointF(2.28003f, 132.829f), 
                new PointF(1.71602f, 129.891f), 
                new PointF(2.37467f, 128.033f));
            pathImages.AddBezier(
                new PointF(2.37467f, 128.033f), 
                new PointF(2.98934f, 126.299f), 
                new PointF(4.71733f, 124.407f), 
                new PointF(5.47201f, 122.687f));
            pathImages.AddBezier(
                new PointF(5.47201f, 122.687f), 
                new PointF(6.368f, 120.641f), 
                new PointF(7.17069f, 118.703f), 
                new PointF(8.25602f, 116.817f));
            pathImages.AddBezier(
                new PointF(8.25602f, 116.817f), 
                new PointF(9.54268f, 114.579f), 
                new PointF(12.236f, 106.157f), 
                new PointF(14.6267f, 105.956f));
            pathImages.AddBezier(
                new PointF(14.6267f, 105.956f), 
                new PointF(14.1853f, 108.031f), 
                new PointF(18.184f, 109.024f), 
                new PointF(19.5894f, 110.903f));
            pathImages.AddBezier(
                new PointF(19.5894f, 110.903f), 
                new PointF(21.4547f, 113.395f), 
                new PointF(22.704f, 116.571f), 
                new PointF(23.2027f, 119.672f));
            pathImages.AddBezier(
                new PointF(23.2027f, 119.672f), 
                new PointF(24.0614f, 125f), 
                new PointF(22.1573f, 131.731f), 
                new PointF(24.144f, 136.801f));
            // Ends at (25.0774, 139.267), the second point shared with the small closed figure
            // added later.
            pathImages.AddBezier(
                new PointF(24.144f, 136.801f), 
                new PointF(24.5067f, 137.728f), 
                new PointF(24.8147f, 138.521f), 
                new PointF(25.0774f, 139.267f));
            pathImages.AddBezier(
                new PointF(25.0774f, 139.267f), 
                new PointF(24.8613f, 135.703f), 
                new PointF(26.8213f, 129.048f), 
                new PointF(25.1893f, 126.653f));
            // The start of this curve and its first control point lie close together, which makes
            // a sharp corner. Its second control point reaches y = 132.173, so the corner bulges
            // slightly before the next curve turns back.
            pathImages.AddBezier(
                new PointF(25.1893f, 126.653f), 
                new PointF(25.3973f, 126.811f), 
                new PointF(24.728f, 132.173f), 
                new PointF(25.048f, 132.365f));
            pathImages.AddBezier(
                new PointF(25.048f, 132.365f), 
                new PointF(22.7267f, 130.728f), 
                new PointF(24.4027f, 121.797f), 
                new PointF(24.3787f, 119.147f));
            pathImages.AddBezier(
                new PointF(24.3787f, 119.147f), 
                new PointF(24.344f, 115.372f), 
                new PointF(23.5094f, 114.401f), 
                new PointF(21.496f, 111.485f));
            pathImages.AddBezier(
                new PointF(21.496f, 111.485f), 
                new PointF(19.9427f, 109.235f), 
                new PointF(18.4373f, 105.48f), 
                new PointF(16.076f, 104.073f));
            pathImages.AddBezier(
                new PointF(16.076f, 104.073f), 
                new PointF(13.14f, 102.323f), 
                new PointF(12.1107f, 105.056f), 
                new PointF(10.6253f, 107.691f));
            pathImages.AddBezier(
                new PointF(10.6253f, 107.691f), 
                new PointF(8.052f, 112.256f), 
                new PointF(6.53601f, 117.667f), 
                new PointF(3.70536f, 122.319f));
            pathImages.AddBezier(
                new PointF(3.70536f, 122.319f), 
                new PointF(2.62134f, 124.1f), 
                new PointF(1.81466f, 125.417f), 
                new PointF(1.33333f, 127.021f));
            // Left-limit run from y = 127.021 up to y = 105.735. The remaining curves sweep back
            // to the right limit and finish at (32.6667, 138.711).
            pathImages.AddLine(new PointF(1.33333f, 127.021f), new PointF(1.33333f, 105.735f));
            pathImages.AddBezier(
                new PointF(1.33333f, 105.735f), 
                new PointF(1.84135f, 103.737f), 
                new PointF(2.35201f, 101.757f), 
                new PointF(2.908f, 99.724f));
            pathImages.AddBezier(
                new PointF(2.908f, 99.724f), 
                new PointF(3.72803f, 96.7293f), 
                new PointF(4.15068f, 93.7013f), 
                new PointF(4.59334f, 90.6907f));
            pathImages.AddBezier(
                new PointF(4.59334f, 90.6907f), 
                new PointF(5.02002f, 87.784f), 
                new PointF(4.55066f, 84.5613f), 
                new PointF(5.54936f, 81.7627f));
            pathImages.AddBezier(
                new PointF(5.54936f, 81.7627f), 
                new PointF(6.04936f, 80.3653f), 
                new PointF(8.40535f, 76.4187f), 
                new PointF(8.71468f, 75.0134f));
            pathImages.AddBezier(
                new PointF(8.71468f, 75.0134f), 
                new PointF(10.8587f, 65.2853f), 
                new PointF(15.1107f, 76.344f), 
                new PointF(17.0214f, 77.7333f));
            pathImages.AddBezier(
                new PointF(17.0214f, 77.7333f), 
                new PointF(19.8627f, 79.8f), 
                new PointF(20.292f, 82.7267f), 
                new PointF(21.1573f, 85.904f));
            pathImages.AddBezier(
                new PointF(21.1573f, 85.904f), 
                new PointF(22.176f, 89.6387f), 
                new PointF(24.8307f, 92.5173f), 
                new PointF(26.1787f, 96.076f));
            pathImages.AddBezier(
                new PointF(26.1787f, 96.076f), 
                new PointF(28.084f, 101.111f), 
                new PointF(26.4707f, 107.66f), 
                new PointF(27.8347f, 112.963f));
            pathImages.AddBezier(
                new PointF(27.8347f, 112.963f), 
                new PointF(29.3467f, 118.827f), 
                new PointF(28.8267f, 125.012f), 
                new PointF(29.6573f, 130.995f));
            // The last segment of the fourth figure. Because it ends on x = 32.6667, the implicit
            // closing edge runs straight along the right limit instead of cutting across the
            // drawing.
            pathImages.AddBezier(
                new PointF(29.6573f, 130.995f), 
                new PointF(29.86f, 132.449f), 
                new PointF(30.9387f, 137.953f), 
                new PointF(32.6667f, 138.711f));

            // Fifth figure, a small open shape in the bottom-left corner. It goes up the left
            // limit from the bottom limit and curves back to (11.2067, 289.368). The implicit
            // closing edge runs along y = 289.368 back to x = 1.33333.
            pathImages.StartFigure();

            pathImages.AddLine(new PointF(1.33333f, 289.368f), new PointF(1.33333f, 263.781f));
            pathImages.AddBezier(
                new PointF(1.33333f, 263.781f), 
                new PointF(2.05599f, 264.865f), 
                new PointF(2.80802f, 265.92f), 
                new PointF(3.49202f, 266.891f));
            pathImages.AddBezier(
                new PointF(3.49202f, 266.891f), 
                new PointF(4.908f, 268.901f), 
                new PointF(7.53601f, 271.025f), 
                new PointF(8.196f, 273.297f));
            pathImages.AddBezier(
                new PointF(8.196f, 273.297f), 
                new PointF(8.88533f, 275.667f), 
                new PointF(8.20402f, 279.353f), 
                new PointF(8.19735f, 281.828f));
            pathImages.AddBezier(
                new PointF(8.19735f, 281.828f), 
                new PointF(8.19067f, 284.375f), 
                new PointF(9.34802f, 287.48f), 
                new PointF(11.2067f, 289.368f));

            // Frame figure: three straight sides of the rectangle with x from 0 to 34 and y from
            // 0.0360107 to 290.701, left open so that filling adds the top side. Its horizontal
            // extent of 0 to 34 is wider than any other figure's, so it fixes the width of the
            // path bounds used for the mapping below. Under the winding rule it also encloses
            // every other figure.
            pathImages.StartFigure();
            pathImages.AddLine(new PointF(0f, 0.0360107f), new PointF(0f, 290.701f));
            // This line and the next both run along y = 290.701, split at x = 0.666667. Together
            // they draw the same edge a single line would.
            pathImages.AddLine(new PointF(0f, 290.701f), new PointF(0.666667f, 290.701f));
            pathImages.AddLine(new PointF(0.666667f, 290.701f), new PointF(34f, 290.701f));
            pathImages.AddLine(new PointF(34f, 290.701f), new PointF(34f, 0.0360107f));
            // Begins the closed inner figures. From here each figure is ended with CloseFigure,
            // whose closing segment has zero length whenever the last point already equals the
            // first.
            pathImages.StartFigure();

            // Closed figure that starts and ends at (20.2507, 256.532). It lies inside the fourth
            // figure's lower region, so whether it shows as a hole or as extra fill depends on its
            // winding direction relative to that figure and the frame.
            pathImages.AddBezier(
                new PointF(20.2507f, 256.532f), 
                new PointF(15.292f, 262.277f), 
                new PointF(12.0094f, 254.839f), 
                new PointF(11.1333f, 249.703f));
            pathImages.AddBezier(
                new PointF(11.1333f, 249.703f), 
                new PointF(10.528f, 246.16f), 
                new PointF(8.29333f, 243.963f), 
                new PointF(7.54533f, 240.641f));
            pathImages.AddBezier(
                new PointF(7.54533f, 240.641f), 
                new PointF(6.89201f, 237.739f), 
                new PointF(7.316f, 234.259f), 
                new PointF(7.316f, 231.24f));
            pathImages.AddBezier(
                new PointF(7.316f, 231.24f), 
                new PointF(7.316f, 225.636f), 
                new PointF(9.10669f, 216.279f), 
                new PointF(6.72668f, 211.228f));
            // A short straight step from (6.72668, 211.228) to (6.43335, 214.171). It is needed
            // because the previous curve ends on one of these points and the next starts on the
            // other.
            pathImages.AddLine(new PointF(6.72668f, 211.228f), new PointF(6.43335f, 214.171f));
            pathImages.AddBezier(
                new PointF(6.43335f, 214.171f), 
                new PointF(6.29468f, 214.501f), 
                new PointF(6.19466f, 214.839f), 
                new PointF(6.11068f, 215.179f));
            pathImages.AddBezier(
                new PointF(6.11068f, 215.179f), 
                new PointF(5.02669f, 218.917f), 
                new PointF(5.84534f, 223.96f), 
                new PointF(5.84534f, 227.696f));
            pathImages.AddBezier(
                new PointF(5.84534f, 227.696f), 
                new PointF(5.84534f, 232.269f), 
                new PointF(5.83736f, 236.552f), 
                new PointF(6.73466f, 240.939f));
            pathImages.AddBezier(
                new PointF(6.73466f, 240.939f), 
                new PointF(7.58134f, 245.075f), 
                new PointF(10.1893f, 248.161f), 
                new PointF(11.4574f, 252.127f));
            pathImages.AddBezier(
                new PointF(11.4574f, 252.127f), 
                new PointF(12.64f, 255.823f), 
                new PointF(12.3813f, 260.388f), 
                new PointF(14.1333f, 263.844f));
            pathImages.AddBezier(
                new PointF(14.1333f, 263.844f), 
                new PointF(17.2f, 264.101f), 
                new PointF(22.1707f, 256.071f), 
                new PointF(23.7987f, 253.82f));
            pathImages.AddBezier(
                new PointF(23.7987f, 253.82f), 
                new PointF(27.0147f, 249.371f), 
                new PointF(26.7493f, 245.48f), 
                new PointF(26.732f, 240.059f));
            pathImages.AddBezier(
                new PointF(26.732f, 240.059f), 
                new PointF(26.7253f, 238.239f), 
                new PointF(26.9854f, 236.499f), 
                new PointF(27.3187f, 234.776f));
            // Starts at (27.3187, 234.776), the same point at which the small figure that follows
            // returns. The two figures touch there.
            pathImages.AddBezier(
                new PointF(27.3187f, 234.776f), 
                new PointF(26.5067f, 237.039f), 
                new PointF(25.4187f, 238.623f), 
                new PointF(25.2614f, 241.529f));
            pathImages.AddBezier(
                new PointF(25.2614f, 241.529f), 
                new PointF(24.9347f, 247.511f), 
                new PointF(23.548f, 251.291f), 
                new PointF(20.2507f, 256.532f));

            // The figure already ends at its starting point, so this only marks it closed. Without
            // it, the next StartFigure would leave it open, which gives the same fill here.
            pathImages.CloseFigure();

            pathImages.StartFigure();

            // Tiny three-curve figure. It shares (27.3187, 234.776) with the previous figure and
            // (27.876, 232.043) with the next one.
            pathImages.AddBezier(
                new PointF(27.6134f, 233.88f), 
                new PointF(27.7734f, 233.333f), 
                new PointF(27.8493f, 232.707f), 
                new PointF(27.876f, 232.043f));
            pathImages.AddBezier(
                new PointF(27.876f, 232.043f), 
                new PointF(27.684f, 232.956f), 
                new PointF(27.4933f, 233.865f), 
                new PointF(27.3187f, 234.776f));
            pathImages.AddBezier(
                new PointF(27.3187f, 234.776f), 
                new PointF(27.42f, 234.488f), 
                new PointF(27.5227f, 234.195f), 
                new PointF(27.6134f, 233.88f));

            pathImages.CloseFigure();

            pathImages.StartFigure();

            // Closed figure between about y = 209 and y = 232 near the right limit. Its first
            // curve ends at (27.876, 232.043), the point shared with the tiny figure above.
            pathImages.AddBezier(
                new PointF(27.6147f, 226.232f), 
                new PointF(27.6147f, 227.88f), 
                new PointF(27.956f, 230.125f), 
                new PointF(27.876f, 232.043f));
            pathImages.AddBezier(
                new PointF(27.876f, 232.043f), 
                new PointF(28.3507f, 229.792f), 
                new PointF(28.7933f, 227.513f), 
                new PointF(28.7907f, 225.061f));
            pathImages.AddBezier(
                new PointF(28.7907f, 225.061f), 
                new PointF(28.7867f, 220.479f), 
                new PointF(30.0733f, 213.412f), 
                new PointF(28.512f, 209.193f));
            pathImages.AddBezier(
                new PointF(28.512f, 209.193f), 
                new PointF(26.004f, 210.863f), 
                new PointF(27.6147f, 223.119f), 
                new PointF(27.6147f, 226.232f));

            pathImages.CloseFigure();

            pathImages.StartFigure();

            // Very small closed figure around (4.3, 150). Its start point (4.172, 149.304) also
            // appears in the next figure, so the two touch there.
            pathImages.AddBezier(
                new PointF(4.172f, 149.304f), 
                new PointF(4.24402f, 149.804f), 
                new PointF(4.34668f, 150.293f), 
                new PointF(4.43868f, 150.805f));
            pathImages.AddBezier(
                new PointF(4.43868f, 150.805f), 
                new PointF(4.47868f, 150.256f), 
                new PointF(4.396f, 149.685f), 
                new PointF(4.37203f, 149.153f));
            pathImages.AddBezier(
                new PointF(4.37203f, 149.153f), 
                new PointF(4.33333f, 149.193f), 
                new PointF(4.26135f, 149.245f), 
                new PointF(4.172f, 149.304f));

            pathImages.CloseFigure();

            pathImages.StartFigure();

            // Closed figure near the left limit. The straight line after the first curve steps
            // back from (1.776, 148.527) to (3.24801, 147.937), so the outline folds back on
            // itself.
            pathImages.AddBezier(
                new PointF(3.18933f, 144.136f), 
                new PointF(2.24536f, 145.445f), 
                new PointF(3.16134f, 147.377f), 
                new PointF(1.776f, 148.527f));
            pathImages.AddLine(new PointF(1.776f, 148.527f), new PointF(3.24801f, 147.937f));
            pathImages.AddBezier(
                new PointF(3.24801f, 147.937f), 
                new PointF(3.17733f, 148.597f), 
                new PointF(3.23735f, 149.325f), 
                new PointF(3.30534f, 149.973f));
            pathImages.AddBezier(
                new PointF(3.30534f, 149.973f), 
                new PointF(3.48535f, 149.727f), 
                new PointF(3.90666f, 149.479f), 
                new PointF(4.172f, 149.304f));
            pathImages.AddBezier(
                new PointF(4.172f, 149.304f), 
                new PointF(4.11068f, 148.879f), 
                new PointF(4.07068f, 148.448f), 
                new PointF(4.08533f, 147.987f));
            pathImages.AddBezier(
                new PointF(4.08533f, 147.987f), 
                new PointF(2.74801f, 147.321f), 
                new PointF(3.30269f, 145.623f), 
                new PointF(3.18933f, 144.136f));

            pathImages.CloseFigure();

            pathImages.StartFigure();

            // Closed figure that passes through (1.97201, 240.139), a point also used by the open
            // two-curve figure added later near (1.8, 238).
            pathImages.AddBezier(
                new PointF(29.6294f, 244.495f), 
                new PointF(28.78f, 244.924f), 
                new PointF(28.4454f, 245.315f), 
                new PointF(28.3467f, 245.816f));
            pathImages.AddBezier(
                new PointF(28.3467f, 245.816f), 
                new PointF(26.5067f, 249.064f), 
                new PointF(27.572f, 256.336f), 
                new PointF(26.1347f, 259.331f));
            pathImages.AddBezier(
                new PointF(26.1347f, 259.331f), 
                new PointF(23.7387f, 264.325f), 
                new PointF(20.088f, 270.077f), 
                new PointF(15.6333f, 273.563f));
            pathImages.AddBezier(
                new PointF(15.6333f, 273.563f), 
                new PointF(13.9893f, 271.48f), 
                new PointF(10.8733f, 267.744f), 
                new PointF(10.0293f, 265.292f));
            pathImages.AddBezier(
                new PointF(10.0293f, 265.292f), 
                new PointF(9.46533f, 263.648f), 
                new PointF(10.3427f, 261.685f), 
                new PointF(9.59469f, 260.137f));
            pathImages.AddBezier(
                new PointF(9.59469f, 260.137f), 
                new PointF(8.96667f, 258.836f), 
                new PointF(7.09603f, 258.159f), 
                new PointF(6.49068f, 256.777f));
            pathImages.AddBezier(
                new PointF(6.49068f, 256.777f), 
                new PointF(5.08533f, 253.567f), 
                new PointF(6.97469f, 249.68f), 
                new PointF(5.03467f, 246.457f));
            pathImages.AddBezier(
                new PointF(5.03467f, 246.457f), 
                new PointF(3.44002f, 243.807f), 
                new PointF(2.41203f, 242.431f), 
                new PointF(1.97201f, 240.139f));
            pathImages.AddBezier(
                new PointF(1.97201f, 240.139f), 
                new PointF(1.96134f, 242.867f), 
                new PointF(3.12f, 246.076f), 
                new PointF(3.78536f, 248.591f));
            pathImages.AddBezier(
                new PointF(3.78536f, 248.591f), 
                new PointF(4.5387f, 251.432f), 
                new PointF(4.85734f, 254.617f), 
                new PointF(5.75732f, 257.335f));
            pathImages.AddBezier(
                new PointF(5.75732f, 257.335f), 
                new PointF(6.80269f, 260.487f), 
                new PointF(8.5f, 262.992f), 
                new PointF(9.44133f, 266.175f));
            pathImages.AddBezier(
                new PointF(9.44133f, 266.175f), 
                new PointF(10.1093f, 268.439f), 
                new PointF(11.7533f, 271.645f), 
                new PointF(13.4707f, 273.309f));
            pathImages.AddBezier(
                new PointF(13.4707f, 273.309f), 
                new PointF(16.1187f, 275.875f), 
                new PointF(17.2507f, 274.257f), 
                new PointF(19.084f, 271.837f));
            pathImages.AddBezier(
                new PointF(19.084f, 271.837f), 
                new PointF(21.144f, 269.119f), 
                new PointF(23.1947f, 266.313f), 
                new PointF(25.2013f, 263.587f));
            pathImages.AddBezier(
                new PointF(25.2013f, 263.587f), 
                new PointF(28.632f, 258.924f), 
                new PointF(29.9227f, 253.187f), 
                new PointF(29.6733f, 247.413f));
            pathImages.AddBezier(
                new PointF(29.6733f, 247.413f), 
                new PointF(29.632f, 246.441f), 
                new PointF(29.6787f, 245.455f), 
                new PointF(29.6294f, 244.495f));

            pathImages.CloseFigure();

            pathImages.StartFigure();

            // Small closed figure near the bottom-right limit. It includes a vertical step along x
            // = 27.908 from y = 283.303 to y = 282.125.
            pathImages.AddBezier(
                new PointF(29.1053f, 284.685f), 
                new PointF(29.056f, 282.589f), 
                new PointF(29.084f, 280.487f), 
                new PointF(29.084f, 278.389f));
            pathImages.AddBezier(
                new PointF(29.084f, 278.389f), 
                new PointF(29.132f, 280.171f), 
                new PointF(28.6853f, 281.796f), 
                new PointF(27.908f, 283.303f));
            pathImages.AddLine(new PointF(27.908f, 283.303f), new PointF(27.908f, 282.125f));
            pathImages.AddBezier(
                new PointF(27.908f, 282.125f), 
                new PointF(27.908f, 283.876f), 
                new PointF(27.6373f, 285.783f), 
                new PointF(28.2667f, 287.397f));
            pathImages.AddBezier(
                new PointF(28.2667f, 287.397f), 
                new PointF(29.0867f, 286.479f), 
                new PointF(28.236f, 285.487f), 
                new PointF(28.5533f, 284.212f));
            pathImages.AddBezier(
                new PointF(28.5533f, 284.212f), 
                new PointF(28.6627f, 284.283f), 
                new PointF(29.0307f, 284.653f), 
                new PointF(29.1053f, 284.685f));

            pathImages.CloseFigure();

            pathImages.StartFigure();

            // Closed figure spanning about x = 9.7 to 25.7 and y = 172 to 242, inside the fourth
            // figure. It starts and ends at (17.9133, 173.3).
            pathImages.AddBezier(
                new PointF(17.9133f, 173.3f), 
                new PointF(12.76f, 165.715f), 
                new PointF(11.728f, 183.824f), 
                new PointF(11.728f, 186.613f));
            pathImages.AddBezier(
                new PointF(11.728f, 186.613f), 
                new PointF(11.728f, 195.484f), 
                new PointF(10.836f, 204.172f), 
                new PointF(10.8467f, 213.009f));
            pathImages.AddBezier(
                new PointF(10.8467f, 213.009f), 
                new PointF(10.852f, 217.655f), 
                new PointF(9.71733f, 222.035f), 
                new PointF(9.95736f, 226.676f));
            pathImages.AddBezier(
                new PointF(9.95736f, 226.676f), 
                new PointF(10.2f, 231.381f), 
                new PointF(9.99866f, 237.779f), 
                new PointF(12.0733f, 242.079f));
            pathImages.AddBezier(
                new PointF(12.0733f, 242.079f), 
                new PointF(14.2734f, 241.751f), 
                new PointF(15.6107f, 237.495f), 
                new PointF(18.1333f, 237.687f));
            pathImages.AddBezier(
                new PointF(18.1333f, 237.687f), 
                new PointF(20.2867f, 237.849f), 
                new PointF(18.504f, 242.275f), 
                new PointF(21.496f, 241.256f));
            pathImages.AddBezier(
                new PointF(21.496f, 241.256f), 
                new PointF(24.876f, 240.104f), 
                new PointF(25.2614f, 230.499f), 
                new PointF(25.2614f, 227.639f));
            pathImages.AddBezier(
                new PointF(25.2614f, 227.639f), 
                new PointF(25.2614f, 223.128f), 
                new PointF(25.704f, 218.368f), 
                new PointF(25.2587f, 213.883f));
            pathImages.AddBezier(
                new PointF(25.2587f, 213.883f), 
                new PointF(24.9387f, 210.635f), 
                new PointF(23.9827f, 210.591f), 
                new PointF(21.9547f, 208.581f));
            pathImages.AddBezier(
                new PointF(21.9547f, 208.581f), 
                new PointF(20.5587f, 207.199f), 
                new PointF(20.3014f, 205.201f), 
                new PointF(19.092f, 203.832f));
            pathImages.AddBezier(
                new PointF(19.092f, 203.832f), 
                new PointF(18.0173f, 204.808f), 
                new PointF(19.668f, 208.836f), 
                new PointF(20.5254f, 210.052f));
            pathImages.AddBezier(
                new PointF(20.5254f, 210.052f), 
                new PointF(22.7133f, 213.164f), 
                new PointF(24.0333f, 212.161f), 
                new PointF(24.084f, 216.596f));
            pathImages.AddBezier(
                new PointF(24.084f, 216.596f), 
                new PointF(24.1507f, 222.383f), 
                new PointF(24.8787f, 228.955f), 
                new PointF(24.0907f, 234.684f));
            pathImages.AddBezier(
                new PointF(24.0907f, 234.684f), 
                new PointF(23.9253f, 235.885f), 
                new PointF(23.7387f, 238.244f), 
                new PointF(22.0347f, 238.305f));
            pathImages.AddBezier(
                new PointF(22.0347f, 238.305f), 
                new PointF(20.972f, 238.344f), 
                new PointF(20.7987f, 236.701f), 
                new PointF(19.6787f, 236.228f));
            pathImages.AddBezier(
                new PointF(19.6787f, 236.228f), 
                new PointF(16.5467f, 234.901f), 
                new PointF(14.372f, 241.969f), 
                new PointF(12.0147f, 238.691f));
            pathImages.AddBezier(
                new PointF(12.0147f, 238.691f), 
                new PointF(9.80534f, 235.62f), 
                new PointF(10.5973f, 222.904f), 
                new PointF(11.004f, 219.029f));
            pathImages.AddBezier(
                new PointF(11.004f, 219.029f), 
                new PointF(12.1733f, 207.879f), 
                new PointF(12.324f, 201.965f), 
                new PointF(12.3254f, 190.661f));
            pathImages.AddBezier(
                new PointF(12.3254f, 190.661f), 
                new PointF(12.3267f, 188.096f), 
                new PointF(12.4454f, 172.847f), 
                new PointF(15.696f, 173.324f));
            pathImages.AddBezier(
                new PointF(15.696f, 173.324f), 
                new PointF(17.512f, 173.591f), 
                new PointF(20.944f, 183.28f), 
                new PointF(21.444f, 184.745f));
            pathImages.AddBezier(
                new PointF(21.444f, 184.745f), 
                new PointF(23.0187f, 189.365f), 
                new PointF(21.1694f, 195.081f), 
                new PointF(22.6653f, 199.717f));
            pathImages.AddBezier(
                new PointF(22.6653f, 199.717f), 
                new PointF(24.7173f, 199.705f), 
                new PointF(24.184f, 191.479f), 
                new PointF(22.6134f, 190.341f));
            // Short straight step from (22.6134, 190.341) to (23.7907, 189.459). The last curve of
            // this figure starts from its end point.
            pathImages.AddLine(new PointF(22.6134f, 190.341f), new PointF(23.7907f, 189.459f));
            pathImages.AddBezier(
                new PointF(23.7907f, 189.459f), 
                new PointF(24.0507f, 184.219f), 
                new PointF(20.7707f, 177.505f), 
                new PointF(17.9133f, 173.3f));

            pathImages.CloseFigure();

            pathImages.StartFigure();

            // Two-curve sliver between (25.6347, 141.089) and (25.0774, 139.267). Both points are
            // end points of segments in the fourth figure, so the sliver fills or cuts the gap
            // between those two outline curves.
            pathImages.AddBezier(
                new PointF(25.6347f, 141.089f), 
                new PointF(25.4827f, 140.488f), 
                new PointF(25.2973f, 139.893f), 
                new PointF(25.0774f, 139.267f));
            pathImages.AddBezier(
                new PointF(25.0774f, 139.267f), 
                new PointF(25.1253f, 140.064f), 
                new PointF(25.2987f, 140.689f), 
                new PointF(25.6347f, 141.089f));

            pathImages.CloseFigure();

            pathImages.StartFigure();

            // A two-curve figure that is not closed with CloseFigure before the next StartFigure.
            // FillPath still fills it, with an implicit edge from (2.02136, 239.176) back to
            // (1.72668, 237.117).
            pathImages.AddBezier(
                new PointF(1.72668f, 237.117f), 
                new PointF(1.72534f, 238.324f), 
                new PointF(1.80933f, 239.292f), 
                new PointF(1.97201f, 240.139f));
            pathImages.AddBezier(
                new PointF(1.97201f, 240.139f), 
                new PointF(1.97335f, 239.811f), 
                new PointF(1.98267f, 239.487f), 
                new PointF(2.02136f, 239.176f));

            // Unlike the other inner figures, this StartFigure follows an open figure, so that
            // figure stays open in the path.
            pathImages.StartFigure();

            // Closed figure around x = 15 to 18 and y = 212 to 230. It includes a straight step
            // from (16.4347, 219.169) to (17.0227, 218.875).
            pathImages.AddBezier(
                new PointF(18.1973f, 219.553f), 
                new PointF(18.0693f, 220.397f), 
                new PointF(17.8374f, 221.141f), 
                new PointF(17.604f, 221.956f));
            pathImages.AddBezier(
                new PointF(17.604f, 221.956f), 
                new PointF(17.6294f, 218.697f), 
                new PointF(17.756f, 215.365f), 
                new PointF(17.552f, 212.127f));
            pathImages.AddBezier(
                new PointF(17.552f, 212.127f), 
                new PointF(16.132f, 213.787f), 
                new PointF(15.408f, 217.324f), 
                new PointF(14.8387f, 219.772f));
            pathImages.AddBezier(
                new PointF(14.8387f, 219.772f), 
                new PointF(15.076f, 219.091f), 
                new PointF(15.504f, 218.501f), 
                new PointF(16.088f, 218.096f));
            pathImages.AddBezier(
                new PointF(16.088f, 218.096f), 
                new PointF(15.9813f, 219.411f), 
                new PointF(15.2173f, 220.936f), 
                new PointF(15.464f, 222.092f));
            pathImages.AddBezier(
                new PointF(15.464f, 222.092f), 
                new PointF(16.1147f, 221.231f), 
                new PointF(16.4574f, 220.217f), 
                new PointF(16.4347f, 219.169f));
            pathImages.AddLine(new PointF(16.4347f, 219.169f), new PointF(17.0227f, 218.875f));
            pathImages.AddBezier(
                new PointF(17.0227f, 218.875f), 
                new PointF(17.0307f, 220.243f), 
                new PointF(17.3187f, 222.192f), 
                new PointF(17.368f, 223.599f));
            pathImages.AddBezier(
                new PointF(17.368f, 223.599f), 
                new PointF(16.88f, 225.769f), 
                new PointF(16.3973f, 229.119f), 
                new PointF(17.5453f, 230.324f));
            pathImages.AddBezier(
                new PointF(17.5453f, 230.324f), 
                new PointF(18.1213f, 228.979f), 
                new PointF(17.8707f, 227.436f), 
                new PointF(17.9493f, 225.979f));
            pathImages.AddBezier(
                new PointF(17.9493f, 225.979f), 
                new PointF(19.8427f, 225.707f), 
                new PointF(18.212f, 221.411f), 
                new PointF(18.1973f, 219.553f));

            pathImages.CloseFigure();

            pathImages.StartFigure();

            // Closed figure between about y = 158 and y = 207, with a vertical straight run along
            // x = 26.4387 from y = 197.403 to y = 203.285.
            pathImages.AddBezier(
                new PointF(5.61735f, 206.663f), 
                new PointF(8.30269f, 202.22f), 
                new PointF(7.90401f, 195.603f), 
                new PointF(7.90401f, 190.423f));
            pathImages.AddBezier(
                new PointF(7.90401f, 190.423f), 
                new PointF(7.90401f, 184.267f), 
                new PointF(5.58667f, 182.501f), 
                new PointF(6.66667f, 176.548f));
            pathImages.AddBezier(
                new PointF(6.66667f, 176.548f), 
                new PointF(7.15601f, 173.844f), 
                new PointF(9.74133f, 165.425f), 
                new PointF(10.9133f, 162.98f));
            pathImages.AddBezier(
                new PointF(10.9133f, 162.98f), 
                new PointF(12.9933f, 158.64f), 
                new PointF(14.7187f, 161.391f), 
                new PointF(16.1253f, 164.447f));
            pathImages.AddBezier(
                new PointF(16.1253f, 164.447f), 
                new PointF(18.5707f, 169.759f), 
                new PointF(23.0133f, 173.725f), 
                new PointF(24.968f, 179.147f));
            pathImages.AddBezier(
                new PointF(24.968f, 179.147f), 
                new PointF(26.968f, 184.699f), 
                new PointF(26.4387f, 191.408f), 
                new PointF(26.4387f, 197.403f));
            pathImages.AddLine(new PointF(26.4387f, 197.403f), new PointF(26.4387f, 203.285f));
            pathImages.AddBezier(
                new PointF(26.4387f, 203.285f), 
                new PointF(28.548f, 199.471f), 
                new PointF(27.0267f, 191.371f), 
                new PointF(27.0267f, 186.876f));
            pathImages.AddBezier(
                new PointF(27.0267f, 186.876f), 
                new PointF(27.0267f, 180.515f), 
                new PointF(26.184f, 174.181f), 
                new PointF(21.8093f, 169.24f));
            pathImages.AddBezier(
                new PointF(21.8093f, 169.24f), 
                new PointF(19.4613f, 166.587f), 
                new PointF(17.4333f, 166.336f), 
                new PointF(16.2227f, 162.981f));
            pathImages.AddBezier(
                new PointF(16.2227f, 162.981f), 
                new PointF(15.316f, 160.476f), 
                new PointF(15.652f, 157.616f), 
                new PointF(12.3973f, 158.34f));
            pathImages.AddBezier(
                new PointF(12.3973f, 158.34f), 
                new PointF(8.93469f, 159.112f), 
                new PointF(9.75867f, 162.101f), 
                new PointF(9.37467f, 164.763f));
            pathImages.AddBezier(
                new PointF(9.37467f, 164.763f), 
                new PointF(8.95601f, 167.671f), 
                new PointF(6.7627f, 169.499f), 
                new PointF(6.13867f, 172.38f));
            pathImages.AddBezier(
                new PointF(6.13867f, 172.38f), 
                new PointF(4.94401f, 177.905f), 
                new PointF(7.11869f, 190.161f), 
                new PointF(7.11869f, 195.868f));
            pathImages.AddBezier(
                new PointF(7.11869f, 195.868f), 
                new PointF(7.11869f, 201.071f), 
                new PointF(4.95467f, 201.704f), 
                new PointF(5.61735f, 206.663f));

            pathImages.CloseFigure();

            pathImages.StartFigure();

            // Small closed figure around (8.5, 88 to 100) near the left side. It includes one
            // straight step to (8.196, 88.2573).
            pathImages.AddBezier(
                new PointF(8.54936f, 88.816f), 
                new PointF(8.46269f, 88.0267f), 
                new PointF(7.93599f, 87.3133f), 
                new PointF(7.84534f, 86.5227f));
            pathImages.AddBezier(
                new PointF(7.84534f, 86.5227f), 
                new PointF(7.11202f, 87.2f), 
                new PointF(7.17334f, 88.428f), 
                new PointF(7.60933f, 89.4333f));
            pathImages.AddLine(new PointF(7.60933f, 89.4333f), new PointF(8.196f, 88.2573f));
            pathImages.AddBezier(
                new PointF(8.196f, 88.2573f), 
                new PointF(8.196f, 92.2293f), 
                new PointF(8.78133f, 95.536f), 
                new PointF(8.78666f, 99.6493f));
            pathImages.AddBezier(
                new PointF(8.78666f, 99.6493f), 
                new PointF(9.51335f, 96.3827f), 
                new PointF(9.22266f, 92.936f), 
                new PointF(9.42533f, 89.456f));
            pathImages.AddBezier(
                new PointF(9.42533f, 89.456f), 
                new PointF(9.70801f, 89.6413f), 
                new PointF(10.304f, 89.8507f), 
                new PointF(10.4987f, 89.984f));
            pathImages.AddBezier(
                new PointF(10.4987f, 89.984f), 
                new PointF(10.9467f, 88.252f), 
                new PointF(9.64266f, 87.8267f), 
                new PointF(8.54936f, 88.816f));

            pathImages.CloseFigure();

            pathImages.StartFigure();

            // Tiny two-curve figure at (4.20935, 38.8733). That point is also the middle point of
            // the next figure.
            pathImages.AddBezier(
                new PointF(4.20935f, 38.8733f), 
                new PointF(4.02934f, 39.3493f), 
                new PointF(3.84534f, 39.8174f), 
                new PointF(3.7627f, 40.216f));
            pathImages.AddBezier(
                new PointF(3.7627f, 40.216f), 
                new PointF(4.02934f, 39.8507f), 
                new PointF(4.14535f, 39.376f), 
                new PointF(4.20935f, 38.8733f));

            pathImages.CloseFigure();

            pathImages.StartFigure();

            // Tiny two-curve figure between (4.50936, 36.624) and (4.20935, 38.8733). (4.50936,
            // 36.624) also appears in the larger figure at y = 33 to 40, so these shapes form a
            // chain that touches at exact points.
            pathImages.AddBezier(
                new PointF(4.50936f, 36.624f), 
                new PointF(4.28402f, 37.224f), 
                new PointF(4.30933f, 38.0813f), 
                new PointF(4.20935f, 38.8733f));
            pathImages.AddBezier(
                new PointF(4.20935f, 38.8733f), 
                new PointF(4.53202f, 38.02f), 
                new PointF(4.83468f, 37.148f), 
                new PointF(4.50936f, 36.624f));

            pathImages.CloseFigure();

            pathImages.StartFigure();

            // Two-curve sliver between (14.9627, 51.924) and (14.9507, 50.236). The second point
            // is also an end point in the figure starting at (18.5587, 65.516).
            pathImages.AddBezier(
                new PointF(14.9627f, 51.924f), 
                new PointF(14.9627f, 51.364f), 
                new PointF(14.9574f, 50.8f), 
                new PointF(14.9507f, 50.236f));
            pathImages.AddBezier(
                new PointF(14.9507f, 50.236f), 
                new PointF(14.896f, 50.812f), 
                new PointF(14.8413f, 51.4214f), 
                new PointF(14.9627f, 51.924f));

            pathImages.CloseFigure();

            pathImages.StartFigure();

            // Closed figure around x = 3.2 to 8.2 and y = 32.7 to 40, with one straight segment
            // from (5.33069, 36.236) to (6.80668, 33.9827).
            pathImages.AddBezier(
                new PointF(5.30534f, 34.3987f), 
                new PointF(5.276f, 33.9987f), 
                new PointF(5.04403f, 33.7f), 
                new PointF(4.94535f, 33.3333f));
            pathImages.AddBezier(
                new PointF(4.94535f, 33.3333f), 
                new PointF(5.00802f, 33.764f), 
                new PointF(4.86003f, 34.2667f), 
                new PointF(4.91602f, 34.6653f));
            pathImages.AddBezier(
                new PointF(4.91602f, 34.6653f), 
                new PointF(3.94267f, 35.016f), 
                new PointF(3.68136f, 35.5227f), 
                new PointF(3.22668f, 36.136f));
            pathImages.AddBezier(
                new PointF(3.22668f, 36.136f), 
                new PointF(3.93868f, 36.1387f), 
                new PointF(4.32267f, 36.3267f), 
                new PointF(4.50936f, 36.624f));
            pathImages.AddBezier(
                new PointF(4.50936f, 36.624f), 
                new PointF(4.72135f, 36.06f), 
                new PointF(4.34802f, 36.0667f), 
                new PointF(5.33069f, 36.236f));
            pathImages.AddLine(new PointF(5.33069f, 36.236f), new PointF(6.80668f, 33.9827f));
            pathImages.AddBezier(
                new PointF(6.80668f, 33.9827f), 
                new PointF(6.80668f, 35.4347f), 
                new PointF(6.57869f, 38.7147f), 
                new PointF(6.94002f, 40.0027f));
            pathImages.AddBezier(
                new PointF(6.94002f, 40.0027f), 
                new PointF(8.19869f, 38.1107f), 
                new PointF(7.41602f, 34.8667f), 
                new PointF(7.24801f, 32.6773f));
            pathImages.AddBezier(
                new PointF(7.24801f, 32.6773f), 
                new PointF(6.83468f, 33.392f), 
                new PointF(6.00936f, 33.868f), 
                new PointF(5.30534f, 34.3987f));

            pathImages.CloseFigure();

            pathImages.StartFigure();
            // Small figure near the top-left corner. It starts with a straight segment and returns
            // to (2.90133, 6.47467) through two curves.
            pathImages.AddLine(new PointF(2.90133f, 6.47467f), new PointF(3.196f, 7.35602f));
            pathImages.AddBezier(
                new PointF(3.196f, 7.35602f), 
                new PointF(3.30135f, 6.41467f), 
                new PointF(3.20935f, 5.36401f), 
                new PointF(3.13066f, 4.43735f));
            pathImages.AddBezier(
                new PointF(3.13066f, 4.43735f), 
                new PointF(2.87602f, 4.94f), 
                new PointF(2.88802f, 5.72131f), 
                new PointF(2.90133f, 6.47467f));

            pathImages.CloseFigure();

            pathImages.StartFigure();

            // Closed figure around x = 14.8 to 20.8 and y = 44 to 75. The two collinear lines
            // along x = 17.0227, split at y = 52.072, form one straight edge from y = 51.1893 to y
            // = 63.2507.
            pathImages.AddBezier(
                new PointF(18.5587f, 65.516f), 
                new PointF(18.4547f, 64.1093f), 
                new PointF(18.492f, 62.6293f), 
                new PointF(18.4933f, 61.192f));
            pathImages.AddBezier(
                new PointF(18.4933f, 61.192f), 
                new PointF(18.496f, 59.2693f), 
                new PointF(17.796f, 57.928f), 
                new PointF(17.5894f, 56.484f));
            pathImages.AddBezier(
                new PointF(17.5894f, 56.484f), 
                new PointF(17.252f, 54.1227f), 
                new PointF(18.8387f, 48.74f), 
                new PointF(16.7854f, 47.3933f));
            pathImages.AddBezier(
                new PointF(16.7854f, 47.3933f), 
                new PointF(16.588f, 47.6253f), 
                new PointF(16.6747f, 47.7774f), 
                new PointF(16.4427f, 47.996f));
            pathImages.AddBezier(
                new PointF(16.4427f, 47.996f), 
                new PointF(15.5147f, 46.908f), 
                new PointF(15.7627f, 45.2067f), 
                new PointF(15.0214f, 44.1454f));
            pathImages.AddBezier(
                new PointF(15.0214f, 44.1454f), 
                new PointF(14.8907f, 46.1547f), 
                new PointF(14.928f, 48.2013f), 
                new PointF(14.9507f, 50.236f));
            pathImages.AddBezier(
                new PointF(14.9507f, 50.236f), 
                new PointF(14.976f, 49.9693f), 
                new PointF(15f, 49.7067f), 
                new PointF(15.0067f, 49.4693f));
            pathImages.AddBezier(
                new PointF(15.0067f, 49.4693f), 
                new PointF(16.424f, 49.0867f), 
                new PointF(17.3333f, 49.6747f), 
                new PointF(17.0227f, 51.1893f));
            pathImages.AddLine(new PointF(17.0227f, 51.1893f), new PointF(17.0227f, 52.072f));
            pathImages.AddLine(new PointF(17.0227f, 52.072f), new PointF(17.0227f, 63.2507f));
            pathImages.AddBezier(
                new PointF(17.0227f, 63.2507f), 
                new PointF(17.028f, 61.86f), 
                new PointF(17.08f, 60.5f), 
                new PointF(17.3813f, 59.156f));
            pathImages.AddBezier(
                new PointF(17.3813f, 59.156f), 
                new PointF(18.3613f, 62.2587f), 
                new PointF(17.1907f, 66.5173f), 
                new PointF(18.428f, 69.7f));
            pathImages.AddBezier(
                new PointF(18.428f, 69.7f), 
                new PointF(18.4547f, 69.0654f), 
                new PointF(18.512f, 68.408f), 
                new PointF(18.4933f, 67.7533f));
            pathImages.AddBezier(
                new PointF(18.4933f, 67.7533f), 
                new PointF(18.512f, 70.148f), 
                new PointF(18.3973f, 72.7187f), 
                new PointF(19.604f, 74.8627f));
            pathImages.AddBezier(
                new PointF(19.604f, 74.8627f), 
                new PointF(20.796f, 71.7547f), 
                new PointF(19.3293f, 66.08f), 
                new PointF(19.3907f, 62.4573f));
            pathImages.AddBezier(
                new PointF(19.3907f, 62.4573f), 
                new PointF(18.992f, 63.4387f), 
                new PointF(18.7973f, 64.5453f), 
                new PointF(18.5587f, 65.516f));

            pathImages.CloseFigure();

            pathImages.StartFigure();

            // Small closed figure near the bottom-left limit, between about y = 272 and y = 286.
            pathImages.AddBezier(
                new PointF(3.77734f, 275.497f), 
                new PointF(3.81734f, 274.329f), 
                new PointF(3.86133f, 273.173f), 
                new PointF(3.49736f, 272.152f));
            pathImages.AddBezier(
                new PointF(3.49736f, 272.152f), 
                new PointF(2.05599f, 273.411f), 
                new PointF(3.04268f, 278.031f), 
                new PointF(2.60799f, 280.065f));
            pathImages.AddLine(new PointF(2.60799f, 280.065f), new PointF(4.07869f, 275.947f));
            pathImages.AddBezier(
                new PointF(4.07869f, 275.947f), 
                new PointF(4.07869f, 279.237f), 
                new PointF(3.91736f, 282.6f), 
                new PointF(4.13733f, 285.868f));
            pathImages.AddBezier(
                new PointF(4.13733f, 285.868f), 
                new PointF(5.69336f, 283.62f), 
                new PointF(4.776f, 277.292f), 
                new PointF(4.61466f, 274.516f));
            pathImages.AddBezier(
                new PointF(4.61466f, 274.516f), 
                new PointF(4.38269f, 274.804f), 
                new PointF(4.06799f, 274.827f), 
                new PointF(3.77734f, 275.497f));

            pathImages.CloseFigure();

            pathImages.StartFigure();

            // Small closed figure around x = 15 to 18 and y = 12 to 28, including a straight step
            // from (15.2573, 16.7707) to (16.1333, 19.1387).
            pathImages.AddBezier(
                new PointF(16.192f, 18.2027f), 
                new PointF(16.084f, 16.3373f), 
                new PointF(16.6694f, 13.4853f), 
                new PointF(15.6174f, 12.0867f));
            pathImages.AddBezier(
                new PointF(15.6174f, 12.0867f), 
                new PointF(15.3307f, 13.6467f), 
                new PointF(15.2693f, 15.0974f), 
                new PointF(15.2573f, 16.7707f));
            pathImages.AddLine(new PointF(15.2573f, 16.7707f), new PointF(16.1333f, 19.1387f));
            pathImages.AddBezier(
                new PointF(16.1333f, 19.1387f), 
                new PointF(16.1333f, 20.6733f), 
                new PointF(15.2067f, 20.764f), 
                new PointF(15.3173f, 22.2707f));
            pathImages.AddBezier(
                new PointF(15.3173f, 22.2707f), 
                new PointF(15.5707f, 21.7014f), 
                new PointF(16.8374f, 19.6533f), 
                new PointF(17.0653f, 19.0613f));
            pathImages.AddBezier(
                new PointF(17.0653f, 19.0613f), 
                new PointF(17.636f, 21.3773f), 
                new PointF(16.3333f, 25.712f), 
                new PointF(16.4933f, 28.0893f));
            pathImages.AddBezier(
                new PointF(16.4933f, 28.0893f), 
                new PointF(18.0453f, 25.2813f), 
                new PointF(17.4613f, 20.8133f), 
                new PointF(17.2573f, 17.684f));
            pathImages.AddBezier(
                new PointF(17.2573f, 17.684f), 
                new PointF(16.9627f, 17.9147f), 
                new PointF(16.4147f, 18.056f), 
                new PointF(16.192f, 18.2027f));

            pathImages.CloseFigure();

            pathImages.StartFigure();

            // Last and smallest figure: a short straight segment plus two curves around (19.7, 30
            // to 35.6), closed back to (19.376, 30.3027).
            pathImages.AddLine(new PointF(19.376f, 30.3027f), new PointF(19.6707f, 31.7733f));
            pathImages.AddBezier(
                new PointF(19.6707f, 31.7733f), 
                new PointF(20.084f, 32.7413f), 
                new PointF(19.9333f, 34.308f), 
                new PointF(20.0293f, 35.5747f));
            pathImages.AddBezier(
                new PointF(20.0293f, 35.5747f), 
                new PointF(20.46f, 34.2187f), 
                new PointF(20.3014f, 31.9853f), 
                new PointF(20.2147f, 30.3467f));
            pathImages.AddBezier(
                new PointF(20.2147f, 30.3467f), 
                new PointF(19.92f, 30.2707f), 
                new PointF(19.6694f, 30.3467f), 
                new PointF(19.376f, 30.3027f));

            pathImages.CloseFigure();

            // Bounding box of the path still in its own units, before any transform. Its width
            // comes from the frame figure (0 to 34). It becomes the source rectangle of the
            // mapping, so every point of the path is placed relative to it and not relative to the
            // frame's corners.
            RectangleF chartPathBounds = pathImages.GetBounds();

            // The three target points of the affine mapping: where the bounds' upper-left,
            // upper-right and lower-left corners should land. The fourth corner follows from
            // these, so the mapped shape is always a parallelogram, here an axis-aligned
            // rectangle.
            PointF[] graphicsPoints = new PointF[3];
            // pos.X, pos.Y is the top-left target, so the path's smallest x and y land on the
            // point's rectangle corner. For example, with bounds 34 wide and pos 17 wide, the
            // right limit x = 32.6667 lands at pos.X + 16.33.
            graphicsPoints[0] = new PointF(pos.X,pos.Y);
            // Upper-right target. The horizontal scale is pos.Width divided by the bounds' width,
            // so a wider column stretches the drawing instead of repeating it.
            graphicsPoints[1] = new PointF(pos.X + pos.Width,pos.Y);
            // Lower-left target, using pos.Height exactly as given. The matrix is built before pos
            // is corrected below, so when pos.Height is negative the path maps upward from pos.Y
            // and appears mirrored top to bottom. It covers the same vertical span as the
            // corrected rectangle. For example, with pos.Y = 200 and pos.Height = -50, the path's
            // top lands at y = 200 and its bottom at y = 150.
            graphicsPoints[2] = new PointF(pos.X,pos.Y + pos.Height);

            // Create matrix that will transform chart coordinates
            // into drawing coordinates
            matrix = new Matrix(
                chartPathBounds,
                graphicsPoints);

            // Transform path
            pathImages.Transform( matrix );

            // Dispose matrix
            matrix.Dispose();

            //******************************************************************
            // Draw this ChartType
            //******************************************************************

            Color secondColor = series.Points[index].BackGradientEndColor;
            // Color is a struct whose equality also compares how the color was created, so only a
            // true Color.Empty selects BurlyWood. A fully transparent color created from ARGB
            // values is not equal to Color.Empty and is kept as the fill color. The gradient brush
            // built next spans the transformed path bounds at angle 0, so it runs left to right
            // from the AdjustColorContrast result to the point's own Color. The rectangle is
            // filled first and the path second, so the picture paints over the gradient.
            if (series.Points[index].BackGradientEndColor == Color.Empty)
                secondColor = Color.BurlyWood;

            // create a brush
            LinearGradientBrush brush = new LinearGradientBrush(pathImages.GetBounds(), AdjustColorContrast(series.Points[index].Color, 25), series.Points[index].Color, 0f);

            // create another brush
            SolidBrush brushOff = new SolidBrush (secondColor);

            // Since this chart type uses negative height for the bars,
            // YValue will be negative and the rectangle Y will be incorrect
            // (Rectangle Heigh is negative) 
            // It must be corrected, so the rectangle is drawn correctly

            if(pos.Height < 0f)
            {
                // Worked example: pos.Y = 200 and pos.Height = -50 become Height = 50 and then Y =
                // 150, so the rectangle covers y = 150 to 200, the span the bar occupies. This
                // correction changes only the local copy of pos used for FillRectangle, because
                // RectangleF is a value type.
                pos.Height = Math.Abs(pos.Height);
                // The order matters: Height must already be positive here, because subtracting the
                // original negative value would move Y down to 250 instead of up to 150.
                pos.Y -= pos.Height;
            }

            // Draw normal bar
            graphics.FillRectangle(brush, pos);

            // Draw "On" and "Off" columns
            graphics.FillPath(brushOff, pathImages);

            // dispose pencils and brushes
            brush.Dispose();
            // Both brushes and the path are disposed here because each wraps a native GDI+ handle.
            // The matrix was already disposed after the transform, since the path keeps its
            // transformed points without it.
            brushOff.Dispose();

            // dispose the graphics path
            pathImages.Dispose();
        }
    }
}
