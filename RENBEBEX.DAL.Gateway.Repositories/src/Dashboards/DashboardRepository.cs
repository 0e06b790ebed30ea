/*
 * Dashboard storage and lookup for the gateway database. Each public method wraps one
 * GatewayContext call, either a stored procedure or a LINQ query, in AsyncHelper.Async. Reads pass
 * the raw result through the injected AutoMapper to get domain Dashboard objects.
 * UserPrincipalities supplies the caller's user id, the update parameters and, for listing, the
 * caller's role. The only shared state is the context and the mapper, so calls need no particular
 * order. GetAllForUserAsync and the one-argument GetForUserAsync are thin wrappers over the
 * three-argument overload.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.DAL.Gateway.Results.Dashboards;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AsyncHelper = RENBEBEX.DAL.AsyncHelper;

namespace RENBEBEX.DAL.Gateway.Repositories.Dashboards
{
    public class DashboardRepository : BaseRepository, IDashboardRepository
    {
        private readonly IMapper _mapper;

        public DashboardRepository(Lazy<GatewayContext> context, IMapper mapper) : base(context)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// Creates a dashboard by sending id 0 to SaveDashboard, with an empty description, the
        /// caller as owner and the default flag false. It returns whatever int SaveDashboard
        /// returns. The name must be non-null because Trim is called on it.
        /// </summary>
        public Task<int> AddAsync(UserPrincipalities userPrincipalities, string name)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.SaveDashboard(0, name.Trim(), string.Empty, userPrincipalities.GetUserId(), userPrincipalities.GetUpdateParameters(), false);
            });
        }

        /// <summary>
        /// Uses the same SaveDashboard call as AddAsync but with the existing id. The owner comes
        /// from the dashboard itself, while the update parameters come from the caller. Name and
        /// Description must both be non-null because each is trimmed.
        /// </summary>
        public Task<int> UpdateAsync(UserPrincipalities userPrincipalities, Dashboard dashboard)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.SaveDashboard(dashboard.Id, dashboard.Name.Trim(), dashboard.Description.Trim(), dashboard.OwnerId, userPrincipalities.GetUpdateParameters(), dashboard.Default);
            });
        }

        public Task DeleteAsync(int dashboardId)
        {
            return AsyncHelper.Async(() => { Context.DeleteDashboard(dashboardId); });
        }

        public Task<Dashboard> GetByNameAsync(UserPrincipalities userPrincipalities, string name)
        {
            return AsyncHelper.Async(() =>
            {
                var resultSet = Context.GetDashboardByName(name, userPrincipalities.GetUserId());
                return _mapper.Map<Dashboard>(resultSet);
            });
        }

        /// <summary>
        /// The Select is deferred, so each row becomes an (lDashboardID, sDashName) pair only when
        /// the caller enumerates the result.
        /// </summary>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllDashboardsAsync(bool includeHomeDashboards)
        {
            return AsyncHelper.Async(() => Context.sproc_Dashboard_ListGlobal(includeHomeDashboards).Select(x => new KeyValuePair<int, string>(x.lDashboardID, x.sDashName)));
        }

        /// <summary>
        /// Finds the dashboard that holds a given widget by joining dashboards to widgets on
        /// dashboard id and filtering on both database id and widget id. SingleOrDefault yields
        /// null when nothing matches, and the mapper then receives null. It throws
        /// InvalidOperationException if two widget rows share that database id and widget id.
        /// </summary>
        public Task<Dashboard> GetForDataWidgetAsync(int databaseId, int dataWidgetId)
        {
            return AsyncHelper.Async(() =>
            {
                var dashboards = Context.tblDashboards.Include(d => d.AspNetUsers);
                var widgets = Context.tblDashboardWidgets;
                var resultSet = dashboards.Join(widgets,
                         d => d.lDashboardID,
                        dw => dw.lDashboardId,
                        (d, dw) => new { d, dw })
                    .Where(h => h.dw.lDatabaseId == databaseId && h.dw.lDataWidgetId == dataWidgetId)
                    .Select(h => h.d)
                    .SingleOrDefault();
                return _mapper.Map<Dashboard>(resultSet);
            });
        }

        /// <summary>
        /// CanEditAsync and CanViewAsync differ only in the third argument: true here, false in
        /// CanViewAsync. The permission rule itself lives in CheckDashboardPermission.
        /// </summary>
        public Task<bool> CanEditAsync(UserPrincipalities userPrincipalities, int dashboardId)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.CheckDashboardPermission(userPrincipalities.GetUserId(), dashboardId, true);
            });
        }

        public Task<bool> CanViewAsync(UserPrincipalities userPrincipalities, int dashboardId)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.CheckDashboardPermission(userPrincipalities.GetUserId(), dashboardId, false);
            });
        }

        /// <summary>
        /// Unlike the other methods, this one accepts a null userPrincipalities and then sends a
        /// null user id to GetDashboard.
        /// </summary>
        public Task<Dashboard> GetAsync(UserPrincipalities userPrincipalities, int dashboardId)
        {
            return AsyncHelper.Async(() =>
            {
                Guid? userId = null;
                if (userPrincipalities != null)
                {
                    userId = userPrincipalities.GetUserId();
                }
                DashboardResult resultSet = Context.GetDashboard(dashboardId, userId);
                return _mapper.Map<Dashboard>(resultSet);
            });
        }

        /// <summary>
        /// Passes ownedOnly false, while the one-argument GetForUserAsync below passes true.
        /// </summary>
        public Task<IEnumerable<Dashboard>> GetAllForUserAsync(UserPrincipalities userPrincipalities)
        {
            return GetForUserAsync(userPrincipalities, false);
        }

        public Task<IEnumerable<Dashboard>> GetForUserAsync(UserPrincipalities userPrincipalities)
        {
            return GetForUserAsync(userPrincipalities, true);
        }

        public Task<IEnumerable<Dashboard>> GetForUserAsync(UserPrincipalities userPrincipalities, bool ownedOnly)
        {
            return AsyncHelper.Async(() =>
            {
                // The last argument is true only for the global administrator role (the role held
                // under the global database key), matched by comparing role names as strings.
                var resultSet = Context.GetDashboardsForUser(userPrincipalities.GetUserId(), ownedOnly, userPrincipalities.GetRole(UserPrincipalities.GlobalDatabaseId)?.RoleName == BOL.Domain.Enums.Security.Role.IXNEDEXGlobalAdministrator.ToString());
                // The whole result set is mapped at once into a sequence of Dashboard.
                return _mapper.Map<IEnumerable<Dashboard>>(resultSet);
            });
        }
    }
}
