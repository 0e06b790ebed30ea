/*
 * Reads and saves incoming emails. Each method wraps one GatewayContext call in AsyncHelper.Async
 * and maps rows to domain types through AutoMapper. GetAllAsync is the exception: it folds several
 * rows per email into one report.
 */
using AsyncHelper = RENBEBEX.DAL.AsyncHelper;
using AutoMapper;
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.BOL.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories.Emails
{
    [RegisterInService]
    public class IncomingEmailRepository : BaseRepository, IIncomingEmailRepository
    {
        private readonly IMapper _mapper;

        public IncomingEmailRepository(Lazy<GatewayContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// The received date may be null and is passed to GetIncomingEmailByExternalId as is.
        /// </summary>
        public Task<IncomingEmail> GetByExternalIdAsync(string externalId, DateTime? receivedDate)
        {
            return AsyncHelper.Async(() =>
            {
                var resultSet = Context.GetIncomingEmailByExternalId(externalId, receivedDate);
                return _mapper.Map<IncomingEmail>(resultSet);
            });
        }

        public Task<IncomingEmail> GetNextUnprocessedAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var resultSet = Context.GetNextUnprocessedIncomingEmail();
                return _mapper.Map<IncomingEmail>(resultSet);
            });
        }

        /// <summary>
        /// GetIncomingEmails returns one row per email and attachment pair. Rows are grouped by
        /// email id, the first row of each group is mapped to the report, and rows with a non-null
        /// embedded file id become attachments. For example, rows (7, file 3), (7, file 4) and (8,
        /// null) give email 7 with two attachments and email 8 with none. Reports keep the order in
        /// which each id first appears, and the mapper must leave Attachments as a non-null list.
        /// </summary>
        public Task<IEnumerable<IncomingEmailReport>> GetAllAsync(DateTime fromDate, DateTime toDate)
        {
            return AsyncHelper.Async(() =>
            {
                var resultSet = Context.GetIncomingEmails(fromDate, toDate);

                var mapped = new List<IncomingEmailReport>();
                foreach (var rule in resultSet.GroupBy(x => x.lIncomingEmailID))
                {
                    var e = _mapper.Map<IncomingEmailReport>(rule.First());
                    e.Attachments.AddRange(rule.Where(x => x.lEmbeddedFileID != null).Select(x => new KeyValuePair<int, string>(x.lEmbeddedFileID.GetValueOrDefault(), x.sFileName)));
                    mapped.Add(e);
                }
                // The cast makes the lambda's return type IEnumerable so the method can return
                // Task<IEnumerable<IncomingEmailReport>>.
                return (IEnumerable<IncomingEmailReport>)mapped;
            });
        }

        public Task<int> SaveAsync(IncomingEmail incomingEmail)
        {
            return AsyncHelper.Async(() =>
            {
                // Every field is sent, HasBeenProcessed included, and the int from
                // SaveIncomingEmail is returned.
                return Context.SaveIncomingEmail(incomingEmail.Id, incomingEmail.UniqueId, incomingEmail.Sender, incomingEmail.Subject, incomingEmail.Body, incomingEmail.Date, incomingEmail.IsHtml, incomingEmail.IsBounceBack, incomingEmail.HasBeenProcessed);
            });
        }

        public Task<IncomingEmail> GetAsync(int incomingEmailId)
        {
            return AsyncHelper.Async(() =>
            {
                var resultSet = Context.GetIncomingEmail(incomingEmailId);
                return _mapper.Map<IncomingEmail>(resultSet);
            });
        }
    }
}
