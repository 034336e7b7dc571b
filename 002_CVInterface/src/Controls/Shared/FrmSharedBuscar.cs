/*
 * Base form of the search dialogs (FrmBuscarRecepcionista, FrmBuscarRecepcionistaMedico,
 * FrmBuscarUser): a grid, a search box and the record counters. Each subclass loads its own rows
 * in LoadForm and keeps the focused row's id in SelectedRecordId; the caller reads it after the
 * dialog closes with OK (Aceptar or a double click on a row).
 */
using System;
using System.Windows.Forms;
using CV.Core.Entities;
using DevExpress.XtraEditors;

namespace CV.Interface.Controls.Shared
{
    public partial class FrmSharedBuscar : XtraForm
    {
        #region Propiedades

        /// <summary>
        /// Id of the focused row; 0 when no row is focused.
        /// </summary>
        public int SelectedRecordId { get; set; }

        /// <summary>
        /// Rows loaded before any filter.
        /// </summary>
        public int NumberOfTotalRecords { get; set; }

        #endregion

        #region Inicializar

        public FrmSharedBuscar()
        {
            InitializeComponent();
        }

        #endregion

        #region Inicializar Datos

        public virtual void LoadForm(Usuario usuario)
        {
        }

        public virtual void SetUser(Usuario usuario)
        {
        }

        public virtual void LoadData()
        {
        }

        public virtual void SelectRecord()
        {
        }

        public virtual void LoadFoto()
        {
        }

        #endregion

        #region Eventos

        public virtual void TxtBuscarEditValueChanged(object sender, EventArgs e)
        {
        }

        private void GridViewBuscarFocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectRecord();
        }

        private void GridControlBuscarDoubleClick(object sender, EventArgs e)
        {
            SelectRecord();
            if (SelectedRecordId > 0)
            {
                DialogResult = DialogResult.OK;
            }
        }

        #endregion
    }
}
