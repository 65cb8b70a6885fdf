/*
 * Defines an internal exception type that carries only a message string.
 */
namespace DataPointComparers
{
    internal class ExtensionException : System.Exception
    {
        public ExtensionException(string msg) : base(msg) {}
    }
}
