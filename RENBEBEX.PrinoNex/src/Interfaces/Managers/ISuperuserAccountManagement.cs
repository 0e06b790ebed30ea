/*
 * Declares an argumentless asynchronous superuser account operation and a password formatting
 * step.
 */
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Interfaces.Managers
{
	public interface ISuperuserAccountManagement
	{
		Task CreateOrUpdateSuperuserAccountWithTodaysPasswordAsync();
		string FormatPassword(string password);
	}
}
