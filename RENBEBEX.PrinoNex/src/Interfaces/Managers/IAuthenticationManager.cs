/*
 * Declares two credential-based sign-ins returning a Login, a sign-in by username alone, and
 * sign-out for an HTTP context.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Authentication;
using Microsoft.AspNetCore.Http;

namespace RENBEBEX.PrinoNex.Interfaces.Managers
{
	public interface IAuthenticationManager
	{
		Task<Login> SignIntoFieldAsync(
			string username,
			string password);
			
		Task SignOutAsync(HttpContext context);
		Task SignInAsync(string username);
		Task<Login> SignIntoWebAsync(string username, string password);
	}
}
