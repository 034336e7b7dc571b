namespace CV.Data.Security
{
    public enum HashAlgorithm
    {
        SHA1,
        SHA256,
        SHA384,
        SHA512,
        MD5
    }

    /// <summary>
    /// Provides encryption and decryption services.
    /// </summary>
    public interface ICryptoService
    {
        /// <summary>
        /// Calculates the encrypted version of the plain text. The encryption is salt based.
        /// </summary>
        /// <param name="plainText">the text to encrpyt.</param>
        /// <param name="salt">if the salt is not specified (equals null), a new one is generated.</param>
        /// <param name="hashAlgorithm">The hashing algorithm used.</param>
        string ComputeHashWithSalt(string plainText, ref byte[] salt, HashAlgorithm hashAlgorithm = HashAlgorithm.SHA256);

        /// <summary>
        /// Generates a salt value & the hash value for given password.
        /// </summary>
        HashAndSaltModel GetPasswordHashAndSalt(string password);

        /// <summary>
        /// Is the hash of the plain text equal to the hash.
        /// </summary>
        bool VerifyHash(string plainText, string hashValue, HashAlgorithm hashAlgorithm = HashAlgorithm.SHA256, byte[] salt = null);

        /// <summary>
        /// Encrypts a string.
        /// </summary>
        string Encrypt(string toEncrypt);

        /// <summary>
        /// Decrypts a string.
        /// </summary>
        string Decrypt(string encrypted);
    }
}
