/*
 * Part of the DevExpress stand-in (written from this repo's callers only): the designer window
 * behind ReportDesignTool - a toolbar of commands (hidden by SetCommandVisibility), the design
 * surface, and side tabs for the report explorer, the property grid and the field list (shown or
 * hidden by SetWindowVisibility). Closing with unsaved changes offers to save them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner
{
    public class ReportDesignForm : Form, IDesignForm
    {
        private readonly XRDesignPanel _panel = new XRDesignPanel { Dock = DockStyle.Fill };
        private readonly ToolStrip _tools = new ToolStrip();
        private readonly TabControl _side = new TabControl { Dock = DockStyle.Right, Width = 300 };
        private readonly TreeView _explorer = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private readonly PropertyGrid _properties = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
        private readonly ListBox _fields = new ListBox { Dock = DockStyle.Fill };
        private readonly TabPage _explorerPage = new TabPage("Explorador"), _propertiesPage = new TabPage("Propiedades"), _fieldsPage = new TabPage("Campos");
        private readonly Dictionary<ReportCommand, ToolStripItem> _commandItems = new Dictionary<ReportCommand, ToolStripItem>();
        private bool _loaded, _announced;

        public ReportDesignForm()
        {
            Text = "Diseñador de reportes";
            Size = new Size(1100, 800);
            StartPosition = FormStartPosition.CenterScreen;
            _explorerPage.Controls.Add(_explorer);
            _propertiesPage.Controls.Add(_properties);
            _fieldsPage.Controls.Add(_fields);

            Command(ReportCommand.SaveFile, "Guardar");
            Command(ReportCommand.SaveFileAs, "Guardar como...");
            Command(ReportCommand.OpenFile, "Abrir...");
            _tools.Items.Add(new ToolStripSeparator());
            _tools.Items.Add("Nueva etiqueta", null, (s, e) => _panel.AddLabel(null));
            _tools.Items.Add("Editar texto", null, (s, e) => _panel.EditText());
            _tools.Items.Add("Eliminar", null, (s, e) => _panel.DeleteSelected());
            _tools.Items.Add("Vista previa", null, (s, e) => { if (_panel.Report != null) new ReportPrintTool(_panel.Report).ShowPreviewDialog(); });
            _tools.Items.Add(new ToolStripSeparator());
            Command(ReportCommand.ViewReportExplorer, "Explorador");
            Command(ReportCommand.ViewPropertyGrid, "Propiedades");
            Command(ReportCommand.ViewFieldList, "Campos");
            Command(ReportCommand.CloseFile, "Cerrar");

            _panel.DefaultCommand = DefaultCommand;
            _panel.SelectionChanged += (s, e) => { _properties.SelectedObject = _panel.SelectedControl; SelectInExplorer(); };
            _panel.StateChanged += (s, e) => UpdateCaption();
            _properties.PropertyValueChanged += (s, e) => { _panel.MarkChanged(); FillExplorer(); };
            _explorer.AfterSelect += (s, e) => { if (e.Action != TreeViewAction.Unknown && e.Node.Tag is XRControl c) _panel.SelectedControl = c; };
            _fields.DoubleClick += (s, e) => { if (_fields.SelectedItem is string f) _panel.AddLabel(f); };

            DesignDockManager.VisibilityChanged += (s, e) => UpdatePanels();
            DesignMdiController.CommandVisibilityChanged += (s, e) => UpdateCommands();
            DesignMdiController.ActiveDesignPanel = _panel;

            Controls.Add(_panel);
            Controls.Add(_side);
            Controls.Add(_tools);
            UpdatePanels();
        }

        public XRDesignDockManager DesignDockManager { get; } = new XRDesignDockManager();
        public XRDesignMdiController DesignMdiController { get; } = new XRDesignMdiController();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public XRDesignPanel DesignPanel => _panel;

        public void SetWindowVisibility(DesignDockPanelType designDockPanels, bool visible) => DesignDockManager.SetVisible(designDockPanels, visible);

        /// <summary>
        /// The look and feel argument is ignored in this stub, whereas DevExpress applies it to the
        /// designer it opens.
        /// </summary>
        public void OpenReport(XtraReport report, UserLookAndFeel lookAndFeel) => OpenReport(report);

        public void OpenReport(XtraReport report)
        {
            _panel.Report = report;
            _announced = false;
            FillExplorer();
            FillFields();
            UpdateCaption();
            if (_loaded) Announce();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _loaded = true;
            Announce();
        }

        private void Announce()
        {
            if (_announced || _panel.Report == null) return;
            _announced = true;
            DesignMdiController.OnDesignPanelLoaded(_panel);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || _panel.ReportState != ReportState.Changed) return;
            var answer = MessageBox.Show(this, "El reporte tiene cambios. ¿Desea guardarlos?", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Cancel) e.Cancel = true;
            else if (answer == DialogResult.Yes)
            {
                _panel.ExecCommand(ReportCommand.SaveFile);
                e.Cancel = _panel.ReportState == ReportState.Changed;
            }
        }

        private void Command(ReportCommand command, string text)
        {
            var item = new ToolStripButton(text);
            item.Click += (s, e) => _panel.ExecCommand(command);
            _tools.Items.Add(item);
            _commandItems[command] = item;
        }

        /// <summary>
        /// Only the commands given toolbar buttons in the constructor can be hidden, and only the
        /// Toolbar flag is read; visibility set for any other command has no item to act on here,
        /// while DevExpress hides that command's bar and menu items.
        /// </summary>
        private void UpdateCommands()
        {
            foreach (var kv in _commandItems)
                kv.Value.Visible = (DesignMdiController.GetCommandVisibility(kv.Key) & CommandVisibility.Toolbar) != 0;
        }

        /// <summary>
        /// Only three of the six panel kinds get a tab; showing or hiding ToolBox, GroupAndSort or
        /// ErrorList changes only the flag, whereas the DevExpress designer docks a panel for each.
        /// </summary>
        private void UpdatePanels()
        {
            _side.TabPages.Clear();
            if (DesignDockManager.IsVisible(DesignDockPanelType.ReportExplorer)) _side.TabPages.Add(_explorerPage);
            if (DesignDockManager.IsVisible(DesignDockPanelType.PropertyGrid)) _side.TabPages.Add(_propertiesPage);
            if (DesignDockManager.IsVisible(DesignDockPanelType.FieldList)) _side.TabPages.Add(_fieldsPage);
            _side.Visible = _side.TabPages.Count > 0;
        }

        private void Toggle(DesignDockPanelType panel) => DesignDockManager.SetVisible(panel, !DesignDockManager.IsVisible(panel));

        private void UpdateCaption()
        {
            var r = _panel.Report;
            Text = "Diseñador de reportes" + (r == null ? "" : " - " + (r.DisplayName ?? r.Name ?? r.GetType().Name)) + (_panel.ReportState == ReportState.Changed ? " *" : "");
        }

        /// <summary>
        /// Only the commands in this switch are carried out; any other command does nothing in this
        /// stub, whereas the DevExpress designer runs commands such as Undo, Copy and Zoom.
        /// </summary>
        private void DefaultCommand(ReportCommand command, object[] args)
        {
            var report = _panel.Report;
            switch (command)
            {
                case ReportCommand.SaveFile:
                case ReportCommand.SaveFileAs:
                    if (report == null) return;
                    using (var dialog = new SaveFileDialog { Filter = "Diseño de reporte (*.repx)|*.repx|Todos (*.*)|*.*" })
                        if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                            report.SaveLayoutToXml(dialog.FileName);
                            _panel.ReportState = ReportState.Saved;
                        }
                    break;
                case ReportCommand.OpenFile:
                    if (report == null) return;
                    using (var dialog = new OpenFileDialog { Filter = "Diseño de reporte (*.repx)|*.repx|Todos (*.*)|*.*" })
                        if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                            try { report.LoadLayoutFromXml(dialog.FileName); }
                            catch (Exception ex) { MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
                            OpenReport(report);
                            _panel.MarkChanged();
                        }
                    break;
                case ReportCommand.ViewReportExplorer: Toggle(DesignDockPanelType.ReportExplorer); break;
                case ReportCommand.ViewPropertyGrid: Toggle(DesignDockPanelType.PropertyGrid); break;
                case ReportCommand.ViewFieldList: Toggle(DesignDockPanelType.FieldList); break;
                case ReportCommand.CloseFile:
                case ReportCommand.CloseAllFilesAndExit: Close(); break;
            }
        }

        private void FillExplorer()
        {
            _explorer.BeginUpdate();
            _explorer.Nodes.Clear();
            TreeNode Node(XRControl c)
            {
                var node = new TreeNode(c.ToString()) { Tag = c };
                foreach (var child in c.Controls) node.Nodes.Add(Node(child));
                return node;
            }
            if (_panel.Report != null) _explorer.Nodes.Add(Node(_panel.Report));
            _explorer.ExpandAll();
            _explorer.EndUpdate();
        }

        private void SelectInExplorer()
        {
            IEnumerable<TreeNode> All(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
            var node = All(_explorer.Nodes).FirstOrDefault(n => n.Tag == _panel.SelectedControl);
            if (node != null) _explorer.SelectedNode = node;
        }

        private void FillFields()
        {
            _fields.Items.Clear();
            var source = _panel.Report?.DataSource;
            if (source is DataSet set)
            {
                foreach (DataTable t in set.Tables)
                    foreach (DataColumn c in t.Columns) _fields.Items.Add(t.TableName + "." + c.ColumnName);
            }
            else if (source != null)
            {
                var list = ListBindingHelper.GetList(source, _panel.Report.DataMember ?? string.Empty);
                foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(list)) _fields.Items.Add(p.Name);
            }
        }
    }
}
