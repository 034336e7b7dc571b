/*
 * Extends the XtraEditors message box with a clickable link placed below the message text. The
 * link control is added when content is created, positioned between the message and the buttons
 * during layout, and mirrored for right-to-left layouts. Clicking it starts a process with the
 * configured URL.
 */
extern alias DXPrinting;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using UP = DevExpress.XtraEditors.Internal.XtraMessageHelper;
using DXPrinting::DevExpress.XtraPrinting.Native;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraReports.Design.Editors {
	public class XtraMessageBoxWithLinkForm : XtraMessageBoxForm {
		protected LinkLabelControl LinkLabel { get; private set; }
		public string LinkLabelText { get; set; }
		public string LinkLabelUrl { get; set; }
		protected override void CreateContent() {
			base.CreateContent();
			this.LinkLabel = new LinkLabelControl();
			// The text is copied once, during content creation, so LinkLabelText must be set
			// before the form builds its content.
			this.LinkLabel.Text = LinkLabelText;
			this.LinkLabel.AutoSize = true;
			this.LinkLabel.Initialize(Message.GetLookAndFeel(), false);
			this.LinkLabel.LinkClicked += LinkLabel_LinkClicked;
			Controls.Add(this.LinkLabel);
		}
        void LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // An empty or null URL makes the click do nothing.
            if(!string.IsNullOrEmpty(LinkLabelUrl))
               Process.Start(LinkLabelUrl);
        }
        /// <summary>
        /// Inserts the link into the layout. The form is widened if needed to fit the link, the
        /// link takes the spot where the buttons would start, and the buttons move below it. For
        /// example, with buttonsTop 100, Spacing 10 and a link 15 high, the link's top becomes 90
        /// and its bottom 105, and the buttons start at 115.
        /// </summary>
        protected override void CalcContentSpacing(int buttonsTotalWidth, out int buttonsTop, out int wantedFormWidth) {
            base.CalcContentSpacing(buttonsTotalWidth, out buttonsTop, out wantedFormWidth);
            wantedFormWidth = Math.Max(wantedFormWidth, LinkLabel.Right + Spacing);
            LinkLabel.Left = MessageRectangle.Left;
            LinkLabel.Top = buttonsTop - Spacing;
            buttonsTop = LinkLabel.Bottom + Spacing;
        }
        protected override void CheckContentRTL() {
            base.CheckContentRTL();
            if(!IsRightToLeft) return;
            // The link bounds are mirrored against the client rectangle, matching how the base
            // class handles its own content.
            LinkLabel.Bounds = ConvertBoundsToRTL(LinkLabel.Bounds, ClientRectangle);
        }
        /// <summary>
        /// Converts WinForms message box enums into XtraMessageBoxArgs, always using the first
        /// button as default together with default bool and beep settings.
        /// </summary>
        public DialogResult ShowMessageBoxDialog(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            XtraMessageBoxArgs args = new XtraMessageBoxArgs(
                lookAndFeel,
                owner, 
                text, 
                caption, 
                UP.MessageBoxButtonsToDialogResults(buttons), 
                UP.MessageBoxIconToIcon(icon), 
                UP.MessageBoxDefaultButtonToInt(MessageBoxDefaultButton.Button1), 
                DevExpress.Utils.DefaultBoolean.Default, 
                DevExpress.XtraEditors.MessageBeepSound.Default);
            return ShowMessageBoxDialog(args);
        }
	}
}
