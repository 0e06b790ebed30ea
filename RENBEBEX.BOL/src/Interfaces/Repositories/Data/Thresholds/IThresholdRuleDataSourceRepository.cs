using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds
{
    /// <summary>
    /// Implemented by ThresholdRuleDataSourceRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface IThresholdRuleDataSourceRepository : IAssociationRepository<int>
    {
    }
}
