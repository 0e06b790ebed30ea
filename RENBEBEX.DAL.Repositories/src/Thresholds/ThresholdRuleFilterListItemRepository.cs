/*
 * Keeps a threshold rule's filter list items as key/value pairs of filter list id and filter
 * value. Adding sends only the value, updating sends the whole pair, and removing uses the rule id
 * with the pair's key.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;

namespace RENBEBEX.DAL.Repositories.Thresholds
{
    public class ThresholdRuleFilterListItemRepository : BaseRepository, IThresholdRuleFilterListItemRepository
    {
        public ThresholdRuleFilterListItemRepository(Lazy<DataDBContext> lazyContext)
            : base(lazyContext) { }

        /// <summary>
        /// Only item.Value reaches the context. The pair's key is not used when adding.
        /// </summary>
        public Task AddAsync(int thresholdRuleId, KeyValuePair<int, string> item) =>
            AsyncHelper.Async(() =>
            {
                Context.AddThresholdRuleFilterListItem(thresholdRuleId, item.Value);
            });

        /// <summary>
        /// Each row becomes a pair of lFilterListId and sFilterValue. The projection is deferred
        /// until the caller enumerates.
        /// </summary>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetForAsync(int thresholdRuleId) =>
            AsyncHelper.Async(() =>
                Context.GetThresholdRuleFilterListItems(thresholdRuleId)
                    .Select(x => new KeyValuePair<int, string>(
                        x.lFilterListId,
                        x.sFilterValue)));

        /// <summary>
        /// Only the item goes to the context. The thresholdRuleId argument is not passed on.
        /// </summary>
        public Task UpdateAsync(int thresholdRuleId, KeyValuePair<int, string> item) =>
            AsyncHelper.Async(() =>
            {
                Context.UpdateThresholdRuleFilterListItem(item);
            });

        public Task RemoveAsync(int thresholdRuleId, KeyValuePair<int, string> item) =>
            AsyncHelper.Async(() =>
            {
                // Removal identifies the item by the rule id plus item.Key. The value in the pair
                // plays no part.
                Context.RemoveThresholdRuleFilterListItem(thresholdRuleId, item.Key);
            });
    }
}
