/*
 * Null-tolerant conversions: ToStringEx gives "" for null, and ToIntEx gives 0 for null, empty,
 * non-numeric or out-of-range text, for example "12a" → 0 and "42" → 42.
 */
namespace MILELOR.Utility
{
    public static class UtilityHandler
    {
        public static string ToStringEx(this object obj)
        {
            return obj == null ? string.Empty : obj.ToString();
        }

        public static int ToIntEx(string text)
        {
            int n;
            return int.TryParse(text, out n) ? n : 0;
        }
    }
}
