/*
 * Derives a client IP address string from an incoming HTTP request.
 */
using Microsoft.AspNetCore.Http;

namespace RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;

public interface IClientIpAddressService
{
    string GetIpAddressFromRequest(HttpRequest request);
}
