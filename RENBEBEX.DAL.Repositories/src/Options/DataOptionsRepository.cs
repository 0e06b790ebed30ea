/*
 * Maps seven general data settings between tblOptions text rows and a DataOptions object. GetAsync
 * reads each row by its sDefault label and converts flags and numbers through the conversion
 * service. The two plain string settings are copied straight across, and the char setting takes
 * the first character of its text. UpdateAsync saves five of them back with usp_SaveOptionValue;
 * DefaultSystemCulture and DecimalSymbol are read here but not written.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Services.Options;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Options
{
    public class DataOptionsRepository : BaseRepository, IDataOptionsRepository
    {
        private readonly IOptionsTypeConversionService _optionsTypeConversionService;

        public DataOptionsRepository(System.Lazy<DataDBContext> lazyContext, IOptionsTypeConversionService optionsTypeConversionService) : base(lazyContext)
        {
            _optionsTypeConversionService = optionsTypeConversionService;
        }

        public Task<DataOptions> GetAsync() => AsyncHelper.Async(() =>
        {
            var dataOptions = new DataOptions
            {
                RequireDataEditComment = _optionsTypeConversionService.ToBool(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Require Data Edit Comment")?.sLocal),
                DefaultSystemCulture = Context.tblOptions.FirstOrDefault(o => o.sDefault == "Default System Culture")?.sLocal ?? string.Empty,
                DecimalSymbol = Context.tblOptions.FirstOrDefault(o => o.sDefault == "Override Server Decimal Symbol Regional Setting")?.sLocal.FirstOrDefault() ?? '0',
                LargeSelectionWarningThreshold = _optionsTypeConversionService.ToInt(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Large Selection Warning Threshold")?.sLocal, 100000),
                MinCorrelationValue = _optionsTypeConversionService.ToDouble(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Minimum correlation value (R²)")?.sLocal, 0.50),
                TrendStabilityPercent = _optionsTypeConversionService.ToDouble(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Linear Regression Stable Trend Percentage")?.sLocal, 20),
                ExportStringDelimiter = Context.tblOptions.FirstOrDefault(o => o.sDefault == "Export String Delimiter")?.sLocal ?? string.Empty,
            };

            return dataOptions;
        });

        public Task UpdateAsync(DataOptions options) => AsyncHelper.Async(() =>
        {
            // The flag is written with an extra true passed to FromBool, as the auto-approve flag
            // is in the data-entry repository.
            Context.usp_SaveOptionValue("Require Data Edit Comment", _optionsTypeConversionService.FromBool(options.RequireDataEditComment, true), string.Empty);            
            Context.usp_SaveOptionValue("Large Selection Warning Threshold", _optionsTypeConversionService.FromInt(options.LargeSelectionWarningThreshold), string.Empty);
            Context.usp_SaveOptionValue("Minimum correlation value (R²)", _optionsTypeConversionService.FromDouble(options.MinCorrelationValue), string.Empty);
            Context.usp_SaveOptionValue("Linear Regression Stable Trend Percentage", _optionsTypeConversionService.FromDouble(options.TrendStabilityPercent), string.Empty);
            Context.usp_SaveOptionValue("Export String Delimiter", options.ExportStringDelimiter, string.Empty);
        });
    }
}
