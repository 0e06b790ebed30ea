using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Charting;

namespace RENBEBEX.DAL.Repositories.Charting
{
    /// <summary>
    /// Links threshold rules to data widgets through context methods rather than entity sets.
    /// </summary>
    public class DataWidgetThresholdRuleRepository : BaseRepository, IDataWidgetThresholdRuleRepository
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DataWidgetThresholdRuleRepository"/> class.
        /// </summary>
        /// <param name="lazyContext">The context.</param>
        public DataWidgetThresholdRuleRepository(System.Lazy<DataDBContext> lazyContext) : base(lazyContext) { }
        #endregion

        #region Methods

        /// <summary>
        /// Gets the threshold rules for a data widget as an asynchronous operation.
        /// </summary>
        /// <param name="dataWidgetId">The data widget identifier.</param>
        /// <returns>The threshold rule identifiers of the data widget.</returns>
        public Task<IEnumerable<int>> GetForAsync(int dataWidgetId)
        {
            return AsyncHelper.Async(() =>
            {
                // The returned sequence comes straight from the context and is not copied here.
                return Context.GetDataWidgetThresholdRules(dataWidgetId);
            });
        }

        /// <summary>
        /// Adds a threshold rule to a data widget.
        /// </summary>
        /// <param name="dataWidgetId">The data widget identifier.</param>
        /// <param name="thresholdRuleId">The threshold rule identifier.</param>
        public Task AddAsync(int dataWidgetId, int thresholdRuleId)
        {
            return AsyncHelper.Async(() =>
            {
                // Adding the same pair twice is left to the context method to accept or reject.
                Context.AddDataWidgetThresholdRule(dataWidgetId, thresholdRuleId);
            });
        }
        #endregion
    }
}
