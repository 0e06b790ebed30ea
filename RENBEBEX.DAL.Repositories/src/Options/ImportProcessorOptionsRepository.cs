/*
 * Maps the import processor settings to and from tblOptions rows keyed by sDefault, with four text
 * settings and five flags. GetAsync fetches each row's sLocal text. It hands the text settings to
 * the converter's ToString and the flags to ToBool. UpdateAsync writes the nine keys back through
 * usp_SaveOptionValue. It sends the text settings unchanged and passes the flags through FromBool.
 * The whole read and the whole write each run inside one AsyncHelper.Async lambda. The keys,
 * several of which contain spaces, must match character for character between the two methods.
 */
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Services.Options;
using System.Linq;

namespace RENBEBEX.DAL.Repositories.Options
{
    public class ImportProcessorOptionsRepository : BaseRepository, IImportProcessorOptionsRepository
    {
        private readonly IOptionsTypeConversionService _optionsTypeConversionService;

        public ImportProcessorOptionsRepository(Lazy<DataDBContext> lazyContext, IOptionsTypeConversionService optionsTypeConversionService) : base(lazyContext)
        {
            _optionsTypeConversionService = optionsTypeConversionService;
        }

        public Task<ImportProcessorOptions> GetAsync()
        {
            return AsyncHelper.Async(() =>
            {
                ImportProcessorOptions importerOptions = new()
                {
                    OldDateValidationThreshold = _optionsTypeConversionService.ToString(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Old Date Validation Threshold")?.sLocal, ""),
                    FileTypeExclusionList = _optionsTypeConversionService.ToString(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Importer File Type Exclusion List")?.sLocal, ""),
                    DefaultImporterDateFormat = _optionsTypeConversionService.ToString(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Default Import File Date Format")?.sLocal, ""),
                    OverrideServerDecimalSymbol = _optionsTypeConversionService.ToString(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Override Server Decimal Symbol Regional Setting")?.sLocal, ""),
                    DecimalMarkMismatchDetection = _optionsTypeConversionService.ToBool(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Enable Decimal mark mismatch detection")?.sLocal),
                    ImportBlankValues = _optionsTypeConversionService.ToBool(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Import Blank Values")?.sLocal),
                    ConditionalAliasesEnabled = _optionsTypeConversionService.ToBool(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Conditional Aliases")?.sLocal),
                    ResyncLabRefs = _optionsTypeConversionService.ToBool(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Lab Ref Resync Enabled")?.sLocal),
                    ResyncSamples = _optionsTypeConversionService.ToBool(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Sample Resync Enabled")?.sLocal),
                };

                return importerOptions;
            });
        }

        public Task UpdateAsync(ImportProcessorOptions options)
        {
            return AsyncHelper.Async(() =>
            {
                // The four text settings go to the procedure exactly as the caller left them,
                // without the conversion service, so a null property is passed as null.
                Context.usp_SaveOptionValue("Old Date Validation Threshold", options.OldDateValidationThreshold, string.Empty);

                Context.usp_SaveOptionValue("Importer File Type Exclusion List", options.FileTypeExclusionList, string.Empty);

                Context.usp_SaveOptionValue("Default Import File Date Format", options.DefaultImporterDateFormat, string.Empty);

                Context.usp_SaveOptionValue("Override Server Decimal Symbol Regional Setting", options.OverrideServerDecimalSymbol, string.Empty);

                // These two flags use FromBool with true as the second argument.
                // ConditionalAliasesEnabled and the two resync flags below use the one-argument
                // form, so check which form a new flag should follow.
                Context.usp_SaveOptionValue("Enable Decimal mark mismatch detection", _optionsTypeConversionService.FromBool(options.DecimalMarkMismatchDetection, true), string.Empty);

                Context.usp_SaveOptionValue("Import Blank Values", _optionsTypeConversionService.FromBool(options.ImportBlankValues, true), string.Empty);

                Context.usp_SaveOptionValue("Conditional Aliases", _optionsTypeConversionService.FromBool(options.ConditionalAliasesEnabled), string.Empty);

                Context.usp_SaveOptionValue("Lab Ref Resync Enabled", _optionsTypeConversionService.FromBool(options.ResyncLabRefs), string.Empty);

                Context.usp_SaveOptionValue("Sample Resync Enabled", _optionsTypeConversionService.FromBool(options.ResyncSamples), string.Empty);
            });
        }
    }
}
