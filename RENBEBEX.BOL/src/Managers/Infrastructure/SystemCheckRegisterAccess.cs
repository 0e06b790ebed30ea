/*
 * Checks that the licensing server at the given URI answers an HTTP GET with status 200. It
 * returns Green on success and Red with a message otherwise.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Infrastructure;

namespace RENBEBEX.BOL.Managers.Infrastructure
{
    public class SystemCheckRegisterAccess : ISystemCheckRegisterAccess
    {
        public async Task<CheckState> CheckStatusAsync(Uri registerUri)
        {
            var result = new CheckState();
            try
            {
                // A new HttpClient is created and disposed for each check, so no connection state
                // is kept between calls.
                using (var httpClient = new HttpClient())
                {
                    var response = await httpClient.GetAsync(registerUri).ConfigureAwait(false);
                    // Only 200 OK counts as Green. Any other code, such as 204 or 503, is Red and
                    // is reported with its number and the server's reason phrase.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        result.Status = StatusColour.Green;
                    }
                    else
                    {
                        result.Details = $"Failed contacting the licensing server with status {(int) response.StatusCode} - {response.ReasonPhrase}";
                        result.Status = StatusColour.Red;
                    }
                }
            }
            catch (Exception e)
            {
                // Network failures and timeouts land here. The exception message is appended
                // directly after the colon, with no space.
                result.Details = $"An Error occurred contacting the licensing server:{e.Message}";
                result.Status = StatusColour.Red;
            }

            return result;
        }
    }
}
