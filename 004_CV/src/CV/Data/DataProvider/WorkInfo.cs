/*
 * Wraps one Paciente as the payload handed to the worker class.
 */
using CV.Core.Entities;

namespace CV.Data.DataProvider
{   
    public class WorkInfo
    {
        public Paciente Paciente;

        public WorkInfo(Paciente p)
        {
            Paciente = p;
        }
    }
}
