/*
 * Provides the services and ribbon behaviour of a report designer window. UIService parents
 * dialogs and notifications to an owner window or to the form that holds its control.
 * XRDesignerTransaction reports commit and cancel back to the designer host. The ribbon logic
 * classes subscribe to design panel, dock manager and ribbon events in their base constructor and
 * remove these subscriptions in Dispose. The subclasses then show, hide and select ribbon pages,
 * page categories and dock panels to match the active report tab and the current selection.
 * XRDesignRibbonLogic also remembers the page the user last chose and suppresses that memory while
 * it changes the selection itself.
 */
using DevExpress.LookAndFeel;
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.Utils.Drawing;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraReports.Localization.Support;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.UserDesigner.Native {
    /// <summary>
    /// Carries the designer's IUIService calls. Component editors and tool windows are not
    /// supported, and SetUIDirty does nothing. Errors are traced first and then shown through
    /// NotificationService with the look-and-feel taken from the service provider.
    /// </summary>
    public class UIService : IUIService, IDisposable {
        /// <summary>
        /// Only the Control constructor sets this field, and Dispose clears it; FindRootForm reads
        /// it only when owner is null.
        /// </summary>
        Control control;
        IWin32Window owner;
        IServiceProvider servProvider;
        /// <summary>
        /// Returned as is by Styles; nothing in this class adds entries, so it starts empty.
        /// </summary>
        IDictionary styles = new Hashtable();
        public UIService(Control control, IServiceProvider servProvider) {
            this.control = control;
            this.servProvider = servProvider;
        }
        public UIService(IWin32Window owner, IServiceProvider servProvider) {
            this.owner = owner;
            this.servProvider = servProvider;
        }
        public DialogResult ShowDialog(Form form) {
            return form.ShowDialog(GetDialogOwnerWindow());
        }
        /// <summary>
        /// Uses the explicit owner when one was given; otherwise it uses the control's form, or
        /// that form's MDI parent when the form is an MDI child, or null when the control is on no
        /// form.
        /// </summary>
        public IWin32Window GetDialogOwnerWindow() {
            return owner ?? FindRootForm();
        }
        public bool CanShowComponentEditor(Object component) { return false; }
        public void SetUIDirty() { }
        public bool ShowComponentEditor(Object component, IWin32Window parent) {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Wraps ex as the InnerException of a new exception that carries message, so the
        /// notification holds both the text and the original error.
        /// </summary>
        public void ShowError(Exception ex, string message) {
            ShowError(new Exception(message, ex));
        }
        /// <summary>
        /// Traces under the "DXperience.Reporting" category before showing the exception to the
        /// user.
        /// </summary>
        public void ShowError(Exception ex) {
            Tracer.TraceError("DXperience.Reporting", ex);
            NotificationService.ShowException<XtraReport>(servProvider.GetLookAndFeel(), GetDialogOwnerWindow(), ex);
        }
        public void ShowError(string message) {
            ShowError(new Exception(message));
        }
        /// <summary>
        /// Shows the notification with no icon and returns the button the user chose.
        /// </summary>
        public DialogResult ShowMessage(string message, string caption, MessageBoxButtons buttons) {
            return NotificationService.ShowMessage<XtraReport>(servProvider.GetLookAndFeel(), GetDialogOwnerWindow(), message, caption, buttons, MessageBoxIcon.None);
        }
        public void ShowMessage(string message, string caption) {
            ShowMessage(message, caption, MessageBoxButtons.OK);
        }
        /// <summary>
        /// Uses an empty caption and, through the two-argument overload, a single OK button.
        /// </summary>
        public void ShowMessage(string message) {
            ShowMessage(message, String.Empty);
        }
        public bool ShowToolWindow(Guid toolWindow) {
            throw new NotSupportedException();
        }
        public IDictionary Styles { get { return styles; } }
        /// <summary>
        /// Releases only the control reference; owner and the service provider stay set.
        /// </summary>
        public void Dispose() {
            control = null;
        }
        /// <summary>
        /// Resolves an MDI child to its MDI parent so dialogs are owned by the frame form.
        /// </summary>
        Form FindRootForm() {
            Form model = control.FindForm();
            return model == null ? null : (model.MdiParent ?? model);
        }
    }
    /// <summary>
    /// Forwards the end of a designer transaction to the host as a closing event followed by a
    /// closed event, each carrying whether the transaction was committed.
    /// </summary>
    public class XRDesignerTransaction : DesignerTransaction
    {
        XRDesignerHostBase fHost;
        public XRDesignerTransaction(XRDesignerHostBase host) {
            fHost = host;
        }

        public XRDesignerTransaction(XRDesignerHostBase host, string desc)
            : base(desc) {
            fHost = host;
        }

        /// <summary>
        /// Closing is raised before Closed, both with true; OnCancel follows the same order with
        /// false.
        /// </summary>
        protected override void OnCommit()
        {
            fHost.FireTransactionClosing(true);
            fHost.FireTransactionClosed(true);
        }

        protected override void OnCancel()
        {
            fHost.FireTransactionClosing(false);
            fHost.FireTransactionClosed(false);
        }

    }


    /// <summary>
    /// Holds the event wiring shared by the ribbon logics. Subclasses supply the reactions to panel
    /// activation, deactivation, tab changes, page changes and dock manager load. Dispose must run
    /// to detach the handlers from the controller, panel, dock manager and ribbons.
    /// </summary>
    public abstract class XRDesignRibbonLogicBase : IDisposable {
        protected XRDesignRibbonController RibbonController { get; private set; }
        /// <summary>
        /// These properties read through the controller on every access, so after a design panel
        /// change they refer to the new panel.
        /// </summary>
        protected RibbonControl RibbonControl { get { return RibbonController.RibbonControl; } }
        protected XRDesignPanel DesignPanel { get { return RibbonController.XRDesignPanel; } }
        protected XRDesignDockManager XRDesignDockManager { get { return RibbonController.XRDesignDockManager; } }
        protected XRDesignRibbonItemsLogic RibbonItemsLogic { get { return RibbonController.RibbonItemsLogic; } }
        /// <summary>
        /// May differ from RibbonControl; Dispose and the Merge handlers treat that case
        /// separately.
        /// </summary>
        protected RibbonControl ActualRibbon { get { return RibbonControl.GetActualRibbon(); } }
        /// <summary>
        /// Falls back to the first page when nothing is selected and returns null when the ribbon
        /// has no pages.
        /// </summary>
        protected RibbonPage ActualRibbonPage {
            get {
                RibbonPage page = ActualRibbon.SelectedPage;
                if(page == null) {
                    if(ActualRibbon.Pages.Count <= 0) return null;
                    page = ActualRibbon.Pages[0];
                }
                return page;
            }
        }

        /// <summary>
        /// RibbonController must be set first, because every helper property used by the
        /// subscriptions below reads through it.
        /// </summary>
        protected XRDesignRibbonLogicBase(XRDesignRibbonController ribbonController) {
            RibbonController = ribbonController;
            SubscribeDesignPanelEvents();
            RibbonController.DesignPanelChanging += RibbonController_DesignPanelChanging;
            RibbonController.DesignPanelChanged += RibbonController_DesignPanelChanged;
            if (XRDesignDockManager != null) {
                XRDesignDockManager.Load += XRDesignDockManager_Load;
            }
            SubscribeRibbonEvents();
        }

        void SubscribeRibbonEvents() {
            if (RibbonControl != null) {
                RibbonControl.SelectedPageChanging += RibbonControl_SelectedPageChanging;
                RibbonControl.SelectedPageChanged += RibbonControl_SelectedPageChanged;
                RibbonControl.Merge += RibbonControl_Merge;
                RibbonControl.UnMerge += RibbonControl_UnMerge;
            }
        }
        /// <summary>
        /// Undoes what RibbonControl_Merge added to the merge owner's actual ribbon; when the owner
        /// is this ribbon there is nothing to remove.
        /// </summary>
        void RibbonControl_UnMerge(object sender, RibbonMergeEventArgs e) {
            if(e.MergeOwner == RibbonControl) return;
            var ownerRibbon = e.MergeOwner.GetActualRibbon();
            ownerRibbon.SelectedPageChanging -= RibbonControl_SelectedPageChanging;
            ownerRibbon.SelectedPageChanged -= RibbonControl_SelectedPageChanged;
        }
        void UnsubscribeRibbonEvents() {
            if (RibbonControl != null) {
                RibbonControl.SelectedPageChanging -= RibbonControl_SelectedPageChanging;
                RibbonControl.SelectedPageChanged -= RibbonControl_SelectedPageChanged;
                RibbonControl.Merge -= RibbonControl_Merge;
                RibbonControl.UnMerge -= RibbonControl_UnMerge;
            }    
        }
        /// <summary>
        /// When this ribbon is merged into another one, the page-change handlers are added to the
        /// owner's actual ribbon too, so page switches made there still reach this logic.
        /// </summary>
        void RibbonControl_Merge(object sender, RibbonMergeEventArgs e) {
            if(e.MergeOwner == RibbonControl) return;
            var ownerRibbon = e.MergeOwner.GetActualRibbon();
            ownerRibbon.SelectedPageChanging += RibbonControl_SelectedPageChanging;
            ownerRibbon.SelectedPageChanged += RibbonControl_SelectedPageChanged;
        }

        protected virtual void RibbonControl_SelectedPageChanging(object sender, RibbonPageChangingEventArgs e) {
        }
        protected virtual void RibbonControl_SelectedPageChanged(object sender, EventArgs e) {
        }

        void XRDesignDockManager_Load(object sender, EventArgs e) {
            OnDockManagerLoad();
        }

        private void OnDockManagerLoad() {
            UpdateDockPanelsVisibility();
        }

        /// <summary>
        /// Paired with DesignPanelChanging: handlers are taken off the old panel before the
        /// controller switches and are put on the new one afterwards.
        /// </summary>
        void RibbonController_DesignPanelChanged(object sender, EventArgs e) {
            SubscribeDesignPanelEvents();
        }
        void RibbonController_DesignPanelChanging(object sender, EventArgs e) {
            UnsubscribeDesignPanelEvents();
        }
        void SubscribeDesignPanelEvents() {
            if(DesignPanel != null) {
                DesignPanel.Activated += designPanel_Activated;
                DesignPanel.Deactivated += designPanel_Deactivated;
                DesignPanel.DesignerHostLoading += designPanel_DesignerHostLoading;
                DesignPanel.DesignerHostLoaded += DesignPanel_DesignerHostLoaded;
                DesignPanel.SelectedTabIndexChanged += designPanel_SelectedTabIndexChanged;
            }
        }
        /// <summary>
        /// Removes itself first, so OnDesignerHostLoaded runs once per subscription.
        /// </summary>
        void DesignPanel_DesignerHostLoaded(object sender, DesignerLoadedEventArgs e) {
            DesignPanel.DesignerHostLoaded -= DesignPanel_DesignerHostLoaded;
            OnDesignerHostLoaded();
        }
        protected virtual void OnDesignerHostLoaded() {}

        void UnsubscribeDesignPanelEvents() {
            if(DesignPanel != null) {
                DesignPanel.Activated -= designPanel_Activated;
                DesignPanel.DesignerHostLoading -= designPanel_DesignerHostLoading;
                DesignPanel.SelectedTabIndexChanged -= designPanel_SelectedTabIndexChanged;
            }
        }

        void designPanel_Activated(object sender, EventArgs e) {
            OnDesignPanelActivated();
        }

        /// <summary>
        /// Unsubscribes on the sender rather than on DesignPanel and passes that panel on, so the
        /// subclass cleans up the panel that was deactivated.
        /// </summary>
        void designPanel_Deactivated(object sender, EventArgs e) {
            var panel = (XRDesignPanel)sender;
            panel.Deactivated -= designPanel_Deactivated;
            OnDesignPanelDeactivated(panel);
        }
        protected abstract void OnDesignPanelDeactivated(XRDesignPanel panel);

        /// <summary>
        /// Each time a designer host starts loading, a TabControlRibbonLogicCreator bound to this
        /// controller is registered as the TabControlLogicCreator service.
        /// </summary>
        void designPanel_DesignerHostLoading(object sender, EventArgs e) {
            DesignPanel.AddService(typeof(TabControlLogicCreator), new TabControlRibbonLogicCreator(RibbonController));
        }
        void designPanel_SelectedTabIndexChanged(object sender, EventArgs e) {
            OnReportTabControlIndexChanged();
        }
        protected abstract void OnDesignPanelActivated();
        protected abstract void OnReportTabControlIndexChanged();
        public virtual void ShowDesignerUI() {
        }
        public void EndInit() {
            EndInit(RibbonController.RibbonControl);
        }
        protected abstract void EndInit(RibbonControl ribbonControl);
        /// <summary>
        /// Returns the first page of the actual ribbon whose type is T, or whatever GetPage yields
        /// when none matches.
        /// </summary>
        protected RibbonPage GetPage<T>() {
            return ActualRibbon.GetPage(page => page is T);
        }
        protected abstract void UpdateDockPanelsVisibility();
        /// <summary>
        /// Besides undoing the constructor's subscriptions, this removes page handlers from the
        /// actual ribbon when it is a different ribbon, covering handlers added in
        /// RibbonControl_Merge.
        /// </summary>
        public void Dispose() {
            UnsubscribeDesignPanelEvents();
            RibbonController.DesignPanelChanging -= RibbonController_DesignPanelChanging;
            RibbonController.DesignPanelChanged -= RibbonController_DesignPanelChanged;
            if(XRDesignDockManager != null) {
                XRDesignDockManager.Load -= XRDesignDockManager_Load;
            }
            UnsubscribeRibbonEvents();
            if(ActualRibbon != RibbonControl) {
                ActualRibbon.SelectedPageChanging -= RibbonControl_SelectedPageChanging;
                ActualRibbon.SelectedPageChanged -= RibbonControl_SelectedPageChanged;
            }
        }
    }

    /// <summary>
    /// Drives the page layout from the report tab. Tab 0 shows the designer pages, tab 1 shows the
    /// preview page and tab 3 shows the scripts page. Context categories follow the selected
    /// component type, and the user's last XRRibbonPage choice is restored on return.
    /// </summary>
    public class XRDesignRibbonLogic : XRDesignRibbonLogicBase {
        /// <summary>
        /// Last XRRibbonPage selected while ignorePageSaving was false. It is restored on the
        /// designer tab, or when a category holding it becomes visible again.
        /// </summary>
        RibbonPage savedSelectedRibbonPage;
        /// <summary>
        /// True while this class changes the selection itself, so its own changes do not overwrite
        /// savedSelectedRibbonPage.
        /// </summary>
        bool ignorePageSaving;
        public XRDesignRibbonLogic(XRDesignRibbonController ribbonController)
            : base(ribbonController) {
        }
        /// <summary>
        /// Clearing the saved page first makes activation land on the Home page, because
        /// UpdateSelectedRibbonPage(0) falls back to Home when nothing is saved.
        /// </summary>
        protected override void OnDesignPanelActivated() {
            ExecIgnoringPageSaving(() => {
                savedSelectedRibbonPage = null;
                RefreshUI(DesignPanel.SelectedTabIndex);
            });
            SubscribeSelectionServiceEvents();
        }
        protected override void OnDesignPanelDeactivated(XRDesignPanel panel) {
            UnsubscribeSelectionServiceEvents(panel);
        }
        void SubscribeSelectionServiceEvents() {
            var selectionService = DesignPanel.GetService<ISelectionService>();
            if (selectionService == null) return;
            selectionService.SelectionChanged += OnSelectionChanged;
        }
        /// <summary>
        /// Hides the script editors once the designer host has loaded; this assumes a
        /// ReportTabControl service is present.
        /// </summary>
        protected override void OnDesignerHostLoaded() {
            var tabControl = DesignPanel.GetService<ReportTabControl>();
            tabControl.ScriptEditor.HideEditors();
        }
        /// <summary>
        /// Passes true for allowChangeSelectedPage, so a category that becomes visible because of
        /// the new selection can reselect the page saved in it.
        /// </summary>
        void OnSelectionChanged(object sender, EventArgs e) {
            ExecIgnoringPageSaving(() => UpdatePageCategoriesVisibility(DesignPanel.SelectedTabIndex, true));
        }
        void ExecIgnoringPageSaving(Action action) {
            ignorePageSaving = true;
            action();
            ignorePageSaving = false;
        }
        void UnsubscribeSelectionServiceEvents(XRDesignPanel panel) {
            var selectionService = panel.GetService<ISelectionService>();
            if (selectionService == null) return;
            selectionService.SelectionChanged -= OnSelectionChanged;
        }
        /// <summary>
        /// Returns the runtime type shared by all selected components, or null when there is no
        /// panel, no selection service or no selection. Example: two components of type A give A,
        /// while two of type A plus one of type B give null.
        /// </summary>
        Type GetSelectedComponentsType() {
            if (DesignPanel == null) return null;
            var selectionService = DesignPanel.GetService<ISelectionService>();
            if(selectionService == null) return null;
            var selectedComponents = new ArrayList(selectionService.GetSelectedComponents());
            if(selectedComponents.Count == 0) return null;
            Type type = selectedComponents[0].GetType();
            for(int i = 1; i < selectedComponents.Count; i++) {
                if(type != selectedComponents[i].GetType()) return null;
            }
            return type;
        }
        /// <summary>
        /// Lays out the ribbon as if the designer tab, index 0, were active.
        /// </summary>
        public override void ShowDesignerUI() {
            RefreshUI(0);
        }
        /// <summary>
        /// A saved context page is dropped on a tab change, so the designer tab does not try to
        /// return to a page whose category may be hidden.
        /// </summary>
        protected override void OnReportTabControlIndexChanged() {
            ExecIgnoringPageSaving(() => {
                if(savedSelectedRibbonPage is XRRibbonContextPage) savedSelectedRibbonPage = null;
                RefreshUI(DesignPanel.SelectedTabIndex);
            });
        }
        /// <summary>
        /// Only the designer tab uses the selection; the other tabs pass null, so categories are
        /// judged as if nothing were selected.
        /// </summary>
        void UpdatePageCategoriesVisibility(int tabIndex, bool allowChangeSelectedPage) {
            Type selectedComponentType = tabIndex == 0 ? GetSelectedComponentsType() : null;
            UpdatePageCategoriesVisibility(ActualRibbon.MergedCategories, selectedComponentType, allowChangeSelectedPage);
            UpdatePageCategoriesVisibility(ActualRibbon.PageCategories, selectedComponentType, allowChangeSelectedPage);
        }
        /// <summary>
        /// Only XRRibbonPageCategory entries whose visibility must change are touched. Before a
        /// category holding the selected page is hidden, Home is selected. When a category is shown
        /// and reselection is allowed, its saved page becomes selected again.
        /// </summary>
        void UpdatePageCategoriesVisibility(RibbonPageCategoryCollection pageCategoryCollection, Type selectedComponentType, bool allowChangeSelectedPage) {
            foreach (RibbonPageCategory market in pageCategoryCollection) {
                var pageCategory = market as XRRibbonPageCategory;
                if (pageCategory != null) {
                    bool visibility = pageCategory.GetCategoryVisibility(selectedComponentType);
                    if (pageCategory.Visible != visibility) {
                        if(!visibility && pageCategory.Pages.Any(x => x == ActualRibbon.SelectedPage))
                            UpdateSelectedRibbonPage<XRHomeRibbonPage>();
                        pageCategory.Visible = visibility;
                        foreach (RibbonPage page in pageCategory.Pages) {
                            page.Visible = visibility;
                            if(allowChangeSelectedPage & visibility && page == savedSelectedRibbonPage)
                                ActualRibbon.SelectedPage = page;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Pages are updated first, because dock panel visibility is computed from the page that
        /// ends up selected.
        /// </summary>
        void RefreshUI(int tabIndex) {
            UpdatePagesVisibility(tabIndex);
            UpdateDockPanelsVisibility();
        }
        /// <summary>
        /// For tabs 0, 1 and 3, the target pages are shown and selected before the other groups are
        /// hidden. Any other index leaves page visibility alone and only refreshes the categories,
        /// with no reselection.
        /// </summary>
        void UpdatePagesVisibility(int tabIndex) {
            if(tabIndex == 0) { //Designer View
                SetDesignerPagesVisible(true);
                UpdateSelectedRibbonPage(tabIndex);
                SetPreviewPageVisible(false);
                SetScriptsPageVisible(false);
            } else if(tabIndex == 1) { //Print preview
                SetPreviewPageVisible(true);
                UpdateSelectedRibbonPage(tabIndex);
                SetDesignerPagesVisible(false);
                SetScriptsPageVisible(false);
            } else if(tabIndex == 3) { //Scripts view
                SetScriptsPageVisible(true);
                UpdateSelectedRibbonPage(tabIndex);
                SetDesignerPagesVisible(false);
                SetPreviewPageVisible(false);
            } 
            UpdatePageCategoriesVisibility(tabIndex, false);
        }
        void SetPreviewPageVisible(bool visible) {
            SetRibbonPageVisible<XtraPrinting.Preview.PrintPreviewRibbonPage>(visible);
        }
        void SetDesignerPagesVisible(bool visible) {
            SetRibbonPageVisible<XRHomeRibbonPage>(visible);
            SetRibbonPageVisible<XRLayoutRibbonPage>(visible);
            SetRibbonPageVisible<XRViewRibbonPage>(visible);
            SetRibbonPageVisible<XRPageRibbonPage>(visible);
        }
        void SetScriptsPageVisible(bool visible) {
            SetRibbonPageVisible<XRScriptsRibbonPage>(visible);
        }
        /// <summary>
        /// Does nothing when the ribbon has no page of type T.
        /// </summary>
        void SetRibbonPageVisible<T>(bool visible) {
            RibbonPage page = ActualRibbon.GetPage(item => item is T);
            if(page != null) page.Visible = visible;
        }
        /// <summary>
        /// On tab 0, the saved page is restored only if it is one of the four designer page types.
        /// Example: a saved context page leads to Home being selected instead.
        /// </summary>
        void UpdateSelectedRibbonPage(int tabIndex) {
            if(tabIndex == 0) {
                if(savedSelectedRibbonPage != null && ((savedSelectedRibbonPage is XRHomeRibbonPage) || (savedSelectedRibbonPage is XRLayoutRibbonPage) || 
                    (savedSelectedRibbonPage is XRViewRibbonPage) || (savedSelectedRibbonPage is XRPageRibbonPage))) {
                    ActualRibbon.SelectedPage = savedSelectedRibbonPage;
                } else UpdateSelectedRibbonPage<XRHomeRibbonPage>();
            } else if(tabIndex == 1) {
                UpdateSelectedRibbonPage<XtraPrinting.Preview.PrintPreviewRibbonPage>();
            } else if (tabIndex == 3) {
                UpdateSelectedRibbonPage<XRScriptsRibbonPage>();
            }
        }
        /// <summary>
        /// Leaves the selection unchanged when no page of type T exists.
        /// </summary>
        void UpdateSelectedRibbonPage<T>() {
            RibbonPage activePage = ActualRibbon.GetPage(x => x is T);
            if(activePage != null) ActualRibbon.SelectedPage = activePage;
        }
        /// <summary>
        /// Temporary dock panels and the standalone bar dock control are visible only while the
        /// selected page is an XRRibbonPage.
        /// </summary>
        protected override void UpdateDockPanelsVisibility() {
            if(XRDesignDockManager != null && RibbonControl != null) {
                RibbonPage selectedPage = ActualRibbon.SelectedPage;
                bool isRibbonPageVisible = (selectedPage is XRRibbonPage);
                XRDesignDockManager.SetTemporaryDockPanelsVisibility(isRibbonPageVisible);
                StandaloneBarDockControl sbControl = GetStandaloneBarDockControl();
                if(sbControl != null)
                    sbControl.Visible = isRibbonPageVisible;
            }
        }
        /// <summary>
        /// Prefers a left-docked StandaloneBarDockControl and otherwise takes the first one found.
        /// This relies on the ribbon's Manager being a BarManager.
        /// </summary>
        StandaloneBarDockControl GetStandaloneBarDockControl() {
            var standaloneBarDockControls = ((BarManager)RibbonControl.Manager).DockControls.OfType<StandaloneBarDockControl>();
            StandaloneBarDockControl stBarDockControl = standaloneBarDockControls.Where(c => c.Dock == DockStyle.Left).FirstOrDefault();
            if(stBarDockControl == null) {
                stBarDockControl = standaloneBarDockControls.FirstOrDefault();
            }
            return stBarDockControl;
        }
        /// <summary>
        /// Saves the page only on changes this class did not make itself; dock panels are refreshed
        /// on every change.
        /// </summary>
        protected override void RibbonControl_SelectedPageChanged(object sender, EventArgs e) {
            if(!ignorePageSaving && ActualRibbon.SelectedPage is XRRibbonPage) {
                savedSelectedRibbonPage = ActualRibbon.SelectedPage;
            }
            UpdateDockPanelsVisibility();
        }
        /// <summary>
        /// Without a design panel at initialization, the preview page is hidden.
        /// </summary>
        protected override void EndInit(RibbonControl ribbonControl) {
            XRDesignRibbonControllerConfigurator.LocalizeStrings(ribbonControl);
            if(DesignPanel == null)
                SetRibbonPageVisible<XtraPrinting.Preview.PrintPreviewRibbonPage>(false);
        }
    }

    /// <summary>
    /// Lets ribbon page switches drive the report tab. Choosing a design, HTML or matching preview
    /// page runs the matching tab command, and the page switch is cancelled when the tab control
    /// did not follow.
    /// </summary>
    public class LegacyXRDesignRibbonLogic : XRDesignRibbonLogicBase {
        /// <summary>
        /// True while the Scripts tab is shown, so choosing the design page returns to the scripts
        /// tab instead of the designer tab.
        /// </summary>
        bool scriptsVisibilty;
        public LegacyXRDesignRibbonLogic(XRDesignRibbonController ribbonController)
            : base(ribbonController) {
        }
        /// <summary>
        /// Example: with scripts visible, picking the design page runs ShowScriptsTab; if the tab
        /// control's SelectedPageCommand is then something else, the page change is cancelled.
        /// </summary>
        protected override void RibbonControl_SelectedPageChanging(object sender, RibbonPageChangingEventArgs e) {
            if(DesignPanel == null) return;

            ReportTabControl tabControl = DesignPanel.GetService(typeof(ReportTabControl)) as ReportTabControl;
            if(tabControl == null) return;

            if(e.Page is XRDesignRibbonPage) {
                ReportCommand command = scriptsVisibilty ? ReportCommand.ShowScriptsTab : ReportCommand.ShowDesignerTab;
                DesignPanel.ExecCommand(command);
                e.Cancel = tabControl.SelectedPageCommand != command;
            } else if(e.Page is XRHtmlRibbonPage) {
                DesignPanel.ExecCommand(ReportCommand.ShowHTMLViewTab);
                e.Cancel = tabControl.SelectedPageCommand != ReportCommand.ShowHTMLViewTab;
            } else if(e.Page is XtraPrinting.Preview.PrintPreviewRibbonPage && ((DevExpress.XtraPrinting.Preview.ISupportContextSpecifier)e.Page).HasSameContext(RibbonController)) {
                DesignPanel.ExecCommand(ReportCommand.ShowPreviewTab);
                e.Cancel = tabControl.SelectedPageCommand != ReportCommand.ShowPreviewTab;
            }
        }

        public override void ShowDesignerUI() {
            RibbonPage activePage = ActualRibbon.GetPage(item => item is XRDesignRibbonPage);
            if(activePage != null) ActualRibbon.SelectedPage = activePage;
        }

        protected override void RibbonControl_SelectedPageChanged(object sender, EventArgs e) {
            UpdateDockPanelsVisibility();
            UpdateRibbonElementsVisibility();
        }
        /// <summary>
        /// The toolbox category and page are visible only while the design or toolbox page is
        /// selected; a toolbox page with no groups is left untouched.
        /// </summary>
        void UpdateRibbonElementsVisibility() {
            if(DesignPanel == null || RibbonControl == null) return;
            RibbonPage toolboxPage = ActualRibbon.GetPage(item => item is XRToolboxRibbonPage);
            if(toolboxPage == null) return;

            if(toolboxPage.Groups.Count > 0) {
                toolboxPage.Category.Visible = ActualRibbon.SelectedPage is XRDesignRibbonPage || ActualRibbon.SelectedPage is XRToolboxRibbonPage;
                toolboxPage.Visible = toolboxPage.Category.Visible;
            }
        }

        protected override void OnDesignPanelDeactivated(XRDesignPanel panel) {
           
        }

        protected override void OnDesignPanelActivated() {
            UpdateScriptsButton();
        }

        protected override void OnReportTabControlIndexChanged() {
            UpdateScriptsButton();
        }

        /// <summary>
        /// On the Scripts tab, the scripts items that carry ShowScriptsTab are switched to
        /// ShowDesignerTab, so the same button leads back; the Designer tab reverses this, and
        /// other tabs change nothing.
        /// </summary>
        void UpdateScriptsButton() {
            if (RibbonItemsLogic == null) return;
            int index = DesignPanel.SelectedTabIndex;

            if (index == 3) { //Scripts View
                scriptsVisibilty = true;
                BarItem[] items = RibbonItemsLogic.GetBarItemsByReportCommand(ReportCommand.ShowScriptsTab);

                foreach(ScriptsCommandBarItem item in EnumScriptItems(items)) {
                    item.UpdateCommand(ReportCommand.ShowDesignerTab);
                }
            } else if (index == 0) { //Designer View
                scriptsVisibilty = false;
                BarItem[] items = RibbonItemsLogic.GetBarItemsByReportCommand(ReportCommand.ShowDesignerTab);

                foreach(ScriptsCommandBarItem item in EnumScriptItems(items)) {
                        item.UpdateCommand(ReportCommand.ShowScriptsTab);
                }
            }
        }

        /// <summary>
        /// Lazily yields only the ScriptsCommandBarItem entries; a null array yields nothing.
        /// </summary>
        IEnumerable<ScriptsCommandBarItem> EnumScriptItems(BarItem[] items) {
            if (items != null) {
                foreach (BarItem item in items) {
                    if (item is ScriptsCommandBarItem)
                        yield return (ScriptsCommandBarItem)item;
                }
            }
        }

        protected override void EndInit(RibbonControl ribbonControl) {
            LegacyXRDesignRibbonControllerConfigurator.LocalizeStrings(ribbonControl);
        }

        /// <summary>
        /// Uses ActualRibbonPage, so when no page is selected the first page decides whether the
        /// temporary dock panels show.
        /// </summary>
        protected override void UpdateDockPanelsVisibility() {
            if(XRDesignDockManager != null && RibbonControl != null) {
                bool isRibbonPageVisible = ActualRibbonPage is XRDesignRibbonPage || ActualRibbonPage is XRToolboxRibbonPage;
                XRDesignDockManager.SetTemporaryDockPanelsVisibility(isRibbonPageVisible);
            }
        }
    }

    /// <summary>
    /// Holds a report count and the active designer as plain settable properties with no logic of
    /// their own.
    /// </summary>
    public class ActivationService {
        public int ReportCount { get; set; }
        public DevExpress.XtraReports.Design.ReportDesigner ActiveDesigner { get; set; }
    }
}
