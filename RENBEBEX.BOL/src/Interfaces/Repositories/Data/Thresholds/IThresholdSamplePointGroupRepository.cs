using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds
{
    /// <summary>
    /// Implemented by ThresholdSamplePointGroupRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface IThresholdSamplePointGroupRepository : IAssociationRepository<int>
    {
    }
}
