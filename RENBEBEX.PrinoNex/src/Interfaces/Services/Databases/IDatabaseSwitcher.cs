/*
 * Switches to a database id for the given user principalities and returns nothing.
 */
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.PrinoNex.Interfaces.Services.Databases;

public interface IDatabaseSwitcher
{
    void SwitchTo(int databaseId, UserPrincipalities userPrincipalities);
}
