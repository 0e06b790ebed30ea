
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds
{
    /// <summary>
    /// Implemented by ThresholdRuleFilterListItemRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface IThresholdRuleFilterListItemRepository
    {
        Task AddAsync(int thresholdRuleId, KeyValuePair<int, string> item);
        Task<IEnumerable<KeyValuePair<int, string>>> GetForAsync(int thresholdRuleId);
        Task UpdateAsync(int thresholdRuleId, KeyValuePair<int, string> item);
        Task RemoveAsync(int thresholdRuleId, KeyValuePair<int, string> item);
    }
}
