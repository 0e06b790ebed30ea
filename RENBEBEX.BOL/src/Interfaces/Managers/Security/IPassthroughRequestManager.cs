/*
 * Async contract that authorizes passthrough details and returns session details.
 */
using RENBEBEX.BOL.Domain.Security;

namespace RENBEBEX.BOL.Interfaces.Managers.Security;

public interface IPassthroughRequestManager
{
    /// <summary>
    /// identityUsername is nullable; clearEntry is passed through as a flag.
    /// </summary>
    Task<PassthroughSessionDetails> AuthorizeAsync(
            PassthroughDetails passthroughDetails,
            bool clearEntry,
            string? identityUsername);
}
