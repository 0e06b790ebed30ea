using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds
{
    /// <summary>
    /// Implemented by ThresholdDataSourceRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface IThresholdDataSourceRepository : IAssociationRepository<int>
    {
    }
}
