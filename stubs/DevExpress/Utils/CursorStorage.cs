// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The application-wide cursor, set for a long operation and put back afterwards.
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public static class CursorStorage
    {
        static readonly Stack<Cursor> saved = new Stack<Cursor>();
        public static void SetCursor(Cursor cursor)
        {
            saved.Push(Cursor.Current);
            Cursor.Current = cursor;
        }
        public static void RestoreCursor()
        {
            Cursor.Current = saved.Count > 0 ? saved.Pop() : Cursors.Default;
        }
    }
}
