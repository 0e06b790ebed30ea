/*
 * Declares one async lookup that returns an ObligationStatus for a dashboard widget id, given the
 * user's principalities.
 */
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Dashboards
{
    public interface IDashboardObligationStatusWidgetManager
    {
        Task<ObligationStatus> GetAsync(int widgetId, UserPrincipalities userPrincipalities);
    }
}
