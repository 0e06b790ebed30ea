/*
 * Loads, saves and deletes site logo images through the context's site-customisation calls. A
 * stored setting is mapped to a Logo, and logo content is converted from base64 text to bytes on
 * save.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Options;
using System;
using System.Linq;
using System.Threading.Tasks;
using static RENBEBEX.DAL.AsyncHelper;

namespace RENBEBEX.DAL.Gateway.Repositories.Options;

public class SiteLogoRepository : BaseRepository, ISiteLogoRepository
{
    private readonly IMapper _mapper;
    public SiteLogoRepository(Lazy<GatewayContext> context, IMapper mapper) : base(context)
    {
        _mapper = mapper;
    }

    public Task<Logo> GetAsync(bool large)
    {
        return Async(() =>
        {
            var objs = Context.GetSiteCustomisationSettings();
            // Large and small are chosen by position, not by a field: large takes the first row
            // and small the last. With one row both get the same logo, and with none the mapper
            // receives null.
            var result = large ? objs.FirstOrDefault() : objs.LastOrDefault();
            return _mapper.Map<Logo>(result);
        });
    }

    public Task SaveAsync(Logo logo)
    {
        return Async(() =>
        {
            Context.SaveSiteCustomisationSettings(
                logo.Id,
                logo.MimeType,
                Convert.FromBase64String(logo.Content));
        });
    }

    public Task DeleteAsync(int id)
    {
        return Async(() =>
        {
            Context.DeleteSiteCustomisationSettings(id);
        });
    }
}
