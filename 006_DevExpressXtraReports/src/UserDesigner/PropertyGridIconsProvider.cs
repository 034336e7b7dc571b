/*
 * Maps each localized property-grid tab caption to an SVG icon; Design and Layout share one image,
 * and lookups must use the caption in the current language.
 */
using System.Collections.Generic;
using System.Text;
using DevExpress.Utils.Svg;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Localization;

namespace DevExpress.XtraReports.UserDesigner {
	public class PropertyGridIconsProvider : IPropertyGridIconsProvider {
		public Dictionary<string, IconImage> Icons { get; private set; }
		public PropertyGridIconsProvider() {
			Icons = new Dictionary<string, IconImage>();
			AddIcon(ReportStringId.TabAppearance.GetString(), "TabAppearance");
			AddIcon(ReportStringId.TabBehavior.GetString(), "TabBehavior");
			AddIcon(ReportStringId.TabData.GetString(), "TabData");
			AddIcon(ReportStringId.TabDesign.GetString(), "TabOptions");
			AddIcon(ReportStringId.TabLayout.GetString(), "TabOptions");
			AddIcon(ReportStringId.TabOther.GetString(), "TabFavorites");
		}
		void AddIcon(string tabName, string imageName) {
			// If two tab ids localize to the same caption, the first icon is kept instead of
			// Dictionary.Add throwing on the duplicate key.
			if(!Icons.ContainsKey(tabName)) {
				SvgImage image = SvgImageLocator.GetPropertyGridImage(imageName);
				Icons.Add(tabName, new IconImage(image));
			}
		}
	}
}
