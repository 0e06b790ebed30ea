using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds
{
    /// <summary>
    /// Implemented by ThresholdRuleFilterListItemRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface IThresholdRuleFilterListItemRepository : IAssociationItemRepository
    {
    }
}
