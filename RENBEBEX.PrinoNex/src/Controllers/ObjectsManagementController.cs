/*
 * Serves the object management landing page. It is open only to holders of the ObjectAccessManager
 * role who also have at least one of the object management or document object transfer features.
 * Index reads the current principal, checks whether the current database has a manager and which
 * of the two features the user holds, and passes these three flags to the view through ViewBag.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Role = RENBEBEX.BOL.Domain.Enums.Security.Role;

namespace RENBEBEX.PrinoNex.Controllers
{
    [Route("ObjectsManagement")]
    [RENBEBEX.PrinoNex.Controllers.Attributes.RoleAuthorize(Role.ObjectAccessManager)]
    [RENBEBEX.PrinoNex.Controllers.Attributes.FeatureAuthorize(FeatureCode.ObjectManagementAccess, FeatureCode.DocumentObjectTransferSettings, Condition = BooleanCondition.Any)]
    [RENBEBEX.PrinoNex.Controllers.Attributes.IgnoreSelectionValidation]
    public class ObjectsManagementController : BaseController
    {
        private readonly ISettings _settings;
        private readonly IRoleChecker _roleChecker;
        private readonly IUserFeatureAccessManager _userFeatureAccessManager;

        public ObjectsManagementController(
            ISettings settings,
            IRoleChecker roleChecker,
            IUserFeatureAccessManager userFeatureAccessManager)
        {
            _settings = settings;
            _roleChecker = roleChecker;
            _userFeatureAccessManager = userFeatureAccessManager;
        }

        [HttpGet]
        [Route("")]
        [Route($"{nameof(Index)}")]
        [RENBEBEX.PrinoNex.Controllers.Attributes.RoleAuthorize(Role.ObjectAccessManager)]
        public async Task<ActionResult> Index()
        {
            UserPrincipalities userPrincipalities = UserPrincipalityFactory.GetPrincipalities();
            
            // HasManager is checked against the current database ID from settings, so its result
            // depends on the database the session is using.
            ViewBag.HasManager = _roleChecker.HasManager(userPrincipalities, _settings.CurrentDatabaseID);
            UserFeatureAccess userFeatures = await _userFeatureAccessManager.GetUserFeatureAccessAsync(userPrincipalities.GetUserId()).ConfigureAwait(false);
            // The class-level feature check accepts either feature, so each one is tested
            // separately here and the view can tell which the user holds. Both tests pass in the
            // principal's FromPassthrough result.
            ViewBag.HasDocumentManagement = userFeatures.HasAccessTo(FeatureCode.DocumentObjectTransferSettings, userPrincipalities.FromPassthrough());
            ViewBag.HasObjectManagement = userFeatures.HasAccessTo(FeatureCode.ObjectManagementAccess, userPrincipalities.FromPassthrough());

            return View();
        }
    }
}
