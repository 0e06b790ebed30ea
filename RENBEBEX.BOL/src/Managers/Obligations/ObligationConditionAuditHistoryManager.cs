/*
 * Loads the audit history of an obligation condition and turns stored codes into readable text.
 * Status, Compliant and Significant values are mapped through a dictionary of translations built
 * on each call. Dashboard values hold numeric ids, which are replaced by the dashboard's name from
 * the dashboard repository. Every row is edited in place inside the projection, and ToList runs it
 * eagerly, so all lookups finish before the method returns.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System.Globalization;

namespace RENBEBEX.BOL.Managers.Obligations
{
    public class ObligationConditionAuditHistoryManager : IObligationConditionAuditHistoryManager
    {
        /// <summary>
        /// These are compared against each row's Field. The first three also prefix the dictionary
        /// keys, as in "Compliant_Yes".
        /// </summary>
        public const string StatusKey = "Status";
        public const string CompliantKey = "Compliant";
        public const string SignificantKey = "Significant";
        public const string DashboardKey = "Dashboard";

        private readonly IAuditHistoryRepository _auditHistoryRepository;
        private readonly ITranslationService _translationService;
        private readonly IDashboardRepository _dashboardRepository;

        public ObligationConditionAuditHistoryManager(IAuditHistoryRepository auditHistoryRepository,
                                                      ITranslationService translationService,
                                                      IDashboardRepository dashboardRepository) 
        {
            _auditHistoryRepository = auditHistoryRepository;
            _translationService = translationService;
            _dashboardRepository = dashboardRepository;
        }

        public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(int id)
        {
            var history = 
                await 
                _auditHistoryRepository.GetObligationConditionHistoryAsync(id).ConfigureAwait(false);

            var localDictionary = BuildLocalDictionary();

            // The projection writes into each row. Dashboard lookups run once, before this method
            // returns.
            return
                history.Select(
                    x => 
                    {
                        // The two flags choose one branch after the switch. Dashboard rows resolve
                        // ids, local rows use the dictionary, and any other field is left as
                        // stored.
                        bool local = false;
                        bool dashboard = false;

                        switch (x.Field)
                        {
                            case StatusKey:
                            case CompliantKey:
                            case SignificantKey:
                                local = true;

                                break;
                            case DashboardKey:
                                dashboard = true;

                                break;
                        }

                        if (dashboard)
                        {
                            if (!string.IsNullOrEmpty(x.PreviousValue))
                            {
                                // The value must be an integer written in invariant form, or
                                // int.Parse throws FormatException. .Result blocks until the
                                // repository call finishes, once per non-empty value, so a row
                                // with both values costs two calls. For example, "12" becomes the
                                // name of dashboard 12, or an empty string when none is found.
                                x.PreviousValue = GetDashboardNameAsync(int.Parse(x.PreviousValue, CultureInfo.InvariantCulture)).Result;
                            }

                            if (!string.IsNullOrEmpty(x.NewValue))
                            {
                                x.NewValue = GetDashboardNameAsync(int.Parse(x.NewValue, CultureInfo.InvariantCulture)).Result;
                            }
                        }
                        else if (local)
                        {
                            if (!string.IsNullOrEmpty(x.NewValue))
                            {
                                // A Compliant row with NewValue "Yes" reads "Compliant_Yes". A
                                // non-empty value outside the listed codes throws
                                // KeyNotFoundException.
                                x.NewValue = localDictionary[x.Field + "_" + x.NewValue];
                            }

                            if (!string.IsNullOrEmpty(x.PreviousValue))
                            {
                                x.PreviousValue = localDictionary[x.Field + "_" + x.PreviousValue];
                            }
                        }

                        return x;
                    }).ToList();
        }

        /// <summary>
        /// A missing dashboard, or one with a null name, yields an empty string rather than null.
        /// </summary>
        private async Task<string> GetDashboardNameAsync(int dashboardId) 
        {
            var dashboard = await _dashboardRepository.GetAsync(null, dashboardId).ConfigureAwait(false);

            return dashboard?.Name ?? string.Empty;
        }

        /// <summary>
        /// Holds ten entries. Compliant and Significant share the same three codes and
        /// translations, each stored under its own prefix. The translation service is called for
        /// every entry each time the dictionary is built.
        /// </summary>
        private Dictionary<string, string> BuildLocalDictionary()
        {
            return new Dictionary<string, string> {
                { StatusKey + "_Deleted", _translationService.GetTranslation("Deleted") },
                { StatusKey + "_Active", _translationService.GetTranslation("Active") },
                { StatusKey + "_Archived", _translationService.GetTranslation("Archived") },
                { StatusKey + "_Unapproved", _translationService.GetTranslation("Unapproved") },

                { CompliantKey + "_NotSelected", _translationService.GetTranslation("NotSelected") },
                { CompliantKey + "_No", _translationService.GetTranslation("No") },
                { CompliantKey + "_Yes", _translationService.GetTranslation("Yes") },

                { SignificantKey + "_NotSelected", _translationService.GetTranslation("NotSelected") },
                { SignificantKey + "_No", _translationService.GetTranslation("No") },
                { SignificantKey + "_Yes", _translationService.GetTranslation("Yes") }
            };
        }
    }
}
