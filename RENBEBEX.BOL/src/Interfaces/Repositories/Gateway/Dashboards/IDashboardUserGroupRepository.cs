using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards
{
    /// <summary>
    /// Implemented by DashboardUserGroupRepository (RENBEBEX.DAL.Gateway.Repositories).
    /// </summary>
    public interface IDashboardUserGroupRepository : IAssociationRepository<int>
    {
    }
}
