using System.Data;
using System.Drawing;
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Data.DataSets;

namespace CV.Services.Interfaces
{
    public abstract class IPacienteService : ServiceBase<Paciente, PacienteDataProvider>
    {
        public abstract bool Cv3FotoExists(int pacienteId);
        /// <summary>
        /// Deberia ser usado para buscar a un paciente cuando se esta migrando de la CV3.
        /// </summary>
        public abstract Paciente GetByCv3PacienteId(int cv3PacienteId);
        /// <summary>
        /// Obtiene el paciente por el numero de expediente.
        /// En caso de no existir retorna NULL.
        /// </summary>
        public abstract Paciente GetByNoExpediente(string noExpediente);

        public abstract string GetPictureFileNameOnly(int pacienteId);
        public abstract string GetPictureFileNameOnly(Paciente paciente);
        public abstract string GetPictureFullPath(int pacienteId);
        public abstract Image GetPicture(int pacienteId);
        public abstract string GetPictureFullPath(string pacienteFotoPath);
        public abstract string GetPictureFullPath(Paciente paciente);
        public abstract void RemovePictureFile(int pacienteId);
        public abstract void RemovePictureDatabase(int pacienteId);
        public abstract void SavePictureFile(int pacienteId, string fileName, string sourceFile);
        public abstract void SavePictureDatabase(int pacienteId, string fileName);
        public abstract string GetPacienteFullName(int pacienteId);
        public abstract ds_paciente GetSearchList(int usuarioId, int maxNoOfPacientesToDisplay);
        public abstract ds_paciente GetSearchList(int usuarioId, int maxNoOfPacientesToDisplay, bool needsActivation);
        /// <summary>
        /// Gets the next Number following the last one added.
        /// </summary>
        public abstract string GetNextExpedienteNo(int medicoId);
        public abstract DataSet GetGeneroDropDown();
        public abstract DataSet GetTipoDeSangreDropDown();
        public abstract DataSet GetTabaquismoDropDown();
        public abstract DataSet GetAlcoholismoDropDown();
        public abstract int CreateConsulta(int medicoId, int pacienteId);
        /// <summary>
        /// It appends the '%' character at the end of each string.
        /// </summary>
        /// <exception cref="CvInvalidpacienteFilterException"></exception>
        public abstract string GetDataGridStringFilter(string searchParam);
    }
}
