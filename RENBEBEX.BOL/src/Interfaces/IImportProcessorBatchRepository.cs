/*
 * Declares fetching one import batch and listing import log entries over a date range with
 * optional filters.
 */
using System;
using RENBEBEX.BOL.ClientData.Importer;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces {
    public interface IImportProcessorBatchRepository {
        Batch GetBatch(int batchId);

        /// <summary>
        /// dateRetrieved is passed by ref, so the implementation can return a time to the caller
        /// through it.
        /// </summary>
        List<ImportBatch> ListImportLog(DateTime dateFrom, DateTime dateTo, int? autoImportId, int? importStatusGroupId,
            DateTime? onlyUpdatesAfterDateTime, int? CurrentDataTypeID, ref DateTime? dateRetrieved);
    }
}
