/*
 * Draws one data point as a decorative column made of two shapes: a hard-coded outline built from
 * chained cubic Bezier curves, and a simpler straight-edged polygon drawn behind it. Both shapes
 * are written in a fixed design coordinate space. Each one is stretched separately with an affine
 * Matrix so that its own bounding box fills the point's rectangle. The polygon is filled first
 * with a horizontal gradient based on the point's Color, unless that color equals
 * Color.Transparent. The outline is then filled over it with the point's BackGradientEndColor, or
 * black. Every path, matrix and brush is created and disposed within the one call, so no drawing
 * state carries over from one point to the next.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Extensions
{
    /// <summary>
    /// ColumnPlus chart type.
    /// </summary>
    public partial class ColumnPlus : IChartType
    {
        #region Private methods

        /// <summary>
        /// Paints cloud design.
        /// </summary>
        /// <param name="graph">Chart graphics.</param>
        /// <param name="rect">Bounding rectangle.</param>
        /// <param name="ser">Related series.</param>
        /// <param name="pointIndex">Data point index.</param>
        /// <param name="chart">Chart object.</param>
        private void DrawCloudColumn(ChartGraphics graph, RectangleF rect, Series ser, int pointIndex, Chart chart)
        {
            // Cloud design constructed from bezier curves.
            GraphicsPath cloudPath = new GraphicsPath(FillMode.Alternate);
            // The winding rule counts the direction of each edge crossing, so areas where this
            // self-crossing outline passes over itself stay filled instead of turning into holes.
            // Only this setting is in effect when FillPath runs; the alternate mode passed to the
            // constructor is replaced before any figure is added.
            cloudPath.FillMode = FillMode.Winding;
            // Opens the single figure that all the curves below join. Every curve starts exactly
            // where the previous one ended, and the last one ends at the first start point
            // (428.152, 537.047). CloseFigure therefore adds no visible segment and only marks the
            // figure as closed.
            cloudPath.StartFigure();
            // Coordinates are design units in which y grows downward, as in GDI+. Their absolute
            // values do not matter, because the Matrix step below rescales the whole path to rect.
            // This first curve moves up the right edge near x 428 from y 537 to y 529.
            cloudPath.AddBezier(
                new PointF(428.152f, 537.047f),
                new PointF(428.644f, 535.375f),
                new PointF(428.682f, 531.586f),
                new PointF(428.534f, 529.372f));
            // Each call takes a start point, two control points and an end point. If a start point
            // differed from the previous end, GraphicsPath would silently add a straight
            // connector. Editing one curve's end therefore means also editing the next curve's
            // start.
            cloudPath.AddBezier(
                new PointF(428.534f, 529.372f),
                new PointF(428.631f, 513.839f),
                new PointF(429.535f, 498.315f),
                new PointF(429.36F, 482.784f));
            // The uppercase F suffix produces the same float as lowercase f, so 429.36F still
            // matches the previous end exactly and no connector line is inserted.
            cloudPath.AddBezier(
                new PointF(429.36F, 482.784f),
                new PointF(429.223f, 470.511f),
                new PointF(429.747f, 457.944f),
                new PointF(429.3F, 445.726f));
            // Ends at about (428.6, 382.4). Because smaller y is higher on screen, this is the top
            // of the right-hand run that began at y 537. The next curves turn left along the top.
            cloudPath.AddBezier(
                new PointF(429.3f, 445.726f),
                new PointF(428.518f, 424.286f),
                new PointF(428.02f, 403.87f),
                new PointF(428.606f, 382.391f));
            // Moves left to (420.96, 384.131), about 7.6 units in from the right edge, where the
            // inner strokes start. The first control point lies slightly right of the start, so
            // the curve bulges before turning.
            cloudPath.AddBezier(
                new PointF(428.606f, 382.391f),
                new PointF(427.814f, 382.836f),
                new PointF(423.8f, 381.934f),
                new PointF(420.96f, 384.131f));
            // Turns back right and down to (426.288, 389.28). From here the outline stops
            // following the outer border and instead walks a long series of inner strokes that
            // move down and gradually drift left across the design.
            cloudPath.AddBezier(
                new PointF(420.96f, 384.131f),
                new PointF(427.25f, 384.348f),
                new PointF(426.42f, 387.663f),
                new PointF(426.288f, 389.28f));
            // A long, nearly vertical run near x 426 that drops about 28 units to y 417.7. Its
            // controls stay within about one unit of x 426, so it draws close to a straight line.
            cloudPath.AddBezier(
                new PointF(426.288f, 389.28f),
                new PointF(425.515f, 398.651f),
                new PointF(426.371f, 413.123f),
                new PointF(426.375f, 417.704f));
            // This curve and the next two move their end points by less than two units each,
            // forming a small notch rather than a stroke. Pieces this short recur throughout the
            // outline and only shape local corners where longer strokes meet.
            cloudPath.AddBezier(
                new PointF(426.375f, 417.704f),
                new PointF(426.29f, 417.532f),
                new PointF(425.791f, 417.252f),
                new PointF(425.682f, 417.16f));
            cloudPath.AddBezier(
                new PointF(425.682f, 417.16f),
                new PointF(425.931f, 417.658f),
                new PointF(426.379f, 417.927f),
                new PointF(426.382f, 419.203f));
            cloudPath.AddBezier(
                new PointF(426.382f, 419.203f),
                new PointF(425.044f, 417.056f),
                new PointF(425.896f, 418.566f),
                new PointF(426.296f, 421.072f));
            cloudPath.AddBezier(
                new PointF(426.296f, 421.072f),
                new PointF(426.8f, 424.214f),
                new PointF(426.488f, 428.715f),
                new PointF(426.447f, 431.991f));
            // Continues down near x 426 to y 450.5. The strokes that follow all use this x as
            // their right-hand limit until the outline reaches the bottom of the design.
            cloudPath.AddBezier(
                new PointF(426.447f, 431.991f),
                new PointF(426.362f, 438.456f),
                new PointF(426.346f, 443.807f),
                new PointF(426.231f, 450.507f));
            // Begins the repeating pattern used down most of the inner area: a curve jumps back up
            // and left (here from (426.231, 450.507) to (422.454, 439.751)), a few sub-unit
            // wiggles follow, and then a diagonal returns right and lower.
            cloudPath.AddBezier(
                new PointF(426.231f, 450.507f),
                new PointF(425.926f, 449.799f),
                new PointF(423.655f, 439.444f),
                new PointF(422.454f, 439.751f));
            cloudPath.AddBezier(
                new PointF(422.454f, 439.751f),
                new PointF(422.76f, 440.412f),
                new PointF(423.252f, 440.987f),
                new PointF(423.51f, 442.638f));
            cloudPath.AddBezier(
                new PointF(423.51f, 442.638f),
                new PointF(423.478f, 442.544f),
                new PointF(422.706f, 440.832f),
                new PointF(422.571f, 440.278f));
            // The return diagonal ends at (425.958, 456.843), lower than where the hook began at y
            // 450.5. Each hook-and-return cycle therefore makes net progress downward.
            cloudPath.AddBezier(
                new PointF(422.571f, 440.278f),
                new PointF(423.324f, 445.794f),
                new PointF(426.058f, 451.934f),
                new PointF(425.958f, 456.843f));
            cloudPath.AddBezier(
                new PointF(425.958f, 456.843f),
                new PointF(425.948f, 457.407f),
                new PointF(424.752f, 452.284f),
                new PointF(424.76f, 452.32f));
            // Moves down about 24 units to (426.872, 476.155), back at the right-hand limit,
            // before the next hook starts.
            cloudPath.AddBezier(
                new PointF(424.76f, 452.32f),
                new PointF(426.131f, 460.386f),
                new PointF(426.402f, 467.531f),
                new PointF(426.872f, 476.155f));
            cloudPath.AddBezier(
                new PointF(426.872f, 476.155f),
                new PointF(425.104f, 475.914f),
                new PointF(422.151f, 462.778f),
                new PointF(420.955f, 463.095f));
            cloudPath.AddBezier(
                new PointF(420.955f, 463.095f),
                new PointF(421.262f, 463.758f),
                new PointF(423.252f, 475.623f),
                new PointF(423.262f, 475.66f));
            cloudPath.AddBezier(
                new PointF(423.262f, 475.66f),
                new PointF(423.946f, 479.69f),
                new PointF(427.774f, 487.402f),
                new PointF(426.72f, 491.32f));
            cloudPath.AddBezier(
                new PointF(426.72f, 491.32f),
                new PointF(427.386f, 495.763f),
                new PointF(426.767f, 502.807f),
                new PointF(426.559f, 508.006f));
            // A longer hook, from (426.559, 508.006) back up and left to (418.171, 483.523): about
            // 8 units left and 24 up. From here the strokes reach further toward the left side.
            cloudPath.AddBezier(
                new PointF(426.559f, 508.006f),
                new PointF(424.782f, 502.284f),
                new PointF(419.372f, 483.219f),
                new PointF(418.171f, 483.523f));
            cloudPath.AddBezier(
                new PointF(418.171f, 483.523f),
                new PointF(418.478f, 484.186f),
                new PointF(418.968f, 484.763f),
                new PointF(419.226f, 486.411f));
            cloudPath.AddBezier(
                new PointF(419.226f, 486.411f),
                new PointF(419.194f, 486.315f),
                new PointF(417.071f, 485.539f),
                new PointF(416.935f, 484.974f));
            // Returns down and right to (424.712, 513.454). Its controls are spread along the
            // stroke's direction, which gives a long, smooth diagonal instead of a sharp bend.
            cloudPath.AddBezier(
                new PointF(416.935f, 484.974f),
                new PointF(417.687f, 490.49f),
                new PointF(423.187f, 508.11f),
                new PointF(424.712f, 513.454f));
            cloudPath.AddBezier(
                new PointF(424.712f, 513.454f),
                new PointF(426.8f, 520.766f),
                new PointF(426.175f, 527.81f),
                new PointF(426.027f, 535.956f));
            // From here the left ends of the hooks keep moving left as the pattern descends. They
            // fall near x 416.9, 414.3, 411.5, 407.7, 404.5 and then 399.9, so the strokes fan out
            // over the inner width.
            cloudPath.AddBezier(
                new PointF(426.027f, 535.956f),
                new PointF(424f, 529.466f),
                new PointF(421.76f, 523.192f),
                new PointF(419.794f, 516.872f));
            // Spans under one design unit, from (419.794, 516.872) to (419.914, 517.63). When rect
            // is no larger than the design size, it is under a pixel once mapped, so it only
            // adjusts the corner between neighbouring strokes.
            cloudPath.AddBezier(
                new PointF(419.794f, 516.872f),
                new PointF(419.812f, 517.135f),
                new PointF(419.851f, 517.388f),
                new PointF(419.914f, 517.63f));
            cloudPath.AddBezier(
                new PointF(419.914f, 517.63f),
                new PointF(419.503f, 516.031f),
                new PointF(418.087f, 508.755f),
                new PointF(416.886f, 509.06f));
            cloudPath.AddBezier(
                new PointF(416.886f, 509.06f),
                new PointF(417.192f, 509.722f),
                new PointF(417.684f, 510.296f),
                new PointF(417.942f, 511.948f));
            cloudPath.AddBezier(
                new PointF(417.942f, 511.948f),
                new PointF(417.91f, 511.854f),
                new PointF(417.138f, 510.143f),
                new PointF(417.004f, 509.588f));
            cloudPath.AddBezier(
                new PointF(417.004f, 509.588f),
                new PointF(417.756f, 515.104f),
                new PointF(420.49f, 521.242f),
                new PointF(420.391f, 526.154f));
            cloudPath.AddBezier(
                new PointF(420.391f, 526.154f),
                new PointF(420.38f, 526.716f),
                new PointF(419.184f, 521.594f),
                new PointF(419.192f, 521.63f));
            // A long stroke of about 30 units down, from (419.192, 521.63) to (425.863, 551.479).
            // It brings the outline back to the right-hand limit.
            cloudPath.AddBezier(
                new PointF(419.192f, 521.63f),
                new PointF(420.864f, 531.463f),
                new PointF(425.784f, 542.112f),
                new PointF(425.863f, 551.479f));
            cloudPath.AddBezier(
                new PointF(425.863f, 551.479f),
                new PointF(424.803f, 556.344f),
                new PointF(425.97f, 563.87f),
                new PointF(425.89f, 568.907f));
            cloudPath.AddBezier(
                new PointF(425.89f, 568.907f),
                new PointF(422.882f, 560.263f),
                new PointF(419.943f, 551.146f),
                new PointF(417.226f, 542.408f));
            cloudPath.AddBezier(
                new PointF(417.226f, 542.408f),
                new PointF(417.242f, 542.672f),
                new PointF(417.283f, 542.924f),
                new PointF(417.344f, 543.167f));
            cloudPath.AddBezier(
                new PointF(417.344f, 543.167f),
                new PointF(416.936f, 541.575f),
                new PointF(415.514f, 534.279f),
                new PointF(414.316f, 534.596f));
            cloudPath.AddBezier(
                new PointF(414.316f, 534.596f),
                new PointF(414.624f, 535.255f),
                new PointF(415.116f, 535.831f),
                new PointF(415.371f, 537.482f));
            cloudPath.AddBezier(
                new PointF(415.371f, 537.482f),
                new PointF(415.338f, 537.383f),
                new PointF(414.571f, 535.692f),
                new PointF(414.435f, 535.126f));
            cloudPath.AddBezier(
                new PointF(414.435f, 535.126f),
                new PointF(415.187f, 540.638f),
                new PointF(417.919f, 546.779f),
                new PointF(417.822f, 551.687f));
            cloudPath.AddBezier(
                new PointF(417.822f, 551.687f),
                new PointF(417.81f, 552.252f),
                new PointF(416.615f, 547.128f),
                new PointF(416.624f, 547.164f));
            cloudPath.AddBezier(
                new PointF(416.624f, 547.164f),
                new PointF(418.008f, 555.318f),
                new PointF(420.552f, 563.224f),
                new PointF(422.595f, 570.916f));
            // Reaches (426.036, 586.075) on the right-hand limit again. The next curve's four
            // points all lie within about 0.1 unit of x 426, so it draws as a near-vertical line
            // down to y 600.6.
            cloudPath.AddBezier(
                new PointF(422.595f, 570.916f),
                new PointF(423.92f, 575.907f),
                new PointF(426.107f, 580.544f),
                new PointF(426.036f, 586.075f));
            cloudPath.AddBezier(
                new PointF(426.036f, 586.075f),
                new PointF(425.974f, 590.9f),
                new PointF(425.959f, 595.728f),
                new PointF(425.96f, 600.555f));
            cloudPath.AddBezier(
                new PointF(425.96f, 600.555f),
                new PointF(425.612f, 596f),
                new PointF(423.598f, 592.342f),
                new PointF(422.327f, 588.55f));
            cloudPath.AddBezier(
                new PointF(422.327f, 588.55f),
                new PointF(420.404f, 582.727f),
                new PointF(418.643f, 576.735f),
                new PointF(416.682f, 570.951f));
            cloudPath.AddBezier(
                new PointF(416.682f, 570.951f),
                new PointF(415.891f, 568.62f),
                new PointF(415.18f, 566.675f),
                new PointF(414.442f, 564.292f));
            cloudPath.AddBezier(
                new PointF(414.442f, 564.292f),
                new PointF(414.458f, 564.555f),
                new PointF(414.498f, 564.81f),
                new PointF(414.56f, 565.052f));
            cloudPath.AddBezier(
                new PointF(414.56f, 565.052f),
                new PointF(414.151f, 563.454f),
                new PointF(412.734f, 556.178f),
                new PointF(411.532f, 556.479f));
            cloudPath.AddBezier(
                new PointF(411.532f, 556.479f),
                new PointF(411.84f, 557.14f),
                new PointF(412.332f, 557.716f),
                new PointF(412.587f, 559.367f));
            cloudPath.AddBezier(
                new PointF(412.587f, 559.367f),
                new PointF(412.555f, 559.268f),
                new PointF(411.787f, 557.575f),
                new PointF(411.651f, 557.008f));
            cloudPath.AddBezier(
                new PointF(411.651f, 557.008f),
                new PointF(412.403f, 562.528f),
                new PointF(415.135f, 568.659f),
                new PointF(415.038f, 573.574f));
            cloudPath.AddBezier(
                new PointF(415.038f, 573.574f),
                new PointF(415.026f, 574.143f),
                new PointF(413.831f, 569.008f),
                new PointF(413.84f, 569.05f));
            // About 35 units down and 9.5 right, from (413.84, 569.05) to (423.374, 604.539). It
            // is one of the longest return diagonals, and its hook started further left at x
            // 411.5.
            cloudPath.AddBezier(
                new PointF(413.84f, 569.05f),
                new PointF(415.828f, 580.771f),
                new PointF(419.467f, 594.542f),
                new PointF(423.374f, 604.539f));
            cloudPath.AddBezier(
                new PointF(423.374f, 604.539f),
                new PointF(424.558f, 608.242f),
                new PointF(427.119f, 613.59f),
                new PointF(426.068f, 618.115f));
            cloudPath.AddBezier(
                new PointF(426.068f, 618.115f),
                new PointF(426.039f, 619.266f),
                new PointF(426.555f, 619.802f),
                new PointF(426.306f, 621.339f));
            cloudPath.AddBezier(
                new PointF(426.306f, 621.339f),
                new PointF(425.81f, 624.402f),
                new PointF(426.475f, 623.511f),
                new PointF(426.516f, 623.586f));
            cloudPath.AddBezier(
                new PointF(426.516f, 623.586f),
                new PointF(426.072f, 625.946f),
                new PointF(426.176f, 628.562f),
                new PointF(426.055f, 631.006f));
            // One of the longest single curves: about 15.5 units left and 46 up, from (426.055,
            // 631.006) to (410.587, 584.724). It takes the hook start well into the left half of
            // the inner area.
            cloudPath.AddBezier(
                new PointF(426.055f, 631.006f),
                new PointF(420.422f, 616.423f),
                new PointF(415.36f, 600.071f),
                new PointF(410.587f, 584.724f));
            cloudPath.AddBezier(
                new PointF(410.587f, 584.724f),
                new PointF(410.604f, 584.987f),
                new PointF(410.644f, 585.238f),
                new PointF(410.706f, 585.482f));
            cloudPath.AddBezier(
                new PointF(410.706f, 585.482f),
                new PointF(410.298f, 583.891f),
                new PointF(408.875f, 576.594f),
                new PointF(407.679f, 576.911f));
            cloudPath.AddBezier(
                new PointF(407.679f, 576.911f),
                new PointF(407.986f, 577.574f),
                new PointF(411.282f, 589.092f),
                new PointF(411.183f, 594f));
            cloudPath.AddBezier(
                new PointF(411.183f, 594f),
                new PointF(411.172f, 594.574f),
                new PointF(409.976f, 589.439f),
                new PointF(409.986f, 589.476f));
            cloudPath.AddBezier(
                new PointF(409.986f, 589.476f),
                new PointF(412.163f, 602.304f),
                new PointF(416.224f, 617.783f),
                new PointF(420.64f, 628.563f));
            cloudPath.AddBezier(
                new PointF(420.64f, 628.563f),
                new PointF(421.906f, 631.647f),
                new PointF(422.627f, 639.812f),
                new PointF(424.996f, 640.716f));
            // Drops about 18.6 units, from (424.996, 640.716) to (425.936, 659.354), with controls
            // near x 426. This nearly vertical piece carries the right-hand limit close to the
            // bottom.
            cloudPath.AddBezier(
                new PointF(424.996f, 640.716f),
                new PointF(426.899f, 641.62f),
                new PointF(425.986f, 656.134f),
                new PointF(425.936f, 659.354f));
            cloudPath.AddBezier(
                new PointF(425.936f, 659.354f),
                new PointF(421.983f, 645.51f),
                new PointF(416.299f, 632.792f),
                new PointF(412.014f, 619.124f));
            cloudPath.AddBezier(
                new PointF(412.014f, 619.124f),
                new PointF(410.494f, 614.282f),
                new PointF(408.834f, 609.842f),
                new PointF(407.375f, 605.151f));
            cloudPath.AddBezier(
                new PointF(407.375f, 605.151f),
                new PointF(407.392f, 605.414f),
                new PointF(407.432f, 605.667f),
                new PointF(407.494f, 605.91f));
            cloudPath.AddBezier(
                new PointF(407.494f, 605.91f),
                new PointF(407.083f, 604.312f),
                new PointF(405.668f, 597.035f),
                new PointF(404.466f, 597.34f));
            cloudPath.AddBezier(
                new PointF(404.466f, 597.34f),
                new PointF(404.774f, 598f),
                new PointF(405.264f, 598.578f),
                new PointF(405.52f, 600.227f));
            cloudPath.AddBezier(
                new PointF(405.52f, 600.227f),
                new PointF(405.49f, 600.131f),
                new PointF(404.72f, 598.434f),
                new PointF(404.584f, 597.867f));
            cloudPath.AddBezier(
                new PointF(404.584f, 597.867f),
                new PointF(405.338f, 603.383f),
                new PointF(408.068f, 609.522f),
                new PointF(407.971f, 614.431f));
            cloudPath.AddBezier(
                new PointF(407.971f, 614.431f),
                new PointF(407.959f, 615.003f),
                new PointF(406.764f, 609.87f),
                new PointF(406.774f, 609.908f));
            // About 37 units down, from (406.774, 609.908) to (416.878, 647.326). The next curves
            // continue toward the lower boundary of the inner strokes, near y 668 to 671.
            cloudPath.AddBezier(
                new PointF(406.774f, 609.908f),
                new PointF(408.998f, 623.015f),
                new PointF(413.363f, 635.252f),
                new PointF(416.878f, 647.326f));
            cloudPath.AddBezier(
                new PointF(416.878f, 647.326f),
                new PointF(417.995f, 651.167f),
                new PointF(419.164f, 657.686f),
                new PointF(421.012f, 660.438f));
            cloudPath.AddBezier(
                new PointF(421.012f, 660.438f),
                new PointF(421.75f, 661.542f),
                new PointF(423.696f, 666.468f),
                new PointF(423.15f, 665.571f));
            cloudPath.AddBezier(
                new PointF(423.15f, 665.571f),
                new PointF(423.708f, 666.394f),
                new PointF(424.178f, 667.362f),
                new PointF(424.556f, 668.475f));
            // Near y 668 to 671 the strokes meet the bottom of the inner area. The next curve
            // turns left, and the one after it heads back up and left to start another hook.
            cloudPath.AddBezier(
                new PointF(424.556f, 668.475f),
                new PointF(422.994f, 669.138f),
                new PointF(424.078f, 670.014f),
                new PointF(423.816f, 671.514f));
            cloudPath.AddBezier(
                new PointF(423.816f, 671.514f),
                new PointF(421.824f, 671.068f),
                new PointF(421.292f, 668.883f),
                new PointF(419.527f, 668.479f));
            cloudPath.AddBezier(
                new PointF(419.527f, 668.479f),
                new PointF(419.716f, 669.279f),
                new PointF(419.707f, 670.068f),
                new PointF(419.502f, 670.85f));
            cloudPath.AddBezier(
                new PointF(419.502f, 670.85f),
                new PointF(418.919f, 665.198f),
                new PointF(416.698f, 661.616f),
                new PointF(415.112f, 656.938f));
            cloudPath.AddBezier(
                new PointF(415.112f, 656.938f),
                new PointF(412.782f, 650.066f),
                new PointF(410.359f, 643.124f),
                new PointF(408.202f, 636.062f));
            cloudPath.AddBezier(
                new PointF(408.202f, 636.062f),
                new PointF(407.006f, 632.143f),
                new PointF(405.75f, 628.274f),
                new PointF(404.522f, 624.43f));
            cloudPath.AddBezier(
                new PointF(404.522f, 624.43f),
                new PointF(404.546f, 624.547f),
                new PointF(404.567f, 624.686f),
                new PointF(404.575f, 624.867f));
            // This curve and the next reverse direction within about one unit around (404.1 to
            // 404.6, 624). Because the winding rule is used, any tiny overlap formed here is
            // filled rather than left as a hole.
            cloudPath.AddBezier(
                new PointF(404.575f, 624.867f),
                new PointF(404.351f, 624.831f),
                new PointF(404.171f, 624.466f),
                new PointF(404.103f, 623.948f));
            cloudPath.AddBezier(
                new PointF(404.103f, 623.948f),
                new PointF(404.239f, 623.94f),
                new PointF(404.367f, 624.006f),
                new PointF(404.458f, 624.234f));
            cloudPath.AddBezier(
                new PointF(404.458f, 624.234f),
                new PointF(403.77f, 622.075f),
                new PointF(403.087f, 619.927f),
                new PointF(402.435f, 617.79f));
            cloudPath.AddBezier(
                new PointF(402.435f, 617.79f),
                new PointF(402.423f, 617.907f),
                new PointF(402.522f, 618.472f),
                new PointF(402.526f, 618.472f));
            cloudPath.AddBezier(
                new PointF(402.526f, 618.472f),
                new PointF(402.21f, 617.192f),
                new PointF(400.967f, 610.528f),
                new PointF(399.924f, 610.976f));
            cloudPath.AddBezier(
                new PointF(399.924f, 610.976f),
                new PointF(400.162f, 611.574f),
                new PointF(400.626f, 611.916f),
                new PointF(400.834f, 613.498f));
            cloudPath.AddBezier(
                new PointF(400.834f, 613.498f),
                new PointF(400.847f, 613.542f),
                new PointF(400.114f, 611.859f),
                new PointF(400.02f, 611.446f));
            cloudPath.AddBezier(
                new PointF(400.02f, 611.446f),
                new PointF(400.579f, 616.484f),
                new PointF(402.956f, 621.99f),
                new PointF(402.747f, 626.328f));
            cloudPath.AddBezier(
                new PointF(402.747f, 626.328f),
                new PointF(402.716f, 626.976f),
                new PointF(401.73f, 622.218f),
                new PointF(401.748f, 622.306f));
            // About 47 units down and 13.5 right, from (401.748, 622.306) to (415.3, 669.544). The
            // controls lie close to the line between the ends, so this draws as a nearly straight
            // diagonal.
            cloudPath.AddBezier(
                new PointF(401.748f, 622.306f),
                new PointF(402.486f, 627.347f),
                new PointF(413.542f, 667.95f),
                new PointF(415.3f, 669.544f));
            cloudPath.AddBezier(
                new PointF(415.3f, 669.544f),
                new PointF(414.587f, 669.427f),
                new PointF(412.451f, 668.758f),
                new PointF(413.18f, 667.151f));
            cloudPath.AddBezier(
                new PointF(413.18f, 667.151f),
                new PointF(413.195f, 667.575f),
                new PointF(413.314f, 667.782f),
                new PointF(413.532f, 667.767f));
            cloudPath.AddBezier(
                new PointF(413.532f, 667.767f),
                new PointF(413.175f, 666.49f),
                new PointF(411.491f, 664.618f),
                new PointF(412.008f, 667.683f));
            // Goes back up and left from (412.008, 667.683) to (401.38, 643.146). The short curves
            // that follow wiggle by under one unit before the final downward strokes of the inner
            // area.
            cloudPath.AddBezier(
                new PointF(412.008f, 667.683f),
                new PointF(408.438f, 661.7f),
                new PointF(403.707f, 649.222f),
                new PointF(401.38f, 643.146f));
            cloudPath.AddBezier(
                new PointF(401.38f, 643.146f),
                new PointF(401.2f, 643.279f),
                new PointF(401.075f, 643.118f),
                new PointF(401.051f, 642.754f));
            cloudPath.AddBezier(
                new PointF(401.051f, 642.754f),
                new PointF(401.108f, 642.7f),
                new PointF(401.162f, 642.671f),
                new PointF(401.211f, 642.659f));
            cloudPath.AddBezier(
                new PointF(401.211f, 642.659f),
                new PointF(400.498f, 640.782f),
                new PointF(400.035f, 639.58f),
                new PointF(399.962f, 639.534f));
            cloudPath.AddBezier(
                new PointF(399.962f, 639.534f),
                new PointF(399.895f, 638.792f),
                new PointF(399.178f, 634.519f),
                new PointF(398.42f, 635.462f));
            cloudPath.AddBezier(
                new PointF(398.42f, 635.462f),
                new PointF(398.563f, 635.654f),
                new PointF(398.616f, 635.766f),
                new PointF(398.654f, 635.91f));
            cloudPath.AddBezier(
                new PointF(398.654f, 635.91f),
                new PointF(398.596f, 635.86f),
                new PointF(398.547f, 635.808f),
                new PointF(398.472f, 635.768f));
            cloudPath.AddBezier(
                new PointF(398.472f, 635.768f),
                new PointF(398.472f, 638.2f),
                new PointF(398.919f, 640.284f),
                new PointF(399.207f, 642.416f));
            cloudPath.AddBezier(
                new PointF(399.207f, 642.416f),
                new PointF(399.239f, 640.722f),
                new PointF(399.868f, 646.368f),
                new PointF(399.712f, 645.703f));
            cloudPath.AddBezier(
                new PointF(399.712f, 645.703f),
                new PointF(399.556f, 644.844f),
                new PointF(399.402f, 643.984f),
                new PointF(399.246f, 643.127f));
            // About 23 units down, to (405.054, 666.138). From here the outline moves left along
            // the bottom between x 391 and 405, with small up-and-down bumps near y 664 to 671.
            cloudPath.AddBezier(
                new PointF(399.246f, 643.127f),
                new PointF(399.991f, 651.568f),
                new PointF(403.347f, 658.396f),
                new PointF(405.054f, 666.138f));
            cloudPath.AddBezier(
                new PointF(405.054f, 666.138f),
                new PointF(404.664f, 666.726f),
                new PointF(403.347f, 669.112f),
                new PointF(403.814f, 669.911f));
            cloudPath.AddBezier(
                new PointF(403.814f, 669.911f),
                new PointF(402.632f, 668.947f),
                new PointF(400.878f, 669.683f),
                new PointF(399.65f, 670.718f));
            cloudPath.AddBezier(
                new PointF(399.65f, 670.718f),
                new PointF(399.414f, 669.76f),
                new PointF(399.022f, 665.126f),
                new PointF(398.475f, 664.818f));
            cloudPath.AddBezier(
                new PointF(398.475f, 664.818f),
                new PointF(398.324f, 666.812f),
                new PointF(397.563f, 666.443f),
                new PointF(397.474f, 667.024f));
            cloudPath.AddBezier(
                new PointF(397.474f, 667.024f),
                new PointF(396.294f, 664.387f),
                new PointF(396.484f, 670.93f),
                new PointF(396.216f, 670.884f));
            cloudPath.AddBezier(
                new PointF(396.216f, 670.884f),
                new PointF(394.824f, 670.546f),
                new PointF(392.979f, 662.548f),
                new PointF(393.164f, 668.484f));
            cloudPath.AddBezier(
                new PointF(393.164f, 668.484f),
                new PointF(392.075f, 668.167f),
                new PointF(392.199f, 670.432f),
                new PointF(391.034f, 669.844f));
            // Starts the inner left edge. From (391.034, 669.844) the curves climb near x 390 to
            // 392 all the way to about y 388, a rise of roughly 282 units made from many short
            // pieces.
            cloudPath.AddBezier(
                new PointF(391.034f, 669.844f),
                new PointF(391.176f, 668.415f),
                new PointF(391.208f, 661.647f),
                new PointF(391.128f, 660.202f));
            cloudPath.AddBezier(
                new PointF(391.128f, 660.202f),
                new PointF(390.648f, 663.732f),
                new PointF(390.914f, 658.128f),
                new PointF(390.818f, 657.419f));
            cloudPath.AddBezier(
                new PointF(390.818f, 657.419f),
                new PointF(390.62f, 655.964f),
                new PointF(389.956f, 653.359f),
                new PointF(390.571f, 651.979f));
            cloudPath.AddBezier(
                new PointF(390.571f, 651.979f),
                new PointF(391.082f, 650.838f),
                new PointF(391.562f, 645.446f),
                new PointF(390.96f, 643.118f));
            cloudPath.AddBezier(
                new PointF(390.96f, 643.118f),
                new PointF(390.902f, 643.803f),
                new PointF(390.792f, 644.462f),
                new PointF(390.63f, 645.088f));
            cloudPath.AddBezier(
                new PointF(390.63f, 645.088f),
                new PointF(390.414f, 645.471f),
                new PointF(390.631f, 637.419f),
                new PointF(390.62f, 637.318f));
            cloudPath.AddBezier(
                new PointF(390.62f, 637.318f),
                new PointF(390.814f, 637.579f),
                new PointF(391.01f, 637.839f),
                new PointF(391.203f, 638.102f));
            cloudPath.AddBezier(
                new PointF(391.203f, 638.102f),
                new PointF(390.463f, 635.192f),
                new PointF(391.247f, 630.506f),
                new PointF(391.174f, 627.575f));
            cloudPath.AddBezier(
                new PointF(391.174f, 627.575f),
                new PointF(391.124f, 625.639f),
                new PointF(391.512f, 613.94f),
                new PointF(390.946f, 612.36f));
            cloudPath.AddBezier(
                new PointF(390.946f, 612.36f),
                new PointF(390.939f, 611.516f),
                new PointF(390.843f, 610.976f),
                new PointF(390.48f, 612.147f));
            cloudPath.AddBezier(
                new PointF(390.48f, 612.147f),
                new PointF(390.203f, 609.298f),
                new PointF(392.488f, 598.411f),
                new PointF(390.407f, 598.023f));
            cloudPath.AddBezier(
                new PointF(390.407f, 598.023f),
                new PointF(390.519f, 595.451f),
                new PointF(391.023f, 592.304f),
                new PointF(390.254f, 591.843f));
            cloudPath.AddBezier(
                new PointF(390.254f, 591.843f),
                new PointF(391.014f, 592.298f),
                new PointF(390.37f, 588.498f),
                new PointF(390.479f, 587.474f));
            cloudPath.AddBezier(
                new PointF(390.479f, 587.474f),
                new PointF(390.754f, 588.446f),
                new PointF(391.31f, 589.354f),
                new PointF(391.315f, 590.462f));
            cloudPath.AddBezier(
                new PointF(391.315f, 590.462f),
                new PointF(391.755f, 588.435f),
                new PointF(392.091f, 582.315f),
                new PointF(391.836f, 580.055f));
            cloudPath.AddBezier(
                new PointF(391.836f, 580.055f),
                new PointF(391.778f, 579.536f),
                new PointF(390.944f, 582.307f),
                new PointF(390.958f, 582.244f));
            cloudPath.AddBezier(
                new PointF(390.958f, 582.244f),
                new PointF(390.543f, 579.64f),
                new PointF(391.422f, 579.115f),
                new PointF(391.235f, 576.976f));
            cloudPath.AddBezier(
                new PointF(391.235f, 576.976f),
                new PointF(390.787f, 580.411f),
                new PointF(390.515f, 571.948f),
                new PointF(391.363f, 570.742f));
            cloudPath.AddBezier(
                new PointF(391.363f, 570.742f),
                new PointF(391.486f, 566.451f),
                new PointF(390.5f, 562.536f),
                new PointF(391.372f, 558.078f));
            cloudPath.AddBezier(
                new PointF(391.372f, 558.078f),
                new PointF(391.086f, 555.782f),
                new PointF(389.51f, 555.852f),
                new PointF(390.836f, 552.55f));
            cloudPath.AddBezier(
                new PointF(390.836f, 552.55f),
                new PointF(391.511f, 550.87f),
                new PointF(391.459f, 546.258f),
                new PointF(391.378f, 543.26f));
            // A run of about 21 units up, from (391.378, 543.26) to (391.184, 522.252). Its
            // controls stay within about one unit of x 391, so the edge stays nearly vertical.
            cloudPath.AddBezier(
                new PointF(391.378f, 543.26f),
                new PointF(391.196f, 536.607f),
                new PointF(392.212f, 528.987f),
                new PointF(391.184f, 522.252f));
            cloudPath.AddBezier(
                new PointF(391.184f, 522.252f),
                new PointF(391.006f, 524.258f),
                new PointF(390.082f, 520.859f),
                new PointF(390.842f, 520.178f));
            cloudPath.AddBezier(
                new PointF(390.842f, 520.178f),
                new PointF(391.295f, 520.276f),
                new PointF(391.499f, 520.815f),
                new PointF(391.45f, 521.796f));
            cloudPath.AddBezier(
                new PointF(391.45f, 521.796f),
                new PointF(391.616f, 518.49f),
                new PointF(391.834f, 514.463f),
                new PointF(391.323f, 511.216f));
            cloudPath.AddBezier(
                new PointF(391.323f, 511.216f),
                new PointF(391.172f, 510.24f),
                new PointF(391.98f, 504.62f),
                new PointF(391.604f, 502.232f));
            cloudPath.AddBezier(
                new PointF(391.604f, 502.232f),
                new PointF(391.694f, 500.479f),
                new PointF(391.655f, 491.62f),
                new PointF(391.695f, 492.118f));
            // One of the longer pieces of the inner left edge: about 32 units up, from (391.695,
            // 492.118) to (391.935, 459.815).
            cloudPath.AddBezier(
                new PointF(391.695f, 492.118f),
                new PointF(390.915f, 481.703f),
                new PointF(392.999f, 468.831f),
                new PointF(391.935f, 459.815f));
            cloudPath.AddBezier(
                new PointF(391.935f, 459.815f),
                new PointF(391.694f, 460.506f),
                new PointF(391.476f, 458.158f),
                new PointF(391.176f, 459.86f));
            cloudPath.AddBezier(
                new PointF(391.176f, 459.86f),
                new PointF(390.983f, 457.647f),
                new PointF(391.774f, 455.147f),
                new PointF(391.883f, 455.495f));
            cloudPath.AddBezier(
                new PointF(391.883f, 455.495f),
                new PointF(392.204f, 454.567f),
                new PointF(391.391f, 451.816f),
                new PointF(392.107f, 451.139f));
            cloudPath.AddBezier(
                new PointF(392.107f, 451.139f),
                new PointF(391.834f, 450.675f),
                new PointF(391.858f, 448.867f),
                new PointF(391.355f, 449.25f));
            cloudPath.AddBezier(
                new PointF(391.355f, 449.25f),
                new PointF(390.73f, 449.73f),
                new PointF(390.978f, 452.298f),
                new PointF(390.294f, 452.667f));
            cloudPath.AddBezier(
                new PointF(390.294f, 452.667f),
                new PointF(389.796f, 452.935f),
                new PointF(390.074f, 449.907f),
                new PointF(389.804f, 450.463f));
            cloudPath.AddBezier(
                new PointF(389.804f, 450.463f),
                new PointF(389.742f, 450.596f),
                new PointF(391.291f, 446.424f),
                new PointF(391.067f, 445.984f));
            cloudPath.AddBezier(
                new PointF(391.067f, 445.984f),
                new PointF(390.97f, 444.211f),
                new PointF(390.996f, 442.443f),
                new PointF(391.144f, 440.682f));
            cloudPath.AddBezier(
                new PointF(391.144f, 440.682f),
                new PointF(391.395f, 443.27f),
                new PointF(391.836f, 434.996f),
                new PointF(392.044f, 437.471f));
            cloudPath.AddBezier(
                new PointF(392.044f, 437.471f),
                new PointF(392.231f, 436.012f),
                new PointF(392.332f, 434.534f),
                new PointF(392.347f, 433.034f));
            cloudPath.AddBezier(
                new PointF(392.347f, 433.034f),
                new PointF(392.003f, 432.296f),
                new PointF(391.662f, 434.343f),
                new PointF(391.362f, 434.036f));
            cloudPath.AddBezier(
                new PointF(391.362f, 434.036f),
                new PointF(390.77f, 433.43f),
                new PointF(391.915f, 429.603f),
                new PointF(392.316f, 430.668f));
            cloudPath.AddBezier(
                new PointF(392.316f, 430.668f),
                new PointF(392.204f, 429.495f),
                new PointF(391.972f, 429.343f),
                new PointF(391.62f, 430.214f));
            cloudPath.AddBezier(
                new PointF(391.62f, 430.214f),
                new PointF(391.156f, 427.079f),
                new PointF(392.223f, 425.45f),
                new PointF(391.508f, 422.683f));
            cloudPath.AddBezier(
                new PointF(391.508f, 422.683f),
                new PointF(391.496f, 420.571f),
                new PointF(392.007f, 418.62f),
                new PointF(392.192f, 418.998f));
            cloudPath.AddBezier(
                new PointF(392.192f, 418.998f),
                new PointF(391.7f, 417.45f),
                new PointF(391.959f, 404.047f),
                new PointF(392.46f, 401.726f));
            cloudPath.AddBezier(
                new PointF(392.46f, 401.726f),
                new PointF(392.323f, 402.436f),
                new PointF(392.14f, 391.904f),
                new PointF(391.91f, 392.175f));
            // Reaches (392.246, 387.739) near the top-left. The next curves run right along the
            // top, between y 385 and 392, until about x 420.6.
            cloudPath.AddBezier(
                new PointF(391.91f, 392.175f),
                new PointF(391.674f, 390.606f),
                new PointF(390.191f, 387.386f),
                new PointF(392.246f, 387.739f));
            // Top edge, moving right. The end points rise and fall by a few units around y 385 to
            // 392, which gives the upper border its uneven shape.
            cloudPath.AddBezier(
                new PointF(392.246f, 387.739f),
                new PointF(395.51f, 388.299f),
                new PointF(392.068f, 388.202f),
                new PointF(392.246f, 389.024f));
            cloudPath.AddBezier(
                new PointF(392.246f, 389.024f),
                new PointF(394.612f, 390.242f),
                new PointF(391.67f, 389.767f),
                new PointF(393.168f, 392.454f));
            cloudPath.AddBezier(
                new PointF(393.168f, 392.454f),
                new PointF(393.124f, 392.147f),
                new PointF(394.531f, 388.571f),
                new PointF(394.487f, 388.267f));
            cloudPath.AddBezier(
                new PointF(394.487f, 388.267f),
                new PointF(395.542f, 387.634f),
                new PointF(393.727f, 385.968f),
                new PointF(393.894f, 385.366f));
            cloudPath.AddBezier(
                new PointF(393.894f, 385.366f),
                new PointF(393.61f, 383.628f),
                new PointF(397.094f, 388.77f),
                new PointF(397.347f, 386.264f));
            cloudPath.AddBezier(
                new PointF(397.347f, 386.264f),
                new PointF(398.415f, 385.83f),
                new PointF(399.588f, 389.93f),
                new PointF(400.247f, 391.355f));
            cloudPath.AddBezier(
                new PointF(400.247f, 391.355f),
                new PointF(400.568f, 390.514f),
                new PointF(400.514f, 387.139f),
                new PointF(400.08f, 386.567f));
            cloudPath.AddBezier(
                new PointF(400.08f, 386.567f),
                new PointF(401.291f, 386.972f),
                new PointF(404.242f, 388.271f),
                new PointF(404.48f, 390.799f));
            cloudPath.AddBezier(
                new PointF(404.48f, 390.799f),
                new PointF(404.944f, 386.079f),
                new PointF(405.452f, 388.37f),
                new PointF(407.908f, 389.42f));
            cloudPath.AddBezier(
                new PointF(407.908f, 389.42f),
                new PointF(409.036f, 387.748f),
                new PointF(410.43f, 389.38f),
                new PointF(411.626f, 389.458f));
            cloudPath.AddBezier(
                new PointF(411.626f, 389.458f),
                new PointF(411.794f, 388.362f),
                new PointF(412.032f, 387.319f),
                new PointF(412.34f, 386.331f));
            cloudPath.AddBezier(
                new PointF(412.34f, 386.331f),
                new PointF(412.588f, 386.696f),
                new PointF(412.612f, 387.126f),
                new PointF(412.411f, 387.62f));
            cloudPath.AddBezier(
                new PointF(412.411f, 387.62f),
                new PointF(412.415f, 387f),
                new PointF(414.527f, 386.331f),
                new PointF(414.76f, 388.607f));
            cloudPath.AddBezier(
                new PointF(414.76f, 388.607f),
                new PointF(414.662f, 387.911f),
                new PointF(414.564f, 387.215f),
                new PointF(414.464f, 386.519f));
            cloudPath.AddBezier(
                new PointF(414.464f, 386.519f),
                new PointF(415.312f, 385.608f),
                new PointF(414.942f, 385.395f),
                new PointF(416.76f, 385.572f));
            cloudPath.AddBezier(
                new PointF(416.76f, 385.572f),
                new PointF(416.624f, 385.984f),
                new PointF(416.486f, 386.395f),
                new PointF(416.348f, 386.807f));
            cloudPath.AddBezier(
                new PointF(416.348f, 386.807f),
                new PointF(417.516f, 387.836f),
                new PointF(418.91f, 387.568f),
                new PointF(419.211f, 385.772f));
            cloudPath.AddBezier(
                new PointF(419.211f, 385.772f),
                new PointF(419.422f, 386.012f),
                new PointF(419.631f, 386.255f),
                new PointF(419.843f, 386.494f));
            cloudPath.AddBezier(
                new PointF(419.843f, 386.494f),
                new PointF(419.798f, 385.156f),
                new PointF(420.051f, 384.84f),
                new PointF(420.602f, 385.551f));
            // Turns back up to (419.056, 382.74). The curves that follow run left near y 383 to
            // 385 all the way to (390.88, 382.142), above the rightward pass just traced.
            cloudPath.AddBezier(
                new PointF(420.602f, 385.551f),
                new PointF(420.192f, 384.567f),
                new PointF(419.587f, 383.548f),
                new PointF(419.056f, 382.74f));
            cloudPath.AddBezier(
                new PointF(419.056f, 382.74f),
                new PointF(419.124f, 383.795f),
                new PointF(418.352f, 388.947f),
                new PointF(417.787f, 384.788f));
            cloudPath.AddBezier(
                new PointF(417.787f, 384.788f),
                new PointF(418.079f, 384.708f),
                new PointF(418.307f, 384.899f),
                new PointF(418.472f, 385.359f));
            cloudPath.AddBezier(
                new PointF(418.472f, 385.359f),
                new PointF(418.639f, 383.103f),
                new PointF(418.518f, 382.744f),
                new PointF(417.662f, 382.695f));
            cloudPath.AddBezier(
                new PointF(417.662f, 382.695f),
                new PointF(417.776f, 383.227f),
                new PointF(416.932f, 382.76f),
                new PointF(416.768f, 383.24f));
            cloudPath.AddBezier(
                new PointF(416.768f, 383.24f),
                new PointF(416.724f, 381.943f),
                new PointF(413.659f, 382.694f),
                new PointF(413.014f, 383.024f));
            cloudPath.AddBezier(
                new PointF(413.014f, 383.024f),
                new PointF(413.311f, 384.39f),
                new PointF(413.652f, 383.556f),
                new PointF(414.299f, 384.402f));
            cloudPath.AddBezier(
                new PointF(414.299f, 384.402f),
                new PointF(412.63f, 386.558f),
                new PointF(413.175f, 384.624f),
                new PointF(411.966f, 383.535f));
            cloudPath.AddBezier(
                new PointF(411.966f, 383.535f),
                new PointF(411.952f, 383.904f),
                new PointF(411.939f, 384.274f),
                new PointF(411.924f, 384.644f));
            cloudPath.AddBezier(
                new PointF(411.924f, 384.644f),
                new PointF(410.487f, 383.46f),
                new PointF(406.858f, 381.883f),
                new PointF(406.02f, 385.264f));
            cloudPath.AddBezier(
                new PointF(406.02f, 385.264f),
                new PointF(405.292f, 382.55f),
                new PointF(401.426f, 383.336f),
                new PointF(400.17f, 383.362f));
            // The widest single step on the top, about 8.5 units left from x 400.17 to 391.683
            // while y changes by under one unit.
            cloudPath.AddBezier(
                new PointF(400.17f, 383.362f),
                new PointF(397.556f, 383.411f),
                new PointF(394.474f, 382.488f),
                new PointF(391.683f, 382.918f));
            cloudPath.AddBezier(
                new PointF(391.683f, 382.918f),
                new PointF(391.834f, 383.451f),
                new PointF(391.982f, 383.988f),
                new PointF(392.131f, 384.522f));
            cloudPath.AddBezier(
                new PointF(392.131f, 384.522f),
                new PointF(391.655f, 383.342f),
                new PointF(391.82f, 385.448f),
                new PointF(391.354f, 385.21f));
            cloudPath.AddBezier(
                new PointF(391.354f, 385.21f),
                new PointF(392.586f, 382.27f),
                new PointF(390.183f, 384.522f),
                new PointF(390.88f, 382.142f));
            // Starts the outer left edge. From (390.88, 382.142), the top-left of the design, the
            // curves run down near x 388.5 to 390.5 until about (389.6, 660.8).
            cloudPath.AddBezier(
                new PointF(390.88f, 382.142f),
                new PointF(387.716f, 392.958f),
                new PointF(390.551f, 400.127f),
                new PointF(389.17f, 411.311f));
            cloudPath.AddBezier(
                new PointF(389.17f, 411.311f),
                new PointF(388.411f, 417.448f),
                new PointF(389.127f, 423.48f),
                new PointF(388.836f, 429.642f));
            cloudPath.AddBezier(
                new PointF(388.836f, 429.642f),
                new PointF(388.48f, 437.154f),
                new PointF(388.662f, 444.702f),
                new PointF(388.478f, 452.222f));
            cloudPath.AddBezier(
                new PointF(388.478f, 452.222f),
                new PointF(388.203f, 463.476f),
                new PointF(390.154f, 475.566f),
                new PointF(389.57f, 487.352f));
            // The only straight segment in the outline: a step of about 0.65 units right and 0.82
            // up, from (389.57, 487.352) to (390.223, 486.531). After it the Bezier chain resumes
            // from that end point.
            cloudPath.AddLine(new PointF(389.57f, 487.352f), new PointF(390.223f, 486.531f));
            cloudPath.AddBezier(
                new PointF(390.223f, 486.531f),
                new PointF(390.522f, 490.474f),
                new PointF(389.514f, 493.779f),
                new PointF(389.559f, 497.911f));
            cloudPath.AddBezier(
                new PointF(389.559f, 497.911f),
                new PointF(389.59f, 500.722f),
                new PointF(389.53f, 503.003f),
                new PointF(389.42f, 505.818f));
            cloudPath.AddBezier(
                new PointF(389.42f, 505.818f),
                new PointF(389.592f, 509.618f),
                new PointF(390.798f, 519.85f),
                new PointF(389.706f, 523.206f));
            // Spans y 523.2 to 557.6. Its second control point (390.07, 557.198) sits next to the
            // end, so most of the bend is concentrated near the end.
            cloudPath.AddBezier(
                new PointF(389.706f, 523.206f),
                new PointF(388.903f, 525.667f),
                new PointF(390.07f, 557.198f),
                new PointF(389.414f, 557.552f));
            cloudPath.AddBezier(
                new PointF(389.414f, 557.552f),
                new PointF(388.372f, 558.11f),
                new PointF(389.38f, 585.578f),
                new PointF(389.328f, 588.828f));
            cloudPath.AddBezier(
                new PointF(389.328f, 588.828f),
                new PointF(389.172f, 598.884f),
                new PointF(389.294f, 608.946f),
                new PointF(389.236f, 619f));
            // About 42 units down to (389.608, 660.784), the lowest point reached on the outer
            // left edge before the bottom-left corner curves.
            cloudPath.AddBezier(
                new PointF(389.236f, 619f),
                new PointF(389.275f, 631.87f),
                new PointF(388.744f, 647.083f),
                new PointF(389.608f, 660.784f));
            cloudPath.AddBezier(
                new PointF(389.608f, 660.784f),
                new PointF(389.63f, 660.216f),
                new PointF(389.72f, 659.692f),
                new PointF(389.88f, 659.214f));
            cloudPath.AddBezier(
                new PointF(389.88f, 659.214f),
                new PointF(390.058f, 660.344f),
                new PointF(389.684f, 666.172f),
                new PointF(389.624f, 666.376f));
            // Rounds the bottom-left corner to (388.524, 671.676). The following curves run right
            // along the bottom near y 672 to 674.
            cloudPath.AddBezier(
                new PointF(389.624f, 666.376f),
                new PointF(389.715f, 668.482f),
                new PointF(387.622f, 668.615f),
                new PointF(388.524f, 671.676f));
            cloudPath.AddBezier(
                new PointF(388.524f, 671.676f),
                new PointF(388.51f, 671.626f),
                new PointF(390.439f, 672.691f),
                new PointF(390.595f, 672.711f));
            cloudPath.AddBezier(
                new PointF(390.595f, 672.711f),
                new PointF(392.063f, 672.908f),
                new PointF(395.044f, 672.528f),
                new PointF(396.504f, 672.882f));
            cloudPath.AddBezier(
                new PointF(396.504f, 672.882f),
                new PointF(397.891f, 673.219f),
                new PointF(398.498f, 674.107f),
                new PointF(398.742f, 674.066f));
            cloudPath.AddBezier(
                new PointF(398.742f, 674.066f),
                new PointF(398.686f, 674.075f),
                new PointF(400.75f, 672.235f),
                new PointF(401.254f, 671.684f));
            cloudPath.AddBezier(
                new PointF(401.254f, 671.684f),
                new PointF(401.398f, 673.948f),
                new PointF(404.574f, 673.282f),
                new PointF(404.435f, 673.404f));
            // The longest piece of the bottom edge: about 20 units right, from x 404.435 to
            // 424.568, while y stays near 673.5.
            cloudPath.AddBezier(
                new PointF(404.435f, 673.404f),
                new PointF(411.336f, 673.744f),
                new PointF(418.691f, 672.992f),
                new PointF(424.568f, 673.716f));
            // Reaches (428.624, 669.603) at the bottom-right. The next tiny curve steps down about
            // 2 units before the right edge starts climbing.
            cloudPath.AddBezier(
                new PointF(424.568f, 673.716f),
                new PointF(427.931f, 674.131f),
                new PointF(427.191f, 674.544f),
                new PointF(428.624f, 669.603f));
            cloudPath.AddBezier(
                new PointF(428.624f, 669.603f),
                new PointF(428.426f, 670.287f),
                new PointF(428.227f, 670.968f),
                new PointF(428.02f, 671.646f));
            // The outer right edge climbs from y 671.6 toward the start point in long pieces of 13
            // to 33 units, staying near x 428 to 429.
            cloudPath.AddBezier(
                new PointF(428.02f, 671.646f),
                new PointF(429.803f, 665.76f),
                new PointF(428.366f, 651.498f),
                new PointF(428.36f, 645.383f));
            cloudPath.AddBezier(
                new PointF(428.36f, 645.383f),
                new PointF(428.351f, 631.948f),
                new PointF(428.431f, 618.51f),
                new PointF(428.383f, 605.074f));
            cloudPath.AddBezier(
                new PointF(428.383f, 605.074f),
                new PointF(428.343f, 594.112f),
                new PointF(428.711f, 582.948f),
                new PointF(429.154f, 572.08f));
            cloudPath.AddBezier(
                new PointF(429.154f, 572.08f),
                new PointF(429.486f, 571.23f),
                new PointF(427.664f, 558.632f),
                new PointF(428.514f, 560.714f));
            cloudPath.AddBezier(
                new PointF(428.514f, 560.714f),
                new PointF(427.519f, 554.331f),
                new PointF(428.194f, 546.85f),
                new PointF(428.195f, 540.287f));
            // The last curve ends exactly at the first curve's start, (428.152, 537.047), which
            // closes the loop without a gap.
            cloudPath.AddBezier(
                new PointF(428.195f, 540.287f),
                new PointF(428.07f, 543.623f),
                new PointF(427.792f, 538.266f),
                new PointF(428.152f, 537.047f));
            // Marks the figure closed. Since the end already equals the start, the added closing
            // segment has zero length.
            cloudPath.CloseFigure();

            // The shadow polygon is built from straight lines only. It is left as an open figure,
            // and FillPath treats it as closed by joining (391, 387) back to the first point (394,
            // 383.5).
            GraphicsPath shadowPath = new GraphicsPath(FillMode.Alternate);
            shadowPath.StartFigure();
            // The first ten lines trace a slightly wavy top edge from x 394 to 426, between y
            // 383.5 and 386. Each line starts where the previous one ended, so the polygon has no
            // gaps.
            shadowPath.AddLine(new PointF(394, 383.5f), new PointF(396.5f, 384.5f));
            shadowPath.AddLine(new PointF(396.5f, 384.5f), new PointF(400, 385));
            shadowPath.AddLine(new PointF(400, 385), new PointF(404.5f, 385));
            shadowPath.AddLine(new PointF(404.5f, 385), new PointF(407.5f, 385));
            shadowPath.AddLine(new PointF(407.5f, 385), new PointF(412.5f, 386));
            shadowPath.AddLine(new PointF(412.5f, 386), new PointF(415, 385));
            shadowPath.AddLine(new PointF(415, 385), new PointF(417.5f, 384));
            shadowPath.AddLine(new PointF(417.5f, 384), new PointF(419.5f, 384));
            shadowPath.AddLine(new PointF(419.5f, 384), new PointF(423, 384));
            shadowPath.AddLine(new PointF(423, 384), new PointF(426, 384));
            // Right edge, straight down x = 426 from y 384 to 669. Across all its points, the
            // polygon spans x 390 to 426 and y 383.5 to 669.5, so its bounds are (390, 383.5, 36,
            // 286).
            shadowPath.AddLine(new PointF(426, 384), new PointF(426, 669));
            // Bottom edge. It slopes half a unit over 36 units, from (426, 669) to (390, 669.5),
            // and its end is the polygon's lowest-left point.
            shadowPath.AddLine(new PointF(426, 669), new PointF(390, 669.5f));
            // Left edge. It rises from y 669.5 to 403 while moving one unit right to x 391, and
            // the next line continues straight up to y 387.
            shadowPath.AddLine(new PointF(390, 669.5f), new PointF(391, 403));
            shadowPath.AddLine(new PointF(391, 403), new PointF(391, 387));

            // Cloud path and shadow are mapped to the chart rectangle.
            RectangleF oldRect = cloudPath.GetBounds();
            // The three points are rect's top-left, top-right and bottom-left corners. The Matrix
            // constructor maps the source box's matching corners onto them, which gives a
            // scale-plus-translate transform that makes the box exactly fill rect. Width and
            // height scale independently, so the design is stretched rather than kept in
            // proportion.
            PointF[] cloudCorners = {
                                new PointF(rect.X, rect.Y),
                                new PointF(rect.X + rect.Width, rect.Y),
                                new PointF(rect.X, rect.Y + rect.Height)};
            // With a zero rect.Width or rect.Height, the mapped path collapses onto a line and the
            // fill covers no area. With a negative rect.Height, the top of the design maps to the
            // bottom and the shape is drawn upside down.
            Matrix matrix = new Matrix(oldRect, cloudCorners);
            // Transform rewrites every point of the path in place, control points included. The
            // curves keep their shape under this affine map, apart from the stretch.
            cloudPath.Transform(matrix);
            // The matrix wraps a native GDI+ object, so it is released as soon as it has been
            // applied. A new one is built for the shadow because the shadow's source box differs.
            matrix.Dispose();

            // The shadow is fitted to its own bounds, not to the outline's. Its top at y 383.5 and
            // the outline's top near y 382 both land on rect.Y, so the two shapes line up only
            // approximately.
            oldRect = shadowPath.GetBounds();
            PointF[] shadowCorners = {
                                new PointF(rect.X, rect.Y),
                                new PointF(rect.X + rect.Width, rect.Y),
                                new PointF(rect.X, rect.Y + rect.Height)};
            // Worked example: with rect = (10, 20, 72, 572), the map scales x by 72 / 36 = 2 and y
            // by 572 / 286 = 2. The corner (426, 384) becomes (10 + 36 × 2, 20 + 0.5 × 2) = (82,
            // 21), and (390, 669.5) becomes (10, 592), the bottom-left of rect.
            matrix = new Matrix(oldRect, shadowCorners);
            // Applied before the brush is built, because the gradient below uses the shadow's
            // mapped bounds and not its design-space bounds.
            shadowPath.Transform(matrix);
            matrix.Dispose();

            // Uses Color equality, which compares more than the ARGB value. Only a value equal to
            // Color.Transparent skips the shadow; an alpha-zero color created another way still
            // reaches FillPath.
            if(ser.Points[pointIndex].Color != Color.Transparent)
            {
                // Make cloud shadow path little darker.
                Brush brush = new LinearGradientBrush(
                    shadowPath.GetBounds(), 
                    ser.Points[pointIndex].Color,
                    AdjustColorContrast(ser.Points[pointIndex].Color, 100),
                    LinearGradientMode.Horizontal);
                // The gradient rectangle is the mapped shadow bounds, so the point's Color sits at
                // the shadow's left edge and the color from AdjustColorContrast with argument 100
                // sits at its right edge. This fill comes before the outline's so that the outline
                // paints over it.
                graph.FillPath(brush, shadowPath);
                // Released right after its one fill; the shadow path itself stays alive until the
                // end of the method.
                brush.Dispose();
            }

            // Declared without a value. Both branches below assign it, so it is definitely
            // assigned before FillPath uses it.
            Brush cloudBrush;
            // The check is against Color.Empty only. Any other color, including Color.Transparent,
            // fills the outline as given, and only Color.Empty falls back to black.
            if(ser.Points[pointIndex].BackGradientEndColor != Color.Empty)
            {
                // Cloud brush color is stored in BackGradientEndColor.
                cloudBrush = new SolidBrush(ser.Points[pointIndex].BackGradientEndColor);
            }
            else
            {
                // Fallback color used when BackGradientEndColor equals Color.Empty, so the outline
                // is always filled with something.
                cloudBrush = new SolidBrush(Color.Black);
            }

            // Paint cloud design.
            graph.FillPath(cloudBrush, cloudPath);
            // Disposed right after its single use. The outline is the last thing drawn, so it sits
            // on top of the shadow.
            cloudBrush.Dispose();

            // Both paths are released only after both fills, because FillPath reads the path
            // points while drawing.
            cloudPath.Dispose();
            // Releases the shadow path's native resources; nothing created in this method is kept
            // after it returns.
            shadowPath.Dispose();
        }

        #endregion
    }
}
