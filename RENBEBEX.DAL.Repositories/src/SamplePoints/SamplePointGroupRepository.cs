using AutoMapper;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.SamplePointGroups;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.DAL.Entities.SamplePointGroups;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.SamplePointGroups;
using RENBEBEX.DAL.Results.SamplePoints;
using Microsoft.EntityFrameworkCore;


namespace RENBEBEX.DAL.Repositories.SamplePoints
{
    /// <summary>
    /// SamplePointGroup repository
    /// </summary>
    /// <seealso cref="BaseRepository" />
    /// <seealso cref="ISamplePointGroupRepository" />
    public class SamplePointGroupRepository(Lazy<DataDBContext> lazyContext, IMapper mapper)
        : BaseRepository(lazyContext), ISamplePointGroupRepository
    {
        /// <summary>
        /// Shared by every method in this class to turn database results into domain objects;
        /// instances come in through the constructor, and the database context is taken lazily from
        /// BaseRepository.
        /// </summary>
        private readonly IMapper _mapper = mapper;

        /// <summary>
        /// Gets all sample point groups asynchronous.
        /// </summary>
        /// <returns>
        /// A list of all sample point groups.
        /// </returns>
        public Task<IEnumerable<SamplePointGroup>> GetAllAsync() => AsyncHelper.Async(() =>
        {
            // Runs synchronously inside AsyncHelper.Async. The returned task wraps both this call
            // and the mapping on the next line.
            var results = Context.GetSamplePointGroups();
            return _mapper.Map<IEnumerable<SamplePointGroup>>(results);
        });

        /// <summary>
        /// Gets the asynchronous.
        /// </summary>
        /// <param name="samplePointGroupId">The sample point group identifier.</param>
        /// <returns>
        /// The sample point group
        /// </returns>
        public async Task<SamplePointGroup> GetAsync(int samplePointGroupId)
        {
            // FindAsync looks up the primary key and can return null when no row has this id. The
            // mapping below is then given null.
            var entity = await Context.tblGroups.FindAsync(samplePointGroupId).ConfigureAwait(false);
            return _mapper.Map<SamplePointGroup>(entity);
        }

        /// <summary>
        /// Gets the by name asynchronous.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>
        /// The sample point group
        /// </returns>
        public async Task<SamplePointGroup> GetByNameAsync(string name)
        {
            // Trimming here means a name with leading or trailing spaces still matches. A null
            // name stays null, so the query compares the columns against null.
            name = name?.Trim();
            // A match on either the long name or the short name counts. If several rows match,
            // FirstOrDefaultAsync returns whichever the database yields first, because no ordering
            // is applied.
            var entity = await Context.tblGroups.Where(s => s.sLongName == name || s.sShortName == name).FirstOrDefaultAsync().ConfigureAwait(false);
            return _mapper.Map<SamplePointGroup>(entity);
        }


        /// <summary>
        /// Creates for the supplied data asynchronous.
        /// </summary>
        /// <param name="samplePointGroup">The sample point group.</param>
        /// <param name="userPrincipalities">The user principalities.</param>
        /// <returns>
        /// the new id
        /// </returns>
        public Task<int> AddAsync(SamplePointGroup samplePointGroup, UserPrincipalities userPrincipalities) => AsyncHelper.Async(() =>
            Context.SaveSamplePointGroup(
                    0,
                    samplePointGroup.LongName,
                    samplePointGroup.ShortName,
                    samplePointGroup.SiteId,
                    userPrincipalities.GetUpdateDesktopUserId(),
                    samplePointGroup.Comment,
                    samplePointGroup.ContactId,
                    samplePointGroup.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value,
                    samplePointGroup.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value,
                    samplePointGroup.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value,
                    samplePointGroup.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value,
                    samplePointGroup.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value));


        /// <summary>
        /// Updates for the supplied data asynchronous.
        /// </summary>
        /// <param name="samplePointGroup">The sample point group.</param>
        /// <param name="userPrincipalities">The user principalities.</param>
        /// <remarks>Contains both updates and inserts</remarks>
        public Task<int> UpdateAsync(SamplePointGroup samplePointGroup, UserPrincipalities userPrincipalities) => AsyncHelper.Async(() =>
            Context.SaveSamplePointGroup(
                    samplePointGroup.Id,
                    samplePointGroup.LongName,
                    samplePointGroup.ShortName,
                    samplePointGroup.SiteId,
                    userPrincipalities.GetUpdateDesktopUserId(),
                    samplePointGroup.Comment,
                    samplePointGroup.ContactId,
                    samplePointGroup.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value,
                    samplePointGroup.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value,
                    samplePointGroup.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value,
                    samplePointGroup.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value,
                    samplePointGroup.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value));




        /// <summary>
        /// Selects the SamplePointGroups for selection sync.
        /// </summary>
        /// <param name="selectionId">The selection identifier.</param>
        /// <param name="samplePointGroupIds">The sample point group identifiers.</param>
        /// <param name="clearExisting">if set to <c>true</c> [clear existing].</param>
        /// <param name="userPrincipalities">The user principalities.</param>
        public Task SaveForSelectionAsync(int selectionId, IEnumerable<int> samplePointGroupIds, bool clearExisting, UserPrincipalities userPrincipalities) => AsyncHelper.Async(() =>
        {
            // Should NOT run extendAutomatically
            Context.sp_SelectionAddGroups(selectionId, samplePointGroupIds, false, clearExisting, userPrincipalities.GetUpdateDesktopUserId());
        });


        /// <summary>
        /// Gets only the groups for user asynchronous.
        /// </summary>
        /// <param name="userPrincipalities">The user principalities.</param>
        /// <returns>
        /// List of Sample point groups for a user
        /// </returns>
        public Task<IEnumerable<SamplePointGroup>> GetForUserAsync(UserPrincipalities userPrincipalities) => AsyncHelper.Async(() =>
                {
                    // The user id, the role name for this database, the user group ids and the
                    // desktop user id are all passed on, so the result depends on the caller's
                    // role and groups.
                    var results = Context.GetSamplePointGroupsForUser(
                                userPrincipalities.GetUserId(),
                                userPrincipalities.GetRole(Context.DatabaseId).RoleName,
                                userPrincipalities.GetUserGroupIds(),
                                userPrincipalities.GetDesktopUserId());
                    // The result is mapped into domain groups with the same shared mapper used by
                    // GetAllAsync.
                    return _mapper.Map<IEnumerable<SamplePointGroup>>(results);
                });



        /// <summary>
        /// Gets only the groups for user asynchronous with status filter.
        /// </summary>
        /// <param name="statusFilter">The status filter.</param>
        /// <param name="userPrincipalities">The user principalities.</param>
        /// <returns>
        /// List of Sample point groups for a user
        /// </returns>
        public Task<IEnumerable<SamplePointGroup>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities) => AsyncHelper.Async(() =>
        {
            // Compared with GetForUserAsync, this also passes the status filter as an int and the
            // current culture name. The role is read for Context.DatabaseId.
            var results = Context.GetSamplePointGroupsForUserWithStatusFilter(
                statusFilter.ToInt(),
                CurrentCultureName,
                userPrincipalities.GetUserId(),
                userPrincipalities.GetRole(Context.DatabaseId).RoleName,
                userPrincipalities.GetUserGroupIds(),
                userPrincipalities.GetDesktopUserId());
            // The same mapping as GetForUserAsync; only the filtering arguments differ.
            return _mapper.Map<IEnumerable<SamplePointGroup>>(results);
        });


        /// <summary>
        /// Gets the sample point group identifiers for selection.
        /// </summary>
        /// <param name="selectionId">The selection identifier.</param>
        /// <returns>
        /// List of the the sample point group identifiers that belong to a selection
        /// </returns>
        public Task<IEnumerable<int>> GetForSelectionAsync(int selectionId) => AsyncHelper.Async(() =>
        {
            // Returns the group ids stored directly against the selection.
            // GetDerivedForSelectionAsync gives the ones associated through its sample points.
            return Context.GetSamplePointGroupsForSelection(selectionId);
        });

        /// <summary>
        /// Gets the sample point group identifiers for the selected sample points.
        /// </summary>
        /// <param name="selectionId">The selection identifier.</param>
        /// <returns>
        /// List of the the sample point group identifiers that are associated with a selection
        /// </returns>
        public Task<IEnumerable<int>> GetDerivedForSelectionAsync(int selectionId) => AsyncHelper.Async(() =>
        {
            // These groups are reached through the selection's sample points, so they can differ
            // from the directly stored ids that GetForSelectionAsync returns.
            return Context.usp_Lists_Selection_DerivedGroups(selectionId);
        });

        /// <summary>
        /// Restores the data asynchronous.
        /// </summary>
        /// <param name="samplePointGroupId">The sample point group identifier.</param>
        /// <param name="userPrincipalities">The user principalities.</param>
        public Task RestoreAsync(int samplePointGroupId, UserPrincipalities userPrincipalities) => AsyncHelper.Async(() =>
        {
            // The "GROUP" object type tells the shared restore procedure which kind of object this
            // id refers to. The updating desktop user is passed along with it.
            Context.sp_RestoreObject("GROUP", samplePointGroupId, userPrincipalities.GetUpdateDesktopUserId());
        });

        /// <summary>
        /// Deletes the asynchronous.
        /// </summary>
        /// <param name="samplePointGroupId">The sample point group identifier.</param>
        /// <param name="userPrincipalities">The user principalities.</param>
        public Task DeleteAsync(int samplePointGroupId, UserPrincipalities userPrincipalities) => AsyncHelper.Async(() =>
        {
            // The group is removed first, and its favourite entries are cleared afterwards. The
            // two calls share no transaction in this code, so a failure in the second leaves the
            // group removed but still listed as a favourite.
            Context.RemoveSamplePointGroup(samplePointGroupId, userPrincipalities.GetUpdateDesktopUserId(), 1);
            // Uses the same "GROUP" object type as RestoreAsync. Restoring a group does not add
            // these favourite entries back.
            Context.RemoveFromFavourites("GROUP", samplePointGroupId);
        });


        /// <summary>
        /// Gets the associations asynchronously.
        /// </summary>
        /// <param name="samplePointGroupId">The sample point group identifier.</param>
        /// <returns></returns>
        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int samplePointGroupId) => AsyncHelper.Async(() =>
        {
            // Returns the objects linked to this group, mapped to AssociatedObject.
            var results = Context.GetSamplePointGroupAssociations(samplePointGroupId);
            return _mapper.Map<IEnumerable<AssociatedObject>>(results);
        });

        /// <summary>
        /// Gets the sample point groups for a sample point asynchronous.
        /// </summary>
        /// <param name="samplePointId">The sample point identifier.</param>
        /// <returns></returns>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetForSamplePointAsync(int samplePointId) => AsyncHelper.Async(() =>
        {
            // Each pair holds a group id and a name for every group containing this sample point.
            var results = Context.GetSamplePointGroupsForSamplePoint(samplePointId);
            return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(results);
        });

        /// <summary>
        /// Gets the deleted nodes.
        /// </summary>
        /// <returns></returns>
        public Task<IEnumerable<TreeNodeItem>> GetDeletedAsync() => AsyncHelper.Async(() =>
        {
            // Lists groups that were deleted and can still be passed to RestoreAsync, shaped as
            // tree nodes.
            var results = Context.GetDeletedSamplePointGroups();
            return _mapper.Map<IEnumerable<TreeNodeItem>>(results);
        });
    }
}
