/*
 * Declares a disposable incoming mail connection. It takes account settings on Connect and exposes
 * a protocol name, message uids, fetch and delete by uid, and Disconnect. Delete returns a bool.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Emails;

namespace RENBEBEX.BOL.Interfaces.Services.Emails.Protocols;

public interface IIncomingEmailServer : IDisposable
{
    string ProtocolName { get; }

    void Connect(AccountSettings settings);

    IEnumerable<string> GetIds();

    IncomingEmail GetEmail(string uid);

    bool Delete(string uid);

    void Disconnect();
}
