/*
 * Wraps a vertical-grid property control and remembers which rows were expanded, so that state can
 * outlast a change of the grid's rows. SaveItemState records each expanded editor row as the
 * sequence of field names leading to it from the root. RestoreItemState walks the current rows and
 * expands those whose path was recorded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraReports.UserDesigner.Native;

namespace DevExpress.XtraReports.UserDesigner {
	public class PropertyGridService : IPropertyGridService {
		DevExpress.XtraVerticalGrid.PropertyGridControl propGrid;
		public DevExpress.XtraVerticalGrid.PropertyGridControl PropertyGrid { 
			get { return propGrid; }
		}
		#region IPropertyGridService Members
		bool IPropertyGridService.ContainsFocus {
			get { return propGrid.ContainsFocus; }
		}
		object IPropertyGridService.SelectedObject {
			get { return propGrid.SelectedObject; }
			set { propGrid.SelectedObject = value; }
		}
		#endregion
		HashSet<MultiKey> expandedRows = new HashSet<MultiKey>();
		public PropertyGridService(DevExpress.XtraVerticalGrid.PropertyGridControl propGrid) {
			this.propGrid = propGrid;
		}
		void IPropertyGridService.SaveItemState() {
			expandedRows.Clear();
			StoreExpandedRows(propGrid.Rows, new List<string>());
		}
		void IPropertyGridService.RestoreItemState() {
			if(expandedRows.Count == 0)
				return;
			try {
				propGrid.BeginUpdate();
				RestoreExpandedRows(propGrid.Rows, new List<string>());
			}
			finally {
				propGrid.EndUpdate();
			}
		}
		static bool TryGetFieldName(BaseRow row, out string name) {
			if(!string.IsNullOrEmpty(row.Properties.FieldName)) {
				name = row.Properties.FieldName;
				return true;
			} else {
				name = string.Empty;
				return false;
			}
		}
		/// <summary>
		/// Rows that are not named editor rows add nothing to the path, but their children are
		/// still scanned. An expanded row A holding an expanded row B yields the keys {A} and {A,
		/// B}. The shared path list is copied into each key and trimmed after recursion, so
		/// siblings start again from the parent path.
		/// </summary>
		void StoreExpandedRows(IEnumerable<BaseRow> rows, List<string> path) {
			foreach(BaseRow row in rows) {
				if(!row.Expanded)
					continue;
				string fieldName;
				if(row is EditorRow && TryGetFieldName(row, out fieldName)) {
					path.Add(fieldName);
					expandedRows.Add(new MultiKey(path.ToArray()));
					StoreExpandedRows(row.ChildRows, path);
					path.RemoveAt(path.Count - 1);
				} else
					StoreExpandedRows(row.ChildRows, path);
			}
		}
		void RestoreExpandedRows(IEnumerable<BaseRow> rows, List<string> path) {
			foreach(BaseRow row in rows) {
				string fieldName;
				if(row is EditorRow && TryGetFieldName(row, out fieldName)) {
					path.Add(fieldName);
					// Children are visited only under a restored row. Rows that were not recorded
					// keep their current state and are never collapsed.
					if(expandedRows.Contains(new MultiKey(path.ToArray()))) {
						row.Expanded = true;
						RestoreExpandedRows(row.ChildRows, path);
					}
					path.RemoveAt(path.Count - 1);
				} else
					RestoreExpandedRows(row.ChildRows, path);
			}
		}
	}
}
