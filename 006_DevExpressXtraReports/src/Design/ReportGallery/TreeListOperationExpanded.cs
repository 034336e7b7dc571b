/*
 * Collects, as strings, the key-field values of expanded nodes that have children. A node whose
 * key value is null raises InvalidOperationException.
 */
namespace DevExpress.XtraReports.Design.ReportGallery {
	using System;
	using System.Collections.Generic;
	using DevExpress.XtraTreeList.Nodes.Operations;

	class TreeListOperationExpanded : TreeListOperation {
		public List<String> Values { get; private set; }
		public TreeListOperationExpanded() {
			Values = new List<string>();
		}
		public override void Execute(DevExpress.XtraTreeList.Nodes.TreeListNode node) {
			if(node.HasChildren && node.Expanded) {
				var value = (string)node.GetValue(node.TreeList.KeyFieldName);
				if(value == null)
					throw new InvalidOperationException();
				Values.Add(value);
			}
		}
	}
}
