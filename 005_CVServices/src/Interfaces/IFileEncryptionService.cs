/*
 * Declares file encryption and decryption, each returning a FileInfo for its output file.
 */
using System.IO;

namespace CV.Services.Interfaces
{
    public interface IFileEncryptionService
    {
        FileInfo EncryptFile(FileInfo inputFile);
        FileInfo DecryptFile(FileInfo inputFile);
    }
}
