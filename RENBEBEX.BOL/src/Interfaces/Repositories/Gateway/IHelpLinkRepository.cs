using RENBEBEX.BOL.Domain.HelpLinks;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway
{
    /// <summary>
    /// Contract for help links that belong to an application route.
    /// </summary>
    public interface IHelpLinkRepository
    {
        /// <summary>
        /// Assocations the links.
        /// </summary>
        /// <param name="route">The route.</param>
        Task<IEnumerable<HelpLink>> AssociatedLinks(string route);
    }
}
