using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards
{
    /// <summary>
    /// Implemented by DashboardUserGroupOwnerRepository (RENBEBEX.DAL.Gateway.Repositories).
    /// </summary>
    public interface IDashboardUserGroupOwnerRepository : IAssociationRepository<int>
    {
    }
}
