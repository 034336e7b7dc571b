// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Editor buttons' image options, shortcuts and appearances, label lines, and the editors' repository list.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>An appearance the designer serializes with its owner.</summary>
    public class SerializableAppearanceObject : AppearanceObject { }

    /// <summary>A key combination that presses a button.</summary>
    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    /// <summary>Where a tool tip is placed.</summary>
    public enum ToolTipAnchor { Default }
}

namespace DevExpress.XtraEditors
{
    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
    }

    /// <summary>Where a label's line is drawn.</summary>
    public enum LineLocation { Default, Center }

    public enum LabelLineOrientation { Default, Horizontal, Vertical }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>When a cell shows its editor's buttons.</summary>
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow }

    /// <summary>When an editor drops its panel down by itself.</summary>
    public enum ShowDropDown { Never, SingleClick, DoubleClick }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The editors a grid or tree list keeps for its cells.</summary>
    public class RepositoryItemCollection : List<RepositoryItem> { }
}
