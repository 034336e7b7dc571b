/*
 * Encrypts .sql and .txt files into .cv6s and .cv6t files beside them and decrypts those back,
 * using Rijndael with key bytes from CvSecurity and an IV taken from a fixed string. The two
 * extension maps are inverses of each other, so a file run through EncryptFile and then
 * DecryptFile comes back under its original name. Both directions copy byte by byte and overwrite
 * any existing output file.
 */
using CV.Core.Entities;
using CV.Core.Events;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CV.Data.Classes
{
    public class FileEncryption
    {
        public const string UNENCRYPTED_SQL_FILE_EXTENSION = "sql";
        public const string ENCRYPTED_SQL_FILE_EXTENSION = "cv6s";
        public const string UNENCRYPTED_TXT_FILE_EXTENSION = "txt";
        public const string ENCRYPTED_TXT_FILE_EXTENSION = "cv6t";

        /// <summary>
        /// Maps a plain extension, without the dot, to its encrypted one; lookups are
        /// case-sensitive, so "SQL" is not found.
        /// </summary>
        public Dictionary<string, string> EncryptedExtensions
        {
            get { return _encryptedExtensions; }
        }

        /// <summary>
        /// Inverse of EncryptedExtensions, e.g. "cv6t" maps back to "txt".
        /// </summary>
        public Dictionary<string, string> DecryptedExtensions
        {
            get { return _decryptedExtensions; }
        }

        private readonly Dictionary<string, string> _encryptedExtensions;
        private readonly Dictionary<string, string> _decryptedExtensions;

        /// <summary>
        /// Read once in the constructor; Rijndael accepts only 16, 24 or 32 key bytes, so
        /// CreateEncryptor and CreateDecryptor throw for any other length.
        /// </summary>
        private readonly byte[] _password;

        /// <summary>
        /// Its ASCII bytes are the IV in both directions; they must number 16 to fit the default
        /// 128-bit block, and a file must be decrypted with the same value it was encrypted with.
        /// </summary>
        private string _initVector = "HR$2pIjHR$2pIj12";

        public FileEncryption()
        {
            var security = new CvSecurity();
            _password = security.GetEncryptionPassword();

            _encryptedExtensions = new Dictionary<string, string>
            {
                {UNENCRYPTED_SQL_FILE_EXTENSION, ENCRYPTED_SQL_FILE_EXTENSION},
                {UNENCRYPTED_TXT_FILE_EXTENSION, ENCRYPTED_TXT_FILE_EXTENSION}
            };

            _decryptedExtensions = new Dictionary<string, string>
            {
                {ENCRYPTED_SQL_FILE_EXTENSION, UNENCRYPTED_SQL_FILE_EXTENSION},
                {ENCRYPTED_TXT_FILE_EXTENSION, UNENCRYPTED_TXT_FILE_EXTENSION}
            };
        }

        public FileInfo EncryptFile(string inputFile)
        {
            var info = new FileInfo(inputFile);
            return EncryptFile(info);
        }

        /// <summary>
        /// Writes &lt;name&gt;.&lt;mapped extension&gt; in the input's directory, e.g. report.sql
        /// becomes report.cv6s; an extension missing from the map, including none at all, throws
        /// KeyNotFoundException before any file is created.
        /// </summary>
        public FileInfo EncryptFile(FileInfo inputFile)
        {
            
            var outputBytes = _password;
            var directoryName = inputFile.DirectoryName;
            var inputFileName = Path.GetFileNameWithoutExtension(inputFile.Name);
            var originalExt = inputFile.Extension.Replace(".", "");
            var replaceExt = _encryptedExtensions[originalExt];

            var outputFile = Path.Combine(directoryName, string.Format("{0}.{1}", inputFileName, replaceExt));

            using (var fsOut = new FileStream(outputFile, FileMode.Create))
            {
                var encryptor = new RijndaelManaged();
                var encVector = Encoding.ASCII.GetBytes(_initVector);
                using (var cryptoStream = new CryptoStream(fsOut, encryptor.CreateEncryptor(outputBytes, encVector), CryptoStreamMode.Write))
                using (var fsIn = new FileStream(inputFile.FullName, FileMode.Open))
                {
                    int data;
                    while ((data = fsIn.ReadByte()) != -1)
                    {
                        cryptoStream.WriteByte((byte)data);
                    }

                    fsIn.Close();
                    // Closing the CryptoStream writes the final padded block; without it the
                    // output would lack its last block.
                    cryptoStream.Close();
                    fsOut.Close();
                }
            }

            var fileInfo = new FileInfo(outputFile);
            return fileInfo;
        }

        public FileInfo DecryptFile(string inputFile)
        {
            var info = new FileInfo(inputFile);
            return DecryptFile(info);
        }

        /// <summary>
        /// Reverse of EncryptFile: report.cv6s becomes report.sql beside it, and an unmapped
        /// extension throws KeyNotFoundException before anything is opened.
        /// </summary>
        public FileInfo DecryptFile(FileInfo inputFile)
        {
            
            var encVector = Encoding.ASCII.GetBytes(_initVector);
            var outputBytes = _password;
            var directoryName = inputFile.DirectoryName;
            var inputFileName = Path.GetFileNameWithoutExtension(inputFile.Name);
            var originaExt = inputFile.Extension.Replace(".","");
            var replaceExt = _decryptedExtensions[originaExt];
            var outputFile = Path.Combine(directoryName, string.Format("{0}.{1}", inputFileName, replaceExt));

            using (var fsIn = new FileStream(inputFile.FullName, FileMode.Open))
            {
                var encryptor = new RijndaelManaged();
                using (var cryptoStream = new CryptoStream(fsIn, encryptor.CreateDecryptor(outputBytes, encVector), CryptoStreamMode.Read))
                using (var fsOut = new FileStream(outputFile, FileMode.Create))
                {
                    // A wrong key or IV, or a damaged file, usually shows up here as a
                    // CryptographicException when the final padding is checked.
                    try
                    {
                        int data;
                        while ((data = cryptoStream.ReadByte()) != -1)
                        {
                            fsOut.WriteByte((byte)data);
                        }
                    }
                    catch
                    {
                        // The output is closed first so it can be deleted; the partial file is
                        // removed and the original exception rethrown.
                        fsOut.Close();
                        File.Delete(outputFile);
                        throw;
                    }

                    fsOut.Close();
                    cryptoStream.Close();
                    fsIn.Close();
                }
            }

            
            var info = new FileInfo(outputFile);
            return info;
        }
    }

}
