/*
 * Binds one patient's basic history record to the panel's editors and writes the editors back into
 * that same record. CtrlAntecedentesInit must run first. It stores the patient, fills the blood
 * type, smoking and drinking lookups from PacienteService, hands the patient to the hereditary,
 * gynecological and obstetric child controls, and calls LoadData. LoadData copies stored values
 * into the editors and has each child control load its own section. Save reverses the path: it
 * writes editor values into HistoriaBasica, asks each child control to collect its section, and
 * returns that record. The Leave handlers mark out-of-range neonatal scores on their editors, and
 * GlobalModifiedData is cleared after each load and save.
 */
using System;
using System.Windows.Forms;
using CV.Core;
using CV.Core.Entities;
using CV.Interface.Controls.Pacientes.Antecedentes;
using CV.Services;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;

namespace CV.Interface.Controls.Pacientes
{
    public partial class CtrlAntecedentes : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Public dirty flag for the host to read. The anesthesia toggle handler sets it to true,
        /// and Init, LoadData and Save all clear it, so it reports edits made since the last load
        /// or save.
        /// </summary>
        public bool GlobalModifiedData;
        /// <summary>
        /// Patient whose HistoriaBasica every load and save method reads and writes in place. It is
        /// null until CtrlAntecedentesInit runs, so LoadData, LoadPerinatales, GetAntPerinatales
        /// and Save must not be called before that.
        /// </summary>
        private Paciente _paciente;
        /// <summary>
        /// Help texts for the history sections, shown in memoEdit_Ayuda. Init starts the help pane
        /// with the hereditary text.
        /// </summary>
        private const string HelpHereditarios = "Causas de muerte, malformaciones congénitas, diabetes, cardiopatías, hipertensión arterial, infartos, ateroesclerosis, accidentes vasculares, neuropatías, tuberculosis, artropatías, hemopatías, sida, sífilis, hemopatías, neoplasias, consanguinidad, alcoholismo, toxicomanías.";
        private const string HelpPatologicos = "Enfermedades de la infancia y adolescencia, ateroesclerosis, accidentes vasculares, hipertensión arterial, fiebre reumática, cardiopatías, varices.";
        private const string HelpNoPatologicos = "Peso al nacer, anormalidades perinatales, desarrollo físico y mental, esquema básico de vacunación.";
        private const string HelpPerintales = "El término perinatal se emplea para referirse a todo aquello que es en materia de tiempo inmediatamente anterior o posterior al momento del nacimiento del bebé, es decir, desde la semana 28 de gestación aproximadamente hasta los primeros siete días después del parto.";
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer_Antecedentes;
        private DevExpress.XtraEditors.LookUpEdit lue_Alcoholismo;
        private DevExpress.XtraEditors.LookUpEdit lue_Tabaquismo;
        private DevExpress.XtraEditors.LookUpEdit lue_TipoDeSangre;
        private DevExpress.XtraEditors.GroupControl gc_Antecedentes;
        private DevExpress.XtraEditors.GroupControl gc_Antedecentes_Resumen;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Ant_Resumen;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Ayuda;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Hereditarios;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Patologicos;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Ant_NoPatologicos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Ant_Patologicos;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_NoPatologicos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Perinatales;
        private DevExpress.XtraEditors.GroupControl gc_Perinatales;
        private DevExpress.XtraLayout.LayoutControl layoutControl6;
        private CV.Interface.DxControls.SpinEditExt spinEdit_EdadGestacional;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.CalcEdit calcEdit_PesoAlNacer;
        private DevExpress.XtraEditors.CalcEdit calcEdit_Talla;
        private CV.Interface.DxControls.SpinEditExt spinEdit_Apgar;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Complicaciones;
        private CV.Interface.DxControls.SpinEditExt spinEdit_Silverman;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Anestesia;
        private CV.Interface.DxControls.SpinEditExt spinEdit_PerimetroAbdominal;
        private CV.Interface.DxControls.SpinEditExt spinEdit_PerimetroToracico;
        private CV.Interface.DxControls.SpinEditExt spinEdit_Capurro;
        private CV.Interface.DxControls.SpinEditExt spinEdit_Ballard;
        private CV.Interface.DxControls.SpinEditExt spinEdit_PerimetroCefalico;
        private System.Windows.Forms.TextBox textBox_RazonAnestesia;
        private DevExpress.XtraEditors.TimeEdit timeEdit_HoraNacimiento;
        private System.Windows.Forms.TextBox textBox_UbicacionParto;
        private CV.Interface.DxControls.SpinEditExt spinEdit_NoGestacion;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Nacimiento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observaciones;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraLayout.LayoutControl layoutControl7;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Hemorragias;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Cianosis;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ApneaNeonatal;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Ictericia;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Convulsiones;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider_Apgar;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider_Silverman;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider_Ballard;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider_Capurro;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Ginecologicos;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Obstetricos;
        private CV.Interface.Controls.Pacientes.Antecedentes.CtrlGinecologicos ctrlGinecologicos1;
        private CV.Interface.Controls.Pacientes.Antecedentes.CtrlObstetricos ctrlObstetricos1;
        private DevExpress.XtraLayout.LayoutControl layoutControl8;
        private CV.Interface.Controls.Pacientes.Antecedentes.CtrHeredoFamiliares ctrHeredoFamiliares1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        /// <summary>
        /// Keeps the anesthesia reason while the anesthesia box is unchecked, so rechecking the box
        /// restores what was typed instead of losing it.
        /// </summary>
        private string _anesteciaRazon = string.Empty;

        public CtrlAntecedentes()
        {
            // Sets up the designer controls only. No patient is bound and no lookup has data until
            // CtrlAntecedentesInit is called.
            InitializeComponent();
        }

        #region Inits
        public void CtrlAntecedentesInit(Paciente paciente)
        {
            // Stored first because LoadData, the perinatal methods and Save all reach the record
            // through this field.
            _paciente = paciente;

            // The lookups get their data sources before LoadData sets their EditValue, so stored
            // ids can resolve to display text. If a service returns no rows, that lookup stays
            // unbound and LoadData still assigns the raw id.
            AntecedentesLoadTipoDeSangre(paciente.HistoriaBasica.TipoDeSangreId);
            AntecedentesLoadAlcoholismo(_paciente.HistoriaBasica.AlcoholismoId);
            AntecedentesLoadTabaquismo(_paciente.HistoriaBasica.TabaquismoId);
            // The child controls receive this same patient object before LoadData asks them to
            // load their sections, so their init must come first.
            ctrHeredoFamiliares1.CtrlAntecedentesInit(_paciente);
            ctrlGinecologicos1.CtrlAntecedentesInit(_paciente);
            ctrlObstetricos1.CtrlAntecedentesInit(_paciente);
            LoadData();
            memoEdit_Ayuda.Text = HelpHereditarios;
            AntecedentesUpdateMemoEditResumen();
            // Cleared last so value assignments made while setting up the panel do not count as
            // user edits.
            GlobalModifiedData = false;
        }
        #endregion

        #region Save
        public HistoriaBasica Save()
        {
            #region "Antecedentes Patológicos y No Patológicos"
            // Each lookup id is written back only when it converts to zero or more. A negative
            // value leaves the stored id unchanged.
            if (Convert.ToInt32(lue_Alcoholismo.EditValue) >= 0)
                _paciente.HistoriaBasica.AlcoholismoId = Convert.ToInt32(lue_Alcoholismo.EditValue);
            if (Convert.ToInt32(lue_Tabaquismo.EditValue) >= 0)
                _paciente.HistoriaBasica.TabaquismoId = Convert.ToInt32(lue_Tabaquismo.EditValue);
            if (Convert.ToInt32(lue_TipoDeSangre.EditValue) >= 0)
                _paciente.HistoriaBasica.TipoDeSangreId = Convert.ToInt32(lue_TipoDeSangre.EditValue);
            // A null text leaves the stored history as it was, while an empty text still
            // overwrites it.
            if (memoEdit_Ant_Patologicos.Text != null)
                _paciente.HistoriaBasica.Patologicos = memoEdit_Ant_Patologicos.Text;
            if (memoEdit_Ant_NoPatologicos.Text != null)
                _paciente.HistoriaBasica.NoPatologicos = memoEdit_Ant_NoPatologicos.Text;            
            #endregion

            #region "Perinatales"
            // Perinatal editor values are copied into the patient's Perinatales object before the
            // child controls collect their own sections.
            GetAntPerinatales();
            #endregion

            #region "Heredo Familiares Heredo Colaterales"
            ctrHeredoFamiliares1.GetAntecedentes();
            #endregion

            #region "Ginecologicos"
            ctrlGinecologicos1.GetAntecedentes();
            #endregion

            #region "Obstetricos"
            ctrlObstetricos1.GetAntecedentes();
            #endregion

            GlobalModifiedData = false;
            // The returned object is the patient's own HistoriaBasica, updated in place by the
            // steps above.
            return _paciente.HistoriaBasica;
        }
        #endregion

        #region Load Data
        /// <summary>
        /// Copies the stored record into every editor, then has each child control reload its
        /// section. Calling it again reloads everything from the patient object, replacing any
        /// editor changes that Save has not written back.
        /// </summary>
        public void LoadData()
        {
            #region "Antecedentes Patológicos y No Patológicos"
            memoEdit_Ant_Patologicos.Text = _paciente.HistoriaBasica.Patologicos;
            memoEdit_Ant_NoPatologicos.Text = _paciente.HistoriaBasica.NoPatologicos;
            lue_TipoDeSangre.EditValue = _paciente.HistoriaBasica.TipoDeSangreId;
            lue_Tabaquismo.EditValue = _paciente.HistoriaBasica.TabaquismoId;
            lue_Alcoholismo.EditValue = _paciente.HistoriaBasica.AlcoholismoId;
            #endregion

            #region "Perinatales"
            LoadPerinatales();
            #endregion

            #region "Heredo Familiares Heredo Colaterales"
            ctrHeredoFamiliares1.LoadAntecedentes();
            #endregion

            #region "Ginecologicos"
            ctrlGinecologicos1.LoadAntecedentes();
            #endregion

            #region "Obstetricos"
            ctrlObstetricos1.LoadAntecedentes();
            #endregion

           // Cleared after all assignments because setting editor values can raise change
           // handlers, such as the anesthesia toggle, that mark the data as modified.
           GlobalModifiedData = false;
        }
        #endregion   

        #region "Perinatales"
        /// <summary>
        /// Copies every perinatal field into its editor. The anesthesia box is set before the
        /// reason text, so the reason loaded from the record is the one left in the box even if the
        /// toggle handler emptied it.
        /// </summary>
        public void LoadPerinatales()
        {
            var perinatales = _paciente.HistoriaBasica.Antecedentes.Perinatales;

            radioGroup_Nacimiento.EditValue = perinatales.Nacimiento;
            spinEdit_NoGestacion.EditValue = perinatales.NoGestacion;
            spinEdit_EdadGestacional.EditValue = perinatales.EdadGestacional;
            textBox_UbicacionParto.Text = perinatales.UbicacionParto;
            calcEdit_PesoAlNacer.EditValue = perinatales.PesoAlNacer;
            calcEdit_Talla.EditValue = perinatales.TallaAlNacer;
            spinEdit_PerimetroCefalico.EditValue = perinatales.PerimetroCefalico;
            spinEdit_PerimetroToracico.EditValue = perinatales.PerimetroToracico;
            spinEdit_PerimetroAbdominal.EditValue = perinatales.PerimetroAbdominal;
            spinEdit_Apgar.EditValue = perinatales.Apgar;
            spinEdit_Silverman.EditValue = perinatales.SilvermanAnderson;
            spinEdit_Ballard.EditValue = perinatales.Ballard;
            spinEdit_Capurro.EditValue = perinatales.Capurro;
            memoEdit_Complicaciones.Text = perinatales.Complicaciones;
            checkEdit_Anestesia.Checked = perinatales.Anestesia;
            textBox_RazonAnestesia.Text = perinatales.RazonAnestesia;
            
            DateTime dateValue;
            DateTime? oDateTime = null;
            // The birth time is round-tripped through its string form. When no time is stored, the
            // string is empty, the parse fails and the editor is given a null DateTime?, which
            // leaves it without a value.
            if (DateTime.TryParse(perinatales.HoraNacimiento.ToString(), out dateValue))
            {
                timeEdit_HoraNacimiento.EditValue = dateValue;
            }
            else
            {
                timeEdit_HoraNacimiento.EditValue = oDateTime;
            }
            checkEdit_ApneaNeonatal.EditValue = perinatales.ApneaNeonatal;
            checkEdit_Convulsiones.EditValue = perinatales.Convulsiones;
            checkEdit_Ictericia.EditValue = perinatales.Ictericia;
            checkEdit_Cianosis.EditValue = perinatales.Cianosis;
            checkEdit_Hemorragias.EditValue = perinatales.Hemorragias;
            memoEdit_Observaciones.Text = perinatales.Observaciones;
        }

        /// <summary>
        /// Writes the editors back into the same Perinatales object that LoadPerinatales read from.
        /// Most numeric editors map zero or negative values to null, so a blank field is stored as no
        /// value. For example, a gestation number of 2 is saved as 2, while 0 is saved as null.
        /// </summary>
        public void GetAntPerinatales()
        {
            var perinatales = _paciente.HistoriaBasica.Antecedentes.Perinatales;

            // A null radio selection is stored as null; otherwise the string form of the selected
            // value is kept.
            perinatales.Nacimiento = radioGroup_Nacimiento.EditValue == null ? null : radioGroup_Nacimiento.EditValue.ToString();
            perinatales.NoGestacion = spinEdit_NoGestacion.Value > 0 ? Convert.ToInt32(spinEdit_NoGestacion.Value) : (int?)null;
            perinatales.EdadGestacional = spinEdit_EdadGestacional.Value > 0 ? Convert.ToInt32(spinEdit_EdadGestacional.Value) : (int?)null;
            perinatales.UbicacionParto = textBox_UbicacionParto.Text;
            perinatales.PesoAlNacer = calcEdit_PesoAlNacer.Value > 0 ? Convert.ToDecimal(calcEdit_PesoAlNacer.Value) : (decimal?)null;
            perinatales.TallaAlNacer = calcEdit_Talla.Value > 0 ? Convert.ToDecimal(calcEdit_Talla.Value) : (decimal?)null;
            perinatales.PerimetroCefalico = spinEdit_PerimetroCefalico.Value > 0 ? Convert.ToDecimal(spinEdit_PerimetroCefalico.Value) : (decimal?)null;
            perinatales.PerimetroToracico = spinEdit_PerimetroToracico.Value > 0 ? Convert.ToDecimal(spinEdit_PerimetroToracico.Value) : (decimal?)null;
            perinatales.PerimetroAbdominal = spinEdit_PerimetroAbdominal.Value > 0 ? Convert.ToDecimal(spinEdit_PerimetroAbdominal.Value) : (decimal?)null;
            // Silverman, Ballard and Capurro are kept whenever their editor holds a value, so a
            // score of 0 or a negative Ballard score is stored. An Apgar of 0 is still dropped by
            // the greater-than-zero rule.
            perinatales.Apgar = spinEdit_Apgar.Value > 0 ? Convert.ToInt32(spinEdit_Apgar.Value) : (int?)null;
            perinatales.SilvermanAnderson = spinEdit_Silverman.EditValue != null ? Convert.ToInt32(spinEdit_Silverman.Value) : (int?)null;
            perinatales.Ballard = spinEdit_Ballard.EditValue != null ? Convert.ToInt32(spinEdit_Ballard.Value) : (int?)null;
            perinatales.Capurro = spinEdit_Capurro.EditValue != null ? Convert.ToInt32(spinEdit_Capurro.Value) : (int?)null;
            perinatales.Complicaciones = memoEdit_Complicaciones.Text;
            perinatales.Anestesia = Convert.ToBoolean(checkEdit_Anestesia.EditValue);
            perinatales.RazonAnestesia = textBox_RazonAnestesia.Text;
            DateTime dateValue;
            DateTime? oDateTime = null;
            // The time is kept only when the editor holds a value whose string form parses as a
            // DateTime. Anything else is stored as null.
            if (timeEdit_HoraNacimiento.EditValue != null)
            {
                if (DateTime.TryParse(timeEdit_HoraNacimiento.EditValue.ToString(), out dateValue))
                {
                    oDateTime = dateValue;
                }
            }
            perinatales.HoraNacimiento = oDateTime;
            // The symptom flags are read from Checked, while anesthesia above is read from
            // EditValue through Convert.ToBoolean, where a null EditValue gives false.
            perinatales.ApneaNeonatal = Convert.ToBoolean(checkEdit_ApneaNeonatal.Checked);
            perinatales.Convulsiones = Convert.ToBoolean(checkEdit_Convulsiones.Checked);
            perinatales.Ictericia = Convert.ToBoolean(checkEdit_Ictericia.Checked);
            perinatales.Cianosis = Convert.ToBoolean(checkEdit_Cianosis.Checked);
            perinatales.Hemorragias = Convert.ToBoolean(checkEdit_Hemorragias.Checked);
            perinatales.Observaciones = memoEdit_Observaciones.Text;
        }

        /// <summary>
        /// Ties the reason box to the anesthesia check. Unchecking stashes the typed reason in
        /// _anesteciaRazon, then empties and disables the box. Checking puts the stashed reason
        /// back, clears the stash and enables the box. Example: type a reason, uncheck, then check
        /// again, and the same reason reappears.
        /// </summary>
        private void CheckEditAnestesiaCheckedChanged(object sender, EventArgs e)
        {
            var enabled = true;

            if (!checkEdit_Anestesia.Checked)
            {
                enabled = false;
                _anesteciaRazon = textBox_RazonAnestesia.Text;                
                textBox_RazonAnestesia.Text = string.Empty;
            }
            else
            {
                textBox_RazonAnestesia.Text = _anesteciaRazon;
                _anesteciaRazon = string.Empty;
            }
            
            textBox_RazonAnestesia.Enabled = enabled;
            // Any toggle marks the panel modified, whether it shows or hides the reason.
            GlobalModifiedData = true;
        }

        /// <summary>
        /// Runs when focus leaves the Apgar editor. Old errors are cleared first so a corrected
        /// value loses its icon. An integer outside 1 to 10 gets a Critical error, so 0 or 11 is
        /// flagged and 7 is not.
        /// </summary>
        private void SpinEditApgarLeave(object sender, EventArgs e)
        {
            dxErrorProvider_Apgar.ClearErrors();
            var haveError = false;

            if (spinEdit_Apgar.EditValue != null)
            {
                int value;
                // The value is parsed from its string form, so a fractional entry such as 7.5
                // fails the integer parse and shows no error. A null value is also left unflagged.
                if (int.TryParse(spinEdit_Apgar.EditValue.ToString(), out value))
                {
                    if (value < 1 || value > 10)
                    {
                        haveError = true;
                    }
                }
            }

            if (haveError)
            {
                dxErrorProvider_Apgar.SetError(spinEdit_Apgar, "El examen de Apgar se basa en un puntaje total de 1 a 10",ErrorType.Critical);
            }                        
        }

        /// <summary>
        /// Maps the Silverman score to a single message. A value below 0 or above 10 gets a
        /// Critical range error. The bands 1 to 3, 4 to 6 and 7 to 10 get mild, moderate and severe
        /// breathing warnings, and 0 shows nothing.
        /// </summary>
        private void SpinEditSilvermanLeave(object sender, EventArgs e)
        {
            dxErrorProvider_Silverman.ClearErrors();
            var haveError = false;
            var errorText = string.Empty;
            // Critical is the default so the range error keeps it, and each band branch lowers it
            // to Warning.
            var errorType = ErrorType.Critical;

            if (spinEdit_Silverman.EditValue != null)
            {
                int value;
                if (int.TryParse(spinEdit_Silverman.EditValue.ToString(), out value))
                {
                    #region Validación Por Puntaje
                    if (value < 0 || value > 10)
                    {
                        haveError = true;
                        errorText = "El examen de Silverman se basa en un puntaje total de 1 a 10 puntos.";                        
                    }

                    // The four tests cover disjoint ranges, so at most one sets the text and type.
                    // For example, 5 passes only the 4 to 6 test and shows the moderate warning.
                    if (value >= 1 && value <= 3)
                    {
                        haveError = true;
                        errorText = "Dificultad respiratoria leve";
                        errorType = ErrorType.Warning;
                    }

                    if (value >= 4 && value <= 6)
                    {
                        haveError = true;
                        errorText = "Dificultad respiratoria moderada";
                        errorType = ErrorType.Warning;
                    }

                    if (value >= 7 && value <= 10)
                    {
                        haveError = true;
                        errorText = "Recién nacidos que nazcan con una puntación entre 7 y 10 puntos precisaran de algún tipo de soporte respiratorio";
                        errorType = ErrorType.Warning;
                    }
                    #endregion
                }
            }

            if (haveError)
            {
                dxErrorProvider_Silverman.SetError(spinEdit_Silverman, errorText, errorType);
            } 
        }

        /// <summary>
        /// Flags a Ballard maturity score outside -10 to 50 as Critical. Negative scores inside the
        /// range are valid, so -5 passes while 55 or -11 is flagged. As with Apgar, a fractional or
        /// null value is skipped.
        /// </summary>
        private void SpinEditBallardLeave(object sender, EventArgs e)
        {
            dxErrorProvider_Ballard.ClearErrors();
            var haveError = false;
            var errorText = string.Empty;
            var errorType = ErrorType.Critical;

            if (spinEdit_Ballard.EditValue != null)
            {
                int value;
                if (int.TryParse(spinEdit_Ballard.EditValue.ToString(), out value))
                {
                    #region Validación Por Evaluación Neuromuscular
                    if (value < -10 || value > 50)
                    {
                        haveError = true;
                        errorText = "El índice de madurez del Test Ballardse basa en un puntaje total de -10 a 50 puntos.";                        
                    }
                    #endregion
                }
            }

            if (haveError)
            {
                dxErrorProvider_Ballard.SetError(spinEdit_Ballard, errorText, errorType);
            } 
        }

        /// <summary>
        /// Follows the same pattern for Capurro with an accepted range of 0 to 94. A value of 95 or
        /// -1 gets a Critical error, while 0 and 94 do not.
        /// </summary>
        private void SpinEditCapurroLeave(object sender, EventArgs e)
        {
            dxErrorProvider_Capurro.ClearErrors();
            var haveError = false;
            var errorText = string.Empty;
            var errorType = ErrorType.Critical;

            if (spinEdit_Capurro.EditValue != null)
            {
                int value;
                if (int.TryParse(spinEdit_Capurro.EditValue.ToString(), out value))
                {
                    #region Validación Por Evaluación
                    if (value < 0 || value > 94)
                    {
                        haveError = true;
                        errorText = "El test de Capurro basa en un puntaje total de 0 a 94 puntos.";
                    }
                    #endregion
                }
            }

            if (haveError)
            {
                dxErrorProvider_Capurro.SetError(spinEdit_Capurro, errorText, errorType);
            } 
        }
       
        #endregion

        #region Antecedentes 
        /// <summary>
        /// Fills the blood type lookup from a new PacienteService and selects the given id. When
        /// the returned table has no rows, it returns before binding and leaves the editor without
        /// a data source.
        /// </summary>
        private void AntecedentesLoadTipoDeSangre(int tipoDeSangreId)
        {
            var pacienteService = new PacienteService();
            var dataSet = pacienteService.GetTipoDeSangreDropDown();

            // A DataTableCollection name lookup falls back to a case-insensitive match when there
            // is no exact one, so "Table" here and "TABLE" below reach the same single table.
            if (dataSet.Tables["Table"].Rows.Count <= 0) return;

            lue_TipoDeSangre.Properties.DataSource = dataSet.Tables["TABLE"];
            lue_TipoDeSangre.Properties.ValueMember = "TIPODESANGREID";
            lue_TipoDeSangre.Properties.DisplayMember = "TIPODESANGRE";

            // The id column is added but hidden, so the popup shows only the name while
            // ValueMember still ties each selection to its id.
            lue_TipoDeSangre.Properties.Columns.Add(new LookUpColumnInfo("TIPODESANGREID", 16, "TIPODESANGREID"));
            lue_TipoDeSangre.Properties.Columns.Add(new LookUpColumnInfo("TIPODESANGRE", 100, "TIPODESANGRE"));
            lue_TipoDeSangre.Properties.Columns["TIPODESANGREID"].Visible = false;

            lue_TipoDeSangre.EditValue = tipoDeSangreId;
            lue_TipoDeSangre.Properties.BestFit();
            lue_TipoDeSangre.Properties.PopupWidth = 180;
            lue_TipoDeSangre.Properties.SearchMode = SearchMode.AutoComplete;
            // Autocomplete searches column index 1, the visible name column, because the hidden id
            // column was added first at index 0.
            lue_TipoDeSangre.Properties.AutoSearchColumnIndex = 1;
        }

        /// <summary>
        /// Uses the same loading steps as the blood type lookup, for smoking habits, without the
        /// autocomplete search settings. An empty result again leaves the lookup unbound.
        /// </summary>
        private void AntecedentesLoadTabaquismo(int tabaquismoId)
        {
            var pacienteService = new PacienteService();
            var dataSet = pacienteService.GetTabaquismoDropDown();

            if (dataSet.Tables["Table"].Rows.Count <= 0) return;

            lue_Tabaquismo.Properties.DataSource = dataSet.Tables["TABLE"];
            lue_Tabaquismo.Properties.ValueMember = "TABAQUISMOID";
            lue_Tabaquismo.Properties.DisplayMember = "TABAQUISMO";

            lue_Tabaquismo.Properties.Columns.Add(new LookUpColumnInfo("TABAQUISMOID", 16, "TABAQUISMOID"));
            lue_Tabaquismo.Properties.Columns.Add(new LookUpColumnInfo("TABAQUISMO", 100, "TABAQUISMO"));
            lue_Tabaquismo.Properties.Columns["TABAQUISMOID"].Visible = false;
            
            lue_Tabaquismo.EditValue = tabaquismoId;
            lue_Tabaquismo.Properties.BestFit();
            lue_Tabaquismo.Properties.PopupWidth = 180;
        }        
        #endregion
    }
}
