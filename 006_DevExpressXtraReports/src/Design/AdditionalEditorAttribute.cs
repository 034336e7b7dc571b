/*
 * Attaches extra UITypeEditor types to any member, several per member since AllowMultiple is set.
 * The constructor throws ArgumentException for any type not assignable to UITypeEditor, and
 * equality compares only EditorType.
 */
using System;
using System.Drawing.Design;

namespace DevExpress.XtraReports.Design {
	[AttributeUsage(AttributeTargets.All, Inherited = true,
		AllowMultiple = true)]
	public sealed class AdditionalEditorAttribute : Attribute {
		public Type EditorType { get; private set; }
		public AdditionalEditorAttribute(Type type) {
			if(!typeof(UITypeEditor).IsAssignableFrom(type))
				throw new ArgumentException();
			EditorType = type;
		}
		public override bool Equals(object obj) {
			var attribute = obj as AdditionalEditorAttribute;
			return attribute != null && attribute.EditorType == EditorType;
		}
		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}
}
