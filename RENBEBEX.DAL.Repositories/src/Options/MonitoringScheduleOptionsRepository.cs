/*
 * Reads and saves the monitoring schedule settings stored as text rows in tblOptions. GetAsync
 * converts the two variable ids with ToInt and three reference or name settings with ToString. It
 * copies Client and OldVisitCheckFrequency straight from sLocal. UpdateAsync first fills in
 * defaults on the caller's object, then writes all seven keys through usp_SaveOptionValue inside
 * AsyncHelper.Async. The shared constant supplies the ungrouped-variables name both when reading
 * and when saving a blank one.
 */
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Services.Options;
using System.Linq;

namespace RENBEBEX.DAL.Repositories.Options
{
    public class MonitoringScheduleOptionsRepository : BaseRepository, IMonitoringScheduleOptionsRepository
    {
        /// <summary>
        /// Fallback for the ungrouped-variables name: GetAsync passes it to ToString in place of
        /// "", and UpdateAsync stores it when the caller's name is null or empty.
        /// </summary>
        private const string _defaultUngroupedVariablesName = "Additional Scheduled Variables";

        private readonly IOptionsTypeConversionService _optionsTypeConversionService;

        public MonitoringScheduleOptionsRepository(Lazy<DataDBContext> lazyContext, IOptionsTypeConversionService optionsTypeConversionService) : base(lazyContext)
        {
            _optionsTypeConversionService = optionsTypeConversionService;
        }

        public Task<MonitoringScheduleOptions> GetAsync()
        {
            return AsyncHelper.Async(() =>
            {
                MonitoringScheduleOptions monitoringScheduleOptions = new()
                {
                    SampleTakenVariableId = _optionsTypeConversionService.ToInt(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Sample Taken Variable")?.sLocal, 0),

                    CommentVariableId = _optionsTypeConversionService.ToInt(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Sample Comment Variable")?.sLocal, 0),

                    AutomaticSampleRef = _optionsTypeConversionService.ToString(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Automatic Sample Ref Generator Start Value")?.sLocal, ""),

                    AutomaticVisitRef = _optionsTypeConversionService.ToString(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Automatic Visit Ref Generator Start Value")?.sLocal, ""),

                    UngroupedVariablesName = _optionsTypeConversionService.ToString(Context.tblOptions.FirstOrDefault(o => o.sDefault == "XML Visit Export Ungrouped Variables Name")?.sLocal, _defaultUngroupedVariablesName),

                    Client = Context.tblOptions.FirstOrDefault(o => o.sDefault == "Client")?.sLocal,

                    OldVisitCheckFrequency = Context.tblOptions.FirstOrDefault(o => o.sDefault == "Old Visit Check Frequency")?.sLocal,
                };

                return monitoringScheduleOptions;
            });
        }

        public Task UpdateAsync(MonitoringScheduleOptions options)
        {
            // This defaulting runs synchronously, before the Task is created, and changes the
            // caller's object itself. For example, an AutomaticSampleRef of "  " reads "1" after
            // the call returns and is saved as "1".
            if (string.IsNullOrWhiteSpace(options.AutomaticSampleRef))
            {
                options.AutomaticSampleRef = "1";
            }

            if (string.IsNullOrWhiteSpace(options.AutomaticVisitRef))
            {
                options.AutomaticVisitRef = "1";
            }

            // This check uses IsNullOrEmpty rather than IsNullOrWhiteSpace, so a name of "  " is
            // saved as given, while null or "" becomes the default name.
            if (string.IsNullOrEmpty(options.UngroupedVariablesName))
            {
                options.UngroupedVariablesName = _defaultUngroupedVariablesName;
            }

            return AsyncHelper.Async(() =>
            {
                Context.usp_SaveOptionValue("Sample Taken Variable", _optionsTypeConversionService.FromInt(options.SampleTakenVariableId), string.Empty);

                Context.usp_SaveOptionValue("Sample Comment Variable", _optionsTypeConversionService.FromInt(options.CommentVariableId), string.Empty);

                Context.usp_SaveOptionValue("Automatic Sample Ref Generator Start Value", options.AutomaticSampleRef, string.Empty);

                Context.usp_SaveOptionValue("Automatic Visit Ref Generator Start Value", options.AutomaticVisitRef, string.Empty);

                Context.usp_SaveOptionValue("XML Visit Export Ungrouped Variables Name", options.UngroupedVariablesName, string.Empty);

                // Null is replaced with "" for these two properties so the procedure always
                // receives text. The three string options above were already defaulted before the
                // lambda ran.
                Context.usp_SaveOptionValue("Client", options.Client ?? "", string.Empty);

                Context.usp_SaveOptionValue("Old Visit Check Frequency", options.OldVisitCheckFrequency ?? "", string.Empty);
            });
        }
    }
}
