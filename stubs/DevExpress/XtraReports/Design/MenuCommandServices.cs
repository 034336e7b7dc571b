// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The designer's menu command service base and its context menus (selection, report explorer, field drop).
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.Design
{
    /// <summary>Keeps the added menu commands; invoking one runs it.</summary>
    public abstract class XRMenuCommandServiceBase : IMenuCommandService, IMenuCommandServiceEx, IXRMenuCommandService
    {
        private readonly List<MenuCommand> _commands = new List<MenuCommand>();

        public abstract DesignerVerbCollection Verbs { get; }
        public abstract void AddVerb(DesignerVerb verb);
        public abstract void RemoveVerb(DesignerVerb verb);
        public abstract void ShowContextMenu(CommandID menuID, int x, int y);
        public abstract void ShowContextMenu(XtraContextMenuBase menu, int x, int y);

        public void AddCommand(MenuCommand command) { if (command != null && !_commands.Contains(command)) _commands.Add(command); }
        public void RemoveCommand(MenuCommand command) => _commands.Remove(command);

        public virtual MenuCommand FindCommand(CommandID commandID)
        {
            foreach (var c in _commands) if (Equals(c.CommandID, commandID)) return c;
            return null;
        }

        public bool GlobalInvoke(CommandID commandID) => GlobalInvoke(commandID, null);

        public virtual bool GlobalInvoke(CommandID commandID, object[] args)
        {
            var command = FindCommand(commandID);
            if (command == null) return false;
            if (args != null && args.Length > 0) command.Invoke(args); else command.Invoke();
            return true;
        }
    }

    /// <summary>A designer context menu: a strip filled by FillItems and shown at a point of a control.</summary>
    public class XtraContextMenuBase : IDisposable
    {
        private ContextMenuStrip _strip;

        protected virtual void FillItems(ContextMenuStrip strip, IDesignerHost host) { }

        public void Show(Control control, Point point, IDesignerHost host)
        {
            _strip?.Dispose();
            _strip = new ContextMenuStrip();
            FillItems(_strip, host);
            if (_strip.Items.Count > 0) _strip.Show(control, point);
        }

        public void Dispose() { _strip?.Dispose(); _strip = null; }
    }

    public partial class SelectionMenu : XtraContextMenuBase
    {
        public SelectionMenu(IDesignerHost host, MenuKind kind) { Host = host; Kind = kind; }
        public IDesignerHost Host { get; }
        public MenuKind Kind { get; }
    }

    public class FieldDropMenu : XtraContextMenuBase
    {
        public FieldDropMenu(IDesignerHost host) { Host = host; }
        public IDesignerHost Host { get; }
    }
}
