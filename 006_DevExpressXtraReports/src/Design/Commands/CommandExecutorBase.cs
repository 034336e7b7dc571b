/*
 * Implements the report designer's command executors. A shared base class runs each command, keeps
 * the parameters the caller passed in, and reports failures through the host's UI service.
 * Concrete executors dispatch on the CommandID to designer verbs, tab switching, zoom, Escape
 * handling, keyboard selection, text and rich-text editing, and band insertion. Each executor
 * looks up its selection, change and root designer services from the IDesignerHost in its
 * constructor. GetParameter scans the array stored by ExecCommand(cmdID, parameters) by type, and
 * BandCommandExecutor makes its edits inside a designer transaction with change notifications.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms.Design;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Security;
using DevExpress.XtraReports.Serialization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner.Native;

namespace DevExpress.XtraReports.Design.Commands {
	public abstract class CommandExecutorBase : ICommandExecutor, IDisposable {
		protected IDesignerHost designerHost;
		protected ISelectionService selectionServ;
		protected IComponentChangeService changeServ;
		/// <summary>
		/// Set by ExecCommand(cmdID, parameters) before dispatch and read by GetParameter. It is
		/// never cleared, so it keeps the values of the last call.
		/// </summary>
		protected object[] parameters;
		protected ReportDesigner reportDesigner;
		#region ICommandExecutor implementation
		public abstract void ExecCommand(CommandID cmdID);
		#endregion
		/// <summary>
		/// Standard dispose pattern: Dispose(true) runs here and finalization is then suppressed,
		/// while the finalizer calls Dispose(false). The base Dispose(bool) does nothing, so
		/// subclasses override it to release their own resources.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing) {
		}
		~CommandExecutorBase() {
			Dispose(false);
		}
		/// <summary>
		/// Casts the root component directly, so this throws if the designed root is not an
		/// XtraReport.
		/// </summary>
		protected XtraReport RootReport { get { return (XtraReport)designerHost.RootComponent; } }
		protected SizeF GridSize { get { return RootReport.GridSizeF; } }
		/// <summary>
		/// Returns a new one-by-one size on every access.
		/// </summary>
		protected static SizeF DefaultGridSize { get { return new SizeF(1, 1); } }
		/// <summary>
		/// Services are fetched with "as", so any of them is null if the host does not provide it.
		/// Later members use selectionServ and changeServ without checking for null.
		/// </summary>
		protected CommandExecutorBase(IDesignerHost designerHost) {
			this.designerHost = designerHost;
			selectionServ = designerHost.GetService(typeof(ISelectionService)) as ISelectionService;
			changeServ = designerHost.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
			reportDesigner = designerHost.GetDesigner(designerHost.RootComponent) as ReportDesigner;
		}
		/// <summary>
		/// An exception from the subclass is traced and shown through IUIService rather than
		/// propagated. If there is no IUIService, the exception is only traced.
		/// </summary>
		public void ExecCommand(CommandID cmdID, object[] parameters) {
			this.parameters = parameters;
			try {
				ExecCommand(cmdID);
			} catch(Exception ex) {
				Tracer.TraceError("DXperience.Reporting", ex);
				if(designerHost == null) return;
				IUIService ui = designerHost.GetService(typeof(IUIService)) as IUIService;
				if(ui != null) {
					ui.ShowError(ex);
				}
			}
		}
		public virtual bool OnUpdateCommandCheck(IComponent component, CommandID cmdID) {
			return false;
		}
		/// <summary>
		/// For an IWeighty component whose LocationFloat or SizeF changes, this announces "Weight"
		/// changes on the component and on its Previous and Next neighbours when those are
		/// IComponents. A table cell or row that belongs to a table also announces the table's
		/// SizeF and LocationFloat. Any other component or property is passed through unchanged.
		/// </summary>
		protected void RaiseComponentChanging(object component, string propertyName) {
			if(component is IWeighty && (propertyName == "LocationFloat" || propertyName == "SizeF")) {
				IWeighty obj = component as IWeighty;
				if(obj.Previous is IComponent) RaiseComponentChangingFunctionality((IComponent)obj.Previous, "Weight");
				if(obj.Next is IComponent) RaiseComponentChangingFunctionality((IComponent)obj.Next, "Weight");
				RaiseComponentChangingFunctionality(component, "Weight");
				XRTable table = null;
				if((component as XRTableCell) != null && (component as XRTableCell).Row != null && (component as XRTableCell).Row.Table != null) {
					table = (component as XRTableCell).Row.Table;
				}
				if((component as XRTableRow) != null && ((XRTableRow)component).Table != null) {
					table = ((XRTableRow)component).Table;
				}
				if(table != null) {
					RaiseComponentChangingFunctionality(table, "SizeF");
					RaiseComponentChangingFunctionality(table, "LocationFloat");
				}
			} else {
				RaiseComponentChangingFunctionality(component, propertyName);
			}
		}
		/// <summary>
		/// A null propertyName gives a null descriptor, which IComponentChangeService treats as a
		/// change to the component as a whole.
		/// </summary>
		void RaiseComponentChangingFunctionality(object component, string propertyName) {
			PropertyDescriptor prop = propertyName != null ? XRAccessor.GetPropertyDescriptor(component, propertyName) : null;
			changeServ.OnComponentChanging(component, prop);
		}
		/// <summary>
		/// Mirrors RaiseComponentChanging over the same components and properties. Callers pair the
		/// two calls with the same arguments so that changing and changed notifications match.
		/// </summary>
		protected void RaiseComponentChanged(object component, string propertyName) {
			if(component is IWeighty && (propertyName == "LocationFloat" || propertyName == "SizeF")) {
				IWeighty obj = component as IWeighty;
				if(obj.Previous is IComponent) RaiseComponentChangedFunctionality((IComponent)obj.Previous, "Weight");
				if(obj.Next is IComponent) RaiseComponentChangedFunctionality((IComponent)obj.Next, "Weight");
				RaiseComponentChangedFunctionality(component, "Weight");
				XRTable table = null;
				if((component as XRTableCell) != null && (component as XRTableCell).Row != null && (component as XRTableCell).Row.Table != null) {
					table = (component as XRTableCell).Row.Table;
				}
				if((component as XRTableRow) != null && ((XRTableRow)component).Table != null) {
					table = ((XRTableRow)component).Table;
				}
				if(table != null) {
					RaiseComponentChangedFunctionality(table, "SizeF");
					RaiseComponentChangedFunctionality(table, "LocationFloat");
				}
			} else {
				RaiseComponentChangedFunctionality(component, propertyName);
			}
		}
		void RaiseComponentChangedFunctionality(object component, string propertyName) {
			PropertyDescriptor prop = propertyName != null ? XRAccessor.GetPropertyDescriptor(component, propertyName) : null;
			// Old and new values are passed as null; only the descriptor identifies what changed.
			changeServ.OnComponentChanged(component, prop, null, null);
		}
		protected T GetParameter<T>() {
			return GetParameter(default(T));
		}
		/// <summary>
		/// Returns the first non-null parameter whose runtime type is assignable to T, otherwise
		/// defaultValue. For example, with {null, "Detail", true}, GetParameter&lt;string&gt;()
		/// gives "Detail". With {2}, GetParameter&lt;float&gt;(1) gives 1, because a boxed int is
		/// not assignable to float.
		/// </summary>
		protected T GetParameter<T>(T defaultValue) {
			if(parameters == null || parameters.Length == 0) return defaultValue;
			foreach(object param in parameters) {
				if(param != null && (typeof(T).IsAssignableFrom(param.GetType()))) return (T)param;
			}
			return defaultValue;
		}
	}
	/// <summary>
	/// Runs the DesignerVerb passed as a parameter and ignores cmdID.
	/// </summary>
	public class VerbCommandExecutor : CommandExecutorBase {
		public VerbCommandExecutor(IDesignerHost host)
			: base(host) {
		}
		public override void ExecCommand(CommandID cmdID) {
			try {
				GetParameter<DesignerVerb>().Invoke();
			} catch(Exception ex) {
				// Non-critical exceptions are shown to the user. Critical ones are rethrown, and
				// they reach the base catch when the call came through ExecCommand(cmdID,
				// parameters).
				if(!ExceptionHelper.IsCriticalException(ex)) {
					NotificationService.ShowException<XtraReport>(designerHost.GetLookAndFeel(), designerHost.GetOwnerWindow(), ex);
				} else {
					throw;
				}
			}
		}
	}
	public class ReportVerbsExecutor : CommandExecutorBase {
		public ReportVerbsExecutor(IDesignerHost host)
			: base(host) {
		}
		public override void ExecCommand(CommandID cmdID) {
			// Uses a hard cast, unlike the reportDesigner field, so a root designer of another
			// type throws here.
			ReportDesigner designer = (ReportDesigner)designerHost.GetDesigner(designerHost.RootComponent);
			bool actionResult = false;
			// Only the wizard, template load and import set actionResult. They run without undo
			// recording, and when one returns true the whole undo stack is cleared. The other
			// verbs leave the history intact, and unknown IDs do nothing.
			if(cmdID == VerbCommands.ReportWizard) {
				UndoEngineExtention.ExecuteWithoutUndo(designerHost, () => { actionResult = designer.OnReportWizard(); });
			} else if(cmdID == VerbCommands.EditBands) {
				designer.OnEditBands(this, EventArgs.Empty);
			} else if(cmdID == VerbCommands.LoadReportTemplate) {
				UndoEngineExtention.ExecuteWithoutUndo(designerHost, () => { actionResult = designer.LoadReportTemplate(); });
			} else if(cmdID == VerbCommands.EditBindings) {
				designer.OnEditBindings();
			} else if(cmdID == VerbCommands.ConvertToExpressions) {
				designer.OnConvertToExpressions();
			} else if(cmdID == VerbCommands.Import) {
				UndoEngineExtention.ExecuteWithoutUndo(designerHost, () => { actionResult = designer.OnImport(); });
			}
			if(actionResult) ClearUndoStack();
		}
		/// <summary>
		/// Does nothing when the host offers no IUndoService.
		/// </summary>
		void ClearUndoStack() {
			IUndoService undoService = designerHost.GetService(typeof(IUndoService)) as IUndoService;
			if(undoService != null)
				undoService.ClearUndoStack();
		}
	}
	public class ShowTabCommandExecutor : CommandExecutorBase {
		public ShowTabCommandExecutor(IDesignerHost host)
			: base(host) {
		}
		/// <summary>
		/// The command's numeric ID doubles as the tab index, so tab command IDs must follow the
		/// tab order.
		/// </summary>
		public override void ExecCommand(CommandID cmdID) {
			ReportTabControl tabControl = (ReportTabControl)designerHost.GetService(typeof(ReportTabControl));
			if(tabControl != null) tabControl.SelectedIndex = cmdID.ID;
		}
		/// <summary>
		/// Status handler for the tab commands. It enables every command, hides the Scripts tab
		/// while scripts are disabled, always hides the HTML view tab, and checks the command whose
		/// ID equals the selected tab index.
		/// </summary>
		public void OnCommandStatus(object sender, EventArgs e) {
			MenuCommand cmd = (MenuCommand)sender;
			cmd.Enabled = cmd.Supported = true;
			if(cmd.CommandID == ReportTabControlCommands.ShowScriptsTab && ScriptPermissionManager.ScriptsAreDisabled)
				cmd.Visible = false;
			if(cmd.CommandID == ReportTabControlCommands.ShowHTMLViewTab)
				cmd.Visible = false;
			cmd.Checked = GetActualChecked(cmd.CommandID);
		}
		bool GetActualChecked(CommandID cmdID) {
			ReportTabControl tabControl = (ReportTabControl)designerHost.GetService(typeof(ReportTabControl));
			if(tabControl == null)
				return false;
			return tabControl.SelectedIndex == cmdID.ID;
		}
	}
	public class ZoomCommandExecutor : CommandExecutorBase {
		public ZoomCommandExecutor(IDesignerHost designerHost)
			: base(designerHost) {
		}
		/// <summary>
		/// Zoom takes a float parameter and falls back to 1 when none is given; an int parameter is
		/// not matched. ZoomIn and ZoomOut step the zoom through the service.
		/// </summary>
		public override void ExecCommand(CommandID cmdID) {
			ZoomService zoomService = ZoomService.GetInstance(designerHost);
			if(Equals(cmdID, ZoomCommands.Zoom))
				zoomService.ZoomFactor = GetParameter<float>(1);
			if(Equals(cmdID, ZoomCommands.ZoomIn))
				zoomService.ZoomIn();
			if(Equals(cmdID, ZoomCommands.ZoomOut))
				zoomService.ZoomOut();
		}
	}
	public class EscCommandExecutor : CommandExecutorBase {
		public EscCommandExecutor(IDesignerHost designerHost)
			: base(designerHost) {
		}
		/// <summary>
		/// Escape first ends any running capture-paint session and stops there. Otherwise the
		/// primary selection's designer may cancel through OnKeyCancel. If it does not, selection
		/// moves to the parent, so a label inside a band selects the band.
		/// </summary>
		public override void ExecCommand(CommandID cmdID) {
			CapturePaintService service = CapturePaintService.GetRunningService(designerHost);
			if(service != null) {
				service.EndServiceInternal(true);
				return;
			}
			IComponent prim = selectionServ.PrimarySelection as IComponent;
			if(prim == null) return;
			XRControlDesignerBase desBase = designerHost.GetDesigner(prim) as XRControlDesignerBase;
			if(desBase != null) {
				CancelEventArgs args = new CancelEventArgs();
				desBase.OnKeyCancel(args);
				if(args.Cancel) return;
			}
			IComponent parent = GetParentComponent(prim);
			if(parent != null)
				selectionServ.SetSelectedComponents(new object[] { parent }, SelectionTypes.Replace);
		}
		/// <summary>
		/// Resolves the parent in a fixed order: XRControl.Parent, then a chart FakeComponent's
		/// Parent, then the container found by FrameSelectionUIService. An XRControl with a null
		/// parent yields null, and the selection stays as it is.
		/// </summary>
		IComponent GetParentComponent(IComponent comp) {
			XRControl ctrl = comp as XRControl;
			if(ctrl != null) return ctrl.Parent;
			DevExpress.XtraCharts.Design.FakeComponent fakeComp = comp as DevExpress.XtraCharts.Design.FakeComponent;
			if(fakeComp != null)
				return fakeComp.Parent;
			return FrameSelectionUIService.GetComponentContainer(designerHost, comp);
		}
	}
	public class KeySelectionCommandExecutor : CommandExecutorBase {
		public KeySelectionCommandExecutor(IDesignerHost designerHost)
			: base(designerHost) {
		}
		/// <summary>
		/// A primary selection that is not an XRControl is passed on as null. The selection changes
		/// only when a neighbour in tab order is found.
		/// </summary>
		public override void ExecCommand(CommandID cmdID) {
			XRControl prim = selectionServ.PrimarySelection as XRControl;
			XRControl newComp = null;
			if(cmdID == MenuCommands.KeySelectNext) {
				newComp = ComponentsTabOrder.GetNextComponent(prim);
			}
			else if(cmdID == MenuCommands.KeySelectPrevious) {
				newComp = ComponentsTabOrder.GetPrevComponent(prim);
			}
			if(newComp != null)
				selectionServ.SetSelectedComponents(new object[] { newComp }, SelectionTypes.Replace);
		}
	}
	public class EditTextCommandExecutor : CommandExecutorBase {
		public EditTextCommandExecutor(IDesignerHost host)
			: base(host) {
		}
		public override void ExecCommand(CommandID cmdID) {
			// Acts only when the primary selection's designer is an XRTextControlDesigner and the
			// command is EditText.
			XRTextControlDesigner designer = designerHost.GetDesigner(selectionServ.PrimarySelection as IComponent) as XRTextControlDesigner;
			if(designer != null && cmdID == VerbCommands.EditText)
				designer.OnEditText(this, EventArgs.Empty);
		}
	}
	public class RichTextBoxCommandExecutor : CommandExecutorBase {
		public RichTextBoxCommandExecutor(IDesignerHost host)
			: base(host) {
		}
		public override void ExecCommand(CommandID cmdID) {
			// The type check on the component guards the hard cast of its designer, which still
			// throws if the designer is of another type.
			if(!(selectionServ.PrimarySelection is XRRichTextBase)) return;
			XRRichTextBaseDesigner designer = (XRRichTextBaseDesigner)designerHost.GetDesigner(selectionServ.PrimarySelection as IComponent);
			if(cmdID == VerbCommands.RtfClear)
				designer.OnClear(this, EventArgs.Empty);
			else if(cmdID == VerbCommands.RtfLoadFile)
				designer.OnLoadFile(this, EventArgs.Empty);
		}
	}
	public class BandCommandExecutor : CommandExecutorBase {
		public BandCommandExecutor(IDesignerHost host)
			: base(host) {
		}
		/// <summary>
		/// The band kind comes from the command ID. A DetailReportBand takes its DataMember from a
		/// string parameter, which is null when none is given.
		/// </summary>
		public override void ExecCommand(CommandID cmdID) {
			BandKind bandKind = BandCommandID.GetBandKind(cmdID);
			Band band = XtraReportBase.CreateBand(bandKind);
			if(band != null) {
				if(band is DetailReportBand)
					((DetailReportBand)band).DataMember = GetParameter<string>();
				UAlgoHelper.SendAddControlData(band, "ContextMenu");
				string description = string.Format("Add {0} object", band.GetType().Name);
				// All additions share one transaction. It is committed only when AddToContainer
				// succeeds and cancelled otherwise, including on an exception, which is then
				// swallowed.
				DesignerTransaction trans = designerHost.CreateTransaction(description);
				try {
					if(AddToContainer(band)) {
						selectionServ.SetSelectedComponents(new object[] { band }, SelectionTypes.Replace);
						trans.Commit();
					} else {
						trans.Cancel();
					}
				} catch {
					trans.Cancel();
				}
			}
		}
		/// <summary>
		/// New bands have no Report yet, so they fall back to the designer's active report. A
		/// vertical header or total band first needs a VerticalHeader band, which is created
		/// recursively; if that fails, the whole add fails. A DetailReportBand also gets a Detail
		/// child.
		/// </summary>
		bool AddToContainer(Band band) {
			XtraReportBase report = band.Report ?? reportDesigner.ActiveReport;
			if(ContainsConflictBands(report, band))
				return false;
			if(band is VerticalHeaderBand || band is VerticalTotalBand)
				if(report.Bands[BandKind.VerticalHeader] == null) {
					if(!AddToContainer(XtraReportBase.CreateBand(BandKind.VerticalHeader))) return false;
				}
			string name = XRNameCreationService.CreateNameByType(designerHost.Container.Components, band.GetType());
			DesignToolHelper.AddToContainer(designerHost, band, name);
			if(band is DetailReportBand)
				AddChildBand(BandKind.Detail, (DetailReportBand)band);
			return true;
		}
		/// <summary>
		/// A vertical detail band conflicts with an existing Detail band, and a Detail band
		/// conflicts with all vertical bands. Conflicting bands are removed when allowed; otherwise
		/// this returns true and the add is aborted.
		/// </summary>
		bool ContainsConflictBands(XtraReportBase report, Band band) {
			List<Band> conflictBands = new List<Band>();
			if(band is VerticalDetailBand) {
				if(report.Bands[BandKind.Detail] != null) conflictBands.Add(report.Bands[BandKind.Detail]);
			}
			else if(band is DetailBand) {
				conflictBands.AddRange(report.VerticalBands);
			}
			if(conflictBands.Count > 0) {
				if(CanRemoveBands(conflictBands))
					RemoveBands(report, conflictBands);
				else return true;
			}
			return false;
		}
		bool CanRemoveBands(List<Band> bands) {
			// A bool parameter can turn the prompt off; it defaults to true.
			bool askBeforeRemove = GetParameter(true);
			// The prompt appears only when some band has children or sub-bands. For bands A, B and
			// C, the Many pattern gets "A, B" and "C". The dialog defaults to No, and any answer
			// other than No allows removal.
			if(bands.Any(band => band.HasChildren || band.HasSubBands) && askBeforeRemove) {
				string message = bands.Count() > 1 ?
					string.Format(ReportStringId.EditorsMsg_ModifiedBandType_Pattern_Many.GetString(),
					string.Join(", ", bands.Take(bands.Count() - 1).Select(band => band.Name)), bands.Last().Name) :
					string.Format(ReportStringId.EditorsMsg_ModifiedBandType_Pattern_Single.GetString(), bands.First().Name);
				return XtraMessageBox.Show(DevExpress.LookAndFeel.DesignService.DesignLookAndFeelHelper.GetLookAndFeel(designerHost), message, ReportLocalizer.GetString(ReportStringId.EditorsMsg_ModifiedBandType_Caption),
					System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.No;
			}
			return true;
		}
		/// <summary>
		/// The report owning the first band is reselected after the deletions, which are bracketed
		/// by collection change notifications on the target report.
		/// </summary>
		private void RemoveBands(XtraReportBase report, List<Band> bands) {
			XtraReportBase reportBandCollection = bands[0].Report;
			XRControlDesignerBase.RaiseCollectionChanging(report, changeServ);
			foreach(Band band in bands)
				RemoveBand(band);
			XRControlDesignerBase.RaiseCollectionChanged(report, changeServ);
			reportDesigner.SelectComponents(new XtraReportBase[] { reportBandCollection });
		}
		void RemoveBand(Band band) {
			XRControlDesignerBase designer = designerHost.GetDesigner(band) as XRControlDesignerBase;
			if(designer != null)
				designer.DeleteComponent();
		}
		/// <summary>
		/// The child band joins the parent's Bands collection inside collection change
		/// notifications, and is then registered with the container. The result of AddToContainer
		/// is ignored here.
		/// </summary>
		void AddChildBand(BandKind bandKind, DetailReportBand parent) {
			Band band = XtraReportBase.CreateBand(bandKind);
			XRControlDesignerBase.RaiseCollectionChanging(parent, changeServ);
			parent.Bands.Add(band);
			AddToContainer(band);
			XRControlDesignerBase.RaiseCollectionChanged(parent, changeServ);
		}
	}
}
