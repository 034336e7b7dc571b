/*
 * Pointer has no members; it exists only to carry toolbox image attributes, so a toolbox can show
 * a pointer item with a bitmap, 24 and 32 pixel PNGs and an SVG icon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.ComponentModel;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Extensions;
namespace DevExpress.XtraReports.UserDesigner.Native {
	/// <summary>
	/// The bitmap is found next to ResFinder, while the other three images give their resource path
	/// followed by an assembly name to load it from.
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(DevExpress.XtraReports.ResFinder), "Bitmaps256.Pointer.bmp")]
	[DevExpress.Utils.Design.ToolboxBitmap24("DevExpress.XtraReports.Images.Toolbox24x24.Pointer.png,DevExpress.XtraReports.v18.2.Extensions, Version=18.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
	[DevExpress.Utils.Design.ToolboxBitmap32("DevExpress.XtraReports.Images.Toolbox32x32.Pointer.png,DevExpress.XtraReports.v18.2.Extensions, Version=18.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
	[DevExpress.Utils.Design.ToolboxSvgImage("DevExpress.XtraReports.SvgImages.Misc.Pointer.svg,DevExpress.XtraReports.v18.2.Extensions, Version=18.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
	public class Pointer  {
	}
}
