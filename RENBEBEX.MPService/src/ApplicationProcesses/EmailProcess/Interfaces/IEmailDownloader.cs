/*
 * Contract for downloading one site's mail through the given gateway context.
 */
using System.Threading.Tasks;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.MPService.ApplicationProcesses.EmailProcess.Interfaces
{
    public interface IEmailDownloader
    {
        Task GetEmailsAsync(GatewayContext context);
    }
}
