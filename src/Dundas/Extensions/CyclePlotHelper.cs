using System;
using System.Collections.Generic;
using System.Linq;
using Dundas.Charting.WinControl;
using System.Drawing;

namespace Dundas.Extensions
{
	/// <summary>
	/// Builds the cycle series and cycle mean series; within each period the points of all series
	/// sit side by side, with the mean drawn over them as a step.
	/// </summary>
	public class CyclePlotHelper
	{
		/// <summary>
		/// Create Cycle Plot
		/// </summary>
		/// <param name="chart">Chart</param>
		/// <param name="cyclePlotBase">Axis scale that will be used during calculations</param>
		/// <param name="cycleSeries">Reference of the Cycle Series. Can be null.</param>
		/// <param name="cycleMeanSeries">Reference of the Cycle Mean Series. Can be null.</param>
		public static void CreateCyclePlot(Chart chart, string seriesNames, CyclePlotBase cyclePlotBase, ref Series cycleSeries, ref Series cycleMeanSeries)
		{
			//Validate chart
			if (chart == null)
			{
				throw new ArgumentNullException("chart");
			}
			//Validate series names
			if (seriesNames == null || seriesNames == String.Empty)
			{
				throw new ArgumentNullException("seriesNames can not be an empty string!");
			}

			// Empty entries between commas are dropped; names are trimmed of whitespace in the
			// next overload.
			string[] seriesNamesArray = seriesNames.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

			CreateCyclePlot(chart,seriesNamesArray, cyclePlotBase, ref cycleSeries, ref cycleMeanSeries);
		}

		/// <summary>
		/// Create Cycle Plot
		/// </summary>
		/// <param name="chart">Chart</param>
		/// <param name="cyclePlotBase">Axis scale that will be used during calculations</param>
		/// <param name="cycleSeries">Reference of the Cycle Series. Can be null.</param>
		/// <param name="cycleMeanSeries">Reference of the Cycle Mean Series. Can be null.</param>
		public static void CreateCyclePlot(Chart chart, string[] seriesNames, CyclePlotBase cyclePlotBase, ref Series cycleSeries, ref Series cycleMeanSeries)
		{
			//Validate chart
			if (chart == null)
			{
				throw new ArgumentNullException("chart");
			}
			//Validate series names
			if (seriesNames == null || seriesNames.Length == 0)
			{
				throw new ArgumentNullException("seriesNames has no items!");
			}
			//Get Series from the chart
			List<Series> seriesList = new List<Series>();
			for (int i = 0; i < seriesNames.Length; i++)
			{
				// An empty char array makes TrimStart and TrimEnd strip whitespace.
				seriesNames[i] = seriesNames[i].TrimEnd(new char[0]).TrimStart(new char[0]);
				if (seriesNames[i] != String.Empty)
				{
					seriesList.Add(chart.Series[seriesNames[i]]);
				}
			}

			CreateCyclePlot(chart, seriesList, cyclePlotBase, ref cycleSeries, ref cycleMeanSeries);
		}

		/// <summary>
		/// Create Cycle Plot
		/// </summary>
		/// <param name="chart">Chart</param>
		/// <param name="cyclePlotBase">Axis scale that will be used during calculations</param>
		/// <param name="cycleSeries">Reference of the Cycle Series. Can be null.</param>
		/// <param name="cycleMeanSeries">Reference of the Cycle Mean Series. Can be null.</param>
		public static void CreateCyclePlot(Chart chart, Series series, CyclePlotBase cyclePlotBase, ref Series cycleSeries, ref Series cycleMeanSeries)
		{
			//Validate chart
			if (chart == null)
			{
				throw new ArgumentNullException("chart");
			}
			//Validate series name
			if (series == null)
			{
				throw new ArgumentNullException("series");
			}
			List<Series> seriesList = new List<Series>();
			seriesList.Add(series);

			CreateCyclePlot(chart, seriesList, cyclePlotBase, ref cycleSeries, ref cycleMeanSeries);
		}

		/// <summary>
		/// Create Cycle Plot
		/// </summary>
		/// <param name="chart">Chart</param>
		/// <param name="seriesList">List of series that will be displayed in the cycle plot</param>
		/// <param name="cyclePlotBase">Axis scale that will be used during calculations</param>
		/// <param name="cycleSeries">Reference of the Cycle Series. Can be null.</param>
		/// <param name="cycleMeanSeries">Reference of the Cycle Mean Series. Can be null.</param>
		private static void CreateCyclePlot(Chart chart, List<Series> seriesList, CyclePlotBase cyclePlotBase, ref Series cycleSeries, ref Series cycleMeanSeries)
		{
			//Validate points
			foreach (Series series in seriesList)
			{
				// Every series is compared with the first, so all must share the point count and
				// the X values index by index.
				if (seriesList[0].Points.Count != series.Points.Count)
				{
					throw new ArgumentException("All specified series must all have the same number of points.");
				}
				for (int i = 0; i < seriesList[0].Points.Count; i++)
				{
					if (seriesList[0].Points[i].XValue != series.Points[i].XValue)
					{
						throw new ArgumentException("All specified series must all have the same XValues.");
					}
				}
			}

			//Get cycle series from the chart
			if (cycleSeries == null)
			{
				cycleSeries = new Series("Cycle");
			}
			// Passed-in series are reused and emptied, so repeated calls replace the points rather
			// than append to them.
			cycleSeries.Points.Clear();
			cycleSeries.Type = SeriesChartType.Line;

			//Get cycle mean series from the chart
			if (cycleMeanSeries == null)
			{
				cycleMeanSeries = new Series("Cycle Mean");
			}
			cycleMeanSeries.Points.Clear();
			cycleMeanSeries.Type = SeriesChartType.Line;


			//Do calculations for every data point based on calculation method
			for (int i = 0; i < seriesList[0].Points.Count; i++)
			{
				double sum = 0;
				int validValuesCount = 0;

				for (int z = 0; z < seriesList.Count; z++)
				{
					DataPoint originalPoint = seriesList[z].Points[i];

					//Create new data point
					double xValue = (seriesList[0].Points[i].XValue == 0 ? (i + 1) : seriesList[0].Points[i].XValue);
					DataPoint point = new DataPoint(xValue, originalPoint.YValues[0]);
					// Empty source points stay empty and are left out of the mean.
					point.Empty = originalPoint.Empty;

					//For empty datapoints shoud remain empty
					if (originalPoint.Empty)
					{
						//Make it transparent
						point.Color = Color.Transparent;
					}
					//Recalculate some statistic properties
					else
					{
						sum += originalPoint.YValues[0];
						validValuesCount++;
					}

					//Add data point to the original series
					cycleSeries.Points.Add(point);
				}

				// A period with no valid values gets mean 0, and its mean points are marked empty
				// below.
				double yMeanValue = (validValuesCount == 0 ? 0 : (sum / validValuesCount));

				//Add mean series points
				for (int z = 0; z < seriesList.Count; z++)
				{
					//Create new data point
					double xValue = (seriesList[0].Points[i].XValue == 0 ? (i + 1) : seriesList[0].Points[i].XValue);
					DataPoint point = new DataPoint(xValue, yMeanValue);
					
					//Make it transparent if all values are emty
					if (validValuesCount == 0)
					{
						point.Empty = true;
						point.Color = Color.Transparent;
					}

					//Add data point to the original series
					cycleMeanSeries.Points.Add(point);
				}

				//Add one empty point to the each series
				if (i + 1 != seriesList[0].Points.Count)
				{
					double xValue = (seriesList[0].Points[i].XValue == 0 ? (i + 1) : seriesList[0].Points[i].XValue);
					DataPoint emptyPoint = new DataPoint(xValue, 0);
					emptyPoint.Empty = true;
					emptyPoint["_MarkPoint"] = "true";
					emptyPoint.MarkerStyle = MarkerStyle.None;
					emptyPoint.MarkerColor = Color.Transparent;
					emptyPoint.Color = Color.Transparent;

					cycleSeries.Points.Add(emptyPoint);
					// The same DataPoint object is added to both series.
					cycleMeanSeries.Points.Add(emptyPoint);
				}
			}

			//Check if there is at least one valid XValue, 
			//otherwise set it automaticaly based on point index in the series.
			bool allXValuesZeros = true;
			foreach (DataPoint point in seriesList[0].Points)
			{
				if (point.XValue != 0)
				{
					allXValuesZeros = false;
					break;
				}
			}

			//Alocated space between data points
			if (allXValuesZeros)
			{
				if (cyclePlotBase == CyclePlotBase.DayBase)
				{
					cycleSeries.XValueType = ChartValueTypes.Double;
					cycleMeanSeries.XValueType = ChartValueTypes.Double;

					// With 3 series the divider is 0.25 and the first X is 0.75, so the points
					// step 0.75, 1.0, 1.25, with the separator at 1.5.
					double divider = (float)1 / (seriesList.Count + 1);
					double xValue = (float)(seriesList.Count + 1) / 2 * divider + divider;
					for (int i = 0; i < cycleSeries.Points.Count; i++)
					{
						cycleSeries.Points[i].XValue = xValue;
						cycleMeanSeries.Points[i].XValue = xValue;
						xValue += divider;
					}
					return;
				}

				cycleSeries.XValueType = ChartValueTypes.DateTime;
				cycleMeanSeries.XValueType = ChartValueTypes.DateTime;

				// Periods are read as month numbers counted from the start date; each month is
				// split into equal day steps, one per point slot.
				DateTime startTime = new DateTime(1900, 1, 1);
				double dayDivider = (float)1 / (seriesList.Count + 1);

				double currentPeriodX = double.NaN;
				DateTime oleTime = DateTime.Now;
				for (int i = 0; i < cycleSeries.Points.Count; i++)
				{
					// The day step is computed per month only when there is more than one period;
					// otherwise 1/(count + 1) of a day is used from the current time.
					if (cycleSeries.Points.Count > seriesList.Count + 1)
					{
						//Reacalculate divider based on the first empty point
						if (cycleSeries.Points[i].XValue != currentPeriodX)
						{
							//Calculate number of days in the month
							DateTime currentTime = startTime.AddMonths((int)cycleSeries.Points[i].XValue);
							double totalDaysInMonth = currentTime.Subtract(startTime.AddMonths((int)cycleSeries.Points[i].XValue - 1)).TotalDays;

							dayDivider = (totalDaysInMonth / (seriesList.Count + 1));

							// Centres the points of the period on the start of its month.
							oleTime = startTime.AddMonths((int)cycleSeries.Points[i].XValue - 1).AddDays((-dayDivider * (seriesList.Count) / 2) + dayDivider / 2);

							currentPeriodX = cycleSeries.Points[i].XValue;
						}

					}


					cycleSeries.Points[i].XValue = oleTime.ToOADate();
					cycleMeanSeries.Points[i].XValue = oleTime.ToOADate();
					//Go to the next data point
					oleTime = oleTime.AddDays(dayDivider);
				}
			}
			//Equel data point width
			else
			{
				cycleSeries.XValueType = ChartValueTypes.DateTime;
				cycleMeanSeries.XValueType = ChartValueTypes.DateTime;

				if (cyclePlotBase == CyclePlotBase.DayBase)
				{
					double divider = (float)1 / (seriesList.Count + 1);
					double xValue = cycleSeries.Points[0].XValue;

					//Allows oversampling
					if (cycleSeries.Points.Count > seriesList.Count + 1)
					{
						// The distance between the first points of two periods, split into count +
						// 1 slots, gives the step.
						divider = (cycleSeries.Points[seriesList.Count + 1].XValue - cycleSeries.Points[0].XValue) / (seriesList.Count + 1);
						xValue = cycleSeries.Points[0].XValue - (((seriesList.Count + 1) / 2f) * divider - divider);
					}

					for (int i = 0; i < cycleSeries.Points.Count; i++)
					{
						cycleSeries.Points[i].XValue = xValue;
						cycleMeanSeries.Points[i].XValue = xValue;
						xValue += divider;
					}
					return;
				}

				//Convert month in OADate
				DateTime time = DateTime.FromOADate(cycleSeries.Points[0].XValue);
				// X values taken as OADates are moved to the first day of their month before the
				// month spacing is computed.
				if (time.Day != 1)
				{
					for (int i = 0; i < cycleSeries.Points.Count; i++)
					{
						time = DateTime.FromOADate(cycleSeries.Points[i].XValue);
						time = time.AddDays(-time.Day + 1);
						cycleSeries.Points[i].XValue = time.ToOADate();
						cycleMeanSeries.Points[i].XValue = time.ToOADate();
					}
				}

				double dayDivider = (float)1 / (seriesList.Count + 1);
				double oleXValue = cycleSeries.Points[0].XValue;
				double currentPeriodX = double.NaN;

				for (int i = 0; i < cycleSeries.Points.Count; i++)
				{
					if (cycleSeries.Points.Count > seriesList.Count + 1)
					{
						//Reacalculate divider based on the first empty point
						if (cycleSeries.Points[i].XValue != currentPeriodX)
						{
							// The step uses the gap between the first two periods for every month,
							// taken before any point has moved, so periods are assumed to be evenly spaced.
							if (double.IsNaN(currentPeriodX))
							{
								dayDivider = (cycleSeries.Points[seriesList.Count + 1].XValue - cycleSeries.Points[0].XValue) / (seriesList.Count + 1);
							}
							oleXValue = cycleSeries.Points[i].XValue - (((seriesList.Count + 1) / 2f) * dayDivider - dayDivider);

							currentPeriodX = cycleSeries.Points[i].XValue;
						}
					}

					cycleSeries.Points[i].XValue = oleXValue;
					cycleMeanSeries.Points[i].XValue = oleXValue;
					oleXValue += dayDivider;
				}
			}
		}

	}
}
