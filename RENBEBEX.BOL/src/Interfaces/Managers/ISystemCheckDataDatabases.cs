/*
 * Status check for the data databases, returning a DataDatabaseCheckState.
 */
using RENBEBEX.BOL.Domain.System;

namespace RENBEBEX.BOL.Interfaces.Managers
{
    public interface ISystemCheckDataDatabases
    {
        DataDatabaseCheckState CheckStatus();
    }
}
