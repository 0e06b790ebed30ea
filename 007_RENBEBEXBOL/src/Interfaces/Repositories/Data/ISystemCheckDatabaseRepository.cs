using RENBEBEX.BOL.Domain.System;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface ISystemCheckDatabaseRepository
    {
        CheckState CheckConnection(DatabaseDetails details);
    }
}
