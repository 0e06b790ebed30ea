/*
 * Declares getting, setting and removing an untyped page state object, keyed by a database id and
 * a page.
 */
using RENBEBEX.PrinoNex.Domain.Enums;

namespace RENBEBEX.PrinoNex.Services.Interface {
	public interface IPageStateService {
		object GetPageState(int databaseId, Page page);
		void RemovePageState(int databaseId, Page page);
		void SetPageState(int databaseId, Page page, object pageState);
	}
}
