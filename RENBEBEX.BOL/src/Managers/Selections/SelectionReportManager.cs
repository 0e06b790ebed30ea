/*
 * Links report names to a selection for one database, whose id is fixed when the manager is
 * constructed. Both methods first fetch that database's report configuration from the report
 * manager and then pass it on. Saving also fetches the reports available for selections and hands
 * them over together with the new names. Loading returns only the names.
 */
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Selections
{
    public class SelectionReportManager : ISelectionReportManager
    {
        private readonly int _databaseId;
        private readonly IReportManager _reportManager;

        public SelectionReportManager(int databaseId, IReportManager reportManager)
        {
            _databaseId = databaseId;
            _reportManager = reportManager;            
        }

        public async Task UpdateReportsAsync(int selectionId, IEnumerable<string> updatedReportNames)
        {
            var configuration = await _reportManager.GetConfigurationAsync(_databaseId).ConfigureAwait(false);
            var availableWamsReports = await _reportManager.GetSelectionReportsAsync(_databaseId, configuration).ConfigureAwait(false);
            // The full list of available selection reports is passed along with the requested
            // names, so the report manager receives both when saving.
            await _reportManager.SaveReportsForSelectionAsync(selectionId, updatedReportNames, _databaseId, availableWamsReports).ConfigureAwait(false);
        }

        public async Task<IEnumerable<string>> LoadReportsAsync(int selectionId)
        {
            var configuration = await _reportManager.GetConfigurationAsync(_databaseId).ConfigureAwait(false);
            var reports = await _reportManager.GetReportsForSelectionAsync(_databaseId, configuration, selectionId).ConfigureAwait(false);
            // Only the names are returned. The projection is lazy, so it runs when the caller
            // enumerates the result.
            return reports.Select(r => r.Name);
        }
    }
}
