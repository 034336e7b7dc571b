// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A borderless popup form shown where it is placed without taking focus, and a control that stands in for a form.
using System.Windows.Forms;

namespace DevExpress.Utils.Win
{
    public class CustomTopForm : Form
    {
        public CustomTopForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }
        protected override bool ShowWithoutActivation => true;
    }

    public interface IFormSubstitute
    {
        bool FormIsCreated { get; }
        bool FormIsHandleCreated { get; }
    }
}
