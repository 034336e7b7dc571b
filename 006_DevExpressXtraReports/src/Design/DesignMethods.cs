/*
 * Reports whether a designer host is really in a transaction. It starts from InTransaction; when
 * that is true and the host's concrete type has a non-public instance property
 * IsClosingTransaction, it returns false while that property is true. Hosts without the property
 * fall back to InTransaction alone.
 */
using DevExpress.Utils.CommonDialogs.Internal;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using System;
using System.ComponentModel.Design;
using System.Reflection;

namespace DevExpress.XtraReports.Design {
    public static class DesignMethods {
        public static bool IsDesignerInTransaction(IDesignerHost host) {
            bool result = host.InTransaction;
            if(result) {
                Type type = host.GetType();
                PropertyInfo pi = type.GetProperty("IsClosingTransaction", BindingFlags.Instance | BindingFlags.NonPublic);
                if(pi != null) {
                    result = !(bool)pi.GetValue(host, null);
                }
            }
            return result;
        }
    }
}
