/*
 * Declares getting, updating and deleting the email account options. Update and delete take the
 * caller's UserPrincipalities, and delete takes nothing else.
 */
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Options
{
	public interface IEmailAccountOptionsManager
	{
		Task DeleteAsync(UserPrincipalities userPrincipalities);

		Task<EmailAccountOptions> GetAsync();

		Task UpdateAsync(EmailAccountOptions options, UserPrincipalities userPrincipalities);
	}
}
