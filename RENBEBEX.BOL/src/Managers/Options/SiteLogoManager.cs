/*
 * Reads, saves and deletes site logos by delegating to the site logo repository, and assembles
 * both logo sizes into one object.
 */
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Interfaces.Managers.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Options;

namespace RENBEBEX.BOL.Managers.Options;

public class SiteLogoManager : ISiteLogoManager
{
    private readonly ISiteLogoRepository _siteLogoRepository;

    public SiteLogoManager(ISiteLogoRepository customiseSiteRepository)
    {
        _siteLogoRepository = customiseSiteRepository;
    }

    public async Task<Logos> GetAllAsync()
    {
        Logos logos = new Logos();

        // The large logo (isLarge true) becomes Full and the small one becomes Icon; the two reads
        // run one after the other.
        logos.Full = await GetAsync(true).ConfigureAwait(false);

        logos.Icon = await GetAsync(false).ConfigureAwait(false);
        
        return logos;
    }

    public Task<Logo> GetAsync(bool isLarge)
    {
        return _siteLogoRepository.GetAsync(isLarge);
    }

    public Task SaveAsync(Logo logo)
    {
        return _siteLogoRepository.SaveAsync(logo);
    }

    public Task DeleteAsync(int id)
    {
        return _siteLogoRepository.DeleteAsync(id);
    }
}
