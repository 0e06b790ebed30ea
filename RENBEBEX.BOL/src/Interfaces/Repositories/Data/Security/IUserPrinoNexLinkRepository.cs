/*
 * Single-member contract that returns PassthroughSessionDetails for the given PassthroughDetails,
 * with a clearEntry flag chosen by the caller.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Security;

public interface IUserPrinoNexLinkRepository
{
    Task<RENBEBEX.BOL.Domain.Security.PassthroughSessionDetails> GetAsync(RENBEBEX.BOL.Domain.Security.PassthroughDetails passthroughDetails, bool clearEntry);
}
