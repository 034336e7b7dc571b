/*
 * Hashes passwords with a random salt, and encrypts or decrypts strings with a symmetric key
 * derived from fixed class-level values. ComputeHashWithSalt is the shared core:
 * GetPasswordHashAndSalt calls it with an empty salt so a new one is made, and VerifyHash calls it
 * again with the salt taken from the stored value. Encrypt and Decrypt build identical key and IV
 * settings, so text from one reverses only through the other.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace CV.Data.Security
{
    public class CryptoService : ICryptoService
    {
        /// <summary>
        /// Fed with _saltvalue into the key derivation in Encrypt and Decrypt; changing either
        /// makes earlier ciphertext undecryptable.
        /// </summary>
        private string _passphrase {
            get { return "PASSPHRASE_PLACEHOLDER"; }
        }
        private string _saltvalue
        {
            get { return "SALT_VALUE_PLACEHOLDER"; }
        }

        /// <summary>
        /// Explicit interface members are reachable only through an ICryptoService reference.
        /// </summary>
        string ICryptoService.ComputeHashWithSalt(string plainText, ref byte[] salt, HashAlgorithm hashAlgorithm)
        {
            return ComputeHashWithSalt(plainText, ref salt, hashAlgorithm);
        }

        HashAndSaltModel ICryptoService.GetPasswordHashAndSalt(string password)
        {
            // An empty salt makes ComputeHashWithSalt generate one and hand it back through ref,
            // so salt holds the new bytes afterwards.
            byte[] salt = new byte[0];
            string passwordHash = ComputeHashWithSalt(password, ref salt, HashAlgorithm.SHA256);

            string m = Encoding.UTF8.GetString(salt);
            return new HashAndSaltModel() { PasswordHash = passwordHash, Salt = m };
        }

        bool ICryptoService.VerifyHash(string plainText, string hashValue, HashAlgorithm hashAlgorithm, byte[] salt = null)
        {
            byte[] bHashWithSaltOriginal = null;
            try
            {

                // A value that is not valid Base64 is treated as a mismatch instead of throwing.
                bHashWithSaltOriginal = Convert.FromBase64String(hashValue);
            }
            catch (Exception)
            {
                return false;
            }

            int hashSizeInBits;

            switch (hashAlgorithm)
            {
                case HashAlgorithm.SHA1:
                    // Hash values for SHA1 are 160 bits wide.
                    hashSizeInBits = 160;
                    break;
                case HashAlgorithm.SHA256:
                    hashSizeInBits = 256;
                    break;
                case HashAlgorithm.SHA384:
                    hashSizeInBits = 384;
                    break;
                case HashAlgorithm.SHA512:
                    hashSizeInBits = 512;
                    break;
                default:
                    // Must be MD5.
                    hashSizeInBits = 128;
                    break;
            }

            // Stored values are hash bytes followed by salt bytes; e.g. SHA256 gives 32 bytes, so
            // a 38-byte value leaves 6 bytes of salt.
            int hashSizeInBytes = hashSizeInBits / 8;

            if (bHashWithSaltOriginal.Length < hashSizeInBytes)
            {
                return false;
            }

            string hashValueCompute;

            // With no salt supplied, the salt is read from the bytes after the hash in the stored
            // value.
            if (salt == null || salt.Length == 0)
            {
                salt = new byte[bHashWithSaltOriginal.Length - hashSizeInBytes];
                for (int iter = 0; iter < salt.Length; iter++)
                {
                    salt[iter] = bHashWithSaltOriginal[hashSizeInBytes + iter];
                }
            }

            hashValueCompute = ComputeHashWithSalt(plainText, ref salt, hashAlgorithm);

            // Compares the Base64 of hash plus salt, so a caller-given salt must also equal the
            // one embedded in hashValue.
            return hashValue == hashValueCompute;

        }

        /// <summary>
        /// Returns Base64 of hash(UTF-8 text + salt) followed by the salt itself, so the result
        /// carries what VerifyHash needs. Example: 3-byte text and a 5-byte salt hash an 8-byte
        /// input; SHA256 yields 32 bytes, plus 5 gives 37 bytes and 52 Base64 characters.
        /// </summary>
        private string ComputeHashWithSalt(string plainText, ref byte[] salt, HashAlgorithm hashAlgorithm = HashAlgorithm.SHA256)
        {

            if (salt == null || salt.Length == 0)
            {
                // Random.Next's upper bound is exclusive, so the new salt is 4 to 7 bytes;
                // GetNonZeroBytes fills it with no zero bytes.
                int maxSaltSize = new Random().Next(4, 8);
                salt = new byte[maxSaltSize];

                var rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
                rng.GetNonZeroBytes(salt);
            }

            byte[] bPlainText = System.Text.Encoding.UTF8.GetBytes(plainText);

            byte[] bHashPlainTextAndSalt = new byte[bPlainText.Length + salt.Length];

            for (int i = 0; i < bPlainText.Length; i++)
            {
                bHashPlainTextAndSalt[i] = bPlainText[i];
            }

            for (int i = 0; i < salt.Length; i++)
            {
                bHashPlainTextAndSalt[bPlainText.Length + i] = salt[i];
            }

            System.Security.Cryptography.HashAlgorithm algorithm;

            switch (hashAlgorithm)
            {
                case HashAlgorithm.SHA1:
                    algorithm = new System.Security.Cryptography.SHA1Managed();
                    break;
                case HashAlgorithm.SHA256:
                    algorithm = new System.Security.Cryptography.SHA256Managed();
                    break;
                case HashAlgorithm.SHA384:
                    algorithm = new System.Security.Cryptography.SHA384Managed();
                    break;
                case HashAlgorithm.SHA512:
                    algorithm = new System.Security.Cryptography.SHA512Managed();
                    break;
                // Any value not listed above, MD5 included, falls back to MD5, matching the
                // 128-bit default in VerifyHash.
                default:
                    algorithm = new System.Security.Cryptography.MD5CryptoServiceProvider();
                    break;
            }

            byte[] bHash = algorithm.ComputeHash(bHashPlainTextAndSalt);

            byte[] bHashPlusSalt = new byte[bHash.Length + salt.Length];

            for (int i = 0; i < bHash.Length; i++)
            {
                bHashPlusSalt[i] = bHash[i];
            }

            for (int i = 0; i < salt.Length; i++)
            {
                bHashPlusSalt[bHash.Length + i] = salt[i];
            }

            return Convert.ToBase64String(bHashPlusSalt);

        }

        string ICryptoService.Encrypt(string toEncrypt)
        {
            string hashName = "MD5";
            int pwdIterations = 1;
            // The ASCII IV is 16 bytes, matching Rijndael's default 128-bit block that CBC mode
            // needs for its IV.
            string initVector = "INIT_VECTOR_16CH";
            int keySize = 128;
            var initVectorBytes = Encoding.ASCII.GetBytes(initVector);
            var saltValueBytes = Encoding.ASCII.GetBytes(_saltvalue);
            var plainTextBytes = Encoding.UTF8.GetBytes(toEncrypt);

            // Key bytes come from the passphrase and salt through PasswordDeriveBytes with MD5 and
            // one iteration; 128 / 8 gives a 16-byte key.
            var password = new System.Security.Cryptography.PasswordDeriveBytes(_passphrase, saltValueBytes, hashName, pwdIterations);

            var keyBytes = password.GetBytes(keySize / 8);

            System.Security.Cryptography.RijndaelManaged symmetricKey = new System.Security.Cryptography.RijndaelManaged {Mode = System.Security.Cryptography.CipherMode.CBC};
            var encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes);
            
            var memStream = new MemoryStream();
            var cryptoStream = new System.Security.Cryptography.CryptoStream(memStream, encryptor, System.Security.Cryptography.CryptoStreamMode.Write);

            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
            // FlushFinalBlock writes the last padded block; reading memStream before it would drop
            // the tail of the ciphertext.
            cryptoStream.FlushFinalBlock();

            var cipherTextBytes = memStream.ToArray();

            memStream.Close();
            cryptoStream.Close();

            return Convert.ToBase64String(cipherTextBytes);
        }

        string ICryptoService.Decrypt(string encrypted)
        {
            // Every setting here must equal Encrypt's, or the derived key or IV differs and
            // decryption fails or yields other bytes.
            string hashName = "MD5";
            int pwdIterations = 1;
            string initVector = "INIT_VECTOR_16CH";
            int keySize = 128;
            var initVectorBytes = Encoding.ASCII.GetBytes(initVector);
            var saltValueBytes = Encoding.ASCII.GetBytes(_saltvalue);
            var cipherTextBytes = Convert.FromBase64String(encrypted);
            var password = new System.Security.Cryptography.PasswordDeriveBytes(_passphrase, saltValueBytes, hashName, pwdIterations);

            var keyBytes = password.GetBytes(keySize / 8);

            System.Security.Cryptography.RijndaelManaged symmetricKey = new System.Security.Cryptography.RijndaelManaged {Mode = System.Security.Cryptography.CipherMode.CBC};
            var decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);

            var memStream = new MemoryStream(cipherTextBytes, 0, cipherTextBytes.Length);
            var cryptoStream = new System.Security.Cryptography.CryptoStream(memStream, decryptor, System.Security.Cryptography.CryptoStreamMode.Read);
            // Padded plaintext is never longer than the ciphertext, so this buffer holds it; only
            // the cont bytes actually read are decoded.
            byte[] plainTextBytes = new byte[cipherTextBytes.Length];

            int cont = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);

            memStream.Close();
            cryptoStream.Close();

            return Encoding.UTF8.GetString(plainTextBytes, 0, cont);
        }
    
    }

    /// <summary>
    /// Pairs the Base64 hash-plus-salt with the salt decoded as UTF-8 text.
    /// </summary>
    public class HashAndSaltModel
    {
        public string PasswordHash { get; set; }
        public string Salt { get; set; }
    }
}
