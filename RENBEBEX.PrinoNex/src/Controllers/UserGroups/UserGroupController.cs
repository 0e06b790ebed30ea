/*
 * Serves administrator-only user group pages under Admin/UserGroup: a list of all groups, and a
 * details view for one group. The details model comes from a private helper that treats id 0 as a
 * new, empty group instead of looking it up, so one view serves both blank and existing groups.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Managers;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.UserGroups;

[Route("Admin")]
[RoleAuthorize(BOL.Domain.Enums.Security.Role.Administrator)]
[IgnoreDatabaseValidation]
[IgnoreSelectionValidation]
public class UserGroupController : BaseController
{
    private IUserGroupManager _userGroupManager;

    public UserGroupController(IUserGroupManager userGroupManager)
    {
        _userGroupManager = userGroupManager;
    }

    #region Private Methods

    private async Task<BOL.Domain.UserGroups.UserGroup> GetUserGroupModelAsync(int id)
    {
        // For id 0 the helper builds a blank UserGroup without calling the manager, so Details/0
        // renders an empty model.
        if (id == 0)
        {
            return new BOL.Domain.UserGroups.UserGroup();
        }

        var userGroup = await _userGroupManager.GetAsync(id).ConfigureAwait(false);
        return userGroup;
    }

    #endregion
    
    [Route("UserGroup")]
    [HttpGet]
    public async Task<IActionResult> IndexAsync()
    {
        var groups = await _userGroupManager.GetAllAsync().ConfigureAwait(false);
        return View(groups);
    }

    [Route("UserGroup/Details/{id:int}")]
    [ResponseCache(Location = ResponseCacheLocation.None, NoStore = true)]
    public async Task<IActionResult> DetailsAsync(int id)
    {
        var model = await GetUserGroupModelAsync(id).ConfigureAwait(false);
            
        return View(model);
    }
}
