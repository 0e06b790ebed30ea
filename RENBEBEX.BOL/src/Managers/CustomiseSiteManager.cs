/*
 * Reads, saves and deletes the site's two logos through the customisation repository, with a
 * boolean choosing the large logo (true) or the small one (false) in every call. GetLogosAsync
 * combines both reads into one model, and the other methods forward to the repository.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.BOL.Models;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.Managers;

public class CustomiseSiteManager : ICustomiseSiteManager
{
    private readonly ICustomiseSiteRepository _customiseSiteRepository;

    public CustomiseSiteManager(ICustomiseSiteRepository customiseSiteRepository)
    {
        _customiseSiteRepository = customiseSiteRepository;
    }

    /// <summary>
    /// Get all the logo details in one model
    /// </summary>
    public async Task<LogosModel> GetLogosAsync()
    {
        // The two reads run one after the other, large first; each result, which may be null, is
        // wrapped in a Logo before assignment.
        var logos = new LogosModel
        {
            FullSize = new Logo(await GetLogoAsync(true).ConfigureAwait(false)),
            Icon = new Logo(await GetLogoAsync(false).ConfigureAwait(false))
        };
        return logos;
    }

    /// <summary>
    /// Get logo from database with isLarge being a switch for large or small logos
    /// </summary>
    public Task<tblSiteCustomisationSetting?> GetLogoAsync(bool isLarge)
    {
        return _customiseSiteRepository.GetLogoAsync(isLarge);
    }

    public Task SaveLogoAsync(Logo logo, bool isLarge)
    {
        // A null logo does nothing: a completed task is returned and the repository is never
        // called.
        if (logo == null)
        {
            return Task.CompletedTask;
        }

        return _customiseSiteRepository.SaveLogoAsync(logo, isLarge);
    }

    public Task DeleteLogoAsync(bool isLarge)
    {
        return _customiseSiteRepository.DeleteLogoAsync(isLarge);
    }
}
