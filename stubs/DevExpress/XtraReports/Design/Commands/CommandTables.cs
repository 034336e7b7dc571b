// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Command ids of the formatting, table and field list commands, and the groups of ids the command
// executors test against. Each table has a command set of its own, made when the program starts.
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands
{
    public static class FormattingCommands
    {
        static readonly Guid set = Guid.NewGuid();
        static int i;
        public static readonly CommandID FontName = new CommandID(set, ++i);
        public static readonly CommandID FontSize = new CommandID(set, ++i);
        public static readonly CommandID Bold = new CommandID(set, ++i);
        public static readonly CommandID Italic = new CommandID(set, ++i);
        public static readonly CommandID Underline = new CommandID(set, ++i);
        public static readonly CommandID Strikeout = new CommandID(set, ++i);
        public static readonly CommandID ForeColor = new CommandID(set, ++i);
        public static readonly CommandID BackColor = new CommandID(set, ++i);
        public static readonly CommandID JustifyLeft = new CommandID(set, ++i);
        public static readonly CommandID JustifyCenter = new CommandID(set, ++i);
        public static readonly CommandID JustifyRight = new CommandID(set, ++i);
        public static readonly CommandID JustifyJustify = new CommandID(set, ++i);
        public static readonly CommandID StyleName = new CommandID(set, ++i);
    }

    public static class TableCommands
    {
        static readonly Guid set = Guid.NewGuid();
        static int i;
        public static readonly CommandID InsertCell = new CommandID(set, ++i);
        public static readonly CommandID DeleteCell = new CommandID(set, ++i);
        public static readonly CommandID InsertRowAbove = new CommandID(set, ++i);
        public static readonly CommandID InsertRowBelow = new CommandID(set, ++i);
        public static readonly CommandID DeleteRow = new CommandID(set, ++i);
        public static readonly CommandID InsertColumnToLeft = new CommandID(set, ++i);
        public static readonly CommandID InsertColumnToRight = new CommandID(set, ++i);
        public static readonly CommandID DeleteColumn = new CommandID(set, ++i);
        public static readonly CommandID DeleteTable = new CommandID(set, ++i);
        public static readonly CommandID SelectTable = new CommandID(set, ++i);
        public static readonly CommandID SelectRow = new CommandID(set, ++i);
        public static readonly CommandID SelectColumn = new CommandID(set, ++i);
        public static readonly CommandID ConvertToLabels = new CommandID(set, ++i);
        public static readonly CommandID DistributeRowsEvenly = new CommandID(set, ++i);
        public static readonly CommandID DistributeColumnsEvenly = new CommandID(set, ++i);
    }

    public static class FieldListCommands
    {
        static readonly Guid set = Guid.NewGuid();
        public static readonly CommandID AddParameter = new CommandID(set, 1);
        public static readonly CommandID[] AllCommands = { AddParameter };
    }

    /// <summary>Groups of command ids; the stand-in's groups hold none.</summary>
    public static class CommandGroups
    {
        /// <summary>Alignment commands that act on controls of any parent.</summary>
        public static readonly CommandID[] StrongCommands = new CommandID[0];
        /// <summary>Commands a field dropped from the field list can run.</summary>
        public static readonly CommandID[] FieldDropCommands = new CommandID[0];
    }
}
