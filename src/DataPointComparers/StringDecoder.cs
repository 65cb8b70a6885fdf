namespace DataPointComparers
{
    /// <summary>
    /// Stands behind the strings the code hides (attribute names, type names, messages). The
    /// hidden strings stay hidden: Decode returns its argument unchanged, so a caller gets back
    /// the same literal it passed, and attributes are set and read under that literal.
    /// </summary>
    public static class StringDecoder
    {
        public static string Decode(string text)
        {
            return text;
        }
    }
}
