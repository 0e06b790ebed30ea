/*
 * Holds the two mapping flags in tblOptions. GetAsync looks up each key and converts its sLocal
 * text with ToBool. UpdateAsync converts each property with the one-argument FromBool and saves it
 * with usp_SaveOptionValue. Both methods run through AsyncHelper.Async.
 */
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Services.Options;
using System.Linq;

namespace RENBEBEX.DAL.Repositories.Options
{
    public class MappingOptionsRepository : BaseRepository, IMappingOptionsRepository
    {
        private readonly IOptionsTypeConversionService _optionsTypeConversionService;

        public MappingOptionsRepository(Lazy<DataDBContext> lazyContext, IOptionsTypeConversionService optionsTypeConversionService) : base(lazyContext)
        {
            _optionsTypeConversionService = optionsTypeConversionService;
        }

        public Task<MappingOptions> GetAsync()
        {
            return AsyncHelper.Async(() =>
            {
                MappingOptions mappingOptions = new()
                {
                    UseSecondaryCoordinateSystem = _optionsTypeConversionService.ToBool(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Use Secondary Coordinates for Mapping")?.sLocal),
                    ShowMapTableTrendIndicator = _optionsTypeConversionService.ToBool(Context.tblOptions.FirstOrDefault(o => o.sDefault == "WEB_ShowMapTableTrendIndicator")?.sLocal),
                };

                return mappingOptions;
            });
        }

        public Task UpdateAsync(MappingOptions options)
        {
            return AsyncHelper.Async(() =>
            {
                // The two writes are separate procedure calls made in order, and nothing here
                // wraps them in a transaction. If the second call throws, the first call has
                // already been made.
                Context.usp_SaveOptionValue("Use Secondary Coordinates for Mapping", _optionsTypeConversionService.FromBool(options.UseSecondaryCoordinateSystem), string.Empty);

                Context.usp_SaveOptionValue("WEB_ShowMapTableTrendIndicator", _optionsTypeConversionService.FromBool(options.ShowMapTableTrendIndicator), string.Empty);
            });
        }
    }
}
