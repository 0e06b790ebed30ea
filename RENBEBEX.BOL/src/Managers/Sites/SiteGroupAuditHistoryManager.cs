/*
 * Reads a site group's audit rows from the repository and rewrites some of them for display before
 * returning them. A row whose field starts with UDF, in any case, is renamed to the label of the
 * matching active site-group user-defined field. A row whose field is exactly Status has its
 * previous and new values swapped for translated status names. The active fields and the
 * translation map are loaded once per call, then shared by every row in the projection.
 */
using System.Globalization;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Managers.Sites;
using RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Sites
{
    public class SiteGroupAuditHistoryManager : ISiteGroupAuditHistoryManager
    {
        /// <summary>
        /// Exact, case-sensitive marker for status rows; it also forms the front of each lookup key
        /// below.
        /// </summary>
        public const string StatusKey = "Status";

        private readonly IAuditHistoryRepository _auditHistoryRepository;

        private readonly ITranslationService _translationService;

        private readonly IUserDefinedFieldManager _userDefinedFieldManager;

        public SiteGroupAuditHistoryManager(IAuditHistoryRepository auditHistoryRepository, 
                                            ITranslationService translationService, 
                                            IUserDefinedFieldManager userDefinedFieldManager)
        {
            _auditHistoryRepository = auditHistoryRepository;
            _translationService = translationService;
            _userDefinedFieldManager = userDefinedFieldManager;
        }

        public async Task<IEnumerable<BOL.Domain.Audits.AuditHistory>> GetHistoryAsync(int siteGroupId)
        {
            var siteGroupAuditHistory = await _auditHistoryRepository.GetSiteGroupHistoryAsync(siteGroupId).ConfigureAwait(false);
            
            var userDefinedFields = await _userDefinedFieldManager.GetActiveAsync(ObjectType.SiteGroup).ConfigureAwait(false);
            
            // Rebuilt on every call, so all three translations are fetched even when no row needs
            // them.
            var localDictionary = BuildLocalDictionary();

            // The projection edits the repository's row objects in place, once, before the result
            // is returned.
            return siteGroupAuditHistory.Select(x =>
            {
                var isUdf = false;
                var isStatus = false;

                if(x.Field == StatusKey)
                {
                    isStatus = true;
                }

                // Field must not be null here. A Status row cannot start with UDF, so the two
                // branches are exclusive.
                if (x.Field.ToUpperInvariant().StartsWith("UDF"))
                {
                    isUdf = true;
                }

                if(isUdf)
                {
                    // "udf3" becomes "UDF3", then "3", then key 3. A suffix that is not a plain
                    // integer makes int.Parse throw.
                    var udfKey = int.Parse(x.Field.ToUpperInvariant().Replace("UDF", ""), CultureInfo.InvariantCulture);
                    // An unknown key leaves the raw name, such as "UDF3", in place; with duplicate
                    // keys First returns the earliest.
                    if (userDefinedFields.Any(u => u.Key == udfKey))
                    {
                        x.Field = userDefinedFields.First(u => u.Key == udfKey).Value;
                    }
                }
                else if(isStatus)
                {
                    if(!string.IsNullOrEmpty(x.NewValue))
                    {
                        // A Status row with new value Deleted looks up "Status_Deleted". Only
                        // three names are mapped here, and any other stored value throws
                        // KeyNotFoundException.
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
        /// Keys are "Status_" followed by the stored status name, and values are what the
        /// translation service returns for that name.
        /// </summary>
        private Dictionary<string, string> BuildLocalDictionary()
        {
            return new Dictionary<string, string>
            {
                { $"{StatusKey}_Deleted", _translationService.GetTranslation("Deleted")},
                { $"{StatusKey}_Active", _translationService.GetTranslation("Active")},
                { $"{StatusKey}_Unapproved", _translationService.GetTranslation("Unapproved")}
            };
        }
    }
 }
