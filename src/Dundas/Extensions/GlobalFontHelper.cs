using System.Drawing;
using Dundas.Charting.WinControl;

namespace Dundas.Extensions
{
    /// <summary>
    /// Helper class for working with Chart globalization
    /// </summary>
    public static class GlobalFontHelper
    {
        /// <summary>
        /// Sets the font of all elements contained in the chart, including axes, legends, data series, titles, annotations, and all labels. It works much like the ContainerControl.SetChildrenToFont method.
        /// </summary>
        /// <param name="chart">The chart object to set the global font on.</param>
        /// <param name="font">The font to apply to the chart.</param>
        public static void SetGlobalFont(Chart chart, Font font)
        {
            // Each kind of element is set in its own pass; nothing depends on their order, as each
            // pass touches different objects.
            SetTitleGlobalFont(chart, font);
            SetChartAreaGlobalFont(chart, font);
            SetSeriesGlobalFont(chart, font);
            SetAnnotationGlobalFont(chart, font);
            SetLegendGlobalFont(chart, font);
        }

        /// <summary>
        /// Sets the legend global font.
        /// </summary>
        /// <param name="chart">The chart.</param>
        /// <param name="font">The font.</param>
        private static void SetLegendGlobalFont(Chart chart, Font font)
        {
            // The legend title, the legend body, every cell column and every custom item cell all
            // get the font.
            foreach (Legend legend in chart.Legends)
            {
                legend.TitleFont = font;
                legend.Font = font;
                foreach (LegendCellColumn cellColumn in legend.CellColumns)
                {
                    SetCellColumnGlobalFont(cellColumn, font);
                }

                // Only custom items are set here; legend items the chart makes itself are not
                // visited.
                foreach (LegendItem customItem in legend.CustomItems)
                {
                    foreach (LegendCell customLegendCell in customItem.Cells)
                    {
                        SetLegendCellGlobalFont(customLegendCell, font);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the legend cell global font.
        /// </summary>
        /// <param name="legendCell">The legend cell.</param>
        /// <param name="font">The font.</param>
        private static void SetLegendCellGlobalFont(LegendCell legendCell, Font font)
        {
            // The same Font instance is assigned everywhere, so it must stay undisposed while the
            // chart uses it.
            legendCell.Font = font;
        }


        /// <summary>
        /// Sets the cell column global font.
        /// </summary>
        /// <param name="legendCellColumn">The legend cell column.</param>
        /// <param name="font">The font.</param>
        public static void SetCellColumnGlobalFont(LegendCellColumn legendCellColumn, Font font)
        {
            legendCellColumn.Font = font;
            legendCellColumn.HeaderFont = font;
        }

        /// <summary>
        /// Sets the strip line global font.
        /// </summary>
        /// <param name="stripLine">The strip line.</param>
        /// <param name="font">The font.</param>
        private static void SetStripLineGlobalFont(StripLine stripLine, Font font)
        {
            stripLine.TitleFont = font;
        }

        /// <summary>
        /// Sets the title global font.
        /// </summary>
        /// <param name="chart">The chart object to set the font on.</param>
        /// <param name="font">The font to apply to the chart.</param>
        public static void SetTitleGlobalFont(Chart chart, Font font)
        {
            // An empty Titles collection leaves nothing to do.
            foreach (Title title in chart.Titles)
            {
                title.Font = font;
            }
        }

        /// <summary>
        /// Sets the chart area global font.
        /// </summary>
        /// <param name="chart">The chart object to set the font on.</param>
        /// <param name="font">The font to apply to the chart.</param>
        public static void SetChartAreaGlobalFont(Chart chart, Font font)
        {
            foreach (ChartArea area in chart.ChartAreas)
            {
                SetAxesGlobalization(area, font);
            }
        }

        /// <summary>
        /// Sets the axes globalization.
        /// </summary>
        /// <param name="area">The chart area that contains the axes.</param>
        /// <param name="font">The font to apply to the area.</param>
        public static void SetAxesGlobalization(ChartArea area, Font font)
        {
            // Strip lines sit on both the main axes and their sub-axes, so both are walked.
            foreach (Axis axis in area.Axes)
            {
                axis.TitleFont = font;
                axis.LabelStyle.Font = font;
                foreach (SubAxis subAxis in axis.SubAxes)
                {
                    subAxis.LabelStyle.Font = font;
                    subAxis.TitleFont = font;
                    foreach (StripLine strip in subAxis.StripLines)
                    {
                        SetStripLineGlobalFont(strip, font);
                    }
                }
                foreach (StripLine strip in axis.StripLines)
                {
                    SetStripLineGlobalFont(strip, font);
                }
            }
        }

        /// <summary>
        /// Sets the series global font.
        /// </summary>
        /// <param name="chart">The chart object to set the font on.</param>
        /// <param name="font">The font to apply to the chart.</param>
        public static void SetSeriesGlobalFont(Chart chart, Font font)
        {
            foreach (Series series in chart.Series)
            {
                // The series font, the empty-point style and every single point are all set, so
                // point-level fonts cannot override it.
                series.Font = font;
                series.EmptyPointStyle.Font = font;
                SetDataPointGlobalFont(series, font);
                foreach (FinancialMarker marker in series.FinancialMarkers)
                {
                    SetFinancialMarkerGlobalFont(marker, font);
                }
            }
        }

        /// <summary>
        /// Sets the financial marker global font.
        /// </summary>
        /// <param name="financialMarker">The financial marker.</param>
        /// <param name="font">The font.</param>
        private static void SetFinancialMarkerGlobalFont(FinancialMarker financialMarker, Font font)
        {
            financialMarker.Font = font;
        }

        /// <summary>
        /// Sets the annotation global font.
        /// </summary>
        /// <param name="chart">The chart object to set the font on.</param>
        /// <param name="font">The font to apply to the chart.</param>
        public static void SetAnnotationGlobalFont(Chart chart, Font font)
        {
            foreach (Annotation annotation in chart.Annotations)
            {
                // Only TextFont is set on each annotation.
                annotation.TextFont = font;
            }
        }

        /// <summary>
        /// Sets the data point global font.
        /// </summary>
        /// <param name="series">The series to set the data point font of.</param>
        /// <param name="font">The font to apply to the series.</param>
        public static void SetDataPointGlobalFont(Series series, Font font)
        {
            foreach (DataPoint dataPoint in series.Points)
            {
                dataPoint.Font = font;
            }
        }
    }
}
