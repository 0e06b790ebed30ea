/*
 * Reads and updates a user's HomePage setting. The read returns a nullable HomePage, and the
 * update returns a HomePage value.
 */
using RENBEBEX.BOL.Enums;
using System;
using RENBEBEX.BOL.Domain.Enums.Options;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway
{
	public interface IUserProfileRepository
	{
		HomePage UpdateHomePage(Guid webUserID, HomePage homepage);

		HomePage? GetHomePage(Guid webUserID);
	}
}
