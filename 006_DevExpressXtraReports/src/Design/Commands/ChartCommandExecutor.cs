/*
 * Carries out chart commands in the report designer against the selected charts. OnCommandStatus
 * enables each command from the current selection. GetComponentsForExecCommand maps selected
 * series or annotation items back to their parent charts, and ModifyComponent then branches on
 * cmdID for each chart. Commands that open a dialog or a file manage their own designer
 * transaction, or use none. The rest run in a transaction built by the base class, whose
 * description and reported property names come from the overridden properties below, all keyed on
 * the same cmdID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.CommonDialogs;
using DevExpress.Utils.Design;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Design;
using DevExpress.XtraCharts.Localization;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Commands {
    public class ChartCommandExecutor : ComponentCommandExecutor {
        /// <summary>
        /// Load, EditSeries, EditAnnotations and EditPalettes open their own transaction further
        /// down. RunDesigner and AddDataSource hand the work to the wizard or to another command,
        /// and Save only writes a file, so none of these is wrapped by the base transaction.
        /// </summary>
        protected override bool ShouldCreateTransaction {
            get { return cmdID != ChartCommands.RunDesigner && cmdID != ChartCommands.AddDataSource && cmdID != ChartCommands.Load && cmdID != ChartCommands.Save &&
                         cmdID != ChartCommands.EditSeries && cmdID != ChartCommands.EditAnnotations && cmdID != ChartCommands.EditPalettes; }
        }
        protected override string TransactionDescription {
            get {
                // Any of the seven add-series commands shares one localized description; commands
                // not matched here fall back to the base description.
                if(Array.IndexOf(AddSeriesViewCommands, cmdID) >= 0) return ChartLocalizer.GetString(ChartStringId.CommandAddSeriesView);
                if(cmdID == ChartCommands.RemoveSeries) return ChartLocalizer.GetString(ChartStringId.CommandRemoveSeries);
                if(cmdID == ChartCommands.AddTextAnnotation || cmdID == ChartCommands.AddImageAnnotation) return ChartLocalizer.GetString(ChartStringId.CommandAddAnnotation);
                if(cmdID == ChartCommands.RemoveAnnotation) return ChartLocalizer.GetString(ChartStringId.CommandRemoveAnnotation);
                return base.TransactionDescription;
            }
        }
        /// <summary>
        /// Names the chart property reported as changed; commands that change no single property,
        /// such as Load, yield an empty string.
        /// </summary>
        protected override string ModifiedPropertyName {
            get {
                if(Array.IndexOf(AddSeriesViewCommands, cmdID) >= 0 || cmdID == ChartCommands.RemoveSeries)
                    return "Series";
                if(cmdID == ChartCommands.AddTextAnnotation || cmdID == ChartCommands.AddImageAnnotation || cmdID == ChartCommands.RemoveAnnotation)
                    return "Annotations";
                if(cmdID == ChartCommands.AppearanceName)
                    return "AppearanceName";
                if(cmdID == ChartCommands.PaletteName)
                    return "PaletteName";
                return string.Empty;
            }
        }
        /// <summary>
        /// The AppearanceName command writes PaletteBaseColorNumber as well as AppearanceName in
        /// ModifyComponent, so both are reported.
        /// </summary>
        protected override string[] ActualModifiedPropertyNames {
            get {
                if(cmdID == ChartCommands.AppearanceName)
                    return new string[] { "AppearanceName", "PaletteBaseColorNumber" };
                return base.ActualModifiedPropertyNames;
            }
        }

        /// <summary>
        /// Matched with Array.IndexOf; the ViewType of the new series comes from the command
        /// parameter, not from which of these seven IDs was invoked.
        /// </summary>
        CommandID[] AddSeriesViewCommands = new CommandID[] { ChartCommands.AddSeriesViewBar, ChartCommands.AddSeriesViewLine,
            ChartCommands.AddSeriesViewArea, ChartCommands.AddSeriesViewRange, ChartCommands.AddSeriesViewPieAndDoughnut,
                ChartCommands.AddSeriesViewRadarAndPolar, ChartCommands.AddSeriesViewOther};

        public ChartCommandExecutor(IDesignerHost designerHost) : base(designerHost) {
        }
        /// <summary>
        /// Whole-chart commands require exactly one selected item, either a chart or a
        /// FakeComponent. For RemoveSeries, every selected item must be a FakeComponent wrapping a
        /// Series, and for RemoveAnnotation one wrapping an Annotation; any other command accepts
        /// charts and FakeComponents of any kind.
        /// </summary>
        public void OnCommandStatus(object sender, System.EventArgs e) {
            MenuCommand cmd = (MenuCommand)sender;
            ArrayList selectedComponents = new ArrayList(selectionServ.GetSelectedComponents());
            if(cmd.CommandID == ChartCommands.RunDesigner || cmd.CommandID == ChartCommands.AddDataSource ||
                cmd.CommandID == ChartCommands.Save || cmd.CommandID == ChartCommands.Load ||
                cmd.CommandID == ChartCommands.AppearanceName || cmd.CommandID == ChartCommands.PaletteName) {
                cmd.Supported = cmd.Enabled = (selectedComponents.Count == 1 && (selectedComponents[0] is XRChart || selectedComponents[0] is FakeComponent));
            } else {
                cmd.Supported = cmd.Enabled = selectedComponents.TrueForAll(component =>
                    cmd.CommandID != ChartCommands.RemoveSeries ? (cmd.CommandID != ChartCommands.RemoveAnnotation ? (component is XRChart || component is FakeComponent) :
                        (component is FakeComponent && ((FakeComponent)component).Object is Annotation)) : (component is FakeComponent) && ((FakeComponent)component).Object is Series);
            }
        }
        /// <summary>
        /// Replaces each selected FakeComponent with its Parent and drops duplicates, so selecting
        /// two series of one chart yields that chart once and the command runs on it a single time.
        /// </summary>
        protected override ArrayList GetComponentsForExecCommand() {
            ArrayList resultComponents = new ArrayList();
            foreach (IComponent component in base.GetComponentsForExecCommand()) {
                if(component is XRChart && !resultComponents.Contains(component)) resultComponents.Add(component);
                else if(component is FakeComponent && !resultComponents.Contains(((FakeComponent)component).Parent)) resultComponents.Add(((FakeComponent)component).Parent);
            }
            return resultComponents;
        }
        /// <summary>
        /// Components that are not XRChart are ignored, which covers a FakeComponent Parent of
        /// another type.
        /// </summary>
        protected override void ModifyComponent(IComponent component) {
            XRChart chart = component as XRChart;
            if(chart == null) return;
            if(cmdID == ChartCommands.RunDesigner) {
                XRChartDesigner chartDesigner = (XRChartDesigner)designerHost.GetDesigner(chart);
                chartDesigner.ShowWizard();
            } else if(cmdID == ChartCommands.AddDataSource) {
                IMenuCommandServiceEx menuService = designerHost.GetService<IMenuCommandService, IMenuCommandServiceEx>();
                menuService.GlobalInvoke(ReportCommands.AddNewDataSource, designerHost.GetOwnerWindow(), chart);
            } else if(cmdID == ChartCommands.Load) {
                LoadLayout(chart);
            } else if(cmdID == ChartCommands.Save) {
                SaveLayout(chart);
            } else if(Array.IndexOf(AddSeriesViewCommands, cmdID) >= 0) {
                // The collection generates a unique series name; only the view type comes from the
                // command parameter.
                chart.Series.Add(chart.Series.GenerateName(), GetParameter<DevExpress.XtraCharts.ViewType>());
            } else if(cmdID == ChartCommands.EditSeries) {
                EditSeries(chart);
            } else if(cmdID == ChartCommands.RemoveSeries) {
                // The chart is passed so that only selected items belonging to this chart are
                // removed.
                RemoveSelectedFakeComponents<Series>(component);
            } else if(cmdID == ChartCommands.AddTextAnnotation) {
                chart.Annotations.AddTextAnnotation();
            } else if(cmdID == ChartCommands.AddImageAnnotation) {
                chart.Annotations.AddImageAnnotation();
            } else if(cmdID == ChartCommands.EditAnnotations) {
                EditAnnotations(chart);
            } else if(cmdID == ChartCommands.RemoveAnnotation) {
                RemoveSelectedFakeComponents<Annotation>(component);
            } else if(cmdID == ChartCommands.AppearanceName) {
                // The chart's current appearance name and base color number are passed to
                // GetParameter, and both fields are then written from the returned tuple.
                Tuple<string, int> newData = GetParameter<Tuple<string, int>>(new Tuple<string, int>(chart.AppearanceName, chart.PaletteBaseColorNumber));
                chart.AppearanceName = newData.Item1;
                chart.PaletteBaseColorNumber = newData.Item2;
            } else if(cmdID == ChartCommands.PaletteName) {
                chart.PaletteName = GetParameter<string>(chart.PaletteName);
            } else if(cmdID == ChartCommands.EditPalettes) {
                EditPalettes(chart);
            }
        }
        /// <summary>
        /// The transaction is created only after the user confirms a file; if reading or loading
        /// throws, the transaction is cancelled and the exception is shown to the user.
        /// </summary>
        void LoadLayout(XRChart chart) {
            using(IOpenFileDialog dialog = DialogCreator.CreateOpenFileDialog()) {
                dialog.Filter = "XML files(*.xml)|*.xml|All files (*.*)|*.*";
                if (dialog.ShowDialog() == DialogResult.OK) {
                    DesignerTransaction transaction = designerHost.CreateTransaction(ChartLocalizer.GetString(ChartStringId.CommandLoadLayout));
                    try {
                        using (Stream s = new FileStream(dialog.FileName, FileMode.Open, FileAccess.Read)) {
                            chart.LoadFromStream(s);
                        }
                        transaction.Commit();
                    } catch(Exception ex) {
                        transaction.Cancel();
                        NotificationService.ShowException<XtraReport>(designerHost.GetLookAndFeel(), designerHost.GetOwnerWindow(), ex);
                    }
                }
            }
        }
        /// <summary>
        /// FileMode.Create overwrites an existing file. No transaction is opened because the chart
        /// itself is not changed.
        /// </summary>
        void SaveLayout(XRChart chart) {
            using(ISaveFileDialog dialog = DialogCreator.CreateSaveFileDialog()) {
                dialog.Filter = "XML files(*.xml)|*.xml|All files (*.*)|*.*";
                if (dialog.ShowDialog() == DialogResult.OK) {
                    using (Stream s = new FileStream(dialog.FileName, FileMode.Create)) {
                        chart.SaveToStream(s);
                    }
                }
            }
        }
        /// <summary>
        /// PerformChanging and PerformChanged bracket the dialog so that edits made in the
        /// collection form land inside the transaction; the description reuses the add-series
        /// string.
        /// </summary>
        void EditSeries(XRChart chart) {
            using(SeriesCollectionForm form = new SeriesCollectionForm(chart.Chart)) {
                DesignerTransaction transaction = designerHost.CreateTransaction(ChartLocalizer.GetString(ChartStringId.CommandAddSeriesView));
                try {
                    chart.Chart.PerformChanging();
                    form.ShowDialog();
                    chart.Chart.PerformChanged();
                    transaction.Commit();
                } catch(Exception ex) {
                    transaction.Cancel();
                    NotificationService.ShowException<XtraReport>(designerHost.GetLookAndFeel(), designerHost.GetOwnerWindow(), ex);
                }
            }
        }
        /// <summary>
        /// The form gets the designer's look and feel and is initialized with the chart before the
        /// transaction starts, so only changes made while the dialog is open are grouped.
        /// </summary>
        void EditAnnotations(XRChart chart) {
            using(AnnotationCollectionEditorForm form = new AnnotationCollectionEditorForm(chart.AnnotationRepository)) {
                form.LookAndFeel.ParentLookAndFeel = designerHost.GetLookAndFeel();
                form.Initialize(chart.Chart);
                DesignerTransaction transaction = designerHost.CreateTransaction(ChartLocalizer.GetString(ChartStringId.CommandAddAnnotation));
                try {
                    chart.Chart.PerformChanging();
                    form.ShowDialog();
                    chart.Chart.PerformChanged();
                    transaction.Commit();
                } catch(Exception ex) {
                    transaction.Cancel();
                    NotificationService.ShowException<XtraReport>(designerHost.GetLookAndFeel(), designerHost.GetOwnerWindow(), ex);
                }
            }
        }
        /// <summary>
        /// Changes are reported through the component change service for the whole chart rather
        /// than per property. If the user picks a palette whose name differs from the current one,
        /// PaletteName is switched. AppearanceName then becomes the first appearance in the
        /// repository that uses that palette; if none does, the appearance stays as it was.
        /// </summary>
        void EditPalettes(XRChart chart) {
            using(PaletteEditorForm form = new PaletteEditorForm(chart.Chart.Container, chart.PaletteRepository)) {
                form.LookAndFeel.ParentLookAndFeel = designerHost.GetLookAndFeel();
                form.CurrentPalette = chart.Chart.Palette;
                DesignerTransaction transaction = designerHost.CreateTransaction(ChartLocalizer.GetString(ChartStringId.CommandEditPalettes));
                try {
                    changeServ.OnComponentChanging(chart, null);
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.ShowDialog();
                    Palette newPalette = form.CurrentPalette;
                    if(newPalette != null && newPalette.Name != chart.PaletteName) {
                        chart.PaletteName = newPalette.Name;
                        foreach (ChartAppearance curAppearance in chart.AppearanceRepository) {
                            if(curAppearance.PaletteName == newPalette.Name) {
                                chart.AppearanceName = curAppearance.Name;
                                break;
                            }
                        }
                    }
                    changeServ.OnComponentChanged(chart, null, null, null);
                    transaction.Commit();
                } catch(Exception ex) {
                    transaction.Cancel();
                    NotificationService.ShowException<XtraReport>(designerHost.GetLookAndFeel(), designerHost.GetOwnerWindow(), ex);
                }
            }
        }
        /// <summary>
        /// For each selected item of type T owned by this chart that the lock service allows
        /// deleting, makes it the sole selection and invokes the standard Delete command.
        /// Afterwards the selection is set to the chart alone, so the removed items are no longer
        /// selected.
        /// </summary>
        void RemoveSelectedFakeComponents<T>(IComponent chart) {
            IMenuCommandServiceEx menuService = designerHost.GetService<IMenuCommandService, IMenuCommandServiceEx>();
            IEnumerable<FakeComponent> items = GetSelectedComponents().OfType<FakeComponent>().Where(c => c.Object is T && object.Equals(c.Parent, chart));
            foreach(FakeComponent component in items) {
                if(LockService.GetInstance(designerHost).CanDeleteComponent(component)) {
                    selectionServ.SetSelectedComponents(new object[] { component }, SelectionTypes.Replace);
                    ((IMenuCommandService)menuService).GlobalInvoke(StandardCommands.Delete);
                }
            }
            selectionServ.SetSelectedComponents(new object[] { chart }, SelectionTypes.Replace);
        }
    }
}
