/*
 * Read-only queries behind a batch calendar. Each method calls one stored procedure or function on
 * the shared data context, for a date range or a single day. Calls can be narrowed to a selection,
 * an importer or both, and every call passes the current culture name through. List results are
 * mapped to domain types by AutoMapper. The four paged methods instead project rows by hand and
 * lift the total row count out of the rows into a PagedResult. Methods come in pairs, one keyed by
 * sample date and one by import date, and each pair exists with and without a selection id.
 */
namespace RENBEBEX.DAL.Repositories.Batches
{
    #region DLL Imports

    using AutoMapper;
    using RENBEBEX.BOL.Domain;
    using RENBEBEX.BOL.Domain.Batches;
    using RENBEBEX.BOL.Domain.Enums.Importing;
    using RENBEBEX.BOL.Interfaces.Repositories.Data.Batches;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    #endregion


    public class BatchCalendarRepository : BaseRepository, IBatchCalendarRepository
    {
        /// <summary>
        /// AutoMapper instance used by the non-paged methods; its configured maps decide how
        /// procedure rows become BatchSampleCalendar, BatchAggregated, BatchCalendar and
        /// BatchImporter items.
        /// </summary>
        private readonly IMapper _mapper;

        /// <summary>
        /// The Lazy context is handed to the base class unchanged; the Context and
        /// CurrentCultureName used below come from there.
        /// </summary>
        public BatchCalendarRepository(Lazy<DataDBContext> lazyContext, IMapper mapper)
            : base(lazyContext)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// Per-day batch summary by sample date for one selection; fromDate and toDate go straight
        /// to the procedure, so whether the bounds are inclusive is decided there.
        /// </summary>
        public async Task<IEnumerable<BatchSampleCalendar>> GetBatchesBySelectionAndSampleDateAsync(int selectionId, DateTime fromDate, DateTime toDate)
        {
            return await AsyncHelper.Async(() =>
            {
                var result = Context.usp_Batch_ListDailySummarySelected(selectionId, fromDate, toDate, CurrentCultureName);
                return _mapper.Map<IEnumerable<BatchSampleCalendar>>(result);
            });
        }

        /// <summary>
        /// Same selection and range as the method above, but the rows are mapped to the aggregated
        /// BatchAggregated form.
        /// </summary>
        public async Task<IEnumerable<BatchAggregated>> GetBatchesAggregatedBySelectionAndSampleDateAsync(int selectionId, DateTime fromDate, DateTime toDate)
        {
            return await AsyncHelper.Async(() =>
            {
                var result = Context.usp_Batch_ListDailySummarySelectedAggregated(selectionId, fromDate, toDate, CurrentCultureName);
                return _mapper.Map<IEnumerable<BatchAggregated>>(result);
            });
        }

        /// <summary>
        /// Import-date counterpart of the sample-date list for a selection, mapped to BatchCalendar
        /// rather than BatchSampleCalendar.
        /// </summary>
        public async Task<IEnumerable<BatchCalendar>> GetBatchesBySelectionAndImportDateAsync(int selectionId, DateTime fromDate, DateTime toDate)
        {
            return await AsyncHelper.Async(() =>
            {
                var result = Context.usp_Batch_ListSelected(selectionId, fromDate, toDate, CurrentCultureName);
                return _mapper.Map<IEnumerable<BatchCalendar>>(result);
            });
        }

        public async Task<PagedResult<BatchSampledDate>> GetBatchesForImporterBySelectionAndSampleDatePagedAsync(int selectionId, int importerId, DateTime forDate, int page, int size, string sort)
        {
            return await AsyncHelper.Async(() =>
            {
                // totalRows is captured by the projection below and overwritten on each row, so it
                // ends with the last row's TotalRows; an empty page leaves it at 0.
                var totalRows = 0L;
                return new PagedResult<BatchSampledDate>
                {
                    Page = Context.usp_Batch_ListDailySummarySelectedPaged(selectionId, importerId, forDate, CurrentCultureName, page, size, sort)
                    .Select(x =>
                    {
                        // Object initializer members are assigned in order, so ToList has
                        // enumerated every row before TotalRows = totalRows is read; swapping the
                        // two assignments would always report 0. For example, if page 3 of size 10
                        // returns 4 rows that each carry TotalRows 24, the result holds 4 items
                        // and TotalRows 24.
                        totalRows = x.TotalRows;
                        // Mapped by hand rather than by AutoMapper: the procedure's prefixed
                        // columns go to BatchSampledDate, with dtDate as the sample date and
                        // dtAdded as the import date.
                        return new BatchSampledDate
                        {
                            Id = x.lBatchId,
                            AutoImportId = x.lAutoImportId,
                            FileName = x.sFileName,
                            ImportSummaryStatusId = x.lImportSummaryStatusID,
                            RecordCount = x.lCount,
                            SampledOn = x.dtDate,
                            ImportedOn = x.dtAdded
                        };
                    })
                    .ToList(),
                    TotalRows = totalRows
                };
            });
        }

        /// <summary>
        /// Paged list for one importer and selection on a single import date; page, size and sort
        /// are passed through uninterpreted, so their meaning and validation belong to the context
        /// method.
        /// </summary>
        public async Task<PagedResult<BatchSampleCalendar>> GetBatchesForImporterBySelectionAndImportDatePagedAsync(int selectionId, int importerId, DateTime forDate, int page, int size, string sort)
        {
            return await AsyncHelper.Async(() =>
            {
                var totalRows = 0L;
                return new PagedResult<BatchSampleCalendar>
                {
                    Page = Context.GetBatchesBySelectionAndImporterPaged(selectionId, importerId, forDate, CurrentCultureName, page, size, sort)
                    .Select(x =>
                    {
                        // Same total-row capture as the sample-date paged method: read after
                        // ToList finishes, and 0 when no rows come back.
                        totalRows = x.TotalRows;
                        // The status id is cast straight to the nullable ImportStatus enum; C#
                        // performs no range check on such casts, so an id with no matching member
                        // survives as an unnamed enum value.
                        return new BatchSampleCalendar
                        {
                            Id = x.lBatchID,
                            Name = x.sFileName,
                            ImportStatus = (ImportStatus?)x.lImportSummaryStatusID,
                            DateAdded = x.dtAdded,
                            AutoImportId = x.lAutoImportID,
                            NumberOfImportedRecords = x.lCount
                        };
                    })
                    .ToList(),
                    TotalRows = totalRows
                };
            });
        }

        /// <summary>
        /// Import-date counterpart of GetBatchesAggregatedBySelectionAndSampleDateAsync, mapped to
        /// the same BatchAggregated type.
        /// </summary>
        public async Task<IEnumerable<BatchAggregated>> GetBatchesAggregatedBySelectionAndImportDateAsync(int selectionId, DateTime fromDate, DateTime toDate)
        {
            return await AsyncHelper.Async(() =>
            {
                var result = Context.usp_Batch_ListSelectedAggregated(selectionId, fromDate, toDate, CurrentCultureName);
                return _mapper.Map<IEnumerable<BatchAggregated>>(result);
            });
        }

        /// <summary>
        /// Importer list for a selection and date range, mapped to BatchImporter.
        /// </summary>
        public async Task<IEnumerable<BatchImporter>> GetBatchImportersBySelectionAsync(int selectionId, DateTime fromDate, DateTime toDate)
        {
            return await AsyncHelper.Async(() =>
            {
                var result = Context.usp_BatchImporters_ForSelection(selectionId, fromDate, toDate, CurrentCultureName);
                return _mapper.Map<IEnumerable<BatchImporter>>(result);
            });
        }

        /// <summary>
        /// From here on the methods repeat the ones above without a selection id, calling the
        /// unfiltered procedures with only the dates and culture.
        /// </summary>
        public async Task<IEnumerable<BatchSampleCalendar>> GetBatchesBySampleDateAsync(DateTime fromDate, DateTime toDate)
        {
            return await AsyncHelper.Async(() =>
            {
                var result = Context.usp_Batch_ListDailySummary(fromDate, toDate, CurrentCultureName);
                return _mapper.Map<IEnumerable<BatchSampleCalendar>>(result);
            });
        }

        /// <summary>
        /// Unfiltered twin of the selection-scoped sample-date paged method, with the same
        /// projection and the same total-row capture.
        /// </summary>
        public async Task<PagedResult<BatchSampledDate>> GetBatchesForImporterBySampleDatePagedAsync(int importerId, DateTime forDate, int page, int size, string sort)
        {
            return await AsyncHelper.Async(() =>
            {
                var totalRows = 0L;
                return new PagedResult<BatchSampledDate>
                {
                    Page = Context.usp_Batch_ListDailySummaryPaged(importerId, forDate, CurrentCultureName, page, size, sort)
                    .Select(x =>
                    {
                        totalRows = x.TotalRows;
                        return new BatchSampledDate
                        {
                            Id = x.lBatchId,
                            AutoImportId = x.lAutoImportId,
                            FileName = x.sFileName,
                            ImportSummaryStatusId = x.lImportSummaryStatusID,
                            RecordCount = x.lCount,
                            SampledOn = x.dtDate,
                            ImportedOn = x.dtAdded
                        };
                    })
                    .ToList(),
                    TotalRows = totalRows
                };
            });
        }

        /// <summary>
        /// Unfiltered twin of the selection-scoped import-date paged method; the status id goes
        /// through the same unchecked enum cast.
        /// </summary>
        public async Task<PagedResult<BatchSampleCalendar>> GetBatchesForImporterByImportDatePagedAsync(int importerId, DateTime forDate, int page, int size, string sort)
        {
            return await AsyncHelper.Async(() =>
            {
                var totalRows = 0L;
                return new PagedResult<BatchSampleCalendar>
                {
                    Page = Context.GetBatchesByImporterPaged(importerId, forDate, CurrentCultureName, page, size, sort)
                    .Select(x =>
                    {
                        totalRows = x.TotalRows;
                        return new BatchSampleCalendar
                        {
                            Id = x.lBatchID,
                            Name = x.sFileName,
                            ImportStatus = (ImportStatus?)x.lImportSummaryStatusID,
                            DateAdded = x.dtAdded,
                            AutoImportId = x.lAutoImportID,
                            NumberOfImportedRecords = x.lCount
                        };
                    })
                    .ToList(),
                    TotalRows = totalRows
                };
            });
        }

        /// <summary>
        /// Aggregated sample-date summary across all selections for the range.
        /// </summary>
        public async Task<IEnumerable<BatchAggregated>> GetBatchesAggregatedBySampleDateAsync(DateTime fromDate, DateTime toDate)
        {
            return await AsyncHelper.Async(() =>
            {
                var result = Context.usp_Batch_ListDailySummaryAggregated(fromDate, toDate, CurrentCultureName);
                return _mapper.Map<IEnumerable<BatchAggregated>>(result);
            });
        }

        /// <summary>
        /// Calendar-wide importer list for the range, without selection filtering.
        /// </summary>
        public async Task<IEnumerable<BatchImporter>> GetBatchImportersAsync(DateTime fromDate, DateTime toDate)
        {
            return await AsyncHelper.Async(() =>
            {
                var result = Context.usp_BatchImporters_ForCalendar(fromDate, toDate, CurrentCultureName);
                return _mapper.Map<IEnumerable<BatchImporter>>(result);
            });
        }

        /// <summary>
        /// Import-date batch list across all selections; it calls sp_ListBatch rather than a usp_
        /// procedure but maps into the same BatchCalendar type as the selection-scoped variant.
        /// </summary>
        public async Task<IEnumerable<BatchCalendar>> GetBatchesByImportDateAsync(DateTime fromDate, DateTime toDate)
        {
            return await AsyncHelper.Async(() =>
            {
                var result = Context.sp_ListBatch(fromDate, toDate, CurrentCultureName);
                return _mapper.Map<IEnumerable<BatchCalendar>>(result);
            });
        }

        /// <summary>
        /// Aggregated import-date view across all selections, mapped to BatchAggregated like the
        /// other aggregated queries.
        /// </summary>
        public async Task<IEnumerable<BatchAggregated>> GetBatchesAggregatedByImportDateAsync(DateTime fromDate, DateTime toDate)
        {
            return await AsyncHelper.Async(() =>
            {
                var result = Context.sp_ListBatchAggregated(fromDate, toDate, CurrentCultureName);
                return _mapper.Map<IEnumerable<BatchAggregated>>(result);
            });
        }
    }
}
