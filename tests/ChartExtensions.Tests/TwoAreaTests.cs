/*
 * Paints heat map, timeline, scorecard and ColumnPlus series spread over two areas, then checks
 * through hot regions, labels and a shadow pixel that each cell, event and column is drawn once.
 * Each chart is built with the helpers of its own type's test class.
 */
using System.Drawing;
using System.Linq;
using Dundas.Charting.WinControl;
using Dundas.Extensions;
using Xunit;

namespace ChartExtensions.Tests
{
    public class TwoAreaTests
    {
        // The host paints each type once for every area that holds its series, handing that area in.
        [Fact]
        public void EachCellEventAndColumnIsDrawnOnceWhateverTheNumberOfAreas()
        {
            Chart heat = ChartTestHelper.NewChart("Upper", "Lower");
            HeatMapTests.AddSeries(heat, "A", "Rectangular", 3, 1, 2, 2, 1, 3).ChartArea = "Upper";
            HeatMapTests.AddSeries(heat, "B", "Rectangular", 2, 1, 1, 2).ChartArea = "Upper";
            HeatMapTests.AddSeries(heat, "C", "Rectangular", 4, 1).ChartArea = "Lower";
            ChartTestHelper.Paint(heat);
            // There is one region per cell, in series order; a second pass for the other area
            // would repeat letters.
            Assert.Equal("AAABBC", string.Concat(ChartTestHelper.HotRegions(heat).Select(r => r.SeriesName)));

            Chart timeline = ChartTestHelper.NewChart("A", "B");
            ChartTestHelper.Register(timeline, new Timeline());
            foreach (string area in new[] { "A", "B" })
            {
                Series series = TimelineTests.AddTimeline(timeline, area);
                TimelineTests.AddPoint(series, 1, 2, "a");
                TimelineTests.AddPoint(series, 5, 6, "b");
            }
            ChartTestHelper.Paint(timeline);
            // Two points in each of two areas give four regions.
            Assert.Equal(4, ChartTestHelper.HotRegions(timeline).Count);

            Chart scorecard = ChartTestHelper.NewChart("A", "B");
            ChartTestHelper.Register(scorecard, new Scorecard());
            ScorecardTests.AddSeries(scorecard, "A", "G", 2).ChartArea = "A";
            ScorecardTests.AddSeries(scorecard, "B", "G", 2).ChartArea = "B";
            ChartTestHelper.Paint(scorecard);
            // Each scorecard series keeps exactly its two cells, in its own area.
            Assert.Equal("AABB", string.Concat(ChartTestHelper.HotRegions(scorecard).Select(r => r.SeriesName)));

            Chart columns = ChartTestHelper.NewChart("Upper", "Lower");
            ChartTestHelper.Register(columns, new ColumnPlus());
            ColumnPlusTests.AddSeries(columns, "U", null, 3, 4, 5).ChartArea = "Upper";
            Series lower = ColumnPlusTests.AddSeries(columns, "L", null, 6, 7);
            lower.ChartArea = "Lower";
            // A shadow and value labels are set on the lower series only, so their drawing can be
            // counted.
            lower.ShadowOffset = 4;
            lower.Label = "#VALY";
            Bitmap image = ChartTestHelper.Paint(columns);
            var regions = ChartTestHelper.HotRegions(columns);
            Assert.Equal("UUULL", string.Concat(regions.Select(r => r.SeriesName)));
            // Each value label of the lower series appears exactly once.
            Assert.Equal(new[] { "6", "7" }, ChartTestHelper.Labels(columns).Select(l => l.Key));
            RectangleF column = regions[3].Bounds;
            // Two pixels right of a lower column, halfway down, lies its shadow. A red channel
            // between 120 and 135 fits a single pass, where a shadow painted twice would blend
            // darker.
            Assert.InRange(image.GetPixel((int)column.Right + 2, (int)(column.Y + column.Height / 2)).R, 120, 135);
        }
    }
}
