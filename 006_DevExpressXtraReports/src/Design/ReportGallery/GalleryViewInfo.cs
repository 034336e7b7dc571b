/*
 * Changes tree layout so that only nodes whose data record is a container GalleryItem get state
 * and select image bounds. All other nodes skip the base calculation, so no image area is laid out
 * for them.
 */
namespace DevExpress.XtraReports.Design.ReportGallery {
	using System.Drawing;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.ViewInfo;
	using DevExpress.XtraReports.ReportGallery;
	using DevExpress.XtraTreeList.Nodes;

	class GalleryViewInfo : TreeListViewInfo {
		public GalleryViewInfo(TreeList treeList)
			: base(treeList) {
		}
		protected override void CalcStateImageBounds(RowInfo rInfo, Rectangle indentBounds) {
			if(NodeHasImage(rInfo.Node))
				base.CalcStateImageBounds(rInfo, indentBounds);
		}
		protected override void CalcSelectImageBounds(RowInfo rInfo, Rectangle indentBounds) {
			if(NodeHasImage(rInfo.Node))
				base.CalcSelectImageBounds(rInfo, indentBounds);
		}
		bool NodeHasImage(TreeListNode node) {
			GalleryItem item = (GalleryItem)TreeList.GetDataRecordByNode(node);
			return item != null && item.IsContainer;
		}
	}
}
