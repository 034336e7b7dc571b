/*
 * Wraps a designer component as a combo box entry. The entry's text is the component's site name,
 * then three spaces, then its display type name, and entries sort by site name.
 */
using DevExpress.XtraPrinting.Native;
using System;
using System.ComponentModel;
using System.Collections;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public class ComponentComboBoxItem : IComparable {
		public string Name {
			get {
				// A component with no site gets an empty name, so its entry shows only the type
				// name and sorts before named ones.
				if(Component.Site == null)
					return string.Empty;
				return Component.Site.Name;
			}
		}
		public string DisplayTypeName {
			get { return DisplayTypeNameHelper.GetDisplayTypeName(this.Component.GetType()); }
		}
		public string DisplayText { get { return ToString(); } }
		public IComponent Component { get; private set; }
		public ComponentComboBoxItem(IComponent comp) {
			this.Component = comp;
		}
		public override string ToString() {
			return Name + "   " + DisplayTypeName;
		}
		int IComparable.CompareTo(object obj) {
			var item = obj as ComponentComboBoxItem;
			if(item == null)
				return obj == null ? 1 : Comparer.Default.Compare(Name, obj.ToString());
			return Comparer.Default.Compare(Name, item.Name);
		}
	}
}
