/*
 * Derives an anti-forgery token from the authentication cookie value. The value, with a constant
 * salt appended, is UTF-8 encoded and passed together with a new SHA256 instance to
 * IHashManager.GenerateHash, whose string is the token.
 */
using System.Security.Cryptography;
using System.Text;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Managers.Infrastructure;

namespace RENBEBEX.BOL.Managers
{
    public class XsrfManager : IXsrfManager
    {
        private const string _xsrfSalt = "XSRF_SALT_PLACEHOLDER";

        private readonly IHashManager _hashManager;

        public XsrfManager(IHashManager hashManager)
        {
            _hashManager = hashManager;
        }

        public string GenerateXsrfToken(string authCookieValue)
        {
            using (SHA256 sha256 = SHA256.Create())
            {
                byte[] unhashedBytes = Encoding.UTF8.GetBytes(authCookieValue + _xsrfSalt);
                return _hashManager.GenerateHash(sha256, ref unhashedBytes);
            }
        }
    }
}
