
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations
{
    /// <summary>
    /// Implemented by ObligationConditionThresholdRuleRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface IObligationConditionThresholdRuleRepository : IObligationConditionAssociationRepository
    {
    }
}
