/*
 * Estilo de vida tab of the patient chart: exercise, sleep, food, work and free time, tobacco,
 * alcohol and drug habits kept in the patient's HistoriaBasica, and the list of drugs the patient
 * uses (HistoriaBasica.Drugs). The drug name and category lists offer the names already used in the
 * charts this user can reach (DrugService). Removing a drug marks it deleted in the list, so the
 * patient save that follows writes the deletion.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Interface.Classes;
using CV.Services;
using DevExpress.XtraEditors;

namespace CV.Interface.Controls.Pacientes
{
    public partial class CtrlLifeStyle : XtraUserControl
    {
        /// <summary>
        /// Set by any edit; cleared after each load and save. FrmPacientes reads it on closing.
        /// </summary>
        public bool GlobalModifiedData;
        /// <summary>
        /// Patient whose HistoriaBasica is read by LoadData and written by Save; it stays null
        /// until CtrlLifeStyleInit runs, so LoadData, Save and both drug buttons need that call
        /// first.
        /// </summary>
        private Paciente _paciente;
        /// <summary>
        /// Only its Id is used, to fetch the drug name and category suggestions.
        /// </summary>
        private Usuario _usuario;
        private readonly DrugService _drugService;
        /// <summary>
        /// Rows shown in the drugs grid; INDICE is the drug's position in HistoriaBasica.Drugs.
        /// </summary>
        private readonly DataTable _drugsTable;
        /// <summary>
        /// True while LoadData fills the editors, so EditorEditValueChanged ignores the value
        /// changes that filling causes.
        /// </summary>
        private bool _loading;

        public CtrlLifeStyle()
        {
            InitializeComponent();
            _drugService = new DrugService();
            // The table is built once here; LoadDrugs clears and refills the same instance rather
            // than creating a new one each time.
            _drugsTable = new DataTable("DRUGS");
            _drugsTable.Columns.Add("INDICE", typeof(int));
            _drugsTable.Columns.Add("DROGA", typeof(string));
            _drugsTable.Columns.Add("CATEGORIA", typeof(string));
            _drugsTable.Columns.Add("INICIO", typeof(string));
            _drugsTable.Columns.Add("FIN", typeof(string));
            _drugsTable.Columns.Add("OBSERVACIONES", typeof(string));
        }

        #region Inits
        /// <summary>
        /// Stores the user and patient before loading, because LoadDrugLists reads the user's Id
        /// and LoadData reads the patient's HistoriaBasica.
        /// </summary>
        public void CtrlLifeStyleInit(Usuario usuario, Paciente paciente)
        {
            _usuario = usuario;
            _paciente = paciente;
            LoadDrugLists();
            LoadData();
        }

        /// <summary>
        /// Offers the drug names and categories already recorded in the charts of this user's
        /// médicos; a new name can still be typed.
        /// </summary>
        private void LoadDrugLists()
        {
            FillCombo(comboBoxEdit_DrugName, _drugService.GetUsedDrugNamesByUserId(_usuario.Id), "NAME");
            FillCombo(comboBoxEdit_DrugCategory, _drugService.GetUsedDrugCategoriesByUserId(_usuario.Id), "CATEGORY");
        }

        /// <summary>
        /// Replaces the combo's items with the non-empty values of one column of the first table; a
        /// null DataSet or one with no tables leaves the combo empty.
        /// </summary>
        private static void FillCombo(ComboBoxEdit combo, DataSet dataSet, string column)
        {
            var items = combo.Properties.Items;
            // BeginUpdate is paired with EndUpdate in the finally block, so the early return for a
            // missing table still ends the update.
            items.BeginUpdate();
            try
            {
                items.Clear();
                if (dataSet == null || dataSet.Tables.Count == 0) return;
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    // Values are turned into text, and empty ones are skipped so the list offers
                    // no blank entry.
                    var value = row[column].ToString();
                    if (value != string.Empty)
                        items.Add(value);
                }
            }
            finally
            {
                items.EndUpdate();
            }
        }
        #endregion

        #region Load Data
        /// <summary>
        /// Copies every HistoriaBasica field into its editor and rebuilds the drugs grid, then
        /// marks the tab as unchanged.
        /// </summary>
        public void LoadData()
        {
            // The flag is cleared in finally, so an exception while filling does not leave later
            // edits ignored.
            _loading = true;
            try
            {
                var historia = _paciente.HistoriaBasica;

                checkEdit_Excercise.Checked = historia.Excercise;
                checkEdit_PracticaDeporte.Checked = historia.PracticaDeporte;
                checkEdit_SleepsAtDayTime.Checked = historia.SleepsAtDayTime;
                checkEdit_EatsBreakfast.Checked = historia.EatsBreakfast;
                checkEdit_Coffee.Checked = historia.Coffee;
                checkEdit_SoftDrinks.Checked = historia.SoftDrinks;
                checkEdit_Diet.Checked = historia.Diet;
                checkEdit_AutonomiaDeTrabajo.Checked = historia.AutonomiaDeTrabajo;
                checkEdit_Smokes.Checked = historia.Smokes;
                checkEdit_ExSmoker.Checked = historia.ExSmoker;
                checkEdit_PassiveSmoker.Checked = historia.PassiveSmoker;
                checkEdit_DrinksAlcohol.Checked = historia.DrinksAlcohol;
                checkEdit_ExAlcoholic.Checked = historia.ExAlcoholic;
                checkEdit_DrugHabits.Checked = historia.DrugHabits;
                checkEdit_ExDrugAddict.Checked = historia.ExDrugAddict;
                checkEdit_IvDrugUser.Checked = historia.IvDrugUser;
                // Each numeric field goes through Functions.GetIntFromProperty before it is given
                // to the spin editor.
                spinEdit_ExcerciseMinutesPerDay.EditValue = Functions.GetIntFromProperty(historia.ExcerciseMinutesPerDay);
                spinEdit_HoursOfSleep.EditValue = Functions.GetIntFromProperty(historia.HoursOfSleep);
                spinEdit_MealsPerDay.EditValue = Functions.GetIntFromProperty(historia.MealsPerDay);
                spinEdit_CoffeeCupsPerDay.EditValue = Functions.GetIntFromProperty(historia.CoffeeCupsPerDay);
                spinEdit_CigarretesADay.EditValue = Functions.GetIntFromProperty(historia.CigarretesADay);
                spinEdit_AgeStartedToSmoke.EditValue = Functions.GetIntFromProperty(historia.AgeStartedToSmoke);
                spinEdit_AgeQuitToSmoke.EditValue = Functions.GetIntFromProperty(historia.AgeQuitToSmoke);
                spinEdit_AgeStartedToDrink.EditValue = Functions.GetIntFromProperty(historia.AgeStartedToDrink);
                spinEdit_AgeQuitToDrink.EditValue = Functions.GetIntFromProperty(historia.AgeQuitToDrink);
                spinEdit_BeersPerDay.EditValue = Functions.GetIntFromProperty(historia.BeersPerDay);
                spinEdit_WinePerday.EditValue = Functions.GetIntFromProperty(historia.WinePerday);
                spinEdit_LiquorPerDay.EditValue = Functions.GetIntFromProperty(historia.LiquorPerDay);
                spinEdit_AgeStartedDrugs.EditValue = Functions.GetIntFromProperty(historia.AgeStartedDrugs);
                spinEdit_AgeQuitDrugs.EditValue = Functions.GetIntFromProperty(historia.AgeQuitDrugs);
                textEdit_DeporteQuePractica.Text = historia.DeporteQuePractica;
                textEdit_FrecuenciaDeporte.Text = historia.FrecuenciaDeporte;
                textEdit_TurnosTrabajo.Text = historia.TurnosTrabajo;
                memoEdit_DietInfo.Text = historia.DietInfo;
                memoEdit_ActividadesDiaLibre.Text = historia.ActividadesDiaLibre;
                memoEdit_SituacionesPersonales.Text = historia.SituacionesPersonales;

                // The drugs grid is rebuilt inside the loading block, together with the editors.
                LoadDrugs();
            }
            finally
            {
                _loading = false;
            }
            // This is reached only when loading succeeds, and it runs after the flag is cleared;
            // if loading throws, the modified flag keeps its earlier value.
            GlobalModifiedData = false;
        }

        /// <summary>
        /// Rebuilds the grid rows from HistoriaBasica.Drugs and skips drugs marked deleted.
        /// </summary>
        private void LoadDrugs()
        {
            _drugsTable.Rows.Clear();
            var drugs = _paciente.HistoriaBasica.Drugs;
            // The loop index counts every drug, deleted ones included, so INDICE points at the
            // right list item. For example, with [A, B deleted, C] the grid shows A with INDICE 0
            // and C with INDICE 2.
            for (var i = 0; i < drugs.Count; i++)
            {
                var drug = drugs[i];
                if (drug.IsDeleted != 0) continue;
                // A start or end date that Functions.IsDefaultDate matches is shown as an empty
                // cell instead of a date.
                _drugsTable.Rows.Add(i, drug.Name, drug.Category,
                    Functions.IsDefaultDate(drug.StartDate) ? string.Empty : drug.StartDate.ToShortDateString(),
                    Functions.IsDefaultDate(drug.EndDate) ? string.Empty : drug.EndDate.ToShortDateString(),
                    drug.Observaciones);
            }

            // The same table is assigned again after each rebuild, so the grid shows the current
            // rows.
            gridControl_Drugs.DataSource = _drugsTable;
            // The INDICE column is hidden only if the grid has created it, which avoids a null
            // reference.
            if (gridView_Drugs.Columns["INDICE"] != null)
                gridView_Drugs.Columns["INDICE"].Visible = false;
        }
        #endregion

        #region Save
        /// <summary>
        /// Writes the editors into the patient's HistoriaBasica; its Drugs list was already updated
        /// by the add and remove buttons. FrmPacientes then saves the whole patient once.
        /// </summary>
        public HistoriaBasica Save()
        {
            // This is the same object the patient holds, so the writes below change the patient
            // directly, and the same instance is returned.
            var historia = _paciente.HistoriaBasica;

            historia.Excercise = checkEdit_Excercise.Checked;
            historia.PracticaDeporte = checkEdit_PracticaDeporte.Checked;
            historia.SleepsAtDayTime = checkEdit_SleepsAtDayTime.Checked;
            historia.EatsBreakfast = checkEdit_EatsBreakfast.Checked;
            historia.Coffee = checkEdit_Coffee.Checked;
            historia.SoftDrinks = checkEdit_SoftDrinks.Checked;
            historia.Diet = checkEdit_Diet.Checked;
            historia.AutonomiaDeTrabajo = checkEdit_AutonomiaDeTrabajo.Checked;
            historia.Smokes = checkEdit_Smokes.Checked;
            historia.ExSmoker = checkEdit_ExSmoker.Checked;
            historia.PassiveSmoker = checkEdit_PassiveSmoker.Checked;
            historia.DrinksAlcohol = checkEdit_DrinksAlcohol.Checked;
            historia.ExAlcoholic = checkEdit_ExAlcoholic.Checked;
            historia.DrugHabits = checkEdit_DrugHabits.Checked;
            historia.ExDrugAddict = checkEdit_ExDrugAddict.Checked;
            historia.IvDrugUser = checkEdit_IvDrugUser.Checked;
            // An empty spin editor yields null, which is stored as 0, so a blank field and an
            // explicit 0 are saved the same way.
            historia.ExcerciseMinutesPerDay = Functions.GetIntFromSpinEdit(spinEdit_ExcerciseMinutesPerDay) ?? 0;
            historia.HoursOfSleep = Functions.GetIntFromSpinEdit(spinEdit_HoursOfSleep) ?? 0;
            historia.MealsPerDay = Functions.GetIntFromSpinEdit(spinEdit_MealsPerDay) ?? 0;
            historia.CoffeeCupsPerDay = Functions.GetIntFromSpinEdit(spinEdit_CoffeeCupsPerDay) ?? 0;
            historia.CigarretesADay = Functions.GetIntFromSpinEdit(spinEdit_CigarretesADay) ?? 0;
            historia.AgeStartedToSmoke = Functions.GetIntFromSpinEdit(spinEdit_AgeStartedToSmoke) ?? 0;
            historia.AgeQuitToSmoke = Functions.GetIntFromSpinEdit(spinEdit_AgeQuitToSmoke) ?? 0;
            historia.AgeStartedToDrink = Functions.GetIntFromSpinEdit(spinEdit_AgeStartedToDrink) ?? 0;
            historia.AgeQuitToDrink = Functions.GetIntFromSpinEdit(spinEdit_AgeQuitToDrink) ?? 0;
            historia.BeersPerDay = Functions.GetIntFromSpinEdit(spinEdit_BeersPerDay) ?? 0;
            historia.WinePerday = Functions.GetIntFromSpinEdit(spinEdit_WinePerday) ?? 0;
            historia.LiquorPerDay = Functions.GetIntFromSpinEdit(spinEdit_LiquorPerDay) ?? 0;
            historia.AgeStartedDrugs = Functions.GetIntFromSpinEdit(spinEdit_AgeStartedDrugs) ?? 0;
            historia.AgeQuitDrugs = Functions.GetIntFromSpinEdit(spinEdit_AgeQuitDrugs) ?? 0;
            historia.DeporteQuePractica = textEdit_DeporteQuePractica.Text;
            historia.FrecuenciaDeporte = textEdit_FrecuenciaDeporte.Text;
            historia.TurnosTrabajo = textEdit_TurnosTrabajo.Text;
            historia.DietInfo = memoEdit_DietInfo.Text;
            historia.ActividadesDiaLibre = memoEdit_ActividadesDiaLibre.Text;
            historia.SituacionesPersonales = memoEdit_SituacionesPersonales.Text;

            // Marks the tab as clean after copying, even though the data has not been persisted
            // yet.
            GlobalModifiedData = false;
            return historia;
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Records a user edit; while LoadData is filling the editors, the flag stays unchanged.
        /// </summary>
        private void EditorEditValueChanged(object sender, EventArgs e)
        {
            if (_loading) return;
            GlobalModifiedData = true;
        }

        /// <summary>
        /// Builds a Drug from the entry fields, appends it to the patient's list, clears the fields
        /// and refreshes the grid. Nothing is stored until the patient is saved.
        /// </summary>
        private void BtnAgregarDrogaClick(object sender, EventArgs e)
        {
            // The name is trimmed, so a name of only spaces counts as empty and is rejected with a
            // warning.
            var name = (comboBoxEdit_DrugName.Text ?? string.Empty).Trim();
            if (name == string.Empty)
            {
                XtraMessageBox.Show("Escriba el nombre de la droga.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The category may be empty. An empty date editor yields null, so the date is parsed
            // from Functions.DefaultDate instead, and LoadDrugs checks for default dates to show a
            // blank cell.
            var drug = new Drug
            {
                PacienteId = _paciente.Id,
                Name = name,
                Category = (comboBoxEdit_DrugCategory.Text ?? string.Empty).Trim(),
                OtherNames = textEdit_DrugOtherNames.Text,
                Toxiticy = textEdit_DrugToxicity.Text,
                Dependence = textEdit_DrugDependence.Text,
                StartDate = Functions.GetDateFromDateTimeEdit(dateEdit_DrugStartDate) ?? DateTime.Parse(Functions.DefaultDate),
                EndDate = Functions.GetDateFromDateTimeEdit(dateEdit_DrugEndDate) ?? DateTime.Parse(Functions.DefaultDate),
                Observaciones = textEdit_DrugObservaciones.Text
            };
            // The new drug goes at the end of the list, so its INDICE after the rebuild is
            // Drugs.Count - 1.
            _paciente.HistoriaBasica.Drugs.Add(drug);

            // The entry fields are cleared so the next drug starts from blank inputs.
            comboBoxEdit_DrugName.Text = string.Empty;
            comboBoxEdit_DrugCategory.Text = string.Empty;
            textEdit_DrugOtherNames.Text = string.Empty;
            textEdit_DrugToxicity.Text = string.Empty;
            textEdit_DrugDependence.Text = string.Empty;
            dateEdit_DrugStartDate.EditValue = null;
            dateEdit_DrugEndDate.EditValue = null;
            textEdit_DrugObservaciones.Text = string.Empty;

            LoadDrugs();
            // The modified flag is set directly because appending to the Drugs list changes no
            // bound editor.
            GlobalModifiedData = true;
        }

        /// <summary>
        /// Removes the focused drug from the list, or marks it deleted, then rebuilds the grid.
        /// </summary>
        private void BtnEliminarDrogaClick(object sender, EventArgs e)
        {
            // GetDataRow returns null when no row is focused, and then there is nothing to remove.
            var row = gridView_Drugs.GetDataRow(gridView_Drugs.FocusedRowHandle);
            if (row == null) return;

            // INDICE maps the grid row back to its position in HistoriaBasica.Drugs.
            var indice = Convert.ToInt32(row["INDICE"]);
            var drugs = _paciente.HistoriaBasica.Drugs;
            var drug = drugs[indice];
            // A drug never saved is just dropped; a stored one is marked deleted and written by
            // the next save.
            if (drug.Id == 0)
                drugs.RemoveAt(indice);
            else
                drug.IsDeleted = 1;

            // The rebuild is needed after RemoveAt: later items shift down by one. For example,
            // removing index 1 from [A, B, C] moves C to index 1, and a stale INDICE of 2 would
            // point past the end of the list.
            LoadDrugs();
            // The modified flag is set directly because the change is made to the list, not
            // through an editor.
            GlobalModifiedData = true;
        }
        #endregion
    }
}
