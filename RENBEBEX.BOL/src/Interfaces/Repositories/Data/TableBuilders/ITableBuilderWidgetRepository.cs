/*
 * Contract for storing a dashboard widget's table builder settings, keyed by the widget id.
 */
using RENBEBEX.BOL.Domain.TableBuilders;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.TableBuilders;

public interface ITableBuilderWidgetRepository
{
	/// <summary>
	/// Returns null when nothing is found.
	/// </summary>
	Task<TableBuilderWidget?> GetAsync(int dashboardWidgetId);
	Task AddAsync(TableBuilderWidget widget);
	Task UpdateAsync(TableBuilderWidget widget);
	Task DeleteAsync(int dashboardWidgetId);
}
