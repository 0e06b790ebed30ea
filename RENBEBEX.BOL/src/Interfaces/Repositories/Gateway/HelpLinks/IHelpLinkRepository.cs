/*
 * Declares fetching the help links associated with a route string.
 */
using RENBEBEX.BOL.Domain.HelpLinks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.HelpLinks
{
    public interface IHelpLinkRepository
    {
        Task<IEnumerable<HelpLink>?> AssociatedLinksAsync(string route);
    }
}
