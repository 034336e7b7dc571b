/*
 * Text-editor variant of the name picker. It groups the text edit infos by Category into one tab
 * page per category, each with its own list box. A selection on any page is forwarded to
 * tabPage_ItemSelected, which stores it and closes the drop-down. Start opens the tab of the
 * current value's category and selects its item. Tab and Shift+Tab move between pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraTab;
namespace DevExpress.XtraReports.Design
{
    [System.ComponentModel.ToolboxItem(false)]
    class EditorNameTextEdit : EditorNameEdit
    {
        class EditorTabPage : XtraTabPage
        {
            EditorNameListBox listBoxControl;
            public event EventHandler ItemSelected;
            public RepositoryItemInfo SelectedItem
            {
                get { return listBoxControl.SelectedItem as RepositoryItemInfo; }
                set { listBoxControl.SelectedItem = value; }
            }
            internal int HeaderWidth
            {
                // Width of this page's header as laid out by the tab control, plus 4.
                get { return this.ViewInfo.HeaderInfo.AllPages[this].Bounds.Width + 4; }
            }
            public EditorTabPage(string category, IEnumerable<RepositoryItemInfo> list)
            {
                this.Text = category;
                this.listBoxControl = new EditorNameListBox(list);
                listBoxControl.LookAndFeel.ParentLookAndFeel = this.TabControlLookAndFeel;
                listBoxControl.PreviewKeyDown += new PreviewKeyDownEventHandler(listBoxControl_PreviewKeyDown);
                listBoxControl.ItemSelected += new EventHandler(ListBoxControl_ItemSelected);
                Controls.Add(listBoxControl);
            }
            protected override void OnGotFocus(EventArgs e)
            {
                // Focus is handed to the list box so keyboard selection works as soon as the page
                // is focused.
                listBoxControl.Focus();
            }
            private void listBoxControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
            {
                if (e.KeyCode == Keys.Tab)
                {
                    bool moveBack = (Control.ModifierKeys & Keys.Shift) > 0;
                    int diff = moveBack ? -1 : 1;
                    // Adding Count keeps the left operand non-negative, because C# % keeps the
                    // sign. With 3 pages, Shift+Tab on page 0 gives (0 - 1 + 3) % 3 = 2, and Tab
                    // on page 2 gives (2 + 1 + 3) % 3 = 0.
                    TabControl.SelectedTabPageIndex = (TabControl.SelectedTabPageIndex + diff + TabControl.TabPages.Count) % TabControl.TabPages.Count;
                }
            }
            private void ListBoxControl_ItemSelected(object sender, EventArgs e)
            {
                if (ItemSelected != null)
                    ItemSelected(this, e);
            }
        }
        XtraTabControl tabControl;
        public EditorNameTextEdit()
            : base()
        {
            this.items = EditingFieldExtensionsWin.Instance.GetTextEditInfos();
            this.tabControl = new XtraTabControl();
            tabControl.Dock = DockStyle.Fill;
            tabControl.HeaderButtonsShowMode = TabButtonShowMode.Never;
            var categories = items.Select(item => item.Category).Distinct();
            List<EditorTabPage> tabs = new List<EditorTabPage>();
            foreach (string category in categories)
            {
                // The deferred query is turned into an array by the list box constructor, so each
                // page gets a fixed list for its category.
                IEnumerable<RepositoryItemInfo> list = items.Where(item => item.Category == category);
                EditorTabPage tabPage = new EditorTabPage(category, list);
                tabPage.ItemSelected += new EventHandler(tabPage_ItemSelected);
                tabs.Add(tabPage);
            }
            tabControl.TabPages.AddRange(tabs.ToArray());
            tabControl.LookAndFeel.ParentLookAndFeel = this.LookAndFeel;
            tabControl.GotFocus += new EventHandler(tabControl_GotFocus);
            Controls.Add(tabControl);
            // Header buttons are hidden, so the minimum width must fit all headers. The total
            // starts at 1, each header width is added, and the larger of this and the tab control
            // width is used. Height 0 sets no minimum height.
            int totalWidth = 1;
            foreach (EditorTabPage tabPage in tabControl.TabPages)
            {
                totalWidth += tabPage.HeaderWidth;
            }
            MinimumSize = new System.Drawing.Size(Math.Max(tabControl.Width, totalWidth), 0);
        }
        public override void Start(System.Windows.Forms.Design.IWindowsFormsEditorService editServ, object value)
        {
            base.Start(editServ, value);
            if (editValue != null)
            {
                // FirstOrDefault gives null when no page has this category, and then nothing is
                // selected.
                tabControl.SelectedTabPage = tabControl.TabPages.FirstOrDefault(item => item.Text == editValue.Category);
                if (tabControl.SelectedTabPage != null)
                {
                    EditorTabPage tabPage = (EditorTabPage)tabControl.SelectedTabPage;
                    tabPage.SelectedItem = editValue;
                }
            }
        }
        private void tabControl_GotFocus(object sender, EventArgs e)
        {
            tabControl.SelectedTabPage.Focus();
        }
        private void tabPage_ItemSelected(object sender, EventArgs e)
        {
            EditorTabPage tabPage = sender as EditorTabPage;
            // As in the image editor, a null selection keeps the earlier value but the drop-down
            // still closes.
            if (tabPage != null && tabPage.SelectedItem != null)
                editValue = tabPage.SelectedItem;
            CloseEditor();
        }
    }
}
