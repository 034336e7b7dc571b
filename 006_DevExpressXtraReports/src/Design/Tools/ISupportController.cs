/*
 * Holds the active TreeListController and creates new ones from a service provider.
 */
using System;
using DevExpress.Data.PivotGrid;

namespace DevExpress.XtraReports.Design.Tools {
	public interface ISupportController {
		TreeListController ActiveController { get; set; }
		TreeListController CreateController(IServiceProvider serviceProvider);
	}
}
