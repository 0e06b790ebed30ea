/*
 * Reads a site's audit rows from the repository and rewrites two kinds of row for display before
 * returning them. A row whose field name starts with UDF, in any case, takes the label of the
 * matching active site user-defined field as its field name. A row whose field is exactly Status
 * has its previous and new values replaced by translated status names. The active fields and the
 * translations are fetched once per call, before the projection, and every row reuses them.
 */
using System.Globalization;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Managers.Sites;
using RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Sites
{
    public class SiteAuditHistoryManager : ISiteAuditHistoryManager
    {
        /// <summary>
        /// Exact, case-sensitive field name that marks a status row; it is also the prefix of every
        /// lookup key built below.
        /// </summary>
        public const string StatusKey = "Status";

        private readonly IAuditHistoryRepository _auditHistoryRepository;

        private readonly ITranslationService _translationService;

        private readonly IUserDefinedFieldManager _userDefinedFieldManager;

        public SiteAuditHistoryManager(IAuditHistoryRepository auditHistoryRepository, 
                                       ITranslationService translationService, 
                                       IUserDefinedFieldManager userDefinedFieldManager)
        {
            _auditHistoryRepository = auditHistoryRepository;
            _translationService = translationService;
            _userDefinedFieldManager = userDefinedFieldManager;
        }

        public async Task<IEnumerable<BOL.Domain.Audits.AuditHistory>> GetHistoryAsync(int siteId)
        {
            var siteAuditHistory = await _auditHistoryRepository.GetSiteHistoryAsync(siteId).ConfigureAwait(false);
            var userDefinedFields = await _userDefinedFieldManager.GetActiveAsync(ObjectType.Site).ConfigureAwait(false);
            // Built on each call, so all four translations are requested even when no row is a
            // status row.
            var localDictionary = BuildLocalDictionary();

            // The projection edits the repository's row objects in place, once, before the result
            // is returned.
            return siteAuditHistory.Select(x =>
            {
                var isUdf = false;
                var isStatus = false;

                if(x.Field == StatusKey)
                {
                    isStatus = true;
                }

                // Field must not be null here. "Status" never starts with UDF, so at most one of
                // the two branches below runs for a row.
                if (x.Field.ToUpperInvariant().StartsWith("UDF"))
                {
                    isUdf = true;
                }

                if(isUdf)
                {
                    // "udf12" becomes "UDF12", then "12", then key 12. A suffix that is not a
                    // plain integer makes int.Parse throw.
                    var udfKey = int.Parse(x.Field.ToUpperInvariant().Replace("UDF", ""), CultureInfo.InvariantCulture);
                    // With no matching key the row keeps its raw name, such as "UDF12"; if several
                    // entries share the key, First takes the earliest one.
                    if (userDefinedFields.Any(u => u.Key == udfKey))
                    {
                        x.Field = userDefinedFields.First(u => u.Key == udfKey).Value;
                    }
                }
                else if(isStatus)
                {
                    if(!string.IsNullOrEmpty(x.NewValue))
                    {
                        // A Status row with new value Active looks up "Status_Active". A value
                        // other than the four mapped names throws KeyNotFoundException.
                        x.NewValue = localDictionary[$"{x.Field}_{x.NewValue}"];
                    }

                    if(!string.IsNullOrEmpty(x.PreviousValue))
                    {
                        x.PreviousValue = localDictionary[$"{x.Field}_{x.PreviousValue}"];
                    }
                }

                return x;
            }).ToList();
        }

        /// <summary>
        /// Maps "Status_" plus each stored status name to the text the translation service returns
        /// for that name.
        /// </summary>
        private Dictionary<string, string> BuildLocalDictionary()
        {
            return new Dictionary<string, string>
            {
                { $"{StatusKey}_Deleted", _translationService.GetTranslation("Deleted")},
                { $"{StatusKey}_Active", _translationService.GetTranslation("Active")},
                { $"{StatusKey}_Archived", _translationService.GetTranslation("Archived")},
                { $"{StatusKey}_Unapproved", _translationService.GetTranslation("Unapproved")}
            };
        }
    }
 }
