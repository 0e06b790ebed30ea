using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds
{
    /// <summary>
    /// Implemented by ThresholdDataSourceFamilyRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface IThresholdDataSourceFamilyRepository : IAssociationRepository<int>
    {
    }
}
