namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Emails
{
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using RENBEBEX.BOL.Domain.Emails;

    /// <summary>
    /// Returns the attachments for one outgoing email, by the email's int id.
    /// </summary>
    public interface IOutgoingEmailAttachmentRepository
    {
        Task<IEnumerable<OutgoingEmailAttachment>> ForEmailAsync(int emailId);
    }
}
