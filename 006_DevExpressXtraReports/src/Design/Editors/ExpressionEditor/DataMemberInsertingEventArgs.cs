/*
 * Carries a data member path for a data-member-inserting event, along with a flag that is fixed
 * when the object is constructed.
 */
namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
	using System;

	public class DataMemberInsertingEventArgs : EventArgs {
		public string DataMember { get; set; }
		public bool IsHandler { get; private set; }
		public DataMemberInsertingEventArgs(string dataMember, bool isHandler) {
			DataMember = dataMember;
			IsHandler = isHandler;
		}
	}
}
