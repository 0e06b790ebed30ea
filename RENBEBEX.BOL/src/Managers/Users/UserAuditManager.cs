/*
 * Builds a user's audit history for display by merging gateway-level entries with per-database
 * entries from every known database, then turning raw values into translated text. Database
 * entries take the HistoryId of a gateway entry with the same timestamp to the second and the same
 * editor name, so related rows share an id. The merged set is deduplicated by HashSet equality and
 * ordered by HistoryId descending. Field edits stay one per row, while added and removed
 * associations are collapsed into one row per HistoryId and Field; other audit types are dropped.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Enums.Auditing;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System.Globalization;

namespace RENBEBEX.BOL.Managers.Users;
public class UserAuditManager : IUserAuditManager
{
    private readonly IUserRepository _userRepository;
    private readonly ITranslationService _translationService;
    private readonly IDatabaseRepository _databaseRepository;
    private readonly Func<int, IUsersRepository> _usersRepositoryFunc;

    public UserAuditManager(IUserRepository userRepository, ITranslationService translationService, 
        Func<int, IUsersRepository> usersRepositoryFunc, IDatabaseRepository databaseRepository)
    {
        _userRepository = userRepository;
        _translationService = translationService;
        _databaseRepository = databaseRepository;
        _usersRepositoryFunc = usersRepositoryFunc;
    }
    public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(Guid userId, string userName)
    {
        IEnumerable<AuditHistory> audit = await _userRepository.GetAuditHistoryAsync(userId).ConfigureAwait(false);
        foreach (var database in _databaseRepository.GetAll())
        {
            IUsersRepository usersRepository = _usersRepositoryFunc.Invoke(database.Id);
            // Each database is asked for its own id of the user by name, and its history is loaded
            // for that id together with the gateway user id.
            var dbUser = await usersRepository.GetUserIdAsync(userName).ConfigureAwait(false);
            var dbHistory = await usersRepository.GetHistoryAsync(dbUser, userId).ConfigureAwait(false);
            // This Select is deferred. The HistoryId copying runs when joinedList.AddRange
            // enumerates dbHistory, against the audit set as it stood before this database was
            // added.
            dbHistory = dbHistory.Select(x =>
            {
                // Timestamps are compared as invariant strings to the second, so entries that
                // differ only in fractions of a second match. A null date becomes
                // DateTime.MinValue on both sides, and the first match wins.
                var insertedRecord = audit.FirstOrDefault(y => y.UpdateDate.GetValueOrDefault().ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) 
                                                                == x.UpdateDate.GetValueOrDefault().ToString(
                                                                    "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                                                           && x.UpdateUserName == y.UpdateUserName);
                if (insertedRecord != null)
                {
                    x.HistoryId = insertedRecord.HistoryId;
                }
                return x;
            });
            var joinedList = new List<AuditHistory>();
            joinedList.AddRange(audit);
            joinedList.AddRange(dbHistory);
            // Rebuilt per database so duplicates are removed, by AuditHistory's own equality,
            // before the next database is matched against it.
            audit = new HashSet<AuditHistory>(joinedList);
        }
        // Ordering is lazy and is applied again in each of the two Where passes below.
        audit = audit.OrderByDescending(x => x.HistoryId);
        var dictionary = BuildLocalDictionary();
        var simpleHistory = new List<AuditHistory>();
        simpleHistory.AddRange(
            audit.Where(x => x.AuditType == AuditType.FieldEdit).Select(x =>
        {
            // Status and Deactivated values are stored as key suffixes. For example, Status with
            // NewValue Active looks up Status_Active. A value with no dictionary entry makes the
            // indexer throw KeyNotFoundException.
            if (x.Field == "Status" || x.Field == "Deactivated")
            {
                if (!string.IsNullOrEmpty(x.NewValue))
                {
                    x.NewValue = dictionary[x.Field + "_" + x.NewValue];
                }
                if (!string.IsNullOrEmpty(x.PreviousValue))
                {
                    x.PreviousValue = dictionary[x.Field + "_" + x.PreviousValue];
                }
            }
            return x;
        }));
        simpleHistory.AddRange(
            audit.Where(x => x.AuditType == AuditType.AddedAssociation || x.AuditType == AuditType.RemovedAssociation)
            .GroupBy(x => new Tuple<long, string>(x.HistoryId, x.Field))
            .Select(group => SimpleAssociations(group, dictionary)));
        return new HashSet<AuditHistory>(simpleHistory);
    }

    /// <summary>
    /// Maps raw audit values to translated text: fixed keys for statuses, roles and check states,
    /// then one key per FeatureCode and PackageCode numeric value. Both enums are keyed by their
    /// plain number, so a number present in both, or equal to a fixed key, makes Add throw
    /// ArgumentException.
    /// </summary>
    private Dictionary<string, string> BuildLocalDictionary()
    {
        var result = new Dictionary<string, string>
        {
            { "Status_Deleted", _translationService.GetTranslation("Deleted") },
            { "Status_Active", _translationService.GetTranslation("Active") },
            { "Status_Archived", _translationService.GetTranslation("Archived") },
            { "Status_Unapproved", _translationService.GetTranslation("Unapproved") },
            { "Admin", _translationService.GetTranslation("Admin") },
            { "Manager", _translationService.GetTranslation("Manager") },
            { "Supervisor", _translationService.GetTranslation("RoleSupervisor") },
            { "StandardUser", _translationService.GetTranslation("RoleStandardUser") },
            { "ReadOnlyUser", _translationService.GetTranslation("ReadOnlyUser") },
            { "Deactivated_Activated", _translationService.GetTranslation("Activated") },
            { "Deactivated_Deactivated", _translationService.GetTranslation("Deactivated") },
            { "Checked", _translationService.GetTranslation("Checked") },
            { "Unchecked", _translationService.GetTranslation("Unchecked") },
        };
        foreach (int featureCode in Enum.GetValues(typeof(FeatureCode)))
        {
            result.Add(featureCode.ToString(CultureInfo.InvariantCulture), _translationService.GetTranslation($"Feature{featureCode}"));
        }
        foreach (int packageCode in Enum.GetValues(typeof(PackageCode)))
        {
            result.Add(packageCode.ToString(CultureInfo.InvariantCulture), _translationService.GetTranslation($"Feature{packageCode}"));
        }
        return result;
    }

    /// <summary>
    /// Collapses one association group into its first row. Each row's NewValue is appended on a new
    /// line to the added list or, for removed rows, to the removed list. The first row's NewValue
    /// and PreviousValue are then overwritten, and rows are changed in place.
    /// </summary>
    private AuditHistory SimpleAssociations(IGrouping<Tuple<long, string>, AuditHistory> group, IDictionary<string, string> dictionary)
    {
        AuditHistory result = group.First();
        string newValue = string.Empty;
        string previousValue = string.Empty;
        foreach (var row in group)
        {
            // Role, feature, package and selection-access fields hold dictionary keys, such as
            // Admin for a Role row or a feature number for a Features row, and are replaced by
            // their translations. A missing key throws.
            if (row.Field.EndsWith("Role") || row.Field.EndsWith("Features") || row.Field.EndsWith("Packages")
                || row.Field.EndsWith("SelectionAccessActivation") || row.Field.EndsWith("SelectionFolderAccessActivation"))
            {
                row.NewValue = dictionary[row.NewValue];
            }
            if (row.AuditType == AuditType.AddedAssociation)
            {
                newValue += Environment.NewLine + row.NewValue;
            }
            else
            {
                previousValue += Environment.NewLine + row.NewValue;
            }
        }
        // Role and access-activation fields show the plain lists. For example, added Admin and
        // removed Manager give the translations of Admin and Manager after Trim. Other fields wrap
        // their lists, still starting with a newline, in the AddedAssociation or
        // RemovedAssociation translation, and an empty list gives an empty string.
        if (result.Field.EndsWith("Role") || result.Field.EndsWith("SelectionAccessActivation") || result.Field.EndsWith("SelectionFolderAccessActivation"))
        {
            result.NewValue = newValue.Trim();
            result.PreviousValue = previousValue.Trim();
        }
        else
        {
            if (!string.IsNullOrEmpty(newValue))
            {
                result.NewValue = string.Format(CultureInfo.CurrentCulture, _translationService.GetTranslation("AddedAssociation"), newValue);
            }
            else
            {
                result.NewValue = string.Empty;
            }
            if (!string.IsNullOrEmpty(previousValue))
            {
                result.PreviousValue = string.Format(CultureInfo.CurrentCulture, _translationService.GetTranslation("RemovedAssociation"), previousValue);
            }
            else
            {
                result.PreviousValue = string.Empty;
            }
        }
        return result;
    }
}
