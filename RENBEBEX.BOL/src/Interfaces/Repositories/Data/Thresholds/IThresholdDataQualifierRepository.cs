using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds
{
    /// <summary>
    /// Implemented by ThresholdDataQualifierRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface IThresholdDataQualifierRepository : IAssociationRepository<int>
    {
    }
}
