/*
 * Checks a database connection from its details and reports a CheckState.
 */
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Databases;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface ISystemCheckDatabaseRepository
    {
        CheckState CheckConnection(DatabaseDetails details);
    }
}
