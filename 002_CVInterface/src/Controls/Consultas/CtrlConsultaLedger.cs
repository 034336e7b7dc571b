/*
 * Cargos por Consulta tab of FrmConsultaBasica: the charges made in the consulta, kept in the
 * patient's ledger (Ledger rows with the consulta's id). A charge records its type (Tipos de Cargo)
 * as the ledger's ConceptoId, which the reports group by, and its concept and amount as one
 * CargoLinea, with the total as the ledger's Debito. New charges and removals wait in the list
 * until Save writes them through LedgerService; the total shown already counts them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Interface.Classes;
using CV.Services;
using DevExpress.XtraEditors;

namespace CV.Interface.Controls.Consultas
{
    public partial class CtrlConsultaLedger : XtraUserControl
    {
        /// <summary>
        /// LoadControl must run first. It fills the id-to-text dictionaries from the concept and
        /// category providers, reads the consulta's ledger rows and draws the grid, and every later
        /// step works on the in-memory _ledgers list. AgregarCargo and EliminarCargo only change
        /// that list and the modified flag, then redraw. Save is the one method that calls
        /// LedgerService to write or remove, and it re-reads the stored rows afterwards. The grid
        /// is rebuilt from scratch on each change, with a hidden INDICE column tying each grid row
        /// back to its list position.
        /// </summary>
        private Consulta _consulta;
        private readonly LedgerService _ledgerService;
        /// <summary>
        /// Concept id to description, used by ShowLedger to name a charge from its first
        /// CargoLinea.
        /// </summary>
        private Dictionary<int, string> _conceptos = new Dictionary<int, string>();
        /// <summary>
        /// Charge category id to description, looked up with the ledger's own ConceptoId.
        /// </summary>
        private Dictionary<int, string> _tipos = new Dictionary<int, string>();

        /// <summary>
        /// Stored charges plus the pending ones (Id 0); removed stored ones stay with IsDeleted
        /// set until Save writes them.
        /// </summary>
        private List<Ledger> _ledgers = new List<Ledger>();

        /// <summary>
        /// True while charges added or removed here are not yet saved.
        /// </summary>
        public bool GlobalModifiedData { get; private set; }

        public CtrlConsultaLedger()
        {
            InitializeComponent();
            _ledgerService = new LedgerService();
        }

        #region Load
        /// <summary>
        /// Errors from the providers or the service are shown in a message box rather than thrown,
        /// and the modified flag is cleared in every case, so a failed load leaves nothing flagged
        /// as pending.
        /// </summary>
        public void LoadControl(Consulta consulta)
        {
            _consulta = consulta;
            try
            {
                // The dictionaries must be filled before ShowLedger runs, or every row would show
                // an empty type and the fallback concept text.
                LoadConceptos();
                _ledgers = _ledgerService.GetByConsultaId(consulta.Id).ToList();
                ShowLedger();
                ClearCargo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Un error se a producido al cargar el modulo \"Cargos por Consulta\".\n\n{0}", ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                GlobalModifiedData = false;
            }
        }

        private void LoadConceptos()
        {
            var conceptos = new CargoConceptoDataProvider().Get();
            // ToDictionary throws on a repeated Id; LoadControl catches that and reports the load
            // as failed.
            _conceptos = conceptos.ToDictionary(x => x.Id, x => x.Descripcion);
            Functions.LoadLookUp(lue_Concepto, conceptos, "Concepto");

            var tipos = new CargoCategoriaDataProvider().Get();
            _tipos = tipos.ToDictionary(x => x.Id, x => x.Descripcion);
            Functions.LoadLookUp(lue_CargoTipo, tipos, "Tipo de Cargo");
        }

        private void ShowLedger()
        {
            var table = new DataTable("CARGOS");
            table.Columns.Add("INDICE", typeof(int));
            table.Columns.Add("FECHA", typeof(string));
            table.Columns.Add("TIPO", typeof(string));
            table.Columns.Add("CONCEPTO", typeof(string));
            table.Columns.Add("IMPORTE", typeof(decimal));
            table.Columns.Add("OBSERVACIONES", typeof(string));

            decimal total = 0m;
            // i counts every entry, deleted ones included, so INDICE is the position in _ledgers
            // and not in the grid: for [A, B deleted, C] the grid shows rows with INDICE 0 and 2.
            for (int i = 0; i < _ledgers.Count; i++)
            {
                var ledger = _ledgers[i];
                if (ledger.IsDeleted != 0) continue;

                string tipo, concepto;
                var linea = ledger.CargoLineas.FirstOrDefault();
                // Only the first CargoLinea names the concept. A charge with no line or an unknown
                // concept id shows "Cargo", an unknown category shows an empty type, and a default
                // date shows as an empty cell.
                table.Rows.Add(i,
                               Data.Functions.IsDefaultDate(ledger.Fecha) ? string.Empty : ledger.Fecha.ToShortDateString(),
                               _tipos.TryGetValue(ledger.ConceptoId, out tipo) ? tipo : string.Empty,
                               linea != null && _conceptos.TryGetValue(linea.ConceptoId, out concepto) ? concepto : "Cargo",
                               ledger.Debito,
                               ledger.Observaciones);
                // The total counts only entries still shown, so pending charges are included and
                // charges marked for removal are not: 100 stored plus 50 pending shows 150.
                total += ledger.Debito;
            }

            gridControl_Cargos.DataSource = table;
            // Checked for null before hiding, since the view may have no column of that name;
            // hidden, the list index stays out of sight while GetDataRow can still read it.
            if (gridView_Cargos.Columns["INDICE"] != null)
                gridView_Cargos.Columns["INDICE"].Visible = false;

            label_Total.Text = string.Format("Total de cargos de la consulta: {0:c}", total);
        }

        private void ClearCargo()
        {
            lue_CargoTipo.EditValue = null;
            lue_Concepto.EditValue = null;
            calcEdit_Importe.EditValue = null;
            textEdit_Observaciones.Text = string.Empty;
        }
        #endregion

        #region Save
        public void Save()
        {
            // Nothing is written before LoadControl has supplied a consulta.
            if (_consulta == null)
                return;

            foreach (var ledger in _ledgers)
            {
                // Pending entries get the patient and consulta ids again here, so the values
                // current at save time are written. A pending entry is never also marked deleted,
                // since EliminarCargo drops those from the list outright, and stored entries that
                // are not marked are left alone.
                if (ledger.Id == 0 && ledger.IsDeleted == 0)
                {
                    ledger.PacienteId = _consulta.PacienteId;
                    ledger.ConsultaId = _consulta.Id;
                    _ledgerService.Save(ledger);
                }
                else if (ledger.Id > 0 && ledger.IsDeleted != 0)
                {
                    _ledgerService.Remove(ledger);
                }
            }

            // Reloading replaces pending entries with the stored rows and drops removed ones, so
            // list positions and Ids match what the service returns. If a service call throws
            // first, the exception reaches the caller and GlobalModifiedData stays true.
            _ledgers = _ledgerService.GetByConsultaId(_consulta.Id).ToList();
            _consulta.Ledgers = _ledgers.ToList();
            ShowLedger();

            GlobalModifiedData = false;
        }
        #endregion

        #region Cargos
        private void AgregarCargo()
        {
            int conceptoId, tipoId;
            // An empty amount becomes 0, which the check below rejects along with negative
            // amounts.
            var importe = calcEdit_Importe.EditValue == null ? 0m : Convert.ToDecimal(calcEdit_Importe.EditValue);

            // Both lookups must hold a positive integer id and the amount must be above zero;
            // otherwise the user is warned and nothing is added.
            if (lue_CargoTipo.EditValue == null || !int.TryParse(lue_CargoTipo.EditValue.ToString(), out tipoId) || tipoId <= 0
                || lue_Concepto.EditValue == null || !int.TryParse(lue_Concepto.EditValue.ToString(), out conceptoId) || conceptoId <= 0 || importe <= 0)
            {
                XtraMessageBox.Show("Seleccione el tipo de cargo y el concepto, y escriba el importe del cargo.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The ledger's ConceptoId takes the category id while the line's ConceptoId takes the
            // concept id, matching how ShowLedger reads them back.
            var ledger = new Ledger
            {
                PacienteId = _consulta.PacienteId,
                ConsultaId = _consulta.Id,
                ConceptoId = tipoId,
                Fecha = DateTime.Today,
                Debito = importe,
                Observaciones = textEdit_Observaciones.Text.Trim()
            };
            // With an amount of 250, Debito, BaseAmount and Total all hold 250 on a single line
            // numbered 1.
            ledger.CargoLineas.Add(new CargoLinea
            {
                NoLinea = 1,
                ConceptoId = conceptoId,
                BaseAmount = importe,
                Total = importe
            });
            _ledgers.Add(ledger);

            GlobalModifiedData = true;
            ClearCargo();
            ShowLedger();
        }

        private void EliminarCargo()
        {
            // GetDataRow returns null when no row is focused, such as on an empty grid.
            var row = gridView_Cargos.GetDataRow(gridView_Cargos.FocusedRowHandle);
            if (row == null) return;

            var dr = XtraMessageBox.Show("¿Desea eliminar el cargo seleccionado?", "Mensaje del Sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr != DialogResult.Yes) return;

            var indice = Convert.ToInt32(row["INDICE"]);
            var ledger = _ledgers[indice];
            // A pending charge has nothing stored, so it is dropped from the list. RemoveAt shifts
            // later positions, which is why ShowLedger rebuilds INDICE right after. A stored
            // charge is only marked so that Save can remove it.
            if (ledger.Id == 0)
                _ledgers.RemoveAt(indice);
            else
                ledger.IsDeleted = 1;

            GlobalModifiedData = true;
            ShowLedger();
        }
        #endregion

        #region Events
        private void BtnAgregarClick(object sender, EventArgs e)
        {
            AgregarCargo();
        }

        private void BtnEliminarClick(object sender, EventArgs e)
        {
            EliminarCargo();
        }
        #endregion
    }
}
