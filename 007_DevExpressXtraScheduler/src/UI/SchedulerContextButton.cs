/*
 * Scheduler versions of a check button and a plain context button. Each one lets the base class
 * build its view info, wraps it in a SchedulerContextItemViewInfo and exposes the wrapper through
 * an explicit IContextItemViewInfoProvider implementation. The wrapper is null until
 * CreateViewInfo has run, and each call replaces it with one built around the newest view info.
 * The plain button starts aligned to the far side.
 */
#region Using Directives

using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraScheduler.Native;

#endregion

namespace DevExpress.XtraScheduler.UI {
	public class SchedulerCheckContextButton : CheckContextButton, IContextItemViewInfoProvider {
		SchedulerContextItemViewInfo schedulerContextItemViewInfo;
		#region IContextItemViewInfoProvider Members
		SchedulerContextItemViewInfo IContextItemViewInfoProvider.SchedulerContextItemViewInfo { get { return schedulerContextItemViewInfo; } }
		#endregion
		protected override ContextItemViewInfo CreateViewInfo(ContextItemCollectionViewInfo collectionViewInfo) {
			ContextItemViewInfo viewInfo = base.CreateViewInfo(collectionViewInfo);
			// The wrapper is built from the base result, so it always refers to the view info just
			// returned.
			schedulerContextItemViewInfo = new SchedulerContextItemViewInfo(viewInfo);
			return viewInfo;
		}
	}
	public class SchedulerContextButton : ContextButton, IContextItemViewInfoProvider {
		SchedulerContextItemViewInfo schedulerContextItemViewInfo;
		/// <summary>
		/// This matches the value set in the constructor, so the designer treats Far as the
		/// unchanged default.
		/// </summary>
		[DefaultValue(ContextItemAlignment.Far)]
		public override ContextItemAlignment Alignment {
			get { return base.Alignment; }
			set { base.Alignment = value; }
		}
		public SchedulerContextButton(){
			Alignment = ContextItemAlignment.Far;
		}
		#region IContextItemViewInfoProvider Members
		SchedulerContextItemViewInfo IContextItemViewInfoProvider.SchedulerContextItemViewInfo { get { return schedulerContextItemViewInfo; } }
		#endregion
		protected override ContextItemViewInfo CreateViewInfo(ContextItemCollectionViewInfo collectionViewInfo) {
			ContextItemViewInfo viewInfo = base.CreateViewInfo(collectionViewInfo);
			schedulerContextItemViewInfo = new SchedulerContextItemViewInfo(viewInfo);
			return viewInfo;
		}
	}
}
