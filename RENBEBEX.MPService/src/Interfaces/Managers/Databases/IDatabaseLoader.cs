/*
 * Initialises databases, checks a database's connection, and sets up gateway and data databases
 * separately.
 */
namespace RENBEBEX.MPService.Interfaces.Managers.Databases;

using RENBEBEX.MPService.Domain.Databases;
using System.Threading.Tasks;

public interface IDatabaseLoader
{
    Task InitialiseAsync();
    Task CheckConnectionAsync(Database database);
    Task SetupGatewayDatabaseAsync(Database gateway);
    Task SetupDataDatabaseAsync(Database dataDatabase);
}
