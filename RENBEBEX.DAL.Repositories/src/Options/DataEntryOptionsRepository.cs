/*
 * Loads and saves three on/off data-entry settings held as text in tblOptions under fixed sDefault
 * labels. GetAsync reads each label's sLocal text and converts it with ToBool. UpdateAsync writes
 * each flag back through usp_SaveOptionValue using FromBool, keyed by the same labels as the read.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Services.Options;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Options
{
    public class DataEntryOptionsRepository : BaseRepository, IDataEntryOptionsRepository
    {
        private readonly IOptionsTypeConversionService _optionsTypeConversionService;

        public DataEntryOptionsRepository(System.Lazy<DataDBContext> lazyContext, IOptionsTypeConversionService optionsTypeConversionService) : base(lazyContext)
        {
            _optionsTypeConversionService = optionsTypeConversionService;
        }

        public Task<DataEntryOptions> GetAsync() => AsyncHelper.Async(() =>
        {
            var thresholdOptions = new DataEntryOptions
            {
                UseSamplePointLongName = _optionsTypeConversionService.ToBool(Context.tblOptions.FirstOrDefault(o => o.sDefault == "WEB_SPLongNameMDE")?.sLocal),
                AutomaticallyApprove = _optionsTypeConversionService.ToBool(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Automatically Approve MP Web Data Entry")?.sLocal),
                TimeCompulsory = _optionsTypeConversionService.ToBool(Context.tblOptions.FirstOrDefault(o => o.sDefault == "WEB_TimeFieldCompulsory")?.sLocal),
            };

            return thresholdOptions;
        });

        public Task UpdateAsync(DataEntryOptions options) => AsyncHelper.Async(() =>
        {
            Context.usp_SaveOptionValue("WEB_SPLongNameMDE", _optionsTypeConversionService.FromBool(options.UseSamplePointLongName), string.Empty);
            // Unlike the other two flags, this one passes an extra true argument to FromBool. Keep
            // that argument when editing so the stored text of this option comes from the same
            // conversion as before.
            Context.usp_SaveOptionValue("Automatically Approve MP Web Data Entry", _optionsTypeConversionService.FromBool(options.AutomaticallyApprove, true), string.Empty);
            Context.usp_SaveOptionValue("WEB_TimeFieldCompulsory", _optionsTypeConversionService.FromBool(options.TimeCompulsory), string.Empty);
        });
    }
}
