/*
 * Answers role checks against a UserPrincipalities value. HasAdmin takes no database, while the
 * other four checks are scoped to one database ID, so a user's role can differ per database.
 */
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces
{
	public interface IRoleManager
	{
		bool HasAdmin(UserPrincipalities userPrincipalities);
		bool HasManager(UserPrincipalities userPrincipalities, int dbId);
		bool HasSupervisor(UserPrincipalities userPrincipalities, int dbId);
		bool HasStandardUser(UserPrincipalities userPrincipalities, int dbId);
		bool IsReadOnly(UserPrincipalities userPrincipalities, int dbId);
	}
}
