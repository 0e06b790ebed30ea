/*
 * Hashes the input bytes with the caller's algorithm and returns the digest as lowercase
 * hexadecimal text.
 */
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

using RENBEBEX.BOL.Interfaces.Managers.Infrastructure;

namespace RENBEBEX.BOL.Managers.Infrastructure;

public class HashManager : IHashManager
{
    public string GenerateHash(HashAlgorithm hashAlgorithm, ref byte[] input)
    {
        var hash        = hashAlgorithm.ComputeHash(input);
        var stringBuilder = new StringBuilder();

        for (var i = 0; i <= hash.Length - 1; i++)
        {
            // Each byte becomes two lowercase hex digits in invariant culture (for example, 10
            // gives "0a"), so a 32-byte digest yields 64 characters.
            _ = stringBuilder.Append(hash[i].ToString("x2", CultureInfo.InvariantCulture));
        }

        return stringBuilder.ToString();
    }
}
