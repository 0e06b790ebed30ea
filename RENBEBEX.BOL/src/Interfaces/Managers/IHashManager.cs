/*
 * Hashes a byte array with a caller-supplied HashAlgorithm and returns text; the input is passed
 * by ref.
 */
using System.Security.Cryptography;

namespace RENBEBEX.BOL.Interfaces.Managers
{
    public interface IHashManager
    {
        string GenerateHash(HashAlgorithm hashAlgorithm, ref byte[] input);
    }
}
