/*
 * Defines read-only queries for batches laid out on a calendar, by either sample date or import
 * date. For each date axis there are range queries between fromDate and toDate that return
 * per-batch rows, aggregated rows or importers. There is also a paged query for one importer on a
 * single forDate. Every method comes in a pair: one form narrowed by a selectionId and one without
 * it, so a caller chooses the form by whether a selection applies.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Batches;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Batches
{
    public interface IBatchCalendarRepository
    {
        Task<IEnumerable<BatchSampleCalendar>> GetBatchesBySelectionAndSampleDateAsync(int selectionId, DateTime fromDate, DateTime toDate);

        /// <summary>
        /// Paged view for one importer: forDate is a single date, not a range. Page, size and sort
        /// are passed through as given, and the page items are BatchSampledDate.
        /// </summary>
        Task<PagedResult<BatchSampledDate>> GetBatchesForImporterBySelectionAndSampleDatePagedAsync(
            int selectionId, int importerId, DateTime forDate,
            int page, int size, string sort);

        /// <summary>
        /// Import-date counterpart of the paged importer query, but its page items are
        /// BatchSampleCalendar rather than BatchSampledDate.
        /// </summary>
        Task<PagedResult<RENBEBEX.BOL.Domain.Batches.BatchSampleCalendar>> GetBatchesForImporterBySelectionAndImportDatePagedAsync(
            int selectionId, int importerId, DateTime forDate,
            int page, int size, string sort);

        /// <summary>
        /// Same selection and date range as GetBatchesBySelectionAndSampleDateAsync, returned as
        /// BatchAggregated rows instead of per-batch rows.
        /// </summary>
        Task<IEnumerable<BatchAggregated>> GetBatchesAggregatedBySelectionAndSampleDateAsync(int selectionId, DateTime fromDate, DateTime toDate);

        Task<IEnumerable<BatchCalendar>> GetBatchesBySelectionAndImportDateAsync(int selectionId, DateTime fromDate, DateTime toDate);

        Task<IEnumerable<BatchAggregated>> GetBatchesAggregatedBySelectionAndImportDateAsync(int selectionId, DateTime fromDate, DateTime toDate);

        Task<IEnumerable<RENBEBEX.BOL.Domain.Batches.BatchImporter>> GetBatchImportersBySelectionAsync(int selectionId, DateTime fromDate, DateTime toDate);

        Task<IEnumerable<BatchSampleCalendar>> GetBatchesBySampleDateAsync(DateTime fromDate, DateTime toDate);

        Task<PagedResult<BatchSampledDate>> GetBatchesForImporterBySampleDatePagedAsync(
            int importerId, DateTime forDate,
            int page, int size, string sort);

        Task<IEnumerable<BatchAggregated>> GetBatchesAggregatedBySampleDateAsync(DateTime fromDate, DateTime toDate);

        Task<IEnumerable<RENBEBEX.BOL.Domain.Batches.BatchImporter>> GetBatchImportersAsync(DateTime fromDate, DateTime toDate);

        Task<IEnumerable<BatchCalendar>> GetBatchesByImportDateAsync(DateTime fromDate, DateTime toDate);

        Task<PagedResult<RENBEBEX.BOL.Domain.Batches.BatchSampleCalendar>> GetBatchesForImporterByImportDatePagedAsync(
            int importerId, DateTime forDate,
            int page, int size, string sort);

        Task<IEnumerable<BatchAggregated>> GetBatchesAggregatedByImportDateAsync(DateTime fromDate, DateTime toDate);
    }
}
