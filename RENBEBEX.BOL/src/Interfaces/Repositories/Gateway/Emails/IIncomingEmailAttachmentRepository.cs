/*
 * Declares saving and listing the files attached to one incoming e-mail, keyed by its int id.
 */
using RENBEBEX.BOL.Domain.Files;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails
{
    public interface IIncomingEmailAttachmentRepository
    {
        Task<int> SaveAsync(int incomingEmailId, EmailAttachedFile file);
        Task<IEnumerable<EmailAttachedFile>?> GetAllAsync(int incomingEmailId);
    }
}
