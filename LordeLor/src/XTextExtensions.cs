/*
 * Collapses each run of spaces, tabs, carriage returns and newlines into a single space, then
 * trims both ends.
 */
using System.Text.RegularExpressions;

namespace LordeLor
{
    public static class XTextExtensions
    {
        public static string NormalizedValue(this System.Xml.Linq.XText instance)
            => Regex.Replace(instance.Value, "( |\\t|\\r|\\n)+", " ").Trim();
    }
    
}
