/*
 * Supplies the report gallery tree with a custom state for pressed nodes, while every other state
 * comes from the base handler.
 */
namespace DevExpress.XtraReports.Design.ReportGallery {
	using DevExpress.XtraReports.UserDesigner;
	using DevExpress.XtraTreeList.Handler;
	using DevExpress.XtraTreeList;

	class GalleryTreeListHandler : TreeListHandler {
		public GalleryTreeListHandler(XRDesignReportGallery treeList)
			: base(treeList) {
		}
		protected override TreeListControlState CreateState(TreeListState state) {
			if(state == TreeListState.NodePressed)
				return new GalleryNodePassedState(this);
			return base.CreateState(state);
		}
		/// <summary>
		/// Adds only a typed Gallery accessor to the base pressed-node behavior.
		/// </summary>
		class GalleryNodePassedState : NodePressedState {
			XRDesignReportGallery Gallery { get { return (XRDesignReportGallery)TreeList; } }
			public GalleryNodePassedState(GalleryTreeListHandler handler)
				: base(handler) {
			}
		}
	}
}
