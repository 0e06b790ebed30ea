/*
 * Asynchronously updates the superuser account for the given principalities, and synchronously
 * formats a password string.
 */
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.Security;

public interface ISuperuserAccountManagement
{
    Task UpdateSuperuserAccountWithTodaysPasswordAsync(UserPrincipalities userPrincipalities);
    string FormatPassword(string password);
}
