/*
 * Declares hashing a byte array into a string with a caller-supplied algorithm.
 */
using System.Security.Cryptography;

namespace RENBEBEX.BOL.Interfaces.Managers.Infrastructure;

public interface IHashManager
{
    string GenerateHash(HashAlgorithm hashAlgorithm, ref byte[] input);
}
