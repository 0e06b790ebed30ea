using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds
{
    /// <summary>
    /// Implemented by ThresholdVariableRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface IThresholdVariableRepository : IAssociationRepository<int>
    {
    }
}
