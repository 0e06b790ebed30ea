/*
 * Reads and writes the calculator settings kept as text rows in tblOptions, each row found by its
 * sDefault label. GetAsync turns each row's sLocal text into a typed value through the injected
 * conversion service. UpdateAsync converts the values back to text and saves them with
 * usp_SaveOptionValue under the same labels, so the label strings in both methods must stay
 * identical.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Services.Options;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Options
{
    public class CalculatorOptionsRepository : BaseRepository, ICalculatorOptionsRepository
    {
        private readonly IOptionsTypeConversionService _optionsTypeConversionService;

        public CalculatorOptionsRepository(System.Lazy<DataDBContext> lazyContext, IOptionsTypeConversionService optionsTypeConversionService) : base(lazyContext)
        {
            _optionsTypeConversionService = optionsTypeConversionService;
        }

        /// <summary>
        /// Each property runs its own FirstOrDefault lookup. When no row has the label, the ?.
        /// yields null, and that null is what the converter receives.
        /// </summary>
        public Task<CalculatorOptions> GetAsync() => AsyncHelper.Async(() =>
        {
            var calculatorOptions = new CalculatorOptions
            {
                CalculationsOverwriteNonCalculatedReadings = _optionsTypeConversionService.ToBool(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Calculation Can Overwrite Non-calculated Data")?.sLocal),
                MaximumRecordsPerRun = _optionsTypeConversionService.ToInt(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Calculator Maximum Records per Run")?.sLocal),
            };

            return calculatorOptions;
        });

        public Task UpdateAsync(CalculatorOptions options) => AsyncHelper.Async(() =>
        {
            Context.usp_SaveOptionValue("Calculation Can Overwrite Non-calculated Data", _optionsTypeConversionService.FromBool(options.CalculationsOverwriteNonCalculatedReadings), string.Empty);
            Context.usp_SaveOptionValue("Calculator Maximum Records per Run", _optionsTypeConversionService.FromInt(options.MaximumRecordsPerRun), string.Empty);
        });
    }
}
