/*
 * Orders chart data points by their second Y value, largest first, so each point needs at least
 * two Y values.
 */
using System.Collections;
using Dundas.Charting.WinControl;

namespace DataPointComparers
{
    internal class SecondaryValueComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            if (((DataPoint)x).YValues[1] < ((DataPoint)y).YValues[1])
            {
                // A smaller x sorts after y; equal values return 0.
                return 1;
            }

            if (((DataPoint)x).YValues[1] > ((DataPoint)y).YValues[1])
            {
                return -1;
            }

            return 0;
        }
    }
}
