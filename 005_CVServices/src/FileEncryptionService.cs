/*
 * Encrypts and decrypts files by handing the given FileInfo to one FileEncryption instance created
 * with the service and returning the FileInfo it gives back; no checks or state are added here.
 */
using System.IO;
using CV.Data.Classes;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class FileEncryptionService : IFileEncryptionService
    {
        private readonly FileEncryption _fileEncryption;

        public FileEncryptionService()
        {
            _fileEncryption = new FileEncryption();
        }

        #region Expose Methods

        public FileInfo EncryptFile(FileInfo inputFile)
        {
            return _fileEncryption.EncryptFile(inputFile);
        }

        public FileInfo DecryptFile(FileInfo inputFile)
        {
            return _fileEncryption.DecryptFile(inputFile);
        }

        #endregion
    }
}
