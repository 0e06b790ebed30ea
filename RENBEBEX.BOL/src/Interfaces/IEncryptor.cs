/*
 * Declares AES encryption and decryption from string to string.
 */
namespace RENBEBEX.BOL.Interfaces {
    public interface IEncryptor {
        string AES_Decrypt(string input);
        string AES_Encrypt(string input);
    }
}
