/*
 * Fetches the breach importance rows for a selection through a context call and returns only their
 * importance numbers, running the work through AsyncHelper so that callers receive a Task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;

namespace RENBEBEX.DAL.Repositories.Selections
{
	public class SelectionThresholdRepository : BaseRepository, ISelectionThresholdRepository
	{
		public SelectionThresholdRepository(Lazy<DataDBContext> context)
			: base(context)
		{
		}

		public Task<IEnumerable<int>> GetBreachImportancesAsync(int selectionId)
		{
			return AsyncHelper.Async<IEnumerable<int>>(() =>
			{
				var importances = Context.GetSelectionBreachImportances(selectionId);
				return importances.Select(x => x.lImportance);
			});
		}
	}
}
