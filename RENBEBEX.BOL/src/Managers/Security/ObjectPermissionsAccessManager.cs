/*
 * Answers per-object permission questions by handing them to repositories. Generic objects go to
 * IObjectAccessRepository, and gateway objects are checked only for dashboards, through
 * IDashboardRepository.
 */
using System;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;

namespace RENBEBEX.BOL.Managers.Security;

public class ObjectPermissionsAccessManager : IObjectPermissionsAccessManager
{
    private readonly IObjectAccessRepository _objectAccessRepository;
    private readonly IDashboardRepository _dashboardRepository;

    public ObjectPermissionsAccessManager(
        IObjectAccessRepository objectAccessRepository,
        IDashboardRepository dashboardRepository)
    {
        _objectAccessRepository = objectAccessRepository;
        _dashboardRepository = dashboardRepository;
    }

    public async Task<bool> CheckUserHasObjectPermissionAsync(ObjectType type, int objectId, UserPrincipalities userPrincipalities)
    {
        return await _objectAccessRepository.CheckPermissionAsync(userPrincipalities, type, objectId).ConfigureAwait(false);
    }

    /// <summary>
    /// Only GatewayObjectType.Dashboard is handled, and every other gateway type returns false.
    /// PermissionType.Edit asks CanEditAsync; any other mode, not just View, falls through to
    /// CanViewAsync.
    /// </summary>
    public async Task<bool> CheckUserHasObjectPermissionAsync(GatewayObjectType type, int objectId, UserPrincipalities userPrincipalities, PermissionType mode)
    {
        var hasAccess = false;
        if (type == GatewayObjectType.Dashboard)
        {
            if (mode == PermissionType.Edit)
            {
                hasAccess = await _dashboardRepository.CanEditAsync(userPrincipalities, objectId).ConfigureAwait(false);
            }
            else
            {
                hasAccess = await _dashboardRepository.CanViewAsync(userPrincipalities, objectId).ConfigureAwait(false);
            }
        }
        return hasAccess;
    }
}
