using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds
{
    /// <summary>
    /// Implemented by ThresholdRuleSampleTypeRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface IThresholdRuleSampleTypeRepository : IAssociationRepository<int>
    {
    }
}
