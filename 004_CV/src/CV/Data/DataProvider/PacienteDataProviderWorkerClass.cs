/*
 * Deletes a patient on a BackgroundWorker. It reports progress in four steps, then appends a note
 * to the patient, clears its expediente number and soft-deletes it through PacienteDataProvider.
 */
using System.ComponentModel;
using System.Threading;
using CV.Core.Entities;

namespace CV.Data.DataProvider
{
    public class PacienteDataProviderWorkerClass
    {
        private readonly BackgroundWorker _bgWorker;

        public PacienteDataProviderWorkerClass(WorkInfo info, BackgroundWorker bw)
        {
            _bgWorker = bw;
        }

        /// <summary>
        /// Progress reaches 100 after about two seconds of pauses, before any data work begins.
        /// </summary>
        public void Delete(int id)
        {
            Thread.Sleep(500);
            _bgWorker.ReportProgress(25);

            Thread.Sleep(500);
            _bgWorker.ReportProgress(50);

            Thread.Sleep(500);
            _bgWorker.ReportProgress(75);

            Thread.Sleep(500);
            _bgWorker.ReportProgress(100);

            // Do Remove action
            var dp = new PacienteDataProvider();            
            var p = dp.Get(id);
            
            var i = p.InfoAdicional;
            i += string.Format(" El expediente fue eliminado. El No. de Expediente '{0}' sera reciclado.", p.ExpedienteNo);
            p.InfoAdicional = i;
            // A cleared number no longer counts toward GetNextExpedienteNo.
            p.ExpedienteNo = string.Empty;

            // save the changes
            dp.Remove(p);
        }
    }
}
