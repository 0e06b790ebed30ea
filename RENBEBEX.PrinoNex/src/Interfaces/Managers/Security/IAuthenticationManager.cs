/*
 * Field and web credential sign-ins each return a Login. The contract also has a sign-in by
 * username alone and a sign-out that takes the HTTP context.
 */
using RENBEBEX.BOL.Domain.Authentication;
using Microsoft.AspNetCore.Http;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.Security;

public interface IAuthenticationManager
{
    Task<Login> SignIntoFieldAsync(string username, string password);
    Task<Login> SignIntoWebAsync(string username, string password);
    Task SignInAsync(string username);
    Task SignOutAsync(HttpContext context);
}
