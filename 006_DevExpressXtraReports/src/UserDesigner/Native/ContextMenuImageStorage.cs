/*
 * Supplies the icons for the report designer's context-menu items by name, building each one on
 * first request and caching it in a static dictionary. GetImage is the entry point: on a cache
 * miss, GetIconImage tries the design-command names, then the menu names, then the control-type
 * names, in that order. It hands the name to the matching loader. Each loader picks an SVG or
 * bitmap source based on a flag read once when the class is first used. A name found in none of
 * the three tables throws an ArgumentException, and nothing is cached for it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Native.Data;
using DevExpress.XtraReports.Native.ContextActions.ReportExplorer;
using DevExpress.XtraPivotGrid.Localization;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.Native.Reporting;
using DevExpress.XtraReports.Native.ContextActions;
using DevExpress.XtraReports.Native.UI;
using DevExpress.XtraReports.Design.ContextActions;
using DevExpress.XtraReports.Native.Gallery;
using DevExpress.XtraBars.Docking;
using DevExpress.Data.TopNEngine.Exceptions;
using DevExpress.Utils.Behaviors;
using DevExpress.XtraReports.Design.Behaviors;
using DevExpress.XtraReports.Native.ComponentModel;
using DevExpress.XtraReports.Design.Behaviors.Keyboard;
using DevExpress.XtraReports.Native.TlbrImages;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Design.Services;
using DevExpress.XtraReports.Design.Behaviors.PositionExtenders;
using DevExpress.XtraReports.Native.Update;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Design.SyncServices;
using DevExpress.XtraReports.Serialization;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Native.Services;
using DevExpress.XtraReports.Services;
using DevExpress.XtraReports.Design.PosExtensions;
using DevExpress.Utils;
using DevExpress.XtraReports.Native.Translation;
using DevExpress.XtraReports.UI.TableOfContents;
using DevExpress.XtraReports.Utils.GuideBuilder;
using DevExpress.XtraReports.Native.Data.ModelLinq;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public static class ContextMenuImageStorage {
		/// <summary>
		/// Names passed unchanged to DesignerItemHelper, which loads the SVG or bitmap for a
		/// designer command.
		/// </summary>
		static readonly string[] designImageNames = {
			"ZoomIn", "ZoomOut",
			"Cut", "Copy", "Paste", "Delete",
			"AlignToGrid", "BringToFront", "SendToBack",
			"TableInsertRowAbove", "TableInsertRowBelow", 
			"TableInsertColumnToLeft", "TableInsertColumnToRight", 
			"TableSplitCells", "TableDeleteRow", "TableDeleteColumn", "TableDeleteCell", 
			"TableDistributeRowsEvenly", "TableDistributeColumnsEvenly",
			"FitBoundsToText", "FitTextToBounds", "FitBoundsToContainer"
		};
		/// <summary>
		/// Names resolved by GetMenuImage, either through SvgImageLocator or as embedded bitmaps
		/// under TlbrImages.
		/// </summary>
		static readonly string[] menuImageNames = {
			"ViewCode",
			"Properties",
			"AddToGallery",
			"AddGalleryFolder",
			"ApplyLayoutToReport",
			"AddToReportStyleSheet",
			"AddToReportComponents"
		};
		/// <summary>
		/// Maps an image name to the report band or control type whose own icon is used, so the
		/// lookup key is the type, not the string.
		/// </summary>
		static readonly Dictionary<string, Type> controlImageNames = new Dictionary<string, Type> {
			{ "SubBand", typeof(SubBand) },
			{ "XtraReport", typeof(XtraReport) },
			{ "DetailReportBand", typeof(DetailReportBand) },
			{ "TopMarginBand", typeof(TopMarginBand) },
			{ "BottomMarginBand", typeof(BottomMarginBand) },
			{ "DetailBand", typeof(DetailBand) },
			{ "GroupHeaderBand", typeof(GroupHeaderBand) },
			{ "GroupFooterBand", typeof(GroupFooterBand) },
			{ "PageHeaderBand", typeof(PageHeaderBand) },
			{ "ReportFooterBand", typeof(ReportFooterBand) },
			{ "ReportHeaderBand", typeof(ReportHeaderBand) },
			{ "PageFooterBand", typeof(PageFooterBand) },
			{ "VerticalHeaderBand", typeof(VerticalHeaderBand) },
			{ "VerticalDetailBand", typeof(VerticalDetailBand) },
			{ "VerticalTotalBand", typeof(VerticalTotalBand) },
			{ "XRLabel", typeof(XRLabel) },
			{ "XRPictureBox", typeof(XRPictureBox) },
			{ "XRRichText", typeof(XRRichText) },
			{ "XRCheckBox", typeof(XRCheckBox) },
			{ "XRBarCode", typeof(XRBarCode) }
		};
		/// <summary>
		/// Shared across all callers for the life of the process; every entry is the result of the
		/// first successful lookup of that name.
		/// </summary>
		static IDictionary<string, IconImage> images = new Dictionary<string, IconImage>();
		/// <summary>
		/// Read once in the static initializer, so a later change to the default SVG setting does
		/// not affect this class or images already cached.
		/// </summary>
		static bool useSvgImages = XtraPrinting.Native.DefaultSvgSetting.GetAllowDefaultSvgImages();
		/// <summary>
		/// Returns the cached image when present; otherwise builds it, stores it and returns it, so
		/// repeated calls with the same name return the same IconImage instance.
		/// </summary>
		public static IconImage GetImage(string imageName) {
			IconImage result;
			if(!images.TryGetValue(imageName, out result)) {
				result = GetIconImage(imageName);
				images.Add(imageName, result);
			}
			return result;
		}
		static IconImage GetIconImage(string imageName) {
			if(Array.IndexOf(designImageNames, imageName) >= 0) {
				return GetDesignImage(imageName);
			}
			if(Array.IndexOf(menuImageNames, imageName) >= 0) {
				return GetMenuImage(imageName);
			}
			if(controlImageNames.ContainsKey(imageName)) {
				return GetControlImage(controlImageNames[imageName]);
			}
			// Reached only when the name is in none of the three tables; the exception propagates
			// out of GetImage before Add, so the cache stays unchanged.
			throw new ArgumentException("context menu imageName");
		}
		static IconImage GetDesignImage(string imageName) {
			if(useSvgImages) {
				return new IconImage(DesignerItemHelper.GetSvgImage(imageName));
			}
			return new IconImage(DesignerItemHelper.GetImage(imageName));
		}
		static IconImage GetMenuImage(string imageName) {
			if(useSvgImages) {
				return new IconImage(SvgImageLocator.GetContextMenuImage(imageName));
			}
			// Builds the resource name from the image name, e.g. "Properties" becomes
			// "TlbrImages.Properties.bmp", resolved relative to LocalResFinder's assembly with
			// Magenta passed to the loader.
			return new IconImage(ResLoaderBase.LoadBitmap("TlbrImages." + imageName + ".bmp", typeof(LocalResFinder), Color.Magenta));
		}
		static IconImage GetControlImage(Type controlType) {
			if(useSvgImages) {
				// SVG icons for controls come at 16-pixel size with SVG allowed; the bitmap path
				// uses ReportObjectImageStorage instead.
				return IconImageProvider.GetIconImage(controlType, ImageSize.Size16, true);
			}
			return new IconImage(ReportObjectImageStorage.GetBitmap(controlType));
		}
	}
}
