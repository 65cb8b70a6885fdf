// Stand-in for the chart control that hosts the library: the chart itself, its paint pass, its
// events and the plain element collections src/ walks. It really lays out areas, scales axes and
// draws with System.Drawing, but draws only axes itself: the series are painted by the registered
// custom chart types. Written from what src/ calls, not a copy of the control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Charting.WinControl
{
    public delegate void PaintEventHandler(object sender, ChartPaintEventArgs e);

    public class Chart : Control
    {
        public delegate void CommandFiringEventHandler(object sender, CommandFiringArgs e);

        /// <summary>
        /// This stub has one fixed palette of ten colours, whereas the control takes its colours
        /// from the chart's Palette setting.
        /// </summary>
        private static readonly Color[] Palette =
        {
            Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10),
            Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105),
            Color.FromArgb(255, 227, 130), Color.FromArgb(18, 156, 221), Color.FromArgb(202, 107, 75),
            Color.FromArgb(0, 92, 219)
        };

        internal readonly ChartTypeRegistry Registry = new ChartTypeRegistry();
        internal readonly CommonElements Common;

        public Chart()
        {
            Common = new CommonElements(this);
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            Legends = new LegendCollection();
            Titles = new TitleCollection();
            Annotations = new AnnotationCollection();
            Images = new NamedImagesCollection();
            UI = new ChartUI();
            DataManipulator = new DataManipulator();
            Width = 600;
            Height = 400;
        }

        public ChartAreaCollection ChartAreas { get; private set; }
        public SeriesCollection Series { get; private set; }
        public LegendCollection Legends { get; private set; }
        public TitleCollection Titles { get; private set; }
        public AnnotationCollection Annotations { get; private set; }
        public NamedImagesCollection Images { get; private set; }
        public ChartUI UI { get; private set; }
        public DataManipulator DataManipulator { get; private set; }

        public event CommandFiringEventHandler CommandFiring;
        public event PaintEventHandler PrePaint;
        public event PaintEventHandler PostPaint;

        public new object GetService(Type serviceType)
        {
            return serviceType == typeof(ChartTypeRegistry) ? Registry : base.GetService(serviceType);
        }

        /// <summary>Raises CommandFiring for a command, as a toolbar click on it does.</summary>
        internal void FireCommand(Command command)
        {
            if (CommandFiring != null) CommandFiring(this, new CommandFiringArgs(command));
        }

        /// <summary>
        /// Gives each series without a colour the next palette colour, and the points of series
        /// whose type asks for it the palette colours in turn.
        /// </summary>
        public void ApplyPaletteColors()
        {
            int index = 0;
            foreach (Series series in Series)
            {
                IChartType type = Registry.GetTypeOf(series);
                if (type != null && type.ApplyPaletteColorsToPoints)
                {
                    foreach (DataPoint point in series.Points)
                        if (!point.HasOwn("Color")) point.Color = Palette[index++ % Palette.Length];
                }
                else if (series.Color.IsEmpty)
                {
                    series.Color = Palette[index++ % Palette.Length];
                }
            }
        }

        /// <summary>Forgets the automatic axis scales of the last layout.</summary>
        public void ResetAutoValues()
        {
            foreach (ChartArea area in ChartAreas)
                foreach (Axis axis in area.Axes) axis.ResetAutoValues();
        }

        /// <summary>Paints the whole chart into an image written to stream.</summary>
        public void SaveAsImage(Stream stream, ChartImageFormat format)
        {
            // This stub always writes PNG and ignores format, unlike the control, which encodes
            // the image in the format requested. The bitmap takes the chart's current Width and
            // Height in pixels.
            using (Bitmap bitmap = new Bitmap(Width, Height))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap)) Render(graphics);
                bitmap.Save(stream, ImageFormat.Png);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Render(e.Graphics);
        }

        /// <summary>Places the automatic areas (stacked top to bottom) and scales every axis.</summary>
        internal void LayoutAreas()
        {
            List<ChartArea> auto = ChartAreas.Cast<ChartArea>().Where(a => a.Position.Auto).ToList();
            for (int i = 0; i < auto.Count; i++)
            {
                AreaPosition position = auto[i].Position;
                position.X = 3;
                position.Width = 94;
                position.Height = 94f / auto.Count;
                position.Y = 3 + i * position.Height;
            }
            foreach (ChartArea area in ChartAreas)
            {
                RectangleF rect = area.Position.ToRectangleF();
                area.Layout(new RectangleF(rect.X * Width / 100f, rect.Y * Height / 100f, rect.Width * Width / 100f, rect.Height * Height / 100f));
            }
        }

        /// <summary>
        /// The paint pass: background, layout, PrePaint (whole chart, then each area), axes, each
        /// custom series type's legend image style, then Paint once per area and custom type in it,
        /// and PostPaint.
        /// </summary>
        internal void Render(Graphics graphics)
        {
            Common.HotRegionsList.List.Clear();
            Common.Labels.Clear();
            Common.Strings.Clear();
            graphics.Clear(Color.White);
            ApplyPaletteColors();
            LayoutAreas();
            ChartGraphics graph = new ChartGraphics(this, graphics, Width, Height);
            RaisePaintEvent(PrePaint, graph);
            foreach (ChartArea area in ChartAreas)
                if (area.requireAxes) DrawAxes(graph, area);
            foreach (Series series in Series)
            {
                IChartType type = Registry.GetCustomChartType(series.ChartType);
                if (type != null && series.Enabled) type.GetLegendImageStyle(series);
            }
            // Only series whose type is a registered custom type get painted. Unlike the control,
            // this stub draws nothing for built-in chart types and draws no legends or titles.
            foreach (ChartArea area in ChartAreas)
            {
                List<string> painted = new List<string>();
                foreach (Series series in area.SeriesInArea().ToList())
                {
                    IChartType type = Registry.GetCustomChartType(series.ChartType);
                    if (type == null || painted.Contains(series.ChartType)) continue;
                    painted.Add(series.ChartType);
                    type.Paint(graph, Common, area, series);
                }
            }
            RaisePaintEvent(PostPaint, graph);
        }

        private void RaisePaintEvent(PaintEventHandler handler, ChartGraphics graph)
        {
            if (handler == null) return;
            ChartPaintEventArgs args = new ChartPaintEventArgs(this, graph);
            handler(new ChartPicture(), args);
            foreach (ChartArea area in ChartAreas) handler(area, args);
        }

        /// <summary>Draws the primary axis lines and their labels (custom labels where the axis has them).</summary>
        private static void DrawAxes(ChartGraphics graph, ChartArea area)
        {
            // This stub draws only the primary X and Y axes, as two lines with labels. The control
            // also draws tick marks, grid lines, axis titles and secondary axes as their
            // properties ask.
            RectangleF plot = area.plotRectangle;
            using (Pen pen = new Pen(Color.Black))
            {
                graph.DrawLine(pen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                graph.DrawLine(pen, plot.Left, plot.Top, plot.Left, plot.Bottom);
            }
            foreach (Axis axis in new[] { area.AxisX, area.AxisY })
            {
                AxisLabelStyle style = axis.LabelStyle;
                if (!style.Enabled || style.FontColor.A == 0) continue;
                List<KeyValuePair<double, string>> labels = new List<KeyValuePair<double, string>>();
                foreach (CustomLabel label in axis.CustomLabels)
                    labels.Add(new KeyValuePair<double, string>((label.From + label.To) / 2, label.Text));
                if (labels.Count == 0 && style.Interval > 0)
                    for (double value = axis.Minimum; value <= axis.Maximum + style.Interval / 1e6; value += style.Interval)
                        labels.Add(new KeyValuePair<double, string>(value, value.ToString(style.Format, CultureInfo.CurrentCulture)));
                using (Brush brush = new SolidBrush(style.FontColor))
                using (StringFormat format = new StringFormat())
                {
                    format.Alignment = axis.IsHorizontal ? StringAlignment.Center : StringAlignment.Far;
                    format.LineAlignment = axis.IsHorizontal ? StringAlignment.Near : StringAlignment.Center;
                    foreach (KeyValuePair<double, string> label in labels)
                    {
                        float pixel = (float)axis.ValueToPixelPosition(label.Key);
                        PointF at = axis.IsHorizontal ? new PointF(pixel, plot.Bottom + 2) : new PointF(plot.Left - 2, pixel);
                        graph.DrawString(label.Value, style.Font, brush, at, format);
                    }
                }
            }
        }
    }

    /// <summary>The whole chart, as the sender of the chart-wide paint events.</summary>
    public class ChartPicture
    {
        internal ChartPicture() { }
    }

    public class ChartPaintEventArgs : EventArgs
    {
        internal ChartPaintEventArgs(Chart chart, ChartGraphics graph)
        {
            Chart = chart;
            ChartGraphics = graph;
        }

        public Chart Chart { get; private set; }
        public ChartGraphics ChartGraphics { get; private set; }
    }

    public class CommandFiringArgs : EventArgs
    {
        internal CommandFiringArgs(Command command) { Command = command; }

        public Command Command { get; private set; }
    }

    public class ChartUI
    {
        public CommandCollection Commands { get; } = new CommandCollection();
    }

    public class Command
    {
        public int CommandID { get; set; }
        public ChartCommandType CommandType { get; set; }
        public string Description { get; set; }
        public string Image { get; set; }
        public string Text { get; set; }
        public CommandCollection SubCommands { get; } = new CommandCollection();
    }

    public class CommandCollection : List<Command>
    {
        /// <summary>The command with that ID here or among the sub-commands, else null.</summary>
        public Command FindCommand(int commandId) { return Find(c => c.CommandID == commandId); }

        /// <summary>The command of that type here or among the sub-commands, else null.</summary>
        public Command FindCommand(ChartCommandType commandType) { return Find(c => c.CommandType == commandType); }

        private new Command Find(Predicate<Command> match)
        {
            foreach (Command command in this)
            {
                Command found = match(command) ? command : command.SubCommands.Find(match);
                if (found != null) return found;
            }
            return null;
        }
    }

    /// <summary>Sorts the points of a series in place.</summary>
    public class DataManipulator
    {
        public void Sort(PointsSortOrder order, Series series) { SortPoints(series, "Y", order); }

        /// <summary>sortBy is "X", "Y", "Y2" and so on.</summary>
        public void Sort(PointsSortOrder order, string sortBy, Series series) { SortPoints(series, sortBy, order); }

        public void Sort(IComparer comparer, Series series)
        {
            List<DataPoint> sorted = series.Points.List.OrderBy(p => p, Comparer<DataPoint>.Create((a, b) => comparer.Compare(a, b))).ToList();
            series.Points.List.Clear();
            series.Points.List.AddRange(sorted);
        }

        internal static void SortPoints(Series series, string sortBy, PointsSortOrder order)
        {
            List<DataPoint> sorted = order == PointsSortOrder.Ascending
                ? series.Points.List.OrderBy(p => DataPointCollection.Value(p, sortBy)).ToList()
                : series.Points.List.OrderByDescending(p => DataPointCollection.Value(p, sortBy)).ToList();
            series.Points.List.Clear();
            series.Points.List.AddRange(sorted);
        }
    }

    public class LegendCollection : List<Legend>
    {
        public Legend this[string name] { get { return Find(l => l.Name == name); } }

        public int GetIndex(string name) { return FindIndex(l => l.Name == name); }
    }

    public class Legend
    {
        public string Name { get; set; } = "Default";
        public Font Font { get; set; }
        public Font TitleFont { get; set; }
        public LegendCellColumnCollection CellColumns { get; } = new LegendCellColumnCollection();
        public LegendItemsCollection CustomItems { get; } = new LegendItemsCollection();
    }

    public class LegendItem
    {
        public string Name { get; set; }
        public Color Color { get; set; }
        public Color BackGradientEndColor { get; set; }
        public GradientType BackGradientType { get; set; }
        public LegendImageStyle Style { get; set; }
        public object Tag { get; set; }
        public LegendCellCollection Cells { get; } = new LegendCellCollection();
    }

    public class LegendCell
    {
        public Font Font { get; set; }
    }

    public class LegendCellColumn
    {
        public Font Font { get; set; }
        public Font HeaderFont { get; set; }
    }

    public class Title
    {
        public Font Font { get; set; }
    }

    public class Annotation
    {
        public Font TextFont { get; set; }
    }

    public class NamedImage
    {
        public NamedImage(string name, Image image)
        {
            Name = name;
            Image = image;
        }

        public string Name { get; private set; }
        public Image Image { get; private set; }
    }

    public class FinancialMarker
    {
        public Font Font { get; set; }
    }

    /// <summary>Base of the chart types' custom-attribute classes.</summary>
    public class CustomAttributes
    {
    }

    public class LegendItemsCollection : List<LegendItem> { }
    public class LegendCellCollection : List<LegendCell> { }
    public class LegendCellColumnCollection : List<LegendCellColumn> { }
    public class TitleCollection : List<Title> { }
    public class AnnotationCollection : List<Annotation> { }
    public class NamedImagesCollection : List<NamedImage> { }
    public class FinancialMarkersCollection : List<FinancialMarker> { }
}
