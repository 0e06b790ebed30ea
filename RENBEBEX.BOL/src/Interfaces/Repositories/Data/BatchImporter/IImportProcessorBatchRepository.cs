/*
 * Declares the contract for import batches: summaries and details of a batch's data tables, ranges
 * of table values, batch status updates, the import log, and processing or removal of a batch.
 * Every member is synchronous, and most are keyed by an int batch id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RENBEBEX.BOL.ClientData.Importer;
using RENBEBEX.BOL.Domain.Enums.Importing;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.BatchImporter
{
    public interface IImportProcessorBatchRepository
    {
        List<DataTable_Summary> DataTables_GetIssueSummary(int batchId);
        Batch GetBatch(int batchId);
        /// <summary>
        /// dateRetrieved is passed by ref, so an implementation can hand a value back to the caller
        /// through it alongside the returned list.
        /// </summary>
        List<ImportBatch> ListImportLog(DateTime dateFrom, DateTime dateTo, int? autoImportId, int? importStatusGroupId, DateTime? onlyUpdatesAfterDateTime, int? CurrentDataTypeID, ref DateTime? dateRetrieved);
        /// <summary>
        /// records and discarded default to null, so a caller may change the status without passing
        /// counts.
        /// </summary>
        void UpdateBatchStatus(int batchId, ImportStatus importStatus, int? records = null, int? discarded = null);
        /// <summary>
        /// The data table id is a long, unlike the int batch ids used elsewhere, and the index
        /// range is given by startIndex and endIndex.
        /// </summary>
        DataTable GetDataTableValues(long dataTableId, long startIndex, long endIndex, ISettings settings);
        List<DataTableDetails> DataTables_GetDetails(int batchId);
        void ProcessData(int batchId);
        void RemoveFromImportProcessor(int batchId);
    }
}
