/*
 * Tracks incoming emails that failed processing, keyed by their external id: SaveAsync records
 * one, and PreviouslyErroredAsync checks whether one was recorded before.
 */
using AutoMapper;
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.DAL.Gateway.Entities.Emails;
using RENBEBEX.DAL.Gateway.Results.Emails;
using System;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories.Emails
{
    [RegisterInService]
    public class IncomingEmailErrorRepository : BaseRepository, IIncomingEmailErrorRepository
    {
        public IncomingEmailErrorRepository(Lazy<GatewayContext> lazyContext)
           : base(lazyContext) { }

        public Task<int> SaveAsync(string externalId)
        {
            return AsyncHelper.Async(() => {
                // The int returned is whatever AddIncomingEmailError yields, passed through
                // unchanged.
                return Context.AddIncomingEmailError(externalId);
            });
        }

        public Task<bool> PreviouslyErroredAsync(string externalId)
        {
            return AsyncHelper.Async(() =>
            {
                // Any non-null result counts as a previous error; the content of the result is not
                // inspected.
                return Context.IncomingEmailErrorExists(externalId) != null;
            });
        }


    }
}
