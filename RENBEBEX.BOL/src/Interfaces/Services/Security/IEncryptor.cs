/*
 * Declares string encryption, decryption and hashing.
 */
namespace RENBEBEX.BOL.Interfaces.Services.Security;

public interface IEncryptor
{
    string Decrypt(string input);

    string Encrypt(string input);

    string Hash(string input);
}
