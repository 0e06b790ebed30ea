using System;
using System.Linq;
using System.Text;
using RENBEBEX.DAL;
using RENBEBEX.BOL.Interfaces;
using System.Security.Cryptography;
using System.Data;
using Newtonsoft.Json;

namespace RENBEBEX.BOL.Global_Classes
{
    /// <summary>
    /// Describes an MP5 database request
    /// </summary>
    public class MP5RequestDetails
    {
        /// <summary>
        /// Identifies an individual MP5 database
        /// </summary>
        public Guid MP5LinkGUID { get; set; }

        /// <summary>
        /// Identifies which database from a group of databases that share the same MP5LinkGUID should be used.  This value identifies the target database's SQL Server database ID
        /// </summary>
        public int DBID { get; set; }

        /// <summary>
        /// The server on which the target database resides
        /// </summary>
        public string Server { get; set; }
    }

    /// <summary>
    /// Encrypts and decrypts strings with a key derived from sKey. Both directions build the key
    /// the same way, so a value only round-trips when both sides hold the same key string.
    /// </summary>
    public class Encryptor : IEncryptor
    {
        private string sKey;
        public Encryptor()
        {
            sKey = "ENCRYPTION_KEY_PLACEHOLDER";
        }

        public Encryptor(string key)
        {
            sKey = key;
        }
        
        /// <summary>
        /// Input must be Base64, and malformed input throws from Convert.FromBase64String.
        /// Decrypted bytes are read back as ASCII.
        /// </summary>
        public string AES_Decrypt(string input)
        {
            var AES = new RijndaelManaged();
            var Hash_AES = new MD5CryptoServiceProvider();
            string decrypted = null;
            
            byte[] hash = new byte[32];
            // The 16-byte MD5 digest of sKey is copied into a 32-byte array, so AES.Key is set to
            // a 256-bit key.
            byte[] temp = Hash_AES.ComputeHash(System.Text.ASCIIEncoding.ASCII.GetBytes(sKey));
            Array.Copy(temp, 0, hash, 0, 16);
            Array.Copy(temp, 0, hash, 15, 16);
            AES.Key = hash;
            AES.Mode = CipherMode.ECB;
            var DESDecrypter = AES.CreateDecryptor();

            var buffer = Convert.FromBase64String(input);
            // Input that decodes to zero bytes returns null rather than an empty string.
            if (buffer.Length > 0)
            {
                decrypted = System.Text.ASCIIEncoding.ASCII.GetString(DESDecrypter.TransformFinalBlock(buffer, 0, buffer.Length));
            }

            return decrypted;
        }

        /// <summary>
        /// Returns Base64 ciphertext. Any exception, including a null input, returns null instead
        /// of throwing. Non-ASCII characters become '?' under ASCII encoding and do not round-trip.
        /// </summary>
        public string AES_Encrypt(string input)
        {
            var AES = new RijndaelManaged();
            var Hash_AES = new MD5CryptoServiceProvider();
            string encrypted = "";
            try
            {
                byte[] hash = new byte[32];
                byte[] temp = Hash_AES.ComputeHash(System.Text.ASCIIEncoding.ASCII.GetBytes(sKey));
                Array.Copy(temp, 0, hash, 0, 16);
                Array.Copy(temp, 0, hash, 15, 16);
                AES.Key = hash;
                AES.Mode = CipherMode.ECB;
                var DESEncrypter = AES.CreateEncryptor();

                byte[] buffer = System.Text.Encoding.ASCII.GetBytes(input);
                encrypted = Convert.ToBase64String(DESEncrypter.TransformFinalBlock(buffer, 0, buffer.Length));
                return encrypted;
            }
            catch (Exception)
            {

                return null;
            }
     
        }
    }

    /// <summary>
    /// Adds the user's identity to the request details. SessionFound stays false until the details
    /// are located.
    /// </summary>
    public class MP5SessionDetails:MP5RequestDetails
    {
        /// <summary>
        /// The user's MP5 user ID
        /// </summary>
        public int MP5UserID { get; set; }

        /// <summary>
        /// The user's MP5 role ID
        /// </summary>
        public int MP5RoleID { get; set; }

        /// <summary>
        /// Set to true when the details were found for the current session
        /// </summary>
        public bool SessionFound { get; set; } = false;

        /// <summary>
        /// The user name of the current user
        /// </summary>
        public string MP5UserName { get; set; }
    }
}
