/*
 * Collects report access logs from every registered database whose health check reports green.
 * Each entry is tagged with that database's display name, and the entries are returned merged,
 * newest first. Databases are checked and read one after another, so the total time grows with the
 * number of databases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Interfaces.Managers.Databases;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Reporting;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
#nullable disable
namespace RENBEBEX.BOL.Managers.Reporting
{
    public class ReportingAccessLogManager : IReportingAccessLogManager
    {
        private readonly Func<int, IReportingRepository> _reportingRepositoryFactory;
        private readonly ISystemDatabaseRepository _systemDatabaseRepository;
        private readonly IDatabaseManager _databaseManager;
        public ReportingAccessLogManager(Func<int, IReportingRepository> reportingRepositoryFactory, ISystemDatabaseRepository systemDatabaseRepository, IDatabaseManager databaseManager)
        {
            _reportingRepositoryFactory = reportingRepositoryFactory;
            _systemDatabaseRepository = systemDatabaseRepository;
            _databaseManager = databaseManager;
        }
        public async Task<IEnumerable<ReportAccessLog>> GetAsync()
        {
            List<ReportAccessLog> results = [];
            IEnumerable<DatabaseDetails> databases = _systemDatabaseRepository.GetDatabases();
            foreach (DatabaseDetails database in databases)
            {
                var databaseState = await _databaseManager.CheckDatabaseAsync(database.Id).ConfigureAwait(false);
                // Databases whose status is anything other than Green are skipped without error,
                // so their logs are simply absent from the combined list.
                if (databaseState.State.Status == StatusColour.Green)
                {
                    IEnumerable<ReportAccessLog> items = await _reportingRepositoryFactory(database.Id).GetAccessLogAsync().ConfigureAwait(false);
                    foreach (ReportAccessLog item in items)
                    {
                        // The name is set on each entry so that merged results from different
                        // databases stay distinguishable.
                        item.DatabaseName = database.DisplayName;
                        results.Add(item);
                    }
                }
            }
            // Sorting happens once, after all databases are merged, so the ordering is global
            // rather than per database.
            return results.OrderByDescending(x => x.RequestedDate);
        }
    }
}
