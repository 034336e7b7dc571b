/*
 * Builds the report designer's ribbon in two phases. CreateItems first registers bar items for
 * report commands, including galleries, in-ribbon editors, page header tab switches and quick
 * toolbar buttons. CreatePageGroups then builds fixed pages and colored contextual categories and
 * places links to those same commands into page groups. Both phases work on the ribbonControl
 * field passed through the base constructor, adding to its page header, quick toolbar, page and
 * category collections directly. A static instance built with null controls is used by
 * LocalizeStrings to localize items of a ribbon created elsewhere.
 */
namespace DevExpress.XtraReports.UserDesigner.Native {
	using System;
	using System.Drawing;
	using DevExpress.Utils;
	using DevExpress.XtraBars;
	using DevExpress.XtraBars.Ribbon;
	using DevExpress.XtraBars.Ribbon.Gallery;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraPrinting.Preview;
	using DevExpress.XtraReports.Localization;
	using DevExpress.XtraReports.Native;
	using DevExpress.XtraReports.Parameters;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraReports.UserDesigner;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.ButtonPanel;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraReports.Native.Data;
	using DevExpress.XtraReports.Native.Printing;
	using DevExpress.XtraReports;
	using DevExpress.XtraReports.Design.Commands;

	/// <summary>
	/// Ribbon form of the designer configurator: it extends the base item and group sets with
	/// ribbon-only pieces such as tab switches in the page header, the quick toolbar, galleries and
	/// per-control tool categories.
	/// </summary>
	public class XRDesignRibbonControllerConfigurator : XRDesignRibbonControllerConfiguratorBase {
		/// <summary>
		/// Shared instance with neither ribbon nor status bar; the constructor's null check lets it
		/// be built without touching a control, and LocalizeStrings reuses it for any ribbon passed
		/// in later.
		/// </summary>
		static XRDesignRibbonControllerConfigurator defaultInstance = new XRDesignRibbonControllerConfigurator(null, null);

		/// <summary>
		/// Both ribbon settings apply only when a ribbon is given, so a null ribbon, as used by the
		/// static instance, is accepted without error; captions in the page header and automatic
		/// item sizing are set before any item is added.
		/// </summary>
		public XRDesignRibbonControllerConfigurator(RibbonControl ribbonControl, RibbonStatusBar ribbonStatusBar) : base(ribbonControl, ribbonStatusBar) {
			if(ribbonControl != null) {
				ribbonControl.ShowItemCaptionsInPageHeader = true;
				ribbonControl.AutoSizeItems = true;
			}
		}
		/// <summary>
		/// Registers the command items the ribbon can show. AssignShortcuts and
		/// CreateApplicationMenu run only after every item factory above them has run, so any item
		/// created in this sequence exists by then.
		/// </summary>
		protected override void CreateItems() {
			// Header and quick toolbar items are linked straight into the ribbon's own link
			// collections rather than into a page group, so they appear outside the pages.
			CreatePageHeaderItems();
			CreateQuickToolbarItems();
			CreateMainBarItems();
			CreateClipboardItems();
			CreateFontItems();
			CreateWindowsItem();
			CreateFormattingBarItems();
			CreateDataItems();
			CreateStyleItems();
			CreateBorderItems();
			CreateLayoutBarItems();
			CreatePageItems();
			CreateViewItems();
			CreateZoomItems();
			CreateScriptsItems();
			CreateGalleryItems();
			CreateBarEditItems();
			CreateTableItems();
			CreatePivotGridItems();
			CreateChartItems();
			CreateBarCodeItems();
			CreateLabelItems();
			CreateCharacterCombItems();
			CreateSparklineItems();
			CreateGaugeItems();
			CreateShapeItems();
			AssignShortcuts();
			CreateApplicationMenu();
		}
		#region Create Items
		/// <summary>
		/// Adds FitBoundsToContainer on top of the base layout items; CreateSizeAndLayoutGroup
		/// links it on the Layout page next to AlignToGrid and SizeToGrid.
		/// </summary>
		protected override void CreateLayoutBarItems() {
			base.CreateLayoutBarItems();
			AddBarItem(ReportCommand.FitBoundsToContainer);
		}
		void CreatePageHeaderItems() {
			// AddBarItem returns the created item, so one call both registers each tab switch and
			// links it into the page header; the three switches are designer, preview and scripts.
			ribbonControl.PageHeaderItemLinks.Add(AddBarItem(ReportCommand.ShowDesignerTab));
			ribbonControl.PageHeaderItemLinks.Add(AddBarItem(ReportCommand.ShowPreviewTab));
			ribbonControl.PageHeaderItemLinks.Add(AddBarItem(ReportCommand.ShowScriptsTab));
		}
		void CreateQuickToolbarItems() {
			ribbonControl.QuickToolbarItemLinks.Add(AddBarItem(ReportCommand.Undo));
			ribbonControl.QuickToolbarItemLinks.Add(AddBarItem(ReportCommand.Redo));
		}
		/// <summary>
		/// Paste keeps the default style while Cut and Copy are forced to RibbonItemStyles.Large;
		/// the Clipboard group later links them as Paste, Cut, Copy.
		/// </summary>
		void CreateClipboardItems() { 
			AddBarItem(ReportCommand.Paste);
			AddBarItem(ReportCommand.Cut, RibbonItemStyles.Large);
			AddBarItem(ReportCommand.Copy, RibbonItemStyles.Large);
		}
		/// <summary>
		/// Adds strikeout and the three vertical alignments to the base formatting items; the Font
		/// group and the Text Alignment group on the Home page link these.
		/// </summary>
		protected override void CreateFormattingBarItems() {
			base.CreateFormattingBarItems();
			AddBarItems(ReportCommand.FontStrikeout,
				ReportCommand.VertAlignTop, ReportCommand.VertAlignMiddle, ReportCommand.VertAlignBottom);
		}
		/// <summary>
		/// Calculated field and parameter are large items, the new data source item uses the plain
		/// AddBarItems path; the Home Data group links them as data source, calculated field,
		/// parameter.
		/// </summary>
		void CreateDataItems() {
			AddBarItem(ReportCommand.AddCalculatedField, RibbonItemStyles.Large);
			AddBarItem(ReportCommand.AddParameter, RibbonItemStyles.Large);
			AddBarItems(ReportCommand.AddNewDataSource);
		}
		void CreateStyleItems() {
			AddBarItem(ReportCommand.ExtractStyle);
		}
		void CreateBorderItems() {
			AddBarItems(
				ReportCommand.BordersAll, ReportCommand.BordersNone,
				ReportCommand.BorderLeft, ReportCommand.BorderTop,
				ReportCommand.BorderRight, ReportCommand.BorderBottom,
				ReportCommand.BorderColor, ReportCommand.BorderWidth);
		}
		/// <summary>
		/// Each gallery gets a command, a check mode, a Size and two more arguments forwarded to
		/// the base helper. With ItemCheckMode.Single the style gallery lets its checked entry be
		/// cleared again, OnlyOne keeps one entry checked in the symbology, chart appearance,
		/// sparkline and gauge galleries, and None leaves the shape gallery with no checked entry.
		/// </summary>
		void CreateGalleryItems() {
			AddGalleryBarItem(ReportCommand.StyleName, ItemCheckMode.Single, new Size(75, 30), 7, true);
			AddGalleryBarItem(ReportCommand.BarCodeSymbology, ItemCheckMode.OnlyOne, new Size(100, 33), 8, true);
			AddGalleryBarItem(ReportCommand.ChartAppearanceName, ItemCheckMode.OnlyOne, new Size(75, 45), 7, false);
			AddGalleryBarItem(ReportCommand.SparklineView, ItemCheckMode.OnlyOne, new Size(48, 48), 4, false);
			AddGalleryBarItem(ReportCommand.GaugeViewTypeStyle, ItemCheckMode.OnlyOne, new Size(48, 48), 7, false);
			AddGalleryBarItem(ReportCommand.ShapeType, ItemCheckMode.None, new Size(30, 18), 12, false);
		}
		/// <summary>
		/// Each editor item gets its own new repository item, which decides the kind of in-ribbon
		/// editor, plus a number: 50 for the four character comb spin editors, 86 for the dash
		/// style image combo and 300 for the scripts control lookup and event combo.
		/// </summary>
		void CreateBarEditItems() {
			AddBarEditItem(ReportCommand.CharacterCombCellWidth, new RepositoryItemSpinEdit(), 50);
			AddBarEditItem(ReportCommand.CharacterCombCellHeight, new RepositoryItemSpinEdit(), 50);
			AddBarEditItem(ReportCommand.CharacterCombCellHorizontalSpacing, new RepositoryItemSpinEdit(), 50);
			AddBarEditItem(ReportCommand.CharacterCombCellVerticalSpacing, new RepositoryItemSpinEdit(), 50);
			AddBarEditItem(ReportCommand.BorderDashStyle, new RepositoryItemImageComboBox(), 86);
			AddBarEditItem(ReportCommand.ScriptsSelectControl, new RepositoryItemLookUpEdit(), 300);
			AddBarEditItem(ReportCommand.ScriptsSelectEvent, new RepositoryItemComboBox(), 300);
		}	
		/// <summary>
		/// Page setup items are created in one call; the Page Setup group links margins,
		/// orientation and size in the reverse of this order, and the Appearance group takes color
		/// and watermark.
		/// </summary>
		void CreatePageItems() {
			AddBarItems(
				ReportCommand.PageSize, ReportCommand.PageOrientation,
				ReportCommand.PageMargins, ReportCommand.PageColor, ReportCommand.PageWatermark);
		}
		/// <summary>
		/// Creation order here is not the display order; the Table Tools groups link these commands
		/// in their own order, such as row, column, table in the Select group.
		/// </summary>
		void CreateTableItems() {
			AddBarItems(
				ReportCommand.TableSelectTable, ReportCommand.TableSelectRow, ReportCommand.TableSelectColumn,
				ReportCommand.TableDeleteCell, ReportCommand.TableDeleteRow, ReportCommand.TableDeleteColumn, ReportCommand.TableDeleteTable,
				ReportCommand.TableInsertRowAbove, ReportCommand.TableInsertRowBelow, ReportCommand.TableInsertColumnToLeft, ReportCommand.TableInsertColumnToRight,
				ReportCommand.TableDistributeRowsEvenly, ReportCommand.TableDistributeColumnsEvenly,
				ReportCommand.TableMergeCells, ReportCommand.TableSplitCells
			);
		}
		/// <summary>
		/// The nine plain pivot items come first, then the two area-on-every-page options as large
		/// items; those two are linked last in the print options group.
		/// </summary>
		void CreatePivotGridItems() {
			AddBarItems(
			   ReportCommand.PivotGridRunDesigner, ReportCommand.PivotGridAddDataSource,
			   ReportCommand.PivotGridRemoveField, ReportCommand.PivotGridAddField,
			   ReportCommand.PivotGridVerticalLines, ReportCommand.PivotGridHorizontalLines,
			   ReportCommand.PivotGridDataHeaders, ReportCommand.PivotGridColumnHeaders, ReportCommand.PivotGridRowHeaders);
			// Large style is set only for these two pivot options; the other pivot print options
			// use the default style.
			AddBarItem(ReportCommand.PivotGridColumnAreaOnEveryPage, RibbonItemStyles.Large);
			AddBarItem(ReportCommand.PivotGridRowAreaOnEveryPage, RibbonItemStyles.Large);
		}
		void CreateChartItems() {
			// Load and Save are large items; the chart Layout group links them after
			// ChartRunDesigner as run designer, save, load.
			AddBarItem(ReportCommand.ChartLoad, RibbonItemStyles.Large);
			AddBarItem(ReportCommand.ChartSave, RibbonItemStyles.Large);
			AddBarItems(
			   ReportCommand.ChartRunDesigner, ReportCommand.ChartAddDataSource, ReportCommand.ChartPaletteName,
			   ReportCommand.ChartAddSeriesViewBar, ReportCommand.ChartAddSeriesViewLine, ReportCommand.ChartAddSeriesViewArea,
			   ReportCommand.ChartAddSeriesViewRange, ReportCommand.ChartAddSeriesViewPieAndDoughnut,
			   ReportCommand.ChartAddSeriesViewRadarAndPolar, ReportCommand.ChartAddSeriesViewOther,
			   ReportCommand.ChartRemoveSeries, ReportCommand.ChartAddTextAnnotation,
			   ReportCommand.ChartAddImageAnnotation, ReportCommand.ChartRemoveAnnotation
		   );
	   }
		/// <summary>
		/// The symbology chooser is not created here; it comes from CreateGalleryItems and sits in
		/// its own Symbology group.
		/// </summary>
		void CreateBarCodeItems() {
			AddBarItems(ReportCommand.BarCodeAutoModule, ReportCommand.BarCodeShowText);
		}
		/// <summary>
		/// These six items feed the label tools category: the first two go to the Design group and
		/// the four behavior flags to the Behavior group.
		/// </summary>
		void CreateLabelItems() {
			AddBarItems(
				ReportCommand.FitBoundsToText, ReportCommand.FitTextToBounds,
			   ReportCommand.LabelAutoWidth, ReportCommand.LabelWordWrap, ReportCommand.LabelCanShrink, ReportCommand.LabelCanGrow
			);
		}
		/// <summary>
		/// The two auto size toggles are plain items; the cell size and spacing values are spin
		/// editors from CreateBarEditItems, and all six share one CellSize group.
		/// </summary>
		void CreateCharacterCombItems() {
			AddBarItems(ReportCommand.CharacterCombCellAutoWidth, ReportCommand.CharacterCombCellAutoHeight);
		}
		/// <summary>
		/// Only the data source item is created here; the sparkline view chooser is a gallery made
		/// in CreateGalleryItems.
		/// </summary>
		void CreateSparklineItems() {
			AddBarItems(ReportCommand.SparklineAddDataSource);
		}
		/// <summary>
		/// Light and dark theme items; the gauge style chooser itself is a gallery from
		/// CreateGalleryItems.
		/// </summary>
		void CreateGaugeItems() {
			AddBarItems(ReportCommand.GaugeViewThemeLight, ReportCommand.GaugeViewThemeDark);
		}
		/// <summary>
		/// Shape stretch is a plain item; the shape type chooser is the gallery made with
		/// ItemCheckMode.None.
		/// </summary>
		void CreateShapeItems() {
			AddBarItems(ReportCommand.ShapeStretch);
		}
		/// <summary>
		/// Warning toggles use the plain path while watermark and grid line drawing are large
		/// items; all four land in the View page's Show group.
		/// </summary>
		void CreateViewItems() {
			AddBarItems(ReportCommand.ShowPrintingWarnings, ReportCommand.ShowExportWarnings);
			AddBarItem(ReportCommand.DrawWatermark, RibbonItemStyles.Large);
			AddBarItem(ReportCommand.DrawGridLines, RibbonItemStyles.Large);
		}
		/// <summary>
		/// Validation is the only plain scripts item; the control and event selectors are editor
		/// items created in CreateBarEditItems with the number 300.
		/// </summary>
		void CreateScriptsItems() {
			AddBarItems(ReportCommand.ScriptsValidate);
		}
		#endregion
		#region Create Groups

		/// <summary>
		/// Builds the five fixed pages in the order Home, Layout, Page, View, Scripts, then the
		/// contextual categories; each category is added to ribbonControl.PageCategories in the
		/// order of these calls, from character comb through label tools.
		/// </summary>
		protected override void CreatePageGroups() {
			CreateHomeRibbonPage();
			CreateLayoutRibbonPage();
			CreatePageRibbonPage();
			CreateViewRibbonPage();
			CreateScriptsRibbonPage();
			CreateCharacterCombToolCategory();
			CreateTableToolsCategory();
			CreateChartToolCategory();
			CreatePivotGridToolCategory();
			CreateBarCodeToolCategory();
			CreateGaugeToolCategory();
			CreateSparklineToolCategory();
			CreateShapeToolCategory();
			CreateLabelToolsCategory();
		}
		void CreateHomeRibbonPage() {
			// Each page is created from a page type, added to the ribbon, and then filled with
			// groups in the order of the calls that follow.
			RibbonPage ribbonPage = CreateRibbonPage(typeof(XRHomeRibbonPage));
			ribbonControl.Pages.Add(ribbonPage);
			CreateReportGroup(ribbonPage);
			CreateDataGroup(ribbonPage);
			CreateClipboardGroup(ribbonPage);
			CreateFontGroup(ribbonPage);
			CreateTextAlignmentGroup(ribbonPage);
			CreateBordersAlignmentGroup(ribbonPage);
			CreateStylesGroup(ribbonPage);
		}
		void CreateLayoutRibbonPage() {
			RibbonPage ribbonPage = CreateRibbonPage(typeof(XRLayoutRibbonPage));
			ribbonControl.Pages.Add(ribbonPage);
			CreateAlignmentGroup(ribbonPage);
			CreateSizeAndLayoutGroup(ribbonPage);
			CreateArrangeGroup(ribbonPage);
			CreateSnappingGroup(ribbonPage);
		}
		void CreatePageRibbonPage() {
			RibbonPage ribbonPage = CreateRibbonPage(typeof(XRPageRibbonPage));
			ribbonControl.Pages.Add(ribbonPage);
			CreatePageSetupGroup(ribbonPage);
			CreatePageAppearanceGroup(ribbonPage);
		}
		void CreateViewRibbonPage() {
			RibbonPage ribbonPage = CreateRibbonPage(typeof(XRViewRibbonPage));
			ribbonControl.Pages.Add(ribbonPage);
			CreateViewDesignGroup(ribbonPage);
			CreateViewZoomGroup(ribbonPage);
			CreateViewGroup(ribbonPage);
		}
		void CreateScriptsRibbonPage() {
			RibbonPage ribbonPage = CreateRibbonPage(typeof(XRScriptsRibbonPage));
			// The scripts page is hidden from the start but still added with its Edit group, so it
			// is ready whenever it is made visible.
			ribbonPage.Visible = false;
			ribbonControl.Pages.Add(ribbonPage);
			CreateScriptsEditGroup(ribbonPage);
		}
		/// <summary>
		/// Label tools category: the Design group links the two fit commands, and the Behavior
		/// group links four flags through AddLink, passing true only for LabelCanShrink, the third
		/// of the four.
		/// </summary>
		void CreateLabelToolsCategory() {
			RibbonPage textLabelDesignRibbonPage = CreateRibbonPage(typeof(XRLabelTextContextRibbonPage));
			RibbonPageCategory labelToolsCategory = CreateRibbonPageCategory(typeof(XRLabelRibbonPageCategory));
			labelToolsCategory.Color = DXColor.FromArgb(158, 197, 126);
			ribbonControl.PageCategories.Add(labelToolsCategory);
			labelToolsCategory.Pages.Add(textLabelDesignRibbonPage);
			RibbonPageGroup labelDesignPageGroup = CreatePageGroup(textLabelDesignRibbonPage, XRDesignRibbonPageGroupKind.Design);
			AddLinks(labelDesignPageGroup, ReportCommand.FitBoundsToText, ReportCommand.FitTextToBounds);
			RibbonPageGroup labelBehaviorPageGroup = CreatePageGroup(textLabelDesignRibbonPage, XRDesignRibbonPageGroupKind.Behavior);
			AddLink(labelBehaviorPageGroup, ReportCommand.LabelAutoWidth, false);
			AddLink(labelBehaviorPageGroup, ReportCommand.LabelWordWrap, false);
			AddLink(labelBehaviorPageGroup, ReportCommand.LabelCanShrink, true);
			AddLink(labelBehaviorPageGroup, ReportCommand.LabelCanGrow, false);
		}
		/// <summary>
		/// Character comb category with one CellSize group; AddLink gets true for
		/// CharacterCombCellWidth and CharacterCombCellHorizontalSpacing and false for the rest, so
		/// the six links run as auto size pair, size pair, spacing pair with true at the start of
		/// the last two pairs.
		/// </summary>
		void CreateCharacterCombToolCategory() {
			RibbonPage charactercombDesignPage = CreateRibbonPage(typeof(XRCharacterCombDesignContextRibbonPage));
			RibbonPageCategory characterCombDesignCategory = CreateRibbonPageCategory(typeof(XRCharacterCombRibbonPageCategory));
			// Category colors are RGB triples; character comb and barcode both use 147, 94, 211,
			// chart and sparkline both use 73, 163, 73, and gauge and shape both use 255, 157, 0.
			characterCombDesignCategory.Color = DXColor.FromArgb(147, 94, 211);
			ribbonControl.PageCategories.Add(characterCombDesignCategory);
			characterCombDesignCategory.Pages.Add(charactercombDesignPage);
			RibbonPageGroup charactercombPageGroup = CreatePageGroup(charactercombDesignPage, XRDesignRibbonPageGroupKind.CellSize);
			AddLink(charactercombPageGroup, ReportCommand.CharacterCombCellAutoWidth, false);
			AddLink(charactercombPageGroup, ReportCommand.CharacterCombCellAutoHeight, false);
			AddLink(charactercombPageGroup, ReportCommand.CharacterCombCellWidth, true);
			AddLink(charactercombPageGroup, ReportCommand.CharacterCombCellHeight, false);
			AddLink(charactercombPageGroup, ReportCommand.CharacterCombCellHorizontalSpacing, true);
			AddLink(charactercombPageGroup, ReportCommand.CharacterCombCellVerticalSpacing, false);
		}
		/// <summary>
		/// Table tools build the category first and its single design page second, then five groups
		/// in the order Select, Insert, Delete, Merge, Distribute.
		/// </summary>
		void CreateTableToolsCategory() {
			RibbonPageCategory tableToolsCategory = CreateRibbonPageCategory(typeof(XRTableRibbonPageCategory));
			tableToolsCategory.Color = DXColor.FromArgb(242, 203, 29);
			ribbonControl.PageCategories.Add(tableToolsCategory);
			RibbonPage tableDesignRibbonPage = CreateRibbonPage(typeof(XRTableDesignContextRibbonPage));
			tableToolsCategory.Pages.Add(tableDesignRibbonPage);
			RibbonPageGroup tableSelectPageGroup = CreatePageGroup(tableDesignRibbonPage, XRDesignRibbonPageGroupKind.Select);
			AddLinks(tableSelectPageGroup, ReportCommand.TableSelectRow, ReportCommand.TableSelectColumn, ReportCommand.TableSelectTable);
			RibbonPageGroup tableInsertPageGroup = CreatePageGroup(tableDesignRibbonPage, XRDesignRibbonPageGroupKind.Insert);
			AddLinks(tableInsertPageGroup, ReportCommand.TableInsertRowAbove, ReportCommand.TableInsertRowBelow,
				ReportCommand.TableInsertColumnToLeft, ReportCommand.TableInsertColumnToRight);
			RibbonPageGroup tableDeletePageGroup = CreatePageGroup(tableDesignRibbonPage, XRDesignRibbonPageGroupKind.Delete);
			AddLinks(tableDeletePageGroup, ReportCommand.TableDeleteCell, ReportCommand.TableDeleteRow, ReportCommand.TableDeleteColumn,
				ReportCommand.TableDeleteTable);
			RibbonPageGroup tableMergePageGroup = CreatePageGroup(tableDesignRibbonPage, XRDesignRibbonPageGroupKind.Merge);
			AddLinks(tableMergePageGroup, ReportCommand.TableMergeCells, ReportCommand.TableSplitCells);
			RibbonPageGroup tableDistributePageGroup = CreatePageGroup(tableDesignRibbonPage, XRDesignRibbonPageGroupKind.Distribute);
			AddLinks(tableDistributePageGroup, ReportCommand.TableDistributeRowsEvenly, ReportCommand.TableDistributeColumnsEvenly);
		}
		/// <summary>
		/// Chart tools add five groups to one design page; Series, Annotations and Appearance have
		/// ShowCaptionButton turned on, while Layout and Data do not.
		/// </summary>
		void CreateChartToolCategory() {
			RibbonPageCategory chartToolsCategory = CreateRibbonPageCategory(typeof(XRChartRibbonPageCategory));
			chartToolsCategory.Color = DXColor.FromArgb(73, 163, 73);
			ribbonControl.PageCategories.Add(chartToolsCategory);
			RibbonPage chartDesignRibbonPage = CreateRibbonPage(typeof(XRChartDesignContextRibbonPage));
			chartToolsCategory.Pages.Add(chartDesignRibbonPage);
			RibbonPageGroup chartLayoutPageGroup = CreatePageGroup(chartDesignRibbonPage, XRDesignRibbonPageGroupKind.Layout);
			AddLinks(chartLayoutPageGroup, ReportCommand.ChartRunDesigner, ReportCommand.ChartSave, ReportCommand.ChartLoad);
			RibbonPageGroup chartDataPageGroup = CreatePageGroup(chartDesignRibbonPage, XRDesignRibbonPageGroupKind.Data);
			AddLinks(chartDataPageGroup, ReportCommand.ChartAddDataSource);
			RibbonPageGroup chartSeriesPageGroup = CreatePageGroup(chartDesignRibbonPage, XRDesignRibbonPageGroupKind.Series);
			chartSeriesPageGroup.ShowCaptionButton = true;
			AddLinks(chartSeriesPageGroup,
				ReportCommand.ChartAddSeriesViewBar,
				ReportCommand.ChartAddSeriesViewLine,
				ReportCommand.ChartAddSeriesViewArea,
				ReportCommand.ChartAddSeriesViewRange,
				ReportCommand.ChartAddSeriesViewPieAndDoughnut,
				ReportCommand.ChartAddSeriesViewRadarAndPolar,
				ReportCommand.ChartAddSeriesViewOther,
				ReportCommand.ChartRemoveSeries);
			RibbonPageGroup chartAnnotationsPageGroup = CreatePageGroup(chartDesignRibbonPage, XRDesignRibbonPageGroupKind.Annotations);
			chartAnnotationsPageGroup.ShowCaptionButton = true;
			AddLinks(chartAnnotationsPageGroup,
				ReportCommand.ChartAddTextAnnotation,
				ReportCommand.ChartAddImageAnnotation,
				ReportCommand.ChartRemoveAnnotation);
			RibbonPageGroup chartAppearancePageGroup = CreatePageGroup(chartDesignRibbonPage, XRDesignRibbonPageGroupKind.Appearance);
			chartAppearancePageGroup.ShowCaptionButton = true;
			// ChartAppearanceName is the OnlyOne gallery from CreateGalleryItems, linked next to
			// the plain palette name item.
			AddLinks(chartAppearancePageGroup, ReportCommand.ChartPaletteName, ReportCommand.ChartAppearanceName);
		}
		/// <summary>
		/// Pivot tools use four groups; the last one links print options one by one so that a flag
		/// can be passed per link.
		/// </summary>
		void CreatePivotGridToolCategory() {
			RibbonPageCategory pivotGridToolsCategory = CreateRibbonPageCategory(typeof(XRPivotGridRibbonPageCategory));
			pivotGridToolsCategory.Color = DXColor.FromArgb(201, 89, 156);
			ribbonControl.PageCategories.Add(pivotGridToolsCategory);
			RibbonPage pivotGridDesignRibbonPage = CreateRibbonPage(typeof(XRPivotGridDesignContextRibbonPage));
			pivotGridToolsCategory.Pages.Add(pivotGridDesignRibbonPage);
			RibbonPageGroup pivotGridLayoutPageGroup = CreatePageGroup(pivotGridDesignRibbonPage, XRDesignRibbonPageGroupKind.Layout);
			AddLinks(pivotGridLayoutPageGroup, ReportCommand.PivotGridRunDesigner);
			RibbonPageGroup pivotGridDataPageGroup = CreatePageGroup(pivotGridDesignRibbonPage, XRDesignRibbonPageGroupKind.Data);
			AddLinks(pivotGridDataPageGroup, ReportCommand.PivotGridAddDataSource);
			RibbonPageGroup pivotGridFieldsPageGroup = CreatePageGroup(pivotGridDesignRibbonPage, XRDesignRibbonPageGroupKind.PivotFields);
			AddLinks(pivotGridFieldsPageGroup, ReportCommand.PivotGridAddField, ReportCommand.PivotGridRemoveField);
			// Print options use the ItemLinks overload of AddLink; the flag is true for
			// PivotGridRowHeaders and PivotGridColumnAreaOnEveryPage and false for the other five
			// links.
			RibbonPageGroup pivotGridPageGroup = CreatePageGroup(pivotGridDesignRibbonPage, XRDesignRibbonPageGroupKind.PivotPrintOptions);
			AddLink(pivotGridPageGroup.ItemLinks, ReportCommand.PivotGridVerticalLines, false);
			AddLink(pivotGridPageGroup.ItemLinks, ReportCommand.PivotGridHorizontalLines, false);
			AddLink(pivotGridPageGroup.ItemLinks, ReportCommand.PivotGridRowHeaders, true);
			AddLink(pivotGridPageGroup.ItemLinks, ReportCommand.PivotGridColumnHeaders, false);
			AddLink(pivotGridPageGroup.ItemLinks, ReportCommand.PivotGridDataHeaders, false);
			AddLink(pivotGridPageGroup.ItemLinks, ReportCommand.PivotGridColumnAreaOnEveryPage, true);
			AddLink(pivotGridPageGroup.ItemLinks, ReportCommand.PivotGridRowAreaOnEveryPage, false);
		}
		/// <summary>
		/// Barcode tools split into a View group with auto module and show text, and a Symbology
		/// group holding the symbology gallery.
		/// </summary>
		void CreateBarCodeToolCategory() {
			RibbonPageCategory barcodeToolsCategory = CreateRibbonPageCategory(typeof(XRBarCodeRibbonPageCategory));
			barcodeToolsCategory.Color = DXColor.FromArgb(147, 94, 211);
			ribbonControl.PageCategories.Add(barcodeToolsCategory);
			RibbonPage barcodeDesignPage = CreateRibbonPage(typeof(XRBarcodeDesignContextRibbonPage));
			barcodeToolsCategory.Pages.Add(barcodeDesignPage);
			RibbonPageGroup barcodeViewPageGroup = CreatePageGroup(barcodeDesignPage, XRDesignRibbonPageGroupKind.View);
			AddLinks(barcodeViewPageGroup, ReportCommand.BarCodeAutoModule, ReportCommand.BarCodeShowText);
			RibbonPageGroup barcodeSymbologyPageGroup = CreatePageGroup(barcodeDesignPage, XRDesignRibbonPageGroupKind.Symbology);
			AddLinks(barcodeSymbologyPageGroup, ReportCommand.BarCodeSymbology);
		}
		/// <summary>
		/// Gauge tools put the gauge style gallery in a View group and the light and dark theme
		/// items in a Theme group.
		/// </summary>
		void CreateGaugeToolCategory() {
			RibbonPage gaugeDesignPage = CreateRibbonPage(typeof(XRGaugeDesignContextRibbonPage));
			RibbonPageCategory gaugeToolsCategory = CreateRibbonPageCategory(typeof(XRGaugeRibbonPageCategory));
			gaugeToolsCategory.Color = DXColor.FromArgb(255, 157, 0);
			ribbonControl.PageCategories.Add(gaugeToolsCategory);
			gaugeToolsCategory.Pages.Add(gaugeDesignPage);
			RibbonPageGroup gaugePageGroup = CreatePageGroup(gaugeDesignPage, XRDesignRibbonPageGroupKind.View);
			AddLinks(gaugePageGroup, ReportCommand.GaugeViewTypeStyle);
			RibbonPageGroup gaugeThemePageGroup = CreatePageGroup(gaugeDesignPage, XRDesignRibbonPageGroupKind.Theme);
			AddLinks(gaugeThemePageGroup, ReportCommand.GaugeViewThemeLight, ReportCommand.GaugeViewThemeDark);
		}
		/// <summary>
		/// Sparkline tools hold a Data group with the data source item and a View group with the
		/// sparkline view gallery.
		/// </summary>
		void CreateSparklineToolCategory() {
			RibbonPage sparklineDesignPage = CreateRibbonPage(typeof(XRSparklineDesignContextRibbonPage));
			RibbonPageCategory sparklineToolsCategory = CreateRibbonPageCategory(typeof(XRSparklineRibbonPageCategory));
			sparklineToolsCategory.Color = DXColor.FromArgb(73, 163, 73);
			ribbonControl.PageCategories.Add(sparklineToolsCategory);
			sparklineToolsCategory.Pages.Add(sparklineDesignPage);
			RibbonPageGroup sparklineDataPageGroup = CreatePageGroup(sparklineDesignPage, XRDesignRibbonPageGroupKind.Data);
			AddLinks(sparklineDataPageGroup, ReportCommand.SparklineAddDataSource);
			RibbonPageGroup sparklineViewPageGroup = CreatePageGroup(sparklineDesignPage, XRDesignRibbonPageGroupKind.View);
			AddLinks(sparklineViewPageGroup, ReportCommand.SparklineView);
		}
		/// <summary>
		/// Shape tools have one View group that holds both the stretch item and the shape type
		/// gallery.
		/// </summary>
		void CreateShapeToolCategory() {
			RibbonPage shapeDesignPage = CreateRibbonPage(typeof(XRShapeDesignContextRibbonPage));
			RibbonPageCategory shapeToolsCategory = CreateRibbonPageCategory(typeof(XRShapeRibbonPageCategory));
			shapeToolsCategory.Color = DXColor.FromArgb(255, 157, 0);
			ribbonControl.PageCategories.Add(shapeToolsCategory);
			shapeToolsCategory.Pages.Add(shapeDesignPage);
			RibbonPageGroup shapeViewPageGroup = CreatePageGroup(shapeDesignPage, XRDesignRibbonPageGroupKind.View);
			AddLinks(shapeViewPageGroup, ReportCommand.ShapeStretch, ReportCommand.ShapeType);
		}
		/// <summary>
		/// Pages of type PrintPreviewRibbonPage get RibbonPagePrefix followed by Home; every other
		/// page takes the text from the base lookup.
		/// </summary>
		protected override string GetTextForRibbonPage(RibbonPage page) {
			return page is PrintPreviewRibbonPage ? RibbonPagePrefix + "Home" : base.GetTextForRibbonPage(page);
		}
		/// <summary>
		/// Localizes an existing ribbon with the shared null-control instance: the static overload
		/// is called for the whole ribbon first, then every check item and edit item in the
		/// ribbon's bar manager gets its own LocalizeBarItem call; other item types get no per-item
		/// call here.
		/// </summary>
		internal static void LocalizeStrings(RibbonControl ribbonControl) {
			LocalizeStrings(defaultInstance, ribbonControl);
			foreach(BarItem item in ribbonControl.Manager.Items) {
				if(item is CommandBarCheckItem || item is CommandBarEditItem) {
					defaultInstance.LocalizeBarItem(item);
				}
			}
		}
		#endregion
		#region Helpers
		/// <summary>
		/// The first button group is built from the font name and size editor items directly, the
		/// other two from commands; FontStrikeout is the item added by the CreateFormattingBarItems
		/// override.
		/// </summary>
		void CreateFontGroup(RibbonPage ribbonPage) {
			RibbonPageGroup fontGroup = CreatePageGroup(ribbonPage, XRDesignRibbonPageGroupKind.Font);
			AddButtonGroup(fontGroup, fontNameEditItem, fontSizeEditItem);
			AddButtonGroup(fontGroup, ReportCommand.FontBold, ReportCommand.FontItalic, ReportCommand.FontUnderline, ReportCommand.FontStrikeout);
			AddButtonGroup(fontGroup, ReportCommand.BackColor, ReportCommand.ForeColor);
		}
		/// <summary>
		/// Links go into the group's ItemLinks in the order data source, calculated field,
		/// parameter.
		/// </summary>
		void CreateDataGroup(RibbonPage ribbonPage) {
			RibbonPageGroup dataSourcesGroup = CreatePageGroup(ribbonPage, XRDesignRibbonPageGroupKind.Data);
			AddLinks(dataSourcesGroup.ItemLinks, ReportCommand.AddNewDataSource, ReportCommand.AddCalculatedField, ReportCommand.AddParameter);
		}
		/// <summary>
		/// Clipboard links go into ItemLinks as Paste, Cut, Copy, matching the creation order in
		/// CreateClipboardItems.
		/// </summary>
		void CreateClipboardGroup(RibbonPage ribbonPage) {
			RibbonPageGroup clipboardGroup = CreatePageGroup(ribbonPage, XRDesignRibbonPageGroupKind.Clipboard);
			AddLinks(clipboardGroup.ItemLinks, ReportCommand.Paste, ReportCommand.Cut, ReportCommand.Copy);
		}
		/// <summary>
		/// Two button groups: the vertical alignment row created by the formatting override, then
		/// the four horizontal justify commands.
		/// </summary>
		void CreateTextAlignmentGroup(RibbonPage ribbonPage) {
			RibbonPageGroup textAlignmentGroup = CreatePageGroup(ribbonPage, XRDesignRibbonPageGroupKind.TextAlignment);
			AddButtonGroup(textAlignmentGroup, ReportCommand.VertAlignTop, ReportCommand.VertAlignMiddle, ReportCommand.VertAlignBottom);
			AddButtonGroup(textAlignmentGroup, ReportCommand.JustifyLeft, ReportCommand.JustifyCenter, ReportCommand.JustifyRight, ReportCommand.JustifyJustify);
		}
		/// <summary>
		/// Three button groups: all or none, the four single sides, then color, width and the dash
		/// style image combo editor made in CreateBarEditItems.
		/// </summary>
		void CreateBordersAlignmentGroup(RibbonPage ribbonPage) {
			RibbonPageGroup borderAlignmentGroup = CreatePageGroup(ribbonPage, XRDesignRibbonPageGroupKind.Borders);
			AddButtonGroup(borderAlignmentGroup, ReportCommand.BordersAll, ReportCommand.BordersNone);
			AddButtonGroup(borderAlignmentGroup, ReportCommand.BorderLeft, ReportCommand.BorderTop, ReportCommand.BorderRight, ReportCommand.BorderBottom);
			AddButtonGroup(borderAlignmentGroup, ReportCommand.BorderColor, ReportCommand.BorderWidth, ReportCommand.BorderDashStyle);
		}
		/// <summary>
		/// The Styles group shows a caption button and links the extract style item beside the
		/// StyleName gallery, whose check mode is Single.
		/// </summary>
		void CreateStylesGroup(RibbonPage ribbonPage) {
			RibbonPageGroup stylesGroup = CreatePageGroup(ribbonPage, XRDesignRibbonPageGroupKind.Styles);
			stylesGroup.ShowCaptionButton = true;
			AddLinks(stylesGroup, ReportCommand.ExtractStyle, ReportCommand.StyleName);
		}
		/// <summary>
		/// Two rows of three alignment buttons: left, vertical centers, right, then top, horizontal
		/// centers, bottom.
		/// </summary>
		void CreateAlignmentGroup(RibbonPage ribbonPage) {
			RibbonPageGroup alignGroup = CreatePageGroup(ribbonPage, XRDesignRibbonPageGroupKind.Alignment);
			AddButtonGroup(alignGroup, ReportCommand.AlignLeft, ReportCommand.AlignVerticalCenters, ReportCommand.AlignRight);
			AddButtonGroup(alignGroup, ReportCommand.AlignTop, ReportCommand.AlignHorizontalCenters, ReportCommand.AlignBottom);
		}
		/// <summary>
		/// Grid and container fitting are plain links first; the four button groups that follow
		/// hold horizontal spacing, sizing to a control, vertical spacing and centering.
		/// </summary>
		void CreateSizeAndLayoutGroup(RibbonPage ribbonPage) {
			RibbonPageGroup sizingGroup = CreatePageGroup(ribbonPage, XRDesignRibbonPageGroupKind.SizeAndLayout);
			AddLinks(sizingGroup.ItemLinks, ReportCommand.AlignToGrid, ReportCommand.SizeToGrid, ReportCommand.FitBoundsToContainer);
			AddButtonGroup(sizingGroup, ReportCommand.HorizSpaceMakeEqual, ReportCommand.HorizSpaceIncrease, ReportCommand.HorizSpaceDecrease, ReportCommand.HorizSpaceConcatenate);
			AddButtonGroup(sizingGroup, ReportCommand.SizeToControlWidth, ReportCommand.SizeToControlHeight, ReportCommand.SizeToControl);
			AddButtonGroup(sizingGroup, ReportCommand.VertSpaceMakeEqual, ReportCommand.VertSpaceIncrease, ReportCommand.VertSpaceDecrease, ReportCommand.VertSpaceConcatenate);
			AddButtonGroup(sizingGroup, ReportCommand.CenterHorizontally, ReportCommand.CenterVertically);
		}
		/// <summary>
		/// Arranging holds the two z-order commands, bring to front and send to back.
		/// </summary>
		void CreateArrangeGroup(RibbonPage ribbonPage) {
			RibbonPageGroup arrangeGroup = CreatePageGroup(ribbonPage, XRDesignRibbonPageGroupKind.Arranging);
			AddLinks(arrangeGroup, ReportCommand.BringToFront, ReportCommand.SendToBack);
		}
		/// <summary>
		/// Snapping holds the grid snap and snap line toggles.
		/// </summary>
		void CreateSnappingGroup(RibbonPage ribbonPage) {
			RibbonPageGroup snappingGroup = CreatePageGroup(ribbonPage, XRDesignRibbonPageGroupKind.Snapping);
			AddLinks(snappingGroup, ReportCommand.SnapToGrid, ReportCommand.SnapLines);
		}
		/// <summary>
		/// The Page Setup group shows a caption button and links margins, orientation and size, the
		/// reverse of their creation order.
		/// </summary>
		void CreatePageSetupGroup(RibbonPage ribbonPage) {
			RibbonPageGroup pageSetupGroup = CreatePageGroup(ribbonPage, XRDesignRibbonPageGroupKind.PageSetup);
			pageSetupGroup.ShowCaptionButton = true;
			AddLinks(pageSetupGroup, ReportCommand.PageMargins, ReportCommand.PageOrientation, ReportCommand.PageSize);
		}
		void CreatePageAppearanceGroup(RibbonPage ribbonPage) {
			RibbonPageGroup appearanceGroup = CreatePageGroup(ribbonPage, XRDesignRibbonPageGroupKind.Appearance);
			AddLinks(appearanceGroup, ReportCommand.PageColor, ReportCommand.PageWatermark);
		}
		/// <summary>
		/// Warning toggles go through AddLinks, while the two drawing options use the flagged
		/// overload, with true for DrawWatermark and false for DrawGridLines.
		/// </summary>
		void CreateViewDesignGroup(RibbonPage ribbonPage) {
			RibbonPageGroup showGroup = CreatePageGroup(ribbonPage, XRDesignRibbonPageGroupKind.Show);
			AddLinks(showGroup, ReportCommand.ShowPrintingWarnings, ReportCommand.ShowExportWarnings);
			AddLink(showGroup.ItemLinks, ReportCommand.DrawWatermark, true);
			AddLink(showGroup.ItemLinks, ReportCommand.DrawGridLines, false);
		}
		/// <summary>
		/// Zoom links run zoom out, zoom, zoom in, so the zoom item sits between the two step
		/// buttons.
		/// </summary>
		void CreateViewZoomGroup(RibbonPage ribbonPage) {
			RibbonPageGroup zoomGroup = CreatePageGroup(ribbonPage, XRDesignRibbonPageGroupKind.Zoom);
			AddLinks(zoomGroup, ReportCommand.ZoomOut, ReportCommand.Zoom, ReportCommand.ZoomIn);
		}
		/// <summary>
		/// The hidden Scripts page gets one Edit group: control selector, event selector, then
		/// validation.
		/// </summary>
		void CreateScriptsEditGroup(RibbonPage ribbonPage) {
			RibbonPageGroup editGroup = CreatePageGroup(ribbonPage, XRDesignRibbonPageGroupKind.Edit);
			AddLinks(editGroup, ReportCommand.ScriptsSelectControl, ReportCommand.ScriptsSelectEvent, ReportCommand.ScriptsValidate);
		}
		/// <summary>
		/// Wraps the given items in a new XRDesignBarButtonGroup: each item is linked into the
		/// button group, the group is then registered through AddBarItem like any other item, and
		/// only after that is it linked into the page group. With fontNameEditItem and
		/// fontSizeEditItem, for example, both editors end up side by side in one button group of
		/// the Font group.
		/// </summary>
		void AddButtonGroup(RibbonPageGroup pageGroup, params BarItem[] items) {
			BarButtonGroup buttonGroup = new XRDesignBarButtonGroup();
			foreach(BarItem item in items)
				AddLink(buttonGroup.ItemLinks, item);
			AddBarItem(buttonGroup);
			pageGroup.ItemLinks.Add(buttonGroup);
		}
		#endregion
	}
}
