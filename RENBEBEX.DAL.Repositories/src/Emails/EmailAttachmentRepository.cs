namespace RENBEBEX.DAL.Repositories.Emails
{
    using AutoMapper;
    using RENBEBEX.BOL.Domain.Emails;
    using RENBEBEX.BOL.Interfaces.Repositories.Data.Emails;
    using System.Collections.Generic;
    using System.Dynamic;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>A data layer repository for attachments from emails</summary>
    public class EmailAttachmentRepository : BaseRepository, IEmailAttachmentRepository
    {
        /// <summary>The mapper object</summary>
        private readonly IMapper _mapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="EmailAttachmentRepository"/> class.
        /// </summary>
        /// <param name="lazyContext">The lazy context.</param>
        /// <param name="mapper">The mapper.</param>
        public EmailAttachmentRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper)
            : base(lazyContext)
        {
            // The mapper converts stored procedure result rows into domain attachments; its
            // profiles must cover the procedure's result type.
            this._mapper = mapper;
        }

        /// <summary>
        /// Returns a list of outgoing attachments for the specified email
        /// </summary>
        /// <param name="emailId">The email identifier.</param>
        /// <returns>A list of <see cref="EmailAttachment"/></returns>
        public Task<IEnumerable<EmailAttachment>> ForEmailAsync(int emailId)
        {
            // The stored procedure runs synchronously inside the helper; mapping happens in the
            // same delegate so the result is consumed before the task completes. An email with no
            // attachments yields an empty list, not null.
            return AsyncHelper.Async(() => { var result = this.Context.usp_Email_ListAttachment(emailId); return this._mapper.Map<IEnumerable<EmailAttachment>>(result); });
        }
    }
}
