/*
 * Declares a factory that returns an outgoing email server implementation for given account
 * settings.
 */
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Interfaces.Services.Emails.Protocols;

namespace RENBEBEX.BOL.Interfaces.Services.Emails;

public interface IOutgoingEmailServerFactory
{
    IOutgoingEmailServer GetServer(AccountSettings settings);
}
