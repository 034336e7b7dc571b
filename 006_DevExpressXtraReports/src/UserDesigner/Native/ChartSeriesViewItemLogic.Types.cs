/*
 * Defines one gallery setup per family of chart series views. Each subclass supplies only the
 * grouped list of ViewType values and, for some, a row count. The shared base class turns those
 * groups into captioned gallery groups, with one icon item per view type, in the order listed
 * here. Group captions come from ChartDesignerLocalizer on every property read, so each FillItems
 * call gets freshly built and localized groups.
 */
using System.Collections.Generic;
using DevExpress.XtraCharts.Designer;
using DevExpress.XtraCharts.Designer.Localization;
using DevExpress.XtraCharts;
namespace DevExpress.XtraReports.UserDesigner.Native {
	/// <summary>
	/// Area family: a 2D group of nine area variants and a 3D group of seven. It keeps the base
	/// class default row count of 4.
	/// </summary>
	internal class AreaSeriesViewItemLogic : ChartSeriesViewItemLogic {
		public AreaSeriesViewItemLogic(CommandBarItem commandBarItem, DevExpress.XtraBars.Ribbon.RibbonControl ribbon)
			: base(commandBarItem, ribbon) {
		}
		protected override ViewTypeGroup[] ViewTypeGroups {
			get {
				return new ViewTypeGroup[] {
						new ViewTypeGroup(ChartDesignerLocalizer.GetString(ChartDesignerStringId.GroupAreas), new List<ViewType>() { ViewType.Area, ViewType.StackedArea, ViewType.FullStackedArea, ViewType.StackedStepArea, ViewType.FullStackedSplineArea, ViewType.StepArea, ViewType.SplineArea, ViewType.StackedSplineArea, ViewType.FullStackedStepArea}),
						new ViewTypeGroup(ChartDesignerLocalizer.GetString(ChartDesignerStringId.GroupAreas3D), new List<ViewType>() { ViewType.Area3D, ViewType.StackedArea3D, ViewType.FullStackedArea3D, ViewType.StepArea3D, ViewType.SplineArea3D, ViewType.StackedSplineArea3D, ViewType.FullStackedSplineArea3D })
				};
			}
		}
	}
	/// <summary>
	/// Bar family: five 2D bar kinds and six 3D ones. ManhattanBar is listed in the 3D group, and
	/// the default row count of 4 applies.
	/// </summary>
	internal class BarSeriesViewItemLogic : ChartSeriesViewItemLogic {
		public BarSeriesViewItemLogic(CommandBarItem commandBarItem, DevExpress.XtraBars.Ribbon.RibbonControl ribbon)
			: base(commandBarItem, ribbon) {
		}
		protected override ViewTypeGroup[] ViewTypeGroups {
			get {
				return new ViewTypeGroup[] {
						new ViewTypeGroup(ChartDesignerLocalizer.GetString(ChartDesignerStringId.GroupBars), new List<ViewType>() { ViewType.Bar, ViewType.StackedBar, ViewType.FullStackedBar, ViewType.SideBySideStackedBar, ViewType.SideBySideFullStackedBar}),
						new ViewTypeGroup(ChartDesignerLocalizer.GetString(ChartDesignerStringId.GroupBars3D), new List<ViewType>() { ViewType.Bar3D, ViewType.StackedBar3D, ViewType.FullStackedBar3D, ViewType.ManhattanBar, ViewType.SideBySideStackedBar3D, ViewType.SideBySideFullStackedBar3D})
				};
			}
		}
	}
  
	/// <summary>
	/// Line family: seven 2D kinds, with ScatterLine and SwiftPlot among them, and five 3D kinds.
	/// It uses the default row count.
	/// </summary>
	internal class LineSeriesViewItemLogic : ChartSeriesViewItemLogic {
		public LineSeriesViewItemLogic(CommandBarItem commandBarItem, DevExpress.XtraBars.Ribbon.RibbonControl ribbon)
			: base(commandBarItem, ribbon) {
		}
		protected override ViewTypeGroup[] ViewTypeGroups {
			get {
				return new ViewTypeGroup[] {
						new ViewTypeGroup(ChartDesignerLocalizer.GetString(ChartDesignerStringId.GroupLines), new List<ViewType>() { ViewType.Line, ViewType.StepLine, ViewType.Spline, ViewType.ScatterLine, ViewType.SwiftPlot, ViewType.StackedLine, ViewType.FullStackedLine}),
						new ViewTypeGroup(ChartDesignerLocalizer.GetString(ChartDesignerStringId.GroupLines3D), new List<ViewType>() { ViewType.Line3D, ViewType.StackedLine3D, ViewType.FullStackedLine3D, ViewType.StepLine3D, ViewType.Spline3D })
				};
			}
		}
	}
	/// <summary>
	/// Radar and polar views form two five-item groups that mirror each other in order: point,
	/// line, scatter line, area and range area.
	/// </summary>
	internal class RadarPolarSeriesViewItemLogic : ChartSeriesViewItemLogic {
		public RadarPolarSeriesViewItemLogic(CommandBarItem commandBarItem, DevExpress.XtraBars.Ribbon.RibbonControl ribbon)
			: base(commandBarItem, ribbon) {
		}
		protected override ViewTypeGroup[] ViewTypeGroups {
			get {
				return new ViewTypeGroup[] {
						new ViewTypeGroup(ChartDesignerLocalizer.GetString(ChartDesignerStringId.GroupRadar), new List<ViewType>() { ViewType.RadarPoint, ViewType.RadarLine, ViewType.ScatterRadarLine, ViewType.RadarArea, ViewType.RadarRangeArea}),
						new ViewTypeGroup(ChartDesignerLocalizer.GetString(ChartDesignerStringId.GroupPolar), new List<ViewType>() { ViewType.PolarPoint, ViewType.PolarLine, ViewType.ScatterPolarLine, ViewType.PolarArea, ViewType.PolarRangeArea })
				};
			}
		}
	}
	/// <summary>
	/// A single group of four range views that mixes 2D kinds with RangeArea3D in one list.
	/// </summary>
	internal class RangeSeriesViewItemLogic : ChartSeriesViewItemLogic {
		public RangeSeriesViewItemLogic(CommandBarItem commandBarItem, DevExpress.XtraBars.Ribbon.RibbonControl ribbon)
			: base(commandBarItem, ribbon) {
		}
		/// <summary>
		/// Restates the base default of 4, which equals the number of items in the one group.
		/// </summary>
		protected override int RowCount {
			get { return 4; }
		}
		protected override ViewTypeGroup[] ViewTypeGroups {
			get {
				return new ViewTypeGroup[] {
						new ViewTypeGroup(ChartDesignerLocalizer.GetString(ChartDesignerStringId.GroupRanges), new List<ViewType>() { ViewType.RangeBar, ViewType.SideBySideRangeBar, ViewType.RangeArea, ViewType.RangeArea3D })
				};
			}
		}
	}
	/// <summary>
	/// One group of five pie and doughnut views, with 2D and 3D kinds together.
	/// </summary>
	internal class PieDoughnutSeriesViewItemLogic : ChartSeriesViewItemLogic {
		public PieDoughnutSeriesViewItemLogic(CommandBarItem commandBarItem, DevExpress.XtraBars.Ribbon.RibbonControl ribbon)
			: base(commandBarItem, ribbon) {
		}
		/// <summary>
		/// Returns 5, the same as the item count of its single group.
		/// </summary>
		protected override int RowCount {
			get { return 5; }
		}
		protected override ViewTypeGroup[] ViewTypeGroups {
			get {
				return new ViewTypeGroup[] {
						new ViewTypeGroup(ChartDesignerLocalizer.GetString(ChartDesignerStringId.GroupPieDoughnut), new List<ViewType>() { ViewType.Pie, ViewType.Doughnut, ViewType.NestedDoughnut, ViewType.Pie3D, ViewType.Doughnut3D })
				};
			}
		}
	}
	/// <summary>
	/// Collects the remaining series views into four small groups of two items each: point/bubble,
	/// funnel, financial and Gantt.
	/// </summary>
	internal class OtherSeriesViewItemLogic : ChartSeriesViewItemLogic {
		public OtherSeriesViewItemLogic(CommandBarItem commandBarItem, DevExpress.XtraBars.Ribbon.RibbonControl ribbon)
			: base(commandBarItem, ribbon) {
		}
		/// <summary>
		/// Returns 8, the total of the four two-item groups (2 + 2 + 2 + 2).
		/// </summary>
		protected override int RowCount {
			get { return 8; }
		}
		/// <summary>
		/// FillItems adds gallery groups in this array order, so point and bubble appear first and
		/// Gantt last.
		/// </summary>
		protected override ViewTypeGroup[] ViewTypeGroups {
			get {
				return new ViewTypeGroup[] {
						new ViewTypeGroup(ChartDesignerLocalizer.GetString(ChartDesignerStringId.GroupPointBubble), new List<ViewType>() { ViewType.Point, ViewType.Bubble}),
						new ViewTypeGroup(ChartDesignerLocalizer.GetString(ChartDesignerStringId.GroupFunnel), new List<ViewType>() { ViewType.Funnel, ViewType.Funnel3D}),
						new ViewTypeGroup(ChartDesignerLocalizer.GetString(ChartDesignerStringId.GroupFinancial), new List<ViewType>() { ViewType.Stock, ViewType.CandleStick}),
						new ViewTypeGroup(ChartDesignerLocalizer.GetString(ChartDesignerStringId.GroupGantt), new List<ViewType>() { ViewType.Gantt, ViewType.SideBySideGantt})

				};
			}
		}
	}
}
