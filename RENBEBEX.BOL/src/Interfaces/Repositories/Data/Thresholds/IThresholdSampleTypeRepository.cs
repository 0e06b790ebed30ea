using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds
{
    /// <summary>
    /// Implemented by ThresholdSampleTypeRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface IThresholdSampleTypeRepository : IAssociationRepository<int>
    {
    }
}
