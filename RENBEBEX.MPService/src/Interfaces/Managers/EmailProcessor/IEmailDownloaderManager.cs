/*
 * Downloads e-mail for the database it is given.
 */
namespace RENBEBEX.MPService.Interfaces.Managers.EmailProcessor;

using RENBEBEX.MPService.Domain.Databases;
using System.Threading.Tasks;

public interface IEmailDownloaderManager
{
    Task ProcessAsync(Database database);
}
