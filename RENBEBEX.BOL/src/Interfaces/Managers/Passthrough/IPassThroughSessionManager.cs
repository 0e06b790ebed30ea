/*
 * Declares one asynchronous load of passthrough session details from PassthroughDetails, with a
 * flag to clear the entry.
 */
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Domain.Security;

namespace RENBEBEX.BOL.Interfaces.Managers.Passthrough
{
    public interface IPassThroughSessionManager
    {
        Task<PassthroughSessionDetails> LoadAsync(PassthroughDetails passthroughDetails, bool clearEntry);
    }
}
