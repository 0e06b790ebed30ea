/*
 * Reads and writes sites by combining the site repository with aliases, associated documents, the
 * updating user's name and an object log. GetAsync fills in aliases, documents and username on top
 * of the repository record. The list and tree methods pass repository results through, adding only
 * status text to names. Each write first calls the site repository, then updates documents and
 * aliases, then appends a log entry, awaiting each step before the next.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Sites;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Aliases;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.BOL.Interfaces.Managers.Sites;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Sites;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Sites
{
    public class SiteManager : ISiteManager
    {
        private readonly ISamplePointRepository _samplePointRepository;
        private readonly ISiteRepository _siteRepository;
        private readonly IObjectLogRepository _objectLogRepository;
        private readonly IAliasManager _aliasManager;
        private readonly IDocumentManager _documentManager;
        private readonly ISiteSamplePointGroupRepository _siteSamplePointGroupRepository;
        private readonly ISiteSamplePointRepository _siteSamplePointRepository;
        private readonly ISiteGroupSiteRepository _siteGroupSiteRepository;
        private readonly IUsersRepository _usersRepository;
        private readonly ITranslationService _translationService;

        public SiteManager(ISamplePointRepository samplePointRepository, ISiteRepository siteRepository,
            IObjectLogRepository objectLogRepository, IAliasManager aliasManager, IDocumentManager documentManager, 
            ISiteSamplePointGroupRepository siteSamplePointGroupRepository, ISiteSamplePointRepository siteSamplePointRepository,
            ISiteGroupSiteRepository siteGroupSiteRepository, IUsersRepository usersRepository, ITranslationService translationService)
        {
            _samplePointRepository = samplePointRepository;
            _siteRepository = siteRepository;
            _objectLogRepository = objectLogRepository;
            _aliasManager = aliasManager;
            _documentManager = documentManager;
            _siteSamplePointGroupRepository = siteSamplePointGroupRepository;
            _siteSamplePointRepository = siteSamplePointRepository;
            _siteGroupSiteRepository = siteGroupSiteRepository;
            _usersRepository = usersRepository;
            _translationService = translationService;
        }

        public async Task<Site> GetAsync(int siteId)
        {
            // When the repository finds no site, null is returned unchanged, and the extra lookups
            // below run only for a found site.
            var site = await _siteRepository.GetAsync(siteId).ConfigureAwait(false);
            if (site != null)
            {
                // AddRange appends to the lists the repository returned, so anything already in
                // them is kept.
                site.Aliases.AddRange(await _aliasManager.GetForObjectAsync(ObjectType.Site, site.Id).ConfigureAwait(false));
                site.Documents.AddRange(await _documentManager.GetByIdAndTypeAsync(siteId, ObjectType.Site).ConfigureAwait(false));

                var user = await _usersRepository.GetByIdAsync(site.UpdateUserId).ConfigureAwait(false);
                // A missing updating user leaves UpdateUsername as an empty string rather than
                // null.
                site.UpdateUsername = user?.Name ?? string.Empty;
            }

            return site;
        }

        public async Task<IEnumerable<EntityNamePair>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities)
        {
            var sites = await _siteRepository.GetForUserWithStatusFilterAsync(statusFilter, userPrincipalities).ConfigureAwait(false);

            // Select is lazy, so status text is applied to ShortName and LongName through
            // ApplyStatusToName and the translation service each time the returned sequence is
            // enumerated.
            return sites.Select(x => new EntityNamePair
            { 
                Id = x.Id, 
                ShortName = x.ShortName.ApplyStatusToName(x.Status, _translationService),
                LongName = x.LongName.ApplyStatusToName(x.Status, _translationService),
            });
        }

        public Task<IEnumerable<Domain.SamplePoints.TreeNodeItem>> GetAllAsync()
        {
            // Tree nodes come straight from the repository with no extra loading.
            return _siteRepository.GetAllAsync();
        }

        public Task<IEnumerable<Domain.SamplePoints.TreeNodeItem>> GetSamplePointGroupsAsync(int siteId)
        {
            return _siteSamplePointGroupRepository.GetForAsync(siteId);
        }

        public Task<IEnumerable<Domain.SamplePoints.TreeNodeItem>> GetSamplePointsAsync(int siteId)
        {
            return _siteSamplePointRepository.GetForAsync(siteId);
        }

        public async Task<int> AddAsync(Site site, UserPrincipalities userPrincipalities)
        {
            // Id is zeroed before the insert, so any id the caller set is ignored. The
            // repository-assigned id replaces it, and the document, alias and log calls all use
            // that new id.
            site.Id = 0;
            site.Id = await _siteRepository.AddAsync(site, userPrincipalities).ConfigureAwait(false);
            // Only the ids of the site's documents are passed on, to associate them with the new
            // site.
            var documentIds = site.Documents.Select(document => document.Id);
            await _documentManager.AddAssociatedDocumentsAsync(documentIds, site.Id, ObjectType.Site).ConfigureAwait(false);
            await _aliasManager.UpdateAsync(ObjectType.Site, site.Id, site.Aliases, userPrincipalities).ConfigureAwait(false);
            // The CreatedManually entry is written last, after the site and its links are saved.
            // If any earlier step throws, no log entry is added.
            await _objectLogRepository.AddAsync(ObjectType.Site, site.Id, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);

            return site.Id;
        }

        public async Task<int> UpdateAsync(Site site, UserPrincipalities userPrincipalities)
        {
            // The id returned by the repository is used for documents and the log, while the alias
            // update uses site.Id from the argument.
            var siteId = await _siteRepository.UpdateAsync(site, userPrincipalities).ConfigureAwait(false);
            var documentIds = site.Documents.Select(document => document.Id);
            // Unlike AddAsync, this calls UpdateAssociatedDocumentsAsync, handing over the full
            // current list of document ids.
            await _documentManager.UpdateAssociatedDocumentsAsync(documentIds, siteId, ObjectType.Site).ConfigureAwait(false);
            await _aliasManager.UpdateAsync(ObjectType.Site, site.Id, site.Aliases, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.Site, siteId, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);

            return siteId;
        }

        public async Task<DuplicateEntity> ValidateNameAsync(string name, int siteId)
        {
            // The DuplicateEntity result comes straight from the repository, with null as the
            // second argument and siteId passed as given.
            return await _siteRepository.ValidateNameAsync(name, null, siteId).ConfigureAwait(false);
        }

        public Task<IEnumerable<Domain.Infrastructure.AssociatedObject>> GetAssociationsAsync(int siteId)
        {
            return _siteRepository.GetAssociationsAsync(siteId);
        }

        public async Task<int> GetForSamplePointAsync(int samplePointId)
        {
            // Looks up the sample point only to read its SiteId; the sample point itself is not
            // returned.
            var samplePoint = await _samplePointRepository.GetAsync(samplePointId).ConfigureAwait(false);
            return samplePoint.SiteId;
        }

        public async Task DeleteAsync(int siteId, UserPrincipalities userPrincipalities)
        {
            // Delete, archive and restore each change the site first and log afterwards with the
            // matching LogEntryType, so a failed repository call leaves no log entry.
            await _siteRepository.DeleteAsync(siteId, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.Site, siteId, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
        }

        public async Task ArchiveAsync(int siteId, UserPrincipalities userPrincipalities)
        {
            await _siteRepository.ArchiveAsync(siteId, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.Site, siteId, LogEntryType.Archived, userPrincipalities).ConfigureAwait(false);
        }

        public async Task RestoreAsync(int siteId, UserPrincipalities userPrincipalities)
        {
            await _siteRepository.RestoreAsync(siteId, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.Site, siteId, LogEntryType.Restored, userPrincipalities).ConfigureAwait(false);
        }
    }
}
