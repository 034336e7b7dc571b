/*
 * Declares the command identifiers a report designer uses to route menu, toolbar and verb actions
 * to their handlers, grouped into static classes with one command-set Guid each. A command is told
 * apart by its Guid together with its integer ID. Most classes number their commands with a
 * private counter that static field initialization bumps in declaration order. Others use fixed
 * private constants. BandCommandID adds a BandKind to a command so a single handler can tell which
 * kind of band to insert, and GetBandKind reads that kind back from any CommandID.
 */
using System;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design.Commands {
	#region BandCommands
	/// <summary>
	/// Band-insertion commands and field-binding commands share one Guid and one counter. Their IDs
	/// therefore run in a single sequence from 1 to 21.
	/// </summary>
	public static class BandCommands {
		/// <summary>
		/// Static field initializers run in textual order, so each ++i below yields the next
		/// integer. Inserting, removing or moving a field renumbers every command declared after
		/// it.
		/// </summary>
		private static int i = 0; // used to define cmdIds

		/// <summary>
		/// Every command in this class shares this Guid. A command is identified only by this Guid
		/// plus its integer, so the IDs below must stay unique within this class.
		/// </summary>
		private static readonly Guid bandCommandSet = new Guid("{BB714C9C-51CC-4e0d-A584-542DD0177E71}");

		/// <summary>
		/// The first ++i gives 1, so TopMargin is 1 and BottomMargin is 2. Each command here is a
		/// BandCommandID and carries the band kind that the insert handler reads through
		/// GetBandKind.
		/// </summary>
		public static readonly CommandID InsertTopMarginBand = new BandCommandID(bandCommandSet,
			++i, BandKind.TopMargin);
		public static readonly CommandID InsertBottomMarginBand = new BandCommandID(bandCommandSet,
			++i, BandKind.BottomMargin);

		/// <summary>
		/// These get IDs 3 and 4. Header and footer pairs sit next to each other, so a reorder
		/// within a pair swaps their numbers.
		/// </summary>
		public static readonly CommandID InsertReportHeaderBand = new BandCommandID(bandCommandSet,
			++i, BandKind.ReportHeader);
		public static readonly CommandID InsertReportFooterBand = new BandCommandID(bandCommandSet,
			++i, BandKind.ReportFooter);

		public static readonly CommandID InsertPageHeaderBand = new BandCommandID(bandCommandSet,
			++i, BandKind.PageHeader);
		public static readonly CommandID InsertPageFooterBand = new BandCommandID(bandCommandSet,
			++i, BandKind.PageFooter);

		/// <summary>
		/// These get IDs 7 and 8. As BandCommandIDs, they carry their band kind with them, so a
		/// handler does not need to compare against each field.
		/// </summary>
		public static readonly CommandID InsertGroupHeaderBand = new BandCommandID(bandCommandSet,
			++i, BandKind.GroupHeader);
		public static readonly CommandID InsertGroupFooterBand = new BandCommandID(bandCommandSet,
			++i, BandKind.GroupFooter);

		public static readonly CommandID InsertDetailBand = new BandCommandID(bandCommandSet,
			++i, BandKind.Detail);
		public static readonly CommandID InsertDetailReportBand = new BandCommandID(bandCommandSet,
			++i, BandKind.DetailReport);
		/// <summary>
		/// Gets ID 11. It carries BandKind.SubBand even though it is named Add rather than Insert,
		/// so GetBandKind treats it like the insert commands.
		/// </summary>
		public static readonly CommandID AddSubBand = new BandCommandID(bandCommandSet,
			++i, BandKind.SubBand);

		/// <summary>
		/// The three vertical band commands get IDs 12, 13 and 14. They close the BandCommandID
		/// part of the sequence.
		/// </summary>
		public static readonly CommandID InsertVerticalDetailBand = new BandCommandID(bandCommandSet,
			++i, BandKind.VerticalDetail);
		public static readonly CommandID InsertVerticalHeaderBand = new BandCommandID(bandCommandSet,
			++i, BandKind.VerticalHeader);
		public static readonly CommandID InsertVerticalTotalBand = new BandCommandID(bandCommandSet,
			++i, BandKind.VerticalTotal);

		/// <summary>
		/// The binding commands are plain CommandIDs, so GetBandKind returns BandKind.None for
		/// them. They continue the same counter: Label is 15, PictureBox 16, RichText 17, CheckBox
		/// 18, BarCode 19, ZipCode 20 and Table 21.
		/// </summary>
		public static readonly CommandID BindFieldToXRLabel = new CommandID(bandCommandSet, ++i);
		public static readonly CommandID BindFieldToXRPictureBox = new CommandID(bandCommandSet, ++i);
		public static readonly CommandID BindFieldToXRRichText = new CommandID(bandCommandSet, ++i);
		public static readonly CommandID BindFieldToXRCheckBox = new CommandID(bandCommandSet, ++i);
		public static readonly CommandID BindFieldToXRBarCode = new CommandID(bandCommandSet, ++i);
		public static readonly CommandID BindFieldToXRZipCode = new CommandID(bandCommandSet, ++i);
		/// <summary>
		/// Last in the sequence at 21. A new band command added above this line shifts all seven
		/// binding IDs up by one.
		/// </summary>
		public static readonly CommandID BindFieldsToXRTable = new CommandID(bandCommandSet, ++i);
	}
	#endregion // BandCommands

	#region BandCommandID
	/// <summary>
	/// A CommandID that also carries a BandKind. The Guid and integer still go to the base class.
	/// The band kind is extra data and plays no part in CommandID's Guid-and-ID equality, so a
	/// plain CommandID with the same pair compares equal to it.
	/// </summary>
	public class BandCommandID : CommandID {
		DevExpress.XtraReports.UI.BandKind bandKind;
		/// <summary>
		/// The as-cast yields null both for a null argument and for any CommandID that is not a
		/// BandCommandID. Both cases fall through to BandKind.None, so callers can pass any command
		/// without a type check. For example, BindFieldToXRLabel gives None, while InsertDetailBand
		/// gives Detail.
		/// </summary>
		public static BandKind GetBandKind(CommandID cmdID) {
			BandCommandID bandCmdID = cmdID as BandCommandID;
			return bandCmdID != null? bandCmdID.BandKind: BandKind.None;
		}
		public BandKind BandKind { get { return bandKind; } }
		/// <summary>
		/// Passes the Guid and integer to CommandID unchanged and keeps the band kind in a field
		/// that is never changed afterward.
		/// </summary>
		public BandCommandID(Guid menuGroup, int commandID, BandKind bandKind) : base(menuGroup, commandID) {
			this.bandKind = bandKind;
		}
	}
	#endregion // BandCommandID

	#region VerbCommands
	/// <summary>
	/// Designer verbs share one Guid and counter, from ReportWizard at 1 to ExecuteVerb at 12.
	/// Their order here fixes their IDs.
	/// </summary>
	public static class VerbCommands {
		private static int i = 0; // used to define cmdIds

		private static readonly Guid verbCommandSet = new Guid("{A67B5BF2-E5AA-49f9-9D79-068D89B8EAEE}");

		/// <summary>
		/// First ++i, so ReportWizard is 1. EditText is 2, RtfClear 3, RtfLoadFile 4 and EditBands
		/// 5.
		/// </summary>
		public static readonly CommandID ReportWizard = new CommandID(verbCommandSet, ++i);
		public static readonly CommandID EditText = new CommandID(verbCommandSet, ++i);
		public static readonly CommandID RtfClear = new CommandID(verbCommandSet, ++i);
		public static readonly CommandID RtfLoadFile = new CommandID(verbCommandSet, ++i);
		public static readonly CommandID EditBands = new CommandID(verbCommandSet, ++i);
		public static readonly CommandID PivotGridDesigner = new CommandID(verbCommandSet, ++i);
		public static readonly CommandID LoadReportTemplate = new CommandID(verbCommandSet, ++i);
		public static readonly CommandID EditBindings = new CommandID(verbCommandSet, ++i);
		/// <summary>
		/// ConvertToExpressions gets 9, Import 10 and Export 11. ExecuteVerb, declared last, gets
		/// 12.
		/// </summary>
		public static readonly CommandID ConvertToExpressions = new CommandID(verbCommandSet, ++i);
		public static readonly CommandID Import = new CommandID(verbCommandSet, ++i);
		public static readonly CommandID Export = new CommandID(verbCommandSet, ++i);
		public static readonly CommandID ExecuteVerb = new CommandID(verbCommandSet, ++i);
	}
	#endregion // VerbCommands

	#region MenuCommandServiceCommands
	/// <summary>
	/// Uses fixed constants rather than a counter, so reordering these fields leaves their IDs
	/// unchanged. SelectionMenu is 1, FieldDropMenu 2 and ReportExplorerMenu 3.
	/// </summary>
	public static class MenuCommandServiceCommands {
		// cmdids
		private const int cmdidSelectionMenu = 0x0001;
		private const int cmdidFieldDropMenu = 0x0002;
		private const int cmdidReportExplorerMenu = 0x0003;

		// guid for our command set
		private static readonly Guid menuCommandServiceCommandSet = new Guid("{CA385642-5D1E-4cb6-90FB-F43CB66B6E55}");

		// commands
		public static readonly CommandID SelectionMenu = new CommandID(menuCommandServiceCommandSet, cmdidSelectionMenu);
		/// <summary>
		/// IDs only need to be unique under this class's Guid. The same small integers reused in
		/// other classes do not collide, because their Guids differ.
		/// </summary>
		public static readonly CommandID FieldDropMenu = new CommandID(menuCommandServiceCommandSet, cmdidFieldDropMenu);
		public static readonly CommandID ReportExplorerMenu = new CommandID(menuCommandServiceCommandSet, cmdidReportExplorerMenu);
	}
	#endregion // MenuCommandServiceCommands

	#region ZoomComands
	/// <summary>
	/// Zoom, ZoomIn and ZoomOut take the fixed IDs 1, 2 and 3 under their own Guid.
	/// </summary>
	public static class ZoomCommands {
		// cmdids
		private const int cmdidZoom = 0x0001;
		private const int cmdidZoomIn = 0x0002;
		private const int cmdidZoomOut = 0x0003;

		// guid for our command set
		private static readonly Guid zoomCommandSet = new Guid("{E64E28BE-94CE-4191-A9D8-6D3EEB34A7F0}");

		// commands
		public static readonly CommandID Zoom = new CommandID(zoomCommandSet, cmdidZoom);
		public static readonly CommandID ZoomIn = new CommandID(zoomCommandSet, cmdidZoomIn);
		public static readonly CommandID ZoomOut = new CommandID(zoomCommandSet, cmdidZoomOut);
	}
	#endregion // ZoomCommands

	#region ReorderBandsComands
	/// <summary>
	/// MoveUp and MoveDown take the fixed IDs 1 and 2. Their meaning depends on the Guid as well,
	/// since ZoomCommands also uses 1 and 2.
	/// </summary>
	public static class ReorderBandsCommands {
		// cmdids
		private const int cmdidMoveUp = 0x0001;
		private const int cmdidMoveDown = 0x0002;

		// guid for our command set
		private static readonly Guid reorderBandsCommandSet = new Guid("{5C7A8AB6-E5C6-42bf-AC5E-29F6B6803A6B}");

		// commands
		public static readonly CommandID MoveUp = new CommandID(reorderBandsCommandSet, cmdidMoveUp);
		public static readonly CommandID MoveDown = new CommandID(reorderBandsCommandSet, cmdidMoveDown);
	}
	#endregion // ReorderBandsCommands

	#region ReportTabControlCommands
	/// <summary>
	/// Tab-switching commands start at 0, unlike the counter-based classes whose first ID is 1.
	/// </summary>
	public static class ReportTabControlCommands {
		private const int cmdidShowDesignerTab = 0x0000;
		private const int cmdidShowPreviewTab = 0x0001;
		private const int cmdidShowHTMLViewTab = 0x0002;
		private const int cmdidShowScriptsTab = 0x0003;

		/// <summary>
		/// A property, not a field, so it builds a fresh array on every access. A caller that edits
		/// the returned array does not affect later callers. Because it runs on demand, the fields
		/// it reads are already set whatever their textual position.
		/// </summary>
		public static CommandID[] AllCommands {
			get {
				return new CommandID[] {
					ShowDesignerTab,
					ShowPreviewTab,
					ShowHTMLViewTab,
					ShowScriptsTab };
			}
		}

		private static readonly Guid reportTabControlCommandSet = new Guid("{42734816-DC27-4730-AA64-33FDAF306CF2}");

		/// <summary>
		/// ShowDesignerTab is 0, ShowPreviewTab 1, ShowHTMLViewTab 2 and ShowScriptsTab 3, taken
		/// from the constants above.
		/// </summary>
		public static readonly CommandID ShowDesignerTab = new CommandID(reportTabControlCommandSet, cmdidShowDesignerTab);
		public static readonly CommandID ShowPreviewTab = new CommandID(reportTabControlCommandSet, cmdidShowPreviewTab);
		public static readonly CommandID ShowHTMLViewTab = new CommandID(reportTabControlCommandSet, cmdidShowHTMLViewTab);
		public static readonly CommandID ShowScriptsTab = new CommandID(reportTabControlCommandSet, cmdidShowScriptsTab);
	}
	#endregion // ReportTabControlCommands

	#region HtmlCommands
	/// <summary>
	/// Browser-style navigation commands, numbered 1 to 5 by the counter.
	/// </summary>
	public static class HtmlCommands {
		/// <summary>
		/// Builds a new five-element array on each call, listing every command this class declares.
		/// </summary>
		public static CommandID[] AllCommands {
			get {
				return new CommandID[] { Refresh, Backward, Forward, Home, Find };
			}
		}
		/// <summary>
		/// The counter is declared after AllCommands, but that is a property and takes no part in
		/// initialization. What matters is that the fields below increment it in their own order.
		/// </summary>
		private static int i = 0; // used to define cmdIds
		private static readonly Guid htmlCommandSet = new Guid("{5F350DAC-D86A-4c25-B25D-C4F8E324BE6C}");

		/// <summary>
		/// Refresh is 1, Backward 2, Forward 3, Home 4 and Find 5.
		/// </summary>
		public static readonly CommandID Refresh = new CommandID(htmlCommandSet, ++i);
		public static readonly CommandID Backward = new CommandID(htmlCommandSet, ++i);
		public static readonly CommandID Forward = new CommandID(htmlCommandSet, ++i);
		public static readonly CommandID Home = new CommandID(htmlCommandSet, ++i);
		public static readonly CommandID Find = new CommandID(htmlCommandSet, ++i);
	}
	#endregion // HtmlCommands

	#region UICommands
	/// <summary>
	/// The main designer UI commands share one Guid and one counter. The run goes from OpenFile at
	/// 1 to ExtractStyle at 29.
	/// </summary>
	public static class UICommands {
		private static int i = 0; // used to define cmdIds

		/// <summary>
		/// Returns a new array with the five remote-report commands on each access. Its order
		/// differs from the declaration order: UploadNewRemoteReport comes second here but is
		/// numbered after UndoCheckOut and OpenRemoteReport.
		/// </summary>
		public static CommandID[] RemoteReportCommands {
			get {
				return new CommandID[] {
					CheckIn,
					UploadNewRemoteReport,
					UndoCheckOut,
					OpenRemoteReport,
					RevertToRevision
				};
			}
		}
		private static readonly Guid UICommandSet = new Guid("{2B998921-D5C4-4eb9-B4A3-3D72732325D5}");

		//menu File
		public static readonly CommandID OpenFile = new CommandID(UICommandSet, ++i);
		public static readonly CommandID SaveFile = new CommandID(UICommandSet, ++i);
		public static readonly CommandID SaveFileAs = new CommandID(UICommandSet, ++i);
		public static readonly CommandID SaveAll = new CommandID(UICommandSet, ++i);
		public static readonly CommandID Exit = new CommandID(UICommandSet, ++i);
		public static readonly CommandID EditFavoriteProperties = new CommandID(UICommandSet, ++i);
		public static readonly CommandID NewReport = new CommandID(UICommandSet, ++i);
		public static readonly CommandID NewReportWizard = new CommandID(UICommandSet, ++i);
		public static readonly CommandID Closing = new CommandID(UICommandSet, ++i);
		public static readonly CommandID MdiCascade = new CommandID(UICommandSet, ++i);
		public static readonly CommandID MdiTileHorizontal = new CommandID(UICommandSet, ++i);
		public static readonly CommandID MdiTileVertical = new CommandID(UICommandSet, ++i);
		public static readonly CommandID ShowTabbedInterface = new CommandID(UICommandSet, ++i);
		public static readonly CommandID ShowWindowInterface = new CommandID(UICommandSet, ++i);
		public static readonly CommandID Close = new CommandID(UICommandSet, ++i);

		/// <summary>
		/// OpenSubreport gets 16.
		/// </summary>
		public static readonly CommandID OpenSubreport = new CommandID(UICommandSet, ++i);

		/// <summary>
		/// CheckIn is 17, UndoCheckOut 18, OpenRemoteReport 19, UploadNewRemoteReport 20 and
		/// RevertToRevision 21.
		/// </summary>
		public static readonly CommandID CheckIn = new CommandID(UICommandSet, ++i);
		public static readonly CommandID UndoCheckOut = new CommandID(UICommandSet, ++i);
		public static readonly CommandID OpenRemoteReport = new CommandID(UICommandSet, ++i);
		public static readonly CommandID UploadNewRemoteReport = new CommandID(UICommandSet, ++i);
		public static readonly CommandID RevertToRevision = new CommandID(UICommandSet, ++i);

		/// <summary>
		/// The view toggles get 22 through 27, from DrawWatermark to ShowExportWarnings.
		/// </summary>
		public static readonly CommandID DrawWatermark = new CommandID(UICommandSet, ++i);
		public static readonly CommandID DrawGridLines = new CommandID(UICommandSet, ++i);
		public static readonly CommandID SnapToGrid = new CommandID(UICommandSet, ++i);
		public static readonly CommandID SnapLines = new CommandID(UICommandSet, ++i);
		public static readonly CommandID ShowPrintingWarnings = new CommandID(UICommandSet, ++i);
		public static readonly CommandID ShowExportWarnings = new CommandID(UICommandSet, ++i);
		
		/// <summary>
		/// EditStyles is 28 and ExtractStyle 29. This EditStyles is a different command from
		/// FormattingComponentCommands.EditStyles, because the Guids differ even though the names
		/// match.
		/// </summary>
		public static readonly CommandID EditStyles = new CommandID(UICommandSet, ++i);
		public static readonly CommandID ExtractStyle = new CommandID(UICommandSet, ++i);
	}
	#endregion // UICommands

	#region ScriptsCommands
	/// <summary>
	/// Script editor commands: ScriptsValidate is 1, ScriptsSelectControl 2 and ScriptsSelectEvent
	/// 3.
	/// </summary>
	public static class ScriptsCommands {
		private static int i = 0; // used to define cmdIds

		/// <summary>
		/// Returns a new array holding all three script commands each time it is read.
		/// </summary>
		public static CommandID[] AllCommands {
			get {
				return new CommandID[] {
					ScriptsValidate,
					ScriptsSelectControl,
					ScriptsSelectEvent
				};
			}
		}
		/// <summary>
		/// Private to this class. Despite sharing its name with the Guid field in UICommands, it
		/// holds a different Guid, so these IDs do not clash with UICommands' IDs 1 to 3.
		/// </summary>
		private static readonly Guid UICommandSet = new Guid("{BC2ACC06-B013-4EC5-AA9B-3C6266848D15}");

		public static readonly CommandID ScriptsValidate = new CommandID(UICommandSet, ++i);
		public static readonly CommandID ScriptsSelectControl = new CommandID(UICommandSet, ++i);
		public static readonly CommandID ScriptsSelectEvent = new CommandID(UICommandSet, ++i);
	}
	#endregion // ScriptsCommands

	#region PageCommands
	/// <summary>
	/// Page setup commands numbered 1 to 6, from PaperKind to PageSetup.
	/// </summary>
	public static class PageCommands {
		private static int i = 0; // used to define cmdIds

		private static readonly Guid commandSet = new Guid("{68679F3F-AA9C-4EA3-B305-4623A31C1F1C}");

		/// <summary>
		/// PaperKind is 1, Orientation 2, Margins 3, Color 4, Watermark 5 and PageSetup 6. These
		/// names match common property names but are only CommandIDs.
		/// </summary>
		public static readonly CommandID PaperKind = new CommandID(commandSet, ++i);
		public static readonly CommandID Orientation = new CommandID(commandSet, ++i);
		public static readonly CommandID Margins = new CommandID(commandSet, ++i);
		public static readonly CommandID Color = new CommandID(commandSet, ++i);
		public static readonly CommandID Watermark = new CommandID(commandSet, ++i);
		public static readonly CommandID PageSetup = new CommandID(commandSet, ++i);
	}
	#endregion // PageCommands

	#region GalleryCommands
	/// <summary>
	/// Gallery commands numbered 1 to 12, with a helper property that lists all of them.
	/// </summary>
	public static class GalleryCommands {
		private static int i = 0; // used to define cmdIds

		private static readonly Guid commandSet = new Guid("{601EF50C-E38D-40F0-B98F-7A2BBDFDA86E}");
		
		/// <summary>
		/// AddToGallery is 1, ApplyLayoutToReport 2, AddToReportStyleSheet 3 and
		/// AddToReportComponents 4.
		/// </summary>
		public static readonly CommandID AddToGallery = new CommandID(commandSet, ++i);
		public static readonly CommandID ApplyLayoutToReport = new CommandID(commandSet, ++i);
		public static readonly CommandID AddToReportStyleSheet = new CommandID(commandSet, ++i);
		public static readonly CommandID AddToReportComponents = new CommandID(commandSet, ++i);
		/// <summary>
		/// AddGalleryFolder is 5, and the Cut, Copy, Paste, Delete and Rename item commands take 6
		/// through 10.
		/// </summary>
		public static readonly CommandID AddGalleryFolder = new CommandID(commandSet, ++i);
		public static readonly CommandID CutGalleryItem = new CommandID(commandSet, ++i);
		public static readonly CommandID CopyGalleryItem = new CommandID(commandSet, ++i);
		public static readonly CommandID PasteGalleryItem = new CommandID(commandSet, ++i);
		public static readonly CommandID DeleteGalleryItem = new CommandID(commandSet, ++i);
		public static readonly CommandID RenameGalleryItem = new CommandID(commandSet, ++i);
		/// <summary>
		/// SaveGalleryAs is 11 and LoadGallery 12.
		/// </summary>
		public static readonly CommandID SaveGalleryAs = new CommandID(commandSet, ++i);
		public static readonly CommandID LoadGallery = new CommandID(commandSet, ++i);

		/// <summary>
		/// Declared after the fields, but as a property it runs only when read, when all twelve
		/// fields are already set. Each read returns a new array in declaration order.
		/// </summary>
		public static CommandID[] AllCommands {
			get {
				return new CommandID[] {
					AddToGallery,
					ApplyLayoutToReport,
					AddToReportStyleSheet,
					AddToReportComponents,
					AddGalleryFolder,
					CutGalleryItem,
					CopyGalleryItem,
					PasteGalleryItem,
					DeleteGalleryItem,
					RenameGalleryItem,
					SaveGalleryAs,
					LoadGallery
				};
			}
		}
	}
	#endregion // GalleryCommands

	#region FormattingComponentCommands
	/// <summary>
	/// Style and formatting-rule commands share one Guid and one counter, running from 1 to 16.
	/// </summary>
	public static class FormattingComponentCommands {
		private static int i = 0; // used to define cmdIds

		private static readonly Guid formattingComponentCommandSet = new Guid("{D8BFC58C-32D8-4856-85DB-72877B40EC00}");

        /// <summary>
        /// The seven style commands take 1 to 7, from AddStyle to ClearStyles.
        /// </summary>
        public static readonly CommandID AddStyle = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID DeleteStyle = new CommandID(formattingComponentCommandSet, ++i);
		public static readonly CommandID EditStyles = new CommandID(formattingComponentCommandSet, ++i);
		public static readonly CommandID CloneStyle = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID SelectControlsWithStyle = new CommandID(formattingComponentCommandSet, ++i);
		public static readonly CommandID PurgeStyles = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID ClearStyles = new CommandID(formattingComponentCommandSet, ++i);

        /// <summary>
        /// The formatting-rule commands mirror the style group and take 8 to 14, from
        /// AddFormattingRule to ClearFormattingRules.
        /// </summary>
        public static readonly CommandID AddFormattingRule = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID DeleteFormattingRule = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID EditFormattingRules = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID CloneFormattingRule = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID SelectControlsWithFormattingRule = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID PurgeFormattingRules = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID ClearFormattingRules = new CommandID(formattingComponentCommandSet, ++i);

        /// <summary>
        /// AssignStyleToXRControl is 15 and AssignRuleToXRControl 16.
        /// </summary>
        public static readonly CommandID AssignStyleToXRControl = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID AssignRuleToXRControl = new CommandID(formattingComponentCommandSet, ++i);
    }
	#endregion // FormattingComponentCommands

	#region FitCommands
	/// <summary>
	/// Sizing commands: FitTextToBounds is 1, FitBoundsToText 2 and FitBoundsToContainer 3.
	/// </summary>
	public static class FitCommands {
		private static int i = 0; // used to define cmdIds

		/// <summary>
		/// The Guid string has no braces. The Guid constructor accepts both forms, so it parses the
		/// same way as the braced strings above.
		/// </summary>
		private static readonly Guid commandSet = new Guid("A7B2F6B6-DB3B-4F34-8C20-D7B9AC7D505F");

		public static readonly CommandID FitTextToBounds = new CommandID(commandSet, ++i);
		public static readonly CommandID FitBoundsToText = new CommandID(commandSet, ++i);
		public static readonly CommandID FitBoundsToContainer = new CommandID(commandSet, ++i);
	}
	#endregion // FitCommands

	#region BarCodeCommands
	/// <summary>
	/// Bar code property commands: Symbology is 1, AutoModule 2 and ShowText 3.
	/// </summary>
	public static class BarCodeCommands {
		private static int i = 0; // used to define cmdIds

		private static readonly Guid commandSet = new Guid("09DC0624-AAFB-44F8-B8AA-4E30D4E266F9");

		public static readonly CommandID Symbology = new CommandID(commandSet, ++i);
		public static readonly CommandID AutoModule = new CommandID(commandSet, ++i);
		public static readonly CommandID ShowText = new CommandID(commandSet, ++i);
	}
	#endregion // BarCodeCommands

	#region ChartCommands
	/// <summary>
	/// Chart commands numbered 1 to 20 under their own Guid.
	/// </summary>
	public static class ChartCommands {
		private static int i = 0; // used to define cmdIds

		private static readonly Guid commandSet = new Guid("98721A9F-1B79-438C-8326-3C3A0999BF38");

		/// <summary>
		/// RunDesigner is 1, AddDataSource 2, Load 3 and Save 4.
		/// </summary>
		public static readonly CommandID RunDesigner = new CommandID(commandSet, ++i);
		public static readonly CommandID AddDataSource = new CommandID(commandSet, ++i);
		public static readonly CommandID Load = new CommandID(commandSet, ++i);
		public static readonly CommandID Save = new CommandID(commandSet, ++i);
		/// <summary>
		/// The seven add-series-view commands take 5 to 11, from Bar to Other.
		/// </summary>
		public static readonly CommandID AddSeriesViewBar = new CommandID(commandSet, ++i);
		public static readonly CommandID AddSeriesViewLine = new CommandID(commandSet, ++i);
		public static readonly CommandID AddSeriesViewArea = new CommandID(commandSet, ++i);
		public static readonly CommandID AddSeriesViewRange = new CommandID(commandSet, ++i);
		public static readonly CommandID AddSeriesViewPieAndDoughnut = new CommandID(commandSet, ++i);
		public static readonly CommandID AddSeriesViewRadarAndPolar = new CommandID(commandSet, ++i);
		public static readonly CommandID AddSeriesViewOther = new CommandID(commandSet, ++i);
		/// <summary>
		/// EditSeries is 12 and RemoveSeries 13. The four annotation commands take 14 to 17.
		/// </summary>
		public static readonly CommandID EditSeries = new CommandID(commandSet, ++i);
		public static readonly CommandID RemoveSeries = new CommandID(commandSet, ++i);
		public static readonly CommandID AddTextAnnotation = new CommandID(commandSet, ++i);
		public static readonly CommandID AddImageAnnotation = new CommandID(commandSet, ++i);
		public static readonly CommandID EditAnnotations = new CommandID(commandSet, ++i);
		public static readonly CommandID RemoveAnnotation = new CommandID(commandSet, ++i);
		/// <summary>
		/// AppearanceName is 18, PaletteName 19 and EditPalettes 20.
		/// </summary>
		public static readonly CommandID AppearanceName = new CommandID(commandSet, ++i);
		public static readonly CommandID PaletteName = new CommandID(commandSet, ++i);
		public static readonly CommandID EditPalettes = new CommandID(commandSet, ++i);
	}
	#endregion // ChartCommands

	#region PivotGridCommands
	/// <summary>
	/// Pivot grid commands numbered 1 to 11. RunDesigner and AddDataSource reuse the names and
	/// numbers of ChartCommands, but they are distinct commands because the Guid differs.
	/// </summary>
	public static class PivotGridCommands {
		private static int i = 0; // used to define cmdIds

		private static readonly Guid commandSet = new Guid("AF76E401-FA4E-4F1A-B65D-94602D364B08");

		/// <summary>
		/// RunDesigner is 1, AddDataSource 2, AddField 3 and RemoveField 4.
		/// </summary>
		public static readonly CommandID RunDesigner = new CommandID(commandSet, ++i);
		public static readonly CommandID AddDataSource = new CommandID(commandSet, ++i);
		public static readonly CommandID AddField = new CommandID(commandSet, ++i);
		public static readonly CommandID RemoveField = new CommandID(commandSet, ++i);

		/// <summary>
		/// The display toggles take 5 to 11, from VerticalLines to ColumnAreaOnEveryPage.
		/// </summary>
		public static readonly CommandID VerticalLines = new CommandID(commandSet, ++i);
		public static readonly CommandID HorizontalLines = new CommandID(commandSet, ++i);
		public static readonly CommandID DataHeaders = new CommandID(commandSet, ++i);
		public static readonly CommandID RowHeaders = new CommandID(commandSet, ++i);
		public static readonly CommandID ColumnHeaders = new CommandID(commandSet, ++i);
		public static readonly CommandID RowAreaOnEveryPage = new CommandID(commandSet, ++i);
		public static readonly CommandID ColumnAreaOnEveryPage = new CommandID(commandSet, ++i);
	}
	#endregion // PivotGridCommands

	#region SparklineCommands
	/// <summary>
	/// AddDataSource is 1 and View 2 under the sparkline Guid.
	/// </summary>
	public static class SparklineCommands {
		private static int i = 0; // used to define cmdIds

		private static readonly Guid commandSet = new Guid("FA4AC455-73CF-4246-A052-1E0D8237FC92");

		public static readonly CommandID AddDataSource = new CommandID(commandSet, ++i);
		public static readonly CommandID View = new CommandID(commandSet, ++i);
	}
	#endregion // SparklineCommands

	#region LabelCommands
	/// <summary>
	/// Label commands: WordWrap is 1, AutoWidth 2, CanGrow 3 and CanShrink 4.
	/// </summary>
	public static class LabelCommands {
		private static int i = 0; // used to define cmdIds

		private static readonly Guid commandSet = new Guid("3326DFD1-D9AC-4095-AF88-DBFB0FA09451");

		public static readonly CommandID WordWrap = new CommandID(commandSet, ++i);
		public static readonly CommandID AutoWidth = new CommandID(commandSet, ++i);
		public static readonly CommandID CanGrow = new CommandID(commandSet, ++i);
		public static readonly CommandID CanShrink = new CommandID(commandSet, ++i);
	}
	#endregion // LabelCommands
}
