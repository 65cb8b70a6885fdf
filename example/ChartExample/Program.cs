/*
 * Loads a chart type by bare class name from the assembly that holds ColumnPlus, attaches it to a
 * new 800 by 600 chart with one area, fills one series per distinct first CSV field and writes the
 * chart as a PNG. The type either registers itself through ICustomChartType or is put into the
 * chart's ChartTypeRegistry under its Name. Every series is then given that name as its ChartType,
 * so registration has to come before the series are filled. Extra key=value arguments become
 * custom attributes of each new series.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;
using Dundas.Extensions;

namespace ChartExample
{
    /// <summary>
    /// Does the host's part for one custom chart type: registers it with a chart,
    /// fills series from a CSV file and saves the chart as a PNG image.
    /// Usage: ChartExample TypeName points.csv out.png [key=value ...]
    /// CSV lines (no header): series name, X, Y values..., optional label.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: ChartExample <TypeName> <points.csv> <out.png> [key=value ...]");
                // Exit code 2 marks a usage error, as for an unknown type below; 0 marks success.
                return 2;
            }

            // The bare name is prefixed with ColumnPlus's namespace and looked up only in
            // ColumnPlus's assembly; GetType with false gives null for an unknown name instead of
            // throwing.
            string typeName = typeof(ColumnPlus).Namespace + "." + args[0];
            Type type = typeof(ColumnPlus).Assembly.GetType(typeName, false);
            if (type == null)
            {
                Console.Error.WriteLine("no chart type " + typeName);
                return 2;
            }

            var chart = new Chart();
            chart.Width = 800;
            chart.Height = 600;
            chart.ChartAreas.Add("Default");

            // Activator needs a public parameterless constructor, and the cast throws
            // InvalidCastException if the class does not implement IChartType.
            var chartType = (IChartType)Activator.CreateInstance(type);
            var custom = chartType as ICustomChartType;
            if (custom != null)
            {
                custom.RegisterCustomChartType(chart);
            }
            else
            {
                var registry = (ChartTypeRegistry)chart.GetService(typeof(ChartTypeRegistry));
                registry.Register(chartType.Name, type);
            }

            var seriesByName = new Dictionary<string, Series>();
            foreach (string line in File.ReadAllLines(args[1]))
            {
                // A comma always starts a new field because there is no quoting. Blank lines and
                // lines with fewer than three fields (name, X, one Y) are skipped without a
                // message.
                string[] fields = line.Split(',');
                if (line.Trim().Length == 0 || fields.Length < 3)
                {
                    continue;
                }

                string name = fields[0].Trim();
                Series series;
                // Only the first line with a new name creates the series; later lines with that
                // name just add points.
                if (!seriesByName.TryGetValue(name, out series))
                {
                    series = chart.Series.Add(name);
                    series.ChartType = chartType.Name;
                    // Arguments after the three fixed ones are attributes. One without '=' or
                    // starting with '=' (eq is 0) is ignored, and the value keeps everything after
                    // the first '=', so a=b=c sets a to "b=c".
                    for (int i = 3; i < args.Length; i++)
                    {
                        int eq = args[i].IndexOf('=');
                        if (eq > 0)
                        {
                            series[args[i].Substring(0, eq)] = args[i].Substring(eq + 1);
                        }
                    }
                    seriesByName.Add(name, series);
                }

                string label = null;
                var ys = new List<double>();
                // Each numeric field from the third on is a Y value, and a non-number is accepted
                // only as the last field, where it becomes the label: "S1,2,3.5,4,peak" gives X 2,
                // Y 3.5 and 4 and label peak, while "S1,2,x,4" throws.
                for (int i = 2; i < fields.Length; i++)
                {
                    double y;
                    if (double.TryParse(fields[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                    {
                        ys.Add(y);
                    }
                    else if (i == fields.Length - 1)
                    {
                        label = fields[i].Trim();
                    }
                    else
                    {
                        throw new FormatException("not a number: " + fields[i] + " in line: " + line);
                    }
                }
                // "S1,2,peak" passes the field-count check but holds only a label, so it is
                // rejected here.
                if (ys.Count == 0)
                {
                    throw new FormatException("no Y value in line: " + line);
                }

                // This is set again for each line, so the last line of a series decides the value.
                series.YValuesPerPoint = ys.Count;
                var p = new DataPoint(series);
                // X uses double.Parse, unlike the Y fields, so a non-numeric X throws
                // FormatException instead of being taken as a label.
                p.XValue = double.Parse(fields[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
                p.YValues = ys.ToArray();
                if (label != null)
                {
                    p.Label = label;
                }
                series.Points.Add(p);
            }

            // File.Create overwrites an existing file, and the using closes the stream once the
            // image is written.
            using (var fs = File.Create(args[2]))
            {
                chart.SaveAsImage(fs, ChartImageFormat.Png);
            }
            return 0;
        }
    }
}
