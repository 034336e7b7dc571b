/*
 * Shows each constructor in the object binding wizard as its parameter list.
 */
using System.Linq;
using DevExpress.DataAccess.UI.Wizard.Views;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.DataAccess.Native.ObjectBinding;

namespace DevExpress.XtraReports.Wizards.Views {
    public class ChooseObjectConstructorPageViewEx : ChooseObjectConstructorPageView {
        /// <summary>
        /// No parameter data gives an empty string, ignoring defaultValue. Otherwise two parameters
        /// a and b give "ctor(A a, B b)", with each type shortened by TypeNamesHelper.ShortName; an
        /// empty list gives "ctor()".
        /// </summary>
        protected override string GetCtorDisplayText(ParametersViewInfo info, string defaultValue) {
            if(info.Data == null) {
                return string.Empty;
            }
            string parameters = string.Join(
                ", ",
                info.Data.Select(p => TypeNamesHelper.ShortName(p.ParameterType) + " " + p.Name));
            return "ctor(" + parameters + ")";
        }
    }
}
