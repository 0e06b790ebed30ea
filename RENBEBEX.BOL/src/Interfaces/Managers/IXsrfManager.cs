/*
 * Produces an anti-forgery token string from the value of the caller's authentication cookie.
 */
namespace RENBEBEX.BOL.Interfaces.Managers
{
	public interface IXsrfManager
	{
		string GenerateXsrfToken(string authCookieValue);
	}
}
