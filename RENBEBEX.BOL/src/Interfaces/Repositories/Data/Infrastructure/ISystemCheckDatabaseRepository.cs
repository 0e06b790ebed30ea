/*
 * Declares two synchronous connection checks, one for the gateway database and one for the data
 * database, each taking DatabaseDetails and returning a CheckState.
 */
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Infrastructure;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Infrastructure
{
    public interface ISystemCheckDatabaseRepository
    {
        CheckState CheckGatewayDatabaseConnection(DatabaseDetails details);
        CheckState CheckDataDatabaseConnection(DatabaseDetails details);
    }
}
