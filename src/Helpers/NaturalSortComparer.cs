/*
 * String comparer for natural ordering, where digit runs compare as numbers. For example, "file9"
 * sorts before "file10". Spaces are stripped before comparing. Each string is split into text and
 * number parts once, then cached per instance. A flag reverses the order, and Dispose drops the
 * cache, after which the instance must not be used.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
namespace ZendaLio.Web.Hopscotch.Helpers
{
    public class NaturalSortComparer<T> : IComparer<string>, IDisposable
    {
        private bool isAscending;
        /// <summary>
        /// Cache from an original string to its split parts. It grows with every distinct string
        /// compared.
        /// </summary>
        private Dictionary<String, String[]> table = new Dictionary<string, string[]>();

        public NaturalSortComparer(bool inAscendingOrder = true)
        {
            this.isAscending = inAscendingOrder;
        }

        int IComparer<string>.Compare(string x, string y)
        {
            if (x == y)
                return 0;

            string[] x1, y1;
            if (!table.TryGetValue(x, out x1))
            {
                // The captured group keeps the digit runs in the result. For example, "file10"
                // splits to ["file", "10", ""] and "file9" to ["file", "9", ""].
                x1 = Regex.Split(x.Replace(" ", ""), "([0-9]+)");
                table.Add(x, x1);
            }
            if (!table.TryGetValue(y, out y1))
            {
                y1 = Regex.Split(y.Replace(" ", ""), "([0-9]+)");
                table.Add(y, y1);
            }

            int returnVal;

            // Compares part by part, and the first differing pair decides. In the example above,
            // "10" and "9" both parse, and 10 > 9 gives a positive result.
            for (int i = 0; i < x1.Length && i < y1.Length; i++)
            {
                if (x1[i] != y1[i])
                {
                    returnVal = PartCompare(x1[i], y1[i]);
                    return isAscending ? returnVal : -returnVal;
                }
            }
            // When all shared parts are equal, the string with fewer parts sorts first.
            if (y1.Length > x1.Length)
            {
                returnVal = -1;
            }
            else if (x1.Length > y1.Length)
            {
                returnVal = 1;
            }
            else
            {
                returnVal = 0;
            }
            return isAscending ? returnVal : -returnVal;
        }

        private static int PartCompare(string left, string right)
        {
            int x, y;
            // Text parts, and digit runs too long for int (for example "10000000000"), fall back
            // to culture-sensitive string comparison.
            if (!int.TryParse(left, out x))
                return left.CompareTo(right);

            if (!int.TryParse(right, out y))
                return left.CompareTo(right);

            return x.CompareTo(y);
        }

        public void Dispose()
        {
            table.Clear();
            table = null;
        }
    }
}
