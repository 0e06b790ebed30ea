/*
 * Decides whether a user may create selections in a database: managers always can, and standard
 * users can only when the app setting allowing non-admins is on.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.PrinoNex.Interfaces.Services.Selections;

using RENBEBEX.BOL.Domain.Users;
using IRoleChecker = RENBEBEX.BOL.Interfaces.Services.Security.IRoleChecker;

namespace RENBEBEX.PrinoNex.Services.Selections;

public class SelectionCreationSettingsService : ISelectionCreationSettingsService
{
    private readonly IAppSettings _appSettings;
    private readonly IRoleChecker _roleChecker;

    public SelectionCreationSettingsService(IAppSettings appSettings, IRoleChecker roleChecker)
    {
        this._appSettings = appSettings;
        this._roleChecker = roleChecker;
    }

    public bool CanCreateSelections(UserPrincipalities userPrincipalities, int databaseId)
    {
        bool allowNonAdminsCanCreateSelections = this._appSettings.AllowNonAdminsToCreateSelections;
        // HasStandardUser is checked only when the setting is on, because the || and && operators
        // skip the calls they do not need.
        return this._roleChecker.HasManager(userPrincipalities, databaseId)
                || (allowNonAdminsCanCreateSelections && this._roleChecker.HasStandardUser(userPrincipalities, databaseId));
    }
}
