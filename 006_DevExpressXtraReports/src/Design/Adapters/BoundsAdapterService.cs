/*
 * Chooses the bounds adapter that the designer uses to move and resize a control. Bands,
 * cross-band controls and table cells get their own adapters, and every other control gets a
 * general adapter.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Localization;
using System.ComponentModel.Design;
using DevExpress.XtraTreeList;
using DevExpress.XtraPivotGrid;
using System.Drawing.Design;

namespace DevExpress.XtraReports.Design.Adapters {
	class BoundsAdapterService : IBoundsAdapterService {
		/// <summary>
		/// Returns null when there is no service provider or no IBoundsAdapterService is registered
		/// in it, so callers must check the result.
		/// </summary>
		public static IBoundsAdapter GetAdapter(XRControl xrControl, IServiceProvider servProvider) {
			if(servProvider == null)
				return null;
			IBoundsAdapterService service = servProvider.GetService(typeof(IBoundsAdapterService)) as IBoundsAdapterService;
			if(service == null)
				return null;
			return service.GetBoundsAdapter(xrControl);
		}
		IServiceProvider servProvider;
		public BoundsAdapterService(IServiceProvider servProvider) {
			this.servProvider = servProvider;
		}
		/// <summary>
		/// Types are tested in order and the first match wins. Any control that matches none of
		/// them gets a plain BoundsAdapter, so this method never returns null.
		/// </summary>
		public virtual IBoundsAdapter GetBoundsAdapter(XRControl xrControl) {
			if(xrControl is Band)
				return new BandBoundsAdapter(xrControl, this.servProvider);
			else if(xrControl is XRCrossBandControl)
				return new CrossBandBoundsAdapter((XRCrossBandControl)xrControl, this.servProvider);
			else if(xrControl is XRTableCell)
				return new TableCellBoundsAdapter((XRTableCell)xrControl, this.servProvider);
			return new BoundsAdapter(xrControl, this.servProvider);
		}
	}
}
