namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Emails
{
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using RENBEBEX.BOL.Domain.Emails;

    /// <summary>
    /// Reads recipients singly or per email; SaveAsync returns an int.
    /// </summary>
    public interface IOutgoingEmailRecipientRepository
    {
        Task<OutgoingEmailRecipient> GetAsync(int id);

        Task<IEnumerable<OutgoingEmailRecipient>> ForEmailAsync(int emailId);

        Task<int> SaveAsync(OutgoingEmailRecipient emailRecipient);
    }
}
