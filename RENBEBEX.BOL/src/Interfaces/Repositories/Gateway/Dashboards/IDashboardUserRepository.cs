using System;
using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards
{
    /// <summary>
    /// Implemented by DashboardUserRepository (RENBEBEX.DAL.Gateway.Repositories).
    /// </summary>
    public interface IDashboardUserRepository : IAssociationRepository<Guid>
    {
    }
}
