using System.Collections.Generic;
using System.Data;
using System.Linq;
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class MedicoService : IMedicoService
    {
        private readonly MedicoDataProvider _medicoDataProvider;

        public MedicoService()
        {
            _medicoDataProvider = new MedicoDataProvider();
        }

        public override Medico Get(int id, bool includeDeleted)
        {
            return _medicoDataProvider.Get(id, includeDeleted);
        }

        public Medico GetByUsuarioId(int id)
        {
            return _medicoDataProvider.GetByUsuarioId(id);
        }

        /// <summary>
        /// Loads the medico through the inherited Get and then reads its Programas user
        /// configuration. The result is true only when that entry exists and its Valor is
        /// non-empty.
        /// </summary>
        public override bool AutoGenerateExpedienteNo(int medicoId)
        {
            var result = false;
            var configurationService = new ConfigurationUsuarioService();
            var medico = Get(medicoId);
            var config = configurationService.Get(medico.Id, ConfigUsuarioCategoria.Programas);

            if (config == null)
                return false;

            if (!string.IsNullOrEmpty(config.Valor)) result = true;

            return result;
        }

        public override IList<Medico> GetMedicoAcceso(int medicoId)
        {
            return _medicoDataProvider.GetMedicoAcceso(medicoId); 
        }

        public override IList<Medico> GetMedicoNoAcceso(int medicoId)
        {
            return _medicoDataProvider.GetMedicoNoAcceso(medicoId);
        }

        /// <summary>
        /// Removes every access entry for the medico in a single provider call.
        /// </summary>
        public override void DeleteMedicoAccessAll(int medicoId)
        {
            _medicoDataProvider.DeleteMedicoAccessAll(medicoId);
        }

        public override DataSet GetRecepcionistaLista(int medicoId)
        {
            return _medicoDataProvider.GetRecepcionistaLista(medicoId);
        }

        public override void TransferExpedientes(int sourceMedicoId, int targetMedicoId)
        {
            _medicoDataProvider.TransferExpedientes(sourceMedicoId, targetMedicoId);
        }

        /// <summary>
        /// Returns true when a medico other than currentMedicoId already uses medicoNo, so a record
        /// checked against its own number does not clash. It scans the full list returned by the
        /// inherited Get().
        /// </summary>
        public bool MedicoNoExists(string medicoNo, int currentMedicoId)
        {
            return Get().Any(x => x.MedicoId != currentMedicoId && x.MedicoNo == medicoNo);
        }

        public int GetnumeroDePacientes(int medicoId)
        {
            return _medicoDataProvider.GetnumeroDePacientes(medicoId);
        }
    }

}
