/*
 * Overrides the printing notification service so that report exceptions get captions by type:
 * serialization failures map to a load-error string, and everything else maps to a general
 * exception string.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization;
using DevExpress.XtraReports.Serialization;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports {
	class ReportNotificationService : DevExpress.XtraPrinting.NotificationService {
		protected override string GetCaption(Form form, Exception e) {
			// Either exception type, or any subclass of one, selects the load-error caption; every
			// other exception gets the general one.
			if(e is SerializationException || e is XRSerializationException) {
				return ReportLocalizer.GetString(ReportStringId.Msg_LoadReportError);
			}
			else {
				return ReportLocalizer.GetString(ReportStringId.Msg_ExceptionCaption); 
			}
		}
		protected override string DefaultCaption { 
			get { 
				return ReportStringId.Msg_XtraReports.GetString();
			}
		}
	}
}
