/*
 * Reads and writes obligations and their condition types through the shared data context and turns
 * the rows into domain objects with AutoMapper. Some reads build Entity Framework queries over the
 * tables and await them. The other calls go through context methods wrapped in AsyncHelper.Async.
 * Queries scoped to a user pass four values from UserPrincipalities: the user id, the role name
 * for the context's DatabaseId, the group ids and the desktop user id. Writes, deletes and
 * restores pass only the update desktop user id. Rows are kept or hidden by their status id, not
 * removed from the results.
 */
using AutoMapper;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Enums.Obligations;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.DAL.Entities.Obligations;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.Obligations;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Obligations;

public class ObligationRepository : BaseRepository, IObligationRepository
{
    /// <summary>
    /// One mapper handles every entity-to-domain conversion in this repository, including lists and
    /// the audit result rows.
    /// </summary>
    private readonly IMapper _mapper;

    public ObligationRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }

    public async Task<ICollection<ObligationType>> GetObligationTypesAsync()
    {
        // Only Deleted rows are dropped here, so types with any other status still come back. They
        // are sorted by name in the database before mapping.
        var obligationTypeList = await Context.tblObligation_Type
            .Where(x => x.lStatusID != (int)StatusState.Deleted)
            .OrderBy(x => x.sObligationTypeName)
            .ToListAsync()
            .ConfigureAwait(false);
            
        return _mapper.Map<ICollection<ObligationType>>(obligationTypeList);
    }

    public Task<IEnumerable<ObligationConditionType>> GetObligationConditionTypesAsync()
    {
        return AsyncHelper.Async(() =>
        {
            // Only condition types with Active status are returned. Deleted ones are not.
            var dalItems = Context.GetObligationConditionTypesWithStatus((int)StatusState.Active);
            return _mapper.Map<IEnumerable<ObligationConditionType>>(dalItems);
        });
    }

    public ObligationConditionType GetConditionType(int conditionTypeId)
    {
        // Uses the same context lookup as GetObligationConditionType but maps the full domain
        // object through AutoMapper.
        var dalItem = Context.GetObligationConditionType(conditionTypeId);
        return _mapper.Map<ObligationConditionType>(dalItem);
    }

    public RENBEBEX.BOL.ClientData.Obligations.ObligationConditionTypeShort GetObligationConditionType(int conditionTypeId)
    {
        var dalItem = Context.GetObligationConditionType(conditionTypeId);
        // An unknown id gives null rather than an empty short object.
        if (dalItem == null)
        {
            return null;
        }

        return new RENBEBEX.BOL.ClientData.Obligations.ObligationConditionTypeShort
        {
            lObligationConditionTypeID = dalItem.lObligationConditionTypeID,
            sObligationConditionTypeName = dalItem.sObligationConditionTypeName,
            bDeleted = dalItem.bDeleted,
            lStatusID = dalItem.lStatusID,
            lUpdateUserID = dalItem.lUpdateUserID
        };
    }

    public Task<int> CountGroupsForUserAsync(UserPrincipalities userPrincipalities)
    {
        // The count is taken over the groups this user can see, filtered by the same four identity
        // values as GetObligationsAsync.
        return AsyncHelper.Async(() => Context.GetObligationGroups(
            userPrincipalities.GetUserId(),
            userPrincipalities.GetRole(Context.DatabaseId).RoleName,
            userPrincipalities.GetUserGroupIds(),
            userPrincipalities.GetDesktopUserId()).Count());
    }

    public Task<Obligation> GetObligationAsync(int obligationId)
    {
        return AsyncHelper.Async(() =>
        {
            var obligationEntity = Context.GetObligation(obligationId);
            return _mapper.Map<Obligation>(obligationEntity);
        });
    }

    public Task RestoreAsync(int obligationId, UserPrincipalities userPrincipalities)
    {
        // The object code "OBLIG" tells the shared restore routine which kind of object
        // obligationId refers to.
        return AsyncHelper.Async(() => Context.sp_RestoreObject("OBLIG", obligationId,
            userPrincipalities.GetUpdateDesktopUserId()));
    }

    public Task<List<Obligation>> GetObligationsAsync(UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            // The first argument is passed as false here. The rest scope the list to what this
            // user's role and groups allow.
            var obligations = Context.sproc_Obligations_List(false, userPrincipalities.GetUserId(),
                                                  userPrincipalities.GetRole(Context.DatabaseId).RoleName, 
                                                  userPrincipalities.GetUserGroupIds(), 
                                                  userPrincipalities.GetDesktopUserId());
            return _mapper.Map<List<Obligation>>(obligations);
        });
    }

    public Task DeleteAsync(int obligationId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
                                     Context.RemoveObligation(obligationId, userPrincipalities.GetUpdateDesktopUserId()));
    }

    public async Task<ObligationComplianceStatus> GetComplianceStatusAsync(int obligationId)
    {
        // Only Active conditions count. A condition's bCompliant is true, false or unset (null),
        // and bSignificant marks a failure as serious.
        var conditionsList = await Context.tblObligationCondition
            .Where(x => x.lObligationID == obligationId && x.lStatusID == (int)StatusState.Active)
            .ToListAsync()
            .ConfigureAwait(false);
        // Any significant condition with bCompliant false wins over every other case. For example,
        // one significant failure plus nine passes gives NonCompliant.
        if (conditionsList.Any(x => x.bCompliant.HasValue && !x.bCompliant.Value && x.bSignificant))
        {
            return ObligationComplianceStatus.NonCompliant;
        }

        // Failures exist, but none of them are significant.
        if (conditionsList.Any(x => x.bCompliant.HasValue && !x.bCompliant.Value && !x.bSignificant))
        {
            return ObligationComplianceStatus.PartiallyCompliant;
        }

        // There are no failures, and at least one condition is explicitly compliant. For example,
        // conditions [true, null] give FullyCompliant.
        if (conditionsList.All(x => x.bCompliant == true || x.bCompliant is not { }) && conditionsList.Exists(x => x.bCompliant == true))
        {
            return ObligationComplianceStatus.FullyCompliant;
        }

        // Reached when no condition has a true or false value. This includes an empty list, where
        // All is true, so the result is Unknown.
        return conditionsList.All(x => x.bCompliant is not { })
            ? ObligationComplianceStatus.Unknown
            : ObligationComplianceStatus.FullyCompliant;
    }

    public async Task<List<Obligation>> GetObligationsByGroupIdAsync(int groupId)
    {
       // Both queries stay deferred, so the join below runs as one database query.
       var links = Context.tblObligationGroup_Obligation
            .Where(go => go.lObligationGroupId == groupId);
        // Loads the document, type, issuing authority and condition navigations so the mapped
        // Obligation has them filled in.
        var obligations = Context.tblObligations
                .Include(x => x.tblObligation_Document)
                .Include(x => x.tblObligation_Type)
                .Include(x => x.tblIssuingAuthority)
                .Include(x => x.tblObligationCondition)
                .Where(y => y.lStatusID == (int)StatusState.Active);
        // Joins each group link to its Active obligation and returns the obligations sorted by
        // name.
        var obligationsList = await links
            .Join(obligations, go => go.lObligationId, obs => obs.lObligationID, (go, obs) => new { go, obs })
            .Where(h => h.obs.lStatusID != (int)StatusState.Deleted)
            .Select(h => h.obs)
            .OrderBy(x => x.sObligationName)
            .ToListAsync()
            .ConfigureAwait(false);

       return _mapper.Map<List<Obligation>>(obligationsList);
    }

    public async Task<List<Obligation>> GetObligationsForUngroupedAsync()
    {
        // Loads the ids of every obligation linked to any group into memory. The Contains below
        // then filters against that list.
        var ids = await Context.tblObligationGroup_Obligation
            .Select(x => x.lObligationId)
            .ToListAsync()
            .ConfigureAwait(false);
        // An obligation linked to no group at all is returned. Being in any one group excludes it.
        var obligationList = await Context.tblObligations
            .Include(x => x.tblObligation_Document)
            .Include(x => x.tblObligation_Type)
            .Include(x => x.tblIssuingAuthority)
            .Include(x => x.tblObligationCondition)
            .Where(y => y.lStatusID == (int)StatusState.Active)
            .Where(x => !ids.Contains(x.lObligationID) &&  x.lStatusID != (int)StatusState.Deleted)
            .OrderBy(x => x.sObligationName)
            .ToListAsync()
            .ConfigureAwait(false);

        return _mapper.Map<List<Obligation>>(obligationList);
    }

    public Task<int> UpdateAsync(Obligation obligation, UserPrincipalities userPrincipalities)
    {
        // The int result of SaveObligation is returned unchanged.
        return AsyncHelper.Async(() => Context.SaveObligation(obligation.Id, obligation.Name, obligation.IssueDate,
            obligation.ReviewDate, obligation.Reference,
            obligation.TypeId, obligation.IssuingBodyId, obligation.Comment,
            obligation.StatusId, userPrincipalities.GetUpdateDesktopUserId(),
            obligation.UdfGroupId));
    }

    public Task<int> AddAsync(Obligation obligation, UserPrincipalities userPrincipalities)
    {
        // Issues exactly the same SaveObligation call as UpdateAsync. Whether a row is inserted or
        // updated depends on SaveObligation and obligation.Id.
        return AsyncHelper.Async(() => Context.SaveObligation(obligation.Id, obligation.Name, obligation.IssueDate,
                                                          obligation.ReviewDate, obligation.Reference,
                                                          obligation.TypeId, obligation.IssuingBodyId, obligation.Comment,
                                                          obligation.StatusId, userPrincipalities.GetUpdateDesktopUserId(),
                                                          obligation.UdfGroupId));
    }

    public Task<Obligation> GetObligationForConditionAsync(int conditionId)
    {
        return AsyncHelper.Async(() =>
        {
            var obligation = Context.GetObligationForCondition(conditionId);
            return _mapper.Map<Obligation>(obligation);
        });
    }

    public Task<DuplicateEntity> ValidateNameAsync(string name, int? obligationId)
    {
        return AsyncHelper.Async(() =>
        {
            // Skips a match that is the obligation being edited. When obligationId is null, the
            // comparison is true for every row, so any row with this name is taken as a duplicate.
            var first = Context.CheckObligationName(name).FirstOrDefault(x => x.lObligationID != obligationId);
            return _mapper.Map<DuplicateEntity>(first);
        });
    }

    public Task<IEnumerable<AuditHistory>> GetHistoryAsync(int obligationId)
    {
        return AsyncHelper.Async(() =>
                                     {
                                         var entities = Context.GetAuditHistoryObligations(obligationId);
                                         // Source and destination types are given explicitly for
                                         // mapping the audit rows.
                                         var results = _mapper.Map<IEnumerable<AuditHistoryResult>, IEnumerable<AuditHistory>>(entities);
                                         return results;
                                     });
    }
}
