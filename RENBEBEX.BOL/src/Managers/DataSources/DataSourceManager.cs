/*
 * Manages data sources together with their aliases, links to data source families, associated
 * documents and object log entries. Reading one assembles it from the data source repository, the
 * alias manager, the family link repository, the document manager and the users repository. Adding
 * and updating write the data source first, then bring families, aliases and documents in line
 * with the object, and finally log the action. Archive, delete and restore are each one repository
 * call followed by a log entry. Family links are compared through the associated-object update
 * service, with the caller's updateSelections flag passed to every add and remove.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Aliases;
using RENBEBEX.BOL.Domain.DataSources;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Aliases;
using RENBEBEX.BOL.Interfaces.Managers.DataSources;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.DataSources;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System.Linq;

namespace RENBEBEX.BOL.Managers.DataSources;

public class DataSourceManager : IDataSourceManager
{
    private readonly IDataSourceRepository _dataSourceRepository;
    private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;
    private readonly IUsersRepository _usersRepository;
    private readonly IAliasManager _aliasManager;
    private readonly IDocumentManager _documentManager;
    private readonly IObjectLogRepository _objectLogRepository;
    private readonly ITranslationService _translationService;
    private readonly IDataSourceFamilyDataSourceRepository _dataSourceFamilyDataSourceRepository;

    public DataSourceManager(
        IDataSourceRepository dataSourceRepository,
        IAssociatedObjectUpdateService associatedObjectUpdateService,
        IUsersRepository usersRepository,
        IAliasManager aliasManager,
        IDocumentManager documentManager,
        IObjectLogRepository objectLogRepository,
        ITranslationService translationService,
        IDataSourceFamilyDataSourceRepository dataSourceFamilyDataSourceRepository)
    {
        _dataSourceRepository = dataSourceRepository;
        _associatedObjectUpdateService = associatedObjectUpdateService;
        _usersRepository = usersRepository;
        _aliasManager = aliasManager;
        _documentManager = documentManager;
        _objectLogRepository = objectLogRepository;
        _translationService = translationService;
        _dataSourceFamilyDataSourceRepository = dataSourceFamilyDataSourceRepository;
    }

    public async Task<DataSource> GetAsync(int dataSourceId)
    {
        var dataSource = await _dataSourceRepository.GetAsync(dataSourceId).ConfigureAwait(false);

        // A missing data source comes back as null with nothing else loaded. For a found one, the
        // lists are appended to, so anything the repository already put in them stays.
        if (dataSource != null)
        {
            var aliases = await _aliasManager.GetForObjectAsync(ObjectType.DataSource, dataSource.Id).ConfigureAwait(false);

            dataSource.Aliases.AddRange(aliases);

            // These are the family ids linked to this data source, which go into
            // DataSourceFamilies.
            var aliasLookIds = await _dataSourceFamilyDataSourceRepository.GetForDataSourceAsync(dataSourceId).ConfigureAwait(false);

            dataSource.DataSourceFamilies.AddRange(aliasLookIds);

            var documents = await _documentManager.GetByIdAndTypeAsync(dataSourceId, ObjectType.DataSource).ConfigureAwait(false);

            dataSource.Documents.AddRange(documents);

            // An update user id with no matching user leaves an empty name rather than null.
            var user = await _usersRepository.GetByIdAsync(dataSource.UpdateUserId).ConfigureAwait(false);

            dataSource.UpdateUsername = user?.Name ?? string.Empty;
        }

        return dataSource;
    }

    public async Task<IEnumerable<KeyValuePair<int, string>>> GetForUserWithStatusFilterAsync(
        StatusFilter statusFilter,
        UserPrincipalities userPrincipalities)
    {
        var dataSources = await _dataSourceRepository.GetForUserWithStatusFilterAsync(statusFilter, userPrincipalities).ConfigureAwait(false);

        // Builds id-name pairs. A null id becomes 0, and the name gets its status marking from
        // ApplyStatusToName with the translation service. Sorting uses that final displayed text
        // rather than the raw name.
        return dataSources
            .Select(x => new KeyValuePair<int, string>(
                x.Id.GetValueOrDefault(),
                x.Name.ApplyStatusToName(x.Status, _translationService)))
            .OrderBy(x => x.Value)
            .AsEnumerable();
    }

    public async Task<int> AddAsync(
        DataSource dataSource,
        bool updateSelections,
        UserPrincipalities userPrincipalities)
    {
        // Clearing the id first means the insert receives 0 whatever the caller sent. The returned
        // id then keys every association written below, which is why the insert must come first.
        dataSource.Id = 0;

        dataSource.Id = await _dataSourceRepository.AddAsync(dataSource, userPrincipalities).ConfigureAwait(false);

        await UpdateFamiliesAsync(dataSource, updateSelections, userPrincipalities).ConfigureAwait(false);

        await _aliasManager.UpdateAsync(ObjectType.DataSource, dataSource.Id.GetValueOrDefault(), dataSource.Aliases, userPrincipalities).ConfigureAwait(false);

        // Only document ids are passed on. Insert uses AddAssociatedDocumentsAsync, while
        // UpdateAsync uses the update variant.
        var documentIds = dataSource.Documents.Select(document => document.Id);

        await _documentManager.AddAssociatedDocumentsAsync(documentIds, dataSource.Id.GetValueOrDefault(), ObjectType.DataSource).ConfigureAwait(false);

        await _objectLogRepository.AddAsync(ObjectType.DataSource, dataSource.Id.GetValueOrDefault(), LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);

        // Id is nullable on the model; a null would be returned as 0.
        return dataSource.Id.GetValueOrDefault();
    }

    public async Task UpdateAsync(
        DataSource dataSource,
        bool updateSelections,
        UserPrincipalities userPrincipalities)
    {
        // Unlike AddAsync, the caller's id is used as given and not reset.
        await _dataSourceRepository.UpdateAsync(dataSource, userPrincipalities).ConfigureAwait(false);

        await UpdateFamiliesAsync(dataSource, updateSelections, userPrincipalities).ConfigureAwait(false);

        await _aliasManager.UpdateAsync(ObjectType.DataSource, dataSource.Id.GetValueOrDefault(), dataSource.Aliases, userPrincipalities).ConfigureAwait(false);

        var documentIds = dataSource.Documents.Select(document => document.Id);

        // The update variant is used here rather than the add variant used on insert, with the
        // same id list built from the object's documents.
        await _documentManager.UpdateAssociatedDocumentsAsync(documentIds, dataSource.Id.GetValueOrDefault(), ObjectType.DataSource).ConfigureAwait(false);

        await _objectLogRepository.AddAsync(ObjectType.DataSource, dataSource.Id.GetValueOrDefault(), LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
    }

    private async Task UpdateFamiliesAsync(
        DataSource dataSource,
        bool updateSelections,
        UserPrincipalities userPrincipalities)
    {
        var dataSourceId = dataSource.Id.GetValueOrDefault();

        // Stored family ids are read fresh on each call, so the comparison is against what is
        // persisted, not against what the object was loaded with.
        var existingFamilies = await _dataSourceFamilyDataSourceRepository.GetForDataSourceAsync(dataSourceId).ConfigureAwait(false);

        // Family ids serve as their own keys. The callbacks link a family id, do nothing for one
        // present on both sides, or unlink one. Each add and remove carries updateSelections and
        // the user principalities to the link repository.
        await _associatedObjectUpdateService.UpdateAsync(
            item => item,
            existingFamilies,
            dataSource.DataSourceFamilies,
            item => _dataSourceFamilyDataSourceRepository.AddAsync(dataSourceId, item, updateSelections, userPrincipalities),
            (updated, existing) => Task.CompletedTask,
            item => _dataSourceFamilyDataSourceRepository.RemoveAsync(dataSourceId, item, updateSelections, userPrincipalities))
            .ConfigureAwait(false);
    }

    public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int dataSourceId)
    {
        return _dataSourceRepository.GetAssociationsAsync(dataSourceId);
    }

    public async Task ArchiveAsync(
        int dataSourceId,
        UserPrincipalities userPrincipalities)
    {
        await _dataSourceRepository.ArchiveAsync(dataSourceId, userPrincipalities).ConfigureAwait(false);

        await _objectLogRepository.AddAsync(ObjectType.DataSource, dataSourceId, LogEntryType.Archived, userPrincipalities).ConfigureAwait(false);
    }

    public async Task DeleteAsync(
        int dataSourceId,
        UserPrincipalities userPrincipalities)
    {
        await _dataSourceRepository.DeleteAsync(dataSourceId, userPrincipalities).ConfigureAwait(false);

        await _objectLogRepository.AddAsync(ObjectType.DataSource, dataSourceId, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
    }

    public async Task RestoreAsync(
        int dataSourceId,
        UserPrincipalities userPrincipalities)
    {
        await _dataSourceRepository.RestoreAsync(dataSourceId, userPrincipalities).ConfigureAwait(false);

        await _objectLogRepository.AddAsync(ObjectType.DataSource, dataSourceId, LogEntryType.Restored, userPrincipalities).ConfigureAwait(false);
    }

    public async Task<DuplicateEntity> ValidateNameAsync(string name, int dataSourceId)
    {
        // Calls the repository's name check with no auto-import id and the current data source id,
        // and returns its DuplicateEntity unchanged.
        return await _dataSourceRepository
            .ValidateNameAsync(name, autoImportId: null, dataSourceId: dataSourceId)
            .ConfigureAwait(false);
    }
}
