/*
 * Loads an obligation's audit history and rewrites its values for display. Date fields become a
 * long date followed by a short time, and status codes become translated words. The translation
 * lookup is built once per call from four status codes and then used on every row. Rows are edited
 * in place, and ToList runs the projection before the method returns.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Obligations
{
    public class ObligationAuditManager : IObligationAuditManager
    {
        /// <summary>
        /// These are compared against each row's Field. StatusKey also prefixes the dictionary
        /// keys, as in "Status_Active".
        /// </summary>
        public const string StatusKey = "Status";
        public const string IssueDateKey = "IssueDate";
        public const string ReviewDateKey = "ReviewDate";

        private readonly ITranslationService _translationService;
        private IObligationRepository _obligationRepository;

        public ObligationAuditManager(ITranslationService translationService,
                                      IObligationRepository obligationRepository)
        {
            _translationService = translationService;
            _obligationRepository = obligationRepository;
        }

        public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(int obligationId)
        {
            var history = await _obligationRepository.GetHistoryAsync(obligationId).ConfigureAwait(false);

            var localDictionary = BuildLocalDictionary();

            // Rows are changed once, before the result is returned, so enumerating it twice does
            // not convert values that were already converted.
            return
                history.Select(
                    x =>
                    {
                        // Status rows are looked up in the dictionary after the switch. Date rows
                        // are converted inside the switch, and any other field passes through as
                        // stored.
                        bool status = false;

                        switch (x.Field)
                        {
                            case StatusKey: status = true; break;
                            case IssueDateKey: 
                            case ReviewDateKey:
                                x.NewValue = ConvertDateTime(x.NewValue);
                                x.PreviousValue = ConvertDateTime(x.PreviousValue);
                                break;
                        }

                        // A non-empty status code with no matching entry throws KeyNotFoundException.
                        // Null or empty values are skipped, as in the condition history.
                        if (status)
                        {
                            if (!string.IsNullOrEmpty(x.NewValue))
                                x.NewValue = localDictionary[x.Field + "_" + x.NewValue];
                            if (!string.IsNullOrEmpty(x.PreviousValue))
                                x.PreviousValue = localDictionary[x.Field + "_" + x.PreviousValue];
                        }

                        return x;
                    }).ToList();
        }

        /// <summary>
        /// The translation service is called for every entry each time this runs, so each
        /// GetHistoryAsync call fetches four translations even when no status row is present.
        /// </summary>
        private Dictionary<string, string> BuildLocalDictionary()
        {
            return new Dictionary<string, string> {
                { "Status_Deleted", _translationService.GetTranslation("Deleted") },
                { "Status_Active", _translationService.GetTranslation("Active") },
                { "Status_Archived", _translationService.GetTranslation("Archived") },
                { "Status_Unapproved", _translationService.GetTranslation("Unapproved") }
            };
        }

        /// <summary>
        /// A null or empty value, or one DateTime.TryParse rejects under the current culture, comes
        /// back unchanged. A parsed value is rebuilt in the current culture's long date and short
        /// time formats, joined by a space.
        /// </summary>
        private string ConvertDateTime(string value)
        {
            if (!string.IsNullOrEmpty(value) &&
                DateTime.TryParse(value, out DateTime date))
            {
                value = date.ToLongDateString() + " " + date.ToShortTimeString();
            }
                
            return value;
        }
    }
}
