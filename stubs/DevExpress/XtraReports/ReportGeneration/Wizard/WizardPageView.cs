// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A wizard page's view: a layout control with the page's group and the Previous / Next / Finish buttons.
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace DevExpress.XtraReports.Wizards
{
    public class WizardPageView : XtraUserControl
    {
        protected LayoutControl layoutControl1 = new LayoutControl();
        protected LayoutControlGroup layoutControlGroup1 = new LayoutControlGroup();
        protected LayoutControlGroup wizardBaseGroup = new LayoutControlGroup();
        protected EmptySpaceItem emptySpaceItem1 = new EmptySpaceItem();
        protected LayoutControlItem layoutControlItem2 = new LayoutControlItem();
        protected LayoutControlItem layoutControlItem3 = new LayoutControlItem();
        protected LayoutControlItem layoutControlItemBtnPrev = new LayoutControlItem();
        protected SimpleButton buttonPrevious = new SimpleButton { Text = "Previous" };
        protected SimpleButton buttonNext = new SimpleButton { Text = "Next" };
        protected SimpleButton buttonFinish = new SimpleButton { Text = "Finish" };

        public WizardPageView()
        {
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Controls.Add(buttonPrevious);
            layoutControl1.Controls.Add(buttonNext);
            layoutControl1.Controls.Add(buttonFinish);
            Controls.Add(layoutControl1);
        }
    }
}

namespace DevExpress.XtraReports.Native.ReportGeneration { }
