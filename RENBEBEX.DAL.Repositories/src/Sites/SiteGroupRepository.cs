/*
 * Reads and writes site groups by passing each call to a method on the shared DataDBContext and
 * mapping any returned rows to domain types with AutoMapper. Every method runs its work inside
 * AsyncHelper.Async and returns the resulting task. Writes take the acting user from
 * UserPrincipalities through GetUpdateDesktopUserId, while the filtered listing uses
 * GetDesktopUserId. Restore, delete and the selection links work on ids alone, so callers need no
 * loaded SiteGroup for them.
 */
#nullable enable
using AutoMapper;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Sites;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Sites;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Sites
{
    public class SiteGroupRepository : BaseRepository, ISiteGroupRepository
    {
        private readonly IMapper _mapper;

        /// <summary>
        /// The context arrives as a Lazy&lt;DataDBContext&gt; and is handed on to BaseRepository;
        /// the methods below reach it through the inherited Context.
        /// </summary>
        public SiteGroupRepository(Lazy<DataDBContext> context, IMapper mapper) : base(context) => _mapper = mapper;

        /// <summary>
        /// The trailing ! only suppresses a nullability warning on the task; it adds no runtime
        /// check.
        /// </summary>
        public Task<SiteGroup?> GetAsync(int siteGroupId) =>
            AsyncHelper.Async(() => _mapper.Map<SiteGroup?>(Context.LoadSiteGroup(siteGroupId)))!;

        public Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync() =>
            AsyncHelper.Async(() => _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(Context.GetDeletedSiteGroups()));

        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync() =>
            AsyncHelper.Async(() => _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(Context.GetSiteGroups()));

        /// <summary>
        /// The status filter is sent in its integer form, and the role name is the one the user
        /// holds for this context's DatabaseId, together with the user's id, group ids and desktop
        /// id.
        /// </summary>
        public Task<IEnumerable<SiteGroup>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities) =>
            AsyncHelper.Async(() => _mapper.Map<IEnumerable<SiteGroup>>(Context.GetSiteGroupsForUserWithStatusFilter(
                statusFilter.ToInt(),
                userPrincipalities.GetUserId(),
                userPrincipalities.GetRole(Context.DatabaseId).RoleName,
                userPrincipalities.GetUserGroupIds(),
                userPrincipalities.GetDesktopUserId())));

        /// <summary>
        /// Queries the table directly and takes the first row whose Name equals name; with no match
        /// FirstOrDefault gives null, and that null is what gets mapped.
        /// </summary>
        public Task<SiteGroup?> GetByNameAsync(string name) =>
            AsyncHelper.Async(() => _mapper.Map<SiteGroup?>(Context.tblSiteGroups.FirstOrDefault(x => x.Name == name)));

        /// <summary>
        /// SaveSiteGroup receives siteGroup.Id as given, and its int result becomes the task's
        /// value. The five user-defined values are picked by Key 1 to 5; if a key appears twice the
        /// first entry wins, and a null Value is sent as an empty string.
        /// </summary>
        public Task<int> AddAsync(SiteGroup siteGroup, UserPrincipalities userPrincipalities) =>
            AsyncHelper.Async(() => Context.SaveSiteGroup(
                siteGroup.Id,
                siteGroup.Name,
                userPrincipalities.GetUpdateDesktopUserId(),
                siteGroup.ContactId,
                siteGroup.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value ?? string.Empty,
                siteGroup.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value ?? string.Empty,
                siteGroup.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value ?? string.Empty,
                siteGroup.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value ?? string.Empty,
                siteGroup.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value ?? string.Empty));

        /// <summary>
        /// Sends exactly the same arguments as AddAsync, so both paths reach the same save; only
        /// the result is dropped here.
        /// </summary>
        public Task UpdateAsync(SiteGroup siteGroup, UserPrincipalities userPrincipalities) =>
            AsyncHelper.Async(() => Context.SaveSiteGroup(
                siteGroup.Id,
                siteGroup.Name,
                userPrincipalities.GetUpdateDesktopUserId(),
                siteGroup.ContactId,
                siteGroup.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value ?? string.Empty,
                siteGroup.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value ?? string.Empty,
                siteGroup.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value ?? string.Empty,
                siteGroup.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value ?? string.Empty,
                siteGroup.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value ?? string.Empty));

        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int siteGroupId) =>
            AsyncHelper.Async(() => _mapper.Map<IEnumerable<AssociatedObject>>(Context.GetSiteGroupAssociations(siteGroupId)));

        /// <summary>
        /// The "SITGR" code is the same one DeleteAsync passes to RemoveFromFavourites; restoring
        /// does not put the group back into favourites.
        /// </summary>
        public Task RestoreAsync(int siteGroupId, UserPrincipalities userPrincipalities) =>
            AsyncHelper.Async(() => Context.sp_RestoreObject("SITGR", siteGroupId, userPrincipalities.GetUpdateDesktopUserId()));

        public Task DeleteAsync(int siteGroupId, UserPrincipalities userPrincipalities) =>
            AsyncHelper.Async(() =>
            {
                // The group is removed first; if this call throws, the favourites entry stays
                // because the second call never runs.
                Context.RemoveSiteGroup(siteGroupId, userPrincipalities.GetUpdateDesktopUserId(), 1);
                Context.RemoveFromFavourites("SITGR", siteGroupId);
            });

        /// <summary>
        /// Only Id is kept and nothing is mapped; Select is deferred, so the projection runs when
        /// the caller enumerates the result.
        /// </summary>
        public Task<IEnumerable<int>> GetForSelectionAsync(int selectionId) =>
            AsyncHelper.Async(() => Context.GetSiteGroupsForSelection(selectionId).Select(x => x.Id));

        public Task LinkToSelectionAsync(int selectionId, int siteGroupId, UserPrincipalities userPrincipalities) =>
            AsyncHelper.Async(() => Context.LinkSiteGroupToSelection(selectionId, siteGroupId, userPrincipalities.GetUpdateDesktopUserId()));

        public Task UnlinkFromSelectionAsync(int selectionId, int siteGroupId, UserPrincipalities userPrincipalities) =>
            AsyncHelper.Async(() => Context.UnlinkSiteGroupFromSelection(selectionId, siteGroupId, userPrincipalities.GetUpdateDesktopUserId()));
    }
}
#nullable disable
