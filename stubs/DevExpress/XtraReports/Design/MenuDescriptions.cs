// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Design;
using System.Drawing;

namespace DevExpress.XtraReports.Design
{
    /// <summary>An entry of a designer context menu: its text, image, command and the data the command gets
    /// (an entry with none of them is a separator).</summary>
    public class MenuItemDescription
    {
        public MenuItemDescription() { }
        public MenuItemDescription(string text, Image image, CommandID commandID) : this(null, text, image, commandID) { }
        public MenuItemDescription(object data, string text, DevExpress.XtraReports.UserDesigner.IconImage image, CommandID commandID)
            : this(data, text, image?.Image, commandID) { }
        public MenuItemDescription(object data, string text, Image image, CommandID commandID)
        {
            Data = data;
            Text = text;
            Image = image;
            CommandID = commandID;
        }
        public object Data { get; }
        public string Text { get; }
        public Image Image { get; }
        public CommandID CommandID { get; }
    }

    public static class MenuItemDescriptionExtensions
    {
        /// <summary>Drops the entries whose command the service lacks or does not support.</summary>
        public static void RemoveNotSupportedItems(this IList<MenuItemDescription> items, IMenuCommandService service)
        {
            for (int i = items.Count - 1; i >= 0; i--)
            {
                var id = items[i].CommandID;
                if (id == null) continue;
                var command = service?.FindCommand(id);
                if (command == null || !command.Supported) items.RemoveAt(i);
            }
        }
    }

    public class MenuItemDescriptionCollection : Collection<MenuItemDescription> { }

    /// <summary>A command a menu-creation service adds to the designer's menus.</summary>
    public class MenuCommandDescription { }
}
