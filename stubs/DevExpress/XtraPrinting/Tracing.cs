// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Error tracing and the message boxes that show an error or a message to the user.
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace DevExpress.XtraPrinting
{
    public static class Tracer
    {
        public static void TraceError(string category, Exception ex) => Trace.TraceError("{0}: {1}", category, ex);
    }

    /// <summary>Shows errors and messages; a subclass names the caption it gives an error.</summary>
    public class NotificationService
    {
        protected virtual string GetCaption(Form form, Exception e) => DefaultCaption;
        protected virtual string DefaultCaption => string.Empty;

        public static void ShowException<T>(UserLookAndFeel lookAndFeel, IWin32Window owner, Exception ex) =>
            XtraMessageBox.Show(owner, ex.Message, typeof(T).Name, MessageBoxButtons.OK, MessageBoxIcon.Error);

        public static DialogResult ShowMessage<T>(UserLookAndFeel lookAndFeel, IWin32Window owner, string message, string caption,
            MessageBoxButtons buttons, MessageBoxIcon icon) => XtraMessageBox.Show(owner, message, caption, buttons, icon);
    }
}
