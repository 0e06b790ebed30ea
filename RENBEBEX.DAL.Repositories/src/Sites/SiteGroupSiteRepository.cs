/*
 * Lists the sites in a site group as tree node items and adds a site to or removes it from a
 * group, each through one DataDBContext call wrapped in AsyncHelper.Async. Both changes pass
 * updateAssociations straight through and record the user by GetDesktopUserId.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Sites;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Sites
{
    public class SiteGroupSiteRepository : BaseRepository, ISiteGroupSiteRepository
    {
        private readonly IMapper _mapper;

        public SiteGroupSiteRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext) => _mapper = mapper;

        public Task<IEnumerable<TreeNodeItem>> GetForAsync(int siteGroupId) =>
            AsyncHelper.Async(() => _mapper.Map<IEnumerable<TreeNodeItem>>(Context.GetSiteGroupSites(siteGroupId)));

        /// <summary>
        /// The flag is not read here, so its effect rests wholly with the context method.
        /// RemoveFromGroupAsync takes the same arguments in the same order.
        /// </summary>
        public Task AddToGroupAsync(int siteId, int siteGroupId, bool updateAssociations, UserPrincipalities userPrincipalities) =>
            AsyncHelper.Async(() => Context.SiteGroupAddSite(siteId, siteGroupId, updateAssociations, userPrincipalities.GetDesktopUserId()));

        public Task RemoveFromGroupAsync(int siteId, int siteGroupId, bool updateAssociations, UserPrincipalities userPrincipalities) =>
            AsyncHelper.Async(() => Context.SiteGroupRemoveSite(siteId, siteGroupId, updateAssociations, userPrincipalities.GetDesktopUserId()));
    }
}
