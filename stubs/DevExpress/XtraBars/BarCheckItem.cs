// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A bar item with a checked state.
using System;

namespace DevExpress.XtraBars
{
    public enum CheckBoxVisibility { None, BeforeText, AfterText }

    public class BarCheckItem : BarItem
    {
        private bool _checked;
        public bool Checked { get => _checked; set { if (_checked == value) return; _checked = value; OnChanged(); CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null)); } }
        public CheckBoxVisibility CheckBoxVisibility { get; set; }
        /// <summary>Whether pressing a checked item unchecks it.</summary>
        public bool AllowAllUp { get; set; }
        /// <summary>Items of one group (other than 0) are checked one at a time.</summary>
        public int GroupIndex { get; set; }
        public event ItemClickEventHandler CheckedChanged;
    }
}
