using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds
{
    /// <summary>
    /// Implemented by ThresholdSamplePointRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface IThresholdSamplePointRepository : IAssociationRepository<int>
    {
    }
}
