/*
 * Menu hook: edits the item collection for each MenuKind and supplies extra custom commands.
 */
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner {
    public interface IMenuCreationService {
        void ProcessMenuItems(MenuKind menuKind, MenuItemDescriptionCollection items);
        MenuCommandDescription[] GetCustomMenuCommands();
    }
}
