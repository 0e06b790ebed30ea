/*
 * Reads and maintains obligation groups and their membership. Groups are read and saved through
 * context methods wrapped in AsyncHelper.Async and mapped with AutoMapper. Membership rows in
 * tblObligationGroup_Obligation are changed directly with Entity Framework and SaveChangesAsync.
 * Group id 0 stands for the obligations that belong to no group.
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.DAL.Entities.Obligations;

using Microsoft.EntityFrameworkCore;


using Obligation = RENBEBEX.BOL.Domain.Obligations.Obligation;

namespace RENBEBEX.DAL.Repositories.Obligations
{
    public class ObligationGroupRepository : BaseRepository, IObligationGroupRepository
    {
        private readonly IMapper _mapper;

        public ObligationGroupRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// True as soon as the ungrouped query yields one row, matching a non-empty result from
        /// GetObligationsForAsync(0).
        /// </summary>
        public Task<bool> CheckForUngroupedAsync()
        {
            return AsyncHelper.Async(() =>
            {
                return Context.GetUngroupedObligations().Any();
            });
        }

        public Task DeleteAsync(int id)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveObligationGroup(id);
            });
        }

        public Task<ObligationGroup> GetByNameAsync(string name)
        {
            return AsyncHelper.Async(() =>
            {
                var dalItem = Context.GetObligationGroupByName(name);

                return _mapper.Map<ObligationGroup>(dalItem);
            });
        }
        
        /// <summary>
        /// Loads the group together with its membership link rows; with no match the mapper gets
        /// null, and more than one row with the id makes SingleOrDefaultAsync throw.
        /// </summary>
        public async Task<ObligationGroup> GetObligationGroupByIdAsync(int id)
        {
            var dalItem = await Context.tblObligationGroups.Where(x => x.lObligationGroupId == id).Include(x => x.tblObligationGroup_Obligation).SingleOrDefaultAsync().ConfigureAwait(false);
            return _mapper.Map<ObligationGroup>(dalItem);
        }

        /// <summary>
        /// Unlike GetObligationGroupsForObligationAsync, this list is requested with the caller's
        /// user id, role name for the context's database, group ids and desktop user id.
        /// </summary>
        public Task<IEnumerable<ObligationGroup>> GetObligationGroupsAsync(UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                var dalItems = Context.GetObligationGroups(
                    userPrincipalities.GetUserId(),
                    userPrincipalities.GetRole(Context.DatabaseId).RoleName,
                    userPrincipalities.GetUserGroupIds(),
                    userPrincipalities.GetDesktopUserId());

                return _mapper.Map<IEnumerable<ObligationGroup>>(dalItems);
            });
        }

        public Task<IEnumerable<ObligationGroup>> GetObligationGroupsForObligationAsync(int obligationId)
        {
            return AsyncHelper.Async(() =>
            {
                var dalItems = Context.GetObligationGroupsForObligation(
                    obligationId);

                return _mapper.Map<IEnumerable<ObligationGroup>>(dalItems);
            });
        }

        /// <summary>
        /// An id of 0 returns obligations in no group; any other id returns that group's members,
        /// so 7 gives the obligations linked to group 7.
        /// </summary>
        public Task<IEnumerable<Obligation>> GetObligationsForAsync(int id)
        {
            return AsyncHelper.Async(() =>
            {
                IEnumerable<tblObligation> dalItems;

                if (id == 0)
                {
                    dalItems = Context.GetUngroupedObligations();
                }
                else
                {
                    dalItems = Context.GetObligationsForGroup(id);
                }

                return _mapper.Map<IEnumerable<Obligation>>(dalItems);
            });
        }

        /// <summary>
        /// Deletes every link from the obligation to any group. With no links it returns true
        /// without saving; otherwise it is true only when the save removes at least one row.
        /// </summary>
        public async Task<bool> RemoveObligationFromGroupsAsync(int obligationId)
        {
            var dalItems = Context.tblObligationGroup_Obligation.Where(x => x.lObligationId == obligationId);
            if (dalItems.Any())
            {
                Context.tblObligationGroup_Obligation.RemoveRange(dalItems);
                if (await Context.SaveChangesAsync().ConfigureAwait(false) > 0)
                {
                    return true;
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Adds one link row per id and saves them together; existing links are kept, so this adds
        /// to a group's members rather than replacing them. An empty collection saves nothing and
        /// returns false.
        /// </summary>
        public async Task<bool> SaveObligationsForAsync(int obligationGroupId, ICollection<int> obligationIds)
        {
            var obligations = new List<tblObligationGroup_Obligation>();
            foreach (var obligationId in obligationIds)
            {
                tblObligationGroup_Obligation obligation = new tblObligationGroup_Obligation()
                {
                    lObligationGroupId = obligationGroupId,
                    lObligationId = obligationId
                };
                obligations.Add(obligation);
            }
            Context.tblObligationGroup_Obligation.AddRange(obligations);
            if (await Context.SaveChangesAsync().ConfigureAwait(false) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// AddAsync passes 0 as the id and UpdateAsync passes the group's Id to the same
        /// SaveObligationGroup call; both return its int result.
        /// </summary>
        public Task<int> AddAsync(ObligationGroup obligationGroup)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.SaveObligationGroup(0, obligationGroup.Name);
            });
        }

        public Task<int> UpdateAsync(ObligationGroup obligationGroup)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.SaveObligationGroup(obligationGroup.Id, obligationGroup.Name);
            });
        }
    }
}
