using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Options;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Options
{
    /// <summary>
    /// Repository for fetching and storing the site logo on a Gateway database
    /// </summary>
    public interface ISiteLogoRepository
    {
        /// <summary>
        /// Fetch the single logo for the site 
        /// </summary>
        /// <param name="large">If retrieving the large size logo, else the small logo</param>
        /// <returns>A <see cref="Logo"/></returns>
        Task<Logo?> GetAsync(bool large);

        Task SaveAsync(Logo logo);
        /// <summary>
        /// Deletes by id, while GetAsync selects by size.
        /// </summary>
        Task DeleteAsync(int id);
    }
}
