/*
 * Defines the exception thrown when two series cannot be combined into a paired bar layout.
 */
using System;

namespace DataPointComparers
{
    class ChartLayoutException : Exception
    {
        public ChartLayoutException(string msg)
            : base(msg)
        {
        }
    }
}
