/*
 * Serves administrator-only pages under admin/roles: an index view, and a details view for one
 * role loaded by GUID through the injected role manager.
 */
using System;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Managers;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace RENBEBEX.PrinoNex.Controllers.Roles;

[Route("admin/roles")]
[RoleAuthorize(BOL.Domain.Enums.Security.Role.Administrator)]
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
    public async Task<ActionResult> DetailsAsync(Guid roleId)
    {
        var role = await _roleManager.GetAsync(roleId).ConfigureAwait(false);
        
        // A well-formed GUID that matches no role returns 400 Bad Request rather than 404. A
        // segment that is not a GUID fails the route constraint and never reaches this action.
        if (role is null)
        {
            return this.BadRequest();
        }

        return View(role);
    }
}
