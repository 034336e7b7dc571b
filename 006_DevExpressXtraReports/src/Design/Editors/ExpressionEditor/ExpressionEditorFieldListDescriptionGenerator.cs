/*
 * Builds the description text for a field-list tree node. Only leaf nodes that stand for data
 * members get a description, and the actual text comes from the core generator.
 */
namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
	using DevExpress.XtraReports.Native;
	using DevExpress.XtraReports.Native.ExpressionEditor;
	using DevExpress.XtraTreeList.Nodes;

	static class ExpressionEditorFieldListDescriptionGenerator {
		public static string GenerateDescription(TreeListNode node) {
            DataMemberListNodeBase memberNode = node as DataMemberListNodeBase;
            // Non-member nodes, nodes with children and nodes that are not data-member nodes all
            // yield an empty string rather than null.
            if(memberNode == null || memberNode.HasChildren || !memberNode.IsDataMemberNode)
                return string.Empty;
            return ExpressionEditorFieldListDescriptionGeneratorCore.GenerateDescription(memberNode.Property);
		}
	}
}
