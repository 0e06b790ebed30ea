
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations
{
    /// <summary>
    /// Implemented by ObligationConditionThresholdRuleRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface IObligationConditionThresholdRuleRepository
    {
        Task<IEnumerable<int>> GetForAsync(int obligationConditionId);
        Task AddAsync(int obligationConditionId, int thresholdRuleId, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);
        Task RemoveAsync(int obligationConditionId, int thresholdRuleId);
    }
}
