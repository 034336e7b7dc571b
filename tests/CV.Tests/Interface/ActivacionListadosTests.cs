/*
 * Drives two forms through their controls by name: the activation wizard and the list editor. Each
 * test builds the form, shows it and pumps the message loop so it can load. It then sets control
 * values and presses buttons with PerformClick, and afterwards reads the stored state back through
 * services outside the form. Find looks up a control under a parent and requires exactly one
 * match. Pump keeps the message loop running so that handlers, timers and posted calls run between
 * the steps.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CV.Core.Enums;
using CV.Data;
using CV.Data.DataProvider;
using CV.Interface;
using CV.Interface.Services.Activacion;
using CV.Services;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using Xunit;

namespace CV.Tests.Interface
{
    /// <summary>
    /// Activar (Wizards.FrmActivacion as MainForm opens it) and Administrar Listados
    /// (FrmEditarListado).
    /// </summary>
    [Collection("Database")]
    public class ActivacionListadosTests
    {
        /// <summary>
        /// The licence server refuses the key the user types: the wizard shows the program's message,
        /// does not reach its last page and the program stays in its free licence.
        /// </summary>
        [Fact]
        public void ActivatingWithATypedKeyIsRefusedAndTheFreeLicenceStays()
        {
            HiloUi.Run(() =>
            {
                // The stored key is read before the wizard runs, so the end of the test can show
                // that a refused activation left it unchanged.
                var llaveGuardada = new CvSecurity().GetLicenseKey();

                using (var wizard = new CV.Interface.Wizards.FrmActivacion(CV.Interface.Wizards.FrmActivacion.ActionWhenFinishEnum.GoToLogin))
                {
                    wizard.Show();
                    Pump(200);
                    var wc = Find<WizardControl>(wizard, "wc_Activacion");
                    // The Next button is found among the wizard's buttons by its text; leaving the
                    // first page must land on the activation page.
                    wc.Controls.OfType<WizardButton>().Single(b => b.Text == "Siguiente >").PerformClick();
                    Assert.Equal("wp_Activacion", wc.SelectedPage.Name);

                    Find<TextEdit>(wizard, "txt_ClaveDeActivacion").Text = "ABCD-1234-EFGH-5678";
                    Find<SimpleButton>(wizard, "btnActivar").PerformClick();
                    var warning = Find<MemoEdit>(wizard, "memoEdit_Warning");
                    var watch = Stopwatch.StartNew();
                    // The answer to the activation can come later, so the loop pumps in 100 ms
                    // steps until the warning box is visible or 10 seconds pass; on a timeout the
                    // text check below fails.
                    do Pump(100); while (!warning.Visible && watch.ElapsedMilliseconds < 10000);

                    Assert.StartsWith("La licencia ABCD-1234-EFGH-5678 no pudo ser activada.", warning.Text);
                    Assert.Equal("wp_Activacion", wc.SelectedPage.Name);
                    Assert.False(wizard.ActivatedSuccessfully);
                    wizard.Close();
                    // A wizard closed without a successful activation must not report OK to
                    // whoever opened it.
                    Assert.NotEqual(DialogResult.OK, wizard.DialogResult);
                }

                // Once the wizard is gone, the key, the validity and the licence name read back
                // from storage all show the free licence.
                Assert.Equal(llaveGuardada, new CvSecurity().GetLicenseKey());
                Assert.False(new ActivacionDataProvider().IsValid());
                Assert.Equal("Básica", new ActivacionUiService().GetLicenseName());
            });
        }

        /// <summary>
        /// A city added and then renamed in Administrar Listados is listed there and in the list the
        /// other forms read.
        /// </summary>
        [Fact]
        public void ACityAddedAndRenamedInTheListsIsListed()
        {
            HiloUi.Run(() =>
            {
                // TickCount % 100000 keeps the last five digits: 1234567 ms gives "Ciudad34567",
                // so a run is unlikely to meet a city left by an earlier run on the shared
                // database.
                var ciudad = "Ciudad" + Environment.TickCount % 100000;

                using (var frm = new FrmEditarListado())
                {
                    frm.Show();
                    Pump(200);
                    var listados = Find<LookUpEdit>(frm, "lkp_Listado");
                    listados.EditValue = (int)Listado.Ciudad;
                    Assert.Equal("Ciudades", listados.Text);

                    Find<TextEdit>(frm, "txt_Descripcion").Text = ciudad;
                    Find<SimpleButton>(frm, "btn_Agregar").PerformClick();
                    // The box starts empty for the next entry.
                    Assert.Equal(string.Empty, Find<TextEdit>(frm, "txt_Descripcion").Text);
                    var elementos = Find<ListBoxControl>(frm, "lst_Elementos");
                    // Single fails the test if the new city is missing or listed twice; its index
                    // is needed to select it for the rename.
                    var i = Enumerable.Range(0, elementos.Items.Count).Single(n => elementos.GetItemText(n) == ciudad);

                    // The test expects Guardar to rename the selected entry rather than add one;
                    // the final check requires the old name to be gone.
                    elementos.SelectedIndex = i;
                    Find<TextEdit>(frm, "txt_Descripcion").Text = ciudad + " Norte";
                    Find<SimpleButton>(frm, "btn_Guardar").PerformClick();
                    Assert.Contains(ciudad + " Norte", Enumerable.Range(0, elementos.Items.Count).Select(n => elementos.GetItemText(n)));

                    frm.Close();
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                }

                // The list is read again through the service, taking DESCRIPCION from the table
                // named TABLE.
                var lista = new ListadoService().GetListado(Listado.Ciudad).Tables["TABLE"].Rows.Cast<DataRow>().Select(r => r["DESCRIPCION"].ToString()).ToList();
                Assert.Contains(ciudad + " Norte", lista);
                Assert.DoesNotContain(ciudad, lista);
            });
        }

        /// <summary>
        /// Searches nested containers too; Single throws when the name matches no control or
        /// several, and the cast throws when the control is of another type.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static void Pump(int milliseconds)
        {
            // DoEvents handles pending messages and the 20 ms sleep keeps the loop from spinning,
            // so the call lasts at least the given time.
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
