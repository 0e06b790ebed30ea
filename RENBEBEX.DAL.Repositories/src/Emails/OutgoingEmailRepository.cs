/*
 * Reads and stores outgoing emails and finds the placeholders a template may use, turning database
 * results into domain objects with the injected AutoMapper mapper. The read and create methods run
 * synchronous context procedures inside AsyncHelper.Async. The placeholder lookup is an
 * asynchronous LINQ query.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Emails;
using RENBEBEX.DAL.Entities.Emails;
using RENBEBEX.DAL.Results.Emails;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Emails
{
    public class OutgoingEmailRepository : BaseRepository, IOutgoingEmailRepository
    {
        private readonly IMapper _mapper;
        public OutgoingEmailRepository(Lazy<DataDBContext> lazyContext,
             IMapper mapper) : base(lazyContext
            )
        {
            _mapper = mapper;
        }

        public Task<IEnumerable<OutgoingEmail>> GetAsync(DateTime startDate, DateTime endDate)
        {
            return AsyncHelper.Async(() =>
            {
                // The date range is the only filter the caller supplies; the other arguments are
                // fixed.
                var results = Context.usp_Email_FilteredEmailList(0, byte.MaxValue, 0, 0, startDate, endDate);
                return _mapper.Map<IEnumerable<OutgoingEmail>>(results);
            });
        }

        public Task<OutgoingEmail> GetAsync(int id)
        {
            return AsyncHelper.Async(() =>
            {
                // Only the first row of the load result is mapped; any further rows are ignored.
                var result = Context.usp_Email_Load(id).FirstOrDefault();
                return _mapper.Map<OutgoingEmail>(result);
            });
        }

        public Task<int> CreateAsync(OutgoingEmail email, ObjectType objectType, int objectId, bool isHtml, int? emailAlertId)
        {
            return AsyncHelper.Async(() =>
            {
                // The object type enum is passed as its integer value, and the int from SaveEmail
                // goes back to the caller unchanged.
                return Context.SaveEmail(email.Id, email.Subject, email.Body, email.CreatedOn, (int)objectType, objectId, isHtml, emailAlertId);
            });
        }

        public async Task<IEnumerable<EmailPlaceholder>> GetEmailPlaceholdersAsync(ObjectType objectType, DefaultEmailTemplate? defaultText)
        {
            // Tokens are joined to their placeholder rows and filtered by object type. When
            // defaultText is null, only tokens without a DefaultTextId match; otherwise only
            // tokens tied to that template match. A placeholder linked by several matching tokens
            // appears once per token.
            var query = Context.EmailTokens
                .Join(Context.TlkpEmailPlaceholder, x => x.EmailPlaceholderId, y => y.Id, (x, y) => new { Token = x, Placeholder = y })
                .Where(x => x.Token.ObjectType == (int)objectType &&
                    (defaultText == null && x.Token.DefaultTextId == null || x.Token.DefaultTextId == (int?)defaultText))
                .Select(x => x.Placeholder);

            return await query.OrderBy(x => x.Key).ToListAsync().ConfigureAwait(false);
        }
    }
}
