/*
 * Base of the forms that load for a while (FrmPacientes, EndUserReportDesigner): ShowWaitForm
 * shows a small "Cargando..." window with a progress bar at the given value, IncrementProgressBar
 * moves the bar forward and CloseWaitForm closes the window.
 */
using System.Drawing;
using System.Windows.Forms;
using CV.Core.Services.Branding;
using DevExpress.XtraEditors;

namespace CV.Interface.BaseForms
{
    /// <summary>
    /// Keeps at most one wait window per form, since ShowWaitForm closes any earlier one before
    /// building a new one. The two fields hold the window and its bar until CloseWaitForm or
    /// Dispose clears them. Every value given to the bar passes through Limit, which keeps it
    /// within 0 to 100. With no window open, IncrementProgressBar and CloseWaitForm do nothing.
    /// </summary>
    public class BaseWaitForm : XtraForm
    {
        private Form _waitForm;
        private ProgressBar _progressBar;

        public void ShowWaitForm(int progress)
        {
            // Without this, a second call would leave the earlier window open and no longer
            // referenced.
            CloseWaitForm();

            _progressBar = new ProgressBar
            {
                Minimum = 0,
                Maximum = 100,
                Value = Limit(progress),
                Dock = DockStyle.Bottom,
                Height = 18
            };
            var label = new Label
            {
                Text = "Cargando...",
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter
            };
            _waitForm = new Form
            {
                Text = StealthBrandingService.ProductName,
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                StartPosition = FormStartPosition.CenterScreen,
                ShowInTaskbar = false,
                ControlBox = false,
                TopMost = true,
                ClientSize = new Size(260, 70)
            };
            _waitForm.Controls.Add(label);
            _waitForm.Controls.Add(_progressBar);
            _waitForm.Show();
            // Refresh paints the window now instead of waiting for the message loop.
            _waitForm.Refresh();
        }

        public void IncrementProgressBar(int increment)
        {
            if (_waitForm == null || _waitForm.IsDisposed) return;

            // For example, 90 plus 25 gives 115, which Limit cuts to 100; a negative increment can
            // move the bar back, but not below 0.
            _progressBar.Value = Limit(_progressBar.Value + increment);
            _waitForm.Refresh();
        }

        public void CloseWaitForm()
        {
            if (_waitForm == null) return;

            if (!_waitForm.IsDisposed)
            {
                _waitForm.Close();
                _waitForm.Dispose();
            }
            // Both fields are cleared even when the window was already disposed, so the next
            // ShowWaitForm starts fresh.
            _waitForm = null;
            _progressBar = null;
        }

        private static int Limit(int value)
        {
            if (value < 0) return 0;
            return value > 100 ? 100 : value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The wait window is a separate top-level form, so it is closed here along with
                // the form that owns it.
                CloseWaitForm();
            }
            base.Dispose(disposing);
        }
    }
}
