/*
 * Loads and saves the field data-entry settings as rows of the shared tblOptions table, where each
 * row's sDefault holds the key and sLocal holds the value text. GetAsync looks up each setting by
 * key and turns its text into a bool or int through IOptionsTypeConversionService. UpdateAsync
 * turns each property back into text and writes it with usp_SaveOptionValue. Both methods run
 * their work inside AsyncHelper.Async against the Context that BaseRepository supplies. The key
 * strings in the two methods must match exactly, or a saved value is never read back.
 */
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Services.Options;
using System.Linq;

namespace RENBEBEX.DAL.Repositories.Options
{
    public class FieldOptionsRepository : BaseRepository, IFieldOptionsRepository
    {
        /// <summary>
        /// Both methods use this converter: it turns stored option text into typed values on read
        /// and typed values back into text on write.
        /// </summary>
        private readonly IOptionsTypeConversionService _optionsTypeConversionService;

        public FieldOptionsRepository(Lazy<DataDBContext> lazyContext, IOptionsTypeConversionService optionsTypeConversionService) : base(lazyContext)
        {
            _optionsTypeConversionService = optionsTypeConversionService;
        }

        public Task<FieldOptions> GetAsync()
        {
            // Each FirstOrDefault is a separate lookup on tblOptions. When no row has the key, the
            // ?. operator yields null, so the converter receives null and no exception is thrown.
            return AsyncHelper.Async(() =>
            {
                FieldOptions fieldOptions = new()
                {
                    AutomaticallyApproveDataEntry = _optionsTypeConversionService.ToBool(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Automatically Approve MP Field Data Entry")?.sLocal),
                    UseSamplePointLongNames = _optionsTypeConversionService.ToBool(Context.tblOptions.FirstOrDefault(o => o.sDefault == "WEB_SPLongNameMPField")?.sLocal),
                    UseVariableLongNames = _optionsTypeConversionService.ToBool(Context.tblOptions.FirstOrDefault(o => o.sDefault == "FieldVariableLongName")?.sLocal),
                    EnableHistoryDownload = _optionsTypeConversionService.ToBool(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Web_History_Download_Field")?.sLocal),
                    EnableAdHocQaQc = _optionsTypeConversionService.ToBool(Context.tblOptions.FirstOrDefault(o => o.sDefault == "FieldEnableAdhocQaQc")?.sLocal),
                    EnableAdHocSampling = _optionsTypeConversionService.ToBool(Context.tblOptions.FirstOrDefault(o => o.sDefault == "FieldEnableAdhocSampling")?.sLocal),
                    MaxImageWidthOrHeight = _optionsTypeConversionService.ToInt(Context.tblOptions.FirstOrDefault(o => o.sDefault == "FieldMaxImageWidthOrHeight")?.sLocal, 0)
                };

                return fieldOptions;
            });
        }

        public Task UpdateAsync(FieldOptions options)
        {
            return AsyncHelper.Async(() =>
            {
                // Only this flag is written with true as FromBool's second argument, and the other
                // six writes use the one-argument form, so keep that argument if the call changes.
                // Every write passes string.Empty as the procedure's third argument.
                Context.usp_SaveOptionValue("Automatically Approve MP Field Data Entry", _optionsTypeConversionService.FromBool(options.AutomaticallyApproveDataEntry, true), string.Empty);

                Context.usp_SaveOptionValue("WEB_SPLongNameMPField", _optionsTypeConversionService.FromBool(options.UseSamplePointLongNames), string.Empty);

                Context.usp_SaveOptionValue("FieldVariableLongName", _optionsTypeConversionService.FromBool(options.UseVariableLongNames), string.Empty);

                Context.usp_SaveOptionValue("Web_History_Download_Field", _optionsTypeConversionService.FromBool(options.EnableHistoryDownload), string.Empty);

                Context.usp_SaveOptionValue("FieldEnableAdhocQaQc", _optionsTypeConversionService.FromBool(options.EnableAdHocQaQc), string.Empty);

                Context.usp_SaveOptionValue("FieldEnableAdhocSampling", _optionsTypeConversionService.FromBool(options.EnableAdHocSampling), string.Empty);

                Context.usp_SaveOptionValue("FieldMaxImageWidthOrHeight", _optionsTypeConversionService.FromInt(options.MaxImageWidthOrHeight), string.Empty);
            });
        }
    }
}
