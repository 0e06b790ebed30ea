/*
 * Runs the scheduled imports for the database it is given.
 */
namespace RENBEBEX.MPService.Interfaces.Managers.Importers;

using RENBEBEX.MPService.Domain.Databases;
using System.Threading.Tasks;

public interface IScheduledImporterManager
{
    Task ProcessAsync(Database database);
}
