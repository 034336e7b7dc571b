// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The in-preview editors a report control's text or image can be edited with, by name.
using System.Collections.Generic;

namespace DevExpress.XtraPrinting.Preview
{
    /// <summary>An editor registered for in-preview editing: its name, shown name and category.</summary>
    public class RepositoryItemInfo
    {
        public RepositoryItemInfo(string name, string displayName, string category)
        {
            Name = name;
            DisplayName = displayName;
            Category = category;
        }
        public string Name { get; }
        public string DisplayName { get; }
        public string Category { get; }
    }

    public class EditingFieldExtensionsWin
    {
        private readonly List<RepositoryItemInfo> textEditInfos = new List<RepositoryItemInfo>();
        private readonly List<RepositoryItemInfo> imageEditInfos = new List<RepositoryItemInfo>();

        public static EditingFieldExtensionsWin Instance { get; } = new EditingFieldExtensionsWin();
        public IEnumerable<RepositoryItemInfo> GetTextEditInfos() => textEditInfos;
        public IEnumerable<RepositoryItemInfo> GetImageEditInfos() => imageEditInfos;
    }
}

namespace DevExpress.XtraReports.UI
{
    /// <summary>Whether a control's content can be edited in the preview.</summary>
    public class EditOptions
    {
        public bool Enabled { get; set; }
    }
}

namespace DevExpress.LookAndFeel.DesignService
{
    /// <summary>The designer's look and feel, as a service.</summary>
    public interface ILookAndFeelService
    {
        UserLookAndFeel LookAndFeel { get; }
    }
}
