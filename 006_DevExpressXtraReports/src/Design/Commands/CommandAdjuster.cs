/*
 * Restricts which designer commands stay usable in each view (preview, web browser, scripts, field
 * list, gallery, property grid) by passing a predicate to the MenuCommandHandler service. The
 * static arrays hold the allow-lists: DefaultCommands holds the file, window and report-tab
 * commands, and the field-list and gallery lists extend it. Most Adjust methods lock every command
 * outside their list. AdjustDesignerCommands locks none, and AdjustPropertyGridCommands locks only
 * the clipboard and delete shortcuts.
 */
using System;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;

using System.Linq;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.Design.Commands {
    class CommandAdjuster {
        /// <summary>
        /// File, window and report-tab commands that every restricted view keeps available.
        /// </summary>
        public static readonly CommandID[] DefaultCommands = new CommandID[] {
                UICommands.NewReportWizard, 
                UICommands.NewReport, 
                UICommands.OpenFile, 
                UICommands.SaveFile, 
                UICommands.SaveFileAs, 
                UICommands.SaveAll, 
                UICommands.Close, 
                UICommands.Exit, 
                UICommands.Closing
            }.Concat(ReportTabControlCommands.AllCommands).ToArray();
        /// <summary>
        /// Everything the field list keeps: verbs, properties, view code, delete, add-to-gallery,
        /// the defaults, the field-list commands and the field-drop group.
        /// </summary>
        public static readonly CommandID[] FieldListCommands = new CommandID[] 
            { 
                VerbCommands.ExecuteVerb, 
                WrappedCommands.PropertiesWindow, 
                WrappedCommands.ViewCode, 
                StandardCommands.Delete,
                DevExpress.XtraReports.Design.Commands.GalleryCommands.AddToGallery
            }.Concat(DefaultCommands)
            .Concat(DevExpress.XtraReports.Design.Commands.FieldListCommands.AllCommands)
            .Concat(CommandGroups.FieldDropCommands)
            .ToArray();

        public static readonly CommandID[] GalleryCommands = DefaultCommands
            .Concat(DevExpress.XtraReports.Design.Commands.GalleryCommands.AllCommands)
            .ToArray();
        
        /// <summary>
        /// Clipboard and delete shortcuts, locked while the property grid is active.
        /// </summary>
        static readonly CommandID[] ContextShortcutCommands = new CommandID[] {
            StandardCommands.Cut,
            StandardCommands.Copy,
            StandardCommands.Paste,
            StandardCommands.Delete
        };
        public CommandAdjuster() {
        }
        public void AdjustPreviewCommands(IServiceProvider servProvider) {
            // The predicate is true for commands to lock, so everything except the defaults is
            // locked in preview.
            AdjustCommands(servProvider, x => !DefaultCommands.Contains(x));
        }
        public void AdjustWebBrowserCommands(IServiceProvider servProvider) {
            // Besides the defaults, the web browser view keeps the HTML commands.
            AdjustCommands(servProvider, x => !DefaultCommands.Concat(HtmlCommands.AllCommands).Contains(x));
        }
        public void AdjustScriptsCommands(IServiceProvider servProvider) {
            // The scripts view keeps the defaults, the script commands and the remote-report
            // commands.
            AdjustCommands(servProvider, x =>
                !DefaultCommands.Concat(ScriptsCommands.AllCommands).Concat(UICommands.RemoteReportCommands).Contains(x)
            );
        }
        public void AdjustDesignerCommands(IServiceProvider servProvider) {
            // A predicate that is always false locks nothing, so the full designer gets every
            // command back.
            AdjustCommands(servProvider, x => false);
        }
        public void AdjustDefaultCommands(IServiceProvider servProvider) {
            AdjustCommands(servProvider, x => 
                !DefaultCommands.Concat(UICommands.RemoteReportCommands).Contains(x)
            );
        }
        public void AdjustFieldListCommands(IServiceProvider servProvider) {
            AdjustCommands(servProvider, x => !FieldListCommands.Contains(x));
        }
        public void AdjustGalleryCommands(IServiceProvider servProvider) {
            AdjustCommands(servProvider, x => !GalleryCommands.Contains(x));
        }
        public void AdjustPropertyGridCommands(IServiceProvider servProvider) {
            // The logic is inverted here: only the four shortcut commands are locked, so those
            // keys stay with the grid's own editors.
            AdjustCommands(servProvider,
                x => ContextShortcutCommands.Contains(x)
            );
        }
        /// <summary>
        /// If the service provider has no MenuCommandHandler, the call does nothing at all.
        /// </summary>
        public void AdjustCommands(IServiceProvider servProvider, Predicate<CommandID> predicate) {
            MenuCommandHandler handler = servProvider.GetService<MenuCommandHandler>();
            if(handler != null) {
                // Commands are first disabled, then the predicate picks which to lock, and only
                // then are statuses recomputed. Skipping the last step would leave menus showing
                // stale enabled states.
                handler.DisableCommands();
                handler.LockCommands(x => predicate(x));
                handler.UpdateCommandStatus();
            }
        }
    }
}
