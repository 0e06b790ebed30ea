/*
 * Runs website uploads for the database it is given.
 */
using RENBEBEX.MPService.Domain.Databases;
using System.Threading.Tasks;

namespace RENBEBEX.MPService.Interfaces.Managers.Importers;

public interface IWebSiteUploadManager
{
    Task ProcessAsync(Database database);
}
