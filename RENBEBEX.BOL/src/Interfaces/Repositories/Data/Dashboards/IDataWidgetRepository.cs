/*
 * Declares data access for dashboard data widgets. Reads by id or in full return domain
 * GraphWidgetData objects, while the per-selection lookup returns raw tblDataWidget entities.
 * Adding also takes a tblDataWidget entity plus the acting user's principalities and returns an
 * int.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards
{
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using RENBEBEX.BOL.Domain.Dashboards;
	using RENBEBEX.BOL.Domain.Users;
	using RENBEBEX.DAL.Entities.Dashboards;

    public interface IDataWidgetRepository
    {
        IEnumerable<GraphWidgetData> GetAll();

        IEnumerable<tblDataWidget> GetForSelection(int selectionId);

        void Delete(GraphWidgetData widgetData);

        /// <summary>
        /// Removes a widget by id and runs async, whereas Delete takes a whole GraphWidgetData and
        /// runs synchronously.
        /// </summary>
        Task DeleteAsync(int dataWidgetId);

        Task<GraphWidgetData> GetAsync(int id);

        Task<int> AddAsync(tblDataWidget dataWidget, UserPrincipalities userPrincipalities);
    }
}
