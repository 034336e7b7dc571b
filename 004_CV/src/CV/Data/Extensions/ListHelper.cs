/*
 * List extension that checks whether a string occurs in a List<string>, optionally comparing
 * ordinally without regard to case.
 */
using System;
using System.Collections.Generic;

namespace CV.Data.Extensions
{
    public static class ListHelper
    {
        public static bool Contains(this List<string> list, string value, bool ignoreCase = false)
        {
            return ignoreCase ? list.FindIndex(x => x.Equals(value, StringComparison.OrdinalIgnoreCase)) != -1 : list.FindIndex(x => x.Equals(value)) != -1;
        }
    }
}
