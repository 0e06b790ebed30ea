/*
 * Creates random passwords from digits, letters and a punctuation set using a cryptographic random
 * source. It then adds punctuation until at least the requested number of non-alphanumeric
 * characters is present.
 */
using System;
using System.Security.Cryptography;

namespace RENBEBEX.PrinoNex.Services.Security
{
    public static class PasswordGenerator
    {
        /// <summary>
        /// These 25 characters, together with 10 digits and 52 letters, make up the 87 values used
        /// below.
        /// </summary>
        private static readonly char[] _punctuations = "!@#$%^&*()_-+=[{]};:>|./?".ToCharArray();

        public static string Generate(int length, int numberOfNonAlphanumericCharacters)
        {
            // Accepts lengths from 1 to 128 and a non-alphanumeric count from 0 up to the length.
            if (length < 1 || length > 128)
            {
                throw new ArgumentException("Bad length", nameof(length));
            }
            if (numberOfNonAlphanumericCharacters > length || numberOfNonAlphanumericCharacters < 0)
            {
                throw new ArgumentException("Alpahnumeric characters outside of length range", nameof(numberOfNonAlphanumericCharacters));
            }

            using RandomNumberGenerator randomNumberGenerator = RandomNumberGenerator.Create();
            byte[] dataArray = new byte[length];
            randomNumberGenerator.GetBytes(dataArray);
            int nonCharCount = 0;
            char[] passwordArray = new char[length];
            for (int i = 0; i < length; i++)
            {
                // Maps each random byte to 0–86: 0–9 become digits, 10–35 upper case, 36–61 lower
                // case and 62–86 punctuation. For example, 200 % 87 = 26 gives 'Q'.
                int randomChar = dataArray[i] % 87;
                if (randomChar < 10)
                {
                    passwordArray[i] = (char)('0' + randomChar);
                }
                else if (randomChar < 36)
                {
                    passwordArray[i] = (char)('A' + randomChar - 10);
                }
                else if (randomChar < 62)
                {
                    passwordArray[i] = (char)('a' + randomChar - 36);
                }
                else
                {
                    passwordArray[i] = _punctuations[randomChar - 62];
                    nonCharCount++;
                }
            }

            if (nonCharCount >= numberOfNonAlphanumericCharacters)
            {
                return new string(passwordArray);
            }

            // Each pass overwrites a randomly chosen letter or digit, never existing punctuation,
            // so each pass adds exactly one. With length 10, one punctuation drawn and three
            // requested, two positions change. There are always enough letters or digits, because
            // the requested count cannot exceed the length.
            for (int i = 0; i < numberOfNonAlphanumericCharacters - nonCharCount; i++)
            {
                int index;
                do
                {
                    index = RandomNumberGenerator.GetInt32(0, length);
                }
                while (!char.IsLetterOrDigit(passwordArray[index]));
                passwordArray[index] = _punctuations[RandomNumberGenerator.GetInt32(0, _punctuations.Length)];
            }

            return new string(passwordArray);
        }
    }
}
