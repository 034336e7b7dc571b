// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Namespaces the label, picture box and band collection designers import that hold nothing they use.
namespace DevExpress.Utils.StoreHelpers { }
namespace DevExpress.Utils.Frames { }
namespace DevExpress.Utils.UndoHelpers { }
namespace DevExpress.Data.Extensions { }
namespace DevExpress.Services { }
namespace DevExpress.XtraReports.Internal { }
namespace DevExpress.XtraReports.Frames { }
namespace DevExpress.XtraReports.Native.Parameters { }
namespace DevExpress.XtraReports.Design.Commands.UI { }
namespace DevExpress.XtraReports.Design.CommandBarContainers { }
namespace DevExpress.XtraReports.Design.Wizard { }
namespace DevExpress.XtraReports.Design.SnapLines { }
namespace DevExpress.XtraReports.Design.Templates.BlankGetStarted { }
namespace DevExpress.XtraReports.Design.Templates.DetailedGetStarted { }
namespace DevExpress.XtraReports.Design.Templates.Labels { }
namespace DevExpress.XtraReports.Design.Templates.Range { }
namespace DevExpress.XtraReports.Design.Templates.Tabular { }
namespace DevExpress.XtraReports.ReportDesigner.Native { }
namespace DevExpress.XtraReports.UI.PivotGrid.Native { }
namespace DevExpress.XtraPrinting.InternalAccess { }
namespace DevExpress.XtraPivotGrid.Data { }
