/*
 * Fills a lookup from a fixed map of enum values to names, and binds the items that
 * ListadoService.GetListado returns for the chosen listado into a list box. Selecting an item
 * copies its text into the description box. Agregar, Guardar and Eliminar send that text or ID
 * back through the service, then rebind the list with LoadElementos. Button states depend on the
 * selection and, for Eliminar, on ListadoService.CanBeDeleted for the current listado.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CV.Core.Enums;
using CV.Interface.Properties;
using CV.Interface.Services;
using CV.Services;
using DevExpress.XtraEditors;

namespace CV.Interface
{
    /// <summary>
    /// Administra los listados del programa (ciudades, estados, formas de pago, parámetros, ...) por medio
    /// de ListadoService. Abierto con un listado, solo muestra ese listado. Regresa OK cuando se agregó,
    /// modificó ó eliminó algún elemento.
    /// </summary>
    public partial class FrmEditarListado : XtraForm
    {
        #region Properties

        private readonly ListadoService _listadoService;
        /// <summary>
        /// Set after each successful add, save or delete and never cleared.
        /// FrmEditarListadoFormClosing reads it to choose OK or Cancel.
        /// </summary>
        private bool _modifiedData;

        /// <summary>Los listados que se pueden administrar, con el nombre que se muestra.</summary>
        private static readonly Dictionary<Listado, string> Listados = new Dictionary<Listado, string>
        {
            { Listado.Ciudad, "Ciudades" },
            { Listado.Estado, "Estados" },
            { Listado.Empresa, "Compañías" },
            { Listado.FormaDePago, "Formas de Pago" },
            { Listado.Parametro, "Parámetros" },
            { Listado.CargoTipo, "Tipos de Cargo" },
            { Listado.CargoConcepto, "Conceptos de Cargo" },
            { Listado.TipoConsulta, "Tipos de Consulta" },
            { Listado.LugarRemision, "Lugares de Remisión" },
            { Listado.ViaAdministracion, "Vías de Administración" }
        };

        #endregion

        #region Constructors

        public FrmEditarListado()
        {
            InitializeComponent();
            Icon = BrandingService.Icon;
            _listadoService = new ListadoService();

            // Null offers every entry of Listados and leaves the lookup enabled.
            LoadListados(null);
        }

        public FrmEditarListado(Listado listado)
        {
            InitializeComponent();
            Icon = BrandingService.Icon;
            _listadoService = new ListadoService();

            LoadListados(listado);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Builds the lookup source as a table with the enum value cast to int under ID and its
        /// display name under DESCRIPCION, and SelectedListado casts ID back. With a listado given,
        /// only its row is added and the lookup is disabled, so the user cannot switch lists.
        /// </summary>
        private void LoadListados(Listado? listado)
        {
            var table = new DataTable();
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("DESCRIPCION", typeof(string));
            foreach (var item in Listados)
            {
                if (listado == null || item.Key == listado.Value)
                {
                    table.Rows.Add((int)item.Key, item.Value);
                }
            }

            lkp_Listado.Properties.ValueMember = "ID";
            lkp_Listado.Properties.DisplayMember = "DESCRIPCION";
            lkp_Listado.Properties.DataSource = table;
            lkp_Listado.Enabled = listado == null;
            // Choosing the first row sets EditValue, which raises LkpListadoEditValueChanged and
            // performs the first LoadElementos.
            lkp_Listado.ItemIndex = 0;

            if (listado != null)
            {
                // For a Listado missing from the map, the table stays empty and this indexer
                // throws KeyNotFoundException.
                Text = $"Administrar Listado - {Listados[listado.Value]}";
            }
        }

        private Listado? SelectedListado
        {
            get
            {
                if (lkp_Listado.EditValue == null) return null;
                // EditValue holds the ID column, so the int is cast straight back to the enum.
                return (Listado)Convert.ToInt32(lkp_Listado.EditValue);
            }
        }

        private int? SelectedItemId
        {
            get
            {
                if (lst_Elementos.SelectedIndex < 0) return null;
                return Convert.ToInt32(lst_Elementos.SelectedValue);
            }
        }

        private void LoadElementos(int? selectId)
        {
            var listado = SelectedListado;
            if (listado == null) return;

            var ds = _listadoService.GetListado(listado.Value);
            // DataTableCollection returns null for a name it lacks, so table may be null, and the
            // count below then reports 0 elementos.
            var table = ds.Tables["TABLE"];

            // Clearing DataSource before setting the members and the new table makes the list
            // rebind to the freshly read rows.
            lst_Elementos.DataSource = null;
            lst_Elementos.DisplayMember = "DESCRIPCION";
            lst_Elementos.ValueMember = "ID";
            lst_Elementos.DataSource = table;

            lst_Elementos.SelectedIndex = -1;
            // Al ligar la lista se selecciona su primer elemento, que llena la descripción.
            txt_Descripcion.Text = string.Empty;
            // Reselects the row whose ID matches, which raises LstElementosSelectedIndexChanged
            // and refills the description. For example, after saving ID 12 found in the fourth
            // row, index 3 is selected. If no row matches, nothing stays selected.
            if (selectId != null && table != null)
            {
                for (var i = 0; i < table.Rows.Count; i++)
                {
                    if (Convert.ToInt32(table.Rows[i]["ID"]) == selectId.Value)
                    {
                        lst_Elementos.SelectedIndex = i;
                        break;
                    }
                }
            }

            // Recomputed from the final selection so both buttons match it, even when no selection
            // event changed them.
            btn_Eliminar.Enabled = _listadoService.CanBeDeleted(listado.Value) && lst_Elementos.SelectedIndex >= 0;
            btn_Guardar.Enabled = lst_Elementos.SelectedIndex >= 0;
            labelControl_Total.Text = $"{(table == null ? 0 : table.Rows.Count)} elementos";
        }

        private bool ValidateDescripcion()
        {
            // Whitespace-only text counts as empty. Callers trim the text only after this check
            // passes.
            if (string.IsNullOrWhiteSpace(txt_Descripcion.Text))
            {
                XtraMessageBox.Show("Escriba la descripción del elemento.", Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        #endregion

        #region Handlers

        private void LkpListadoEditValueChanged(object sender, EventArgs e)
        {
            txt_Descripcion.Text = string.Empty;
            LoadElementos(null);
        }

        private void LstElementosSelectedIndexChanged(object sender, EventArgs e)
        {
            var listado = SelectedListado;
            var selected = lst_Elementos.SelectedIndex >= 0;

            if (selected)
            {
                // GetItemText returns the row's DESCRIPCION display member, which is the text
                // Guardar would overwrite.
                txt_Descripcion.Text = lst_Elementos.GetItemText(lst_Elementos.SelectedItem);
            }

            btn_Guardar.Enabled = selected;
            btn_Eliminar.Enabled = selected && listado != null && _listadoService.CanBeDeleted(listado.Value);
        }

        private void BtnAgregarClick(object sender, EventArgs e)
        {
            var listado = SelectedListado;
            if (listado == null || !ValidateDescripcion()) return;

            try
            {
                _listadoService.Add(listado.Value, txt_Descripcion.Text.Trim());
                _modifiedData = true;

                txt_Descripcion.Text = string.Empty;
                // Rebinds with no selection, since the new element's ID is not returned here.
                LoadElementos(null);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Un error se ha producido al agregar el elemento.\r\n\r\n{ex.Message}", Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnGuardarClick(object sender, EventArgs e)
        {
            var listado = SelectedListado;
            var id = SelectedItemId;
            if (listado == null || id == null || !ValidateDescripcion()) return;

            try
            {
                _listadoService.Save(listado.Value, id.Value, txt_Descripcion.Text.Trim());
                _modifiedData = true;

                // Passes the saved ID so the edited element stays selected after the rebind.
                LoadElementos(id);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Un error se ha producido al guardar el elemento.\r\n\r\n{ex.Message}", Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnEliminarClick(object sender, EventArgs e)
        {
            var listado = SelectedListado;
            var id = SelectedItemId;
            if (listado == null || id == null || !_listadoService.CanBeDeleted(listado.Value)) return;

            var r = XtraMessageBox.Show($"¿Desea eliminar '{lst_Elementos.GetItemText(lst_Elementos.SelectedItem)}' del listado?", Resources.MensajeDelSistema, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Any answer other than Yes leaves the element in place.
            if (r != DialogResult.Yes) return;

            try
            {
                _listadoService.Delete(listado.Value, id.Value);
                _modifiedData = true;

                txt_Descripcion.Text = string.Empty;
                LoadElementos(null);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Un error se ha producido al eliminar el elemento.\r\n\r\n{ex.Message}", Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnCerrarClick(object sender, EventArgs e)
        {
            // Close raises FormClosing, where the dialog result is set. The title-bar close and
            // Escape, through CancelButton, reach the same handler.
            Close();
        }

        private void FrmEditarListadoFormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult = _modifiedData ? DialogResult.OK : DialogResult.Cancel;
        }

        #endregion
    }
}
