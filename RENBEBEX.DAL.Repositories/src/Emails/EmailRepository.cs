namespace RENBEBEX.DAL.Repositories.Emails
{
    using AutoMapper;
    using RENBEBEX.BOL;
    using RENBEBEX.BOL.Domain.Emails;
    using RENBEBEX.BOL.Domain.Enums.Objects;
    using RENBEBEX.BOL.Enums;
    using RENBEBEX.BOL.Interfaces.Repositories.Data.Emails;
    using RENBEBEX.DAL.Entities.Emails;
    using RENBEBEX.DAL.Entities;
    using RENBEBEX.DAL.SprocResults;
    using Microsoft.EntityFrameworkCore;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using RENBEBEX.BOL.Domain.Enums.Emails;

    /// <summary>
    /// Provides methods for managing email data.
    /// </summary>
    public class EmailRepository : BaseRepository, IEmailRepository
    {
        /// <summary>The mapper object</summary>
        private readonly IMapper _mapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="EmailRepository" /> class.
        /// </summary>
        /// <param name="lazyContext">The lazy context.</param>
        /// <param name="mapper">The mapper.</param>
        public EmailRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper)
            : base(lazyContext)
        {
            // Maps procedure results to outgoing email and email domain objects.
            this._mapper = mapper;
        }

        /// <summary>
        /// Gets outgoing emails for the specified date range without any recipients, attachments or actual email content.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <returns>The list of outgoing emails for the date range without the recipients, attachments or email content</returns>
        public Task<IEnumerable<OutgoingEmail>> GetAsync(DateTime startDate, DateTime endDate)
        {
            // Only the date range varies; the other filter arguments are fixed, so every caller
            // gets the same filter apart from the dates.
            return AsyncHelper.Async(() => { var result = this.Context.usp_Email_FilteredEmailList(0, 0xff, 0, 0, startDate, endDate); return this._mapper.Map<IEnumerable<OutgoingEmail>>(result); });
        }

        /// <summary>
        /// Gets the email with the specified identifier including the body
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>The email if found otherwise <c>null</c></returns>
        public Task<Email> GetAsync(int id)
        {
            // FirstOrDefault keeps only the first row, so an unknown identifier yields null and
            // any extra rows are ignored.
            return AsyncHelper.Async(() => { var result = this.Context.usp_Email_Load(id).FirstOrDefault(); return this._mapper.Map<Email>(result); });
        }

        /// <summary>
        /// Creates an email
        /// </summary>
        /// <param name="email">The email.</param>
        /// <param name="objectType">The type of object that triggered this email.</param>
        /// <param name="objectId">The object identifier of that object.</param>
        /// <param name="isHtml">if set to <c>true</c> [is HTML].</param>
        /// <param name="emailAlertId">The email alert identifier.</param>
        /// <returns>
        /// A task with the identifier of the created email
        /// </returns>
        public Task<int> CreateAsync(Email email, ObjectType objectType, int objectId, bool isHtml, int? emailAlertId)
        {
            // The object type enum is cast to its integer value, so enum values must match the
            // values stored for object types.
            return AsyncHelper.Async(() => { return this.Context.SaveEmail(email.Id, email.Subject, email.Body, email.CreatedOn, (int)objectType, objectId, isHtml, emailAlertId); });
        }

        /// <summary>
        /// Gets email placeholders and details about them with an optional default template filter
        /// </summary>
        /// <param name="objectType">Type of object to get placeholders for.</param>
        /// <param name="defaultText">The default text to filter by.</param>
        /// <returns>
        /// All email placeholders, with the default template specified
        /// </returns>
        public async Task<IEnumerable<EmailPlaceholder>> GetEmailPlaceholdersAsync(ObjectType objectType, DefaultEmailTemplate? defaultText)
        {
            // Tokens are joined to placeholders to filter by object type and default template,
            // returning only the placeholder details. With no default template given, only tokens
            // without a template match; with one given, only tokens for that template match.
            var results = await this.Context
                .EmailTokens
                .Join(
                    this.Context.TlkpEmailPlaceholder,
                    x => x.EmailPlaceholderId,
                    y => y.Id,
                    (x, y) => new { Token = x, Placeholder = y })
                .Where(x => x.Token.ObjectType == (int)objectType && ((!defaultText.HasValue && x.Token.DefaultTextId == null) || x.Token.DefaultTextId == (int?)defaultText))
                .Select(x => x.Placeholder)
                .OrderBy(x => x.Key)
                .ToListAsync()
                .ConfigureAwait(false);
            // Placeholders come back sorted by key; an empty list means none are set up for the
            // object type and template.
            return results;
        }
    }
}
