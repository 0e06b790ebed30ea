using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds
{
    /// <summary>
    /// Implemented by ThresholdRuleDataQualifierRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface IThresholdRuleDataQualifierRepository : IAssociationRepository<int>
    {
    }
}
