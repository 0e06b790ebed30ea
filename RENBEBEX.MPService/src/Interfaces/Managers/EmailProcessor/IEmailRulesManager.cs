/*
 * Applies e-mail rules for the database it is given.
 */
namespace RENBEBEX.MPService.Interfaces.Managers.EmailProcessor;

using RENBEBEX.MPService.Domain.Databases;
using System.Threading.Tasks;

public interface IEmailRulesManager
{
    Task ProcessAsync(Database database);
}
