/*
 * Paints one data point as an irregular, hand-drawn looking bar made of three stacked layers, each
 * built from hard-coded Bezier outlines in a private design space. Each layer is assembled in the
 * shared path variable, mapped onto columnArea by a new matrix built from that path's own
 * untransformed bounds and the same three corner points, then drawn and disposed before the next
 * layer reuses the variable. The first layer is filled with a vertical gradient based on the point
 * color. The second gets a flat fill from BackGradientEndColor or white, and the third is stroked
 * with BorderColor or transparent. The gradient brush outlives its path and is released with the
 * other brush and the pen at the very end.
 */
using System.Drawing;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Extensions
{
  public partial class ColumnPlus : IChartType
  {

    /// <summary>
    /// Draws one data point as a sketched bar in three layers: a gradient-filled outline, a
    /// highlight on top of it, and a border on top of both. Each layer's path is built in its own
    /// drawing units and then stretched to fill columnArea. The layers are painted in order, so a
    /// later layer covers an earlier one.
    /// </summary>
    private void DrawSketchedColumn(ChartGraphics graph, System.Drawing.RectangleF columnArea, Series ser, int index, Chart chart) 
    {
      // The Alternate mode passed here is replaced on the next line. Winding is the rule that
      // takes effect.
      System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath(System.Drawing.Drawing2D.FillMode.Alternate);
      // Under the winding rule, the direction in which a figure's points run decides whether an
      // overlapping region is filled. If you reorder or reverse a figure, the filled shape can
      // change.
      path.FillMode = System.Drawing.Drawing2D.FillMode.Winding;
      // This is the bar outline in design units, roughly 0.7 to 43.7 across and 0.7 to 289.6 down.
      // Y grows downward, as it does in GDI+, so the top edge sits near y 1. Only the proportions
      // matter, because the path is rescaled to the column below.
      path.StartFigure();
      // Each segment starts at the end point of the previous one, which keeps the outline one
      // continuous stroke. The last segment returns to this same starting point.
      path.AddBezier(new System.Drawing.PointF(41.596F, 260.532F), new System.Drawing.PointF(39.8986F, 257.345F), new System.Drawing.PointF(41.828F, 248.117F), new System.Drawing.PointF(41.8227F, 244.467F));
      // The outline's right edge is built from here up to the top-right corner as a chain of
      // curves whose y values fall from segment to segment, so the figure is traced upward along
      // the right side first.
      path.AddBezier(new System.Drawing.PointF(41.8227F, 244.467F), new System.Drawing.PointF(41.8093F, 235.607F), new System.Drawing.PointF(41.9266F, 226.741F), new System.Drawing.PointF(41.5653F, 217.885F));
      // All four x values lie between about 41.1 and 41.6, so this stretch from y 218 to y 198
      // reads as an almost straight edge.
      path.AddBezier(new System.Drawing.PointF(41.5653F, 217.885F), new System.Drawing.PointF(41.5306F, 215.975F), new System.Drawing.PointF(41.128F, 197.915F), new System.Drawing.PointF(41.56F, 197.723F));
      // The first control point at x 43.672 lies further right than any other point of the
      // outline, so this segment pushes the right edge outward a little between y 198 and y 169.
      path.AddBezier(new System.Drawing.PointF(41.56F, 197.723F), new System.Drawing.PointF(43.672F, 196.784F), new System.Drawing.PointF(41.236F, 171.556F), new System.Drawing.PointF(41.2266F, 169.2F));
      // The end point at x 40.852 sits about a third of a unit left of the segment start, so the
      // edge wavers instead of running ruler-straight.
      path.AddBezier(new System.Drawing.PointF(41.2266F, 169.2F), new System.Drawing.PointF(41.1947F, 160.865F), new System.Drawing.PointF(40.048F, 150.541F), new System.Drawing.PointF(40.852F, 142.085F));
      // This is one of the longest single segments, spanning about 48 units from y 142 to y 93.6.
      // In a column 100 pixels tall the vertical scale is about 0.35, so it covers roughly 17
      // pixels.
      path.AddBezier(new System.Drawing.PointF(40.852F, 142.085F), new System.Drawing.PointF(41.0693F, 142.304F), new System.Drawing.PointF(42.2213F, 110.024F), new System.Drawing.PointF(40.6813F, 93.5853F));
      // From here to y 54.8 the curves keep x between about 40 and 41.3, holding the right edge
      // close to vertical through the upper part of the bar.
      path.AddBezier(new System.Drawing.PointF(40.6813F, 93.5853F), new System.Drawing.PointF(41.3053F, 87.1107F), new System.Drawing.PointF(40.3907F, 80.8813F), new System.Drawing.PointF(40.7893F, 74.4533F));
      path.AddBezier(new System.Drawing.PointF(40.7893F, 74.4533F), new System.Drawing.PointF(41.1667F, 68.3667F), new System.Drawing.PointF(39.976F, 60.7227F), new System.Drawing.PointF(41.1173F, 54.8427F));
      // Its control points reach from y 52 to y 15 while the end points barely move in x, so this
      // segment carries the right edge almost straight up to y 15.
      path.AddBezier(new System.Drawing.PointF(41.1173F, 54.8427F), new System.Drawing.PointF(40.7613F, 52.172F), new System.Drawing.PointF(40.3147F, 14.9413F), new System.Drawing.PointF(40.624F, 14.9773F));
      // This segment turns the top-right corner. Its first control point at x 42.58 rounds the
      // turn, and it ends on the top edge near y 0.94, the highest end point in the outline.
      path.AddBezier(new System.Drawing.PointF(40.624F, 14.9773F), new System.Drawing.PointF(42.58F, 1.70401F), new System.Drawing.PointF(39.3267F, 1.12268F), new System.Drawing.PointF(34.7293F, 0.942657F));
      // The top edge runs leftward from x 34.7 to x 13.6 with all its y values within about 0.9
      // units of each other, so it stays flat after scaling.
      path.AddBezier(new System.Drawing.PointF(34.7293F, 0.942657F), new System.Drawing.PointF(30.0186F, 0.680023F), new System.Drawing.PointF(14.8133F, 1.56934F), new System.Drawing.PointF(13.556F, 1.57333F));
      // Two straight segments break up the curves and form the small bevel at the top-left corner.
      path.AddLine(new System.Drawing.PointF(13.556F, 1.57333F), new System.Drawing.PointF(2F, 1.57333F));
      // This end point at x 0.667 is the leftmost end point of the outline and marks where the
      // left edge begins to run downward.
      path.AddLine(new System.Drawing.PointF(2F, 1.57333F), new System.Drawing.PointF(0.666667F, 3.35068F));
      // The first control point repeats the start point, so the second control point near y 7.1
      // alone sets the direction in which the curve leaves the corner.
      path.AddBezier(new System.Drawing.PointF(0.666667F, 3.35068F), new System.Drawing.PointF(0.666667F, 3.35068F), new System.Drawing.PointF(1.14266F, 7.12668F), new System.Drawing.PointF(0.975993F, 8.79333F));
      // The left edge now runs downward, with y rising from segment to segment until the
      // bottom-left corner near y 287.
      path.AddBezier(new System.Drawing.PointF(0.975993F, 8.79333F), new System.Drawing.PointF(0.809326F, 10.46F), new System.Drawing.PointF(1.52799F, 11.2973F), new System.Drawing.PointF(1.84399F, 14.2853F));
      // The control point at x 2.892 bows the edge slightly rightward between y 14 and y 35.
      path.AddBezier(new System.Drawing.PointF(1.84399F, 14.2853F), new System.Drawing.PointF(2.20801F, 17.7387F), new System.Drawing.PointF(2.89201F, 29.0707F), new System.Drawing.PointF(2.44531F, 34.9067F));
      // Here the second control point repeats the end point at y 62.19, so the curve arrives there
      // along the line from its first control point.
      path.AddBezier(new System.Drawing.PointF(2.44531F, 34.9067F), new System.Drawing.PointF(1.98531F, 40.912F), new System.Drawing.PointF(0.966675F, 62.1893F), new System.Drawing.PointF(0.966675F, 62.1893F));
      // This segment spans y 62 to y 105 with control points spaced about 14.2 units apart in y
      // and x drifting only from 0.97 to 1.54, making it close to a straight line.
      path.AddBezier(new System.Drawing.PointF(0.966675F, 62.1893F), new System.Drawing.PointF(1.06531F, 76.432F), new System.Drawing.PointF(1.25464F, 90.6747F), new System.Drawing.PointF(1.53866F, 104.913F));
      // The control point at x 0.693 pulls the edge back toward the left before it reaches y 119.
      path.AddBezier(new System.Drawing.PointF(1.53866F, 104.913F), new System.Drawing.PointF(1.62797F, 109.38F), new System.Drawing.PointF(0.693319F, 115.404F), new System.Drawing.PointF(1.00264F, 119.205F));
      // This short segment ends at y 121.2 after its second control point has gone down to y
      // 122.7. The stroke therefore dips and hooks back up by about 1.5 units, a small kink in the
      // edge.
      path.AddBezier(new System.Drawing.PointF(1.00264F, 119.205F), new System.Drawing.PointF(1.00533F, 119.811F), new System.Drawing.PointF(1.97599F, 122.7F), new System.Drawing.PointF(2.07332F, 121.201F));
      // From y 121 to y 202 the x values stay between 1.9 and 2.08, so this long stretch is nearly
      // straight.
      path.AddBezier(new System.Drawing.PointF(2.07332F, 121.201F), new System.Drawing.PointF(2.08F, 148.2F), new System.Drawing.PointF(1.89864F, 174.323F), new System.Drawing.PointF(1.9093F, 201.913F));
      path.AddBezier(new System.Drawing.PointF(1.9093F, 201.913F), new System.Drawing.PointF(1.91467F, 220.12F), new System.Drawing.PointF(2.12533F, 238.315F), new System.Drawing.PointF(2.36397F, 256.519F));
      // The second control point at y 287.747 lies below the end point at y 287.389, so the left
      // edge overshoots slightly before settling at the bottom-left corner.
      path.AddBezier(new System.Drawing.PointF(2.36397F, 256.519F), new System.Drawing.PointF(2.48665F, 265.873F), new System.Drawing.PointF(2.10799F, 287.747F), new System.Drawing.PointF(2.44531F, 287.389F));
      // This short curve rounds the bottom-left corner, moving from x 2.4 to x 5.5 and down to y
      // 289.46.
      path.AddBezier(new System.Drawing.PointF(2.44531F, 287.389F), new System.Drawing.PointF(2.64266F, 287.512F), new System.Drawing.PointF(5.23466F, 289.191F), new System.Drawing.PointF(5.5013F, 289.459F));
      // The bottom edge runs rightward from here with y kept between about 287.3 and 289.6, so the
      // lower edge stays close to flat.
      path.AddBezier(new System.Drawing.PointF(5.5013F, 289.459F), new System.Drawing.PointF(8.80664F, 287.34F), new System.Drawing.PointF(14.3147F, 289.573F), new System.Drawing.PointF(18.432F, 289.467F));
      path.AddBezier(new System.Drawing.PointF(18.432F, 289.467F), new System.Drawing.PointF(23.9853F, 289.323F), new System.Drawing.PointF(33.8826F, 287.633F), new System.Drawing.PointF(38.6213F, 289.457F));
      path.AddBezier(new System.Drawing.PointF(38.6213F, 289.457F), new System.Drawing.PointF(39.3267F, 288.751F), new System.Drawing.PointF(39.9173F, 289.339F), new System.Drawing.PointF(40.6373F, 289.039F));
      // This segment rounds the bottom-right corner and climbs from y 289 to y 280, with its first
      // control point at x 42.7 bulging the corner outward.
      path.AddBezier(new System.Drawing.PointF(40.6373F, 289.039F), new System.Drawing.PointF(42.7107F, 288.176F), new System.Drawing.PointF(40.8013F, 282.324F), new System.Drawing.PointF(41.192F, 280.315F));
      // The first control point at x 43.0186 again reaches past the right edge, adding one more
      // small outward bump between y 280 and y 274.
      path.AddBezier(new System.Drawing.PointF(41.192F, 280.315F), new System.Drawing.PointF(43.0186F, 281.707F), new System.Drawing.PointF(41.536F, 276.604F), new System.Drawing.PointF(41.5213F, 274.212F));
      // The second control point near x 42.3 bows the edge outward once more, just before the
      // figure returns to where it began.
      path.AddBezier(new System.Drawing.PointF(41.5213F, 274.212F), new System.Drawing.PointF(41.492F, 269.789F), new System.Drawing.PointF(42.3147F, 264.911F), new System.Drawing.PointF(41.596F, 260.532F));
      // Closing the figure makes sure the fill has no gap between the last end point and the first
      // start point.
      path.CloseFigure();
      // The bounds are taken in design units, before any transform. They become the source
      // rectangle for the mapping to the column.
      RectangleF pathBounds = path.GetBounds();
      // This variable holds three separate Matrix instances in turn. Each one is disposed right
      // after its Transform call, so only one is alive at a time.
      System.Drawing.Drawing2D.Matrix pathToColumnMatrix;
      // The three destination points are the column's top-left, top-right and bottom-left corners.
      // The Matrix constructor maps the source rectangle's matching corners onto them, and the
      // fourth corner follows.
      System.Drawing.PointF topLeft = new System.Drawing.PointF(columnArea.X, columnArea.Y);
      // topLeft, topRight and bottomLeft are computed once from columnArea and reused for all
      // three layers, which keeps the layers registered on top of each other.
      System.Drawing.PointF topRight = new System.Drawing.PointF(columnArea.X + columnArea.Width, columnArea.Y);
      // Example: a columnArea of X 10, Y 50, Width 20 and Height 100 gives the corners (10, 50),
      // (30, 50) and (10, 150). The top-left of the design bounds then lands at (10, 50) and the
      // bottom-right at (30, 150). With a negative Height this point would sit above topLeft, and
      // the sketch would be drawn upside down.
      System.Drawing.PointF bottomLeft = new System.Drawing.PointF(columnArea.X, columnArea.Y + columnArea.Height);
      // The mapping scales x and y independently, so the sketch is stretched to the column's exact
      // aspect ratio. Example: bounds about 43 by 289 mapped onto a 20 by 100 column scale x by
      // about 0.47 and y by about 0.35.
      System.Drawing.PointF[] dest = new PointF[]{topLeft, topRight, bottomLeft};
      // For a column with zero width or height the destination is degenerate, and the whole path
      // collapses onto a line.
      pathToColumnMatrix = new System.Drawing.Drawing2D.Matrix(pathBounds, dest);
      // The transform changes the path's points in place, so every later use of this path is in
      // column coordinates.
      path.Transform(pathToColumnMatrix);
      // The matrix is used only once, so it is disposed straight after the transform.
      pathToColumnMatrix.Dispose();
      // GetBounds returns a rectangle with non-negative size, so this gradient starts at the top
      // of the transformed shape on screen, whichever way the mapping has oriented the sketch.
      System.Drawing.Drawing2D.LinearGradientBrush backgroundGradientBrush;
      // The gradient bounds are read after the transform, so the gradient spans the column on
      // screen rather than the design units. An angle of 90 degrees runs the gradient from the top
      // edge down. It starts at the point's color and ends at the color returned by
      // AdjustColorContrast with 30. A column with zero width or height gives an empty rectangle,
      // and LinearGradientBrush rejects an empty rectangle.
      backgroundGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(path.GetBounds(), ser.Points[index].Color, AdjustColorContrast(ser.Points[index].Color, 30), 90F);
      // The outline is filled first so that the highlight and border are painted over it.
      graph.FillPath(backgroundGradientBrush, path);
      // The outline path is released, and the highlight layer gets a new path in the same
      // variable.
      path.Dispose();
      // A GraphicsPath created without arguments starts with the Alternate rule, and the next line
      // switches it to Winding, as was done for the outline.
      path = new System.Drawing.Drawing2D.GraphicsPath();
      // On screen, with y growing downward, the inner figure added below runs clockwise and the
      // outline copy runs counterclockwise. Under the winding rule their common interior therefore
      // has a count of zero and stays unpainted. This fill covers the band between the two edges
      // and the area above the zigzag. Reversing either figure would make the counts add up to two
      // and paint the whole column.
      path.FillMode = System.Drawing.Drawing2D.FillMode.Winding;
      // Each closed shape is started explicitly so that it stays a separate figure. The winding
      // count at a pixel is the sum over all of them.
      path.StartFigure();
      // This is a tiny closed sliver near the bottom edge. It adds almost no area of its own, but
      // it still counts toward the winding rule where it overlaps other figures.
      path.AddBezier(new System.Drawing.PointF(17.052F, 287.101F), new System.Drawing.PointF(17.3173F, 287.129F), new System.Drawing.PointF(17.5853F, 287.151F), new System.Drawing.PointF(17.8493F, 287.187F));
      // The second curve returns to the first curve's start point, so these two curves alone form
      // a closed loop about 0.8 units wide and 0.1 units tall.
      path.AddBezier(new System.Drawing.PointF(17.8493F, 287.187F), new System.Drawing.PointF(17.612F, 287.069F), new System.Drawing.PointF(17.328F, 287.065F), new System.Drawing.PointF(17.052F, 287.101F));
      // Closing the sliver here keeps it from being joined to the figure that follows.
      path.CloseFigure();
      // The inner figure starts at x 38.66 on its right side and first runs down toward the bottom
      // edge.
      path.StartFigure();
      // This is the inner highlight shape. It follows just inside the outline and has a jagged
      // upper edge between about y 15 and y 62.
      path.AddBezier(new System.Drawing.PointF(38.664F, 206.215F), new System.Drawing.PointF(38.5946F, 207.947F), new System.Drawing.PointF(38.8573F, 216.632F), new System.Drawing.PointF(38.5053F, 214.484F));
      // In these curves x stays between about 37.7 and 40, so the inner right edge is traced a
      // couple of units inside the outline's right edge.
      path.AddBezier(new System.Drawing.PointF(38.5053F, 214.484F), new System.Drawing.PointF(38.336F, 216.036F), new System.Drawing.PointF(39.1346F, 216.939F), new System.Drawing.PointF(38.784F, 218.704F));
      // This curve ends below its start, but its first control point at y 214.9 lies above the
      // start, which gives the inner edge a small backward flick.
      path.AddBezier(new System.Drawing.PointF(38.784F, 218.704F), new System.Drawing.PointF(37.7546F, 214.933F), new System.Drawing.PointF(38.98F, 223.692F), new System.Drawing.PointF(39.26F, 222.887F));
      path.AddBezier(new System.Drawing.PointF(39.26F, 222.887F), new System.Drawing.PointF(39.2587F, 222.853F), new System.Drawing.PointF(38.904F, 226.589F), new System.Drawing.PointF(39.148F, 224.74F));
      path.AddBezier(new System.Drawing.PointF(39.148F, 224.74F), new System.Drawing.PointF(40.0333F, 230.22F), new System.Drawing.PointF(38.804F, 243.271F), new System.Drawing.PointF(38.8573F, 242.683F));
      // The first control point at x 35.5 pulls this segment inward by about three units, the
      // deepest dent along the inner right edge.
      path.AddBezier(new System.Drawing.PointF(38.8573F, 242.683F), new System.Drawing.PointF(35.5173F, 246.193F), new System.Drawing.PointF(38.9266F, 262.996F), new System.Drawing.PointF(39.12F, 262.789F));
      path.AddBezier(new System.Drawing.PointF(39.12F, 262.789F), new System.Drawing.PointF(39.1773F, 262.361F), new System.Drawing.PointF(39.2467F, 269.201F), new System.Drawing.PointF(39.1093F, 269.007F));
      path.AddBezier(new System.Drawing.PointF(39.1093F, 269.007F), new System.Drawing.PointF(38.9453F, 268.493F), new System.Drawing.PointF(39.1373F, 273.248F), new System.Drawing.PointF(39.4266F, 275.591F));
      // This segment ends at y 281.1 while its second control point reaches y 283.1, so the edge
      // runs past its end and doubles back slightly.
      path.AddBezier(new System.Drawing.PointF(39.4266F, 275.591F), new System.Drawing.PointF(39.1866F, 276.913F), new System.Drawing.PointF(38.9547F, 283.128F), new System.Drawing.PointF(38.612F, 281.105F));
      // Here the inner edge turns the bottom-right corner, moving left from x 38.6 to x 36.7 and
      // down to y 286.8.
      path.AddBezier(new System.Drawing.PointF(38.612F, 281.105F), new System.Drawing.PointF(38.38F, 284.105F), new System.Drawing.PointF(40.6773F, 287.249F), new System.Drawing.PointF(36.652F, 286.809F));
      // From here the inner bottom edge runs leftward with y held near 287, about two units above
      // the outline's bottom edge near y 289.
      path.AddBezier(new System.Drawing.PointF(36.652F, 286.809F), new System.Drawing.PointF(34.4547F, 287.752F), new System.Drawing.PointF(30.7707F, 287.083F), new System.Drawing.PointF(30.008F, 287.036F));
      path.AddBezier(new System.Drawing.PointF(30.008F, 287.036F), new System.Drawing.PointF(27.8066F, 286.904F), new System.Drawing.PointF(21.9293F, 287.207F), new System.Drawing.PointF(21.776F, 287.187F));
      // This curve ends at x 16.04, left of the sliver's start at x 17.05. The next curve comes
      // back to that exact point, so the inner edge touches the first sliver there.
      path.AddBezier(new System.Drawing.PointF(21.776F, 287.187F), new System.Drawing.PointF(19.1253F, 286.645F), new System.Drawing.PointF(18.1053F, 287.547F), new System.Drawing.PointF(16.0373F, 287.565F));
      // The end point is exactly the first sliver's start point, (17.052, 287.101).
      path.AddBezier(new System.Drawing.PointF(16.0373F, 287.565F), new System.Drawing.PointF(16.2053F, 287.345F), new System.Drawing.PointF(16.62F, 287.159F), new System.Drawing.PointF(17.052F, 287.101F));
      // The inner bottom edge continues left to x 5.09, where it meets the inner left edge.
      path.AddBezier(new System.Drawing.PointF(17.052F, 287.101F), new System.Drawing.PointF(13.4506F, 286.723F), new System.Drawing.PointF(9.67598F, 287.047F), new System.Drawing.PointF(5.08797F, 287.187F));
      // This curve turns the bottom-left corner and starts the inner left edge going up; from here
      // y falls until about y 15.
      path.AddBezier(new System.Drawing.PointF(5.08797F, 287.187F), new System.Drawing.PointF(4.42399F, 286.532F), new System.Drawing.PointF(5.17997F, 280.927F), new System.Drawing.PointF(5.20667F, 281.203F));
      // Control points at x 6.5 and x 6.8 bow the inner left edge rightward between y 281 and y
      // 260.
      path.AddBezier(new System.Drawing.PointF(5.20667F, 281.203F), new System.Drawing.PointF(6.52132F, 274.117F), new System.Drawing.PointF(6.804F, 265.179F), new System.Drawing.PointF(4.76131F, 259.849F));
      path.AddBezier(new System.Drawing.PointF(4.76131F, 259.849F), new System.Drawing.PointF(4.80131F, 259.553F), new System.Drawing.PointF(4.35734F, 254.885F), new System.Drawing.PointF(4.56531F, 255.097F));
      // The first control point at x 7.54 is further right than any other control point on the
      // inner left edge, so this curve briefly widens the band between the two left edges.
      path.AddBezier(new System.Drawing.PointF(4.56531F, 255.097F), new System.Drawing.PointF(7.54F, 252.827F), new System.Drawing.PointF(3.54399F, 232.501F), new System.Drawing.PointF(3.49467F, 232.905F));
      // This is a short step of about 1.6 units, from y 232.9 up to y 231.4.
      path.AddBezier(new System.Drawing.PointF(3.49467F, 232.905F), new System.Drawing.PointF(3.61466F, 232.387F), new System.Drawing.PointF(3.73466F, 231.869F), new System.Drawing.PointF(3.856F, 231.351F));
      // The first control point at y 234.1 lies below the start and the second at y 201.07 lies
      // just above the end. This long run from y 231 to y 201 therefore bends mainly at its ends.
      path.AddBezier(new System.Drawing.PointF(3.856F, 231.351F), new System.Drawing.PointF(3.92131F, 234.073F), new System.Drawing.PointF(4.24931F, 201.069F), new System.Drawing.PointF(4.22131F, 201.38F));
      path.AddBezier(new System.Drawing.PointF(4.22131F, 201.38F), new System.Drawing.PointF(4.356F, 199.675F), new System.Drawing.PointF(4.012F, 198.245F), new System.Drawing.PointF(4.10933F, 198.487F));
      // The first control point at x 3.02 pulls the inner left edge back toward the outline
      // between y 198 and y 180.
      path.AddBezier(new System.Drawing.PointF(4.10933F, 198.487F), new System.Drawing.PointF(3.02401F, 191.125F), new System.Drawing.PointF(4.32133F, 188.303F), new System.Drawing.PointF(3.9613F, 180.543F));
      path.AddBezier(new System.Drawing.PointF(3.9613F, 180.543F), new System.Drawing.PointF(3.62797F, 173.395F), new System.Drawing.PointF(4.34932F, 165.955F), new System.Drawing.PointF(4.25997F, 158.708F));
      path.AddBezier(new System.Drawing.PointF(4.25997F, 158.708F), new System.Drawing.PointF(4.20801F, 154.392F), new System.Drawing.PointF(4.63066F, 147.097F), new System.Drawing.PointF(4.65466F, 147.032F));
      // This long segment spans about 51 units, from y 147 up to y 96. Its first control point at
      // x 5.6 bows it rightward at its lower end.
      path.AddBezier(new System.Drawing.PointF(4.65466F, 147.032F), new System.Drawing.PointF(5.60132F, 146.893F), new System.Drawing.PointF(3.75997F, 96.0053F), new System.Drawing.PointF(3.82397F, 96.1373F));
      // The control point at x 2.804 is the leftmost point of the inner figure, so the band
      // between the inner and outer left edges is thinnest around here.
      path.AddBezier(new System.Drawing.PointF(3.82397F, 96.1373F), new System.Drawing.PointF(3.69198F, 95.0733F), new System.Drawing.PointF(2.804F, 77.1853F), new System.Drawing.PointF(3.44267F, 77.12F));
      // From y 77 to y 36 the inner left edge stays between about x 2.8 and x 4.
      path.AddBezier(new System.Drawing.PointF(3.44267F, 77.12F), new System.Drawing.PointF(4F, 64.4866F), new System.Drawing.PointF(2.82267F, 49.9947F), new System.Drawing.PointF(3.83065F, 35.876F));
      // This curve ends at y 15.37, the highest point of the inner figure, where the inner left
      // edge turns into the zigzag top edge.
      path.AddBezier(new System.Drawing.PointF(3.83065F, 35.876F), new System.Drawing.PointF(4.18266F, 30.948F), new System.Drawing.PointF(3.04134F, 20.2867F), new System.Drawing.PointF(3.72534F, 15.3694F));
      // This run of curves makes the zigzag along the top of the highlight. The points climb and
      // fall between about y 30 and y 62.
      path.AddBezier(new System.Drawing.PointF(3.72534F, 15.3694F), new System.Drawing.PointF(11.06F, 16.1947F), new System.Drawing.PointF(4.92F, 44.32F), new System.Drawing.PointF(7.83464F, 49.916F));
      // Its second control point at y 20 makes this curve swing up from y 49.9 before it comes
      // back down to y 36, forming one tooth of the zigzag.
      path.AddBezier(new System.Drawing.PointF(7.83464F, 49.916F), new System.Drawing.PointF(8.86397F, 47.4454F), new System.Drawing.PointF(19.1427F, 20.2907F), new System.Drawing.PointF(16.5173F, 36.0467F));
      path.AddBezier(new System.Drawing.PointF(16.5173F, 36.0467F), new System.Drawing.PointF(14.652F, 47.2307F), new System.Drawing.PointF(19.8947F, 30.3493F), new System.Drawing.PointF(20.308F, 30.112F));
      // This curve heads right from x 20.3, then swings back to x 15.9 through its second control
      // point before ending at y 50.6, so the zigzag briefly doubles back on itself.
      path.AddBezier(new System.Drawing.PointF(20.308F, 30.112F), new System.Drawing.PointF(27.2627F, 26.1387F), new System.Drawing.PointF(15.8706F, 50.6827F), new System.Drawing.PointF(20.08F, 50.5867F));
      // The end point near y 61.97 is one of the lowest points of the zigzag, about 60 units below
      // the outline's top edge.
      path.AddBezier(new System.Drawing.PointF(20.08F, 50.5867F), new System.Drawing.PointF(29.8387F, 34.1306F), new System.Drawing.PointF(21.1333F, 61.9707F), new System.Drawing.PointF(22.9506F, 61.9707F));
      // Between x 23 and x 30.7 the edge climbs about 21 units in one curve, a steep tooth rising
      // to y 41.
      path.AddBezier(new System.Drawing.PointF(22.9506F, 61.9707F), new System.Drawing.PointF(24.2893F, 62.0667F), new System.Drawing.PointF(29.5133F, 42.8493F), new System.Drawing.PointF(30.6986F, 41.0187F));
      path.AddBezier(new System.Drawing.PointF(30.6986F, 41.0187F), new System.Drawing.PointF(34.0467F, 35.8533F), new System.Drawing.PointF(27.6053F, 48.648F), new System.Drawing.PointF(31.56F, 49.4387F));
      // This curve ends at x 38.2, a few units inside the outline's right edge, where the zigzag
      // turns down into the inner right edge.
      path.AddBezier(new System.Drawing.PointF(31.56F, 49.4387F), new System.Drawing.PointF(32.4213F, 49.6107F), new System.Drawing.PointF(35.2227F, 38.7747F), new System.Drawing.PointF(38.216F, 42.832F));
      // Three short curves step down the inner right edge in small moves, from y 42.8 to y 62.8.
      path.AddBezier(new System.Drawing.PointF(38.216F, 42.832F), new System.Drawing.PointF(38.0107F, 44.8587F), new System.Drawing.PointF(38.1613F, 48.072F), new System.Drawing.PointF(37.992F, 47.4813F));
      path.AddBezier(new System.Drawing.PointF(37.992F, 47.4813F), new System.Drawing.PointF(38.432F, 48.7894F), new System.Drawing.PointF(38.6453F, 50.8267F), new System.Drawing.PointF(38.6013F, 50.3747F));
      path.AddBezier(new System.Drawing.PointF(38.6013F, 50.3747F), new System.Drawing.PointF(39.1507F, 49.9947F), new System.Drawing.PointF(39.4213F, 62.772F), new System.Drawing.PointF(39.4013F, 62.836F));
      // The second control point at x 37.77 pulls the inner right edge inward on its way from y
      // 62.8 to y 80.
      path.AddBezier(new System.Drawing.PointF(39.4013F, 62.836F), new System.Drawing.PointF(39.2213F, 61.7053F), new System.Drawing.PointF(37.7693F, 78.008F), new System.Drawing.PointF(38.092F, 80.0387F));
      path.AddBezier(new System.Drawing.PointF(38.092F, 80.0387F), new System.Drawing.PointF(37.9947F, 79.444F), new System.Drawing.PointF(38.016F, 84.596F), new System.Drawing.PointF(38.1253F, 85.0587F));
      // This curve ends at y 100.08 while its second control point reaches y 100.36, so the edge
      // overshoots slightly and the next curve starts by backing up.
      path.AddBezier(new System.Drawing.PointF(38.1253F, 85.0587F), new System.Drawing.PointF(38.8747F, 88.2133F), new System.Drawing.PointF(38.92F, 100.356F), new System.Drawing.PointF(38.2853F, 100.075F));
      path.AddBezier(new System.Drawing.PointF(38.2853F, 100.075F), new System.Drawing.PointF(38.1387F, 99.6133F), new System.Drawing.PointF(38.412F, 106.901F), new System.Drawing.PointF(38.596F, 105.383F));
      // This long run from y 105 to y 147 has control points near x 38.9, which keeps the inner
      // right edge about two units inside the outline.
      path.AddBezier(new System.Drawing.PointF(38.596F, 105.383F), new System.Drawing.PointF(38.7453F, 106.796F), new System.Drawing.PointF(38.9906F, 136.443F), new System.Drawing.PointF(38.0453F, 146.555F));
      path.AddBezier(new System.Drawing.PointF(38.0453F, 146.555F), new System.Drawing.PointF(37.4253F, 152.675F), new System.Drawing.PointF(38.3493F, 169.188F), new System.Drawing.PointF(38.8986F, 169.016F));
      // The second control point at x 40.2 pushes the inner right edge out near y 196, close to
      // the outline's edge.
      path.AddBezier(new System.Drawing.PointF(38.8986F, 169.016F), new System.Drawing.PointF(37.9733F, 168.348F), new System.Drawing.PointF(40.2F, 196.415F), new System.Drawing.PointF(39.292F, 197.979F));
      // This curve ends on the inner figure's start point (38.664, 206.215), so the figure is
      // already closed before CloseFigure runs.
      path.AddBezier(new System.Drawing.PointF(39.292F, 197.979F), new System.Drawing.PointF(37.9693F, 200.248F), new System.Drawing.PointF(38.6147F, 204.123F), new System.Drawing.PointF(38.664F, 206.215F));
      // Because the last end point equals the start point, this call adds no visible segment and
      // only marks the figure closed.
      path.CloseFigure();
      // The second sliver sits about one unit below the first, between x 13.7 and x 14.6 near y
      // 288.1. It lies between the inner bottom edge and the outline's bottom edge.
      path.StartFigure();
      // This is another tiny closed sliver near the bottom edge, handled the same way as the first
      // one.
      path.AddBezier(new System.Drawing.PointF(13.7266F, 288.1F), new System.Drawing.PointF(13.9867F, 288.084F), new System.Drawing.PointF(14.3013F, 288.065F), new System.Drawing.PointF(14.6427F, 288.043F));
      // As with the first sliver, the return curve ends on the start point and closes the loop.
      path.AddBezier(new System.Drawing.PointF(14.6427F, 288.043F), new System.Drawing.PointF(14.2973F, 288.089F), new System.Drawing.PointF(13.968F, 288.119F), new System.Drawing.PointF(13.7266F, 288.1F));
      path.CloseFigure();
      // Starting a new figure here means no connecting segment links the outline copy to the
      // sliver before it.
      path.StartFigure();
      // The full outline is repeated here, with the same points as the first path. This makes the
      // bounds of this path match the outline's bounds, so after the mapping the highlight lines
      // up with the gradient layer. If you remove this figure, the highlight is stretched on its
      // own bounds and drifts out of place.
      path.AddBezier(new System.Drawing.PointF(41.596F, 260.532F), new System.Drawing.PointF(39.8986F, 257.345F), new System.Drawing.PointF(41.828F, 248.117F), new System.Drawing.PointF(41.8227F, 244.467F));
      // Every point in this figure must match the first path exactly. If the outline changes and
      // this copy does not, the highlight's bounds and painted outer edge drift away from the
      // gradient layer.
      path.AddBezier(new System.Drawing.PointF(41.8227F, 244.467F), new System.Drawing.PointF(41.8093F, 235.607F), new System.Drawing.PointF(41.9266F, 226.741F), new System.Drawing.PointF(41.5653F, 217.885F));
      path.AddBezier(new System.Drawing.PointF(41.5653F, 217.885F), new System.Drawing.PointF(41.5306F, 215.975F), new System.Drawing.PointF(41.128F, 197.915F), new System.Drawing.PointF(41.56F, 197.723F));
      path.AddBezier(new System.Drawing.PointF(41.56F, 197.723F), new System.Drawing.PointF(43.672F, 196.784F), new System.Drawing.PointF(41.236F, 171.556F), new System.Drawing.PointF(41.2266F, 169.2F));
      path.AddBezier(new System.Drawing.PointF(41.2266F, 169.2F), new System.Drawing.PointF(41.1947F, 160.865F), new System.Drawing.PointF(40.048F, 150.541F), new System.Drawing.PointF(40.852F, 142.085F));
      path.AddBezier(new System.Drawing.PointF(40.852F, 142.085F), new System.Drawing.PointF(41.0693F, 142.304F), new System.Drawing.PointF(42.2213F, 110.024F), new System.Drawing.PointF(40.6813F, 93.5853F));
      path.AddBezier(new System.Drawing.PointF(40.6813F, 93.5853F), new System.Drawing.PointF(41.3053F, 87.1107F), new System.Drawing.PointF(40.3907F, 80.8813F), new System.Drawing.PointF(40.7893F, 74.4533F));
      path.AddBezier(new System.Drawing.PointF(40.7893F, 74.4533F), new System.Drawing.PointF(41.1667F, 68.3667F), new System.Drawing.PointF(39.976F, 60.7227F), new System.Drawing.PointF(41.1173F, 54.8427F));
      path.AddBezier(new System.Drawing.PointF(41.1173F, 54.8427F), new System.Drawing.PointF(40.7613F, 52.172F), new System.Drawing.PointF(40.3147F, 14.9413F), new System.Drawing.PointF(40.624F, 14.9773F));
      path.AddBezier(new System.Drawing.PointF(40.624F, 14.9773F), new System.Drawing.PointF(42.58F, 1.70401F), new System.Drawing.PointF(39.3267F, 1.12268F), new System.Drawing.PointF(34.7293F, 0.942657F));
      path.AddBezier(new System.Drawing.PointF(34.7293F, 0.942657F), new System.Drawing.PointF(30.0186F, 0.680023F), new System.Drawing.PointF(14.8133F, 1.56934F), new System.Drawing.PointF(13.556F, 1.57333F));
      // The straight bevel at the top-left is copied too, so the painted band follows the same
      // corner as the gradient layer.
      path.AddLine(new System.Drawing.PointF(13.556F, 1.57333F), new System.Drawing.PointF(2F, 1.57333F));
      path.AddLine(new System.Drawing.PointF(2F, 1.57333F), new System.Drawing.PointF(0.666667F, 3.35068F));
      path.AddBezier(new System.Drawing.PointF(0.666667F, 3.35068F), new System.Drawing.PointF(0.666667F, 3.35068F), new System.Drawing.PointF(1.14266F, 7.12668F), new System.Drawing.PointF(0.975993F, 8.79333F));
      path.AddBezier(new System.Drawing.PointF(0.975993F, 8.79333F), new System.Drawing.PointF(0.809326F, 10.46F), new System.Drawing.PointF(1.52799F, 11.2973F), new System.Drawing.PointF(1.84399F, 14.2853F));
      path.AddBezier(new System.Drawing.PointF(1.84399F, 14.2853F), new System.Drawing.PointF(2.20801F, 17.7387F), new System.Drawing.PointF(2.89201F, 29.0707F), new System.Drawing.PointF(2.44531F, 34.9067F));
      path.AddBezier(new System.Drawing.PointF(2.44531F, 34.9067F), new System.Drawing.PointF(1.98531F, 40.912F), new System.Drawing.PointF(0.966675F, 62.1893F), new System.Drawing.PointF(0.966675F, 62.1893F));
      path.AddBezier(new System.Drawing.PointF(0.966675F, 62.1893F), new System.Drawing.PointF(1.06531F, 76.432F), new System.Drawing.PointF(1.25464F, 90.6747F), new System.Drawing.PointF(1.53866F, 104.913F));
      path.AddBezier(new System.Drawing.PointF(1.53866F, 104.913F), new System.Drawing.PointF(1.62797F, 109.38F), new System.Drawing.PointF(0.693319F, 115.404F), new System.Drawing.PointF(1.00264F, 119.205F));
      // The small hook near y 121 is copied as well, so the highlight band shows the same kink as
      // the gradient's edge.
      path.AddBezier(new System.Drawing.PointF(1.00264F, 119.205F), new System.Drawing.PointF(1.00533F, 119.811F), new System.Drawing.PointF(1.97599F, 122.7F), new System.Drawing.PointF(2.07332F, 121.201F));
      path.AddBezier(new System.Drawing.PointF(2.07332F, 121.201F), new System.Drawing.PointF(2.08F, 148.2F), new System.Drawing.PointF(1.89864F, 174.323F), new System.Drawing.PointF(1.9093F, 201.913F));
      path.AddBezier(new System.Drawing.PointF(1.9093F, 201.913F), new System.Drawing.PointF(1.91467F, 220.12F), new System.Drawing.PointF(2.12533F, 238.315F), new System.Drawing.PointF(2.36397F, 256.519F));
      path.AddBezier(new System.Drawing.PointF(2.36397F, 256.519F), new System.Drawing.PointF(2.48665F, 265.873F), new System.Drawing.PointF(2.10799F, 287.747F), new System.Drawing.PointF(2.44531F, 287.389F));
      path.AddBezier(new System.Drawing.PointF(2.44531F, 287.389F), new System.Drawing.PointF(2.64266F, 287.512F), new System.Drawing.PointF(5.23466F, 289.191F), new System.Drawing.PointF(5.5013F, 289.459F));
      // Along the bottom, the strip between this copy at about y 289 and the inner bottom edge at
      // about y 287 is the part the highlight paints.
      path.AddBezier(new System.Drawing.PointF(5.5013F, 289.459F), new System.Drawing.PointF(8.80664F, 287.34F), new System.Drawing.PointF(14.3147F, 289.573F), new System.Drawing.PointF(18.432F, 289.467F));
      path.AddBezier(new System.Drawing.PointF(18.432F, 289.467F), new System.Drawing.PointF(23.9853F, 289.323F), new System.Drawing.PointF(33.8826F, 287.633F), new System.Drawing.PointF(38.6213F, 289.457F));
      path.AddBezier(new System.Drawing.PointF(38.6213F, 289.457F), new System.Drawing.PointF(39.3267F, 288.751F), new System.Drawing.PointF(39.9173F, 289.339F), new System.Drawing.PointF(40.6373F, 289.039F));
      path.AddBezier(new System.Drawing.PointF(40.6373F, 289.039F), new System.Drawing.PointF(42.7107F, 288.176F), new System.Drawing.PointF(40.8013F, 282.324F), new System.Drawing.PointF(41.192F, 280.315F));
      path.AddBezier(new System.Drawing.PointF(41.192F, 280.315F), new System.Drawing.PointF(43.0186F, 281.707F), new System.Drawing.PointF(41.536F, 276.604F), new System.Drawing.PointF(41.5213F, 274.212F));
      path.AddBezier(new System.Drawing.PointF(41.5213F, 274.212F), new System.Drawing.PointF(41.492F, 269.789F), new System.Drawing.PointF(42.3147F, 264.911F), new System.Drawing.PointF(41.596F, 260.532F));
      // Closing the copy completes the outer boundary of the highlight band.
      path.CloseFigure();
      // The last tiny figure opens separately so that it is not connected to the outline copy's
      // end point.
      path.StartFigure();
      // This is a very small closed figure that starts at one of the outline's end points, near x
      // 41.1, y 54.8.
      path.AddBezier(new System.Drawing.PointF(41.1173F, 54.8427F), new System.Drawing.PointF(41.1267F, 54.9067F), new System.Drawing.PointF(41.1387F, 54.96F), new System.Drawing.PointF(41.1427F, 55.036F));
      // Its control points stay below x 41.3, inside the outline's maximum near x 43.7, so this
      // figure does not change the path bounds.
      path.AddBezier(new System.Drawing.PointF(41.1427F, 55.036F), new System.Drawing.PointF(41.264F, 54.5707F), new System.Drawing.PointF(41.2213F, 54.5827F), new System.Drawing.PointF(41.1173F, 54.8427F));
      path.CloseFigure();
      // These are the bounds of the highlight path, including the repeated outline. They must be
      // recomputed because this is a new path in design units.
      pathBounds = path.GetBounds();
      // A fresh array holding the same three corner points is built, so this path maps onto the
      // same column rectangle as the outline.
      dest = new PointF[]{topLeft, topRight, bottomLeft};
      // Because the bounds equal the outline's, this matrix maps design points exactly as the
      // first one did. For example, the top-right of the bounds lands on topRight in both layers.
      pathToColumnMatrix = new System.Drawing.Drawing2D.Matrix(pathBounds, dest);
      // The transform has to run before the fill below; otherwise the path would be painted at its
      // design coordinates instead of on the column.
      path.Transform(pathToColumnMatrix);
      // Disposing the matrix does not undo the transform, because the path's points have already
      // been rewritten.
      pathToColumnMatrix.Dispose();
      // The variable is declared as Brush but assigned a SolidBrush, which is all a flat fill
      // needs.
      System.Drawing.Brush topFaceBrush;
      // The point's BackGradientEndColor sets the highlight color.
      Color topFaceColor = ser.Points[index].BackGradientEndColor;
      // A color that was never set compares equal to Color.Empty. In that case the highlight falls
      // back to white.
      if (ser.Points[index].BackGradientEndColor == Color.Empty)
      {
        // Color equality also compares whether a color is named or empty, so only Color.Empty
        // itself takes this branch. A transparent color built with FromArgb keeps its value and
        // gives an invisible highlight.
        topFaceColor = Color.White;
      }
      // The fill is one flat color, so, unlike the gradient layer, it needs no bounds and does not
      // depend on the size of the transformed shape.
      topFaceBrush = new SolidBrush(topFaceColor);
      // The highlight is filled after the gradient, so it shows on top of it. Where its figures
      // overlap, the winding rule decides which parts are painted.
      graph.FillPath(topFaceBrush, path);
      // The highlight path is released now because the border layer is rebuilt from scratch in a
      // new path.
      path.Dispose();
      // The border layer is built from the same figures as the highlight layer, in the same order.
      // This keeps the stroke aligned with the filled areas. It also gives the same bounds, so the
      // mapping is the same.
      path = new System.Drawing.Drawing2D.GraphicsPath();
      // DrawPath ignores the fill rule, so this Winding setting does not affect the stroke; it
      // only sets this path up the same way as the highlight path.
      path.FillMode = System.Drawing.Drawing2D.FillMode.Winding;
      path.StartFigure();
      // Stroking the slivers adds two tiny marks near the bottom edge. In a 20-pixel-wide column
      // the first sliver's 0.8 design units scale to under half a pixel.
      path.AddBezier(new System.Drawing.PointF(17.052F, 287.101F), new System.Drawing.PointF(17.3173F, 287.129F), new System.Drawing.PointF(17.5853F, 287.151F), new System.Drawing.PointF(17.8493F, 287.187F));
      path.AddBezier(new System.Drawing.PointF(17.8493F, 287.187F), new System.Drawing.PointF(17.612F, 287.069F), new System.Drawing.PointF(17.328F, 287.065F), new System.Drawing.PointF(17.052F, 287.101F));
      path.CloseFigure();
      path.StartFigure();
      // The inner figure is stroked as well, so the border traces the zigzag and the inner sides,
      // not only the outside of the bar.
      path.AddBezier(new System.Drawing.PointF(38.664F, 206.215F), new System.Drawing.PointF(38.5946F, 207.947F), new System.Drawing.PointF(38.8573F, 216.632F), new System.Drawing.PointF(38.5053F, 214.484F));
      path.AddBezier(new System.Drawing.PointF(38.5053F, 214.484F), new System.Drawing.PointF(38.336F, 216.036F), new System.Drawing.PointF(39.1346F, 216.939F), new System.Drawing.PointF(38.784F, 218.704F));
      path.AddBezier(new System.Drawing.PointF(38.784F, 218.704F), new System.Drawing.PointF(37.7546F, 214.933F), new System.Drawing.PointF(38.98F, 223.692F), new System.Drawing.PointF(39.26F, 222.887F));
      path.AddBezier(new System.Drawing.PointF(39.26F, 222.887F), new System.Drawing.PointF(39.2587F, 222.853F), new System.Drawing.PointF(38.904F, 226.589F), new System.Drawing.PointF(39.148F, 224.74F));
      path.AddBezier(new System.Drawing.PointF(39.148F, 224.74F), new System.Drawing.PointF(40.0333F, 230.22F), new System.Drawing.PointF(38.804F, 243.271F), new System.Drawing.PointF(38.8573F, 242.683F));
      path.AddBezier(new System.Drawing.PointF(38.8573F, 242.683F), new System.Drawing.PointF(35.5173F, 246.193F), new System.Drawing.PointF(38.9266F, 262.996F), new System.Drawing.PointF(39.12F, 262.789F));
      path.AddBezier(new System.Drawing.PointF(39.12F, 262.789F), new System.Drawing.PointF(39.1773F, 262.361F), new System.Drawing.PointF(39.2467F, 269.201F), new System.Drawing.PointF(39.1093F, 269.007F));
      path.AddBezier(new System.Drawing.PointF(39.1093F, 269.007F), new System.Drawing.PointF(38.9453F, 268.493F), new System.Drawing.PointF(39.1373F, 273.248F), new System.Drawing.PointF(39.4266F, 275.591F));
      path.AddBezier(new System.Drawing.PointF(39.4266F, 275.591F), new System.Drawing.PointF(39.1866F, 276.913F), new System.Drawing.PointF(38.9547F, 283.128F), new System.Drawing.PointF(38.612F, 281.105F));
      // Each curve here must equal its counterpart in the highlight path; a mismatch would draw
      // the border line away from the edge of the painted band.
      path.AddBezier(new System.Drawing.PointF(38.612F, 281.105F), new System.Drawing.PointF(38.38F, 284.105F), new System.Drawing.PointF(40.6773F, 287.249F), new System.Drawing.PointF(36.652F, 286.809F));
      path.AddBezier(new System.Drawing.PointF(36.652F, 286.809F), new System.Drawing.PointF(34.4547F, 287.752F), new System.Drawing.PointF(30.7707F, 287.083F), new System.Drawing.PointF(30.008F, 287.036F));
      path.AddBezier(new System.Drawing.PointF(30.008F, 287.036F), new System.Drawing.PointF(27.8066F, 286.904F), new System.Drawing.PointF(21.9293F, 287.207F), new System.Drawing.PointF(21.776F, 287.187F));
      path.AddBezier(new System.Drawing.PointF(21.776F, 287.187F), new System.Drawing.PointF(19.1253F, 286.645F), new System.Drawing.PointF(18.1053F, 287.547F), new System.Drawing.PointF(16.0373F, 287.565F));
      path.AddBezier(new System.Drawing.PointF(16.0373F, 287.565F), new System.Drawing.PointF(16.2053F, 287.345F), new System.Drawing.PointF(16.62F, 287.159F), new System.Drawing.PointF(17.052F, 287.101F));
      // The inner bottom edge is stroked near y 287, about two design units above the outer bottom
      // edge. In a column 100 pixels tall those two units shrink to about 0.7 pixels, so the two
      // lines can merge.
      path.AddBezier(new System.Drawing.PointF(17.052F, 287.101F), new System.Drawing.PointF(13.4506F, 286.723F), new System.Drawing.PointF(9.67598F, 287.047F), new System.Drawing.PointF(5.08797F, 287.187F));
      path.AddBezier(new System.Drawing.PointF(5.08797F, 287.187F), new System.Drawing.PointF(4.42399F, 286.532F), new System.Drawing.PointF(5.17997F, 280.927F), new System.Drawing.PointF(5.20667F, 281.203F));
      path.AddBezier(new System.Drawing.PointF(5.20667F, 281.203F), new System.Drawing.PointF(6.52132F, 274.117F), new System.Drawing.PointF(6.804F, 265.179F), new System.Drawing.PointF(4.76131F, 259.849F));
      path.AddBezier(new System.Drawing.PointF(4.76131F, 259.849F), new System.Drawing.PointF(4.80131F, 259.553F), new System.Drawing.PointF(4.35734F, 254.885F), new System.Drawing.PointF(4.56531F, 255.097F));
      path.AddBezier(new System.Drawing.PointF(4.56531F, 255.097F), new System.Drawing.PointF(7.54F, 252.827F), new System.Drawing.PointF(3.54399F, 232.501F), new System.Drawing.PointF(3.49467F, 232.905F));
      path.AddBezier(new System.Drawing.PointF(3.49467F, 232.905F), new System.Drawing.PointF(3.61466F, 232.387F), new System.Drawing.PointF(3.73466F, 231.869F), new System.Drawing.PointF(3.856F, 231.351F));
      path.AddBezier(new System.Drawing.PointF(3.856F, 231.351F), new System.Drawing.PointF(3.92131F, 234.073F), new System.Drawing.PointF(4.24931F, 201.069F), new System.Drawing.PointF(4.22131F, 201.38F));
      path.AddBezier(new System.Drawing.PointF(4.22131F, 201.38F), new System.Drawing.PointF(4.356F, 199.675F), new System.Drawing.PointF(4.012F, 198.245F), new System.Drawing.PointF(4.10933F, 198.487F));
      path.AddBezier(new System.Drawing.PointF(4.10933F, 198.487F), new System.Drawing.PointF(3.02401F, 191.125F), new System.Drawing.PointF(4.32133F, 188.303F), new System.Drawing.PointF(3.9613F, 180.543F));
      path.AddBezier(new System.Drawing.PointF(3.9613F, 180.543F), new System.Drawing.PointF(3.62797F, 173.395F), new System.Drawing.PointF(4.34932F, 165.955F), new System.Drawing.PointF(4.25997F, 158.708F));
      path.AddBezier(new System.Drawing.PointF(4.25997F, 158.708F), new System.Drawing.PointF(4.20801F, 154.392F), new System.Drawing.PointF(4.63066F, 147.097F), new System.Drawing.PointF(4.65466F, 147.032F));
      path.AddBezier(new System.Drawing.PointF(4.65466F, 147.032F), new System.Drawing.PointF(5.60132F, 146.893F), new System.Drawing.PointF(3.75997F, 96.0053F), new System.Drawing.PointF(3.82397F, 96.1373F));
      path.AddBezier(new System.Drawing.PointF(3.82397F, 96.1373F), new System.Drawing.PointF(3.69198F, 95.0733F), new System.Drawing.PointF(2.804F, 77.1853F), new System.Drawing.PointF(3.44267F, 77.12F));
      path.AddBezier(new System.Drawing.PointF(3.44267F, 77.12F), new System.Drawing.PointF(4F, 64.4866F), new System.Drawing.PointF(2.82267F, 49.9947F), new System.Drawing.PointF(3.83065F, 35.876F));
      path.AddBezier(new System.Drawing.PointF(3.83065F, 35.876F), new System.Drawing.PointF(4.18266F, 30.948F), new System.Drawing.PointF(3.04134F, 20.2867F), new System.Drawing.PointF(3.72534F, 15.3694F));
      // The zigzag top is stroked from here, giving the jagged line across the upper part of the
      // bar.
      path.AddBezier(new System.Drawing.PointF(3.72534F, 15.3694F), new System.Drawing.PointF(11.06F, 16.1947F), new System.Drawing.PointF(4.92F, 44.32F), new System.Drawing.PointF(7.83464F, 49.916F));
      path.AddBezier(new System.Drawing.PointF(7.83464F, 49.916F), new System.Drawing.PointF(8.86397F, 47.4454F), new System.Drawing.PointF(19.1427F, 20.2907F), new System.Drawing.PointF(16.5173F, 36.0467F));
      path.AddBezier(new System.Drawing.PointF(16.5173F, 36.0467F), new System.Drawing.PointF(14.652F, 47.2307F), new System.Drawing.PointF(19.8947F, 30.3493F), new System.Drawing.PointF(20.308F, 30.112F));
      path.AddBezier(new System.Drawing.PointF(20.308F, 30.112F), new System.Drawing.PointF(27.2627F, 26.1387F), new System.Drawing.PointF(15.8706F, 50.6827F), new System.Drawing.PointF(20.08F, 50.5867F));
      path.AddBezier(new System.Drawing.PointF(20.08F, 50.5867F), new System.Drawing.PointF(29.8387F, 34.1306F), new System.Drawing.PointF(21.1333F, 61.9707F), new System.Drawing.PointF(22.9506F, 61.9707F));
      path.AddBezier(new System.Drawing.PointF(22.9506F, 61.9707F), new System.Drawing.PointF(24.2893F, 62.0667F), new System.Drawing.PointF(29.5133F, 42.8493F), new System.Drawing.PointF(30.6986F, 41.0187F));
      path.AddBezier(new System.Drawing.PointF(30.6986F, 41.0187F), new System.Drawing.PointF(34.0467F, 35.8533F), new System.Drawing.PointF(27.6053F, 48.648F), new System.Drawing.PointF(31.56F, 49.4387F));
      path.AddBezier(new System.Drawing.PointF(31.56F, 49.4387F), new System.Drawing.PointF(32.4213F, 49.6107F), new System.Drawing.PointF(35.2227F, 38.7747F), new System.Drawing.PointF(38.216F, 42.832F));
      path.AddBezier(new System.Drawing.PointF(38.216F, 42.832F), new System.Drawing.PointF(38.0107F, 44.8587F), new System.Drawing.PointF(38.1613F, 48.072F), new System.Drawing.PointF(37.992F, 47.4813F));
      path.AddBezier(new System.Drawing.PointF(37.992F, 47.4813F), new System.Drawing.PointF(38.432F, 48.7894F), new System.Drawing.PointF(38.6453F, 50.8267F), new System.Drawing.PointF(38.6013F, 50.3747F));
      path.AddBezier(new System.Drawing.PointF(38.6013F, 50.3747F), new System.Drawing.PointF(39.1507F, 49.9947F), new System.Drawing.PointF(39.4213F, 62.772F), new System.Drawing.PointF(39.4013F, 62.836F));
      path.AddBezier(new System.Drawing.PointF(39.4013F, 62.836F), new System.Drawing.PointF(39.2213F, 61.7053F), new System.Drawing.PointF(37.7693F, 78.008F), new System.Drawing.PointF(38.092F, 80.0387F));
      path.AddBezier(new System.Drawing.PointF(38.092F, 80.0387F), new System.Drawing.PointF(37.9947F, 79.444F), new System.Drawing.PointF(38.016F, 84.596F), new System.Drawing.PointF(38.1253F, 85.0587F));
      path.AddBezier(new System.Drawing.PointF(38.1253F, 85.0587F), new System.Drawing.PointF(38.8747F, 88.2133F), new System.Drawing.PointF(38.92F, 100.356F), new System.Drawing.PointF(38.2853F, 100.075F));
      path.AddBezier(new System.Drawing.PointF(38.2853F, 100.075F), new System.Drawing.PointF(38.1387F, 99.6133F), new System.Drawing.PointF(38.412F, 106.901F), new System.Drawing.PointF(38.596F, 105.383F));
      path.AddBezier(new System.Drawing.PointF(38.596F, 105.383F), new System.Drawing.PointF(38.7453F, 106.796F), new System.Drawing.PointF(38.9906F, 136.443F), new System.Drawing.PointF(38.0453F, 146.555F));
      path.AddBezier(new System.Drawing.PointF(38.0453F, 146.555F), new System.Drawing.PointF(37.4253F, 152.675F), new System.Drawing.PointF(38.3493F, 169.188F), new System.Drawing.PointF(38.8986F, 169.016F));
      path.AddBezier(new System.Drawing.PointF(38.8986F, 169.016F), new System.Drawing.PointF(37.9733F, 168.348F), new System.Drawing.PointF(40.2F, 196.415F), new System.Drawing.PointF(39.292F, 197.979F));
      // As in the highlight path, this curve ends on the figure's start point.
      path.AddBezier(new System.Drawing.PointF(39.292F, 197.979F), new System.Drawing.PointF(37.9693F, 200.248F), new System.Drawing.PointF(38.6147F, 204.123F), new System.Drawing.PointF(38.664F, 206.215F));
      path.CloseFigure();
      path.StartFigure();
      // The second sliver is stroked too, so this path matches the highlight path figure for
      // figure.
      path.AddBezier(new System.Drawing.PointF(13.7266F, 288.1F), new System.Drawing.PointF(13.9867F, 288.084F), new System.Drawing.PointF(14.3013F, 288.065F), new System.Drawing.PointF(14.6427F, 288.043F));
      path.AddBezier(new System.Drawing.PointF(14.6427F, 288.043F), new System.Drawing.PointF(14.2973F, 288.089F), new System.Drawing.PointF(13.968F, 288.119F), new System.Drawing.PointF(13.7266F, 288.1F));
      path.CloseFigure();
      path.StartFigure();
      // The repeated outline puts the bar's outer edge into the border as well as the inner
      // highlight edge.
      path.AddBezier(new System.Drawing.PointF(41.596F, 260.532F), new System.Drawing.PointF(39.8986F, 257.345F), new System.Drawing.PointF(41.828F, 248.117F), new System.Drawing.PointF(41.8227F, 244.467F));
      path.AddBezier(new System.Drawing.PointF(41.8227F, 244.467F), new System.Drawing.PointF(41.8093F, 235.607F), new System.Drawing.PointF(41.9266F, 226.741F), new System.Drawing.PointF(41.5653F, 217.885F));
      path.AddBezier(new System.Drawing.PointF(41.5653F, 217.885F), new System.Drawing.PointF(41.5306F, 215.975F), new System.Drawing.PointF(41.128F, 197.915F), new System.Drawing.PointF(41.56F, 197.723F));
      path.AddBezier(new System.Drawing.PointF(41.56F, 197.723F), new System.Drawing.PointF(43.672F, 196.784F), new System.Drawing.PointF(41.236F, 171.556F), new System.Drawing.PointF(41.2266F, 169.2F));
      path.AddBezier(new System.Drawing.PointF(41.2266F, 169.2F), new System.Drawing.PointF(41.1947F, 160.865F), new System.Drawing.PointF(40.048F, 150.541F), new System.Drawing.PointF(40.852F, 142.085F));
      path.AddBezier(new System.Drawing.PointF(40.852F, 142.085F), new System.Drawing.PointF(41.0693F, 142.304F), new System.Drawing.PointF(42.2213F, 110.024F), new System.Drawing.PointF(40.6813F, 93.5853F));
      path.AddBezier(new System.Drawing.PointF(40.6813F, 93.5853F), new System.Drawing.PointF(41.3053F, 87.1107F), new System.Drawing.PointF(40.3907F, 80.8813F), new System.Drawing.PointF(40.7893F, 74.4533F));
      path.AddBezier(new System.Drawing.PointF(40.7893F, 74.4533F), new System.Drawing.PointF(41.1667F, 68.3667F), new System.Drawing.PointF(39.976F, 60.7227F), new System.Drawing.PointF(41.1173F, 54.8427F));
      path.AddBezier(new System.Drawing.PointF(41.1173F, 54.8427F), new System.Drawing.PointF(40.7613F, 52.172F), new System.Drawing.PointF(40.3147F, 14.9413F), new System.Drawing.PointF(40.624F, 14.9773F));
      path.AddBezier(new System.Drawing.PointF(40.624F, 14.9773F), new System.Drawing.PointF(42.58F, 1.70401F), new System.Drawing.PointF(39.3267F, 1.12268F), new System.Drawing.PointF(34.7293F, 0.942657F));
      path.AddBezier(new System.Drawing.PointF(34.7293F, 0.942657F), new System.Drawing.PointF(30.0186F, 0.680023F), new System.Drawing.PointF(14.8133F, 1.56934F), new System.Drawing.PointF(13.556F, 1.57333F));
      // The bevel lines are stroked too, so the border shows the cut top-left corner.
      path.AddLine(new System.Drawing.PointF(13.556F, 1.57333F), new System.Drawing.PointF(2F, 1.57333F));
      path.AddLine(new System.Drawing.PointF(2F, 1.57333F), new System.Drawing.PointF(0.666667F, 3.35068F));
      path.AddBezier(new System.Drawing.PointF(0.666667F, 3.35068F), new System.Drawing.PointF(0.666667F, 3.35068F), new System.Drawing.PointF(1.14266F, 7.12668F), new System.Drawing.PointF(0.975993F, 8.79333F));
      path.AddBezier(new System.Drawing.PointF(0.975993F, 8.79333F), new System.Drawing.PointF(0.809326F, 10.46F), new System.Drawing.PointF(1.52799F, 11.2973F), new System.Drawing.PointF(1.84399F, 14.2853F));
      path.AddBezier(new System.Drawing.PointF(1.84399F, 14.2853F), new System.Drawing.PointF(2.20801F, 17.7387F), new System.Drawing.PointF(2.89201F, 29.0707F), new System.Drawing.PointF(2.44531F, 34.9067F));
      path.AddBezier(new System.Drawing.PointF(2.44531F, 34.9067F), new System.Drawing.PointF(1.98531F, 40.912F), new System.Drawing.PointF(0.966675F, 62.1893F), new System.Drawing.PointF(0.966675F, 62.1893F));
      path.AddBezier(new System.Drawing.PointF(0.966675F, 62.1893F), new System.Drawing.PointF(1.06531F, 76.432F), new System.Drawing.PointF(1.25464F, 90.6747F), new System.Drawing.PointF(1.53866F, 104.913F));
      path.AddBezier(new System.Drawing.PointF(1.53866F, 104.913F), new System.Drawing.PointF(1.62797F, 109.38F), new System.Drawing.PointF(0.693319F, 115.404F), new System.Drawing.PointF(1.00264F, 119.205F));
      path.AddBezier(new System.Drawing.PointF(1.00264F, 119.205F), new System.Drawing.PointF(1.00533F, 119.811F), new System.Drawing.PointF(1.97599F, 122.7F), new System.Drawing.PointF(2.07332F, 121.201F));
      path.AddBezier(new System.Drawing.PointF(2.07332F, 121.201F), new System.Drawing.PointF(2.08F, 148.2F), new System.Drawing.PointF(1.89864F, 174.323F), new System.Drawing.PointF(1.9093F, 201.913F));
      path.AddBezier(new System.Drawing.PointF(1.9093F, 201.913F), new System.Drawing.PointF(1.91467F, 220.12F), new System.Drawing.PointF(2.12533F, 238.315F), new System.Drawing.PointF(2.36397F, 256.519F));
      path.AddBezier(new System.Drawing.PointF(2.36397F, 256.519F), new System.Drawing.PointF(2.48665F, 265.873F), new System.Drawing.PointF(2.10799F, 287.747F), new System.Drawing.PointF(2.44531F, 287.389F));
      path.AddBezier(new System.Drawing.PointF(2.44531F, 287.389F), new System.Drawing.PointF(2.64266F, 287.512F), new System.Drawing.PointF(5.23466F, 289.191F), new System.Drawing.PointF(5.5013F, 289.459F));
      path.AddBezier(new System.Drawing.PointF(5.5013F, 289.459F), new System.Drawing.PointF(8.80664F, 287.34F), new System.Drawing.PointF(14.3147F, 289.573F), new System.Drawing.PointF(18.432F, 289.467F));
      path.AddBezier(new System.Drawing.PointF(18.432F, 289.467F), new System.Drawing.PointF(23.9853F, 289.323F), new System.Drawing.PointF(33.8826F, 287.633F), new System.Drawing.PointF(38.6213F, 289.457F));
      path.AddBezier(new System.Drawing.PointF(38.6213F, 289.457F), new System.Drawing.PointF(39.3267F, 288.751F), new System.Drawing.PointF(39.9173F, 289.339F), new System.Drawing.PointF(40.6373F, 289.039F));
      path.AddBezier(new System.Drawing.PointF(40.6373F, 289.039F), new System.Drawing.PointF(42.7107F, 288.176F), new System.Drawing.PointF(40.8013F, 282.324F), new System.Drawing.PointF(41.192F, 280.315F));
      path.AddBezier(new System.Drawing.PointF(41.192F, 280.315F), new System.Drawing.PointF(43.0186F, 281.707F), new System.Drawing.PointF(41.536F, 276.604F), new System.Drawing.PointF(41.5213F, 274.212F));
      // The closing curve brings the copy back to its start point before CloseFigure, as in the
      // other two copies of the outline.
      path.AddBezier(new System.Drawing.PointF(41.5213F, 274.212F), new System.Drawing.PointF(41.492F, 269.789F), new System.Drawing.PointF(42.3147F, 264.911F), new System.Drawing.PointF(41.596F, 260.532F));
      path.CloseFigure();
      path.StartFigure();
      // The tiny figure near the upper right edge is stroked as well, adding a very small loop on
      // the outer border.
      path.AddBezier(new System.Drawing.PointF(41.1173F, 54.8427F), new System.Drawing.PointF(41.1267F, 54.9067F), new System.Drawing.PointF(41.1387F, 54.96F), new System.Drawing.PointF(41.1427F, 55.036F));
      path.AddBezier(new System.Drawing.PointF(41.1427F, 55.036F), new System.Drawing.PointF(41.264F, 54.5707F), new System.Drawing.PointF(41.2213F, 54.5827F), new System.Drawing.PointF(41.1173F, 54.8427F));
      path.CloseFigure();
      // This path has the same figures as the highlight path, so the scaling matches it.
      pathBounds = path.GetBounds();
      // A new array is built from the same three corners, which gives this layer the same target
      // as the other two.
      dest = new PointF[]{topLeft, topRight, bottomLeft};
      // With equal bounds and equal corners, this is the same mapping as for the highlight, so the
      // stroke falls on the edges of the painted band.
      pathToColumnMatrix = new System.Drawing.Drawing2D.Matrix(pathBounds, dest);
      path.Transform(pathToColumnMatrix);
      pathToColumnMatrix.Dispose();
      // The point's BorderColor sets the stroke color.
      Color pathBorderColor = ser.Points[index].BorderColor;
      // A BorderColor that was never set falls back to Transparent. The path is then stroked with
      // no visible result, so no border appears.
      if (ser.Points[index].BorderColor == Color.Empty)
      {
        // Only a value equal to Color.Empty is replaced; any other color, including a transparent
        // one set on the point, is used as it is.
        pathBorderColor = Color.Transparent;
      }
      // The pen uses the default width of 1. It is created after the transform, so the stroke
      // width does not grow with the column.
      Pen pathPen = new Pen(pathBorderColor);
      // The border is drawn last, so it sits on top of both fills.
      graph.DrawPath(pathPen, path);
      // The gradient brush is disposed only here because it is created before the highlight and
      // border are built. All three GDI+ objects and the border path are released after the
      // final draw.
      backgroundGradientBrush.Dispose();
      // The highlight brush was last used for the second fill; it is released here together with
      // the other drawing objects.
      topFaceBrush.Dispose();
      // The pen is disposed only after DrawPath has returned, so the border has already been
      // drawn.
      pathPen.Dispose();
      // This releases the border path, the third and last path held by the variable; the first two
      // were disposed earlier.
      path.Dispose();
    }
  }
}
