/*
 * Supplies property grid icons as a dictionary keyed by string.
 */
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.Utils.Html;
using DevExpress.XtraReports.Design;

namespace DevExpress.XtraReports.UserDesigner {
    public interface IPropertyGridIconsProvider {
        Dictionary<string, IconImage> Icons { get; }
    }
}
