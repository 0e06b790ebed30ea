using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds
{
    /// <summary>
    /// Implemented by ThresholdVariableSuiteRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface IThresholdVariableSuiteRepository : IAssociationRepository<int>
    {
    }
}
