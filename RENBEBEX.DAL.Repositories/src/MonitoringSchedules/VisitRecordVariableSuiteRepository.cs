/*
 * Reads, adds and removes the links between a visit record and variable suites by id, and
 * AsyncHelper.Async wraps each data context call in a Task.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;

using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules {
    public class VisitRecordVariableSuiteRepository : BaseRepository, IVisitRecordVariableSuiteRepository {
        public VisitRecordVariableSuiteRepository(System.Lazy<DataDBContext> lazyContext) : base(lazyContext) { }

        public Task<IEnumerable<int>> GetForAsync(int visitId) {
            return AsyncHelper.Async<IEnumerable<int>>(() => {
                // Each row is projected to its lSuiteId. Select and AsEnumerable are deferred, so
                // the projection runs when the caller enumerates the returned sequence.
                return Context.GetVisitRecordVariableSuites(visitId).Select(x => x.lSuiteId).AsEnumerable<int>();
            });
        }

        public Task AddAsync(int visitRecordId, int variableSuiteId) {
            return AsyncHelper.Async(() => Context.AddVisitRecordVariableSuite(visitRecordId, variableSuiteId));
        }

        /// <summary>
        /// Removes only the link that matches both the visit record id and the suite id.
        /// </summary>
        public Task RemoveAsync(int visitRecordId, int variableSuiteId) {
            return AsyncHelper.Async(() => Context.RemoveVisitRecordVariableSuite(visitRecordId, variableSuiteId));
        }
    }
}
