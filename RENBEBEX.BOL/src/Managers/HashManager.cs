namespace RENBEBEX.BOL.Managers
{
    /// <summary>
    /// Generates a hex string hash of the input using the given hash algorithm.
    /// hashAlgorithm = Object Encryption Algorithm
    /// input = Byte Array Value</summary>
    public class HashManager : Interfaces.Managers.IHashManager
    {
        /// <summary>
        /// The result is lowercase hex, two characters per hash byte, so a 32-byte digest gives a
        /// 64-character string. The input array is only read here.
        /// </summary>
        public string GenerateHash(System.Security.Cryptography.HashAlgorithm hashAlgorithm, ref byte[] input)
        {
            // Hash the Input Byte Array
            byte[] output = hashAlgorithm.ComputeHash(input);

            System.Text.StringBuilder sb = new();

            // The invariant culture keeps the hex digits the same whatever the server's regional
            // settings are.
            for ( int i = 0; i <= output.Length - 1; i++ )
            {
                // Format Hex string
                sb.Append(output[i].ToString("x2", System.Globalization.CultureInfo.InvariantCulture));

            }

            return sb.ToString();
        }
    }
}
