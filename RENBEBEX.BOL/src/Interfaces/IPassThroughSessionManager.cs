/*
 * Loads session details for given pass-through details; each call passes a clearEntry flag.
 */
using RENBEBEX.BOL.Domain.Security;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces
{
    public interface IPassThroughSessionManager
    {
        Task<PassthroughSessionDetails> LoadAsync(PassthroughDetails passthroughDetails, bool clearEntry);
    }
}
