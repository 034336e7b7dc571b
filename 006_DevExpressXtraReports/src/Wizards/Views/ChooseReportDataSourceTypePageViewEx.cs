/*
 * Extends the data source type gallery with a "no data" item, shown after the standard items only
 * when the allowed types include XRDataSourceType.NoData. Its caption is localized, and its icon
 * is an SVG embedded in this assembly.
 */
using System.Collections.Generic;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.UI.Wizard.Views;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraReports.Wizards.Views;

namespace DevExpress.XtraReports.Wizards.Views {
	public class ChooseReportDataSourceTypePageViewEx : ChooseDataSourceTypePageView {
		public ChooseReportDataSourceTypePageViewEx() {
		}
		public ChooseReportDataSourceTypePageViewEx(DataSourceTypes dataSourceTypes)
			: base(dataSourceTypes) {
		}

		protected override void AddGalleryItems(IList<GalleryItem> list) {
			base.AddGalleryItems(list);
			if (DataSourceTypes.Contains(XRDataSourceType.NoData))
				AddItem(list, DataAccessUILocalizer.GetString(DataAccessUIStringId.ChooseDataSourceTypePage_NoDataCaption), GetSvgImage("NoDataSource.svg"), XRDataSourceType.NoData);
		}
		/// <summary>
		/// Prefixes the file name with "Wizards.SvgImages.", then LocalResFinder turns it into the
		/// full resource name.
		/// </summary>
		SvgImage GetSvgImage(string resource) {
			return ResourceImageHelper.CreateSvgImageFromResources(LocalResFinder.GetFullName("Wizards.SvgImages." + resource), LocalResFinder.Assembly);
		}
	}
}
