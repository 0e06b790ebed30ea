/*
 * Declares async batch persistence and reporting. Queries come in four parallel families, crossing
 * filtering by a selection id or not with dating by sample date or import date. Each family has a
 * plain list and an aggregated list over a fromDate to toDate range, plus a paged list for one
 * importer on one forDate. Importer lists exist with and without a selection.
 */
using RENBEBEX.BOL.Domain.Batch;
using RENBEBEX.BOL.Domain;
using RENBEBEX.DAL;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IBatchRepository
    {
        /// <summary>
        /// Takes only a batch id and returns a bare Task with no result value.
        /// </summary>
        Task CheckVisitDataAsync(int batchId);

        /// <summary>
        /// Returns the DAL row type tblBatch rather than a domain Batch. That row is the type
        /// UpdateBatchAsync accepts, so an update works on a tblBatch, not on the domain object.
        /// </summary>
        Task<tblBatch> SaveBatchAsync(Batch batch);

        Task UpdateBatchAsync(tblBatch batch);

        /// <summary>
        /// Selection-filtered, sample-dated list over the range; GetBatchesBySampleDateAsync is the
        /// same query shape without a selection id.
        /// </summary>
        Task<IEnumerable<Batch>> GetBatchesBySelectionAndSampleDateAsync(int selectionId, DateTime fromDate, DateTime toDate);

        /// <summary>
        /// Returns one page of BatchSampledDate rows for a single importer and a single forDate,
        /// with page, size and sort string passed through. The import-date counterpart returns
        /// Batch rows instead.
        /// </summary>
        Task<PagedResult<BatchSampledDate>> GetBatchesForImporterBySelectionAndSampleDatePagedAsync(int selectionId 
                                                                            ,int importerId
                                                                            ,DateTime forDate
                                                                            ,int page
                                                                            ,int size
                                                                            ,string sort);

        /// <summary>
        /// Import-date counterpart of the sample-date paged query; its pages hold Batch rather than
        /// BatchSampledDate.
        /// </summary>
        Task<PagedResult<Batch>> GetBatchesForImporterBySelectionAndImportDatePagedAsync(int selectionId
                                                                            , int importerId
                                                                            , DateTime forDate
                                                                            , int page
                                                                            , int size
                                                                            , string sort);

        /// <summary>
        /// Returns BatchAggregated rows rather than individual batches for the same selection and
        /// sample-date range as GetBatchesBySelectionAndSampleDateAsync.
        /// </summary>
        Task<IEnumerable<BatchAggregated>> GetBatchesAggregatedBySelectionAndSampleDateAsync(int selectionId
                                                                             , DateTime fromDate
                                                                             , DateTime toDate);

        Task<IEnumerable<Batch>> GetBatchesBySelectionAndImportDateAsync(int selectionId
                                                                       , DateTime fromDate
                                                                       , DateTime toDate);

        Task<IEnumerable<BatchAggregated>> GetBatchesAggregatedBySelectionAndImportDateAsync(int selectionId
                                                                             , DateTime fromDate
                                                                             , DateTime toDate);

        /// <summary>
        /// Importer lists take a date range but no sample-or-import choice; this member adds a
        /// selection filter to GetBatchImportersAsync.
        /// </summary>
        Task<IEnumerable<BatchImporter>> GetBatchImportersBySelectionAsync(int selectionId, DateTime fromDate, DateTime toDate);

        Task<IEnumerable<Batch>> GetBatchesBySampleDateAsync(DateTime fromDate
                                                               , DateTime toDate);

        /// <summary>
        /// Same paged shape as the selection overload, minus the selection id.
        /// </summary>
        Task<PagedResult<BatchSampledDate>> GetBatchesForImporterBySampleDatePagedAsync(int importerId
                                                                            , DateTime forDate
                                                                            , int page
                                                                            , int size
                                                                            , string sort);

        Task<IEnumerable<BatchAggregated>> GetBatchesAggregatedBySampleDateAsync(DateTime fromDate
                                                                             , DateTime toDate);

        Task<IEnumerable<BatchImporter>> GetBatchImportersAsync(DateTime fromDate, DateTime toDate);

        Task<IEnumerable<Batch>> GetBatchesByImportDateAsync(DateTime fromDate
                                                               , DateTime toDate);

        /// <summary>
        /// Import-date paged query without a selection; like its selection overload, it returns
        /// Batch pages.
        /// </summary>
        Task<PagedResult<Batch>> GetBatchesForImporterByImportDatePagedAsync(int importerId
                                                                            , DateTime forDate
                                                                            , int page
                                                                            , int size
                                                                            , string sort);



        Task<IEnumerable<BatchAggregated>> GetBatchesAggregatedByImportDateAsync(DateTime fromDate
                                                                             , DateTime toDate);

        Task<Batch> GetBatchAsync(int BatchId);

        /// <summary>
        /// Also keyed by a batch id, and returns the BatchFile for that batch.
        /// </summary>
        Task<BatchFile> GetFileByIdAsync(int batchId);
    }
}
