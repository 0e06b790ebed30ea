/*
 * Reads and writes sample points by wrapping calls on the data context in Tasks, then turns the
 * results into domain objects, either with AutoMapper or with hand-written projections. Write
 * operations take a UserPrincipalities value and pass its update desktop user id to the context,
 * so each change is tied to the acting user. Add and update share one save call that differs only
 * in the id argument. Archive and delete share one removal call that is followed by removal from
 * favourites. Two read methods query the tblSamplePoints set directly through Entity Framework
 * Core instead of calling context methods, and no state is kept between calls apart from the
 * mapper and the inherited context.
 */
using AutoMapper;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Enums.Mapping;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Mapping;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.SamplePoints;
using RENBEBEX.DAL.Results.Selections;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Ninject;
using System.Linq;

namespace RENBEBEX.DAL.Repositories.SamplePoints
{
    /// <summary>
    /// Context and CurrentCultureName are not declared in this class; they are inherited from
    /// BaseRepository, which is built from the lazy context handed to the constructor.
    /// </summary>
    public class SamplePointRepository : BaseRepository, ISamplePointRepository
    {
        /// <summary>
        /// Converts context result rows into SamplePoint, TreeNodeItem, DuplicateEntity,
        /// AssociatedObject and SamplePoint lists; several methods skip it and project the rows by
        /// hand instead.
        /// </summary>
        private readonly IMapper _mapper;

        public SamplePointRepository(Lazy<DataDBContext> lazyContext, IMapper mapper)
            : base(lazyContext)
        {
            _mapper = mapper;
        }


        public Task CreateQaQcLocationsAsync(UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // No sample point argument is involved; the context call receives only the acting
                // user's update desktop user id.
                Context.CreateQaQcLocations(userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task<SamplePoint> GetAsync(int samplePointId)
        {
            return AsyncHelper.Async(() =>
            {
                // This is the same context call, with the same empty-string arguments, that
                // GetSamplePointWithSiteDataByIdAsync makes; this method maps the result to
                // SamplePoint, while that one returns it unmapped.
                var entity = Context.GetSamplePoint(samplePointId, string.Empty, string.Empty);
                var item = _mapper.Map<SamplePoint>(entity);
                return item;
            });
        }

        public Task<IEnumerable<TreeNodeItem>> GetArchivedAsync()
        {
            return AsyncHelper.Async(() =>
            {
                // The StatusState value is cast to byte for the context call; GetDeletedAsync is
                // identical except for the status it passes.
                var entities = Context.GetSamplePointsByStatus((byte)StatusState.Archived);
                var items = _mapper.Map<IEnumerable<TreeNodeItem>>(entities);
                return items;
            });
        }

        public Task<IEnumerable<TreeNodeItem>> GetDeletedAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var entities = Context.GetSamplePointsByStatus((byte)StatusState.Deleted);
                var items = _mapper.Map<IEnumerable<TreeNodeItem>>(entities);
                return items;
            });
        }

        public Task<int> AddAsync(SamplePoint samplePoint, bool updateSelections, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Id 0 is passed here, while UpdateAsync passes samplePoint.Id; otherwise the two
                // argument lists are identical, so any new save parameter must be added to both in
                // the same position. A null type, result sample point or contact id becomes 0
                // through GetValueOrDefault, e.g. ContactId null is sent as 0. The int returned by
                // SaveSamplePoint is passed back unchanged.
                return Context.SaveSamplePoint(
                    0,
                    samplePoint.LongName,
                    samplePoint.ShortName,
                    samplePoint.SiteId,
                    userPrincipalities.GetUpdateDesktopUserId(),
                    samplePoint.Order,
                    samplePoint.MainLocX,
                    samplePoint.MainLocY,
                    samplePoint.MainLocZ,
                    samplePoint.SecLocX,
                    samplePoint.SecLocY,
                    samplePoint.SecLocZ,
                    samplePoint.SamplePointTypeId.GetValueOrDefault(),
                    samplePoint.Comment,
                    samplePoint.ResultSamplePointId.GetValueOrDefault(),
                    samplePoint.ContactId.GetValueOrDefault(),
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 6).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 7).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 8).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 9).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 10).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 11).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 12).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 13).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 14).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 15).Value,
                    samplePoint.Projection,
                    samplePoint.Datum,
                    samplePoint.IsKey,
                    samplePoint.FieldInstruction,
                    updateSelections
                    );
            });
        }

        public Task<int> UpdateAsync(SamplePoint samplePoint, bool updateSelections, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Keys 1 to 15 of UserDefinedValues are each looked up separately and fill fifteen
                // consecutive parameters. FirstOrDefault takes the first element with a matching
                // key, so a later element with the same key is ignored.
                return Context.SaveSamplePoint(
                    samplePoint.Id,
                    samplePoint.LongName,
                    samplePoint.ShortName,
                    samplePoint.SiteId,
                    userPrincipalities.GetUpdateDesktopUserId(),
                    samplePoint.Order,
                    samplePoint.MainLocX,
                    samplePoint.MainLocY,
                    samplePoint.MainLocZ,
                    samplePoint.SecLocX,
                    samplePoint.SecLocY,
                    samplePoint.SecLocZ,
                    samplePoint.SamplePointTypeId.GetValueOrDefault(),
                    samplePoint.Comment,
                    samplePoint.ResultSamplePointId.GetValueOrDefault(),
                    samplePoint.ContactId.GetValueOrDefault(),
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 6).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 7).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 8).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 9).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 10).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 11).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 12).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 13).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 14).Value,
                    samplePoint.UserDefinedValues.FirstOrDefault(x => x.Key == 15).Value,
                    samplePoint.Projection,
                    samplePoint.Datum,
                    samplePoint.IsKey,
                    samplePoint.FieldInstruction,
                    updateSelections
                    );
            });
        }

        public Task RestoreAsync(int samplePointId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Restoring goes through a generic object-restore call that takes an object code
                // string, the id and the user. Favourites removed by ArchiveAsync or DeleteAsync
                // are not re-added here.
                Context.sp_RestoreObject("SAMPT", samplePointId, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task ResolveAsync(UserPrincipalities userPrincipalities, string name, int? samplePointId, string siteName)
        {
            // Delegates to the batch overload with batch id 0, which is also the batch id the
            // reference overload uses.
            return ResolveAsync(userPrincipalities, name, samplePointId, siteName, 0);
        }

        public Task ResolveAsync(UserPrincipalities userPrincipalities, string name, int? samplePointId, string siteName, int batchId)
        {
            return AsyncHelper.Async(() =>
            {
                // This overload sends the sample and lab references as empty strings. The
                // reference overload passes them through and fixes the batch id at 0 instead.
                Context.ResolveSamplePoint(
                    userPrincipalities.GetUpdateDesktopUserId(),
                    name,
                    batchId,
                    samplePointId,
                    siteName,
                    string.Empty,
                    string.Empty);
            });
        }

        public Task ResolveAsync(UserPrincipalities userPrincipalities, string name, int? samplePointId, string siteName, string sampleReference, string labReference)
        {
            return AsyncHelper.Async(() =>
            {
                Context.ResolveSamplePoint(
                    userPrincipalities.GetUpdateDesktopUserId(),
                    name,
                    0,
                    samplePointId,
                    siteName,
                    sampleReference,
                    labReference);
            });
        }

        public Task<DuplicateEntity> ValidateNameWithSiteAsync(string name, int? autoImportId, int? siteId, int samplePointId)
        {
            return AsyncHelper.Async(() =>
            {
                // Rows whose id equals samplePointId are skipped, so a sample point being edited
                // does not clash with its own stored name. Example: checking name A for id 7 when
                // rows come back for ids 7 and 12 returns the mapping of row 12; if only row 7
                // comes back, null goes to the mapper.
                var entity = Context
                    .CheckSamplePointName(name, autoImportId, siteId)
                    .FirstOrDefault(x => x.lSamplePointID != samplePointId);
                var item = _mapper.Map<DuplicateEntity>(entity);
                return item;
            });
        }

        public Task ArchiveAsync(int samplePointId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Archive and delete make the same two calls and differ only in the last removal
                // argument: 2 here and 1 in DeleteAsync, with false as the third argument in both.
                // The favourites call runs only after the removal call returns, so an exception
                // from the removal leaves favourites untouched.
                Context.RemoveSamplePoint(samplePointId, userPrincipalities.GetUpdateDesktopUserId(), false, 2);

                Context.RemoveFromFavourites("SAMPT", samplePointId);
            });
        }
        public Task DeleteAsync(int samplePointId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveSamplePoint(samplePointId, userPrincipalities.GetUpdateDesktopUserId(), false, 1);

                Context.RemoveFromFavourites("SAMPT", samplePointId);
            });
        }

        public Task<IEnumerable<SamplePoint>> GetForUserAsync(UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Culture, user id, the role name that GetRole gives for the context's DatabaseId,
                // group ids and the desktop user id are all sent to the context, which decides
                // which sample points the user gets.
                var entities = Context.GetSamplePointsForUser(
                    CurrentCultureName,
                    userPrincipalities.GetUserId(),
                    userPrincipalities.GetRole(Context.DatabaseId).RoleName,
                    userPrincipalities.GetUserGroupIds(),
                    userPrincipalities.GetDesktopUserId());
                // Only the id, the names, the site id and the main X and Y coordinates are copied;
                // every other SamplePoint property keeps its default value. Select is deferred, so
                // this projection runs when the caller enumerates the result, after the
                // AsyncHelper delegate has already returned.
                var items = entities.Select(entity => new SamplePoint
                {
                    Id = entity.lSamplePointID,
                    LongName = entity.sLongName,
                    ShortName = entity.sShortName,
                    SiteId = entity.lSiteID,
                    MainLocX = entity.dMainLocX,
                    MainLocY = entity.dMainLocY
                });
                return items;
            });
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllInSelectionAsync(int selectionId)
        {
            return AsyncHelper.Async(() =>
            {
                var entities = Context.GetSamplePointsForSelection(selectionId);
                // No sorting is applied here, so the pairs keep the order the context returns.
                // GetForSelectionAsync sorts the same rows.
                var orderedEntities = entities.Select(s => new KeyValuePair<int, string>(s.lSamplePointId, s.sSamplePointLongName));
                return orderedEntities;
            });
        }

        public Task<IEnumerable<OrderedItem>> GetForSelectionAsync(int selectionId)
        {
            return AsyncHelper.Async(() =>
            {
                // A null order sorts as 0, and ties are broken by id. Example: ids 5, 3 and 9 with
                // orders null, 2 and 0 come out as 5 (0), 9 (0), 3 (2), and the null order is also
                // reported as Ordering 0.
                var entities = Context.GetSamplePointsForSelection(selectionId).OrderBy(x => x.lSamplePointOrder.GetValueOrDefault()).ThenBy(x => x.lSamplePointId);
                var orderedEntities = entities
                    .Select(x => new OrderedItem
                    {
                        Id = x.lSamplePointId,
                        Ordering = (int)x.lSamplePointOrder.GetValueOrDefault()
                    });
                return orderedEntities;
            });
        }

        public Task<IEnumerable<SamplePoint>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // statusFilter is converted with ToInt before the call. The other arguments match
                // GetForUserAsync, but here the whole result is mapped through AutoMapper instead
                // of a partial projection.
                var entities = Context.GetSamplePointsForUserWithStatusFilter(
                    statusFilter.ToInt(),
                    CurrentCultureName,
                    userPrincipalities.GetUserId(),
                    userPrincipalities.GetRole(Context.DatabaseId).RoleName,
                    userPrincipalities.GetUserGroupIds(),
                    userPrincipalities.GetDesktopUserId());
                var items = _mapper.Map<IEnumerable<SamplePoint>>(entities);
                return items;
            });
        }

        public Task<GetSamplePointResult> GetSamplePointWithSiteDataByIdAsync(int samplePointId)
        {
            return AsyncHelper.Async(() =>
            {
                var dataSet = Context.GetSamplePoint(samplePointId, string.Empty, string.Empty);
                return dataSet;
            });
        }

        public async Task<IEnumerable<SamplePoint>> GetAllAsync()
        {
            // This is one of two methods that await an EF Core query directly instead of using
            // AsyncHelper. A sample point is excluded if it or its site is flagged deleted. Site
            // and SampleType are included so that their data loads in the same query.
            // ConfigureAwait(false) means the mapping that follows does not resume on a captured
            // synchronization context.
            var samplePoints = await Context
                .tblSamplePoints
                .Include(x => x.Site)
                .Include(x => x.SampleType)
                .Where(x => !x.bDeleted && !x.Site.bDeleted)
                .ToListAsync()
                .ConfigureAwait(false);

            var mappedSamplePoints = _mapper.Map<IEnumerable<SamplePoint>>(samplePoints);
            return mappedSamplePoints;
        }

        public Task<IEnumerable<SamplePointWithVariableSummary>> ListSamplePointWithVariableSummaryAsync(int selectionId)
        {
            return AsyncHelper.Async(() =>
            {
                // Null is passed as the sample point argument here, where
                // GetSamplePointWithVariableSummaryAsync passes an id. The projection below is
                // repeated in that method, so a change to one must be made in the other.
                var results = Context.usp_SamplePoint_VariableSummary(selectionId, null, CurrentCultureName);
                // Null averages, maxima, minima and coordinates become 0, and IsDataCorrelated is
                // the negation of the below-threshold flag. The upward flag is tested first, so a
                // row with both trend flags set reports Up, and a row with neither reports Stable.
                // The projection is deferred until the caller enumerates.
                var items = results.Select(s => new SamplePointWithVariableSummary
                {
                    HighestImportanceLevel = s.lHighestImportanceLevel,
                    SamplePointId = s.lSamplePointId.GetValueOrDefault(),
                    SamplePointName = s.sSamplePointName,
                    SamplePointShortName = s.sSamplePointShortName,
                    VariableId = s.lVariableId,
                    UnitId = s.lUnitId,
                    AvgReading = s.AvgReading.GetValueOrDefault(),
                    NumberOfBreaches = s.BreachCount,
                    NumberOfReadings = s.ReadingCount,
                    SumReadings = s.SumReadings,
                    LastReading = s.LastReading,
                    MaxReading = s.MaxReading.GetValueOrDefault(),
                    MinReading = s.MinReading.GetValueOrDefault(),
                    Coordinate = new Location
                    {
                        X = s.dLocationX.GetValueOrDefault(),
                        Y = s.dLocationY.GetValueOrDefault(),
                        Z = s.dLocationZ.GetValueOrDefault()
                    },
                    SamplePointGroupId = s.lSamplePointGroupId,
                    SamplePointGroupName = s.SamplePointGroupName,
                    IsDataCorrelated = !s.bRSquaredBelowThreshold,
                    DataTrend =
                        s.bUpwardTrend ? DataTrend.Up :
                        s.bDownwardTrend ? DataTrend.Down : DataTrend.Stable
                });
                return items;
            });
        }

        public Task<IEnumerable<SamplePointWithVariableSummary>> GetSamplePointWithVariableSummaryAsync(int selectionId, int samplePointId)
        {
            return AsyncHelper.Async(() =>
            {
                // The mapping is the same as in ListSamplePointWithVariableSummaryAsync, with
                // samplePointId narrowing the context call. The result is still a sequence rather
                // than a single item.
                var results = Context.usp_SamplePoint_VariableSummary(selectionId, samplePointId, CurrentCultureName);
                var items = results.Select(s => new SamplePointWithVariableSummary
                {
                    HighestImportanceLevel = s.lHighestImportanceLevel,
                    SamplePointId = s.lSamplePointId.GetValueOrDefault(),
                    SamplePointName = s.sSamplePointName,
                    SamplePointShortName = s.sSamplePointShortName,
                    VariableId = s.lVariableId,
                    UnitId = s.lUnitId,
                    AvgReading = s.AvgReading.GetValueOrDefault(),
                    NumberOfBreaches = s.BreachCount,
                    NumberOfReadings = s.ReadingCount,
                    LastReading = s.LastReading,
                    SumReadings = s.SumReadings,
                    MaxReading = s.MaxReading.GetValueOrDefault(),
                    MinReading = s.MinReading.GetValueOrDefault(),
                    Coordinate = new Location
                    {
                        X = s.dLocationX.GetValueOrDefault(),
                        Y = s.dLocationY.GetValueOrDefault(),
                        Z = s.dLocationZ.GetValueOrDefault()
                    },
                    SamplePointGroupId = s.lSamplePointGroupId,
                    SamplePointGroupName = s.SamplePointGroupName,
                    IsDataCorrelated = !s.bRSquaredBelowThreshold,
                    DataTrend =
                        s.bUpwardTrend ? DataTrend.Up :
                        s.bDownwardTrend ? DataTrend.Down : DataTrend.Stable
                });
                return items;
            });
        }

        public Task SaveForSelectionAsync(int selectionId, IEnumerable<int> samplePointIds, bool clearExisting, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // The ids go to the context in one call, together with clearExisting and the
                // acting user's update desktop user id; any clearing is left to that call.
                Context.sp_SelectionAddSamplePoints(selectionId, samplePointIds, clearExisting, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public async Task<IEnumerable<SamplePoint>> GetSamplePointsBySiteIdAsync(int id)
        {
            // Unlike GetAllAsync, only Site is included and only the sample point's own deleted
            // flag is checked. As a result, sample points still come back for a site that is
            // itself flagged deleted.
            var samplePoints = await Context
               .tblSamplePoints
               .Include(x => x.Site)
               .Where(x => x.lSiteID == id && !x.bDeleted)
               .ToListAsync()
               .ConfigureAwait(false);

            var mappedSamplePoints = _mapper.Map<IEnumerable<SamplePoint>>(samplePoints);
            return mappedSamplePoints;
        }

        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int samplePointId)
        {
            return AsyncHelper.Async(() =>
            {
                var entities = Context.GetSamplePointAssociations(samplePointId);
                var items = _mapper.Map<IEnumerable<AssociatedObject>>(entities);
                return items;
            });
        }

        public Task<bool> ValidateResolutionAsync(string name)
        {
            return AsyncHelper.Async(() =>
            {
                // The result is true when the validation call yields no rows and false as soon as
                // it yields one, because Any stops at the first row. The other three arguments are
                // fixed at null, 0 and false.
                var needsResolution = Context.ValidateSamplePointResolution(name, null, 0, false).Any();
                return !needsResolution;
            });
        }
    }
}
