using System;
using System.Collections.Generic;
using System.Linq;
using Dundas.Charting.WinControl;
using System.Drawing;

namespace Dundas.Extensions
{
	/// <summary>
	/// Static helpers reorder, trim and align the series of a stacked chart; only the alignment
	/// state (isForcedAligned) lives on the instance.
	/// </summary>
	public class StackedChartHelper
	{
		/// <summary>
		/// Custom attribute marking a series as aligned and each padding point added by
		/// AlignSeries, so UnAlignSeries can find the padding again.
		/// </summary>
		public const string ALIGNATTRIBUTE = "Aligned";
		bool isForcedAligned = false;

		public bool forcedAligned
		{
			get { return isForcedAligned; }
		}

		public StackedChartHelper()
		{
		}

		/// <summary>
		/// Creates the data series for a pareto histogram
		/// </summary>
		/// <param name="chartObj"></param>
		public static void CreatePareto(Chart chartObj)
		{
			// CreateSumSeries also reorders every chart series in place, so callers see the bars
			// sorted from largest to smallest total.
			Series sortedSeries = CreateSumSeries(chartObj);

			Series pareto = CreateParetoSeries(chartObj, sortedSeries);
			chartObj.Series.Add(pareto);
		}

		/// <summary>
		/// Creates the data series for a pareto histogram only taking into account a certain number of data points (given as a parameter)
		/// </summary>
		/// <param name="chartObj"></param>
		/// <param name="top"></param>
		public static void CreatePareto(Chart chartObj, int top)
		{
			//Sort the created series
			Series sortedSeries = CreateSumSeries(chartObj);
			
			//Remove all data points after the specified number
			RemovePoints(chartObj, top);

			//Remove all data points after the specified number
			RemovePoints(sortedSeries, top);

			//Create a pareto
			Series pareto = CreateParetoSeries(chartObj, sortedSeries);

			chartObj.Series.Add(pareto);
			// NaN resets the X axis maximum so the axis rescales to the remaining points.
			chartObj.ChartAreas[0].AxisX.Maximum = double.NaN;
		}

		public bool IsAligned(Chart chart)
		{
			if (chart.Series.Count <= 1)
			{
				return true;
			}

			Series firstSeries = chart.Series[0];

			foreach (Series series in chart.Series)
			{
				if (series.Points.Count != firstSeries.Points.Count)
				{
					return false;
				}

				// A series marked by AlignSeries counts as aligned without comparing labels, and
				// the remaining series are not checked.
				if (series[ALIGNATTRIBUTE] != null)
				{
					isForcedAligned = true;
					return true;
				}

				for (int i = 0; i < firstSeries.Points.Count; i++)
				{
					// Points must match by both axis label and X value at each index for the
					// series to count as aligned.
					if (!firstSeries.Points[i].AxisLabel.Equals(series.Points[i].AxisLabel))
					{
						return false;
					}
					else if (firstSeries.Points[i].XValue != series.Points[i].XValue)
					{
						return false;
					}
				}
			}
			return true;
		}

		//This order is different then the order function in the Data Manipulator. This one will also prioritize the axis label
		//Will also re-align data points if needed
		public static void OrderSeries(Chart chartObj, PointsSortOrder order)
		{
			// Working series whose points carry their original index in the "X" attribute, so the
			// sorted order can be mapped back to the real series.
			Series sortedSeries = new Series();

			int j = 0;

			//Create a Series with sum y-values
			foreach (DataPoint dummyPoint in chartObj.Series[0].Points)
			{
				// Assumes every series has at least as many points as the first series, otherwise
				// indexing fails.
				sortedSeries.Points.AddXY(j, 0);
				sortedSeries.Points[sortedSeries.Points.Count - 1]["X"] = j.ToString();
				j++;
			}
			//Adds the y-values of the different series to the newly created series
			foreach (Series s in chartObj.Series)
			{
				int i = 0;
				foreach (DataPoint dp in s.Points)
				{
					sortedSeries.Points[i].YValues[0] += dp.YValues[0];
					i++;
				}
				i = 0;
			}
			//Sorting the created series
			chartObj.DataManipulator.Sort(order, sortedSeries);

			//Order the real series according to the sorted series
			//Create an array containing the correct indices
			int[] origIDs = new int[sortedSeries.Points.Count];
			for (int i = 0; i < sortedSeries.Points.Count; i++)
			{
				// origIDs[k] is the original index of the point now at position k; for totals {5,
				// 9, 2} sorted descending this gives {1, 0, 2}.
				origIDs[i] = Convert.ToInt32(sortedSeries.Points[i]["X"]);
			}
			//Order the real series according to the array containing the correct indices
			foreach (Series s in chartObj.Series)
			{
				double[] yvalues = new double[s.Points.Count];
				String[] axislabel = new String[s.Points.Count];
				for (int k = 0; k < s.Points.Count; k++)
				{
					// Values are copied into buffers first because writing in place would
					// overwrite points still to be read.
					yvalues[k] = s.Points[origIDs[k]].YValues[0];
					axislabel[k] = s.Points[origIDs[k]].AxisLabel;
				}
				for (int k = 0; k < s.Points.Count; k++)
				{
					s.Points[k].YValues[0] = yvalues[k];
					s.Points[k].AxisLabel = axislabel[k];
				}
			}
		}

		//Turns all empty data points into data points with a zero value
		public static void RemoveEmptyDataPoints(Chart Chart1)
		{
			foreach (Series s in Chart1.Series)
			{
				// Empty points keep their position and become zero values, so index-based summing
				// stays aligned.
				for (int j = s.Points.Count - 1; j >= 0; j--)
				{
					DataPoint dp = s.Points[j];
					if (dp.Empty)
					{
						dp.Empty = false;
						dp.YValues[0] = 0;
					}
				}
			}
		}

		//Sets the XValue of all data points to zero
		public static void RemoveXValues(Chart Chart1)
		{
			foreach (Series s in Chart1.Series)
			{
				foreach (DataPoint dp in s.Points)
				{
					dp.XValue = 0;
				}
			}
		}

		//Clears the AxisLabel of all data points
		public static void RemoveAxisLabels(Chart Chart1)
		{
			foreach (Series s in Chart1.Series)
			{
				foreach (DataPoint dp in s.Points)
				{
					dp.AxisLabel = "";
				}
			}
		}

		//Removes all points after 'top'
		public static void RemovePoints(Chart chartObj, int top)
		{
			foreach (Series s in chartObj.Series)
			{
				for (int i = top; i < s.Points.Count; i++)
				{
					// Removes everything from index 'top' in one call; the loop condition then
					// fails, so the loop body runs at most once.
					s.Points.RemoveRange(top, s.Points.Count - top);
				}
			}
		}

		public void AlignSeries(Chart chart)
		{
			List<UniqueDataPoint> listDataPoint = new List<UniqueDataPoint>();

			//Create a List with data points
			foreach (Series series in chart.Series)
			{
				foreach (DataPoint point in series.Points)
				{
					UniqueDataPoint uniqueDataPoint = new UniqueDataPoint();
					uniqueDataPoint.XVal = point.XValue;
					uniqueDataPoint.YVals = (double[])point.YValues.Clone();
					uniqueDataPoint.AxisLabel = point.AxisLabel;

					// Equality is by axis label, or by X value when the label is empty, so points
					// sharing a label across series are listed once.
					if (!listDataPoint.Contains(uniqueDataPoint))
					{
						listDataPoint.Add(uniqueDataPoint);
					}
				}
			}
			// Sorts by label, or by X value when there is no label; the order gives the slots
			// every aligned series will share.
			listDataPoint.Sort();

			//Create Empty data points and replace the value from the empty data points with real data points if any
			foreach (Series series in chart.Series)
			{
				// Each series gets its own padding points with zero Y at every slot; real points
				// below replace the matching slots.
				List<DataPoint> points = CreateEmptyDataPoints(listDataPoint);

				foreach (DataPoint point in series.Points)
				{
					UniqueDataPoint uniqueDataPoint = new UniqueDataPoint();
					uniqueDataPoint.AxisLabel = point.AxisLabel;
					uniqueDataPoint.XVal = point.XValue;
					uniqueDataPoint.YVals = (double[])point.YValues.Clone();

					if (listDataPoint.Contains(uniqueDataPoint))
					{
						int index = listDataPoint.IndexOf(uniqueDataPoint);
						// Clears the marker on the real point so UnAlignSeries keeps it.
						point[ALIGNATTRIBUTE] = null;
						// Cloned because the original point is about to be cleared out of the
						// series.
						points[index] = point.Clone();
					}
				}
				//At this point the aligned series is created.
				series.Points.Clear();
				foreach (DataPoint point in points)
				{
					series.Points.Add(point);
				}
				series[ALIGNATTRIBUTE] = ALIGNATTRIBUTE;
			}
			this.isForcedAligned = true;
		}

		public void UnAlignSeries(Chart chart)
		{
			//Remove all data-points that have the ALIGNATTRIBUTE from the Series
			foreach (Series series in chart.Series)
			{
				// The index advances only when nothing is removed, since RemoveAt shifts the later
				// points down.
				for (int i = 0; i < series.Points.Count; )
				{
					DataPoint point = series.Points[i];
					if (point[ALIGNATTRIBUTE] != null)
					{
						series.Points.RemoveAt(i);
					}
					else
					{
						i++;
					}
				}
				series[ALIGNATTRIBUTE] = null;
			}
			this.isForcedAligned = false;
		}

		//This method will create empty data points, using the information from the UniqueDataPoint object
		//This information is either the XValues or the AxislabelValues
		private static List<DataPoint> CreateEmptyDataPoints(List<UniqueDataPoint> listDataPoint)
		{
			List<DataPoint> points = new List<DataPoint>();
			foreach (UniqueDataPoint uniqueDataPoint in listDataPoint)
			{
				DataPoint point = new DataPoint();
				point.AxisLabel = uniqueDataPoint.AxisLabel;
				point.XValue = uniqueDataPoint.XVal;
				point.YValues = (double[])uniqueDataPoint.YVals.Clone();
				point.YValues[0] = 0;
				point[ALIGNATTRIBUTE] = ALIGNATTRIBUTE;

				points.Add(point);
			}

			return points;
		}

		//Creates a standard series with the sum of all Y-Values
		private static Series CreateSumSeries(Chart chart)
		{
			Series sortedSeries = new Series();

			int j = 0;

			//Create a Series with sum y-values
			foreach (DataPoint dummyPoint in chart.Series[0].Points)
			{
				sortedSeries.Points.AddXY(j, 0);
				// The "X" attribute keeps the original index through the sort.
				sortedSeries.Points[sortedSeries.Points.Count - 1]["X"] = j.ToString();
				j++;
			}
			//Adds the y-values of the different series to the newly created series
			foreach (Series s in chart.Series)
			{
				int i = 0;
				foreach (DataPoint dp in s.Points)
				{
					sortedSeries.Points[i].YValues[0] += dp.YValues[0];
					i++;
				}
				i = 0;
			}

			//Sort the series where it needs to be sorted, from higher to lower
			chart.DataManipulator.Sort(PointsSortOrder.Descending, sortedSeries);

			//Create an array containing the correct indices
			int[] origIDs = new int[sortedSeries.Points.Count];
			for (int i = 0; i < sortedSeries.Points.Count; i++)
			{
				origIDs[i] = Convert.ToInt32(sortedSeries.Points[i]["X"]);
			}

			//Order the real series according to the array containing the correct indices
			foreach (Series s in chart.Series)
			{
				double[] yvalues = new double[s.Points.Count];
				String[] axislabel = new String[s.Points.Count];
				for (int k = 0; k < s.Points.Count; k++)
				{
					yvalues[k] = s.Points[origIDs[k]].YValues[0];
					axislabel[k] = s.Points[origIDs[k]].AxisLabel;
				}
				for (int k = 0; k < s.Points.Count; k++)
				{
					s.Points[k].YValues[0] = yvalues[k];
					s.Points[k].AxisLabel = axislabel[k];
				}
			}

			return sortedSeries;
		}

		//Removes all data points after 'start'
		private static void RemovePoints(Series s, int start)
		{
			for (int i = start; i < s.Points.Count; i++)
			{
				s.Points.RemoveRange(start, s.Points.Count - start);
			}
		}

		//Create a Pareto series from an already sorted series 
		private static Series CreateParetoSeries(Chart chartObj, Series sortedSeries)
		{
			// Sum of all Y values over all series; the Pareto percentages are shares of this
			// total.
			double total = 0;

			//Calculate the total sum of the points
			foreach (Series s in chartObj.Series)
			{
				foreach (DataPoint dp in s.Points)
				{
					total += dp.YValues[0];
				}
			}

			//Changing the yAxis to a fixed scale
			chartObj.ChartAreas[0].AxisY2.Maximum = total;

			// Creating secondary Y axis pareto line
			//The secondary Y axis shows the values in percentage
			//The maximum value of the secodary Y axis will be 100 percent

			Series pareto = new Series();

			pareto.Type = SeriesChartType.Line;
			pareto.BorderWidth = 3;
			pareto.YAxisType = Dundas.Charting.WinControl.AxisType.Secondary;

			// The cumulative line ends at 100 percent, so the secondary axis is capped at 100 and
			// the earlier value assigned to it is replaced.
			chartObj.ChartAreas[0].AxisY2.Maximum = 100;
			chartObj.ChartAreas[0].AxisY2.LabelStyle.Format = "###.##";
			chartObj.ChartAreas[0].AxisX.LabelStyle.ShowEndLabels = false;

			//Calculates the percentages for the pareto PointsSortOrder
			double yValue = 0;
			foreach (DataPoint dp in sortedSeries.Points)
			{
				// Running share in percent; for totals {6, 3, 1} this gives 60, 90, 100. A total
				// of zero gives NaN values.
				yValue += dp.YValues[0] / total * 100;
				pareto.Points.Add(Math.Round(yValue, 2));
			}

			pareto.Name = "Pareto";
			pareto.MarkerStyle = MarkerStyle.Circle;
			pareto.MarkerColor = Color.Black;
			pareto.LabelFormat = "###.#";
			pareto.ShowLabelAsValue = true;

			return pareto;
		}
	}

	/// <summary>
	/// Key for alignment: points are equal when their axis labels match, or when their X values
	/// match if the label is empty.
	/// </summary>
	public class UniqueDataPoint : IComparable
	{
		public double[] YVals;
		public double XVal;
		public string AxisLabel;

		public int CompareTo(object obj)
		{
			if (obj is UniqueDataPoint)
			{
				UniqueDataPoint other = obj as UniqueDataPoint;
				if (AxisLabel != null && AxisLabel.Length > 0)
				{
					return AxisLabel.CompareTo(other.AxisLabel);
				}
				return XVal.CompareTo(other.XVal);
			}
			return -1;
		}

		public override bool Equals(object obj)
		{
			if (obj is UniqueDataPoint)
			{
				UniqueDataPoint other = obj as UniqueDataPoint;
				if (AxisLabel != null && AxisLabel.Length > 0)
				{
					return AxisLabel.Equals(other.AxisLabel);
				}
				return XVal.Equals(other.XVal);
			}
			return false;
		}

		public override int GetHashCode()
		{
			// Only Equals and CompareTo are used by the List methods here; the hash is not
			// consistent with Equals.
			return base.GetHashCode();
		}
	}
}
