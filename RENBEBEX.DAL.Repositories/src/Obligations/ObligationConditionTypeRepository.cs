/*
 * Manages obligation condition types: listing them by status or business area, looking one up by
 * id or name, saving them, setting their status to delete or restore them, and checking whether
 * conditions still use a type. Rows come from context methods and are mapped to
 * ObligationConditionType by AutoMapper, and every call runs inside AsyncHelper.Async. Two methods
 * return ObligationTypeGraphTableRow tree rows, copied field by field from procedure results, for
 * the obligation type graph and for placing a type under a business area.
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;


namespace RENBEBEX.DAL.Repositories.Obligations
{
    public class ObligationConditionTypeRepository : BaseRepository, IObligationConditionTypeRepository
    {
        private readonly IMapper _mapper;

        public ObligationConditionTypeRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// Lists only types whose status is Active; GetDeletedAsync makes the same query with the
        /// Deleted status.
        /// </summary>
        public Task<IEnumerable<ObligationConditionType>> GetAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var dalItems = Context.GetObligationConditionTypesWithStatus((int)StatusState.Active);
                return _mapper.Map<IEnumerable<ObligationConditionType>>(dalItems);
            });
        }

        public Task<IEnumerable<ObligationConditionType>> GetAsync(int businessAreaId)
        {
            return AsyncHelper.Async(() =>
            {
                // Active condition types (status 0) whose business area is the one asked for.
                var dalItems = Context.GetObligationConditionTypesWithStatus((int)StatusState.Active).Where(x => x.lBusinessAreaID == businessAreaId);
                return _mapper.Map<IEnumerable<ObligationConditionType>>(dalItems);
            });
        }

        public Task<IEnumerable<ObligationConditionType>> GetDeletedAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var dalItems = Context.GetObligationConditionTypesWithStatus((int)StatusState.Deleted);
                return _mapper.Map<IEnumerable<ObligationConditionType>>(dalItems);
            });
        }

        public Task<ObligationConditionType> GetByIdAsync(int conditionTypeId)
        {
            return AsyncHelper.Async(() =>
            {
                var dalItem = Context.GetObligationConditionType(conditionTypeId);
                return _mapper.Map<ObligationConditionType>(dalItem);
            });
        }

        /// <summary>
        /// True when at least one condition uses the type: a count of 3 gives true, a count of 0
        /// gives false.
        /// </summary>
        public Task<bool> IsLinkedToConditionsAsync(int conditionTypeId)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.CountConditionsWithConditionType(conditionTypeId);

                return result > 0;
            });
        }

        /// <summary>
        /// DeleteAsync and RestoreAsync make the same status update for the type id passed as
        /// authorityId and differ only in the literal status: 1 here and 0 in RestoreAsync, the
        /// status GetAsync lists as Active.
        /// </summary>
        public Task DeleteAsync(int authorityId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                Context.UpdateObligationConditionTypeStatus(authorityId, userPrincipalities.GetUpdateDesktopUserId(), 1);
            });
        }

        public Task RestoreAsync(int authorityId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                Context.UpdateObligationConditionTypeStatus(authorityId, userPrincipalities.GetUpdateDesktopUserId(), 0);
            });
        }

        public Task<ObligationConditionType> GetByNameAsync(string name)
        {
            return AsyncHelper.Async(() =>
            {
                var dalItem = Context.GetObligationConditionTypeByName(name);

                return _mapper.Map<ObligationConditionType>(dalItem);
            });
        }

        /// <summary>
        /// Passing 0 as the id and returning the saved result is what separates this from
        /// UpdateAsync, which passes the type's Id, ignores the call's result and returns that Id
        /// instead.
        /// </summary>
        public Task<int> AddAsync(ObligationConditionType conditionType, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.SaveObligationConditionType(0, conditionType.Name, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task<int> UpdateAsync(ObligationConditionType conditionType, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                Context.SaveObligationConditionType(conditionType.Id, conditionType.Name, userPrincipalities.GetUpdateDesktopUserId());
                return conditionType.Id;
            });
        }

        /// <summary>
        /// The caller's user id, role name for the context's database, group ids and desktop user
        /// id go to the tree procedure. ToList enumerates the results inside the wrapped call, so
        /// the query has run by the time the task completes.
        /// </summary>
        public Task<IEnumerable<ObligationTypeGraphTableRow>> GetObligationTypeGraph(UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.sproc_WEB_ObligationTreeFetchAllNodes(userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName,
                        userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId())
                    .Select(n => new ObligationTypeGraphTableRow
                    {
                        lNodeID = n.lNodeID,
                        sName = n.sName,
                        lNodeParentID = n.lNodeParentID,
                        sNodeParentType = n.sNodeParentType,
                        sNodeType = n.sNodeType,
                        sDescription = n.sDescription,
                        NumOfChildren = n.NumOfChildren
                    }).ToList().AsEnumerable();
            });
        }

        /// <summary>
        /// First takes the first row the procedure returns and throws InvalidOperationException
        /// when it returns none; a null sDescription stays null.
        /// </summary>
        public Task<ObligationTypeGraphTableRow> AddToBusinessAreaAsync(int? conditionTypeId, int? businessAreaId)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.sproc_Obligation_ConditionTypeAddToBusinessArea(conditionTypeId, businessAreaId).Select(c => new ObligationTypeGraphTableRow
                {
                    lNodeID = c.lNodeID,
                    sName = c.sName,
                    lNodeParentID = c.lNodeParentID,
                    sNodeParentType = c.sNodeParentType,
                    sNodeType = c.sNodeType,
                    sDescription = c.sDescription?.ToString(),
                    NumOfChildren = c.NumOfChildren
                }).First();
            });
        }
    }
}
