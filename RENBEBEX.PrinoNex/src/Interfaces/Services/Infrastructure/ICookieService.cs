/*
 * Writes a named cookie value to the response cookies, optionally as HTTP-only.
 */
using Microsoft.AspNetCore.Http;

namespace RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;

public interface ICookieService
{
    void SetCookie(IResponseCookies responseCookies, string name, string value, bool httpOnly);
}
