// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// ControlModifier: applies the font, colour and alignment commands to a control's own properties.
using System.ComponentModel.Design;
using System.Drawing;
using DevExpress.Utils.Internal;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Commands
{
    public class ControlModifier
    {
        /// <summary>Sets the font name or size the command names.</summary>
        public virtual void ModifyFont(XRControl xrControl, string param, CommandID cmd, IDesignerHost designerHost)
        {
            FontSurrogate font = FontSurrogate.FromFont(xrControl.Font);
            if (TryModifyFont(font, param, cmd)) xrControl.Font = font.ToFont();
        }

        /// <summary>Puts the name or size into the font; false when the command is neither or nothing changes.</summary>
        protected static bool TryModifyFont(FontSurrogate font, string param, CommandID cmd)
        {
            if (cmd == FormattingCommands.FontName)
            {
                if (string.IsNullOrEmpty(param) || param == font.Name) return false;
                font.Name = param;
                return true;
            }
            if (cmd == FormattingCommands.FontSize)
            {
                if (!float.TryParse(param, out float size) || size <= 0 || size == font.Size) return false;
                font.Size = size;
                return true;
            }
            return false;
        }

        /// <summary>Runs a colour command or toggles the font style the command names.</summary>
        public void ModifyComponentFontStyle(XRControl control, CommandID cmd, FontStyle primaryFontStyle, Color foreColor, Color backColor, IDesignerHost designerHost)
        {
            if (cmd == FormattingCommands.ForeColor) ModifyForeColor(control, foreColor, designerHost);
            else if (cmd == FormattingCommands.BackColor) ModifyBackColor(control, backColor, designerHost);
            else ModifyFontStyleInternal(control, cmd, primaryFontStyle, designerHost);
        }

        protected virtual void ModifyFontStyleInternal(XRControl control, CommandID cmd, FontStyle primaryFontStyle, IDesignerHost designerHost)
        {
            Font font = control.Font;
            FontStyle style = font.Style;
            ChangeFontStyle(cmd, ref style, primaryFontStyle);
            if (style != font.Style) control.Font = new Font(font, style);
        }

        /// <summary>Sets the command's style flag when the primary control lacks it, else clears it.</summary>
        protected static void ChangeFontStyle(CommandID cmd, ref FontStyle fontStyle, FontStyle primaryFontStyle)
        {
            FontStyle flag = cmd == FormattingCommands.Bold ? FontStyle.Bold
                : cmd == FormattingCommands.Italic ? FontStyle.Italic
                : cmd == FormattingCommands.Underline ? FontStyle.Underline
                : cmd == FormattingCommands.Strikeout ? FontStyle.Strikeout
                : FontStyle.Regular;
            if (flag == FontStyle.Regular) return;
            fontStyle = (primaryFontStyle & flag) != 0 ? fontStyle & ~flag : fontStyle | flag;
        }

        protected virtual void ModifyForeColor(XRControl control, Color foreColor, IDesignerHost designerHost) => control.ForeColor = foreColor;
        protected virtual void ModifyBackColor(XRControl control, Color backColor, IDesignerHost designerHost) => control.BackColor = backColor;

        /// <summary>Moves the text to the side the justify command names, keeping its vertical place.</summary>
        public virtual void ModifyAlignment(XRControl control, CommandID cmd, IDesignerHost designerHost)
        {
            int column = AlignmentColumn(cmd);
            if (column < 0) return;
            int row = RowOf(control.TextAlignment);
            control.TextAlignment = (ContentAlignment)(1 << (row * 4 + column));
        }

        /// <summary>Whether the control's text lies on the side the justify command names.</summary>
        public virtual bool ShouldCheckAlignment(XRControl xrControl, CommandID cmdID)
        {
            int column = AlignmentColumn(cmdID);
            return column >= 0 && ((int)xrControl.TextAlignment & (0x111 << column)) != 0;
        }

        public Color GetForeColor(XRControl control, IDesignerHost designerHost) => GetCurrentForeColor(control, designerHost);
        public Color GetBackColor(XRControl control, IDesignerHost designerHost) => GetCurrentBackColor(control, designerHost);
        protected virtual Color GetCurrentForeColor(XRControl control, IDesignerHost designerHost) => control.ForeColor;
        protected virtual Color GetCurrentBackColor(XRControl control, IDesignerHost designerHost) => control.BackColor;

        // ContentAlignment keeps left, centre and right of each row in bits 0-2, 4-6 and 8-10;
        // justified text has no column of its own and lies on the left.
        static int AlignmentColumn(CommandID cmd) =>
            cmd == FormattingCommands.JustifyLeft || cmd == FormattingCommands.JustifyJustify ? 0
            : cmd == FormattingCommands.JustifyCenter ? 1
            : cmd == FormattingCommands.JustifyRight ? 2 : -1;

        static int RowOf(ContentAlignment alignment) =>
            ((int)alignment & 0x7) != 0 ? 0 : ((int)alignment & 0x70) != 0 ? 1 : 2;
    }
}
