/*
 * Encrypts and decrypts strings with AES in ECB mode under a key built from an MD5 hash of a text
 * key, and produces Base64 SHA-512 hashes. Encrypt and Decrypt build the key the same way, so text
 * encrypted by one instance only decrypts with an instance holding the same key string. Failures
 * are swallowed: Decrypt returns an empty string and Encrypt returns null.
 */
using RENBEBEX.BOL.Interfaces.Services.Security;
using System;
using System.Security.Cryptography;
using System.Text;

namespace RENBEBEX.BOL.Services.Security
{
    public class Encryptor : IEncryptor
    {
        /// <summary>
        /// Text form of the key; it is hashed again on every Encrypt and Decrypt call.
        /// </summary>
        private readonly string _key;

        public Encryptor()
        {
            // Parameterless construction uses a fixed built-in key, so all instances built this
            // way can read each other's output.
            _key = "<encryption-key>";
        }

        public Encryptor(string key)
        {
            _key = key;
        }

        public string Decrypt(string input)
        {
            try
            {
                using (var aesAlg = (Aes)CryptoConfig.CreateFromName("AesManaged"))
                using (var md5 = new MD5CryptoServiceProvider())
                {
                    string plaintext = null;
                    var keyBytes = new byte[32];
                    // The 16-byte MD5 hash is copied to offsets 0 and 15 of the 32-byte buffer;
                    // the second copy overwrites byte 15 with the hash's first byte and byte 31
                    // stays zero, giving a 256-bit key. Encrypt repeats this exactly, so a change
                    // here must be matched there or existing ciphertext will not decrypt.
                    var hash = md5.ComputeHash(Encoding.ASCII.GetBytes(_key));
                    Array.Copy(hash, 0, keyBytes, 0, 16);
                    Array.Copy(hash, 0, keyBytes, 15, 16);
                    aesAlg.Key = keyBytes;
                    aesAlg.Mode = CipherMode.ECB;

                    var decryptor = aesAlg.CreateDecryptor();
                    // Invalid Base64 throws and is caught below; an empty input decodes to no
                    // bytes and skips decryption, so the method then returns null rather than an
                    // empty string.
                    var inputBytes = Convert.FromBase64String(input);
                    if (inputBytes.Length != 0)
                    {
                        plaintext = Encoding.ASCII.GetString(decryptor.TransformFinalBlock(inputBytes, 0, inputBytes.Length));
                    }

                    return plaintext;
                }
            }
            catch
            {
                // Something went wrong trying to decrypt the input.
                // Return an empty string.
                return string.Empty;
            }
        }

        /// <summary>
        /// Encrypt the given string. This should not be a Hash as we need to be able to return the Encrypted Value.
        /// </summary>
        /// <param name="input">The Text to Encrypt</param>
        /// <returns>the encryted input.</returns>
        public string Encrypt(string input)
        {
            using (var aesAlg = (Aes)CryptoConfig.CreateFromName("AesManaged"))
            using (var md5 = new MD5CryptoServiceProvider())
            {
                try
                {
                    // Setup the Algorithm with our secret Key.
                    var keyBytes = new byte[32];
                    var hash = md5.ComputeHash(Encoding.ASCII.GetBytes(_key));
                    Array.Copy(hash, 0, keyBytes, 0, 16);
                    Array.Copy(hash, 0, keyBytes, 15, 16);
                    aesAlg.Key = keyBytes;
                    aesAlg.Mode = CipherMode.ECB;

                    // Encrypt the Credentials.
                    var encryptor = aesAlg.CreateEncryptor();

                    // A null input throws here and is caught, returning null; non-ASCII characters
                    // are encoded as '?', so they do not survive a round trip.
                    var inputBytes = Encoding.ASCII.GetBytes(input);
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(inputBytes, 0, inputBytes.Length));
                }
                catch (Exception)
                {
                    // Something's gone very wrong.
                    return null;
                }
            }
        }

        public string Hash(string input)
        {
            // Unlike the other two methods there is no try block, so a null input throws to the
            // caller; the result is the 88-character Base64 form of the 64-byte digest.
            using (SHA512 shaHash = SHA512.Create())
            {
                byte[] inputBytes = Encoding.ASCII.GetBytes(input);
                byte[] hashBytes = shaHash.ComputeHash(inputBytes);
                return Convert.ToBase64String(hashBytes);
            }
        }
    }
}
