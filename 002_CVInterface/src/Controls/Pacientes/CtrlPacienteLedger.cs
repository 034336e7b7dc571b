/*
 * Estado de cuenta tab of the patient chart: the patient's charges and payments (Ledger rows).
 * A charge records its type (Tipos de Cargo) as the ledger's ConceptoId, which the reports group
 * by, and its concept and amount plus IVA as one CargoLinea, with the total as the ledger's
 * Debito; a payment records the amount as Credito with its forma de pago. The balance is
 * payments minus charges, so a negative balance is what the patient owes (as in the report of
 * patients with debts). New movements and removals wait in the list until the chart's Save, which
 * writes them through LedgerService; the balance shown already counts them.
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

namespace CV.Interface.Controls.Pacientes
{
    public partial class CtrlPacienteLedger : XtraUserControl
    {
        /// <summary>
        /// True while movements added or removed here are not yet saved.
        /// </summary>
        public bool GlobalModifiedData;
        /// <summary>
        /// Set only by LoadControl. Save returns early while it is null, but LoadLedger,
        /// AgregarCargo and AgregarPago read its Id without checking, so LoadControl must run
        /// before any of them.
        /// </summary>
        private Paciente _paciente;
        /// <summary>
        /// This service reads the patient's rows in LoadLedger and, in Save, writes new rows and
        /// removes stored ones.
        /// </summary>
        private readonly LedgerService _ledgerService;
        /// <summary>
        /// Stored movements plus the pending ones (Id 0); removed stored ones stay with IsDeleted
        /// set until Save writes them.
        /// </summary>
        private List<Ledger> _ledgers = new List<Ledger>();
        /// <summary>
        /// Maps a charge line's ConceptoId to its Descripcion. GetDescripcion uses it to name a
        /// charge row, and a charge whose line id is missing here shows the text "Cargo".
        /// </summary>
        private Dictionary<int, string> _conceptos = new Dictionary<int, string>();
        /// <summary>
        /// Keyed by the ledger's own ConceptoId, which holds the charge type. A row whose id is not
        /// found, such as a payment, gets an empty TIPO cell.
        /// </summary>
        private Dictionary<int, string> _tipos = new Dictionary<int, string>();
        /// <summary>
        /// Keyed by FormaPagoId. GetDescripcion uses it to name payment rows.
        /// </summary>
        private Dictionary<int, string> _formasDePago = new Dictionary<int, string>();

        public CtrlPacienteLedger()
        {
            InitializeComponent();
            _ledgerService = new LedgerService();
        }

        #region Inits
        /// <summary>
        /// LoadCatalogos runs before LoadLedger because ShowLedger turns ids into names through the
        /// three dictionaries it fills. The inputs are cleared last so the form starts empty.
        /// </summary>
        public void LoadControl(Paciente paciente)
        {
            _paciente = paciente;
            LoadCatalogos();
            LoadLedger();
            ClearCargo();
            ClearPago();
        }

        private void LoadCatalogos()
        {
            var conceptos = new CargoConceptoDataProvider().Get();
            // ToDictionary throws if two catalog entries share an Id.
            _conceptos = conceptos.ToDictionary(x => x.Id, x => x.Descripcion);
            Functions.LoadLookUp(lue_Concepto, conceptos, "Concepto");

            var tipos = new CargoCategoriaDataProvider().Get();
            _tipos = tipos.ToDictionary(x => x.Id, x => x.Descripcion);
            Functions.LoadLookUp(lue_CargoTipo, tipos, "Tipo de Cargo");

            var formasDePago = new FormaDePagoService().Get();
            _formasDePago = formasDePago.ToDictionary(x => x.Id, x => x.Descripcion);
            Functions.LoadLookUp(lue_FormaDePago, formasDePago, "Forma de Pago");
        }
        #endregion

        #region Load Data
        public void LoadLedger()
        {
            // Replaces the whole list, so any unsaved movement is dropped. The flag is reset
            // before ShowLedger so the pending-changes label clears.
            _ledgers = _ledgerService.GetByPacienteId(_paciente.Id).ToList();
            GlobalModifiedData = false;
            ShowLedger();
        }

        /// <summary>
        /// Fills the grid with the movements not removed, oldest first, and the totals.
        /// </summary>
        private void ShowLedger()
        {
            var table = new DataTable("LEDGER");
            table.Columns.Add("INDICE", typeof(int));
            table.Columns.Add("FECHA", typeof(string));
            table.Columns.Add("TIPO", typeof(string));
            table.Columns.Add("CONCEPTO", typeof(string));
            table.Columns.Add("CARGO", typeof(decimal));
            table.Columns.Add("PAGO", typeof(decimal));
            table.Columns.Add("OBSERVACIONES", typeof(string));
            table.Columns.Add("ESTADO", typeof(string));

            // The index is captured before filtering and sorting, so each grid row keeps its
            // position in _ledgers, which the delete handler needs. Example: for [stored A,
            // removed B, new C], the grid shows A with INDICE 0 and C with INDICE 2.
            var activos = _ledgers.Select((ledger, indice) => new { ledger, indice })
                                  .Where(x => x.ledger.IsDeleted == 0)
                                  .OrderBy(x => x.ledger.Fecha)
                                  .ToList();

            foreach (var item in activos)
            {
                var ledger = item.ledger;
                // A default date shows as an empty cell. "Por guardar" marks rows with Id 0, which
                // exist only in memory.
                table.Rows.Add(item.indice,
                               Functions.IsDefaultDate(ledger.Fecha) ? string.Empty : ledger.Fecha.ToShortDateString(),
                               _tipos.TryGetValue(ledger.ConceptoId, out var tipo) ? tipo : string.Empty,
                               GetDescripcion(ledger),
                               ledger.Debito,
                               ledger.Credito,
                               ledger.Observaciones,
                               ledger.Id == 0 ? "Por guardar" : string.Empty);
            }

            gridControl_Ledger.DataSource = table;
            // INDICE stays in the table for the delete handler but is hidden from the user. The
            // null check covers a grid whose columns were not created from the new source.
            if (gridView_Ledger.Columns["INDICE"] != null)
                gridView_Ledger.Columns["INDICE"].Visible = false;

            // These totals use the same filter as GetSaldo (IsDeleted == 0), so the three labels
            // agree. Example: charges 116 and a payment of 50 give a balance of -66.
            var cargos = activos.Sum(x => x.ledger.Debito);
            var pagos = activos.Sum(x => x.ledger.Credito);
            label_TotalCargos.Text = string.Format("Total de cargos: {0:c}", cargos);
            label_TotalPagos.Text = string.Format("Total de pagos: {0:c}", pagos);
            label_Saldo.Text = string.Format("Saldo: {0:c}", GetSaldo());
            label_Pendientes.Text = GlobalModifiedData ? "Hay movimientos por guardar." : string.Empty;
        }

        private string GetDescripcion(Ledger ledger)
        {
            string descripcion;
            // Any row with Credito above zero is named as a payment. Every other row is treated as
            // a charge and named by its first CargoLinea.
            if (ledger.Credito > 0)
            {
                return _formasDePago.TryGetValue(ledger.FormaPagoId, out descripcion) ? "Pago - " + descripcion : "Pago";
            }
            var linea = ledger.CargoLineas.FirstOrDefault();
            return linea != null && _conceptos.TryGetValue(linea.ConceptoId, out descripcion) ? descripcion : "Cargo";
        }

        /// <summary>
        /// Payments minus charges of the movements not removed; below zero the patient owes.
        /// </summary>
        public decimal GetSaldo()
        {
            var activos = _ledgers.Where(x => x.IsDeleted == 0).ToList();
            return activos.Sum(x => x.Credito) - activos.Sum(x => x.Debito);
        }
        #endregion

        #region Movimientos
        /// <summary>
        /// Returns 0 when nothing is selected or the value is not an integer. Both Agregar methods
        /// reject 0 through their "&lt;= 0" checks.
        /// </summary>
        private static int GetLookUpId(LookUpEdit lookUpEdit)
        {
            int id;
            return lookUpEdit.EditValue != null && int.TryParse(lookUpEdit.EditValue.ToString(), out id) ? id : 0;
        }

        public bool AgregarCargo()
        {
            var tipoId = GetLookUpId(lue_CargoTipo);
            var conceptoId = GetLookUpId(lue_Concepto);
            var importe = calcEdit_Importe.Value;

            // A charge needs a type, a concept and a positive amount. On failure the form keeps
            // its values so the user can correct them.
            if (tipoId <= 0 || conceptoId <= 0 || importe <= 0)
            {
                XtraMessageBox.Show("Seleccione el tipo de cargo y el concepto, y escriba el importe del cargo.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            var ivaPercent = spinEdit_IvaPercent.Value;
            // IVA is rounded to cents before it is added. Example: an importe of 99.99 at 16 gives
            // 15.9984, which rounds to 16.00, for a total of 115.99. Math.Round without a mode
            // rounds a midpoint to even.
            var ivaAmount = Math.Round(importe * ivaPercent / 100m, 2);
            var total = importe + ivaAmount;
            // When no date is chosen, today's date is used.
            var fecha = Functions.GetDateFromDateTimeEdit(dateEdit_FechaCargo) ?? DateTime.Today;

            // ConceptoId here receives the type id, not the concept. The concept is stored in the
            // CargoLinea below.
            var ledger = new Ledger
            {
                PacienteId = _paciente.Id,
                ConceptoId = tipoId,
                Fecha = fecha,
                Debito = total,
                Observaciones = textEdit_ObservacionesCargo.Text ?? string.Empty
            };
            ledger.CargoLineas.Add(new CargoLinea
            {
                NoLinea = 1,
                ConceptoId = conceptoId,
                BaseAmount = importe,
                IvaPercent = ivaPercent,
                IvaAmount = ivaAmount,
                Total = total
            });
            // Added with Id 0, so it exists only in memory until Save. ShowLedger marks it as
            // pending.
            _ledgers.Add(ledger);

            GlobalModifiedData = true;
            ClearCargo();
            ShowLedger();
            return true;
        }

        public bool AgregarPago()
        {
            var formaDePagoId = GetLookUpId(lue_FormaDePago);
            var monto = calcEdit_Monto.Value;

            if (formaDePagoId <= 0 || monto <= 0)
            {
                XtraMessageBox.Show("Seleccione la forma de pago y escriba el monto del pago.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // A payment gets no CargoLineas and leaves Debito at its default, so GetDescripcion
            // takes the payment branch through Credito.
            _ledgers.Add(new Ledger
            {
                PacienteId = _paciente.Id,
                FormaPagoId = formaDePagoId,
                Fecha = Functions.GetDateFromDateTimeEdit(dateEdit_FechaPago) ?? DateTime.Today,
                Credito = monto,
                Observaciones = textEdit_ObservacionesPago.Text ?? string.Empty
            });

            GlobalModifiedData = true;
            ClearPago();
            ShowLedger();
            return true;
        }

        private void ClearCargo()
        {
            lue_CargoTipo.EditValue = null;
            lue_Concepto.EditValue = null;
            calcEdit_Importe.EditValue = null;
            // Clearing the IVA percent means each charge must have its rate entered again.
            spinEdit_IvaPercent.EditValue = null;
            dateEdit_FechaCargo.EditValue = DateTime.Today;
            textEdit_ObservacionesCargo.Text = string.Empty;
        }

        private void ClearPago()
        {
            lue_FormaDePago.EditValue = null;
            calcEdit_Monto.EditValue = null;
            dateEdit_FechaPago.EditValue = DateTime.Today;
            textEdit_ObservacionesPago.Text = string.Empty;
        }
        #endregion

        #region Save
        /// <summary>
        /// Writes the pending movements: new ones are added with their charge lines, removed stored
        /// ones are marked deleted. Then the list is read again from the database.
        /// </summary>
        public void Save()
        {
            // Without a loaded patient, nothing is written.
            if (_paciente == null) return;

            foreach (var ledger in _ledgers)
            {
                // Only two cases reach the service: new rows that are still active are saved, and
                // stored rows marked IsDeleted are removed. Unsaved rows that were deleted never
                // get here, because the delete handler takes them out of the list.
                if (ledger.Id == 0 && ledger.IsDeleted == 0)
                {
                    // Sets the patient Id again before writing, in case _paciente changed after
                    // the row was added.
                    ledger.PacienteId = _paciente.Id;
                    _ledgerService.Save(ledger);
                }
                else if (ledger.Id > 0 && ledger.IsDeleted != 0)
                {
                    _ledgerService.Remove(ledger);
                }
            }

            // Reloading fetches rows with their database Ids, rebuilds the grid and clears
            // GlobalModifiedData. Rows still marked deleted after the loop are discarded with the
            // old list.
            LoadLedger();
        }
        #endregion

        #region Eventos
        private void BtnAgregarCargoClick(object sender, EventArgs e)
        {
            AgregarCargo();
        }

        private void BtnAgregarPagoClick(object sender, EventArgs e)
        {
            AgregarPago();
        }

        private void BtnEliminarMovimientoClick(object sender, EventArgs e)
        {
            // Returns when no row is focused, for example when the grid is empty.
            var row = gridView_Ledger.GetDataRow(gridView_Ledger.FocusedRowHandle);
            if (row == null) return;

            var dr = XtraMessageBox.Show("¿Desea eliminar el movimiento seleccionado del estado de cuenta?", "Mensaje del Sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr != DialogResult.Yes) return;

            // Maps the grid row back to its list entry through the hidden INDICE column.
            var indice = Convert.ToInt32(row["INDICE"]);
            var ledger = _ledgers[indice];
            // An unsaved row is taken out of the list, which shifts the indices after it.
            // ShowLedger rebuilds every INDICE right away, so the grid never holds stale
            // positions. A stored row is only marked, and Save removes it.
            if (ledger.Id == 0)
                _ledgers.RemoveAt(indice);
            else
                ledger.IsDeleted = 1;

            GlobalModifiedData = true;
            ShowLedger();
        }
        #endregion
    }
}
