using System.Drawing;
using DataPointComparers;
using Dundas.Charting.WinControl;
using Dundas.Extensions;
using Xunit;

namespace ChartExtensions.Tests
{
    public class ColumnPlusTests
    {
        private static readonly string DrawingStyle = StringDecoder.Decode("ᒭᓛᓊᓠᓒᓗᓐᒼᓝᓢᓕᓎ");

        [Fact]
        public void PaintsOneColumnAndHotRegionPerNonZeroPointOfEverySeries()
        {
            Chart chart = ChartTestHelper.NewChart();
            ColumnPlus type = new ColumnPlus();
            ChartTestHelper.Register(chart, type);
            foreach (string name in new[] { "A", "B" })
            {
                Series series = chart.Series.Add(name);
                series.ChartType = type.Name;
                series[DrawingStyle] = StringDecoder.Decode("ᒰᓕᓎᓊᓖ");
                series.Points.AddXY(0, 10);
                series.Points.AddXY(0, -5);
                series.Points.AddXY(0, 0);
            }
            Bitmap image = ChartTestHelper.Paint(chart);
            Assert.Equal(4, ChartTestHelper.HotRegions(chart).Count);
            RectangleF first = ChartTestHelper.HotRegions(chart)[0].Bounds;
            Color inside = image.GetPixel((int)(first.X + first.Width / 2), (int)(first.Y + first.Height / 2));
            Assert.NotEqual(Color.White.ToArgb(), inside.ToArgb());
        }
    }
}
