/*
 * Gives super users a role list page and a details page for one role; Details loads the role by
 * its Guid through the role manager and hands it straight to the view.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers;

[Route("admin/roles")]
[RoleAuthorize(Role.SuperUser)]
[IgnoreSelectionValidation]
[IgnoreDatabaseValidation]
public class RoleController : BaseController
{
    private readonly IRoleManager _roleManager;

    public RoleController(IRoleManager roleManager)
    {
        _roleManager = roleManager;
    }

    [HttpGet("")]
    public ActionResult Index()
    {
        return View();
    }

    [HttpGet]
    [Route("{roleId:Guid}")]
    public async Task<ActionResult> Details(Guid roleId)
    {
        var role = await _roleManager.GetAsync(roleId).ConfigureAwait(false);
        return View(role);
    }
}
