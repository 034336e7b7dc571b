using System.IO;
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class IRespaldoService : ServiceBase<Respaldo, RespaldoDataProvider>
    {
        public const string DirectoriesToBackUp = "Data,Fotos,Recetas,Templates";
        /// <summary>
        /// Crea un respaldo de la base de datos.
        /// Formato del archivo de respaldo (fecha_cedula.fdb).
        /// </summary>
        public abstract bool BackUpDatabase(string fileName);
        public abstract string GetBackUpName();
        /// <summary>
        /// Gets the backup directory path.
        /// </summary>
        public abstract string GetDefaultPath();
        /// <summary>
        /// Adds directories to the zip file.
        /// </summary>
        /// <param name="pathToSave">The zip file name. Where to save the file.</param>
        /// <param name="directoryToZip">Directory to be compressed.</param>
        /// <param name="extToIgnore">Files extentions to ignore. Separated with ',' coma.</param>
        public abstract void BackUpZipFile(string pathToSave, FileInfo directoryToZip, string extToIgnore);
        /// <summary>
        /// Restaura un archivo comprimido en la ubicacion deseada.
        /// </summary>
        public abstract void RestoreZipFile(string zipPathAndFile, string targetDestination);
        /// <summary>
        /// Deletes the current directories used by the app before backup.
        /// </summary>
        public abstract void DeleteCurrentFilesForRestore();
        /// <summary>
        /// Copies an entire directory.
        /// </summary>
        public abstract void CopyAllForRestore(DirectoryInfo source, DirectoryInfo target, bool overwrite, string searchPattern, bool copySubDirectories);
        /// <summary>
        /// Checks if a file extention is '.007' it's a valid restore file.
        /// </summary>
        public abstract bool CheckIfRestoreFileIsValid(string filePath);
    }
}
