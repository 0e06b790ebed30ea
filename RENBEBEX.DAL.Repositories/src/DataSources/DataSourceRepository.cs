/*
 * Serves data source records: single lookups, lists by user, status or selection, saving,
 * archiving, deleting, restoring, resolving names and duplicate-name checks. GetAsync alone
 * queries the DataSources set through Entity Framework Core with real async, and the rest go
 * through AsyncHelper.Async around synchronous Context calls. Result rows are shaped either by the
 * injected AutoMapper instance or by inline Select projections into KeyValuePair id/name pairs or
 * OrderedItem. Writes carry the acting user's id from GetUpdateDesktopUserId. Archive and delete
 * both change the record's status and then drop it from favourites.
 */
using System.Linq;
using AutoMapper;
using System.Threading.Tasks;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using AutoMapper.QueryableExtensions;
using daf = RENBEBEX.DAL.Entities.DataSources;
using RENBEBEX.DAL.Results.DataSources;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.DataSources;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Interfaces.Repositories.Data.DataSources;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;

namespace RENBEBEX.DAL.Repositories.DataSources;

public class DataSourceRepository : BaseRepository, IDataSourceRepository
{
    private readonly IMapper _mapper;

    public DataSourceRepository(System.Lazy<DataDBContext> context, IMapper mapper) : base(context)
    {
        _mapper = mapper;
    }

    /// <summary>
    /// If no row matches, FirstOrDefaultAsync yields null, and that null is what the mapper
    /// receives.
    /// </summary>
    public async Task<DataSource> GetAsync(int? dataSourceId)
    {
        daf.DataSource model = await Context.DataSources.Where(s => s.Id == dataSourceId).FirstOrDefaultAsync().ConfigureAwait(false);
        return _mapper.Map<DataSource>(model);
    }

    public Task<IEnumerable<DataSource>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            // The status filter is sent as its ToInt() value, and the role sent is the one the
            // user holds for Context.DatabaseId, passed by its RoleName.
            IEnumerable<GetDataSourceWithStatusResult> results = Context.GetDataSourcesForUserWithStatusFilter(statusFilter.ToInt(), CurrentCultureName,
                                                                                                               userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName,
                                                                                                               userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId());
            return _mapper.Map<IEnumerable<DataSource>>(results);
        });
    }
    
    public Task<IEnumerable<KeyValuePair<int, string>>> GetForUserAsync(UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            // Rows are projected inline to lSourceId/sName pairs; the Select is deferred, so the
            // projection runs when the caller enumerates the result rather than inside the Task.
            return Context.GetDataSourcesForUser(CurrentCultureName, userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName,
                                                 userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId()).Select(x => new KeyValuePair<int, string>(x.lSourceId, x.sName));
        });
    }
    
    public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(int selectionId)
    {
        return AsyncHelper.Async(() =>
        {
            // Same pair shape as above, but built from the lSourceID and DisplayName of the rows
            // listed for the selection.
            return Context.SelectionListDataSource(selectionId, CurrentCultureName).Select(s => new KeyValuePair<int, string>(s.lSourceID, s.DisplayName));
        });
    }

    public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync()
    {
        return AsyncHelper.Async(() =>
        {
            IEnumerable<DataSourcesListResult> results = Context.DataSourcesList(CurrentCultureName);
            // Unlike the selection overload, the id/name pairs here come from the mapper
            // configuration for DataSourcesListResult, not from an inline projection.
            return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(results);
        });
    }

    public Task<IEnumerable<KeyValuePair<int, string>>> GetArchivedAsync()
    {
        return AsyncHelper.Async(() =>
        {
            // The status is sent as the StatusState enum's integer value; GetDeletedAsync differs
            // only in passing Deleted.
            IEnumerable<DataSourcesListResult> results = Context.DataSourcesListForStatus((int)StatusState.Archived);
            return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(results);
        });
    }

    public Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync()
    {
        return AsyncHelper.Async(() =>
        {
            IEnumerable<DataSourcesListResult> results = Context.DataSourcesListForStatus((int)StatusState.Deleted);
            return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(results);
        });
    }

    public Task<IEnumerable<OrderedItem>> GetForSelectionAsync(int selectionId)
    {
        return AsyncHelper.Async(() =>
        {
            // Sorted by lDataSourceOrder with lSourceID breaking ties, so two rows both at order 1
            // with ids 7 and 4 come out as 4 then 7; a null order becomes Ordering 0, but only
            // after sorting.
            return Context.DataSourceListSelected(selectionId, null).OrderBy(x => x.lDataSourceOrder).ThenBy(x => x.lSourceID)
                          .Select(x => new OrderedItem()
                          {
                              Id = x.lSourceID,
                              Ordering = (int)(x.lDataSourceOrder ?? 0)
                          });
        });
    }
    
    public Task SaveForSelectionAsync(int selectionId, IEnumerable<int> sourceIds, bool clearExisting, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
                                 {
                                     // clearExisting is passed straight through, and this method
                                     // does no clearing of its own.
                                     Context.SelectionAddDataSources(selectionId, sourceIds, clearExisting, userPrincipalities.GetUpdateDesktopUserId());
                                 });
    }

    public Task<int> AddAsync(DataSource dataSource, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            // Name.Trim() strips outer whitespace and throws on a null Name. The five user-defined
            // slots are picked by Key 1 to 5 and passed by position, so entries with other keys
            // are not sent, and for a repeated key only the first is used.
            return Context.SaveDataSource(dataSource.Id, dataSource.Name.Trim(), userPrincipalities.GetUpdateDesktopUserId(),
                                          dataSource.ContactId, dataSource.Description, dataSource.Comment,
                                          dataSource.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value,
                                          dataSource.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value,
                                          dataSource.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value,
                                          dataSource.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value,
                                          dataSource.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value,
                                          dataSource.ShowInMPField);
        });
    }

    public Task UpdateAsync(DataSource dataSource, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            // Same arguments as AddAsync, but callers see only a plain Task, not the int that
            // SaveDataSource returns.
            return Context.SaveDataSource(dataSource.Id, dataSource.Name.Trim(), userPrincipalities.GetUpdateDesktopUserId(),
                                          dataSource.ContactId, dataSource.Description, dataSource.Comment,
                                          dataSource.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value,
                                          dataSource.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value,
                                          dataSource.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value,
                                          dataSource.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value,
                                          dataSource.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value,
                                          dataSource.ShowInMPField);
        });
    }

    public Task<IEnumerable<RENBEBEX.BOL.Domain.Infrastructure.AssociatedObject>> GetAssociationsAsync(int dataSourceId)
    {
        return AsyncHelper.Async(() =>
        {
            IEnumerable<ListAssociationsResult> results = Context.GetDataSourceAssociations(dataSourceId);
            return _mapper.Map<IEnumerable<RENBEBEX.BOL.Domain.Infrastructure.AssociatedObject>>(results);
        });
    }

    public Task RestoreAsync(int dataSourceId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            // The "SOURC" code here matches the one that ArchiveAsync and DeleteAsync pass to
            // RemoveFromFavourites.
            Context.sp_RestoreObject("SOURC", dataSourceId, userPrincipalities.GetUpdateDesktopUserId());
        });
    }

    public Task ResolveAsync(UserPrincipalities userPrincipalities, string name, int? dataSourceId)
    {
        // Delegates to the batch overload with batchId 0, which in turn sends empty sample and lab
        // references and a sample point of 0.
        return ResolveAsync(userPrincipalities, name, dataSourceId, 0);
    }
    
    public Task ResolveAsync(UserPrincipalities userPrincipalities, string name, int? dataSourceId, int batchId)
    {
        return AsyncHelper.Async(() =>
        {
            Context.ResolveDataSource(userPrincipalities.GetUpdateDesktopUserId(), name, batchId, dataSourceId, string.Empty, 0, string.Empty);
        });
    }
    
    public Task ResolveAsync(UserPrincipalities userPrincipalities, string name, int? dataSourceId, string sampleReference, int samplePointId,
                                string labReference)
    {
        return AsyncHelper.Async(() =>
        {
            // Here the batch is fixed at 0 and the sample details are passed instead, in
            // ResolveDataSource's order: batch, data source id, sample reference, sample point,
            // lab reference.
            Context.ResolveDataSource(userPrincipalities.GetUpdateDesktopUserId(), name, 0, dataSourceId, sampleReference, samplePointId, labReference);
        });
    }

    public Task ArchiveAsync(int dataSourceId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            // The status change runs before the favourites removal, so if RemoveDataSource throws,
            // the favourite entry stays.
            Context.RemoveDataSource(dataSourceId, userPrincipalities.GetUpdateDesktopUserId(), (int)StatusState.Archived);
            Context.RemoveFromFavourites("SOURC", dataSourceId);
        });
    }

    public Task DeleteAsync(int dataSourceId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            Context.RemoveDataSource(dataSourceId, userPrincipalities.GetUpdateDesktopUserId(), (int)StatusState.Deleted);
            Context.RemoveFromFavourites("SOURC", dataSourceId);
        });
    }

    public Task<DuplicateEntity> ValidateNameAsync(string name, int? autoImportId, int dataSourceId)
    {
        return AsyncHelper.Async(() =>
        {
            // Rows whose lSourceID equals dataSourceId are skipped so that a source is not
            // reported as its own duplicate. With dataSourceId 12 and matches 12 and 30, the
            // result describes 30; with no other match, null goes to the mapper.
            CheckDataSourceNameResult result = Context.CheckDataSourceName(name, autoImportId).Where(x => x.lSourceID != dataSourceId).FirstOrDefault();
            return _mapper.Map<DuplicateEntity>(result);
        });
    }

    public Task<bool> ValidateResolutionAsync(string name)
    {
        return AsyncHelper.Async(() =>
        {
            IEnumerable<ValidateDataSourceResolutionResult> results = Context.ValidateDataSourceResolution(name, null, false);
            // The name counts as valid only when the check returns no rows at all; any row makes
            // the result false.
            return !results.Any();
        });
    }
}
