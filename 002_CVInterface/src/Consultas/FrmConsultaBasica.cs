/*
 * Opens one consultation of a patient in a tabbed form and keeps its tab controls, its saving and
 * its printing in step. The constructor loads the consultation by id through ConsultaBasicaService
 * and hands the same object to each tab control's LoadControl. For users of type Invitado, tabs
 * the access check denies are hidden. Saving passes _consulta through four controls that each
 * return an updated copy, saves the other controls, then persists the consultation.
 * CheckModifiedData merges the controls' change flags with the form's own flag, and the print,
 * prescription and closing paths all rely on it.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Data.DataSets;
using CV.Interface.Controls.Consultas;
using CV.Interface.Pacientes;
using CV.Interface.Properties;
using CV.Interface.Reports;
using CV.Interface.Services;
using CV.Interface.Services.Receta;
using CV.Interface.Services.Reports.DevExpress;
using CV.Services;
using DevExpress.XtraReports.UI;

namespace CV.Interface.Consultas
{
    public partial class FrmConsultaBasica : DevExpress.XtraEditors.XtraForm
    {
        private Paciente _paciente;
        private Consulta _consulta;
        private Usuario _usuario;
        private readonly ConsultaBasicaService _consultaBasicaService;

        /// <summary>
        /// Form-level change flag. CheckModifiedData sets it to true whenever any tab control
        /// reports changes, and only a successful SaveConsulta clears it.
        /// </summary>
        private bool _globalModifiedData;

        /// <summary>
        /// InitializeComponent has to run before LoadForm, because LoadForm touches the designer's
        /// tab pages and ribbon button. The service must exist before LoadForm, which calls its
        /// Get.
        /// </summary>
        public FrmConsultaBasica(Usuario usuario, Paciente paciente, int consultaId)
        {
            InitializeComponent();
            BrandUi();

            _consultaBasicaService = new ConsultaBasicaService();
            LoadForm(usuario, paciente, consultaId);
        }

        #region Members

        private void LoadForm(Usuario usuario, Paciente paciente, int consultaId)
        {
            // Any failure while loading, including the ArgumentNullException from SetUser, is
            // shown as an error box and not rethrown, so the form still opens.
            try
            {
                // _paciente and then _usuario (through SetUser) must be set before
                // SetAccessByModule, which reads _paciente.MedicoId and _usuario.Id.
                _paciente = paciente;

                SetUser(usuario);
                SetAccessByModule(usuario.UsuarioTipo);

                _consulta = _consultaBasicaService.Get(consultaId);

                // Only a consultation with a positive Id fills the caption and the tab controls.
                // Otherwise every control is left as the designer built it.
                if (_consulta.Id > 0)
                {
                    Text = string.Format("Consulta No. {0} - {1}", _consulta.Id, _paciente.NombreApellido);

                    ctrl_Consulta_Interrogatorio1.LoadControl(_consulta);
                    ctrl_Consulta_Exploracion1.LoadControl(_consulta);
                    ctrl_Consulta_Evaluacion1.LoadControl(_consulta);
                    ctrl_Consulta_Parametros1.LoadControl(_consulta);
                    ctrlConsultaEstudiosLaboratorio.LoadControl(_consulta);
                    ctrlConsultaVacunas.LoadControl(_consulta);
                    ctrlConsultaLedger.LoadControl(_consulta);
                    ctrlConsultaFotografias.LoadControl(_consulta);
                    ctrl_Consulta_Enfermedad_Lista1.LoadControl(_consulta);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("Un error se ha producido al cargar la informacion de la Consulta del expediente de {0}.\n\n{1}", _paciente.NombreApellido, ex.Message), Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SetUser(Usuario usuario)
        {
            if (usuario == null)
                throw new ArgumentNullException("usuario");

            _usuario = usuario;
        }

        /// <summary>
        /// Only Invitado users are restricted. Because of the &amp;&amp; short-circuit,
        /// CheckAccessControl is never called for other user types. Each listed module is checked
        /// against the user id and the patient's doctor id. A denied module hides its tab. For
        /// example, a guest without ConsultasVacunas loses only the Vacunas tab.
        /// </summary>
        private void SetAccessByModule(UsuarioTipo userType)
        {
            var accessControlService = new AccessControlService();

            var permissionsToCheck = new List<AccessControlModule.AccessControlModulesEnum>()
            {
                AccessControlModule.AccessControlModulesEnum.ConsultasInterrogatorio,
                AccessControlModule.AccessControlModulesEnum.ConsultasExploracion,
                AccessControlModule.AccessControlModulesEnum.ConsultasDeteccion,
                AccessControlModule.AccessControlModulesEnum.CsultasParametros,
                AccessControlModule.AccessControlModulesEnum.ConsultasLaboratorio,
                AccessControlModule.AccessControlModulesEnum.ConsultasVacunas,
                AccessControlModule.AccessControlModulesEnum.ConsultasCargosPorConsulta,
                AccessControlModule.AccessControlModulesEnum.ConsultasImagenes,
                AccessControlModule.AccessControlModulesEnum.ConsultasEnfermedades,
            };

            foreach (AccessControlModule.AccessControlModulesEnum item in permissionsToCheck)
            {
                if (userType == UsuarioTipo.Invitado && !accessControlService.CheckAccessControl(item, this._usuario.Id, _paciente.MedicoId))
                {
                    switch (item)
                    {
                        case AccessControlModule.AccessControlModulesEnum.ConsultasInterrogatorio:
                            xtp_Interrogatorio.PageVisible = false;
                            break;

                        case AccessControlModule.AccessControlModulesEnum.ConsultasExploracion:
                            xtp_Exploracion.PageVisible = false;
                            break;

                        // The ConsultasDeteccion module controls the Evaluación tab, and denying
                        // it also disables the prescription button.
                        case AccessControlModule.AccessControlModulesEnum.ConsultasDeteccion:
                            xtp_Evaluacion.PageVisible = false;
                            barButtonItem_Receta.Enabled = false;
                            break;

                        case AccessControlModule.AccessControlModulesEnum.CsultasParametros:
                            xtp_Parametros.PageVisible = false;
                            break;

                        case AccessControlModule.AccessControlModulesEnum.ConsultasLaboratorio:
                            xtp_Estudios.PageVisible = false;
                            break;

                        case AccessControlModule.AccessControlModulesEnum.ConsultasVacunas:
                            xtp_Vacunas.PageVisible = false;
                            break;

                        case AccessControlModule.AccessControlModulesEnum.ConsultasCargosPorConsulta:
                            xtp_Cargos.PageVisible = false;
                            break;

                        case AccessControlModule.AccessControlModulesEnum.ConsultasImagenes:
                            xtp_Imagenes.PageVisible = false;
                            break;

                        case AccessControlModule.AccessControlModulesEnum.ConsultasEnfermedades:
                            xtra_Enfermedades.PageVisible = false;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The order matters. The interrogation, exploration, evaluation and parameter controls
        /// each take and return the consultation, so later steps see the earlier edits. The
        /// laboratory, vaccine, ledger and photo controls save on their own, and the consultation
        /// itself is persisted last. An exception skips the remaining steps, shows an error and
        /// returns false. Nothing here undoes the steps that already ran.
        /// </summary>
        private bool SaveConsulta(bool showDialogBox)
        {
            bool result;

            try
            {
                _consulta = ctrl_Consulta_Interrogatorio1.SaveInterrogatorio(_consulta);
                _consulta = ctrl_Consulta_Exploracion1.SaveExploracion(_consulta);
                _consulta = ctrl_Consulta_Evaluacion1.SaveEvaluacion(_consulta);
                _consulta = ctrl_Consulta_Parametros1.SaveParametros(_consulta);
                ctrlConsultaEstudiosLaboratorio.SaveLaboratorio();
                ctrlConsultaVacunas.Save();
                ctrlConsultaLedger.Save();
                ctrlConsultaFotografias.Save(_consulta);
                _consultaBasicaService.Save(_consulta);

                result = true;
                // Only the form-level flag is cleared here. The controls' own flags are read again
                // by CheckModifiedData and are not touched by this method.
                _globalModifiedData = false;

                if (showDialogBox)
                {
                    MessageBox.Show(String.Format("La Consulta del expediente de {0}, ha sido guardada exitosamente.", _paciente.NombreApellido), Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // On success the form's DialogResult is set to OK, which a caller that showed the
                // form modally can read.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Un error se ha producido al guardar la Consulta del expediente de {0}.\n\n{1}", _paciente.NombreApellido, ex.Message), Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Error);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Returns true if any of the eight tab controls or the form flag reports changes. The
        /// result is written back to _globalModifiedData, so once one control reports a change,
        /// later calls keep returning true until a save clears the flag. For example, if only the
        /// vaccines tab changed, this returns true and sets the form flag.
        /// </summary>
        private bool CheckModifiedData()
        {
            bool result = false;

            if (ctrl_Consulta_Interrogatorio1.global_modifiedData)
            {
                result = true;
            }

            if (ctrl_Consulta_Exploracion1.GlobalModifiedData)
            {
                result = true;
            }

            if (ctrl_Consulta_Evaluacion1.GlobalModifiedData)
            {
                result = true;
            }

            if (ctrlConsultaEstudiosLaboratorio.GlobalModifiedData)
            {
                result = true;
            }

            if (ctrl_Consulta_Parametros1.global_modifiedData)
            {
                result = true;
            }

            if (ctrlConsultaVacunas.GlobalModifiedData)
            {
                result = true;
            }

            if (ctrlConsultaLedger.GlobalModifiedData)
            {
                result = true;
            }


            if (ctrlConsultaFotografias.GlobalModifiedData)
            {
                result = true;
            }

            if (_globalModifiedData)
            {
                result = true;
            }

            _globalModifiedData = result;

            return result;
        }
        #endregion

        #region BrandingService
        private void BrandUi()
        {
            Icon = BrandingService.Icon;
        }
        #endregion

        #region Handlers

        /// <summary>
        /// After a successful save, the form that owns this form's Parent is searched for an MDI
        /// child named "FrmPacientes", and that form's consultation list is reloaded for this
        /// patient. A form without a Parent skips the refresh.
        /// </summary>
        private void BarButtonItemSaveItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var isSuccess = SaveConsulta(true);

            if (!isSuccess)
            {
                return;
            }

            if (this.Parent == null)
            {
                return;
            }

            var form = this.Parent.FindForm();

            if (form != null)
            {
                var childForms = form.MdiChildren;

                foreach (var childForm in childForms)
                {
                    if (childForm.Name == "FrmPacientes")
                    {
                        var frmPacientes = (FrmPacientes)childForm;
                        frmPacientes.ctrl_Consultas1.LoadConsultasList(_paciente.Id);
                    }
                }
            }
        }

        private void BarButtonItem1ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A silent save runs first. Because it clears the form flag, the following check only
        /// reports changes that the tab controls still flag, or that remain after a failed save. If
        /// changes remain, the user must confirm. Yes saves again with a message and prints, and No
        /// aborts the print.
        /// </summary>
        private void BarButtonItemPrintSummaryItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bool printConsulta = false;

            SaveConsulta(false);

            if (CheckModifiedData())
            {
                DialogResult result = MessageBox.Show("La Consulta ha sido modificada. Los cambios deben de ser guardados antes de desplegar la receta. ¿Desea continuar?", Resources.MensajeDelSistema, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    SaveConsulta(true);
                    printConsulta = true;
                }
            }
            else
            {
                printConsulta = true;
            }

            if (!printConsulta)
            {
                return;
            }

            var pacienteId = _paciente.Id;
            var report = new ConsultaSummary(1);

            var provider = new DevExpressReportProvider();

            // The patient, clinical history, consultation and doctor data are fetched separately
            // and merged into the patient dataset, so the report binds to one source holding all
            // of them.
            var pacientes = provider.ReportePacientes(pacienteId, _usuario.Id);
            var historia = provider.ReporteHistoriaClinica(pacienteId);
            var consulta = provider.GetConsulta(_consulta.Id);
            var medico = provider.GetMedico(_paciente.MedicoId);

            pacientes.Merge(historia);
            pacientes.Merge(consulta);
            pacientes.Merge(medico);

            // AcceptChanges marks the merged rows as unchanged before the dataset is bound to the
            // report.
            pacientes.AcceptChanges();

            report.DataSource = pacientes;
            report.ShowPreviewDialog();
        }

        /// <summary>
        /// Uses the same save-then-confirm gate as the summary print, then opens the prescription
        /// with the current consultation and user.
        /// </summary>
        private void BarButtonItemRecetaItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bool printReceta = false;

            SaveConsulta(false);

            if (CheckModifiedData())
            {
                DialogResult result = MessageBox.Show("La Consulta ha sido modificada. Los cambios deben de ser guardados antes de desplegar la receta. ¿Desea continuar?", Resources.MensajeDelSistema, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    SaveConsulta(true);
                    printReceta = true;
                }
            }
            else
            {
                printReceta = true;
            }

            if (!printReceta)
            {
                return;
            }

            var recetaManager = new RecetaManager(_consulta, _usuario);
            recetaManager.Open();
        }

        /// <summary>
        /// With no changes reported, the close goes ahead without a prompt. Cancel keeps the form
        /// open, and No closes it without saving.
        /// </summary>
        private void FrmConsultaBasicaClosing(object sender, CancelEventArgs e)
        {
            var frmPacientesWithChange = CheckModifiedData();

            if (!frmPacientesWithChange)
            {
                return;
            }

            var message = String.Format("Desea guardar las modificaciones realizadas a la Consulta No. {0} del expediente del paciente {1} antes de cerrar la ventana?", _consulta.Id, _paciente.NombreApellido);

            var result = MessageBox.Show(message, Resources.MensajeDelSistema, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
            }

            // Yes cancels this close first. The form is saved only if the consultation has a
            // nonzero Id, and only a successful save calls Close again. That second close runs
            // this handler once more and prompts again if CheckModifiedData still reports changes.
            if (result == DialogResult.Yes)
            {
                e.Cancel = true;

                if (_consulta.Id != 0)
                {
                    if (SaveConsulta(true))
                    {
                        Close();
                    }
                }
            }
        }

        #endregion
    }
}
