// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The designer's property grid panel: a property grid under a bar, showing the selected components.
using System;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraVerticalGrid;

namespace DevExpress.XtraReports.UserDesigner
{
    public class PropertyGridUserControl : UserControl
    {
        private IServiceProvider _serviceProvider;

        public PropertyGridUserControl()
        {
            PropertyGridControl = new CustomPropertyGridControl { Dock = DockStyle.Fill };
            Controls.Add(PropertyGridControl);
            var barManager = new BarManager();
            barManager.Bars.Add(new Bar());
            CustomizeBarManger(barManager);
        }

        public PropertyGridControl PropertyGridControl { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool ShowCategories { get; set; } = true;
        public virtual bool EnableLightView { get; set; }

        /// <summary>The designer's services; the grid shows the components its selection service selects.</summary>
        public virtual IServiceProvider ServiceProvider
        {
            get => _serviceProvider;
            set
            {
                if (_serviceProvider?.GetService(typeof(ISelectionService)) is ISelectionService old) old.SelectionChanged -= OnSelectionChanged;
                _serviceProvider = value;
                if (_serviceProvider?.GetService(typeof(ISelectionService)) is ISelectionService sel) sel.SelectionChanged += OnSelectionChanged;
                OnSelectionChanged(this, EventArgs.Empty);
            }
        }

        public object[] SelectedObjects => PropertyGridControl.SelectedObjects;

        void OnSelectionChanged(object sender, EventArgs e)
        {
            var sel = _serviceProvider?.GetService(typeof(ISelectionService)) as ISelectionService;
            PropertyGridControl.SelectedObjects = sel?.GetSelectedComponents()?.Cast<object>().ToArray();
            PropertyGridControl.RetrieveFields();
        }

        protected virtual void CustomizeBarManger(BarManager barManager) { }

        protected void SetBarButtonToolTip(BarItem item, string text)
        {
            var tip = new SuperToolTip();
            tip.Items.Add(new ToolTipItem { Text = text });
            item.SuperTip = tip;
        }
    }
}
