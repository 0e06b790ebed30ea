/*
 * Reads and writes saved data selections. Most methods call stored procedures and database
 * functions on the shared Context, then turn the rows into domain or client objects, either with
 * AutoMapper or with hand-written projections. Most methods wrap synchronous Context calls in
 * AsyncHelper.Async. The report-filter and public-selection queries instead use EF Core LINQ with
 * ToListAsync, and the cross-tab query opens its own SqlConnection and fills a DataTable. AddAsync
 * and UpdateAsync apply the same date-splitting rules and each ends in one positional
 * SaveSelection call. UpdateAsync reads the stored row first so that the owner, the read-only
 * flags and the run-date override survive the save.
 */
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Enums.Selections;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.BOL.Interfaces.Services.Selection;
using RENBEBEX.DAL.Entities.Selections;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.Selections;
using RENBEBEX.DAL.Entities;
using AutoMapper;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using DbTypes = System.Data;
using DalEnums = RENBEBEX.DAL.Enums;
using Selection = RENBEBEX.BOL.Domain.Selections.Selection;

namespace RENBEBEX.DAL.Repositories.Selections
{
    /// <summary>
    /// Context, used by every method, is not declared here. It comes from BaseRepository, which is
    /// given the Lazy&lt;DataDBContext&gt; received by the constructor.
    /// </summary>
    public class SelectionRepository : BaseRepository, ISelectionRepository
    {
        /// <summary>
        /// GetDetailsAsync compares lDateTypeOption with this value. On a match it fills the dates
        /// and date options from the last-update columns instead of the ordinary date columns.
        /// </summary>
        private const int _importedDate = 2;
        /// <summary>
        /// AutoMapper instance that turns procedure rows and entities into the domain types this
        /// repository returns.
        /// </summary>
        private readonly IMapper _mapper;
        /// <summary>
        /// Turns sample-reference and lab-reference match rules into the strings passed to
        /// SaveSelection. Only AddAsync and UpdateAsync use it.
        /// </summary>
        private readonly IReferenceRuleSerialisationService _referenceRuleSerialisationService;

        public SelectionRepository(
        Lazy<DataDBContext> context,
        IMapper mapper,
        IReferenceRuleSerialisationService referenceRuleSerialisationService) : base(context)
        {
            _mapper = mapper;
            _referenceRuleSerialisationService = referenceRuleSerialisationService;
        }
        
        /// <summary>
        /// Counts the selections visible to a user. It passes the user id, the role name for this
        /// context's DatabaseId, the group ids and the desktop user id to CountSelections. When
        /// Context is null the delegate returns 0 without touching userPrincipalities.
        /// </summary>
        public Task<int> CountForUserAsync(UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async<int>(() => Context != null ? Context.CountSelections(
                userPrincipalities.GetUserId(),
                userPrincipalities.GetRole(Context.DatabaseId).RoleName,
                userPrincipalities.GetUserGroupIds(),
                userPrincipalities.GetDesktopUserId()) : 0);
        }

        /// <summary>
        /// Each row from the delete-check procedure becomes a DeleteCheckError, field by field.
        /// Select is lazy, so this projection runs only when the caller enumerates the result.
        /// </summary>
        public Task<IEnumerable<DeleteCheckError>> CheckDeletionAsync(int selectionId)
        {
            return AsyncHelper.Async<IEnumerable<DeleteCheckError>>(() => Context.usp_Selection_CheckDelete(selectionId)
                .Select(x => new DeleteCheckError
                {
                    lPriority = x.lPriority,
                    sType = x.sType,
                    sObjectName = x.sObjectName,
                    lObjectID = x.lObjectID,
                    bAssociation = x.bAssociation,
                    bNameBlank = x.bNameBlank
                }));
        }

        /// <summary>
        /// Deletes the selection first, then removes any favourite entries keyed by "SELCT" and the
        /// same id. Both calls run in one delegate, so if the delete throws, the favourites are
        /// left untouched.
        /// </summary>
        public Task DeleteAsync(int selectionId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.sp_DeleteSelection(selectionId);
                Context.RemoveFromFavourites("SELCT", selectionId);
            });
        }

        public Task<IEnumerable<SelectionAssociatedPrincipalitiesResult>> GetAssociatedPrincipalitiesAsync(int selectionId)
        {
            // The procedure result is returned as it stands, with no mapping.
            return AsyncHelper.Async<IEnumerable<SelectionAssociatedPrincipalitiesResult>>(() => Context.GetUsersRolesAndGroupsForSelection(selectionId));
        }

        /// <summary>
        /// Takes the first row of the current-selection procedure, or null if there is none. The
        /// source type is named explicitly so AutoMapper uses the map defined for that result type.
        /// </summary>
        public Task<Selection> GetAsync(int selectionId)
        {
            return AsyncHelper.Async<Selection>(() =>
            {
                var result = Context.sproc_WEB_Selection_CurrentSelectionRow(selectionId).FirstOrDefault();
                return _mapper.Map<sproc_WEB_Selection_CurrentSelectionRow_Result, Selection>(result);
            });
        }

        /// <summary>
        /// GetSummaryAsync and GetInfoAsync call the same fast summary procedure. They differ only
        /// in the type AutoMapper maps the first row to.
        /// </summary>
        public Task<SelectionSummary> GetSummaryAsync(int selectionId)
        {
            return AsyncHelper.Async<SelectionSummary>(() =>
            {
                var result = Context.sproc_WEB_Selection_Summary_Fast(selectionId).FirstOrDefault();
                return _mapper.Map<SelectionSummary>(result);
            });
        }

        public Task<SelectionInfo> GetInfoAsync(int selectionId)
        {
            return AsyncHelper.Async<SelectionInfo>(() =>
            {
                var result = Context.sproc_WEB_Selection_Summary_Fast(selectionId).FirstOrDefault();
                return _mapper.Map<SelectionInfo>(result);
            });
        }

        /// <summary>
        /// Builds the client-side selection model by hand from usp_Selection_LoadSkipUpdate. Text
        /// fields become empty strings when null, and dates become invariant "yyyy-MM-ddTHH:mm:ss"
        /// strings. Which set of date columns fills dtStart, dtEnd and the date options depends on
        /// lDateTypeOption.
        /// </summary>
        public Task<RENBEBEX.BOL.ClientData.Selection> GetDetailsAsync(int selectionId)
        {
            return AsyncHelper.Async<RENBEBEX.BOL.ClientData.Selection>(() =>
            {
                var search = Context.usp_Selection_LoadSkipUpdate(selectionId).FirstOrDefault();
                // An unknown selection id gives no row, so the task result is null rather than an
                // exception.
                if (search == null)
                {
                    return null;
                }

                // isPrivate is true for any positive lUserID. A row with lUserID 0 is reported as
                // not private, which matches the lUserID == 0 filter GetAllPublicAsync uses for
                // public selections. dtUpdate is read through .Value, so the row must carry an
                // update date; an empty nullable throws InvalidOperationException.
                var returnValue = new RENBEBEX.BOL.ClientData.Selection
                {
                    ID = search.lSelectionID,
                    L = search.sSelectionStoreName ?? string.Empty,
                    labref = search.sLabRef ?? string.Empty,
                    sampleref = search.sSampleRef ?? string.Empty,
                    datetype = search.lDateTypeOption,
                    bIncludeAllDates = search.bIncludeAllDates,
                    bIncludeAllSamplePoints = search.bIncludeAllSamplePoints,
                    bIncludeAllSampleTypes = search.bIncludeAllSampleTypes,
                    bIncludeAllSites = search.bIncludeAllSites,
                    bIncludeAllSources = search.bIncludeAllSources,
                    bIncludeAllVariables = search.bIncludeAllVariables,
                    sourcerestriction = search.SourceRestriction.HasValue ? search.SourceRestriction.Value : (long?)null,
                    sampletyperestriction = search.SampleTypeRestriction.HasValue ? search.SampleTypeRestriction.Value : (long?)null,
                    siterestriction = search.SiteRestriction.HasValue ? search.SiteRestriction.Value : (long?)null,
                    comment = search.sComment,
                    user = search.lUserID,
                    includeAllDataQualifiers = search.bIncludeAllDataQualifiers,
                    dtUpdate = search.dtUpdate.Value.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
                    isPrivate = search.lUserID > 0
                };

                // The two branches read different columns but write the same output fields.
                // dtStart and dtEnd are set only when the source date has a value, so a missing
                // date leaves the field unset. Null option values become 0 through
                // GetValueOrDefault.
                if (search.lDateTypeOption == _importedDate)
                {
                    if (search.dtLastUpdateFrom.HasValue)
                    {
                        returnValue.dtStart = search.dtLastUpdateFrom.Value.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    }

                    if (search.dtLastUpdateBefore.HasValue)
                    {
                        returnValue.dtEnd = search.dtLastUpdateBefore.Value.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    }

                    // Example: with lDateTypeOption 2 and lLastUpdateDateMultiple null,
                    // datemultiple becomes 0. The ordinary lDateMultiple column is ignored in that
                    // case.
                    returnValue.datemultiple = Convert.ToInt32(search.lLastUpdateDateMultiple.GetValueOrDefault());
                    returnValue.dateoption = Convert.ToInt32(search.lLastUpdateDateOption.GetValueOrDefault());
                    returnValue.dateunits = Convert.ToInt32(search.lLastUpdateDateUnitsID.GetValueOrDefault());
                }
                else
                {
                    if (search.dtStart.HasValue)
                    {
                        returnValue.dtStart = search.dtStart.Value.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    }

                    if (search.dtEnd.HasValue)
                    {
                        returnValue.dtEnd = search.dtEnd.Value.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    }

                    returnValue.datemultiple = Convert.ToInt32(search.lDateMultiple.GetValueOrDefault());
                    returnValue.dateoption = Convert.ToInt32(search.lDateOption.GetValueOrDefault());
                    returnValue.dateunits = Convert.ToInt32(search.lDateUnitsID.GetValueOrDefault());
                }

                return returnValue;
            });
        }

        /// <summary>
        /// Lists the non-permanent selections linked to the named report through
        /// tblSelectionOutputFilters, as id/name pairs.
        /// </summary>
        public async Task<IEnumerable<KeyValuePair<int, string>>> GetForReportAsync(string reportName)
        {
            // The join and both filters run in SQL. If one selection has several output filters
            // for the same report, it appears once per filter row.
            var outputFilters = await (from o in Context.tblSelectionOutputFilters where o.sReportName == reportName join s in Context.tblSelections on o.lSelectionID equals s.lSelectionID where !s.bPermanentSelection select new { selection = s, outputFilter = o }).ToListAsync().ConfigureAwait(false);

            // Sorting by name happens in memory after ToListAsync, using the default string
            // comparer rather than the database collation.
            return outputFilters.Select(x => new KeyValuePair<int, string>(x.selection.lSelectionID, x.selection.sSelectionStoreName)).OrderBy(x => x.Value);
        }

        public async Task<IEnumerable<KeyValuePair<int, string>>> GetUnassignedForReportAsync(string reportName)
        {
            // This lists the temporary selections that have no output filter linking them to the report.
            var outputFilters = await (from s in Context.tblSelections where !s.bPermanentSelection && !Context.tblSelectionOutputFilters.Any(o => o.sReportName == reportName && o.lSelectionID == s.lSelectionID) select new { selection = s }).ToListAsync().ConfigureAwait(false);
            // As in GetForReportAsync, the filter runs in SQL as a NOT EXISTS style subquery, and
            // name ordering happens in memory.
            return outputFilters.Select(x => new KeyValuePair<int, string>(x.selection.lSelectionID, x.selection.sSelectionStoreName)).OrderBy(x => x.Value);
        }

        /// <summary>
        /// The association rows are mapped to AssociatedObject as a whole sequence in one
        /// AutoMapper call.
        /// </summary>
        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int selectionId)
        {
            return AsyncHelper.Async<IEnumerable<AssociatedObject>>(() =>
            {
                var items = Context.GetSelectionAssociations(selectionId);
                return _mapper.Map<IEnumerable<AssociatedObject>>(items);
            });
        }

        /// <summary>
        /// A public selection here is one that is permanent and has lUserID 0, the same owner value
        /// AddAsync and UpdateAsync store for IsPublicSelection. Ordering by name is done in SQL
        /// before the mapping.
        /// </summary>
        public async Task<IEnumerable<Selection>> GetAllPublicAsync()
        {
            var data = await Context.tblSelections.Where(x => x.bPermanentSelection && x.lUserID == 0).OrderBy(x => x.sSelectionStoreName).ToListAsync().ConfigureAwait(false);
            return _mapper.Map<IEnumerable<Selection>>(data);
        }

        /// <summary>
        /// Returns one page of data rows for a selection. The paging, sorting and culture
        /// formatting are all done by sproc_WEB_Selection_Data_Paged. Every row carries the overall
        /// row count in TotalRows, and that count is read from the rows themselves.
        /// </summary>
        public Task<PagedResult<DataListItem>> GetPagedDataAsync(int selectionId, int page, int size, string sortString, string cultureName)
        {
            return AsyncHelper.Async<PagedResult<DataListItem>>(() =>
            {
                // Captured by the projection below. It stays 0 when the page is empty, so an empty
                // page reports TotalRows 0.
                long totalRows = 0;
                // Object initializers assign in order. Page is therefore built and materialised by
                // ToList, which sets totalRows, before TotalRows reads it. If TotalRows were
                // assigned first, or ToList removed, TotalRows would always be 0.
                return new PagedResult<DataListItem>
                {
                    Page = Context.sproc_WEB_Selection_Data_Paged(selectionId, page, size, sortString, cultureName)
                    .Select(x =>
                    {
                        // Each row overwrites the value, so the count on the last row read wins.
                        // Null counts become 0.
                        totalRows = x.TotalRows.GetValueOrDefault();
                        return new DataListItem
                        {
                            SamplePointId = x.lSamplePointID.GetValueOrDefault(),
                            Site = x.Site,
                            SamplePointName = x.SamplePoint,
                            VariableId = x.lVariableID.GetValueOrDefault(),
                            VariableFullName = x.Variable,
                            SourceId = x.lSourceID.GetValueOrDefault(),
                            RecordedDate = x.Date.GetValueOrDefault(),
                            Text = x.Value,
                            SampleRef = x.SampleRef,
                            DataId = x.lDataID.GetValueOrDefault(),
                            SampleComment = x.Comment,
                            Source = x.Source,
                            SampleType = x.SampleType,
                            LabRef = x.LabReference,
                            DataQualifier = x.Qualifier,
                            BreachInfo = x.sBreachInfo,
                            BreachLimit = x.lImportance,
                            NumericValue = x.NumericValue,
                            Tag = x.Tag
                        };
                    }).ToList(),
                    TotalRows = totalRows
                };
            });
        }

        /// <summary>
        /// Synchronous, unlike most members. ToList runs the header procedure at once instead of
        /// leaving a deferred sequence.
        /// </summary>
        public IEnumerable<string> GridTableHeaders(int selectionId, string culture)
        {
            return Context.usp_grid_headers(selectionId, culture).ToList();
        }

        /// <summary>
        /// Runs sproc_WEB_Data_CrossTab through plain ADO.NET and returns an untyped DataTable,
        /// because the columns depend on the procedure's output. The arguments are passed straight
        /// through as named parameters, so their names must match the procedure.
        /// </summary>
        public Task<DbTypes.DataTable> GetSelectionDataCrossTabAsync(int selectionId, bool ignoreTime, int startRow, int maxRows, string sortExpression, string culture, bool aggregateSourceAndRefs, bool suppressEmptyColumns)
        {
            return AsyncHelper.Async<DbTypes.DataTable>(() =>
            {
                var dataTable = new DbTypes.DataTable();
                // A separate SqlConnection is opened from the EF context's connection string. It
                // lies outside the context's own connection and transaction, and is disposed when
                // the using block ends.
                using (var connection = new SqlConnection(Context.Database.GetConnectionString()))
                {
                    using (var command = new SqlCommand("sproc_WEB_Data_CrossTab", connection))
                    {
                        command.Parameters.AddWithValue("@plSelectionID", selectionId);
                        command.Parameters.AddWithValue("@bIgnoreTime", ignoreTime);
                        command.Parameters.AddWithValue("@piStartRow", startRow);
                        command.Parameters.AddWithValue("@piMaxRows", maxRows);
                        command.Parameters.AddWithValue("@psSortExpression", sortExpression);
                        command.Parameters.AddWithValue("@sCulture", culture);
                        command.Parameters.AddWithValue("@aggregateSourceAndRefs", aggregateSourceAndRefs);
                        command.Parameters.AddWithValue("@excludeEmptyColumns", suppressEmptyColumns);
                        // CommandTimeout is in seconds, so this allows up to 600 seconds (ten
                        // minutes) for the cross-tab. The SqlCommand default is 30 seconds.
                        command.CommandTimeout = 600;
                        command.CommandType = DbTypes.CommandType.StoredProcedure;
                        // Fill opens the closed connection itself and closes it again once the
                        // rows are loaded, so no explicit Open call is needed.
                        var adapter = new SqlDataAdapter { SelectCommand = command };
                        adapter.Fill(dataTable);
                    }
                }

                return dataTable;
            });
        }

        /// <summary>
        /// First throws InvalidOperationException if the count procedure returns no rows. A row
        /// holding null gives a null result.
        /// </summary>
        public int? GetDataCount(int selectionId)
        {
            return Context.sproc_WEB_Selection_Count(selectionId).First();
        }

        /// <summary>
        /// Saves a new selection through SaveSelection and returns the id it reports, which is also
        /// written back to selection.Id. The owner is 0 for public selections and the current
        /// desktop user otherwise. The read-only flags are sent as false and the run-date override
        /// as null.
        /// </summary>
        public Task<int> AddAsync(Selection selection, bool isPermanentSelection, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async<int>(() =>
            {
                // Id is set to 0 before the save. The value passed as lselectionindex is therefore
                // always 0 here, whatever id the caller's object held.
                selection.Id = 0;
                if(selection.SiteIds.Count() == 1)
                {
                    selection.SiteIds.First();
                }

                // Public selections are stored with user id 0, the owner value GetAllPublicAsync
                // filters on. Private ones belong to the desktop user id of the caller.
                var userId = selection.IsPublicSelection ? 0 : userPrincipalities.GetDesktopUserId();
                var startDateMultiple = 0;
                var endDateMultiple = 0;
                var startDateOption = 0;
                var endDateOption = 0;
                var startDateMultipleUnit = 0;
                var endDateMultipleUnit = 0;
                int dateMultiple = 0;
                int dateOption = 0;
                int dateMultipleUnit = 0;

                DateTime? serialisedStartDate = null;
                DateTime? serialisedEndDate = null;
                // Default fixed range, used unless a non-indexed selection supplies its own dates.
                // Indexed selections always send MinDate and MaxDate as datefrom and dateto.
                var startDateAsDate = Selection.MinDate;
                var endDateAsDate = Selection.MaxDate;

                // Indexed dates go in the dtStartDate/dtEndDate and lDateOptionID group of
                // arguments, and the datechoice/lmul/lunits group stays 0. Other date types put
                // the same DateMultiple, DateOption and DateMultipleUnit values into
                // datechoice/lmul/lunits instead, and send null start and end dates.
                if (selection.DateType == DateType.Indexed)
                {
                    if (selection.StartDate != null)
                    {
                        serialisedStartDate = selection.StartDate;
                    }

                    if (selection.EndDate != null)
                    {
                        serialisedEndDate = selection.EndDate;
                    }

                    dateMultiple = selection.DateMultiple;
                    dateOption = (int)selection.DateOption;
                    dateMultipleUnit = (int)selection.DateMultipleUnit;
                }
                else
                {
                    serialisedStartDate = null;
                    serialisedEndDate = null;

                    // Example: a non-indexed selection with IncludeAllDates true and a StartDate
                    // set still sends MinDate and MaxDate. Its explicit dates are only used when
                    // IncludeAllDates is false.
                    if (!selection.IncludeAllDates)
                    {
                        if (selection.StartDate != null)
                        {
                            startDateAsDate = selection.StartDate.Value;
                        }

                        if (selection.EndDate != null)
                        {
                            endDateAsDate = selection.EndDate.Value;
                        }
                    }

                    startDateMultiple = selection.DateMultiple;
                    startDateOption = (int)selection.DateOption;
                    startDateMultipleUnit = (int)selection.DateMultipleUnit;
                }

                // The end-date option group is sent for every date type. Null end values become 0.
                endDateMultiple = selection.EndDateMultiple ?? 0;
                endDateOption = (int)(selection.EndDateOption ?? 0);
                endDateMultipleUnit = (int)(selection.EndDateUnitID ?? 0);
                // Rule lists that are null or empty are stored as an empty string, so the
                // serialiser only ever receives a non-empty list.
                var serialisedSampleRefRules = string.Empty;
                if ((selection.SampleRefMatches != null) && selection.SampleRefMatches.Any())
                {
                    serialisedSampleRefRules = _referenceRuleSerialisationService.Serialise(selection.SampleRefMatches);
                }
                var serialisedLabRefRules = string.Empty;
                if ((selection.LabRefMatches != null) && selection.LabRefMatches.Any())
                {
                    serialisedLabRefRules = _referenceRuleSerialisationService.Serialise(selection.LabRefMatches);
                }

                // The arguments are positional. The trailing comments name the procedure parameter
                // each value fills, so any reorder here must follow the procedure's signature
                // exactly.
                selection.Id = Context.SaveSelection(
                    selection.Id,// lselectionindex
                    userId,//puserid
                    isPermanentSelection,//permanentselection
                    startDateAsDate,//datefrom
                    endDateAsDate,//dateto
                    selection.Name, // sname
                    startDateOption, // datechoice
                    startDateMultiple,//lmul
                    startDateMultipleUnit,//lunits            
                    selection.Comment,//scomment
                    selection.IncludeAllSites,//includeallsites
                    selection.IncludeAllSamplePoints,//includeallsamplepoints
                    selection.IncludeAllDates,//includealldate
                    selection.IncludeAllVariables,//includeallvariables
                    selection.IncludeAllDataSources,//includealldatasources
                    serialisedLabRefRules,//sRuleFilter
                    serialisedSampleRefRules,//sSampleFilter
                    selection.IncludeAllSampleTypes,//includeallsampletypes
                    selection.ValueGreaterThan,//dnumbermatchgreaterthan
                    selection.ValueLessThan,//dnumbermatchlessthan
                    serialisedStartDate,//dtStartDate
                    serialisedEndDate,//dtEndDate
                    dateOption,//lDateOptionID
                    dateMultiple,//lDateMultipleUnitOptionID
                    dateMultipleUnit,//dateunits      
                    (int)selection.DateType,//dateType
                    selection.BreachesOnly,//breachesonly
                    selection.StatusFilter.ToInt(),//statusfilter
                    selection.IncludeAllDataQualifiers,//includealldataqualifiers
                    false,//blanksources
                    false,//readonlysite
                    false,//readonlysamplepoint
                    false,//readonlyvariable
                    false,//readonlysource
                    false,//readonlysampletype
                    null,//overriderundate
                    userPrincipalities.GetUpdateDesktopUserId(),//updateUserId
                    selection.AdvancedOptionsEnabled,//bAdvancedOptionsEnabled
                    endDateOption, // lDateOptionIDEnd
                    endDateMultiple, //lDateMultipleEnd
                    endDateMultipleUnit, //lDateMultipleUnitOptionIDEnd
                    selection.FilterTime, //bFilterTime
                    selection.StartTime, //dtStartDateTime
                    selection.EndTime, //dtEndDateTime
                    selection.FilterMonth, //bFilterMonth
                    selection.StartMonth, //iStartDateMonth
                    selection.EndMonth, //iEndDateMonth
                    selection.FilterMonday, //bFilterMonday
                    selection.FilterTuesday, //bFilterTuesday
                    selection.FilterWednesday, //bFilterWednesday
                    selection.FilterThursday, //bFilterThursday
                    selection.FilterFriday, //bFilterFriday
                    selection.FilterSaturday, //bFilterSaturday
                    selection.FilterSunday); //bFilterSunday                
                return selection.Id;
            });
        }

        /// <summary>
        /// Saves an existing selection under its current Id, using the same date rules as AddAsync.
        /// It first reads the stored row, so the owner of someone else's selection, the
        /// blank-sources and read-only flags, and the run-date override are written back unchanged
        /// rather than reset.
        /// </summary>
        public Task UpdateAsync(Selection selection, bool isPermanentSelection, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                if (selection.SiteIds.Count() == 1)
                {
                    selection.SiteIds.First();
                }

                int startDateMultiple = 0;
                int endDateMultiple = 0;
                int startDateOption = 0;
                int endDateOption = 0;
                int startDateMultipleUnit = 0;
                int endDateMultipleUnit = 0;
                int dateMultiple = 0;
                int dateOption = 0;
                int dateMultipleUnit = 0;
                var startDateAsDate = Selection.MinDate;
                var endDateAsDate = Selection.MaxDate;
                DateTime? serialisedStartDate = null;
                DateTime? serialisedEndDate = null;

                // Same split as in AddAsync: indexed selections fill the dtStartDate/dtEndDate and
                // lDateOptionID group, others fill datefrom/dateto and the datechoice/lmul/lunits
                // group.
                if (selection.DateType == DateType.Indexed)
                {
                    if (selection.StartDate != null)
                    {
                        serialisedStartDate = selection.StartDate;
                    }

                    if (selection.EndDate != null)
                    {
                        serialisedEndDate = selection.EndDate;
                    }

                    dateMultiple = selection.DateMultiple;
                    dateOption = (int)selection.DateOption;
                    dateMultipleUnit = (int)selection.DateMultipleUnit;
                }
                else
                {
                    // As in AddAsync, a non-indexed selection with IncludeAllDates true keeps the
                    // MinDate and MaxDate defaults even when explicit dates are present.
                    if (!selection.IncludeAllDates)
                    {
                        if (selection.StartDate != null)
                        {
                            startDateAsDate = selection.StartDate.Value;
                        }

                        if (selection.EndDate != null)
                        {
                            endDateAsDate = selection.EndDate.Value;
                        }
                    }

                    startDateMultiple = selection.DateMultiple;
                    startDateOption = (int)selection.DateOption;
                    startDateMultipleUnit = (int)selection.DateMultipleUnit;
                }

                // End-date settings are sent for every date type, and nulls become 0, matching
                // AddAsync.
                endDateMultiple = selection.EndDateMultiple ?? 0;
                endDateOption = (int)(selection.EndDateOption ?? 0);
                endDateMultipleUnit = (int)(selection.EndDateUnitID ?? 0);
                // The stored row is loaded before the save. Its fields supply the owner and the
                // preserved flags, so the selection must already exist for the SaveSelection call
                // below.
                var loaded = Context.sproc_WEB_Selection_CurrentSelectionRow(selection.Id).FirstOrDefault();
                var serialisedSampleRefRules = string.Empty;
                if ((selection.SampleRefMatches != null) && selection.SampleRefMatches.Any())
                {
                    serialisedSampleRefRules = _referenceRuleSerialisationService.Serialise(selection.SampleRefMatches);
                }
                var serialisedLabRefRules = string.Empty;
                if ((selection.LabRefMatches != null) && selection.LabRefMatches.Any())
                {
                    serialisedLabRefRules = _referenceRuleSerialisationService.Serialise(selection.LabRefMatches);
                }
                // Owner resolution: a public selection gets 0, a selection flagged as the caller's
                // own private one gets the caller's desktop user id, and any other selection keeps
                // the lUserID already stored.
                int userId;
                if (selection.IsPublicSelection)
                {
                    userId = 0;
                }
                else if (selection.IsMyPrivateSelection)
                {
                    userId = userPrincipalities.GetDesktopUserId();
                }
                else
                {
                    userId = loaded!.lUserID;
                }

                // The argument order matches AddAsync. Only the blank-sources flag, the read-only
                // flags and overriderundate come from the loaded row instead of constants.
                Context.SaveSelection(
                        selection.Id,//lselectionindex
                        userId,//puserid
                        isPermanentSelection,//permanentselection
                        startDateAsDate,//datefrom
                        endDateAsDate,//dateto
                        selection.Name, // sname
                        startDateOption, // datechoice
                        startDateMultiple,//lmul
                        startDateMultipleUnit, //lunits            
                        selection.Comment,//scomment
                        selection.IncludeAllSites,//includeallsites
                        selection.IncludeAllSamplePoints,//includeallsamplepoints
                        selection.IncludeAllDates,//includealldates
                        selection.IncludeAllVariables,//includeallvariables
                        selection.IncludeAllDataSources,//includealldatasources
                        serialisedLabRefRules,//sRuleFilter
                        serialisedSampleRefRules,//sSampleFilter
                        selection.IncludeAllSampleTypes,//includeallsampletypes
                        selection.ValueGreaterThan,//dnumbermatchgreaterthan
                        selection.ValueLessThan,//dnumbermatchlessthan
                        serialisedStartDate,//dtStartDate
                        serialisedEndDate,//dtEndDate
                        dateOption,//lDateOptionID
                        dateMultiple,//lDateMultipleUnitOptionID
                        dateMultipleUnit, //dateunits      
                        (int)selection.DateType,//dateType
                        selection.BreachesOnly,//breachesonly
                        selection.StatusFilter.ToInt(),//statusfilter
                        selection.IncludeAllDataQualifiers, //includealldataqualifiers
                        loaded.bBlankSources, //blanksources                
                        loaded.bReadOnlySite ?? false,//readonlysite
                        loaded.bReadOnlySamplePoint ?? false, //readonlysamplepoint
                        loaded.bReadOnlyVariable ?? false,//readonlyvariable
                        loaded.bReadOnlySource ?? false, //readonlysource
                        loaded.bReadOnlySampleType ?? false, //readonlysampletype
                        loaded.dtOverrideRunDate, // overriderundate
                        userPrincipalities.GetUpdateDesktopUserId(),//updateUserId
                        selection.AdvancedOptionsEnabled,//bAdvancedOptionsEnabled
                        endDateOption, // lDateOptionIDEnd
                        endDateMultiple, //lDateMultipleEnd
                        endDateMultipleUnit, //lDateMultipleUnitOptionIDEnd
                        selection.FilterTime, //bFilterTime
                        selection.StartTime, //dtStartDateTime
                        selection.EndTime, //dtEndDateTime
                        selection.FilterMonth, //bFilterMonth
                        selection.StartMonth, //iStartDateMonth
                        selection.EndMonth, //iEndDateMonth
                        selection.FilterMonday, //bFilterMonday
                        selection.FilterTuesday, //bFilterTuesday
                        selection.FilterWednesday, //bFilterWednesday
                        selection.FilterThursday, //bFilterThursday
                        selection.FilterFriday, //bFilterFriday
                        selection.FilterSaturday, //bFilterSaturday
                        selection.FilterSunday); //bFilterSunday      
            });
        }

        /// <summary>
        /// Checks a proposed name against stored selections by passing both the selection id and
        /// the name to CheckSelectionName. The first returned row, or null if there is none, is
        /// handed to AutoMapper as a DuplicateEntity.
        /// </summary>
        public Task<DuplicateEntity> ValidateNameAsync(string name, int selectionId)
        {
            return AsyncHelper.Async<DuplicateEntity>(() =>
            {
                var result = Context.CheckSelectionName(selectionId, name).FirstOrDefault();
                return _mapper.Map<DuplicateEntity>(result);
            });
        }

        /// <summary>
        /// Resolves a start and end date specification to concrete dates in the database. Each enum
        /// is cast to its int value for GetSelectionDateRange, the fixed dates are passed as
        /// nullable values, and the result is mapped to SelectionDateRange.
        /// </summary>
        public Task<SelectionDateRange> GetDateRangeAsync(DateOption startDateOption, int startDateMultiple, DateMultipleUnit startDateUnit, DateTime? startDateFixed, DateOption endDateOption, int endDateMultiple, DateMultipleUnit endDateUnit, DateTime? endDateFixed)
        {
            return AsyncHelper.Async<SelectionDateRange>(() =>
            {
                var result = Context.GetSelectionDateRange((int)startDateOption, startDateMultiple, (int)startDateUnit, startDateFixed, (int)endDateOption, endDateMultiple, (int)endDateUnit, endDateFixed);
                return _mapper.Map<SelectionDateRange>(result);
            });
        }
    }
}
