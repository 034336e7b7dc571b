/*
 * Represents one script event as a combo box entry, shown by its event name. Under non-English UI
 * cultures the entry also shows a default suffix taken from the report's scripts. Equality,
 * hashing and ordering all use the event name alone, so the suffix never affects matching.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Collections;
using System.Threading;

namespace DevExpress.XtraReports.UserDesigner.Native
{
	public class ScriptsComboBoxItem : IComparable {
		public static ScriptsComboBoxItem Create(XRScriptsBase scripts, string eventName) {
			ScriptsComboBoxItem item = new ScriptsComboBoxItem();
			item.EventName = eventName;
			var uiCulture = Thread.CurrentThread.CurrentUICulture;
			// Example: for de-DE neither the culture nor its parent de is en, so the suffix is
			// fetched; for en-US the parent matches, and the entry shows only the event name.
			if(uiCulture.IetfLanguageTag != "en" && (uiCulture.Parent == null || uiCulture.Parent.IetfLanguageTag != "en"))
				item.DefaultSuffix = scripts.GetDefaultSuffix(eventName);
			return item;
		}
		public string EventName { get; set; }
		public string DefaultSuffix { get; set; }
		public override string ToString() {
			return string.IsNullOrEmpty(DefaultSuffix) ? EventName : string.Format("{0}   ({1})", EventName, DefaultSuffix);
		}
		public override bool Equals(object obj) {
			return CompareTo(obj) == 0;
		}
		public override int GetHashCode() {
			return EventName == null? 0: EventName.GetHashCode();
		}
		public int CompareTo(object obj) {
			var item = obj as ScriptsComboBoxItem;
			if(item == null)
				return -1;
			return Comparer.Default.Compare(this.EventName, item.EventName);
		}
	}
}
