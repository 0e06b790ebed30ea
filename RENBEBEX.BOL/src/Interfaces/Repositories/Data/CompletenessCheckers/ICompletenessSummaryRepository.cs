/*
 * Reads completeness summaries over fromDate to toDate, scoped to a selection, to an obligation,
 * or unscoped.
 */
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.CompletenessCheckers
{
    public interface ICompletenessSummaryRepository
    {
        Task<IEnumerable<CompletenessSummary>> GetCompletenessSummariesBySelectionAsync(int selectionId, DateTime fromDate, DateTime toDate);

        Task<IEnumerable<CompletenessSummary>> GetCompletenessSummariesByObligationAsync(int obligationId, DateTime fromDate, DateTime toDate);

        Task<IEnumerable<CompletenessSummary>> GetCompletenessSummariesAsync(DateTime fromDate, DateTime toDate);
    }
}
