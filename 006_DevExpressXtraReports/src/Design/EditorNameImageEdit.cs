/*
 * Image-editor variant of the name picker. One list box shows the image edit infos; a selection
 * stores the item and closes the drop-down.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Preview;
namespace DevExpress.XtraReports.Design
{
    [System.ComponentModel.ToolboxItem(false)]
    class EditorNameImageEdit : EditorNameEdit
    {
        EditorNameListBox listBox;
        public EditorNameImageEdit()
            : base()
        {
            items = EditingFieldExtensionsWin.Instance.GetImageEditInfos();
            listBox = new EditorNameListBox(items);
            listBox.LookAndFeel.ParentLookAndFeel = this.LookAndFeel;
            listBox.ItemSelected += new EventHandler(ListBox_ItemSelected);
            Controls.Add(listBox);
        }
        private void ListBox_ItemSelected(object sender, EventArgs e)
        {
            RepositoryItemInfo item = listBox.SelectedItem as RepositoryItemInfo;
            // A null selection, as after Escape, keeps the earlier value but still closes the
            // drop-down.
            if (item != null)
                editValue = item;
            CloseEditor();
        }
    }
}
