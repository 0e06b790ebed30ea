namespace RENBEBEX.DAL.Repositories.Emails
{
    using AutoMapper;
    using RENBEBEX.BOL.Domain.Emails;
    using RENBEBEX.BOL.Interfaces.Repositories.Data.Emails;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    /// <summary>
    /// A repository implementation for <see cref="IEmailRecipientRepository"/>
    /// </summary>
    public class EmailRecipientRepository : BaseRepository, IEmailRecipientRepository
    {
        /// <summary>The mapper object</summary>
        private readonly IMapper _mapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="EmailRecipientRepository"/> class.
        /// </summary>
        /// <param name="lazyContext">The lazy context.</param>
        /// <param name="mapper">The mapper.</param>
        public EmailRecipientRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper)
            : base(lazyContext)
        {
            // Used to turn stored procedure rows into recipient domain objects.
            this._mapper = mapper;
        }

        /// <summary>
        /// Lists the recipient for the specified email
        /// </summary>
        /// <param name="emailId">The email identifier.</param>
        /// <returns>All of the recipients for the email</returns>
        public Task<IEnumerable<EmailRecipient>> ForEmailAsync(int emailId)
        {
            // The procedure call and mapping share one delegate, so the result is fully read
            // inside the task.
            return AsyncHelper.Async(() => { var result = this.Context.usp_Email_ListRecipients(emailId); return this._mapper.Map<IEnumerable<EmailRecipient>>(result); });
        }

        /// <summary>
        /// Return the recipient with the specified identifier
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>A task containing the recipient if found or <c>null</c> if not found</returns>
        public Task<EmailRecipient> GetAsync(int id)
        {
            // The record is passed straight to the mapper, so a missing recipient depends on how
            // the mapper handles a null source, which gives null by default.
            return AsyncHelper.Async(() => { var record = this.Context.usp_EmailRecipient_Load(id); return this._mapper.Map<EmailRecipient>(record); });
        }

        /// <summary>
        /// Save the recipient
        /// </summary>
        /// <param name="emailRecipient">The email recipient.</param>
        /// <returns>
        /// A task with the identifier of the saved recipient
        /// </returns>
        public Task<int> SaveAsync(EmailRecipient emailRecipient)
        {
            // The procedure's return value is passed back as the saved recipient's identifier.
            // Arguments are positional and must stay in the procedure's parameter order; a change
            // to either side breaks saving.
            return AsyncHelper.Async(() => { var result = this.Context.usp_EmailRecipient_Save(emailRecipient.Id, emailRecipient.EmailId, emailRecipient.ContactId, emailRecipient.Attempts, emailRecipient.Status, emailRecipient.LastAttempt, emailRecipient.CCAllEmails, emailRecipient.Message, emailRecipient.IsSMS); return result; });
        }
    }
}
