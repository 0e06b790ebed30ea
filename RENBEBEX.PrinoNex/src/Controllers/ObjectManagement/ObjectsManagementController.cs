/*
 * Renders the objects management index page and passes flags telling the view which related tools
 * the current user may reach. The action reads the caller's principalities from the shared factory
 * and asks the role checker whether they include a manager for the current database. It then loads
 * the user's feature access once and tests it for document and for object management, each test
 * also given whether the session came through passthrough.
 */
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Managers.Locales;
using RENBEBEX.PrinoNex.Models.ViewModels;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using IRoleChecker = RENBEBEX.BOL.Interfaces.Services.Security.IRoleChecker;

namespace RENBEBEX.PrinoNex.Controllers.ObjectManagement;

[RoleAuthorize(BOL.Domain.Enums.Security.Role.Administrator)]
[FeatureAuthorize(new[] { BOL.Domain.Enums.Security.FeatureCode.ObjectManagement, BOL.Domain.Enums.Security.FeatureCode.DocumentManagement }, Condition = BOL.Domain.Enums.Security.BooleanCondition.And)]
[Route("ObjectsManagement")]
public class ObjectsManagementController : BaseController
{
    private readonly ISettings _settings;
    private readonly IRoleChecker _roleChecker;
    private readonly IUserFeatureAccessManager _userFeatureAccessManager;

    public ObjectsManagementController(ISettings settings, IRoleChecker roleChecker, IUserFeatureAccessManager userFeatureAccessManager)
    {
        _settings = settings;
        _roleChecker = roleChecker;
        _userFeatureAccessManager = userFeatureAccessManager;
    }

    [HttpGet]
    [Route("")]
    [Route("Index")]
    [RoleAuthorize(BOL.Domain.Enums.Security.Role.Administrator)]
    public async Task<ActionResult> IndexAsync()
    {
        var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();

        ViewBag.HasManager = _roleChecker.HasManager(userPrincipalities, _settings.CurrentDatabaseID);

        // One access lookup serves both flags below.
        var userObjectAccess = await _userFeatureAccessManager.GetUserFeatureAccessAsync(userPrincipalities.GetUserId()).ConfigureAwait(false);
        // The passthrough state goes into each check alongside the feature code.
        ViewBag.HasDocumentManagement = userObjectAccess.HasAccessTo(BOL.Domain.Enums.Security.FeatureCode.DocumentManagement, userPrincipalities.FromPassthrough());
        ViewBag.HasObjectManagement = userObjectAccess.HasAccessTo(BOL.Domain.Enums.Security.FeatureCode.ObjectManagement, userPrincipalities.FromPassthrough());

        return View();
    }
}
