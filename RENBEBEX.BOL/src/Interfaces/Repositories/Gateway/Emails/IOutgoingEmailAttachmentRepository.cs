/*
 * Declares listing the attachments of one outgoing e-mail by its int id.
 */
using RENBEBEX.BOL.Domain.Emails;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails
{
    public interface IOutgoingEmailAttachmentRepository
    {
        Task<IEnumerable<OutgoingEmailAttachment>?> GetForAsync(int emailId);
    }
}
