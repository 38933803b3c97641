/*
 * Prefix and suffix checks on strings using ordinal comparison, ignoring culture rules.
 */
namespace GARTEBEX.Core
{
    public static class StringExtensions
    {
        public static bool StartsWithSafe(this string a, string b) => a.StartsWith(b, System.StringComparison.Ordinal);

        public static bool EndsWithSafe(this string a, string b) => a.EndsWith(b, System.StringComparison.Ordinal);
    }
}
