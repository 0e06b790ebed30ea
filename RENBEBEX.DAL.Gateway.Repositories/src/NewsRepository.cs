/*
 * Records and reads the date up to which a user has seen news, through two stored procedures.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories
{
    public class NewsRepository : BaseRepository, INewsRepository
    {
        public NewsRepository(Lazy<GatewayContext> context) : base(context)
        {
        }

        public Task UpdateLastViewedDateAsync(Guid userId, DateTime newDate)
        {
            return AsyncHelper.Async(() => Context.usp_UserSettings_UpdateLatestNewsUpdateDate(userId, newDate));
        }

        public Task<DateTime> LastViewedDateAsync(Guid userId)
        {
            return AsyncHelper.Async(() =>
            {
                // First throws when the procedure returns no row, and Value throws when the stored
                // date is null.
                var date = Context.usp_UserSettings_GetLatestNewsUpdateDate(userId).First().dtNewsDateCaughtUpTo.Value;
                return date;
            });
        }
    }
}
