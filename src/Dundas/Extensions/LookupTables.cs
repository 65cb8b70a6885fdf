using System.Collections.Generic;

namespace Dundas.Extensions
{
    /// <summary>
    /// Lookup tables shared by the chart types.
    /// </summary>
    internal static class LookupTables
    {
        /// <summary>
        /// Index of each label style name; null until Scorecard fills it on first use.
        /// </summary>
        internal static Dictionary<string, int> LabelStyleIndex;
    }
}
