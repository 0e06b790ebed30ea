/*
 * Links threshold ids to a data widget: add one link at a time, or read all ids for a widget.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Charting
{
    public interface IDataWidgetThresholdRuleRepository
    {
        Task<IEnumerable<int>> GetForAsync(int dataWidgetId);

        Task AddAsync(int dataWidgetId, int thresholdId);
    }
}
