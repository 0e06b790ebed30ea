/*
 * Records status for a service identified by name: InitialiseAsync takes its process, interval and
 * timeout limits, and SaveAsync takes starting, finishing and killing flags plus a queue length,
 * all defaulting to false or zero.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards
{
    using System.Threading.Tasks;

    public interface IServiceStatusRepository
    {
        Task InitialiseAsync(string name, int maxProcesses, int interval, int timeout);

        Task SaveAsync(string name, bool starting = false, bool finishing = false, bool killing = false, int queueLength = 0);
    }
}
