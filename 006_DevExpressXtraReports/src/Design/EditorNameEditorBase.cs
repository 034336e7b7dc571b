/*
 * Picks an editor name for a property from a list of repository items shown in a drop-down.
 * EditorNameEditorBase gets an EditorNameEdit from its subclass, hands it the current value
 * through Start, and shows it. It then reads EditValue, clears the control with End, and disposes
 * it. EditorNameEdit holds the chosen RepositoryItemInfo. Its list box raises ItemSelected on a
 * click over an item, on Return, or on Escape; subclasses then store the selection and close the
 * drop-down through CloseEditor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.LookAndFeel;
using DevExpress.LookAndFeel.DesignService;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design
{
    public abstract class EditorNameEditorBase : UITypeEditor
    {
        internal abstract EditorNameEdit CreateEditor();
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // With no context the drop-down is always offered; otherwise it depends on IsEnabled.
            if (context == null || IsEnabled(context))
                return UITypeEditorEditStyle.DropDown;
            return UITypeEditorEditStyle.None;
        }
        /// <summary>
        /// A single EditOptions gives its own Enabled flag. A multi-selection array is enabled only
        /// if every element is; an empty array gives true. Any other instance gives false. Array
        /// elements must be EditOptions, or the foreach cast throws.
        /// </summary>
        protected bool IsEnabled(ITypeDescriptorContext context)
        {
            if (context.Instance is EditOptions)
                return ((EditOptions)context.Instance).Enabled;
            if (context.Instance is object[])
            {
                foreach (EditOptions options in (object[])context.Instance)
                {
                    if (!options.Enabled)
                        return false;
                }
                return true;
            }
            return false;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context != null && context.Instance != null && provider != null)
            {
                IWindowsFormsEditorService editServ = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (editServ != null)
                {
                    EditorNameEdit editor = CreateEditor();
                    ILookAndFeelService lookAndFeelService = provider.GetService(typeof(ILookAndFeelService)) as ILookAndFeelService;
                    // The editor inherits the designer's look and feel when that service exists.
                    if (lookAndFeelService != null)
                        editor.LookAndFeel.ParentLookAndFeel = lookAndFeelService.LookAndFeel;
                    // The order matters: Start seeds the selection, DropDownControl blocks until
                    // closed, EditValue is then read, and End clears the state before Dispose. A
                    // current value with no matching item comes back as string.Empty.
                    editor.Start(editServ, value);
                    editServ.DropDownControl(editor);
                    value = editor.EditValue;
                    editor.End();
                    editor.Dispose();
                }
            }
            return value;
        }
    }
    class EditorNameTextEditor : EditorNameEditorBase
    {
        internal override EditorNameEdit CreateEditor()
        {
            return new EditorNameTextEdit();
        }
    }
    class EditorNameImageEditor : EditorNameEditorBase
    {
        internal override EditorNameEdit CreateEditor()
        {
            return new EditorNameImageEdit();
        }
    }
    abstract class EditorNameEdit : XtraUserControl
    {
        protected class EditorNameListBox : ListBoxControl
        {
            public event EventHandler ItemSelected;
            public EditorNameListBox(IEnumerable<RepositoryItemInfo> list)
            {
                this.BorderStyle = BorderStyles.NoBorder;
                this.Dock = DockStyle.Fill;
                this.ShowFocusRect = false;
                Items.AddRange(list.ToArray());
                // Items hold RepositoryItemInfo objects, and this handler shows their DisplayName
                // as the text.
                this.CustomItemDisplayText += new CustomItemDisplayTextEventHandler(listBoxControl_CustomItemDisplayText);
            }
            private void listBoxControl_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e)
            {
                e.DisplayText = ((RepositoryItemInfo)e.Item).DisplayName;
            }
            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);
                Point point = System.Windows.Forms.Cursor.Position;
                // The cursor's screen position is converted to client coordinates. A click on
                // empty space below the items gives index -1 and raises nothing.
                Point cp = ((Control)this).PointToClient(point);
                int index = base.IndexFromPoint(cp);
                if (index != -1)
                    RaiseItemSelected(EventArgs.Empty);
            }
            protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
            {
                base.OnPreviewKeyDown(e);
                if (e.KeyCode == Keys.Return)
                {
                    RaiseItemSelected(EventArgs.Empty);
                    return;
                }
                // Escape clears the selection before raising ItemSelected. Handlers then see no
                // selected item and keep the value chosen before.
                if (e.KeyCode == Keys.Escape)
                {
                    base.SelectedIndex = -1;
                    RaiseItemSelected(EventArgs.Empty);
                }
            }
            private void RaiseItemSelected(EventArgs e)
            {
                if (ItemSelected != null)
                    ItemSelected(this, e);
            }
        }
        IWindowsFormsEditorService editServ;
        /// <summary>
        /// Item matching the current or chosen name; null when nothing matches.
        /// </summary>
        protected RepositoryItemInfo editValue;
        protected IEnumerable<RepositoryItemInfo> items;
        public object EditValue
        {
            // Reports the Name of the chosen item, or string.Empty when none is held.
            get { return editValue != null ? editValue.Name : string.Empty; }
        }
        protected EditorNameEdit()
        {
            editValue = null;
        }
        public virtual void Start(IWindowsFormsEditorService editServ, object value)
        {
            this.editServ = editServ;
            // items must already be filled by the subclass constructor. The match uses
            // object.Equals on Name and the incoming value, so no match leaves editValue null.
            this.editValue = items.FirstOrDefault(item => Equals(item.Name, value));
        }
        public void End()
        {
            this.editValue = null;
        }
        protected void CloseEditor()
        {
            // Does nothing before Start has supplied a service.
            if (editServ != null)
                editServ.CloseDropDown();
        }
    }
}
