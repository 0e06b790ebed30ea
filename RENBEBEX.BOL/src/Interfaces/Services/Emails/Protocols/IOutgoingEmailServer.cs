/*
 * Declares a disposable outgoing mail connection that connects with account settings and returns a
 * SendReceipt for a sent email.
 */
using System;
using RENBEBEX.BOL.Domain.Emails;

namespace RENBEBEX.BOL.Interfaces.Services.Emails.Protocols;

public interface IOutgoingEmailServer : IDisposable
{
    void Connect(AccountSettings settings);

    SendReceipt Send(OutgoingEmail email);
}
