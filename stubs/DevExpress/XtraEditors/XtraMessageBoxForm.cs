// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The message box form: a message, an icon and a row of buttons, laid out by overridable steps, and
// the link label a derived message box adds.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum MessageBeepSound { Default, None, Information, Warning, Error, Question }

    /// <summary>What a message box shows.</summary>
    public class XtraMessageBoxArgs
    {
        private readonly UserLookAndFeel lookAndFeel;

        /// <summary>
        /// allowHtmlText and messageBeepSound are ignored in this stub, so there is no HTML
        /// formatting and no sound. DevExpress honors both.
        /// </summary>
        public XtraMessageBoxArgs(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, DialogResult[] buttons,
            Icon icon, int defaultButtonIndex, DefaultBoolean allowHtmlText, MessageBeepSound messageBeepSound)
        {
            this.lookAndFeel = lookAndFeel;
            Owner = owner;
            Text = text;
            Caption = caption;
            Buttons = buttons ?? new[] { DialogResult.OK };
            Icon = icon;
            DefaultButtonIndex = defaultButtonIndex;
        }

        public IWin32Window Owner { get; }
        public string Text { get; }
        public string Caption { get; }
        public DialogResult[] Buttons { get; }
        public Icon Icon { get; }
        public int DefaultButtonIndex { get; }
        public UserLookAndFeel GetLookAndFeel() => lookAndFeel ?? UserLookAndFeel.Default;
    }

    public class XtraMessageBoxForm : XtraForm
    {
        private readonly Label messageLabel = new Label { AutoSize = false };
        private Button[] buttons = new Button[0];

        protected XtraMessageBoxArgs Message { get; private set; }
        protected int Spacing => 12;
        protected Rectangle MessageRectangle => messageLabel.Bounds;
        protected bool IsRightToLeft => RightToLeft == RightToLeft.Yes;

        public DialogResult ShowMessageBoxDialog(XtraMessageBoxArgs message)
        {
            Message = message;
            Text = message.Caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            CreateContent();
            int total = buttons.Sum(b => b.Width + Spacing) - Spacing;
            CalcContentSpacing(total, out int buttonsTop, out int wantedFormWidth);
            int left = (wantedFormWidth - total) / 2;
            foreach (var b in buttons) { b.Location = new Point(left, buttonsTop); left += b.Width + Spacing; }
            ClientSize = new Size(wantedFormWidth, buttonsTop + (buttons.Length > 0 ? buttons[0].Height : 0) + Spacing);
            CheckContentRTL();
            return ShowDialog(message.Owner);
        }

        /// <summary>Adds the message label and one button per result.</summary>
        protected virtual void CreateContent()
        {
            // The icon kept in Message is never drawn by this stub's form, unlike the DevExpress
            // message box, which shows it beside the text.
            messageLabel.Text = Message.Text;
            Size size = TextRenderer.MeasureText(Message.Text ?? string.Empty, Font, new Size(400, 0), TextFormatFlags.WordBreak);
            messageLabel.Bounds = new Rectangle(Spacing, Spacing, size.Width, size.Height);
            Controls.Add(messageLabel);
            // Button captions are the DialogResult names, such as "OK" or "Cancel", not the
            // localized captions DevExpress shows.
            buttons = Message.Buttons.Select(r => new Button { Text = r.ToString(), DialogResult = r }).ToArray();
            Controls.AddRange(buttons);
            if (Message.DefaultButtonIndex >= 0 && Message.DefaultButtonIndex < buttons.Length) AcceptButton = buttons[Message.DefaultButtonIndex];
        }

        /// <summary>Where the buttons go and how wide the form must be.</summary>
        protected virtual void CalcContentSpacing(int buttonsTotalWidth, out int buttonsTop, out int wantedFormWidth)
        {
            buttonsTop = messageLabel.Bottom + Spacing;
            wantedFormWidth = Math.Max(messageLabel.Right, buttonsTotalWidth + Spacing) + Spacing;
        }

        /// <summary>Mirrors the content for right-to-left layout.</summary>
        protected virtual void CheckContentRTL()
        {
            if (!IsRightToLeft) return;
            messageLabel.Bounds = ConvertBoundsToRTL(messageLabel.Bounds, ClientRectangle);
            foreach (var b in buttons) b.Bounds = ConvertBoundsToRTL(b.Bounds, ClientRectangle);
        }

        protected Rectangle ConvertBoundsToRTL(Rectangle bounds, Rectangle client) =>
            new Rectangle(client.Right - (bounds.Right - client.Left), bounds.Top, bounds.Width, bounds.Height);
    }

    public class LinkLabelControl : LinkLabel
    {
        /// <summary>Takes the owner's look and feel.</summary>
        public void Initialize(UserLookAndFeel lookAndFeel, bool rightToLeft)
        {
            LookAndFeel = lookAndFeel;
            if (rightToLeft) RightToLeft = RightToLeft.Yes;
        }
        public UserLookAndFeel LookAndFeel { get; private set; }
    }
}

namespace DevExpress.XtraEditors.Internal
{
    /// <summary>Converts the Windows Forms message box settings to the message box form's.</summary>
    public static class XtraMessageHelper
    {
        public static DialogResult[] MessageBoxButtonsToDialogResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }

        public static Icon MessageBoxIconToIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Information: return SystemIcons.Information;
                default: return null;
            }
        }

        public static int MessageBoxDefaultButtonToInt(MessageBoxDefaultButton button)
        {
            switch (button)
            {
                case MessageBoxDefaultButton.Button2: return 1;
                case MessageBoxDefaultButton.Button3: return 2;
                default: return 0;
            }
        }
    }
}
