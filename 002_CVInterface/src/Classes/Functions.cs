/*
 * Holds helpers for the UI. They find an open MDI child by name and caption, start the separate
 * configuration program and then exit, open URLs, and turn DevExpress editor values into nullable
 * dates and positive integers. OpenNewForm never creates a form: it reports whether a match exists
 * and its index in MdiChildren, and the caller decides what to do.
 */
using System;
using System.Windows.Forms;
using CV.Core;
using CV.Core.Models;
using DevExpress.XtraEditors;
using CV.Data.Setup;
using System.Diagnostics;
using CV.Services;

namespace CV.Interface.Classes
{
    internal class Functions
    {
        /// <summary>
        /// Set once in the static constructor. IsDefaultDate does not use this string but calls the
        /// data-layer check.
        /// </summary>
        public static string DefaultDate { get; private set; }

        static Functions()
        {
            DefaultDate = "01/01/1900 12:00:00 AM";
        }

        public static bool IsDefaultDate(DateTime date)
        {
            return CV.Data.Functions.IsDefaultDate(date);
        }

        public OpenFormModel OpenNewForm(XtraForm mdiParent, string mdiChildName, string formCaption)
        {
            var openFormResult = new OpenFormModel();

            // Matching is an exact, case-sensitive comparison of both Name and Text. A child with
            // the same name but a different caption counts as not open.
            if (MdiIsOpen(mdiParent, mdiChildName, formCaption))
            {
                // The index comes from a second scan with the same rule, so it is the first
                // matching child.
                var indexOfOpenedForm = MdiGetChildId(mdiParent, mdiChildName, formCaption);
                openFormResult.IsFormAlreadyOpen = true;
                openFormResult.IndexOfOpenedForm = indexOfOpenedForm;
                return openFormResult;
            }

            // IndexOfOpenedForm keeps its default value when no match is found.
            openFormResult.IsFormAlreadyOpen = false;
            return openFormResult;
        }

        private bool MdiIsOpen(XtraForm mdiParent, string mdiChild, string formCaption)
        {
            // No hay formas abiertas
            if (mdiParent.MdiChildren.Length == 0)
            {
                return false;
            }

            // Revisar cada forma abierta
            foreach (Form child in mdiParent.MdiChildren)
            {
                var childName = child.Name;
                var childText = child.Text;
                if (childName == mdiChild && childText == formCaption)
                {
                    return true;
                }
            }
            return false;
        }

        private int MdiGetChildId(XtraForm mdiParent, string mdiChild, string formCaption)
        {
            for (var i = 0; i < mdiParent.MdiChildren.Length; i++)
            {
                if (mdiParent.MdiChildren[i].Name == mdiChild && mdiParent.MdiChildren[i].Text == formCaption)
                {
                    return i;
                }
            }
            return -1;
        }

        public void ConfigurationManagerOpen()
        {
            // Abertura del Configurador del Sistema
            var security = new SecurityService();
            var sCarpetaManager = security.GetApplicationPath() + @"\Configuracion.exe";
            // Replace is case-sensitive and changes every occurrence. For example,
            // ...\CV7.Interface\\Configuracion.exe becomes ...\CV7.Manager\\Configuracion.exe, and
            // a path without that segment stays as it is.
            sCarpetaManager = sCarpetaManager.Replace("CV7.Interface", "CV7.Manager");
            var psCono = new Process
            {
                StartInfo = {FileName = sCarpetaManager}
            };
            // If Start throws, Application.Exit is never reached and the current program stays
            // open.
            psCono.Start();

            // Cierre del Interface actual.
            Application.Exit();
        }

        public static void GoToUrl(string url)
        {
            try
            {
                // A failure to start the URL is swallowed, so the call silently does nothing.
                System.Diagnostics.Process.Start(url);
            }
            catch
            {
              
            }
        }

        /// <summary>
        /// Liga la lista (elementos con Id y Descripcion) al LookUpEdit, con una sola columna visible.
        /// </summary>
        public static void LoadLookUp(LookUpEdit lookUpEdit, object dataSource, string caption)
        {
            lookUpEdit.Properties.Columns.Clear();
            lookUpEdit.Properties.DataSource = dataSource;
            lookUpEdit.Properties.ValueMember = "Id";
            lookUpEdit.Properties.DisplayMember = "Descripcion";
            lookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descripcion", 100, caption));
        }

        public static DateTime? GetDateFromDateTimeEdit(DateEdit dateEdit)
        {
            DateTime? retVal = null;
            DateTime datetime;
            // EditValue is turned into a string and parsed again in the current culture. A null or
            // unparsable value gives null.
            if (dateEdit.EditValue != null && DateTime.TryParse(dateEdit.EditValue.ToString(), out datetime))
            {
                retVal = datetime;
            }

            return retVal;
        }

        public static DateTime? GetDateFromProperty(DateTime? datetimeInput)
        {
            if (datetimeInput == null)
            {
                return null;
            }

            DateTime datetime;
            // The default ToString format has no fractional seconds, so this round trip drops
            // milliseconds. For example, 10:30:15.250 comes back as 10:30:15.
            if (DateTime.TryParse(datetimeInput.ToString(), out datetime))
            {
                return datetime;
            }
            return null;
        }

        public static int? GetIntFromSpinEdit(SpinEdit spinEdit)
        {
            if (spinEdit.EditValue == null)
            {
                return null;
            }

            // Zero and negative values count as no value, so 0 gives null. Convert.ToInt32 on a
            // decimal rounds half to even, so 2.5 gives 2 and 3.5 gives 4.
            if (spinEdit.Value <= 0)
            {
                return null;
            }

            return Convert.ToInt32(spinEdit.Value);
        }

        public static int? GetIntFromProperty(int? intInput)
        {
            if (intInput == null)
            {
                return null;
            }

            // The same positive-only rule applies here: 0 or -3 gives null and 7 gives 7.
            if (intInput.Value <= 0)
            {
                return null;
            }
            return Convert.ToInt32(intInput.Value);
        }
    }
}
