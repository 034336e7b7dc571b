/*
 * Gives expediente numbers to a medico's patients that lack one, reading and saving through a
 * PacienteDataProvider. The constructor stores the supplied BackgroundWorker and the Medico taken
 * from the WorkInfoMedico.
 */
using System.ComponentModel;
using CV.Core;
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services
{
    public class MedicoDpWorkerClassService
    {
        private readonly BackgroundWorker _bgWorker;
        private Medico _medico;

        public MedicoDpWorkerClassService(WorkInfoMedico info, BackgroundWorker bw)
        {
            _bgWorker = bw;
            _medico = info.Medico;
        }

        /// <summary>
        /// Returns true in every case, including when no patient needs a number.
        /// </summary>
        public bool AssignExpedienteNo(int medicoId)
        {
            var pacienteDp = new PacienteDataProvider();
            var pacientes = pacienteDp.GetPacientesWithOutExpedienteNo(medicoId);
            if (pacientes.Count == 0) return true;

            foreach (var paciente in pacientes)
            {
                if (string.IsNullOrEmpty(paciente.ExpedienteNo))
                {
                    var pacienteId = System.Convert.ToInt32(paciente.Id);
                    // The next number is fetched inside the loop, after the previous patient has
                    // been saved. It is written to a freshly loaded copy of the record before that
                    // copy is saved.
                    var newExpedienteNo = pacienteDp.GetNextExpedienteNo(medicoId);
                    var f = pacienteDp.Get(pacienteId);
                    f.ExpedienteNo = newExpedienteNo;
                    pacienteDp.Save(f);
                }
            }

            return true;
        }
    }
}
