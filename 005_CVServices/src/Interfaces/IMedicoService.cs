/*
 * Abstract service for Medico entities in which each doctor shares its Id with a Usuario account,
 * reached through a UsuarioService the constructor creates. Save writes the account first, copies
 * its Id to the doctor, and then adds and saves the doctor row. Remove deletes the account before
 * the doctor.
 */
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class IMedicoService : ServiceBase<Medico, MedicoDataProvider>
    {
        private readonly UsuarioService _usuarioService;

        public abstract Medico Get(int id, bool includeDeleted);
        public abstract bool AutoGenerateExpedienteNo(int medicoId);
        public abstract IList<Medico> GetMedicoAcceso(int medicoId);
        public abstract IList<Medico> GetMedicoNoAcceso(int medicoId);
        public abstract void DeleteMedicoAccessAll(int medicoId);
        public abstract DataSet GetRecepcionistaLista(int medicoId);
        public abstract void TransferExpedientes(int sourceMedicoId, int targetMedicoId);

        protected IMedicoService()
           : base()
        {
            _usuarioService = new UsuarioService();
        }

        public virtual Medico Save(Medico medico)
        {
            // An Id above zero loads the existing account; otherwise a new one is used. In both
            // cases every listed field is overwritten.
            Usuario u = new Usuario { Id = medico.Id };

            if (u.Id > 0)
            {
                u = _usuarioService.Get(medico.Id);
            }

            u.Contrasena = medico.Contrasena;
            u.IsDeleted = 0;
            u.NombreDeUsuario = medico.NombreDeUsuario;
            u.Status = medico.Status;
            u.UsuarioTipo = medico.UsuarioTipo;

            _usuarioService.Save(u);

            medico.Id = u.Id;

            MedicoDataProvider medicoDataProvider = new MedicoDataProvider();

            // A MedicoId of 0 means there is no doctor row yet, so Add runs before the Save that
            // always follows.
            if (medico.MedicoId == 0)
            {
                medico = medicoDataProvider.Add(medico);
            }

            // continue with save as normal
            return medicoDataProvider.Save(medico);
        }

        /// <summary>
        /// If no account is found, that step is skipped, but the doctor is still removed.
        /// </summary>
        public virtual void Remove(Medico medico)
        {
            Usuario u = _usuarioService.Get(medico.Id);

            if (u != null)
            {
                _usuarioService.Remove(u);
            }

            base.Remove(medico);
        }
    }
}
