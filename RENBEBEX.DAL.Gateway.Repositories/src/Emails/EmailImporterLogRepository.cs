/*
 * Reads and writes the email importer's processing log. GetLogAsync turns the flat log rows for a
 * date range and search text into one entry per processor log id, with its attachments. GetAsync
 * and GetRunErrorsAsync map context results directly, AddAsync records one log message, and
 * GetLastRunDateAsync reports when the processor last ran. Every method runs its context call
 * inside AsyncHelper.Async.
 */
using AutoMapper;
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.DAL.Gateway.Results.Emails;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static RENBEBEX.BOL.Extensions.CollectionAddRangeExtension;

namespace RENBEBEX.DAL.Gateway.Repositories.Emails
{
    [RegisterInService]
    public class EmailImporterLogRepository : BaseRepository, IEmailImporterLogRepository
    {
        private readonly IMapper _mapper;

        public EmailImporterLogRepository(Lazy<GatewayContext> lazyContext,
                                   IMapper mapper)
            : base(lazyContext)
        {
            _mapper = mapper;
        }
        public Task<IEnumerable<EmailImporterEmailLog>> GetLogAsync(DateTime fromDate, DateTime toDate, string search)
        {
            return AsyncHelper.Async<IEnumerable<EmailImporterEmailLog>>(() =>
            {
                var emails = Context.GetEmailImporterLogByDateRange(fromDate, toDate, search);
                
                var results = new List<EmailImporterEmailLog>();
                // The context returns one row per log entry and attached file, so rows are grouped
                // by lEmailProcessorLogId, and the first row of each group supplies the shared
                // email fields. Example: three rows with log id 7, two of them carrying file ids,
                // produce one entry with two attachments.
                foreach (var emailGroup in emails.GroupBy(x => x.lEmailProcessorLogId))
                {
                    var email = _mapper.Map<EmailImporterEmailLog>(emailGroup.First());
                    // Rows without an embedded file id add nothing, and a missing file name
                    // becomes an empty string in the attachment pair.
                    email.Attachments.AddRange(emailGroup
                        .Where(x => x.lEmbeddedFileId.HasValue)
                        .Select(x => new KeyValuePair<int, string>(x.lEmbeddedFileId.GetValueOrDefault(), x.sFileName ?? string.Empty)));

                    results.Add(email);
                }
                return results;
            });
        }
    

        public Task AddAsync(EmailImporterLog message)
        {
            return AsyncHelper.Async(() =>
            {
                // MessageType is passed as its int value; the other fields go through unchanged.
                Context.AddIncomingEmailLog(
                    (int)message.MessageType, 
                    message.IncomingEmailId, 
                    message.RuleId, 
                    message.AttachmentId,
                    message.ErrorNumber,
                    message.Description);
            });
        }

        public Task<IEnumerable<EmailImporterEmailLog>> GetAsync(int incomingEmailId)
        {
            return AsyncHelper.Async(() =>
            {
                var emails = Context.GetEmailImporterLogsByEmail(incomingEmailId);   
                return _mapper.Map<IEnumerable<EmailImporterEmailLog>>(emails);
            });
        }
        public Task<DateTime?> GetLastRunDateAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var ret = Context.GetEmailProcessorLastRanDateTime();
                // Returns null both when the context yields no result and when the stored last-run
                // value is null.
                return ret?.EmailProcessorLastRan;
            });
        }

        public Task<IEnumerable<EmailImporterEmailLog>> GetRunErrorsAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetEmailImporterLogRunErrors();
                return _mapper.Map<IEnumerable<EmailImporterEmailLog>>(result);
            });
        }

    }
}
