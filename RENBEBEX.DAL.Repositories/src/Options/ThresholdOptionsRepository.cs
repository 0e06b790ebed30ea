/*
 * Reads and writes one threshold display flag stored as text in tblOptions under the label
 * WEB_ShowThresholdTableAction. GetAsync converts the row's sLocal text with ToBool, passing null
 * when no row has that label. UpdateAsync converts the flag back with FromBool and saves it
 * through usp_SaveOptionValue under the same label, so the label must match in both methods.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Services.Options;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Options
{
    public class ThresholdOptionsRepository : BaseRepository, IThresholdOptionsRepository
    {
        private readonly IOptionsTypeConversionService _optionsTypeConversionService;

        public ThresholdOptionsRepository(System.Lazy<DataDBContext> lazyContext, IOptionsTypeConversionService optionsTypeConversionService) : base(lazyContext)
        {
            _optionsTypeConversionService = optionsTypeConversionService;
        }

        public Task<ThresholdOptions> GetAsync() => AsyncHelper.Async(() =>
        {
            var thresholdOptions = new ThresholdOptions
            {
                ShowAction = _optionsTypeConversionService.ToBool(Context.tblOptions.FirstOrDefault(o => o.sDefault == "WEB_ShowThresholdTableAction")?.sLocal),
            };

            return thresholdOptions;
        });

        public Task UpdateAsync(ThresholdOptions options) => AsyncHelper.Async(() =>
        {
            Context.usp_SaveOptionValue("WEB_ShowThresholdTableAction", _optionsTypeConversionService.FromBool(options.ShowAction), string.Empty);
        });
    }
}
