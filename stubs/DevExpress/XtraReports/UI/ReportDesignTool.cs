/*
 * Part of the DevExpress stand-in (written from this repo's callers only): opens a report in the
 * stand-in's designer window (see UserDesigner/ReportDesignForm).
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.UI
{
    public class ReportDesignTool : IDisposable
    {
        private ReportDesignForm _form;

        public ReportDesignTool(XtraReport report) { Report = report; }

        public XtraReport Report { get; }

        public IDesignForm DesignRibbonForm
        {
            get
            {
                if (_form == null || _form.IsDisposed)
                {
                    _form = new ReportDesignForm();
                    _form.OpenReport(Report);
                }
                return _form;
            }
        }

        public DialogResult ShowRibbonDesignerDialog() => DesignRibbonForm.ShowDialog();
        public void ShowRibbonDesigner() => DesignRibbonForm.Show();

        public void Dispose() => _form?.Dispose();
    }
}
