// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Reading the path of a single file dragged from the shell.
using System.Windows.Forms;

namespace DevExpress.Data.IO
{
    public static class DropFileExtensions
    {
        /// <summary>The path when the drag data holds exactly one file.</summary>
        public static bool TryGetDropFilePath(this IDataObject data, out string path)
        {
            path = null;
            if (data == null || !data.GetDataPresent(DataFormats.FileDrop)) return false;
            var files = data.GetData(DataFormats.FileDrop) as string[];
            if (files == null || files.Length != 1) return false;
            path = files[0];
            return true;
        }
    }
}
