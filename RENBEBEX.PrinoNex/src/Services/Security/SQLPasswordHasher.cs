/*
 * Extends the ASP.NET Core Identity password hasher so it can also verify older membership-style
 * hashes. New hashes always come from the base class. A stored value that splits on '|' into three
 * parts is checked as a base64 hash, an unused middle part and a base64 salt. A match returns
 * SuccessRehashNeeded, which prompts Identity to store a new base-format hash. Any other shape
 * goes to the base verifier.
 */
namespace RENBEBEX.PrinoNex.Services.Security;

using System;
using System.Security.Cryptography;
using Microsoft.AspNetCore.Identity;
using Machine = RENBEBEX.DAL.Gateway.Entities.Users;
using MSPasswordHasher = Microsoft.AspNetCore.Identity.PasswordHasher<RENBEBEX.DAL.Gateway.Entities.Users.AspNetUser>;

public class SQLPasswordHasher : MSPasswordHasher
{
    public override string HashPassword(Machine.AspNetUser user, string password) => base.HashPassword(user, password);

    public override PasswordVerificationResult VerifyHashedPassword(
        Machine.AspNetUser user,
        string hashedPassword,
        string providedPassword)
    {
        var parts = hashedPassword.Split('|');

        // if it's not an MP password, try the microsoft version
        if (parts.Length != 3)
        {
            return base.VerifyHashedPassword(user, hashedPassword, providedPassword);
        }
        
        var encryptedPassword = parts[0];
        // The middle part is ignored, and format 1 (hashed) is always assumed.
        var passwordFormatNumber = 1;
        var salt = parts[2];

        // Stored passwords are case-insensitive
        if (string.Equals(EncryptPassword(providedPassword, passwordFormatNumber, salt), encryptedPassword, StringComparison.CurrentCultureIgnoreCase))
        {
            return PasswordVerificationResult.SuccessRehashNeeded;
        }

        return PasswordVerificationResult.Failed;
    }

    private string EncryptPassword(string pass, int passwordFormat, string salt)
    {
        if (passwordFormat == 0)
        { // MembershipPasswordFormat.Clear
            return pass;
        }

        // Password bytes are UTF-16 little-endian. An invalid base64 salt throws FormatException
        // here, and it propagates out of VerifyHashedPassword.
        byte[] bIn = System.Text.Encoding.Unicode.GetBytes(pass);
        byte[] bSalt = Convert.FromBase64String(salt);
        byte[] bRet = null;

        if (passwordFormat == 1) // MembershipPasswordFormat.Hashed
        {
            using HashAlgorithm hm = HashAlgorithm.Create("SHA1");
            // A keyed algorithm uses the salt, fitted to the key length, as its key. A plain
            // algorithm hashes the salt bytes followed by the password bytes.
            if (hm is KeyedHashAlgorithm)
            {
                KeyedHashAlgorithm kha = (KeyedHashAlgorithm)hm;
                if (kha.Key.Length == bSalt.Length)
                {
                    kha.Key = bSalt;
                }
                else if (kha.Key.Length < bSalt.Length)
                {
                    // A salt longer than the key is cut to its first key-length bytes.
                    byte[] bKey = new byte[kha.Key.Length];
                    Buffer.BlockCopy(bSalt, 0, bKey, 0, bKey.Length);
                    kha.Key = bKey;
                }
                else
                {
                    // A salt shorter than the key is repeated to fill it. For example, a 16-byte
                    // salt in a 40-byte key is copied as 16, 16 and then 8 bytes.
                    byte[] bKey = new byte[kha.Key.Length];

                    var iPos = 0;

                    while (iPos < bKey.Length)
                    {
                        var iLen = Math.Min(bSalt.Length, bKey.Length - iPos);
                        Buffer.BlockCopy(bSalt, 0, bKey, iPos, iLen);

                        iPos += iLen;
                    }

                    kha.Key = bKey;
                }

                bRet = kha.ComputeHash(bIn);
            }
            else if (hm != null)
            {
                byte[] bAll = new byte[bSalt.Length + bIn.Length];
                Buffer.BlockCopy(bSalt, 0, bAll, 0, bSalt.Length);
                Buffer.BlockCopy(bIn, 0, bAll, bSalt.Length, bIn.Length);
                bRet = hm.ComputeHash(bAll);
            }
        }

        // If no hash was computed, for example for a format other than 0 or 1, the password text
        // itself is returned.
        return null != bRet ? Convert.ToBase64String(bRet) : pass;
    }
}
