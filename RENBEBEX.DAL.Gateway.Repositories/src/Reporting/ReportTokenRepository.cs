/*
 * Wraps three context calls for the report token hash, each run through AsyncHelper.Async: loading
 * the active hash, saving a new hash for a user, and deleting the active hash for a user. Only the
 * load goes through AutoMapper, which turns the context result into a ReportToken. The hash is
 * produced by the caller; this class only passes it to the context.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Reporting;
using System;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories.Reporting
{
    public class ReportTokenRepository : BaseRepository, IReportTokenRepository
    {
        /// <summary>
        /// Used only by GetActiveAsync to turn the context's result into the domain ReportToken.
        /// </summary>
        private readonly IMapper _mapper;

        public ReportTokenRepository(Lazy<GatewayContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<ReportToken?> GetActiveAsync()
        {
            return RENBEBEX.DAL.AsyncHelper.Async(() =>
            {
                var result = Context.LoadActiveReportTokenHash();

                return _mapper.Map<ReportToken>(result);
            });
        }

        public Task SaveAsync(string tokenHash, string userName)
        {
            return RENBEBEX.DAL.AsyncHelper.Async(() =>
            {
                // The user name is passed with the hash to the context, and DeleteActiveAsync also
                // takes a user name.
                Context.SaveReportTokenHash(tokenHash, userName);
            });
        }

        public Task DeleteActiveAsync(string userName)
        {
            return RENBEBEX.DAL.AsyncHelper.Async(() =>
            {
                Context.DeleteActiveReportTokenHash(userName);
            });
        }
    }
}
