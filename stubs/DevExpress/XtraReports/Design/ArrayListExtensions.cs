// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// TrueForAll on an ArrayList, as List<T> has it.
using System;
using System.Collections;

namespace DevExpress.XtraReports.Design
{
    public static class ArrayListExtensions
    {
        public static bool TrueForAll(this ArrayList list, Predicate<object> match)
        {
            foreach (object item in list) if (!match(item)) return false;
            return true;
        }
    }
}
