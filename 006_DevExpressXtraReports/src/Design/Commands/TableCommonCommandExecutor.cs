/*
 * Carries out the general table commands of the designer: deleting whole tables, widening the
 * selection to its tables, rows or columns, and breaking tables up into separate controls.
 * ExecCommand dispatches on the command ID. Each handler reads the current selection and maps
 * every selected item to the table, rows or column cells it belongs to. It then either replaces
 * the selection with that set or acts on it. Deletion works by selecting the tables and invoking
 * the standard Delete command, and conversion runs inside one designer transaction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Design;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Serialization;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Commands {
    class TableCommonCommandExecutor : CommandExecutorBase {
        public TableCommonCommandExecutor(IDesignerHost host)
            : base(host) {
        }

        /// <summary>
        /// Command IDs not matched here are ignored.
        /// </summary>
        public override void ExecCommand(CommandID cmdID) {
            if(cmdID == TableCommands.DeleteTable) {
                DeleteTable();
            } else if(cmdID == TableCommands.SelectTable) {
                SelectTable();
            } else if(cmdID == TableCommands.SelectRow) {
                SelectRow();
            } else if(cmdID == TableCommands.SelectColumn) {
                SelectColumn();
            } else if(cmdID == TableCommands.ConvertToLabels) {
                ConvertToLabels();
            }
        }

        void DeleteTable() {
            List<XRTable> tables = new List<XRTable>();
            // Selected components that belong to no table are skipped.
            foreach(object component in selectionServ.GetSelectedComponents()) {
                XRTable table = TableHelper.GetTable(component);
                if (table != null) {
                    tables.Add(table);
                }
            }
            tables = tables.Distinct().ToList();
            // Nothing is deleted unless the lock service allows deleting the whole list of tables.
            if (LockService.GetInstance(designerHost).CanDeleteComponents(tables)) {
                IMenuCommandServiceEx commandService = designerHost.GetService<IMenuCommandService, IMenuCommandServiceEx>();

                // The selection is replaced with the tables first because the global Delete
                // command acts on whatever is selected.
                selectionServ.SetSelectedComponents(tables, SelectionTypes.Replace);
                commandService.GlobalInvoke(StandardCommands.Delete);
            }
        }

        void SelectTable() {
            // The HashSet keeps each table once when several of its cells or rows were selected.
            var tables = new HashSet<XRTable>();
            foreach(object component in selectionServ.GetSelectedComponents()) {
                XRTable table = TableHelper.GetTable(component);
                if (table != null) {
                    tables.Add(table);
                }
            }
            // The selection is replaced even when the set is empty.
            selectionServ.SetSelectedComponents(tables.ToArray(), SelectionTypes.Replace);
        }

        /// <summary>
        /// Cells contribute their row, rows contribute themselves and tables contribute all of
        /// their rows; any other component adds nothing.
        /// </summary>
        void SelectRow() {
            var rows = new HashSet<XRTableRow>();
            foreach(var component in selectionServ.GetSelectedComponents()) {
                if(component is XRTableCell) {
                    var cell = (XRTableCell)component;
                    // A cell without a row adds nothing.
                    if(cell.Row != null)
                        rows.Add(cell.Row);
                    continue;
                }
                if(component is XRTableRow) {
                    rows.Add((XRTableRow)component);
                    continue;
                }
                if(component is XRTable) {
                    foreach(XRTableRow row in ((XRTable)component).Rows) {
                        rows.Add(row);
                    }
                    continue;
                }
            }
            selectionServ.SetSelectedComponents(rows.ToArray(), SelectionTypes.Replace);
        }

        /// <summary>
        /// Each cell's designer supplies the cells of its column. The list keeps first-seen order
        /// and skips repeats, so selecting two cells of one column yields that column once.
        /// </summary>
        void SelectColumn() {
            var controls = selectionServ.GetSelectedComponents().OfType<XRControl>();
            var columns = new List<XRTableCell>();
            foreach(XRTableCell cell in TableHelper.CollectTableCells(controls)) {
                var designer = (XRTableCellDesigner)designerHost.GetDesigner(cell);
                var columnCells = designer.GetColumnCells(cell);
                foreach(var column in columnCells) {
                    if(!columns.Contains(column))
                        columns.Add(column);
                }
            }
            
            selectionServ.SetSelectedComponents(
                            columns.ToArray(),
                            SelectionTypes.Replace);
        }        

        /// <summary>
        /// Each table reached through the selection is converted only once, even when several of
        /// its parts were selected. All conversions share one transaction named by text, so they
        /// form a single step.
        /// </summary>
        void ConvertToLabels() {
            string text = "Convert To Labels";
            DesignerTransaction t = designerHost.CreateTransaction(text);
            try {
                ICollection selection = selectionServ.GetSelectedComponents();
                List<XRTable> convertedTables = new List<XRTable>();
                foreach(object item in selection) {
                    var table = TableHelper.GetTable(item);
                    if(table != null && !convertedTables.Contains(table)) {
                        table.ConvertToControls();
                        convertedTables.Add(table);
                    }
                }
            } finally {
                // Commit sits in finally, so it runs even when a conversion throws.
                t.Commit();
            }
        }
    }
}
