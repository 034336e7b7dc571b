/*
 * Design-time support for vertical bands: every vertical band in a report is kept at one height,
 * and all of them are expanded or collapsed together. Each band's designer owns a nested
 * synchronizer that listens for component changes. A height or size change on its band opens a
 * transaction. When the change completes, the synchronizer writes the validated height into every
 * vertical band through that band's own synchronizer, which flags itself so the written change is
 * not passed on again. A band moved to a new parent takes the tallest height among the other
 * bands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.Native.Data;
using DevExpress.XtraReports.Printing;
using DevExpress.Data.Utils;
using System.ComponentModel.Design.Serialization;
using DevExpress.XtraReports.Serialization;
using System.Collections;
using DevExpress.Utils.About;
namespace DevExpress.XtraReports.Design {
	public class VerticalBandDesigner : BandDesigner, IDesignFrame {
		class HeightSynchronizer : IDisposable {
			VerticalBandDesigner designer;
			/// <summary>
			/// Opened in OnComponentChanging and committed in OnComponentChanged, so the user's
			/// edit and every synchronized edit form one undo step; non-null means a change is
			/// pending.
			/// </summary>
			DesignerTransaction transaction;
			/// <summary>
			/// Set while a height is being written into this band by any synchronizer, so the
			/// change events that follow are ignored rather than spread again across bands.
			/// </summary>
			bool inHeightSynchronization;
			IComponentChangeService changeService;
			VerticalBand verticalBand;
			/// <summary>
			/// During undo every handler returns early, leaving each band's recorded height to be
			/// restored as it was.
			/// </summary>
			bool UndoInProgress {
				get {
					IUndoServiceBase undoService = designer.DesignerHost.GetService<IUndoServiceBase>();
					return undoService != null && undoService.UndoInProgress;
				}
			}
			VerticalBand Band {
				get {
					if(verticalBand == null)
						verticalBand = (VerticalBand)designer.Component;
					return verticalBand;
				}
			}
			/// <summary>
			/// Without a designer or change service nothing is subscribed, and verticalBand stays
			/// null, so Dispose then has nothing to detach.
			/// </summary>
			public HeightSynchronizer(VerticalBandDesigner verticalBandDesigner) {
				if(verticalBandDesigner == null)
					return;
				this.designer = verticalBandDesigner;
				changeService = designer.GetService<IComponentChangeService>();
				if(changeService == null)
					return;
				Band.ParentChangedInternal += OnParentChanged;
				changeService.ComponentChanging += OnComponentChanging;
				changeService.ComponentChanged += OnComponentChanged;
			}
			public void Dispose() {
				if(changeService != null) {
					changeService.ComponentChanging -= OnComponentChanging;
					changeService.ComponentChanged -= OnComponentChanged;
				}
				if(verticalBand != null)
					verticalBand.ParentChangedInternal -= OnParentChanged;
			}
			void OnParentChanged(object sender, ChangeEventArgs e) {
				if(Band.Parent == null || UndoInProgress)
					return;
				// The band's own height is left out; for example, with other bands at 50 and 80 it
				// becomes 80, and with no other bands it keeps its height.
				IEnumerable<VerticalBand> bands = this.Band.Report.VerticalBands.Where(b => b != Band);
				if(bands.Any()) {
					float height = bands.Max(b => b.HeightF);
					AssignHeightWithSynchronizationSuspended(Band, height);
				}
			}
			void OnComponentChanging(object sender, ComponentChangingEventArgs e) {
				if(e.Component != Band || UndoInProgress)
					return;
				// A written change or an already open transaction must not start a second
				// transaction.
				if(inHeightSynchronization || transaction != null)
					return;
				if(e.Member == null || Band.Report == null)
					return;
				if(Band.Suspended)
					return;
				// Only members that can alter height start the grouped edit.
				if(e.Member.Name == "HeightF" || e.Member.Name == "SizeF")
					transaction = designer.DesignerHost.CreateTransaction("Set band height");
			}
			void OnComponentChanged(object sender, ComponentChangedEventArgs e) {
				if(e.Component != Band || UndoInProgress)
					return;
				if(inHeightSynchronization)
					return;
				if(e.Member == null || Band.Report == null)
					return;
				if(Band.Suspended)
					return;
				float newHeight;
				float oldHeight;
				if(e.Member.Name == "HeightF") {
					oldHeight = (float)e.OldValue;
					newHeight = (float)e.NewValue;
				} else if(e.Member.Name == "SizeF") {
					// A missing old or new size falls back to the band's current height.
					oldHeight = (e.OldValue == null)?Band.HeightF:((SizeF)e.OldValue).Height;
					newHeight = (e.NewValue == null) ? Band.HeightF : ((SizeF)e.NewValue).Height;
				}
				else
					return;
				IEnumerable<VerticalBand> bands = this.Band.Report.VerticalBands;
				// The largest ValidateHeight result among all bands is used; for example, results
				// of 20 and 35 set every band, the edited one included, to 35.
				float heightVerified = bands.Max(b => b.ValidateHeight(newHeight));
				foreach(VerticalBand band in bands) {
					if(band.HeightF != heightVerified) {
						// A suspended band is resumed only for the assignment and then suspended
						// again, so its layout state is left as found.
						bool suspended = band.Suspended;
						if (suspended)
							band.ResumeLayout();
						AssignHeightWithSynchronizationSuspended(band, heightVerified);
						if (suspended)
							band.SuspendLayout();
					}
				}
				// Commits only a transaction this synchronizer opened for the current edit.
				if(transaction != null) {
					transaction.Commit();
					transaction = null;
				}
			}
			/// <summary>
			/// The flag is set on the target band's synchronizer, because that one receives the
			/// change events for the target band; a band with no designer is skipped.
			/// </summary>
			void AssignHeightWithSynchronizationSuspended(VerticalBand band, float newValue) {
				HeightSynchronizer synchronizer = GetSychronizer(band);
				if(synchronizer == null)
					return;
				synchronizer.inHeightSynchronization = true;
				try {
					PropertyDescriptor pd = XRAccessor.GetPropertyDescriptor(band, "HeightF");
					pd.SetValue(band, newValue);
				}
				finally {
					synchronizer.inHeightSynchronization = false;
				}
			}
			HeightSynchronizer GetSychronizer(VerticalBand band) {
				if(band == Band)
					return this;
				VerticalBandDesigner designer = (VerticalBandDesigner)this.designer.DesignerHost.GetDesigner(band);
				if(designer == null)
					return null;
				return designer.synchronizer;
			}
		}
		HeightSynchronizer synchronizer;
		/// <summary>
		/// Setting the value applies it to every vertical band in one transaction and raises the
		/// expand events around each band; it does nothing if the value is unchanged or the host
		/// cannot modify, and non-critical exceptions are swallowed.
		/// </summary>
		public override bool Expanded {
			get { return Band.Expanded; }
			set {
				if(Expanded == value || !DesignerHost.CanModify())
					return;
				try {
					using(DesignerTransaction transaction = DesignerHost.CreateTransaction("Set band expanded")) {
						foreach(VerticalBand band in ((XRControl)Band).Report.VerticalBands) {
							XRControlDesignerBase designer = (XRControlDesignerBase)DesignerHost.GetDesigner(band);
							XRControlDesignerBase.RaiseExpandedChanging(designer);
							band.Expanded = value;
							XRControlDesignerBase.RaiseExpandedChanged(designer);
						}
						transaction.Commit();
					}
				} catch(Exception e) {
					if(ExceptionHelper.IsCriticalException(e))
						throw;
				}
			}
		}
		/// <summary>
		/// Created after base initialization because the synchronizer reads Component and services.
		/// </summary>
		public override void Initialize(IComponent component) {
			base.Initialize(component);
			synchronizer = new HeightSynchronizer(this);
		}
		protected override void Dispose(bool disposing) {
			if(synchronizer != null) {
				synchronizer.Dispose();
				synchronizer = null;
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// A newly added band adopts the expanded state of the report's first vertical band.
		/// </summary>
		public override void InitializeNewComponent(IDictionary defaultValues) {
			base.InitializeNewComponent(defaultValues);
			XtraReportBase report = (XtraReportBase)FindParent();
			VerticalBand band = Band.Report.VerticalBands.FirstOrDefault();
			if(band != null)
				Expanded = band.Expanded;
		}
		/// <summary>
		/// Detail bands get sorting, formatting and layout lists; header bands get formatting and
		/// paging lists; any other band falls back to the base lists.
		/// </summary>
		protected override void RegisterActionLists(DesignerActionListCollection list) {
			if(Band is VerticalDetailBand) {
				list.Add(new SortFieldsBandDesignerActionList(this));
				list.Add(new XRFormattingControlDesignerActionList(this));
				list.Add(new VerticalDetaileBandDesignerActionList(this));
				return;
			}
			if(Band is VerticalHeaderBand) {
				list.Add(new XRFormattingControlDesignerActionList(this));
				list.Add(new VerticalHeaderBandDesignerActionList(this));
				return;
			}
			base.RegisterActionLists(list);
		}
		/// <summary>
		/// Sub-bands cannot be added under a vertical band; every other kind is decided by the
		/// base.
		/// </summary>
		protected internal override bool CanAddBand(BandKind bandKind) {
			if(bandKind == BandKind.SubBand)
				return false;
			return base.CanAddBand(bandKind);
		}
		/// <summary>
		/// Produces, for example, "path { Width:120 Height:40 }" with localized labels and rounded
		/// sizes; any failure yields an empty string.
		/// </summary>
		public override string GetStatus() {
			try {
				return string.Format("{0} {{ {3}:{1} {4}:{2} }}",
					GetComponentPath(Component),
					(int)Math.Round(XRControl.WidthF),
					(int)Math.Round(XRControl.HeightF),
					ReportLocalizer.GetString(ReportStringId.DesignStatus_Width),
					ReportLocalizer.GetString(ReportStringId.DesignStatus_Height)
				);
			} catch {
				return string.Empty;
			}
		}
		/// <summary>
		/// True for a vertical band itself or for any control whose band is vertical; null gives
		/// false.
		/// </summary>
		internal static bool IsParentVertical(XRControl control) {
			return (control is VerticalBand || (control != null && control.Band is VerticalBand));
		}
	}
	public class VerticalDetaileBandDesignerActionList : BandDesignerActionList1 {
		/// <summary>
		/// The setter goes through SetPropertyValue rather than assigning the band directly.
		/// </summary>
		public VerticalBandLayout BandLayout { get { return ((VerticalDetailBand)Component).BandLayout; } set { SetPropertyValue("BandLayout", value); } }
		public VerticalDetaileBandDesignerActionList(VerticalBandDesigner designer) : base(designer) { }
		protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
			// The layout item comes before the base list's items.
			AddPropertyItem(actionItems, "BandLayout", "BandLayout");
			base.FillActionItemCollection(actionItems);
		}
	}
	public class VerticalHeaderBandDesignerActionList : XRComponentDesignerActionList {
		/// <summary>
		/// Both values are read from the band and written back through SetPropertyValue.
		/// </summary>
		public bool KeepTogether { get { return ((Band)Component).KeepTogether; } set { SetPropertyValue("KeepTogether", value); } }
		public bool RepeatEveryPage { get { return ((VerticalHeaderBand)Component).RepeatEveryPage; } set { SetPropertyValue("RepeatEveryPage", value); } }
		public VerticalHeaderBandDesignerActionList(VerticalBandDesigner designer) : base(designer) { }
		protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
			AddPropertyItem(actionItems, "KeepTogether", "KeepTogether");
			AddPropertyItem(actionItems, "RepeatEveryPage", "RepeatEveryPage");
		}
	}
}
