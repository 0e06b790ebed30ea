/*
 * Reads and writes site groups by coordinating the group store, the group-to-site membership
 * store, the document manager, the user store and the object log. GetAsync returns a group with
 * its member site ids, its documents and the name of the user who last updated it, while the list
 * and name lookups return lighter results. Add and update save the group row first, because
 * membership and document associations are keyed by the group's Id, and they then reconcile both
 * against the caller's lists. A log entry is appended last, after every earlier await has
 * completed without throwing. Delete and restore follow the same pattern: the store call comes
 * first, then the log entry.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Domain.Sites;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.BOL.Interfaces.Managers.Sites;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Sites;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using DocumentDom = RENBEBEX.BOL.Domain.Documents.Document;
using DatabaseUserDom =  RENBEBEX.BOL.Domain.Users.DatabaseUser;
using SiteGroupDom = RENBEBEX.BOL.Domain.Sites.SiteGroup;

namespace RENBEBEX.BOL.Managers.Sites
{
    public class SiteGroupManager : ISiteGroupManager
    {
        private readonly ISiteGroupRepository _siteGroupRepository;

        private readonly IUsersRepository _usersRepository;

        private readonly IObjectLogRepository _objectLogRepository;

        private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;

        private readonly ISiteGroupSiteRepository _siteGroupSiteRepository;

        private readonly IDocumentManager _documentManager;

        private readonly ITranslationService _translationService;

        public SiteGroupManager(ISiteGroupRepository siteGroupRepository, 
                                IUsersRepository usersRepository,
                                IObjectLogRepository objectLogRepository, 
                                IAssociatedObjectUpdateService associatedObjectUpdateService, 
                                ISiteGroupSiteRepository siteGroupSiteRepository, 
                                IDocumentManager documentManager,
                                ITranslationService translationService)
        {
            _siteGroupRepository = siteGroupRepository;
            _usersRepository = usersRepository;
            _objectLogRepository = objectLogRepository;
            _associatedObjectUpdateService = associatedObjectUpdateService;
            _siteGroupSiteRepository = siteGroupSiteRepository;
            _documentManager = documentManager;
            _translationService = translationService;
        }

        public async Task<SiteGroupDom> GetAsync(int siteGroupId)
        {
            // A null result skips every enrichment step and is returned as is.
            var siteGroup = await _siteGroupRepository.GetAsync(siteGroupId).ConfigureAwait(false);
            if (siteGroup != null)
            {
                var siteGroupSites = await _siteGroupSiteRepository.GetForAsync(siteGroupId).ConfigureAwait(false);
                // AddRange appends, so ids from the membership store follow any ids the group
                // object already held.
                siteGroup.SiteIds.AddRange(siteGroupSites.Select(x => x.Id));

                var documents = await _documentManager.GetByIdAndTypeAsync(siteGroupId, ObjectType.SiteGroup).ConfigureAwait(false);
                siteGroup.Documents.AddRange(documents);
                
                var user = await _usersRepository.GetByIdAsync(siteGroup.UpdateUserId).ConfigureAwait(false);
                // A user id with no matching user gives an empty name rather than null.
                siteGroup.UpdateUsername = user?.Name ?? string.Empty;
            }



            return siteGroup;
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync()
        {
            return _siteGroupRepository.GetAllAsync();
        }

        public async Task<IEnumerable<EntityNamePairWithChildren>> GetAllDetailedAsync()
        {
            var result = new List<EntityNamePairWithChildren>();
            // One membership query is issued per group, one at a time, so the number of store
            // calls grows with the number of groups.
            var all = await _siteGroupRepository.GetAllAsync().ConfigureAwait(false);
            foreach(var x in all)
            {
                var childrens = await _siteGroupSiteRepository.GetForAsync(x.Key).ConfigureAwait(false);
                // The group name fills both LongName and ShortName. The x inside the next Select
                // is a membership node, not this outer pair.
                var entity = new EntityNamePairWithChildren {Id = x.Key, LongName = x.Value, ShortName = x.Value};
                entity.Children.AddRange(childrens.Select(x => x.Id));
                result.Add(entity);
            }

            return result;
        }

        public async Task<IEnumerable<EntityNamePair>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities)
        {
            // The Select is not materialised, so ApplyStatusToName runs twice per item each time
            // the caller enumerates the result.
            return (await _siteGroupRepository.GetForUserWithStatusFilterAsync(statusFilter, userPrincipalities)
                                              .ConfigureAwait(false)).Select(x => new EntityNamePair { Id = x.Id, ShortName = x.Name.ApplyStatusToName(x.Status, _translationService), LongName = x.Name.ApplyStatusToName(x.Status, _translationService)});
        }
        
        public Task<IEnumerable<TreeNodeItem>> GetForAsync(int siteGroupId)
        {
            return _siteGroupSiteRepository.GetForAsync(siteGroupId);
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync()
        {
            return _siteGroupRepository.GetDeletedAsync();
        }

        public async Task<SiteGroupDom> GetByNameAsync(string name)
        {
            // Unlike GetAsync, this fills only UpdateUsername and leaves SiteIds and Documents as
            // the repository returned them.
            var siteGroup = await _siteGroupRepository.GetByNameAsync(name).ConfigureAwait(false);
            if (siteGroup != null)
            {
                var user = await _usersRepository.GetByIdAsync(siteGroup.UpdateUserId).ConfigureAwait(false);
                siteGroup.UpdateUsername = user?.Name ?? string.Empty;
            }

            return siteGroup;
        }

        public async Task<int> AddAsync(SiteGroupDom siteGroup, UserPrincipalities userPrincipalities)
        {
            // Zeroing the Id first means the key returned by the repository becomes the only Id.
            // It is written back onto the caller's object, and the membership, document and log
            // steps below all depend on it.
            siteGroup.Id = 0;
            siteGroup.Id = await _siteGroupRepository.AddAsync(siteGroup, userPrincipalities).ConfigureAwait(false);
            // New groups always pass false for updateAssociations. Members are reconciled against
            // whatever the membership store already holds for the new Id.
            await UpdateSitesAsync(siteGroup, false, userPrincipalities).ConfigureAwait(false);
            
            // Only document ids are passed on; no other document data is written here.
            var documentsId = siteGroup.Documents.Select(document => document.Id);
            await _documentManager.AddAssociatedDocumentsAsync(documentsId, siteGroup.Id, ObjectType.SiteGroup).ConfigureAwait(false);

            await _objectLogRepository.AddAsync(ObjectType.SiteGroup, siteGroup.Id, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);
            return siteGroup.Id;
        }

        public async Task<int> UpdateAsync(SiteGroupDom siteGroup, bool updateAssociations, UserPrincipalities userPrincipalities)
        {
            // The row is saved before memberships and documents, and the log entry comes last, so
            // a throw part way through leaves the earlier steps applied and writes no Changed
            // entry.
            await _siteGroupRepository.UpdateAsync(siteGroup, userPrincipalities).ConfigureAwait(false);
            // updateAssociations is forwarded unchanged to every add and remove call on the
            // membership store.
            await UpdateSitesAsync(siteGroup, updateAssociations, userPrincipalities).ConfigureAwait(false);

            var documentsId = siteGroup.Documents.Select(document => document.Id);
            await _documentManager.UpdateAssociatedDocumentsAsync(documentsId, siteGroup.Id, ObjectType.SiteGroup).ConfigureAwait(false);

            await _objectLogRepository.AddAsync(ObjectType.SiteGroup, siteGroup.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
            // Returns the caller's Id unchanged; this method never alters it.
            return siteGroup.Id;
        }

        /// <summary>
        /// Compares stored member ids with siteGroup.SiteIds through the associated-object service,
        /// using each id as its own key. The service decides which ids reach the add and remove
        /// callbacks. Ids present on both sides get a callback that does nothing, so membership
        /// rows here are only ever added or removed.
        /// </summary>
        private async Task UpdateSitesAsync(SiteGroupDom siteGroup, bool updateAssociations, UserPrincipalities userPrincipalities)
        {
            var existing = await _siteGroupSiteRepository.GetForAsync(siteGroup.Id).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(item => item, 
                                                             existing.Select(x => x.Id), 
                                                             siteGroup.SiteIds, 
                                                             item => _siteGroupSiteRepository.AddToGroupAsync(item, siteGroup.Id, updateAssociations, userPrincipalities), 
                                                             (updated, existing) => Task.CompletedTask,
                                                             item => _siteGroupSiteRepository.RemoveFromGroupAsync(item, siteGroup.Id, updateAssociations, userPrincipalities)).ConfigureAwait(false);
        }

        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int siteGroupId)
        {
            return _siteGroupRepository.GetAssociationsAsync(siteGroupId);
        }

        public async Task DeleteAsync(int siteGroupId, UserPrincipalities userPrincipalities)
        {
            // The Deleted entry is logged only after the store call completes; if that call
            // throws, nothing is logged.
            await _siteGroupRepository.DeleteAsync(siteGroupId, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.SiteGroup, siteGroupId, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
        }

        public async Task RestoreAsync(int siteGroupId, UserPrincipalities userPrincipalities)
        {
            // Mirrors DeleteAsync: the Restored entry is logged only once the store call has
            // succeeded.
            await _siteGroupRepository.RestoreAsync(siteGroupId, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.SiteGroup, siteGroupId, LogEntryType.Restored, userPrincipalities).ConfigureAwait(false);
        }
    }
}
