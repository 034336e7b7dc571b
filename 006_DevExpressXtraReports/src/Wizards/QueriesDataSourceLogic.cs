/*
 * Lets the user tick report queries in a tree list bound to MasterDetailQueryModel records,
 * optionally allowing only one ticked query at a time. The constructor hooks three tree events,
 * and Initialize rebinds the tree and sets the single-selection flag. A click toggles a node and
 * then takes the node's final state from its query model. That change is reported through the
 * callback, and in single mode every other checked root node is then cleared and reported too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.Wizards.Presenters;
using DevExpress.XtraReports.Wizards.Presenters.Native;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraReports.Wizards {
    class QueriesDataSourceLogic {
        readonly TreeList treeList;
        readonly Action<FieldEventArgs> queryCheckedChanged;
        bool singleDataMemberOnly;

        public QueriesDataSourceLogic(TreeList treeList, Action<FieldEventArgs> queryCheckedChanged) {
            this.treeList = treeList;
            this.queryCheckedChanged = queryCheckedChanged;
            this.treeList.BeforeCheckNode += OnBeforeCheckNode;
            this.treeList.AfterCheckNode += OnAfterCheckNode;
            this.treeList.CustomDrawNodeCheckBox += OnCustomDrawNodeCheckBox;
        }

        public void Initialize(IEnumerable<MasterDetailQueryModel> queryModel, bool singleDataMemberOnly) {
            treeList.Nodes.Clear();
            treeList.DataSource = queryModel;
            this.singleDataMemberOnly = singleDataMemberOnly;
        }

        internal void SelectNode(MasterDetailQueryModel query) {
            TreeListNode node = treeList.FindNode(node1 => treeList.GetDataRecordByNode(node1) == query);
            if(node != null) {
                treeList.SetFocusedNode(node);
            }
        }

        /// <summary>
        /// For parent nodes whose query is not a collection, setting Handled skips the default
        /// painting, so no checkbox is shown.
        /// </summary>
        void OnCustomDrawNodeCheckBox(object sender, CustomDrawNodeCheckBoxEventArgs e) {
            if(!e.Node.HasChildren) return;
            var query = (MasterDetailQueryModel)treeList.GetDataRecordByNode(e.Node);
            if(query != null) {
                e.Handled = !query.IsCollection;
            }
        }

        /// <summary>
        /// Flips the node between checked and unchecked, so a node in the indeterminate state
        /// becomes unchecked on click.
        /// </summary>
        void OnBeforeCheckNode(object sender, CheckNodeEventArgs e) {
            e.State = e.PrevState != CheckState.Unchecked ? CheckState.Unchecked : CheckState.Checked;
        }

        /// <summary>
        /// The query model's CheckState is authoritative, so the node shows the model's state
        /// rather than the toggled one. Without a callback, nothing is reported and
        /// single-selection is not enforced.
        /// </summary>
        void OnAfterCheckNode(object sender, NodeEventArgs e) {
            var query = (MasterDetailQueryModel)treeList.GetDataRecordByNode(e.Node);
            if (queryCheckedChanged != null) {
                queryCheckedChanged(new FieldEventArgs(query));
            }
            e.Node.CheckState = CheckStateConverter.FromNullableBool(query.CheckState);
            if (queryCheckedChanged != null) {
                if (singleDataMemberOnly) {
                    UncheckNodes(e.Node);
                }
            }
        }

        /// <summary>
        /// Runs only when the clicked node ended up checked. Only root nodes are scanned. The
        /// ToArray snapshot keeps the query stable while states change.
        /// </summary>
        void UncheckNodes(TreeListNode currentNode) {
            if(currentNode.CheckState == CheckState.Checked) {
                var nodes = treeList.Nodes.Where(x => x.CheckState == CheckState.Checked && x != currentNode).ToArray();
                foreach(var treeListNode in nodes) {
                    var mdqm = (MasterDetailQueryModel)treeList.GetDataRecordByNode(treeListNode);
                    treeListNode.CheckState = CheckState.Unchecked;
                    queryCheckedChanged(new FieldEventArgs(mdqm));
                }
            }
        }
    }
}
