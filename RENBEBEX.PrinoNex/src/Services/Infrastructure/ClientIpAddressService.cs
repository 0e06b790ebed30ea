/*
 * Returns the remote IP address of the request's connection as text, or an empty string when it is
 * unknown. No forwarding headers are read here.
 */
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using Microsoft.AspNetCore.Http;

namespace RENBEBEX.PrinoNex.Services.Infrastructure
{
    public class ClientIpAddressService : IClientIpAddressService
    {
        public string GetIpAddressFromRequest(HttpRequest request)
        {
            var ipAddress = request.HttpContext.Connection.RemoteIpAddress;

            if (ipAddress != null)
            {
                return ipAddress.ToString();
            }

            return string.Empty;
        }
    }
}
