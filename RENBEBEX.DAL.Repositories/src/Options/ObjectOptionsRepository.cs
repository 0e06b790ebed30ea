using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Services.Options;
using System.Linq;

namespace RENBEBEX.DAL.Repositories.Options
{
    /// <summary>
    /// Object defaults, currently just the less-than multiplier.
    /// </summary>
    public class ObjectOptionsRepository : BaseRepository, IObjectOptionsRepository
    {
        private readonly IOptionsTypeConversionService _optionsTypeConversionService;

        public ObjectOptionsRepository(Lazy<DataDBContext> lazyContext, IOptionsTypeConversionService optionsTypeConversionService) : base(lazyContext)
        {
            _optionsTypeConversionService = optionsTypeConversionService;
        }

        public Task<ObjectOptions> GetAsync()
        {
            return AsyncHelper.Async(() =>
            {
                ObjectOptions objectOptions = new()
                {
                    DefaultLessThanMultiplier = _optionsTypeConversionService.ToDouble(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Default Less Than Multiplier")?.sLocal, 0)
                };

                return objectOptions;
            });
        }

        public Task UpdateAsync(ObjectOptions options)
        {
            return AsyncHelper.Async(() =>
            {
                Context.usp_SaveOptionValue("Default Less Than Multiplier", _optionsTypeConversionService.FromDouble(options.DefaultLessThanMultiplier), string.Empty);
            });
        }
    }
}
