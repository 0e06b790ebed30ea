/*
 * Lets system admins pick a database and a custom form, then manage which selections that form is
 * assigned to. Every action builds its model through GetCustomFormsModel. That method asks the
 * injected factory for a custom forms repository bound to the given database id, so the admin can
 * work on any listed database and not only the current one. The assign and unassign actions change
 * the assignment first and then rebuild the model. The returned _Datasets partial therefore
 * reflects the change.
 */
namespace RENBEBEX.PrinoNex.Controllers
{
    using BOL;
    using BOL.ClientData.CustomForms;
    using BOL.Domain.Enums.Security;
    using BOL.Exceptions;
    using BOL.Interfaces;
    using BOL.Interfaces.Repositories.Data;
    using BOL.Interfaces.Repositories.Gateway;
    using RENBEBEX.PrinoNex.Attributes;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Models.ViewModels.CustomForms;
    using System.Globalization;

    [Route("admin/CustomForms")]
    [RoleAuthorize(Role.SystemAdmin)]
    [IgnoreSelectionValidation]
    [IgnoreDatabaseValidation]
    public class CustomFormAdminController : BaseController
    {
        private readonly IDatabaseRepository _gatewayDatabaseRepository;
        /// <summary>
        /// Produces a repository for the database id it is given. Each action calls it with the
        /// database id it received.
        /// </summary>
        private readonly Func<int, ICustomFormsRepository> _customFormRepositoryFunc;
        private readonly ISettings _settings;

        public CustomFormAdminController(IDatabaseRepository gatewayDatabaseRepository,
                                         Func<int, ICustomFormsRepository> customFormRepositoryFunc,
                                         ISettings settings)
        {
            this._gatewayDatabaseRepository = gatewayDatabaseRepository;
            this._customFormRepositoryFunc = customFormRepositoryFunc;
            this._settings = settings;
        }

        [HttpGet("")]
        public IActionResult Index()
        {
            // Opens on the current database, or 0 when none is set, with no form chosen, so the
            // selection lists are left unset.
            var viewModel = this.GetCustomFormsModel(
                this._settings.CurrentDatabaseID ?? 0,
                null);

            // When the gateway lists no databases there is nothing to choose, so the user is sent
            // to the NoDatabases message page.
            if (viewModel?.Databases == null || !viewModel.Databases.Any())
                return this.RedirectToAction("NoDatabases", "Message");

            return this.View(viewModel);
        }

        [HttpPost("Datasets")]
        public ActionResult Datasets(int databaseId, int customFormId)
        {
            var viewModel = this.GetCustomFormsModel(
                databaseId,
                customFormId);

            return this.PartialView("_Datasets", viewModel);
        }

        /// <summary>
        /// Forms and databases always fill the dropdowns. The assigned and unassigned selection
        /// lists and customFormId are filled only when a form id is given.
        /// </summary>
        private CustomFormsModel GetCustomFormsModel(int databaseId, int? customFormId)
        {
            var vm = new CustomFormsModel();

            var repo = this._customFormRepositoryFunc.Invoke(databaseId);
            var forms = repo.GetAllCustomForms();

            // Forms are ordered by name. Ids are formatted with the invariant culture so option
            // values do not depend on the request culture.
            vm.Forms = forms.OrderBy(form => form.sName).Select(cf => new SelectListItem {
                Value = cf.lCustomFormID.ToString(CultureInfo.InvariantCulture),
                Text = cf.sName
            });

            var list = this._gatewayDatabaseRepository.GetAll()
                                                      .Select(
                                                          x => new SelectListItem
                                                          {
                                                              Value = x.Id.ToString(CultureInfo.InvariantCulture),
                                                              Text = x.Name
                                                          });
            vm.Databases = list;
            vm.databaseId = databaseId;

            if (customFormId.HasValue)
            {
                vm.AssignedSelections = repo.GetSelectionsAssignedToForm(customFormId.Value);
                vm.UnassignedSelections = repo.GetSelectionsNotAssignedToForm(customFormId.Value);
                vm.customFormId = customFormId.Value;
            }

            return vm;
        }

        [HttpPost("AssignSelection")]
        public ActionResult AssignSelection(int databaseId, int customFormId, int selectionId)
        {
            var repo = this._customFormRepositoryFunc.Invoke(databaseId);
            // The assignment is added before the model is rebuilt, so the lists are read after the
            // change.
            repo.AddCustomFormToSelection(customFormId, selectionId);

            var viewModel = this.GetCustomFormsModel(
                databaseId,
                customFormId);

            return this.PartialView("_Datasets", viewModel);
        }

        [HttpPost("UnassignSelection")]
        public ActionResult UnassignSelection(int databaseId, int customFormId, int selectionId)
        {
            var repo = this._customFormRepositoryFunc.Invoke(databaseId);
            // Same order as AssignSelection: remove the assignment first, then rebuild the
            // partial.
            repo.RemoveCustomFormFromSelection(customFormId, selectionId);

            var viewModel = this.GetCustomFormsModel(
               databaseId,
               customFormId);

            return this.PartialView("_Datasets", viewModel);
        }
    }
}
