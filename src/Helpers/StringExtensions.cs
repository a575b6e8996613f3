/*
 * Case-controllable substring test. It returns false for a null or empty source, and otherwise
 * uses IndexOf with the given comparison.
 */
using System;

namespace ZendaLio.Web.Hopscotch.Helpers
{
    public static class StringExtensions
    {
        public static bool Contains(this string source, string toCheck, StringComparison comp)
        {
            if (string.IsNullOrEmpty(source)) return false;
            return source.IndexOf(toCheck, comp) >= 0;
        }
    }
}
