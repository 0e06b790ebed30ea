/*
 * Reads and writes data source families together with the list of their member data sources, and
 * adds an object log entry for each change. Reads attach member keys from the family–data-source
 * link repository, and single-family reads also attach the updating user's name. Add and update
 * first save the family, then reconcile its member links through the associated-object update
 * service, and last write the object log, so the links and the log both use the family id that is
 * current after the save. Delete and restore write their log entry only after the repository call
 * returns.
 */
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.DataSources;
using RENBEBEX.BOL.Interfaces.Repositories.Data.DataSources;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.DataSources;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Objects;
using System.Linq;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using RENBEBEX.BOL.Domain.Infrastructure;
using  RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Services.Translations;
    
namespace RENBEBEX.BOL.Managers.DataSources;

public class DataSourceFamilyManager : IDataSourceFamilyManager
{
    private readonly IDataSourceFamilyRepository _dataSourceFamilyRepository;
    private readonly IUsersRepository _usersRepository;
    private readonly IObjectLogRepository _objectLogRepository;
    private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;
    private readonly IDataSourceFamilyDataSourceRepository _dataSourceFamilyDataSourceRepository;
    private readonly ITranslationService _translationService;

    public DataSourceFamilyManager(IDataSourceFamilyRepository DataSourceFamilyRepository, IUsersRepository usersRepository, IObjectLogRepository objectLogRepository, IAssociatedObjectUpdateService associatedObjectUpdateService, IDataSourceFamilyDataSourceRepository dataSourceFamilyDataSourceRepository, ITranslationService translationService)
    {
        _dataSourceFamilyRepository = DataSourceFamilyRepository;
        _usersRepository = usersRepository;
        _objectLogRepository = objectLogRepository;
        _associatedObjectUpdateService = associatedObjectUpdateService;
        _dataSourceFamilyDataSourceRepository = dataSourceFamilyDataSourceRepository;
        _translationService = translationService;
    }

    public async Task<DataSourceFamily> GetAsync(int dataSourceFamilyId)
    {
        var dataSourceFamily = await _dataSourceFamilyRepository.GetAsync(dataSourceFamilyId).ConfigureAwait(false);
        
        if (dataSourceFamily != null)
        {
            // The member keys are appended to the DataSources list already on the family object,
            // so any entries the repository put there stay in front of them.
            var dataSources = await _dataSourceFamilyDataSourceRepository.GetForDataSourceFamilyAsync(dataSourceFamilyId)
            .ConfigureAwait(false);
            dataSourceFamily.DataSources.AddRange(dataSources.Select(x => x.Key));
            
            // UpdateUserId is passed straight to the lookup. A user that is not found gives an
            // empty username rather than null.
            var user = await _usersRepository.GetByIdAsync(dataSourceFamily.UpdateUserId).ConfigureAwait(false);
            dataSourceFamily.UpdateUsername = user?.Name ?? string.Empty;
        }
        
        return dataSourceFamily;
    }

    public async Task<IEnumerable<EntityNamePairWithChildren>> GetAllAsync()
    {
        // This makes one link query per family, one after another. It fills each family's Children
        // in place and returns the same objects.
        var families = await _dataSourceFamilyRepository.GetAllActiveAsync().ConfigureAwait(false);
        foreach (var family in families)
        {
            var dataSources = await _dataSourceFamilyDataSourceRepository.GetForDataSourceFamilyAsync((int)family.Id)
            .ConfigureAwait(false);
            family.Children.AddRange(dataSources.Select(x => x.Key));
        }
        return families;
    }

    public async Task<DataSourceFamily> GetByNameAsync(string name)
    {
        // Unlike GetAsync, this loads no member data sources, so DataSources stays as the
        // repository returned it.
        var dataSourceFamily = await _dataSourceFamilyRepository.GetByNameAsync(name).ConfigureAwait(false);
        if (dataSourceFamily != null)
        {
            var user = await _usersRepository.GetByIdAsync(dataSourceFamily.UpdateUserId).ConfigureAwait(false);
            dataSourceFamily.UpdateUsername = user?.Name ?? string.Empty;
        }

        return dataSourceFamily;
    }
    
    public async Task<IEnumerable<EntityNamePairWithChildren>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter,UserPrincipalities userPrincipalities)
    {
      
      var DataSourceFamilys = await _dataSourceFamilyRepository.GetForUserWithStatusFilterAsync(statusFilter,userPrincipalities).ConfigureAwait(false);
      var result = new List<EntityNamePairWithChildren>();
      foreach(var DataSourceFamily in DataSourceFamilys) {
        
        // New items are built instead of returning the repository rows, so that both names can
        // pass through ApplyStatusToName with the family's status and the translation service.
        var item = new EntityNamePairWithChildren
        {
            Id = DataSourceFamily.Id,
            ShortName = DataSourceFamily.ShortName.ApplyStatusToName(DataSourceFamily.Status, _translationService),
            LongName = DataSourceFamily.LongName.ApplyStatusToName(DataSourceFamily.Status, _translationService)
        };
        // This is one link query per family, awaited in turn inside the loop.
        var dataSources = await _dataSourceFamilyDataSourceRepository.GetForDataSourceFamilyAsync(DataSourceFamily.Id)
            .ConfigureAwait(false);
        
        item.Children.AddRange(dataSources.Select(x => x.Key));
        result.Add(item);
      }
      return result;
    }

    public async Task<int> AddAsync(DataSourceFamily dataSourceFamily, UserPrincipalities userPrincipalities, bool updateSelections)
    {
        // The id is cleared so the repository creates a new record. It is set from the result
        // before UpdateDataSourcesAsync because the link add and remove calls use
        // dataSourceFamily.Id.
        dataSourceFamily.Id = 0;
        var result = await _dataSourceFamilyRepository.AddAsync(dataSourceFamily, userPrincipalities).ConfigureAwait(false);
        dataSourceFamily.Id = result;
        await UpdateDataSourcesAsync(dataSourceFamily,updateSelections,userPrincipalities).ConfigureAwait(false);
        
        await _objectLogRepository.AddAsync(ObjectType.DataSourceFamily, dataSourceFamily.Id, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);
        return dataSourceFamily.Id;
    }

    public async Task<int> UpdateAsync(DataSourceFamily dataSourceFamily, UserPrincipalities userPrincipalities, bool updateSelections)
    {
        // Update returns the repository's result directly, while the link reconciliation and the
        // log entry both use the id already on the family object.
        var result = await _dataSourceFamilyRepository.UpdateAsync(dataSourceFamily, userPrincipalities).ConfigureAwait(false);
        await UpdateDataSourcesAsync(dataSourceFamily,updateSelections,userPrincipalities).ConfigureAwait(false);
        await _objectLogRepository.AddAsync(ObjectType.DataSourceFamily, dataSourceFamily.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
        return result;
    }

    private async Task UpdateDataSourcesAsync(DataSourceFamily dataSourceFamily, bool updateSelections, UserPrincipalities userPrincipalities)
    {
        // The current links are read fresh, and their keys are passed as the existing side and
        // compared against the desired keys in dataSourceFamily.DataSources.
        var existingDataSources = await _dataSourceFamilyDataSourceRepository.GetForDataSourceFamilyAsync(dataSourceFamily.Id)
            .ConfigureAwait(false);
        
        // The identity selector compares data source keys by their own value. The update callback
        // does nothing, so a key present on both sides causes no write. updateSelections and the
        // user are passed to every link add and remove.
        await _associatedObjectUpdateService.UpdateAsync(item => item,
            existingDataSources.Select(x => x.Key),
            dataSourceFamily.DataSources,
            item =>
            {
                return _dataSourceFamilyDataSourceRepository.AddAsync(item, dataSourceFamily.Id, updateSelections, userPrincipalities);
            },
            (updated, existing) =>
            {
                return Task.CompletedTask;
            },
            item => _dataSourceFamilyDataSourceRepository.RemoveAsync(item, dataSourceFamily.Id, updateSelections, userPrincipalities)).ConfigureAwait(false);
    }

    public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int dataSourceFamilyId)
    {
        return _dataSourceFamilyRepository.GetAssociationsAsync(dataSourceFamilyId);
    }

    public async Task DeleteAsync(int dataSourceFamilyId, UserPrincipalities userPrincipalities)
    {
        // The log entry is written only after the repository call completes, so if the delete
        // throws, nothing is logged. RestoreAsync follows the same order.
        await _dataSourceFamilyRepository.DeleteAsync(dataSourceFamilyId, userPrincipalities).ConfigureAwait(false);
        await _objectLogRepository.AddAsync(ObjectType.DataSourceFamily, dataSourceFamilyId, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
    }

    public async Task RestoreAsync(int dataSourceFamilyId, UserPrincipalities userPrincipalities)
    {
        await _dataSourceFamilyRepository.RestoreAsync(dataSourceFamilyId, userPrincipalities).ConfigureAwait(false);
        await _objectLogRepository.AddAsync(ObjectType.DataSourceFamily, dataSourceFamilyId, LogEntryType.Restored, userPrincipalities).ConfigureAwait(false);
    }
}
