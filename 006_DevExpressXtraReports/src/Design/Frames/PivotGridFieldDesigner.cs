/*
 * Lists pivot data-source fields by their localized captions while keeping their real names.
 * GetDataFieldList builds the FieldInfo array that GetFieldName later reads by index, so the list
 * must be built before names resolve through it.
 */
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraPivotGrid.Design.Frames;
namespace DevExpress.XtraReports.Design.Frames {
	class FieldInfo {
		public string Name { get; private set; }
		public string DisplayName { get; private set; }
		public FieldInfo(string name, string displayName) {
			Name = name;
			DisplayName = displayName;
		}
		/// <summary>
		/// List controls show this caption rather than the field name.
		/// </summary>
		public override string ToString() {
			return this.DisplayName;
		}
	}
	public class PivotGridFieldDesigner : FieldDesigner {
		FieldInfo[] fieldInfos;
		protected override string GroupControlColumnsText { get { return DevExpress.XtraReports.Design.DesignSR.PivotGridFrame_Fields_ColumnsText; } }
		protected override string DescriptionText {
			get {
				if(!VisibleList) return DevExpress.XtraReports.Design.DesignSR.PivotGridFrame_Fields_DescriptionText1;
				// The second description sentence is added only while the list is visible.
				return DevExpress.XtraReports.Design.DesignSR.PivotGridFrame_Fields_DescriptionText1 + " " + DevExpress.XtraReports.Design.DesignSR.PivotGridFrame_Fields_DescriptionText2;
			}
		}
		protected override string GetFieldName(int index) {
			// fieldInfos is null until GetDataFieldList has run, and indexes past its end go to
			// the base lookup.
			if(fieldInfos != null && index < fieldInfos.Length) {
				return fieldInfos[index].Name;
			}
			return base.GetFieldName(index);
		}
		protected override ICollection GetDataFieldList() {
			string[] fields = GetFieldListCore();
			// When no fields are returned, fieldInfos keeps its previous contents.
			if(fields == null) return null;
			fieldInfos = new FieldInfo[fields.Length];
			// Captions come from the pivot data source's schema, which the code reaches through
			// the grid's data view info.
			IPivotGridDataSource dataSource = ((PivotGridData)((IPivotGridViewInfoDataOwner)PivotGrid).DataViewInfo).PivotDataSource;
			for(int i = 0; i < fieldInfos.Length; i++)
				fieldInfos[i] = new FieldInfo(fields[i], dataSource.Schema.GetLocalizedFieldCaption(fields[i]));
			return fieldInfos;
		}
	}
}
