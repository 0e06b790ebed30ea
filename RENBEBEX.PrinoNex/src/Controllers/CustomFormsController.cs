/*
 * Administrator-only pages for choosing a database and a custom form, then moving selections
 * between the form's assigned and unassigned lists. Index renders the full page. Datasets,
 * AssignSelection and UnassignSelection are anti-forgery-protected posts that return only the
 * _Datasets partial. All of them build the view model through GetCustomFormsModel, which opens a
 * CustomFormsRepository for the given database id.
 */
using RENBEBEX.BOL.ClientData.CustomForms;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.PrinoNex.Controllers.Attributes;
using RENBEBEX.PrinoNex.Models.ViewModels;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.PrinoNex.Controllers
{
    /// <summary>
    /// Every action requires a signed-in user whose role passes the Administrator check, and all
    /// routes sit under admin/CustomForms.
    /// </summary>
    [Authorize]
    [RoutePrefix("admin/CustomForms")]
    [MvcRoleCheck(Role.Administrator)]
    public class CustomFormsController : BaseController
    {
        /// <summary>
        /// Not readonly: each call replaces it with a repository bound to the database id that call
        /// received, so it only reflects the latest call.
        /// </summary>
        private CustomFormsRepository _customFormsRepository;
        private readonly IDatabaseRepository _gatewayDatabaseRepository;
        private readonly ISettings _settings;

        /// <summary>
        /// Parameterless constructor
        /// because MVC5 demands a parameterless constructor
        /// </summary>
        public CustomFormsController()
        {
            _gatewayDatabaseRepository = new GatewayDatabaseRepository();
            _settings = new RENBEBEX.BOL.Settings();
        }

        /// <summary>
        /// Constructor used to inject mocked dependencies
        /// </summary>
        public CustomFormsController(IDatabaseRepository gatewayDatabaseRepository, ISettings settings)
        {
            _gatewayDatabaseRepository = gatewayDatabaseRepository;
            _settings = settings;
        }

        [Route("")]
        public ActionResult Index()
        {
            // With no current database set, GetValueOrDefault passes 0, and the form list is then
            // read through a repository for id 0.
            var model = GetCustomFormsModel(databaseId: _settings.CurrentDatabaseID.GetValueOrDefault());
            // A missing or empty database list sends the user to a message page instead of showing
            // an empty picker.
            if (model?.Databases == null || !model.Databases.Any())
                return RedirectToAction("NoDatabases", "Message");

            return View(model);
        }

        [ValidateAntiForgeryToken]
        [HttpPost]
        [Route("Datasets")]
        public ActionResult Datasets(int databaseId, int customFormId)
        {
            // Passing customFormId makes the model include that form's assigned and unassigned
            // selections.
            return PartialView("_Datasets", GetCustomFormsModel(databaseId, customFormId));
        }
        

        #region private

        private CustomFormsModel GetCustomFormsModel(int databaseId, int? customFormId = null)
        {
            var model = new CustomFormsModel();

            _customFormsRepository = new CustomFormsRepository(databaseId);
            var customForms = _customFormsRepository.GetAllCustomForms();
            // Forms are sorted by name, and ids are formatted with the invariant culture so option
            // values stay plain digits in any request culture. The query is deferred and runs when
            // the view enumerates it.
            model.Forms = customForms
                .OrderBy(form => form.sName)
                .Select(cf =>
                    new SelectListItem()
                    {
                        Value = cf.lCustomFormID.ToString(CultureInfo.InvariantCulture),
                        Text = cf.sName
                    });


            var dbs = _gatewayDatabaseRepository.GetAll();
            model.Databases = dbs.Select(x =>
                new SelectListItem()
                {
                    Value = x.Id.ToString(CultureInfo.InvariantCulture),
                    Text = x.Name
                });

            model.databaseId = databaseId;
            // Without a form id, as in Index, the selection lists stay unset and customFormId
            // keeps its default.
            if (customFormId.HasValue)
            {
                model.AssignedSelections = _customFormsRepository.GetSelectionsAssignedToForm(customFormId.Value);
                model.UnassignedSelections = _customFormsRepository.GetSelectionsNotAssignedToForm(customFormId.Value);
                model.customFormId = customFormId.Value;
            }
            
            return model;
        }

        #endregion private

        [Route("AssignSelection")]
        [ValidateAntiForgeryToken]
        [HttpPost]
        public ActionResult AssignSelection(int databaseId, int customFormId, int selectionId)
        {
            _customFormsRepository = new CustomFormsRepository(databaseId);
            // The change is written first, and the partial is then rebuilt from a fresh model so
            // it shows the updated lists.
            _customFormsRepository.AddCustomFormToSelection(customFormId, selectionId);
            return PartialView("_Datasets", GetCustomFormsModel(databaseId, customFormId));
        }

        [Route("UnassignSelection")]
        [ValidateAntiForgeryToken]
        [HttpPost]
        public ActionResult UnassignSelection(int databaseId, int customFormId, int selectionId)
        {
            _customFormsRepository = new CustomFormsRepository(databaseId);
            // Same as AssignSelection, except that the link is removed before the partial is
            // rendered again.
            _customFormsRepository.RemoveCustomFormFromSelection(customFormId, selectionId);
            return PartialView("_Datasets", GetCustomFormsModel(databaseId, customFormId));
        }
    }
}
