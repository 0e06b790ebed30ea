/*
 * Reads and writes sites through stored-procedure calls on the lazily supplied DataDBContext, and
 * maps the returned rows into domain objects with AutoMapper. Each public method wraps its work in
 * AsyncHelper.Async and returns the resulting task. Calls that depend on the user take a
 * UserPrincipalities: reads pass the user id, role name, group ids and desktop user id, while
 * writes pass only the update desktop user id. Add and update share one SaveSite call that is
 * chosen by the id argument. Archive, delete and restore use a status byte or the "SITES" object
 * key, and resolution runs three context calls in a fixed order.
 */
using AutoMapper;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Domain.Sites;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Sites;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Sites
{
    /// <summary>
    /// Holds only the mapper; the context and CurrentCultureName come from BaseRepository.
    /// </summary>
    public class SiteRepository : BaseRepository, ISiteRepository
    {
        private readonly IMapper _mapper;

        public SiteRepository(Lazy<DataDBContext> lazyContext, IMapper mapper)
            : base(lazyContext)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// Fetches one site row by id and maps it to a Site; what a missing id yields depends on
        /// GetSite and the mapping.
        /// </summary>
        public Task<Site> GetAsync(int siteId) =>
            AsyncHelper.Async(() =>
            {
                var site = Context.GetSite(siteId);
                return _mapper.Map<Site>(site);
            });

        /// <summary>
        /// Maps every site row into tree nodes, with no user or status filtering.
        /// </summary>
        public Task<IEnumerable<TreeNodeItem>> GetAllAsync() =>
            AsyncHelper.Async(() =>
            {
                var sites = Context.GetSites();
                return _mapper.Map<IEnumerable<TreeNodeItem>>(sites);
            });

        /// <summary>
        /// The status filter is sent as an int, with the current culture name and the caller's
        /// identity. The role is looked up for this context's DatabaseId, so the same user can get
        /// a different site list per database.
        /// </summary>
        public Task<IEnumerable<Site>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities) =>
            AsyncHelper.Async(() =>
            {
                var sites = Context.GetSitesForUserWithStatusFilter
                    (
                        statusFilter.ToInt(),
                        CurrentCultureName,
                        userPrincipalities.GetUserId(),
                        userPrincipalities.GetRole(Context.DatabaseId).RoleName,
                        userPrincipalities.GetUserGroupIds(),
                        userPrincipalities.GetDesktopUserId()
                    );

                return _mapper.Map<IEnumerable<Site>>(sites);
            });

        /// <summary>
        /// Passes 0 as the id to SaveSite, while UpdateAsync passes site.Id; this argument is what
        /// tells the two cases apart. The five user-defined slots are read by key 1 to 5, so their
        /// order in the collection doesn't matter, and if a key appears twice, the first entry
        /// wins. The task yields SaveSite's int result.
        /// </summary>
        public Task<int> AddAsync(Site site, UserPrincipalities userPrincipalities) =>
            AsyncHelper.Async(() =>
                Context.SaveSite
                (
                    0,
                    site.LongName,
                    site.ShortName,
                    site.LocX,
                    site.LocY,
                    site.LocZ,
                    site.Client,
                    userPrincipalities.GetUpdateDesktopUserId(),
                    site.Comment,
                    site.Address,
                    site.Town,
                    site.County,
                    site.Country,
                    site.Postcode,
                    site.Email,
                    site.Phone,
                    site.Mobile,
                    site.PermitNumber,
                    site.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value,
                    site.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value,
                    site.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value,
                    site.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value,
                    site.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value,
                    site.PrimaryContactId,
                    site.SecondaryContactId,
                    site.TertiaryContactId
                )
            );

        /// <summary>
        /// Sends the same argument list as AddAsync except for site.Id, so a new SaveSite field
        /// must be added to both methods in the same position.
        /// </summary>
        public Task<int> UpdateAsync(Site site, UserPrincipalities userPrincipalities) =>
            AsyncHelper.Async(() =>
                Context.SaveSite
                (
                    site.Id,
                    site.LongName,
                    site.ShortName,
                    site.LocX,
                    site.LocY,
                    site.LocZ,
                    site.Client,
                    userPrincipalities.GetUpdateDesktopUserId(),
                    site.Comment,
                    site.Address,
                    site.Town,
                    site.County,
                    site.Country,
                    site.Postcode,
                    site.Email,
                    site.Phone,
                    site.Mobile,
                    site.PermitNumber,
                    site.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value,
                    site.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value,
                    site.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value,
                    site.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value,
                    site.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value,
                    site.PrimaryContactId,
                    site.SecondaryContactId,
                    site.TertiaryContactId
                )
            );

        /// <summary>
        /// Looks for another site with the same name, scoped by autoImportId. Rows whose lSiteID
        /// equals siteId are skipped, so a site being edited does not clash with itself. For
        /// example, if site 7 is named "North", checking "North" with siteId 7 gives no duplicate,
        /// but with siteId 9 it reports site 7.
        /// </summary>
        public Task<DuplicateEntity> ValidateNameAsync(string name, int? autoImportId, int? siteId) =>
           AsyncHelper.Async(() =>
           {
               var duplicate = Context.CheckSiteName(name, autoImportId)
                   .FirstOrDefault(x => x.lSiteID != siteId);

               return _mapper.Map<DuplicateEntity>(duplicate);
           });

        /// <summary>
        /// Uses the same GetSitesByStatus query as GetDeletedAsync; only the StatusState byte
        /// differs.
        /// </summary>
        public Task<IEnumerable<TreeNodeItem>> GetArchivedAsync() =>
            AsyncHelper.Async(() =>
            {
                var archiveSites = Context.GetSitesByStatus((byte)StatusState.Archived);
                return _mapper.Map<IEnumerable<TreeNodeItem>>(archiveSites);
            });

        public Task<IEnumerable<TreeNodeItem>> GetDeletedAsync() =>
            AsyncHelper.Async(() =>
            {
                var deletedSites = Context.GetSitesByStatus((byte)StatusState.Deleted);
                return _mapper.Map<IEnumerable<TreeNodeItem>>(deletedSites);
            });

        /// <summary>
        /// Returns the objects linked to the site, mapped to AssociatedObject.
        /// </summary>
        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int siteId) =>
            AsyncHelper.Async(() =>
            {
                var associations = Context.GetSiteAssociations(siteId);
                return _mapper.Map<IEnumerable<AssociatedObject>>(associations);
            });

        /// <summary>
        /// Uses the generic restore procedure with the "SITES" key, which is the same key used when
        /// removing favourites.
        /// </summary>
        public Task RestoreAsync(int siteId, UserPrincipalities userPrincipalities) =>
            AsyncHelper.Async(() =>
                Context.sp_RestoreObject
                (
                    "SITES",
                    siteId,
                    userPrincipalities.GetUpdateDesktopUserId()
                )
            );

        /// <summary>
        /// Archiving and deleting both call RemoveSite and differ only in the status byte. After
        /// the status change, the site is dropped from favourites; if RemoveSite throws, that
        /// second call is not reached.
        /// </summary>
        public Task ArchiveAsync(int siteId, UserPrincipalities userPrincipalities) =>
            AsyncHelper.Async(() =>
            {
                Context.RemoveSite
                (
                    siteId,
                    userPrincipalities.GetUpdateDesktopUserId(),
                    false,
                    (byte)StatusState.Archived
                );

                Context.RemoveFromFavourites("SITES", siteId);
            });

        public Task DeleteAsync(int siteId, UserPrincipalities userPrincipalities) =>
            AsyncHelper.Async(() =>
            {
                Context.RemoveSite
                (
                    siteId,
                    userPrincipalities.GetUpdateDesktopUserId(),
                    false,
                    (byte)StatusState.Deleted
                );

                Context.RemoveFromFavourites("SITES", siteId);
            });

        /// <summary>
        /// Shares GetSitesForSelection with GetForSelectionAsync, but this method maps the rows to
        /// name pairs rather than to bare ids.
        /// </summary>
        public Task<IEnumerable<EntityNamePair>> GetAllAsync(int selectionId) =>
            AsyncHelper.Async(() =>
            {
                var selectedLocations = Context.GetSitesForSelection(selectionId);
                return _mapper.Map<IEnumerable<EntityNamePair>>(selectedLocations);
            });

        /// <summary>
        /// Gets the sites this user can see, in the current culture. It maps them to id and name
        /// pairs.
        /// </summary>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetForUserAsync(UserPrincipalities userPrincipalities, bool useShortName) =>
            AsyncHelper.Async(() =>
            {
                var sites = Context.GetSitesForUser
                (
                    CurrentCultureName,
                    userPrincipalities.GetUserId(),
                    userPrincipalities.GetRole(Context.DatabaseId).RoleName,
                    userPrincipalities.GetUserGroupIds(),
                    userPrincipalities.GetDesktopUserId()
                );

                // The flag travels through AutoMapper's per-call Items dictionary, so the mapping
                // configuration can pick short or long names. The "UseShortName" string is the
                // only link between this code and that mapping.
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(sites, opt =>
                {
                    opt.Items["UseShortName"] = useShortName;
                });
            });

        public Task<IEnumerable<int>> GetForSelectionAsync(int selectionId) =>
            AsyncHelper.Async(() =>
            {
                var selectedSites = Context.GetSitesForSelection(selectionId);
                // Select is deferred, so the cast of each Id to int runs when the caller
                // enumerates the result, not inside the task.
                return selectedSites.Select(x => (int)x.Id);
            });

        /// <summary>
        /// Hands the whole id list to one procedure call; clearExisting is passed through, and the
        /// third argument is fixed at false.
        /// </summary>
        public Task SaveForSelectionAsync(
            int selectionId,
            IEnumerable<int> siteIds,
            bool clearExisting,
            UserPrincipalities userPrincipalities) =>
             AsyncHelper.Async(() =>
                Context.sp_SelectionAddSites
                (
                    selectionId,
                    siteIds,
                    false,
                    clearExisting,
                    userPrincipalities.GetUpdateDesktopUserId()
                )
             );

        /// <summary>
        /// Delegates to the batch overload with batchId 0.
        /// </summary>
        public Task ResolveAsync(
            UserPrincipalities userPrincipalities,
            string name,
            int? siteId) =>
            ResolveAsync(userPrincipalities, name, siteId, 0);

        /// <summary>
        /// Runs three calls in order: resolve the site, remove its sample points, then resolve the
        /// site's sample points. This overload sends empty sample and lab references. Note that
        /// ResolveSite takes name before batchId, while RemoveSiteSamplePoints takes batchId before
        /// name.
        /// </summary>
        public Task ResolveAsync(
            UserPrincipalities userPrincipalities,
            string name,
            int? siteId,
            int batchId) =>
            AsyncHelper.Async(() =>
            {
                Context.ResolveSite
                (
                    userPrincipalities.GetUpdateDesktopUserId(),
                    name,
                    batchId,
                    siteId,
                    string.Empty,
                    string.Empty
                );

                Context.RemoveSiteSamplePoints
                (
                    userPrincipalities.GetUpdateDesktopUserId(),
                    batchId,
                    name,
                    siteId,
                    string.Empty,
                    string.Empty
                );

                Context.ResolveSiteSamplePoints
                (
                    userPrincipalities.GetUpdateDesktopUserId(),
                    batchId,
                    siteId
                );
            });

        /// <summary>
        /// Same three steps as the batch overload, but with batchId fixed at 0. The sample and lab
        /// references are passed to the first two calls and not to ResolveSiteSamplePoints.
        /// </summary>
        public Task ResolveAsync(
            UserPrincipalities userPrincipalities,
            string name,
            int? siteId,
            string sampleReference,
            string labReference) =>
            AsyncHelper.Async(() =>
            {
                Context.ResolveSite
                (
                    userPrincipalities.GetUpdateDesktopUserId(),
                    name,
                    0,
                    siteId,
                    sampleReference,
                    labReference
                );

                Context.RemoveSiteSamplePoints
                (
                    userPrincipalities.GetUpdateDesktopUserId(),
                    0,
                    name,
                    siteId,
                    sampleReference,
                    labReference
                );

                Context.ResolveSiteSamplePoints
                (
                    userPrincipalities.GetUpdateDesktopUserId(),
                    0,
                    siteId
                );
            });

        /// <summary>
        /// Returns true only when the validation procedure returns no rows; any row counts as a
        /// failed resolution. The name is checked with a null second argument and false for the
        /// third.
        /// </summary>
        public Task<bool> ValidateResolutionAsync(string name) =>
            AsyncHelper.Async(() =>
            {
                var result = Context.ValidateSiteResolution
                (
                    name,
                    null,
                    false
                );

                return !result.Any();
            });
    }
}
