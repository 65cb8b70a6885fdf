/*
 * Orders chart data points by their first Y value, largest first, for sorting through the
 * non-generic IComparer interface.
 */
using System.Collections;
using Dundas.Charting.WinControl;

namespace DataPointComparers
{
    internal class PrimaryValueComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            if (((DataPoint)x).YValues[0] < ((DataPoint)y).YValues[0])
            {
                // A smaller x sorts after y, which gives the descending order.
                return 1;
            }

            if (((DataPoint)x).YValues[0] > ((DataPoint)y).YValues[0])
            {
                return -1;
            }

            return 0;
        }
    }
}
