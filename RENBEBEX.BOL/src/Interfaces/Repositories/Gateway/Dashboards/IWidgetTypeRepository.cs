using RENBEBEX.BOL.Domain.Enums.Dashboards;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards
{
    /// <summary>
    /// Defines the behaviour of a repository for listing widgets
    /// </summary>
    public interface IWidgetTypeRepository
    {
        /// <summary>
        /// The list depends on the user's principalities.
        /// </summary>
        Task<IEnumerable<KeyValuePair<WidgetType, string>>?> GetAllAsync(UserPrincipalities userPrincipalities);

        /// <summary>
        /// Get configuration JSON for specified widget type
        /// </summary>
        /// <param name="widgetType"></param>
        /// <returns>JSON serialised configuration</returns>
        Task<string?> GetConfigurationAsync(WidgetType widgetType);
    }
}
