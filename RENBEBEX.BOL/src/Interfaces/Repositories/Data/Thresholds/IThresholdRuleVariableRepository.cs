using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds
{
    /// <summary>
    /// Implemented by ThresholdRuleVariableRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface IThresholdRuleVariableRepository : IAssociationRepository<int>
    {
    }
}
