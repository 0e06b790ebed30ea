/*
 * Decides whether the given principalities may create selections in a database.
 */
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.PrinoNex.Interfaces.Services.Selections;

public interface ISelectionCreationSettingsService
{
    bool CanCreateSelections(UserPrincipalities userPrincipalities, int databaseId);
}
