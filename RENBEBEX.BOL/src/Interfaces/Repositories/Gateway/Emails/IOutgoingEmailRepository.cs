/*
 * Declares saving an outgoing e-mail, returning an int to the caller.
 */
using RENBEBEX.BOL.Domain.Emails;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails
{
    public interface IOutgoingEmailRepository
    {
        Task<int> SaveAsync(OutgoingEmail email);
    }
}
