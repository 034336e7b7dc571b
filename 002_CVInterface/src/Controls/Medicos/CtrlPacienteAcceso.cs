/*
 * Which other médicos may open the expedientes of the médico in session (TBL_PACIENTE_ACCESO). Two
 * lists, médicos without and with access, and two buttons that move the selected médico between
 * them. SaveConfiguracion writes only the changes: access added for the médicos moved to the
 * right list and removed for those moved back; the assistants' rows are left alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CV.Core.Entities;
using CV.Services;
using DevExpress.XtraEditors;

namespace CV.Interface.Controls.Medicos
{
    public partial class CtrlPacienteAcceso : XtraUserControl
    {
        #region Atributos

        private Medico _medico;
        private List<Medico> _medicosConAcceso = new List<Medico>();
        private List<Medico> _medicosSinAcceso = new List<Medico>();
        private List<int> _usuariosConAccesoGuardado = new List<int>();

        #endregion

        #region Propiedades

        public bool GlobalModifiedData { get; set; }

        #endregion

        #region Inicializar

        public CtrlPacienteAcceso()
        {
            InitializeComponent();
        }

        public void CtrlPacienteAccesoInit(Medico medico)
        {
            _medico = medico;
            if (_medico == null)
            {
                Enabled = false;
                return;
            }

            var medicoService = new MedicoService();
            _medicosConAcceso = medicoService.GetMedicoAcceso(_medico.MedicoId).ToList();
            _medicosSinAcceso = medicoService.GetMedicoNoAcceso(_medico.MedicoId).ToList();
            _usuariosConAccesoGuardado = _medicosConAcceso.Select(x => x.Id).ToList();

            LoadListas();
            GlobalModifiedData = false;
        }

        #endregion

        #region Metodos

        private void LoadListas()
        {
            BindLista(listBoxControl_SinAcceso, _medicosSinAcceso);
            BindLista(listBoxControl_ConAcceso, _medicosConAcceso);
        }

        private static void BindLista(ListBoxControl listBox, List<Medico> medicos)
        {
            listBox.DataSource = null;
            listBox.DataSource = medicos.OrderBy(x => x.NombreApellidos).ToList();
            listBox.DisplayMember = "NombreApellidos";
            listBox.ValueMember = "MedicoId";
        }

        private static void Mover(ListBoxControl origen, List<Medico> listaOrigen, List<Medico> listaDestino)
        {
            var medico = origen.SelectedItem as Medico;
            if (medico == null)
                return;

            listaOrigen.Remove(medico);
            listaDestino.Add(medico);
        }

        /// <summary>
        /// Grants access to the médicos now in the right list and revokes it from those that had
        /// it when the control was loaded and are no longer there.
        /// </summary>
        public void SaveConfiguracion()
        {
            if (_medico == null)
                return;

            var usuarioService = new UsuarioService();
            var usuariosConAcceso = _medicosConAcceso.Select(x => x.Id).ToList();

            foreach (var usuarioId in usuariosConAcceso.Except(_usuariosConAccesoGuardado))
            {
                usuarioService.AddUsuarioAcceso(usuarioId, _medico.MedicoId);
            }

            foreach (var usuarioId in _usuariosConAccesoGuardado.Except(usuariosConAcceso))
            {
                usuarioService.DeleteUsuarioAcceso(usuarioId, _medico.MedicoId);
            }

            _usuariosConAccesoGuardado = usuariosConAcceso;
            GlobalModifiedData = false;
        }

        #endregion

        #region Eventos

        private void BtnAgregarClick(object sender, EventArgs e)
        {
            Mover(listBoxControl_SinAcceso, _medicosSinAcceso, _medicosConAcceso);
            LoadListas();
            GlobalModifiedData = true;
        }

        private void BtnQuitarClick(object sender, EventArgs e)
        {
            Mover(listBoxControl_ConAcceso, _medicosConAcceso, _medicosSinAcceso);
            LoadListas();
            GlobalModifiedData = true;
        }

        #endregion
    }
}
