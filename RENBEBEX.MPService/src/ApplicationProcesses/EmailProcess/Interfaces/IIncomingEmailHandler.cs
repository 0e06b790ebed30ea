/*
 * Contract for handling one downloaded message; it returns whether the message was saved, which
 * lets the caller remove it from the server.
 */
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.MPService.ApplicationProcesses.EmailProcess.Interfaces
{
    public interface IIncomingEmailHandler
    {
        bool Process(GatewayContext context, AccountSettings settings, IncomingEmail email);
    }
}
