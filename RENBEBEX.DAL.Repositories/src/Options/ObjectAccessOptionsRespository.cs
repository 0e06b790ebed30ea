/*
 * Stores the single folder-based selection access flag in tblOptions. GetAsync reads the "Manage
 * Selection Access Via Folders" row and converts its sLocal text with ToBool. UpdateAsync writes
 * the flag back with FromBool through usp_SaveOptionValue. Both methods run inside
 * AsyncHelper.Async.
 */
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Services.Options;
using System.Linq;

namespace RENBEBEX.DAL.Repositories.Options
{
    public class ObjectAccessOptionsRespository : BaseRepository, IObjectAccessOptionsRepository
    {
        private readonly IOptionsTypeConversionService _optionsTypeConversionService;

        public ObjectAccessOptionsRespository(Lazy<DataDBContext> lazyContext, IOptionsTypeConversionService optionsTypeConversionService) : base(lazyContext)
        {
            _optionsTypeConversionService = optionsTypeConversionService;
        }

        public Task<ObjectAccessOptions> GetAsync()
        {
            return AsyncHelper.Async(() =>
            {
                ObjectAccessOptions objectAccessOptions = new()
                {
                    ManageSelectionsByFolder = _optionsTypeConversionService.ToBool(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Manage Selection Access Via Folders")?.sLocal),
                };

                return objectAccessOptions;
            });
        }

        public Task UpdateAsync(ObjectAccessOptions options)
        {
            return AsyncHelper.Async(() =>
            {
                // The key string must stay identical to the one used in GetAsync, or the saved
                // flag will not be found on the next read.
                Context.usp_SaveOptionValue("Manage Selection Access Via Folders", _optionsTypeConversionService.FromBool(options.ManageSelectionsByFolder), string.Empty);
            });
        }
    }
}
