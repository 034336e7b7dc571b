/*
 * Documentation view initialized from a DataPair; it raises DataMemberInserting with event args
 * that describe a data member.
 */
using DevExpress.Data.Browsing;
using System;

namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
    public interface IReportsExpressionDocumentationControlView {
        event EventHandler<DataMemberInsertingEventArgs> DataMemberInserting;

        void Initialize(DataPair dataPair);
    }
}
