using RENBEBEX.BOL.Models;
using RENBEBEX.DAL.Gateway;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway
{
    /// <summary>
    /// Contract for the site logo, kept in two sizes chosen by the large flag.
    /// </summary>
    public interface ICustomiseSiteRepository
    {
        /// <summary>
        /// Gets the logo.
        /// </summary>
        /// <param name="large">if set to <c>true</c> [large].</param>
        Task<tblSiteCustomisationSetting> GetLogoAsync(bool large);

        /// <summary>
        /// Saves the logo.
        /// </summary>
        Task SaveLogoAsync(Logo logo, bool large);

        /// <summary>
        /// deletes the specified from the site customisation logo settings table.
        /// </summary>
        /// <param name="large">if set to <c>true</c> [large].</param>
        Task DeleteLogoAsync(bool large);
    }
}
