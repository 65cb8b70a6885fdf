/*
 * Draws one column of a ColumnPlus chart as a custom shape. DrawColumnShape builds two
 * GraphicsPath objects from literal coordinates: an irregular closed outline made of chained
 * Bezier segments, and a simpler body polygon. Each path's own bounds are mapped onto the bar
 * rectangle with an affine Matrix, so the literal coordinates only fix the shape's proportions,
 * while barRect decides its position and size. The body is filled first with a horizontal gradient
 * based on the data point's Color. The outline is then filled over it in the point's
 * BackGradientEndColor, or black, and every brush, matrix and path created is disposed before the
 * method returns.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Extensions {
  /// <summary>
  /// Shows an example of a new complex <see cref="IChartType"/>.
  /// A custom chart type must implement the <see cref="IChartType"/> interface.
  /// </summary>
  public partial class ColumnPlus : IChartType {
    /// <summary>
    /// Renders the column for data point pointIndex of ser into barRect on graph. barRect must be
    /// in the coordinates graph draws in, because both paths are transformed straight into it.
    /// pointIndex must be a valid index into ser.Points; that point supplies the gradient start
    /// color and the outline color. barRect is a struct passed by value, so the normalization below
    /// changes only the local copy, never the caller's rectangle.
    /// </summary>
    private void DrawColumnShape(ChartGraphics graph, RectangleF barRect, Series ser, int pointIndex, Chart chart) {
      // The outline path. Its coordinates lie roughly between x 386 and 431 and y 378 and 607.
      // Only their proportions matter, because the whole path is later scaled so that its bounds
      // match barRect.
      GraphicsPath pathFrame = new GraphicsPath();

      // With Winding fill, every area the outline encloses counts as inside, including places
      // where later strokes cross earlier ones. With the default Alternate mode, regions enclosed
      // an even number of times would be left unfilled as holes.
      pathFrame.FillMode = FillMode.Winding;
      // Starts the single figure of this path; every AddBezier below joins onto it until
      // CloseFigure.
      pathFrame.StartFigure();
      // First segment, starting at (429.784, 485.485) on the right-hand side and heading up. Each
      // later segment starts at the exact point where the previous one ended, so the chain is one
      // continuous line. If a start ever differed from the previous end, GraphicsPath would insert
      // a straight connecting line there.
      pathFrame.AddBezier(
        new PointF(429.784f, 485.485f),
        new PointF(429.783f, 480.509f),
        new PointF(429.108f, 474.836f),
        new PointF(430.103f, 469.997f));

      // Continues up the right edge: over this and the next three segments x stays near 430 while
      // y falls from about 470 to 386. In GDI+ smaller y is higher on screen.
      pathFrame.AddBezier(
        new PointF(430.103f, 469.997f),
        new PointF(429.253f, 471.574f),
        new PointF(429.741f, 462.025f),
        new PointF(429.409f, 461.378f));
      pathFrame.AddBezier(
        new PointF(429.409f, 461.378f),
        new PointF(428.967f, 453.138f),
        new PointF(429.931f, 444.674f),
        new PointF(429.972f, 436.365f));
      pathFrame.AddBezier(
        new PointF(429.972f, 436.365f),
        new PointF(430.02f, 426.177f),
        new PointF(429.94f, 415.988f),
        new PointF(429.949f, 405.802f));
      // Last long step of the right edge, ending at (429.609, 385.889), the highest point this
      // edge reaches before the top-right turn.
      pathFrame.AddBezier(
        new PointF(429.949f, 405.802f),
        new PointF(429.955f, 401.165f),
        new PointF(431.392f, 390.35f),
        new PointF(429.609f, 385.889f));
      // A short back-step of under two units: y goes from 385.889 to 387.438 before the next
      // segment climbs again. Many such tiny reversals occur along the outline and form part of
      // its rough contour. Editing one means also editing the next segment's start point, or the
      // chain gains a connecting line.
      pathFrame.AddBezier(
        new PointF(429.609f, 385.889f),
        new PointF(429.815f, 386.402f),
        new PointF(430.015f, 386.92f),
        new PointF(430.212f, 387.438f));
      // Turns from the right edge onto the top edge, ending at (424.824, 378.254).
      pathFrame.AddBezier(
        new PointF(430.212f, 387.438f),
        new PointF(428.78f, 383.692f),
        new PointF(428.187f, 377.938f),
        new PointF(424.824f, 378.254f));
      // From here the top edge runs leftward, with y between about 378 and 383, until the segment
      // that ends at (389.561, 380.798).
      pathFrame.AddBezier(
        new PointF(424.824f, 378.254f),
        new PointF(418.947f, 378.804f),
        new PointF(409.017f, 376.812f),
        new PointF(404.689f, 382.534f));
      pathFrame.AddBezier(
        new PointF(404.689f, 382.534f),
        new PointF(404.829f, 382.626f),
        new PointF(401.652f, 380.098f),
        new PointF(401.508f, 381.817f));
      pathFrame.AddBezier(
        new PointF(401.508f, 381.817f),
        new PointF(401.005f, 381.398f),
        new PointF(398.941f, 382.025f),
        new PointF(398.997f, 382.033f));
      pathFrame.AddBezier(
        new PointF(398.997f, 382.033f),
        new PointF(398.752f, 382f),
        new PointF(398.145f, 379.642f),
        new PointF(396.759f, 379.897f));
      pathFrame.AddBezier(
        new PointF(396.759f, 379.897f),
        new PointF(395.299f, 380.164f),
        new PointF(393.835f, 380.522f),
        new PointF(392.365f, 380.67f));
      pathFrame.AddBezier(
        new PointF(392.365f, 380.67f),
        new PointF(392.211f, 380.686f),
        new PointF(389.547f, 380.836f),
        new PointF(389.561f, 380.798f));
      // Turns down the left edge. From here to (389.801, 607.412), x stays between about 386 and
      // 390 while y grows.
      pathFrame.AddBezier(
        new PointF(389.561f, 380.798f),
        new PointF(388.659f, 383.118f),
        new PointF(387.303f, 389.3f),
        new PointF(387.213f, 390.896f));
      pathFrame.AddBezier(
        new PointF(387.213f, 390.896f),
        new PointF(387.273f, 391.05f),
        new PointF(387.645f, 394.458f),
        new PointF(387.468f, 395.316f));
      // A small back-step of about one unit inside the left edge, moving up before the edge
      // continues down.
      pathFrame.AddBezier(
        new PointF(387.468f, 395.316f),
        new PointF(387.308f, 394.95f),
        new PointF(387.219f, 394.554f),
        new PointF(387.196f, 394.125f));
      // The left edge's longest stretches begin here, with steps of roughly 20 to 30 units in y at
      // nearly constant x.
      pathFrame.AddBezier(
        new PointF(387.196f, 394.125f),
        new PointF(386.333f, 404.512f),
        new PointF(386.863f, 416.046f),
        new PointF(386.825f, 425.805f));
      pathFrame.AddBezier(
        new PointF(386.825f, 425.805f),
        new PointF(386.883f, 433.429f),
        new PointF(386.76f, 441.057f),
        new PointF(386.916f, 448.68f));
      pathFrame.AddBezier(
        new PointF(386.916f, 448.68f),
        new PointF(386.968f, 451.146f),
        new PointF(385.96f, 471.972f),
        new PointF(387.003f, 472.394f));
      pathFrame.AddBezier(
        new PointF(387.003f, 472.394f),
        new PointF(387.659f, 472.662f),
        new PointF(386.492f, 496.57f),
        new PointF(387.293f, 498.436f));
      pathFrame.AddBezier(
        new PointF(387.293f, 498.436f),
        new PointF(388.387f, 500.98f),
        new PointF(387.18f, 508.737f),
        new PointF(387.008f, 511.618f));
      pathFrame.AddBezier(
        new PointF(387.008f, 511.618f),
        new PointF(387.117f, 513.752f),
        new PointF(387.177f, 515.482f),
        new PointF(387.147f, 517.612f));
      pathFrame.AddBezier(
        new PointF(387.147f, 517.612f),
        new PointF(387.101f, 520.748f),
        new PointF(388.111f, 523.252f),
        new PointF(387.811f, 526.241f));
      // Another back-step of under one unit before the left edge resumes downward.
      pathFrame.AddBezier(
       new PointF(387.811f, 526.241f),
       new PointF(387.593f, 526.033f),
       new PointF(387.376f, 525.826f),
       new PointF(387.159f, 525.621f));
      pathFrame.AddBezier(
        new PointF(387.159f, 525.621f),
        new PointF(387.735f, 534.448f),
        new PointF(387.125f, 543.758f),
        new PointF(387.399f, 552.256f));
      pathFrame.AddBezier(
        new PointF(387.399f, 552.256f),
        new PointF(387.583f, 557.956f),
        new PointF(387.401f, 563.68f),
        new PointF(387.757f, 569.374f));
      pathFrame.AddBezier(
        new PointF(387.757f, 569.374f),
        new PointF(388.049f, 574.046f),
        new PointF(387.333f, 578.62f),
        new PointF(388.091f, 583.273f));
      // Reaches the bottom-left of the outline at (389.801, 607.412), the largest y on this side.
      pathFrame.AddBezier(
        new PointF(388.091f, 583.273f),
        new PointF(389.472f, 591.753f),
        new PointF(386.637f, 599.21f),
        new PointF(389.801f, 607.412f));
      // Leaves the left edge and begins the bottom run, where y stays between about 600 and 607.
      pathFrame.AddBezier(
        new PointF(389.801f, 607.412f),
        new PointF(389.105f, 605.606f),
        new PointF(392.84f, 607.316f),
        new PointF(391.609f, 605.086f));
      pathFrame.AddBezier(
        new PointF(391.609f, 605.086f),
        new PointF(392.075f, 604.904f),
        new PointF(391.909f, 606.5f),
        new PointF(392.387f, 605.606f));
      pathFrame.AddBezier(
        new PointF(392.387f, 605.606f),
        new PointF(392.236f, 606.01f),
        new PointF(392.088f, 606.418f),
        new PointF(391.939f, 606.822f));
      // The longest bottom-edge step, moving about 8.5 units to the right at y near 606.
      pathFrame.AddBezier(
        new PointF(391.939f, 606.822f),
        new PointF(394.728f, 607.149f),
        new PointF(397.811f, 606.449f),
        new PointF(400.424f, 606.486f));
      pathFrame.AddBezier(
        new PointF(400.424f, 606.486f),
        new PointF(401.68f, 606.505f),
        new PointF(405.548f, 607.101f),
        new PointF(406.276f, 605.044f));
      pathFrame.AddBezier(
        new PointF(406.276f, 605.044f),
        new PointF(407.113f, 607.606f),
        new PointF(410.612f, 605.857f),
        new PointF(412.049f, 604.961f));
      pathFrame.AddBezier(
        new PointF(412.049f, 604.961f),
        new PointF(412.064f, 605.241f),
        new PointF(412.077f, 605.521f),
        new PointF(412.091f, 605.802f));
      pathFrame.AddBezier(
        new PointF(412.091f, 605.802f),
        new PointF(413.3f, 604.974f),
        new PointF(412.885f, 602.041f),
        new PointF(414.555f, 603.674f));
      pathFrame.AddBezier(
        new PointF(414.555f, 603.674f),
        new PointF(413.908f, 604.318f),
        new PointF(413.436f, 605.152f),
        new PointF(413.14f, 606.189f));
      pathFrame.AddBezier(
        new PointF(413.14f, 606.189f),
        new PointF(413.784f, 606.44f),
        new PointF(416.979f, 605.54f),
        new PointF(417.024f, 604.556f));
      pathFrame.AddBezier(
        new PointF(417.024f, 604.556f),
        new PointF(417.188f, 604.922f),
        new PointF(417.211f, 605.306f),
        new PointF(417.096f, 605.708f));
      pathFrame.AddBezier(
        new PointF(417.096f, 605.708f),
        new PointF(417.953f, 605.672f),
        new PointF(418.895f, 604.661f),
        new PointF(418.728f, 602.95f));
      pathFrame.AddBezier(
        new PointF(418.728f, 602.95f),
        new PointF(418.563f, 603.298f),
        new PointF(418.335f, 603.444f),
        new PointF(418.041f, 603.382f));
      pathFrame.AddBezier(
        new PointF(418.041f, 603.382f),
        new PointF(418.608f, 600.229f),
        new PointF(419.38f, 604.136f),
        new PointF(419.312f, 604.934f));
      pathFrame.AddBezier(
        new PointF(419.312f, 604.934f),
        new PointF(419.843f, 604.322f),
        new PointF(420.448f, 603.55f),
        new PointF(420.857f, 602.805f));
      pathFrame.AddBezier(
        new PointF(420.857f, 602.805f),
        new PointF(420.307f, 603.344f),
        new PointF(420.053f, 603.104f),
        new PointF(420.097f, 602.09f));
      // Ends at (419.467, 602.637), the right-most point of the bottom run before the outline
      // turns back.
      pathFrame.AddBezier(
        new PointF(420.097f, 602.09f),
        new PointF(419.887f, 602.27f),
        new PointF(419.677f, 602.456f),
        new PointF(419.467f, 602.637f));
      // The outline doubles back leftward here, in a band at y roughly 595 to 603 just above the
      // bottom edge, until about x 392.
      pathFrame.AddBezier(
        new PointF(419.467f, 602.637f),
        new PointF(419.165f, 601.273f),
        new PointF(417.772f, 601.07f),
        new PointF(416.604f, 601.853f));
      pathFrame.AddBezier(
        new PointF(416.604f, 601.853f),
        new PointF(416.741f, 602.164f),
        new PointF(416.879f, 602.477f),
        new PointF(417.016f, 602.789f));
      pathFrame.AddBezier(
        new PointF(417.016f, 602.789f),
        new PointF(415.197f, 602.924f),
        new PointF(415.568f, 602.761f),
        new PointF(414.72f, 602.07f));
      pathFrame.AddBezier(
        new PointF(414.72f, 602.07f),
        new PointF(414.819f, 601.542f),
        new PointF(414.917f, 601.016f),
        new PointF(415.016f, 600.486f));
      pathFrame.AddBezier(
        new PointF(415.016f, 600.486f),
        new PointF(414.783f, 602.212f),
        new PointF(412.671f, 601.705f),
        new PointF(412.667f, 601.234f));
      pathFrame.AddBezier(
        new PointF(412.667f, 601.234f),
        new PointF(412.867f, 601.609f),
        new PointF(412.844f, 601.934f),
        new PointF(412.595f, 602.212f));
      pathFrame.AddBezier(
        new PointF(412.595f, 602.212f),
        new PointF(412.288f, 601.464f),
        new PointF(412.049f, 600.674f),
        new PointF(411.881f, 599.844f));
      pathFrame.AddBezier(
        new PointF(411.881f, 599.844f),
        new PointF(410.685f, 599.902f),
        new PointF(409.291f, 601.138f),
        new PointF(408.164f, 599.87f));
      pathFrame.AddBezier(
        new PointF(408.164f, 599.87f),
        new PointF(405.707f, 600.668f),
        new PointF(405.199f, 602.404f),
        new PointF(404.735f, 598.825f));
      pathFrame.AddBezier(
        new PointF(404.735f, 598.825f),
        new PointF(404.497f, 600.741f),
        new PointF(401.545f, 599.705f),
        new PointF(400.336f, 600.013f));
      pathFrame.AddBezier(
        new PointF(400.336f, 600.013f),
        new PointF(400.768f, 599.578f),
        new PointF(400.824f, 599.041f),
        new PointF(400.503f, 598.404f));
      pathFrame.AddBezier(
        new PointF(400.503f, 598.404f),
        new PointF(399.843f, 599.485f),
        new PointF(399.009f, 599.91f),
        new PointF(398f, 599.681f));
      pathFrame.AddBezier(
        new PointF(398f, 599.681f),
        new PointF(398.008f, 600.129f),
        new PointF(398.671f, 602.594f),
        new PointF(397.603f, 602.262f));

      // Continues the leftward band with small loops whose control points fall on both sides of
      // their end points, so the edge wiggles instead of running straight.
      pathFrame.AddBezier(
        new PointF(397.603f, 602.262f),
        new PointF(397.348f, 600.365f),
        new PointF(395.933f, 599.15f),
        new PointF(397.668f, 598.8f));
      pathFrame.AddBezier(
        new PointF(397.668f, 598.8f),
        new PointF(397.791f, 598.776f),
        new PointF(399.061f, 595.146f),
        new PointF(400.088f, 597.46f));
      pathFrame.AddBezier(
        new PointF(400.088f, 597.46f),
        new PointF(400.988f, 595.828f),
        new PointF(397.213f, 595.37f),
        new PointF(397.565f, 597.708f));
      pathFrame.AddBezier(
        new PointF(397.565f, 597.708f),
        new PointF(397.713f, 598.685f),
        new PointF(395.788f, 598.852f),
        new PointF(396.311f, 596.849f));
      pathFrame.AddBezier(
        new PointF(396.311f, 596.849f),
        new PointF(395.76f, 596.789f),
        new PointF(395.235f, 596.922f),
        new PointF(394.735f, 597.256f));
      pathFrame.AddBezier(
        new PointF(394.735f, 597.256f),
        new PointF(394.535f, 595.226f),
        new PointF(395.812f, 597.172f),
        new PointF(396.096f, 595.854f));
      pathFrame.AddBezier(
        new PointF(396.096f, 595.854f),
        new PointF(395.929f, 595.398f),
        new PointF(395.26f, 596.037f),
        new PointF(394.205f, 595.556f));
      pathFrame.AddBezier(
        new PointF(394.205f, 595.556f),
        new PointF(394.249f, 595.325f),
        new PointF(394.293f, 595.094f),
        new PointF(394.339f, 594.864f));
      pathFrame.AddBezier(
        new PointF(394.339f, 594.864f),
        new PointF(392.84f, 596.898f),
        new PointF(395.271f, 596.652f),
        new PointF(392.903f, 597.574f));
      pathFrame.AddBezier(
        new PointF(392.903f, 597.574f),
        new PointF(392.727f, 598.198f),
        new PointF(393.892f, 598.412f),
        new PointF(393.147f, 599.278f));
      pathFrame.AddBezier(
        new PointF(393.147f, 599.278f),
        new PointF(392.009f, 600.602f),
        new PointF(391.928f, 598.972f),
        new PointF(392.165f, 597.781f));
      // Starts an inner upward line at x about 390 to 393. It runs from y near 598 up to about
      // 391, parallel to and just inside the outer left edge.
      pathFrame.AddBezier(
        new PointF(392.165f, 597.781f),
        new PointF(392.395f, 597.986f),
        new PointF(392.577f, 590.002f),
        new PointF(392.716f, 590.541f));
      pathFrame.AddBezier(
        new PointF(392.716f, 590.541f),
        new PointF(392.215f, 588.781f),
        new PointF(391.955f, 578.62f),
        new PointF(392.448f, 577.445f));
      pathFrame.AddBezier(
        new PointF(392.448f, 577.445f),
        new PointF(392.261f, 577.73f),
        new PointF(391.751f, 576.253f),
        new PointF(391.763f, 574.652f));
      pathFrame.AddBezier(
        new PointF(391.763f, 574.652f),
        new PointF(392.477f, 572.554f),
        new PointF(391.411f, 571.318f),
        new PointF(391.875f, 568.942f));
      pathFrame.AddBezier(
        new PointF(391.875f, 568.942f),
        new PointF(392.228f, 569.601f),
        new PointF(392.459f, 569.485f),
        new PointF(392.571f, 568.596f));
      pathFrame.AddBezier(
        new PointF(392.571f, 568.596f),
        new PointF(392.171f, 569.404f),
        new PointF(391.024f, 566.504f),
        new PointF(391.617f, 566.044f));
      pathFrame.AddBezier(
        new PointF(391.617f, 566.044f),
        new PointF(391.916f, 565.812f),
        new PointF(392.257f, 567.362f),
        new PointF(392.603f, 566.805f));
      pathFrame.AddBezier(
        new PointF(392.603f, 566.805f),
        new PointF(392.587f, 565.666f),
        new PointF(392.485f, 564.545f),
        new PointF(392.299f, 563.44f));
      pathFrame.AddBezier(
        new PointF(392.299f, 563.44f),
        new PointF(392.091f, 565.316f),
        new PointF(391.649f, 559.041f),
        new PointF(391.399f, 561.005f));
      pathFrame.AddBezier(
        new PointF(391.399f, 561.005f),
        new PointF(391.251f, 559.669f),
        new PointF(391.225f, 558.329f),
        new PointF(391.321f, 556.985f));
      pathFrame.AddBezier(
        new PointF(391.321f, 556.985f),
        new PointF(391.547f, 556.652f),
        new PointF(389.997f, 553.488f),
        new PointF(390.06f, 553.589f));
      pathFrame.AddBezier(
        new PointF(390.06f, 553.589f),
        new PointF(390.329f, 554.01f),
        new PointF(390.052f, 551.716f),
        new PointF(390.549f, 551.917f));
      pathFrame.AddBezier(
        new PointF(390.549f, 551.917f),
        new PointF(391.232f, 552.198f),
        new PointF(390.984f, 554.144f),
        new PointF(391.611f, 554.509f));
      pathFrame.AddBezier(
        new PointF(391.611f, 554.509f),
        new PointF(392.113f, 554.8f),
        new PointF(392.088f, 553.428f),
        new PointF(392.361f, 553.076f));
      pathFrame.AddBezier(
        new PointF(392.361f, 553.076f),
        new PointF(391.645f, 552.562f),
        new PointF(392.459f, 550.477f),
        new PointF(392.137f, 549.772f));
      pathFrame.AddBezier(
        new PointF(392.137f, 549.772f),
        new PointF(392.028f, 550.037f),
        new PointF(391.237f, 548.141f),
        new PointF(391.431f, 546.464f));
      pathFrame.AddBezier(
        new PointF(391.431f, 546.464f),
        new PointF(391.731f, 547.756f),
        new PointF(391.949f, 545.974f),
        new PointF(392.189f, 546.498f));
      // One of the longest steps of the inner line, rising about 24 units in y while x stays near
      // 392.
      pathFrame.AddBezier(
        new PointF(392.189f, 546.498f),
        new PointF(393.253f, 539.661f),
        new PointF(391.171f, 529.904f),
        new PointF(391.951f, 522.008f));
      pathFrame.AddBezier(
        new PointF(391.951f, 522.008f),
        new PointF(391.909f, 522.385f),
        new PointF(391.949f, 515.668f),
        new PointF(391.859f, 514.337f));
      pathFrame.AddBezier(
        new PointF(391.859f, 514.337f),
        new PointF(392.235f, 512.528f),
        new PointF(391.427f, 508.265f),
        new PointF(391.577f, 507.526f));
      pathFrame.AddBezier(
        new PointF(391.577f, 507.526f),
        new PointF(392.088f, 505.065f),
        new PointF(391.871f, 502.012f),
        new PointF(391.704f, 499.505f));
      pathFrame.AddBezier(
        new PointF(391.704f, 499.505f),
        new PointF(391.753f, 500.246f),
        new PointF(391.551f, 500.657f),
        new PointF(391.096f, 500.733f));
      pathFrame.AddBezier(
        new PointF(391.096f, 500.733f),
        new PointF(390.337f, 500.213f),
        new PointF(391.26f, 497.637f),
        new PointF(391.44f, 499.158f));
      pathFrame.AddBezier(
        new PointF(391.44f, 499.158f),
        new PointF(392.467f, 494.05f),
        new PointF(391.451f, 488.274f),
        new PointF(391.632f, 483.229f));
      pathFrame.AddBezier(
        new PointF(391.632f, 483.229f),
        new PointF(391.715f, 480.957f),
        new PointF(391.765f, 477.46f),
        new PointF(391.091f, 476.186f));
      pathFrame.AddBezier(
        new PointF(391.091f, 476.186f),
        new PointF(389.764f, 473.682f),
        new PointF(391.34f, 473.737f),
        new PointF(391.627f, 471.996f));
      pathFrame.AddBezier(
        new PointF(391.627f, 471.996f),
        new PointF(390.755f, 468.614f),
        new PointF(391.74f, 465.648f),
        new PointF(391.617f, 462.394f));
      pathFrame.AddBezier(
        new PointF(391.617f, 462.394f),
        new PointF(390.771f, 461.48f),
        new PointF(391.041f, 455.061f),
        new PointF(391.491f, 457.668f));
      pathFrame.AddBezier(
        new PointF(391.491f, 457.668f),
        new PointF(391.676f, 456.045f),
        new PointF(390.797f, 455.646f),
        new PointF(391.212f, 453.672f));
      pathFrame.AddBezier(
        new PointF(391.212f, 453.672f),
        new PointF(391.199f, 453.624f),
        new PointF(392.032f, 455.726f),
        new PointF(392.091f, 455.332f));
      pathFrame.AddBezier(
        new PointF(392.091f, 455.332f),
        new PointF(392.345f, 453.62f),
        new PointF(392.009f, 448.98f),
        new PointF(391.569f, 447.442f));
      pathFrame.AddBezier(
        new PointF(391.569f, 447.442f),
        new PointF(391.564f, 448.281f),
        new PointF(391.008f, 448.972f),
        new PointF(390.733f, 449.708f));
      pathFrame.AddBezier(
        new PointF(390.733f, 449.708f),
        new PointF(390.624f, 448.932f),
        new PointF(391.268f, 446.05f),
        new PointF(390.508f, 446.396f));
      pathFrame.AddBezier(
        new PointF(390.508f, 446.396f),
        new PointF(391.279f, 446.045f),
        new PointF(390.775f, 443.658f),
        new PointF(390.663f, 441.709f));
      pathFrame.AddBezier(
        new PointF(390.663f, 441.709f),
        new PointF(392.743f, 441.414f),
        new PointF(390.457f, 433.161f),
        new PointF(390.735f, 431.001f));
      pathFrame.AddBezier(
        new PointF(390.735f, 431.001f),
        new PointF(391.097f, 431.888f),
        new PointF(391.193f, 431.48f),
        new PointF(391.2f, 430.838f));
      pathFrame.AddBezier(
        new PointF(391.2f, 430.838f),
        new PointF(391.767f, 429.642f),
        new PointF(391.379f, 420.77f),
        new PointF(391.428f, 419.302f));
      pathFrame.AddBezier(
        new PointF(391.428f, 419.302f),
        new PointF(391.503f, 417.082f),
        new PointF(390.719f, 413.528f),
        new PointF(391.457f, 411.322f));
      pathFrame.AddBezier(
        new PointF(391.457f, 411.322f),
        new PointF(391.264f, 411.522f),
        new PointF(391.068f, 411.718f),
        new PointF(390.875f, 411.916f));
      pathFrame.AddBezier(
        new PointF(390.875f, 411.916f),
        new PointF(390.887f, 411.84f),
        new PointF(390.669f, 405.734f),
        new PointF(390.885f, 406.024f));
      pathFrame.AddBezier(
        new PointF(390.885f, 406.024f),
        new PointF(391.048f, 406.501f),
        new PointF(391.157f, 406.998f),
        new PointF(391.216f, 407.52f));
      pathFrame.AddBezier(
        new PointF(391.216f, 407.52f),
        new PointF(391.816f, 405.754f),
        new PointF(391.337f, 401.666f),
        new PointF(390.827f, 400.8f));
      pathFrame.AddBezier(
        new PointF(390.827f, 400.8f),
        new PointF(390.211f, 399.753f),
        new PointF(390.875f, 397.78f),
        new PointF(391.072f, 396.674f));
      pathFrame.AddBezier(
        new PointF(391.072f, 396.674f),
        new PointF(391.169f, 396.138f),
        new PointF(390.903f, 391.889f),
        new PointF(391.384f, 394.566f));
      pathFrame.AddBezier(
        new PointF(391.384f, 394.566f),
        new PointF(391.463f, 393.47f),
        new PointF(391.431f, 392.382f),
        new PointF(391.288f, 391.3f));
      // Turns right along an inner top line at y about 389 to 392, ending at (405.308, 390.065).
      pathFrame.AddBezier(
        new PointF(391.288f, 391.3f),
        new PointF(392.453f, 390.853f),
        new PointF(392.331f, 389.538f),
        new PointF(393.419f, 389.297f));
      pathFrame.AddBezier(
        new PointF(393.419f, 389.297f),
        new PointF(393.233f, 393.798f),
        new PointF(395.079f, 389.757f),
        new PointF(396.471f, 389.5f));
      pathFrame.AddBezier(
        new PointF(396.471f, 389.5f),
        new PointF(396.739f, 389.465f),
        new PointF(396.549f, 392.404f),
        new PointF(397.728f, 390.404f));
      pathFrame.AddBezier(
        new PointF(397.728f, 390.404f),
        new PointF(397.817f, 390.844f),
        new PointF(398.579f, 390.564f),
        new PointF(398.729f, 392.077f));
      pathFrame.AddBezier(
        new PointF(398.729f, 392.077f),
        new PointF(399.277f, 391.844f),
        new PointF(399.669f, 391.362f),
        new PointF(399.904f, 390.637f));
      pathFrame.AddBezier(
        new PointF(399.904f, 390.637f),
        new PointF(401.132f, 391.422f),
        new PointF(402.888f, 390.969f),
        new PointF(404.068f, 390.236f));
      pathFrame.AddBezier(
        new PointF(404.068f, 390.236f),
        new PointF(403.603f, 390.842f),
        new PointF(404.919f, 389.62f),
        new PointF(405.308f, 390.065f));
      // Begins an interior zigzag. Strokes alternate between down-left and up-right, turning near
      // x 426 on the right and further left, and work downward to about y 560. Where these strokes
      // cross other parts of the outline, the Winding mode set above decides what is filled.
      pathFrame.AddBezier(
        new PointF(405.308f, 390.065f),
        new PointF(403.601f, 395.934f),
        new PointF(400.245f, 401.112f),
        new PointF(399.501f, 407.513f));
      pathFrame.AddBezier(
        new PointF(399.501f, 407.513f),
        new PointF(399.656f, 406.861f),
        new PointF(399.811f, 406.209f),
        new PointF(399.967f, 405.557f));
      pathFrame.AddBezier(
        new PointF(399.967f, 405.557f),
        new PointF(400.123f, 405.054f),
        new PointF(399.495f, 409.336f),
        new PointF(399.461f, 408.05f));
      pathFrame.AddBezier(
        new PointF(399.461f, 408.05f),
        new PointF(399.173f, 409.666f),
        new PointF(398.728f, 411.248f),
        new PointF(398.728f, 413.092f));
      pathFrame.AddBezier(
        new PointF(398.728f, 413.092f),
        new PointF(398.801f, 413.061f),
        new PointF(398.851f, 413.021f),
        new PointF(398.908f, 412.985f));
      pathFrame.AddBezier(
        new PointF(398.908f, 412.985f),
        new PointF(398.871f, 413.094f),
        new PointF(398.817f, 413.178f),
        new PointF(398.675f, 413.324f));
      pathFrame.AddBezier(
        new PointF(398.675f, 413.324f),
        new PointF(399.432f, 414.04f),
        new PointF(400.149f, 410.798f),
        new PointF(400.217f, 410.237f));
      pathFrame.AddBezier(
        new PointF(400.217f, 410.237f),
        new PointF(400.289f, 410.201f),
        new PointF(400.752f, 409.29f),
        new PointF(401.465f, 407.868f));
      pathFrame.AddBezier(
        new PointF(401.465f, 407.868f),
        new PointF(401.416f, 407.858f),
        new PointF(401.363f, 407.834f),
        new PointF(401.305f, 407.796f));
      pathFrame.AddBezier(
        new PointF(401.305f, 407.796f),
        new PointF(401.331f, 407.52f),
        new PointF(401.455f, 407.397f),
        new PointF(401.631f, 407.538f));
      // Up-right stroke from (401.631, 407.538) to (412.263, 388.894).
      pathFrame.AddBezier(
        new PointF(401.631f, 407.538f),
        new PointF(403.961f, 402.89f),
        new PointF(408.692f, 393.429f),
        new PointF(412.263f, 388.894f));
      pathFrame.AddBezier(
        new PointF(412.263f, 388.894f),
        new PointF(411.747f, 391.217f),
        new PointF(413.429f, 389.798f),
        new PointF(413.788f, 388.83f));
      pathFrame.AddBezier(
        new PointF(413.788f, 388.83f),
        new PointF(413.569f, 388.818f),
        new PointF(413.451f, 388.976f),
        new PointF(413.436f, 389.297f));
      pathFrame.AddBezier(
        new PointF(413.436f, 389.297f),
        new PointF(412.705f, 388.078f),
        new PointF(414.843f, 387.57f),
        new PointF(415.556f, 387.482f));
      // Long down-left stroke from (415.556, 387.482) to (402.004, 423.298), crossing the earlier
      // strokes.
      pathFrame.AddBezier(
        new PointF(415.556f, 387.482f),
        new PointF(413.797f, 388.692f),
        new PointF(402.74f, 419.477f),
        new PointF(402.004f, 423.298f));
      pathFrame.AddBezier(
        new PointF(402.004f, 423.298f),
        new PointF(401.984f, 423.366f),
        new PointF(402.971f, 419.758f),
        new PointF(403.003f, 420.249f));
      pathFrame.AddBezier(
        new PointF(403.003f, 420.249f),
        new PointF(403.211f, 423.538f),
        new PointF(400.835f, 427.712f),
        new PointF(400.276f, 431.533f));
      pathFrame.AddBezier(
        new PointF(400.276f, 431.533f),
        new PointF(400.368f, 431.218f),
        new PointF(401.103f, 429.944f),
        new PointF(401.088f, 429.977f));
      pathFrame.AddBezier(
        new PointF(401.088f, 429.977f),
        new PointF(400.881f, 431.176f),
        new PointF(400.416f, 431.434f),
        new PointF(400.179f, 431.888f));
      pathFrame.AddBezier(
        new PointF(400.179f, 431.888f),
        new PointF(401.223f, 432.228f),
        new PointF(402.464f, 427.176f),
        new PointF(402.781f, 426.205f));
      pathFrame.AddBezier(
        new PointF(402.781f, 426.205f),
        new PointF(402.777f, 426.205f),
        new PointF(402.677f, 426.633f),
        new PointF(402.689f, 426.722f));
      pathFrame.AddBezier(
        new PointF(402.689f, 426.722f),
        new PointF(403.341f, 425.101f),
        new PointF(404.024f, 423.473f),
        new PointF(404.713f, 421.837f));
      pathFrame.AddBezier(
        new PointF(404.713f, 421.837f),
        new PointF(404.621f, 422.01f),
        new PointF(404.495f, 422.058f),
        new PointF(404.357f, 422.053f));
      pathFrame.AddBezier(
        new PointF(404.357f, 422.053f),
        new PointF(404.425f, 421.66f),
        new PointF(404.607f, 421.382f),
        new PointF(404.831f, 421.357f));
      pathFrame.AddBezier(
        new PointF(404.831f, 421.357f),
        new PointF(404.821f, 421.493f),
        new PointF(404.8f, 421.598f),
        new PointF(404.777f, 421.689f));
      pathFrame.AddBezier(
        new PointF(404.777f, 421.689f),
        new PointF(406.005f, 418.773f),
        new PointF(407.26f, 415.838f),
        new PointF(408.456f, 412.87f));
      pathFrame.AddBezier(
        new PointF(408.456f, 412.87f),
        new PointF(410.615f, 407.514f),
        new PointF(413.036f, 402.252f),
        new PointF(415.367f, 397.041f));
      pathFrame.AddBezier(
        new PointF(415.367f, 397.041f),
        new PointF(416.953f, 393.493f),
        new PointF(419.175f, 390.777f),
        new PointF(419.756f, 386.493f));
      pathFrame.AddBezier(
        new PointF(419.756f, 386.493f),
        new PointF(419.963f, 387.085f),
        new PointF(419.972f, 387.684f),
        new PointF(419.783f, 388.29f));
      pathFrame.AddBezier(
        new PointF(419.783f, 388.29f),
        new PointF(421.548f, 387.985f),
        new PointF(422.08f, 385.316f),
        new PointF(424.072f, 384.98f));
      pathFrame.AddBezier(
        new PointF(424.072f, 384.98f),
        new PointF(424.333f, 386.116f),
        new PointF(423.249f, 387.79f),
        new PointF(424.812f, 388.293f));
      pathFrame.AddBezier(
        new PointF(424.812f, 388.293f),
        new PointF(424.432f, 389.137f),
        new PointF(423.964f, 389.872f),
        new PointF(423.405f, 390.494f));
      pathFrame.AddBezier(
        new PointF(423.405f, 390.494f),
        new PointF(423.952f, 389.816f),
        new PointF(422.005f, 393.55f),
        new PointF(421.267f, 394.388f));
      pathFrame.AddBezier(
        new PointF(421.267f, 394.388f),
        new PointF(419.42f, 396.474f),
        new PointF(418.251f, 401.417f),
        new PointF(417.133f, 404.328f));
      pathFrame.AddBezier(
        new PointF(417.133f, 404.328f),
        new PointF(413.619f, 413.482f),
        new PointF(409.252f, 422.762f),
        new PointF(407.028f, 432.7f));
      pathFrame.AddBezier(
        new PointF(407.028f, 432.7f),
        new PointF(407.019f, 432.728f),
        new PointF(408.215f, 428.834f),
        new PointF(408.227f, 429.269f));
      pathFrame.AddBezier(
        new PointF(408.227f, 429.269f),
        new PointF(408.324f, 432.99f),
        new PointF(405.592f, 437.646f),
        new PointF(404.84f, 441.826f));
      pathFrame.AddBezier(
        new PointF(404.84f, 441.826f),
        new PointF(404.975f, 441.398f),
        new PointF(405.744f, 440.112f),
        new PointF(405.776f, 440.04f));
      pathFrame.AddBezier(
        new PointF(405.776f, 440.04f),
        new PointF(405.519f, 441.289f),
        new PointF(405.028f, 441.726f),
        new PointF(404.721f, 442.228f));
      pathFrame.AddBezier(
        new PointF(404.721f, 442.228f),
        new PointF(405.923f, 442.458f),
        new PointF(407.339f, 436.941f),
        new PointF(407.748f, 435.729f));
      pathFrame.AddBezier(
        new PointF(407.748f, 435.729f),
        new PointF(407.687f, 435.913f),
        new PointF(407.647f, 436.105f),
        new PointF(407.629f, 436.305f));
      pathFrame.AddBezier(
        new PointF(407.629f, 436.305f),
        new PointF(409.088f, 432.749f),
        new PointF(410.749f, 429.382f),
        new PointF(412.268f, 425.71f));
      // Up-right stroke reaching the right side at (426.192, 395.208). The next segment drops
      // along that side to about y 409 before the following down-left stroke.
      pathFrame.AddBezier(
        new PointF(412.268f, 425.71f),
        new PointF(416.555f, 415.349f),
        new PointF(422.239f, 405.706f),
        new PointF(426.192f, 395.208f));
      pathFrame.AddBezier(
        new PointF(426.192f, 395.208f),
        new PointF(426.241f, 397.65f),
        new PointF(427.153f, 408.654f),
        new PointF(425.252f, 409.34f));
      pathFrame.AddBezier(
        new PointF(425.252f, 409.34f),
        new PointF(422.883f, 410.025f),
        new PointF(422.161f, 416.216f),
        new PointF(420.896f, 418.553f));
      pathFrame.AddBezier(
        new PointF(420.896f, 418.553f),
        new PointF(416.479f, 426.728f),
        new PointF(412.419f, 438.464f),
        new PointF(410.241f, 448.19f));
      pathFrame.AddBezier(
        new PointF(410.241f, 448.19f),
        new PointF(410.232f, 448.218f),
        new PointF(411.427f, 444.325f),
        new PointF(411.439f, 444.761f));
      pathFrame.AddBezier(
        new PointF(411.439f, 444.761f),
        new PointF(411.536f, 448.481f),
        new PointF(408.24f, 457.214f),
        new PointF(407.933f, 457.716f));
      pathFrame.AddBezier(
        new PointF(407.933f, 457.716f),
        new PointF(409.129f, 457.957f),
        new PointF(410.553f, 452.425f),
        new PointF(410.961f, 451.218f));
      pathFrame.AddBezier(
        new PointF(410.961f, 451.218f),
        new PointF(410.9f, 451.404f),
        new PointF(410.86f, 451.593f),
        new PointF(410.843f, 451.793f));
      pathFrame.AddBezier(
        new PointF(410.843f, 451.793f),
        new PointF(415.616f, 440.157f),
        new PointF(420.677f, 427.76f),
        new PointF(426.311f, 416.702f));
      pathFrame.AddBezier(
        new PointF(426.311f, 416.702f),
        new PointF(426.431f, 418.556f),
        new PointF(426.328f, 420.54f),
        new PointF(426.772f, 422.328f));
      pathFrame.AddBezier(
        new PointF(426.772f, 422.328f),
        new PointF(426.731f, 422.384f),
        new PointF(426.065f, 421.709f),
        new PointF(426.561f, 424.032f));
      pathFrame.AddBezier(
        new PointF(426.561f, 424.032f),
        new PointF(426.811f, 425.196f),
        new PointF(426.295f, 425.604f),
        new PointF(426.324f, 426.477f));
      pathFrame.AddBezier(
        new PointF(426.324f, 426.477f),
        new PointF(427.373f, 429.908f),
        new PointF(424.812f, 433.961f),
        new PointF(423.629f, 436.768f));
      pathFrame.AddBezier(
        new PointF(423.629f, 436.768f),
        new PointF(419.723f, 444.349f),
        new PointF(416.084f, 454.79f),
        new PointF(414.095f, 463.677f));
      pathFrame.AddBezier(
        new PointF(414.095f, 463.677f),
        new PointF(414.087f, 463.708f),
        new PointF(415.281f, 459.816f),
        new PointF(415.293f, 460.248f));
      pathFrame.AddBezier(
        new PointF(415.293f, 460.248f),
        new PointF(415.391f, 463.973f),
        new PointF(412.659f, 468.621f),
        new PointF(411.907f, 472.808f));
      pathFrame.AddBezier(
        new PointF(411.907f, 472.808f),
        new PointF(412.041f, 472.377f),
        new PointF(412.811f, 471.093f),
        new PointF(412.843f, 471.017f));
      pathFrame.AddBezier(
        new PointF(412.843f, 471.017f),
        new PointF(412.588f, 472.269f),
        new PointF(412.095f, 472.706f),
        new PointF(411.788f, 473.208f));
      pathFrame.AddBezier(
        new PointF(411.788f, 473.208f),
        new PointF(412.988f, 473.436f),
        new PointF(414.407f, 467.92f),
        new PointF(414.815f, 466.708f));
      pathFrame.AddBezier(
        new PointF(414.815f, 466.708f),
        new PointF(414.753f, 466.89f),
        new PointF(414.713f, 467.084f),
        new PointF(414.697f, 467.284f));
      pathFrame.AddBezier(
        new PointF(414.697f, 467.284f),
        new PointF(415.436f, 465.478f),
        new PointF(416.145f, 464.004f),
        new PointF(416.937f, 462.236f));
      pathFrame.AddBezier(
        new PointF(416.937f, 462.236f),
        new PointF(418.899f, 457.849f),
        new PointF(420.66f, 453.308f),
        new PointF(422.583f, 448.892f));
      pathFrame.AddBezier(
        new PointF(422.583f, 448.892f),
        new PointF(423.853f, 446.018f),
        new PointF(425.867f, 443.242f),
        new PointF(426.216f, 439.789f));
      pathFrame.AddBezier(
        new PointF(426.216f, 439.789f),
        new PointF(426.215f, 443.45f),
        new PointF(426.229f, 447.11f),
        new PointF(426.292f, 450.766f));
      pathFrame.AddBezier(
        new PointF(426.292f, 450.766f),
        new PointF(426.363f, 454.962f),
        new PointF(424.176f, 458.478f),
        new PointF(422.851f, 462.261f));
      pathFrame.AddBezier(
        new PointF(422.851f, 462.261f),
        new PointF(420.808f, 468.094f),
        new PointF(418.263f, 474.088f),
        new PointF(416.879f, 480.27f));
      pathFrame.AddBezier(
        new PointF(416.879f, 480.27f),
        new PointF(416.869f, 480.298f),
        new PointF(418.065f, 476.413f),
        new PointF(418.077f, 476.84f));
      pathFrame.AddBezier(
        new PointF(418.077f, 476.84f),
        new PointF(418.175f, 480.562f),
        new PointF(415.443f, 485.217f),
        new PointF(414.691f, 489.398f));
      pathFrame.AddBezier(
        new PointF(414.691f, 489.398f),
        new PointF(414.827f, 488.968f),
        new PointF(415.592f, 487.686f),
        new PointF(415.627f, 487.61f));
      pathFrame.AddBezier(
        new PointF(415.627f, 487.61f),
        new PointF(415.371f, 488.862f),
        new PointF(414.879f, 489.298f),
        new PointF(414.572f, 489.798f));
      pathFrame.AddBezier(
        new PointF(414.572f, 489.798f),
        new PointF(415.768f, 490.04f),
        new PointF(417.192f, 484.508f),
        new PointF(417.599f, 483.301f));
      pathFrame.AddBezier(
        new PointF(417.599f, 483.301f),
        new PointF(417.537f, 483.485f),
        new PointF(417.497f, 483.677f),
        new PointF(417.48f, 483.876f));
      pathFrame.AddBezier(
        new PointF(417.48f, 483.876f),
        new PointF(420.199f, 477.25f),
        new PointF(423.137f, 470.338f),
        new PointF(426.145f, 463.786f));
      // Runs down the right side near x 426 to about y 477 before the next stroke heads down-left
      // to (419.448, 499.63).
      pathFrame.AddBezier(
        new PointF(426.145f, 463.786f),
        new PointF(426.225f, 467.604f),
        new PointF(425.059f, 473.31f),
        new PointF(426.119f, 476.998f));
      pathFrame.AddBezier(
        new PointF(426.119f, 476.998f),
        new PointF(426.039f, 484.101f),
        new PointF(421.12f, 492.174f),
        new PointF(419.448f, 499.63f));
      pathFrame.AddBezier(
        new PointF(419.448f, 499.63f),
        new PointF(419.44f, 499.656f),
        new PointF(420.636f, 495.773f),
        new PointF(420.645f, 496.201f));
      pathFrame.AddBezier(
        new PointF(420.645f, 496.201f),
        new PointF(420.745f, 499.925f),
        new PointF(418.012f, 504.578f),
        new PointF(417.259f, 508.761f));
      pathFrame.AddBezier(
        new PointF(417.259f, 508.761f),
        new PointF(417.393f, 508.34f),
        new PointF(418.165f, 507.042f),
        new PointF(418.197f, 506.972f));
      pathFrame.AddBezier(
        new PointF(418.197f, 506.972f),
        new PointF(417.94f, 508.224f),
        new PointF(417.448f, 508.658f),
        new PointF(417.141f, 509.161f));
      pathFrame.AddBezier(
        new PointF(417.141f, 509.161f),
        new PointF(418.343f, 509.393f),
        new PointF(419.757f, 503.874f),
        new PointF(420.169f, 502.664f));
      pathFrame.AddBezier(
        new PointF(420.169f, 502.664f),
        new PointF(420.107f, 502.846f),
        new PointF(420.068f, 503.037f),
        new PointF(420.049f, 503.236f));
      pathFrame.AddBezier(
        new PointF(420.049f, 503.236f),
        new PointF(422.016f, 498.446f),
        new PointF(424.256f, 493.688f),
        new PointF(426.283f, 488.768f));
      pathFrame.AddBezier(
        new PointF(426.283f, 488.768f),
        new PointF(426.429f, 494.944f),
        new PointF(427.056f, 500.285f),
        new PointF(424.968f, 505.829f));
      // Down-left stroke to (417.191, 527.424); each left turning point of the zigzag lies lower
      // than the one before.
      pathFrame.AddBezier(
        new PointF(424.968f, 505.829f),
        new PointF(423.443f, 509.882f),
        new PointF(417.943f, 523.241f),
        new PointF(417.191f, 527.424f));
      pathFrame.AddBezier(
        new PointF(417.191f, 527.424f),
        new PointF(417.327f, 526.993f),
        new PointF(419.449f, 526.406f),
        new PointF(419.48f, 526.332f));
      pathFrame.AddBezier(
        new PointF(419.48f, 526.332f),
        new PointF(419.224f, 527.584f),
        new PointF(418.733f, 528.021f),
        new PointF(418.425f, 528.521f));
      pathFrame.AddBezier(
        new PointF(418.425f, 528.521f),
        new PointF(419.628f, 528.752f),
        new PointF(425.036f, 514.297f),
        new PointF(426.813f, 509.961f));
      pathFrame.AddBezier(
        new PointF(426.813f, 509.961f),
        new PointF(427.023f, 513.901f),
        new PointF(427.641f, 519.241f),
        new PointF(426.976f, 522.609f));
      pathFrame.AddBezier(
        new PointF(426.976f, 522.609f),
        new PointF(428.029f, 525.581f),
        new PointF(424.2f, 531.429f),
        new PointF(423.517f, 534.485f));
      pathFrame.AddBezier(
        new PointF(423.517f, 534.485f),
        new PointF(423.508f, 534.512f),
        new PointF(421.517f, 543.509f),
        new PointF(421.209f, 544.01f));
      // Returns to the right side at (427.128, 534.109). The zigzag's left turning points drift
      // right as it descends, from about x 400 near the top to about 422 by this point.
      pathFrame.AddBezier(
        new PointF(421.209f, 544.01f),
        new PointF(422.407f, 544.253f),
        new PointF(425.36f, 534.292f),
        new PointF(427.128f, 534.109f));
      pathFrame.AddBezier(
        new PointF(427.128f, 534.109f),
        new PointF(426.656f, 540.649f),
        new PointF(426.387f, 546.065f),
        new PointF(425.016f, 552.181f));
      pathFrame.AddBezier(
        new PointF(425.016f, 552.181f),
        new PointF(425.008f, 552.208f),
        new PointF(426.203f, 548.322f),
        new PointF(426.213f, 548.752f));
      pathFrame.AddBezier(
        new PointF(426.213f, 548.752f),
        new PointF(426.312f, 552.474f),
        new PointF(423.58f, 557.129f),
        new PointF(422.827f, 561.312f));
      pathFrame.AddBezier(
        new PointF(422.827f, 561.312f),
        new PointF(422.961f, 560.89f),
        new PointF(423.733f, 559.594f),
        new PointF(423.764f, 559.522f));
      pathFrame.AddBezier(
        new PointF(423.764f, 559.522f),
        new PointF(423.508f, 560.773f),
        new PointF(423.016f, 561.208f),
        new PointF(422.708f, 561.71f));
      pathFrame.AddBezier(
        new PointF(422.708f, 561.71f),
        new PointF(423.911f, 561.942f),
        new PointF(426.181f, 554.093f),
        new PointF(426.485f, 553.554f));
      // Last stretch down the right side near x 426.5, reaching about y 600 over this and the
      // following segments.
      pathFrame.AddBezier(
        new PointF(426.485f, 553.554f),
        new PointF(426.6f, 558.636f),
        new PointF(426.617f, 562.692f),
        new PointF(426.701f, 567.594f));
      pathFrame.AddBezier(
        new PointF(426.701f, 567.594f),
        new PointF(426.744f, 570.078f),
        new PointF(427.056f, 573.492f),
        new PointF(426.552f, 575.873f));
      pathFrame.AddBezier(
        new PointF(426.552f, 575.873f),
        new PointF(426.151f, 577.772f),
        new PointF(425.3f, 578.917f),
        new PointF(426.637f, 577.29f));
      pathFrame.AddBezier(
        new PointF(426.637f, 577.29f),
        new PointF(426.635f, 578.258f),
        new PointF(426.187f, 578.461f),
        new PointF(425.937f, 578.838f));
      pathFrame.AddBezier(
        new PointF(425.937f, 578.838f),
        new PointF(426.045f, 578.769f),
        new PointF(426.544f, 578.556f),
        new PointF(426.631f, 578.426f));
      // Longest step of that final stretch, from y about 578 to 600 with x barely changing.
      pathFrame.AddBezier(
        new PointF(426.631f, 578.426f),
        new PointF(426.627f, 581.898f),
        new PointF(425.771f, 592.873f),
        new PointF(426.543f, 599.977f));
      pathFrame.AddBezier(
        new PointF(426.543f, 599.977f),
        new PointF(426.676f, 601.204f),
        new PointF(420.953f, 597.825f),
        new PointF(422.549f, 603.88f));
      // Crosses to the outer right edge at (428.861, 606.21), the outline's bottom-right.
      pathFrame.AddBezier(
        new PointF(422.549f, 603.88f),
        new PointF(423.691f, 596.552f),
        new PointF(428.069f, 605.873f),
        new PointF(428.861f, 606.21f));
      // Climbs the outer right edge, with x about 429 to 430 over this and the next segments, back
      // toward the starting point.
      pathFrame.AddBezier(
        new PointF(428.861f, 606.21f),
        new PointF(428.276f, 589.928f),
        new PointF(428.773f, 573.436f),
        new PointF(429.556f, 557.18f));
      pathFrame.AddBezier(
        new PointF(429.556f, 557.18f),
        new PointF(430.003f, 547.917f),
        new PointF(429.479f, 538.388f),
        new PointF(429.616f, 529.082f));
      pathFrame.AddBezier(
        new PointF(429.616f, 529.082f),
        new PointF(429.791f, 517.306f),
        new PointF(430.22f, 505.538f),
        new PointF(430.123f, 493.758f));

      // Small steps near y 488 to 494 that lead back into the starting point.
      pathFrame.AddBezier(
        new PointF(430.123f, 493.758f),
        new PointF(430.271f, 492.081f),
        new PointF(430.233f, 489.208f),
        new PointF(429.741f, 487.941f));
      // Ends exactly at the first segment's start point (429.784, 485.485), so the chain forms a
      // loop.
      pathFrame.AddBezier(
        new PointF(429.741f, 487.941f),
        new PointF(429.381f, 487.016f),
        new PointF(429.659f, 482.956f),
        new PointF(429.784f, 485.485f));
      // Marks the figure closed. Because the last end point equals the first start point, the
      // closing line GDI+ adds has zero length.
      pathFrame.CloseFigure();

      // The body path: a polygon of lines and two near-straight Beziers spanning x 390 to 427.5
      // and y 382 to 604. It receives the gradient and is drawn first, so the outline lands on
      // top. Each path is mapped by its own bounds, so the two matrices below, not these literal
      // values, decide how body and outline line up.
      GraphicsPath pathBkFill = new GraphicsPath(FillMode.Winding);
      // Begins the body's only figure. It is never closed explicitly; FillPath fills an open
      // figure as if its last point (390, 604) joined back to its first (391, 384.5).
      pathBkFill.StartFigure();
      // Start of the top edge, running right at y near 385.
      pathBkFill.AddLine(new PointF(391f, 384.5f), new PointF(400f, 385f));
      // Flat stretch at y 385.
      pathBkFill.AddLine(new PointF(400f, 385f), new PointF(404.5f, 385f));
      // Rises from y 385 to 383 toward the top-right.
      pathBkFill.AddLine(new PointF(404.5f, 385f), new PointF(410.5f, 383));
      // Its first control point equals its start, so this curve is a near-straight step from
      // (410.5, 383) to (420, 382).
      pathBkFill.AddBezier(
        new PointF(410.5f,383),
        new PointF(410.5f,383), 
        new PointF(418.5f,382),
        new PointF(420, 382));
      // Every point of this curve has y 382, so it is a flat line to (424.5, 382). It sets the
      // body's top bound, y 382.
      pathBkFill.AddBezier(
        new PointF(420,382),
        new PointF(421.5f,382),
        new PointF(424.5f,382),
        new PointF(424.5f,382)
        );

      // Top-right corner, sloping down toward the right edge.
      pathBkFill.AddLine(new PointF(424.5f,382), new PointF(426.5f,383.5f));
      // Reaches x 427.5, which becomes the body's right bound.
      pathBkFill.AddLine(new PointF(426.5f,383.5f),new PointF(427.5f,389f));
      // Right edge straight down to y 602.5.
      pathBkFill.AddLine(new PointF(427.5f,389f), new PointF(427.5f,602.5f));

      // Bottom edge back to (390, 604). This point gives the smallest x and the largest y, so
      // together with 427.5 and 382 it makes fillBounds 37.5 wide and 222 tall.
      pathBkFill.AddLine(new PointF(427.5f, 602.5f), new PointF(390f, 604));

      // Normalizes a rectangle with negative height so both matrices get a top-left origin and a
      // positive extent; a negative height would map the shapes upside down.
      if (barRect.Height < 0)
      {
          barRect.Height = Math.Abs(barRect.Height);
          // Moves Y up by the height so the rectangle still covers the same area. Example: Y 300
          // and Height -80 become Height 80 and Y 220, covering 220 to 300.
          barRect.Y = barRect.Y - barRect.Height;
      }
      // Bounds of the untransformed outline, in its literal coordinate space.
      RectangleF bounds = pathFrame.GetBounds();
      // This Matrix constructor maps the upper-left, upper-right and lower-left corners of bounds
      // onto the three given points, so the outline is scaled and moved to fill barRect exactly,
      // without shear. Example: bounds 46 wide and 232 tall mapped onto a bar 23 wide and 116 tall
      // halve both dimensions.
      System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix(
                                                  bounds,
                                                  new PointF[3] {new PointF(barRect.X, barRect.Y),
                                                  new PointF(barRect.X+barRect.Width, barRect.Y), new PointF(barRect.X, barRect.Y+barRect.Height)});
      // Transforms every point of the outline in place; from here on it is in graph's coordinates.
      pathFrame.Transform(matrix);
      // Released before the variable is reused for the body's matrix.
      matrix.Dispose();

      // Bounds of the untransformed body, 37.5 by 222 from its extreme points.
      RectangleF fillBounds = pathBkFill.GetBounds();
      // The body gets a slightly different target. Its upper-left lands 4 units below the bar's
      // top, and its upper-right sits at the bar's top, 2 units in from the right side. Because
      // the mapping is affine, the lower-right follows as (X+W-2, Y+H-4), giving a parallelogram
      // that slopes upward to the right. Example: barRect (100, 50, 23, 116) gives corners (100,
      // 54), (121, 50), (100, 166) and (121, 162).
      matrix = new System.Drawing.Drawing2D.Matrix(
                                                  fillBounds,
                                                  new PointF[3] {new PointF(barRect.X, barRect.Y+4),
                                                  new PointF(barRect.X-2+barRect.Width, barRect.Y), new PointF(barRect.X, barRect.Y+barRect.Height)});
      // The body is now in graph's coordinates, inset from the outline by those offsets.
      pathBkFill.Transform(matrix);
      // Releases the second matrix; neither matrix is needed once its path is transformed.
      matrix.Dispose();


      // Only the exact value Color.Transparent skips the body, leaving the outline alone on the
      // chart background.
      if (ser.Points[pointIndex].Color != Color.Transparent)
      {

          // Horizontal gradient (angle 0) across the transformed body's bounding box, running from
          // the point's Color at the left edge to AdjustColorContrast(Color, 100) at the right.
          // Taking the bounds after Transform makes the gradient span the body as drawn, not its
          // literal coordinates.
          LinearGradientBrush gradientBrush = new LinearGradientBrush(pathBkFill.GetBounds(), ser.Points[pointIndex].Color, AdjustColorContrast(ser.Points[pointIndex].Color, 100), 0f);
          // Filled before the outline so the outline paints over the body.
          graph.FillPath(gradientBrush, pathBkFill);
          // The brush serves only this one fill and is released at once.
          gradientBrush.Dispose();
      }

      //fill with regular end color made fit bar data
      SolidBrush brushFill;

      // Color.Empty is the unset value of BackGradientEndColor; any other value becomes the
      // outline color.
      if (ser.Points[pointIndex].BackGradientEndColor != Color.Empty)
      {
          // Uses the point's end color as a solid color for the outline.
          brushFill = new SolidBrush(ser.Points[pointIndex].BackGradientEndColor);
      }
      else
      {
          // Falls back to black when the point has no end color.
          brushFill = new SolidBrush(Color.Black);
      }
      // Filled last, over the gradient body, under the Winding rule set on the path.
      graph.FillPath(brushFill, pathFrame);
      // Releases whichever brush the branch above created.
      brushFill.Dispose();

      // Both paths are local to this call and released here, so none of the objects created in the
      // method outlives it.
      pathBkFill.Dispose();
      pathFrame.Dispose();
    }
  }
}
