/*
 * Lets a plain list of group field names be edited with the standard collection editor. EditValue
 * wraps each name in a SummaryGroupField stub inside a GroupFieldCollection and hands the stubs to
 * the base editor. It then rewrites the original list in place from the returned stubs. The
 * collection gives every inserted stub the data container being edited, so the stub's field-name
 * editor can reach that container's data source and data member.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using DevExpress.Utils.UI;
using DevExpress.XtraReports.Native;
namespace DevExpress.XtraReports.Design {
	public class SummaryFieldGroupFieldCollectionEditor : CollectionEditor {
		public SummaryFieldGroupFieldCollectionEditor(System.Type type)
			: base(type) {
		}
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value) {
			IDataContainer dataContainer = (IDataContainer)context.Instance;
			IList<string> groupFields = (IList<string>)value;
			ICollection<SummaryGroupField> stubs = ConvertToStubs(groupFields, dataContainer);
			// The collection returned by the base editor, not the one passed in, is what gets
			// copied back.
			stubs = (ICollection<SummaryGroupField>)base.EditValue(context, provider, stubs);
			UpdateGroupFields(groupFields, stubs);
			// The same list instance is returned, now changed in place, rather than a new list.
			return groupFields;
		}
		private ICollection<SummaryGroupField> ConvertToStubs(IList<string> groupFields, IDataContainer dataContainer) {
			ICollection<SummaryGroupField> result = new GroupFieldCollection(dataContainer);
			foreach (string fieldName in groupFields)
				result.Add(new SummaryGroupField() { FieldName = fieldName });
			return result;
		}
		private void UpdateGroupFields(IList<string> groupFields, ICollection<SummaryGroupField> stubs) {
			// The list is cleared first and refilled in stub order; stubs with null or empty names
			// are dropped, so editing A, "", B yields A, B.
			groupFields.Clear();
			foreach (SummaryGroupField stub in stubs) {
				if (!string.IsNullOrEmpty(stub.FieldName))
					groupFields.Add(stub.FieldName);
			}
		}
		protected override CollectionEditorFormBase CreateCollectionForm(IServiceProvider serviceProvider) {
			return new GroupFieldCollectionEditorForm(serviceProvider, this);
		}
		protected override string GetItemName(object item, int index) {
			string itemName = base.GetItemName(item, index);
			SummaryGroupField summaryGroupField = item as SummaryGroupField;
			// With a field name set, the entry reads as the base item name, a dash and the field
			// name; without one, only the base name is shown.
			if (summaryGroupField != null && !string.IsNullOrEmpty(summaryGroupField.FieldName))
				return string.Format("{0} - {1}", itemName, summaryGroupField.FieldName);
			return itemName;
		}
		protected override System.Type CreateCollectionItemType() {
			// Items added in the form are created as SummaryGroupField stubs.
			return typeof(SummaryGroupField);
		}
		/// <summary>
		/// Stub that carries one field name and forwards effective data source and DataMember
		/// lookups to the container it was given.
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(DevExpress.Utils.Design.LocalizableExpandableObjectTypeConverter))]
		[System.ComponentModel.DXDisplayName(typeof(DevExpress.XtraReports.ResFinder), "DevExpress.XtraReports.UI.GroupField")]
		class SummaryGroupField : IDataContainer {
			IDataContainer dataContainer;
			[System.ComponentModel.DXDisplayName(typeof(DevExpress.XtraReports.ResFinder), "DevExpress.XtraReports.UI.GroupField.FieldName")]
			[System.ComponentModel.Editor(typeof(DataContainerFieldNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
			[System.ComponentModel.TypeConverter(typeof(FieldNameConverter))]
			public string FieldName { get; set; }
			/// <summary>
			/// Called by GroupFieldCollection on insert; until then there is no container to
			/// forward to.
			/// </summary>
			internal void SetDataContainer(IDataContainer dataContainer) {
				this.dataContainer = dataContainer;
			}
			#region IDataContainer Members
			object DevExpress.Data.IDataContainerBase2.GetEffectiveDataSource() {
				return ((DevExpress.Data.IDataContainerBase2)dataContainer).GetEffectiveDataSource();
			}
			string DevExpress.Data.IDataContainerBase2.GetEffectiveDataMember() {
				throw new System.NotImplementedException();
			}
			string DevExpress.Data.IDataContainerBase.DataMember {
				get {
					return ((DevExpress.Data.IDataContainerBase)dataContainer).DataMember;
				}
				set {
					throw new System.NotImplementedException();
				}
			}
			object IDataContainer.DataAdapter {
				get {
					throw new System.NotImplementedException();
				}
				set {
					throw new System.NotImplementedException();
				}
			}
			object IDataContainer.GetSerializableDataSource() {
				throw new System.NotImplementedException();
			}
			object DevExpress.Data.IDataContainerBase.DataSource {
				get {
					throw new System.NotImplementedException();
				}
				set {
					throw new System.NotImplementedException();
				}
			}
			#endregion
		}
		class GroupFieldCollection : System.Collections.ObjectModel.Collection<SummaryGroupField> {
			IDataContainer dataContainer;
			public GroupFieldCollection(IDataContainer dataContainer) {
				this.dataContainer = dataContainer;
			}
			/// <summary>
			/// Setting the container here covers both Add and Insert, since Collection&lt;T&gt;
			/// sends both through InsertItem.
			/// </summary>
			protected override void InsertItem(int index, SummaryGroupField item) {
				item.SetDataContainer(dataContainer);
				base.InsertItem(index, item);
			}
		}
	}
}
