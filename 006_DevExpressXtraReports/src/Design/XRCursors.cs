/*
 * Loads six coloured cursors from embedded .cur resources, resolved relative to LocalResFinder's
 * type. The loads happen once, while the class's static fields are initialized, and the read-only
 * properties always hand back those same shared Cursor instances.
 */
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design {
    public static class XRCursors {
		/// <summary>
		/// All six loads run together the first time any member of the class is touched. An
		/// exception from any one of them surfaces as a TypeInitializationException on that first
		/// access.
		/// </summary>
		static Cursor rightArrow = ResLoaderBase.LoadColoredCursor("Images.Cursors.RightArrow.cur", typeof(LocalResFinder));
		static Cursor leftArrow = ResLoaderBase.LoadColoredCursor("Images.Cursors.LeftArrow.cur", typeof(LocalResFinder));
		static Cursor upArrow = ResLoaderBase.LoadColoredCursor("Images.Cursors.UpArrow.cur", typeof(LocalResFinder));
		static Cursor downArrow = ResLoaderBase.LoadColoredCursor("Images.Cursors.DownArrow.cur", typeof(LocalResFinder));
		static Cursor canAssignBindingCursor = ResLoaderBase.LoadColoredCursor("Images.Cursors.CanAssignBinding.cur", typeof(LocalResFinder));
		static Cursor canAssignFormattingComponentCursor = ResLoaderBase.LoadColoredCursor("Images.Cursors.CanAssignFormattingComponent.cur", typeof(LocalResFinder));

        /// <summary>
        /// Every caller receives the same instance, so a caller must not dispose it.
        /// </summary>
        public static Cursor RightArrow { get { return rightArrow; } }
        public static Cursor LeftArrow { get { return leftArrow; } }
        public static Cursor UpArrow { get { return upArrow; } }
        public static Cursor DownArrow { get { return downArrow; } }
        public static Cursor CanAssignBindingCursor { get { return canAssignBindingCursor; } }
        public static Cursor CanAssignFormattingComponentCursor { get { return canAssignFormattingComponentCursor; } }
	}
}
