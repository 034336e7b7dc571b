/*
 * Abstract service for UserFile records. It declares per-patient listing, retrieval of a single
 * file as a string, and the lists of extensions and types used by the format check.
 */
using System.Collections.Generic;
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class IUserFileService : ServiceBase<UserFile, UserFileDataProvider>
    {
        public abstract string GetFile(int id);
        public abstract bool UserFileHasValidFormat(string extension);
        public abstract List<string> GetValidExtensions();
        public abstract List<string> GetValidTypes();
        public abstract IList<UserFile> GetByPacienteId(int pacienteId);
    }
}
