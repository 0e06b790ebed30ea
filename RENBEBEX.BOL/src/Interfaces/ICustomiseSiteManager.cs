/*
 * Async access to site logos; the large flag chooses which of the two logos each call reads, saves
 * or deletes.
 */
using RENBEBEX.BOL.Models;
using RENBEBEX.DAL.Gateway;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces
{
    public interface ICustomiseSiteManager
    {
        Task<LogosModel> GetLogosAsync();

        Task<tblSiteCustomisationSetting> GetLogoAsync(bool large);

        Task SaveLogoAsync(Logo logo, bool large);

        Task DeleteLogoAsync(bool large);
    }
}
