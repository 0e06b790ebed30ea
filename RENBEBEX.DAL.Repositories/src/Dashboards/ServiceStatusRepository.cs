/*
 * Records a named service's settings and its runtime status through two data context calls, each
 * run inside AsyncHelper.Async. InitialiseAsync stores the process limit, interval and timeout
 * under the name. SaveAsync stores the starting, finishing and killing flags and the queue length
 * under that same name.
 */
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using System;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Dashboards
{
    [RegisterInService]
    public class ServiceStatusRepository : BaseRepository, IServiceStatusRepository
    {
        public ServiceStatusRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
        {
        }

        public Task InitialiseAsync(string name, int maxProcesses, int interval, int timeout)
        {
            return AsyncHelper.Async(() =>
            {
                Context.SaveServiceStatus(name, maxProcesses, interval, timeout);
            });
        }

        /// <summary>
        /// Passes all four status values on each call, so each save carries the flags and queue
        /// length together.
        /// </summary>
        public Task SaveAsync(string name, bool starting, bool finishing, bool killing, int queueLength)
        {
            return AsyncHelper.Async(() =>
            {
                Context.SaveStatusForServiceStatus(name, starting, finishing, killing, queueLength);
            });
        }
    }
}
