/*
 * Builds a VariableOptions object from three tblOptions rows. Each stored string is handed to the
 * conversion service with 0 as the second argument.
 */
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Services.Options;
using RENBEBEX.DAL.Entities.Options;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Options
{
    public class VariableOptionsRepository : BaseRepository, IVariableOptionsRepository
    {
        private readonly IOptionsTypeConversionService _optionsTypeConversionService;

        public VariableOptionsRepository(
            Lazy<DataDBContext> lazyContext,
            IOptionsTypeConversionService optionsTypeConversionService
            ) : base(lazyContext)
        {
            _optionsTypeConversionService = optionsTypeConversionService;
        }

        public Task<VariableOptions> GetAsync()
        {
            return AsyncHelper.Async(() =>
            {
                // Variable options are fetched this way to save on repeated fetches from the database
                var variableOption = new VariableOptions();
                // Each FirstOrDefault runs its own query. When a key is absent, the ?. operator
                // passes null to the converter instead of throwing.
                variableOption.DefaultLessThanMultiplier = _optionsTypeConversionService. ToDouble(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Default Less Than Multiplier")?.sLocal, 0);
                variableOption.LongNameMaxLength =         _optionsTypeConversionService. ToInt   (Context.tblOptions.FirstOrDefault(o => o.sDefault == "Variable Long Name Max Length")?.sLocal, 0);
                variableOption.ShortNameMaxLength =        _optionsTypeConversionService. ToInt   (Context.tblOptions.FirstOrDefault(o => o.sDefault == "Variable Short Name Max Length")?.sLocal, 0);
                return variableOption;
            });
        }
    }
}
