/*
 * Serves the user-defined-fields page for one object type, restricted to supervisors with the
 * object management feature. The route id is both the numeric ObjectType value and the source of
 * the object name and back-link shown in the view model, alongside the current database id and the
 * passthrough flag.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.ViewModels.UserDefinedFields;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.UserDefinedFields
{
    [Route("userdefinedfields")]
    [RoleAuthorize(Role.Supervisor)]
    [FeatureAuthorize(FeatureCode.ObjectManagement)]
    public class UserDefinedFieldController : BaseController
    {
        /// <summary>
        /// Supplies CurrentDatabaseID; GetValueOrDefault turns "no database selected" into 0 in the
        /// view model.
        /// </summary>
        private readonly ISettings _settings;

        public UserDefinedFieldController(ISettings settings)
        {
            _settings = settings;
        }


        /// <summary>
        /// When the id segment is absent, the int parameter is 0, and the name and link are looked
        /// up for ObjectType value 0.
        /// </summary>
        [Route("{id:int?}")]
        public ActionResult Index(int id)
        {
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();

            var viewModel = new UserDefinedFieldsViewModel
            {
                DatabaseId = _settings.CurrentDatabaseID.GetValueOrDefault(),
                ObjectTypeId = id,
                ObjectType = GetObjectType(id),
                ObjectName = GetObjectName(id)
            };

            ViewBag.IsPassthrough = userPrincipalities.FromPassthrough();

            return View(viewModel);
        }

        private static string GetObjectName(int id)
        {
            // Enum.GetName returns null when the id matches no ObjectType member.
            return Enum.GetName(typeof(ObjectType), id);
        }

        /// <summary>
        /// Obligation and ObligationItems map to the ObligationItemsAdmin index URL, and Mapping to
        /// the MappingManagement index URL, each with a fixed label; every other id leaves both
        /// values as empty strings.
        /// </summary>
        private (string url, string description) GetObjectType(int id)
        {
            var objectType = string.Empty;
            var objectTypeUrl = string.Empty;
            switch (id)
            {
                case (int)ObjectType.Obligation:
                case (int)ObjectType.ObligationItems:
                    {
                        objectType = Url.Action(action: "Index", controller: "ObligationItemsAdmin");
                        objectTypeUrl = "ObligationManagement";
                        break;
                    }
                case (int)ObjectType.Mapping:
                    {
                        objectType = Url.Action(action: "Index", controller: "MappingManagement");
                        objectTypeUrl = "MappingManagement";
                        break;
                    }    
            }

            return (url: objectType, description: objectTypeUrl);
        }
    }
}
