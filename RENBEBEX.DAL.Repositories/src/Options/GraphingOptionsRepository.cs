/*
 * Reads and writes the graphing settings kept in tblOptions, one row per setting, keyed by
 * sDefault with the value text in sLocal. GetAsync builds a GraphingOptions from two flags and
 * four integers, each converted by IOptionsTypeConversionService. UpdateAsync writes the same six
 * keys back through usp_SaveOptionValue. Both methods run inside AsyncHelper.Async. If a key is
 * renamed in one method but not the other, the read gets null for that setting.
 */
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Services.Options;
using System.Linq;

namespace RENBEBEX.DAL.Repositories.Options
{
    public class GraphingOptionsRepository : BaseRepository, IGraphingOptionsRepository
    {
        private readonly IOptionsTypeConversionService _optionsTypeConversionService;

        public GraphingOptionsRepository(Lazy<DataDBContext> lazyContext, IOptionsTypeConversionService optionsTypeConversionService) : base(lazyContext)
        {
            _optionsTypeConversionService = optionsTypeConversionService;
        }

        public Task<GraphingOptions> GetAsync()
        {
            return AsyncHelper.Async(() =>
            {
                GraphingOptions graphingOptions = new()
                {
                    UseSamplePointLongName = _optionsTypeConversionService.ToBool(Context.tblOptions.FirstOrDefault(o => o.sDefault == "WEB_SPLongNameGraph")?.sLocal),
                    UseVariableLongName = _optionsTypeConversionService.ToBool(Context.tblOptions.FirstOrDefault(o => o.sDefault == "WEB_VariableLongNameGraph")?.sLocal),
                    MaxRecords = _optionsTypeConversionService.ToInt(Context.tblOptions.FirstOrDefault(o => o.sDefault == "WEB_MaxGraphingRecords")?.sLocal, 10000),
                    DefaultPolarSegments = _optionsTypeConversionService.ToInt(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Web_Polar_Segments")?.sLocal, 0),
                    PolarVariableMin = _optionsTypeConversionService.ToInt(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Web_Polar_Variable_Min")?.sLocal, 0),
                    PolarVariableMax = _optionsTypeConversionService.ToInt(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Web_Polar_Variable_Max")?.sLocal, 0),
                };

                return graphingOptions;
            });
        }

        public Task UpdateAsync(GraphingOptions options)
        {
            return AsyncHelper.Async(() =>
            {
                // All six writes use the one-argument FromBool or FromInt and pass string.Empty as
                // the third procedure argument.
                Context.usp_SaveOptionValue("WEB_SPLongNameGraph", _optionsTypeConversionService.FromBool(options.UseSamplePointLongName), string.Empty);

                Context.usp_SaveOptionValue("WEB_VariableLongNameGraph", _optionsTypeConversionService.FromBool(options.UseVariableLongName), string.Empty);

                Context.usp_SaveOptionValue("WEB_MaxGraphingRecords", _optionsTypeConversionService.FromInt(options.MaxRecords), string.Empty);

                Context.usp_SaveOptionValue("Web_Polar_Segments", _optionsTypeConversionService.FromInt(options.DefaultPolarSegments), string.Empty);

                Context.usp_SaveOptionValue("Web_Polar_Variable_Min", _optionsTypeConversionService.FromInt(options.PolarVariableMin), string.Empty);

                Context.usp_SaveOptionValue("Web_Polar_Variable_Max", _optionsTypeConversionService.FromInt(options.PolarVariableMax), string.Empty);
            });
        }
    }
}
