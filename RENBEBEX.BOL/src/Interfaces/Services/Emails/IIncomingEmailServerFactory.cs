/*
 * Declares a factory that returns an incoming email server implementation for given account
 * settings.
 */
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Interfaces.Services.Emails.Protocols;

namespace RENBEBEX.BOL.Interfaces.Services.Emails;

public interface IIncomingEmailServerFactory
{
    IIncomingEmailServer GetServer(AccountSettings settings);
}
