using System.Collections.Generic;

namespace Brarovo.Common.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// The strings with the separator between them; an empty sequence gives an empty string.
        /// </summary>
        public static string Join(this IEnumerable<string> values, string separator)
        {
            return string.Join(separator, values);
        }
    }
}
