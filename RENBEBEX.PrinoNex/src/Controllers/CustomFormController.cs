/*
 * Builds view models for several custom data-entry forms. Each GET action binds a database id and
 * either a selection id or an action plan id, and stores the current culture's decimal and group
 * separators. It looks up the database display name and, for the BOD, lab and caribou forms, the
 * selection name. The BOD and caribou forms also list the sample points belonging to the selection
 * before the view is rendered.
 */
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.PrinoNex.Models.ViewModels.CustomForms;
using Microsoft.AspNetCore.Mvc;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers
{
    /// <summary>
    /// Every action sits under this prefix, so a request looks like GET
    /// CustomForms/BODForm?DBID=3&amp;SELID=7, with the ids bound from the query string.
    /// </summary>
    [Route("CustomForms")]
    public class CustomFormController : BaseController
    {
        private readonly ISystemDatabaseRepository _systemDatabaseRepository;

        private readonly ISelectionDetailsManager _selectionDetailsManager;

        private readonly ISamplePointRepository _samplePointRepository;

        public CustomFormController(ISystemDatabaseRepository systemDatabaseRepository, ISelectionDetailsManager selectionDetailsManager, ISamplePointRepository samplePointRepository)
        {
            _systemDatabaseRepository = systemDatabaseRepository;
            _selectionDetailsManager = selectionDetailsManager;
            _samplePointRepository = samplePointRepository;
        }

        [HttpGet("BODForm")]
        public async Task<IActionResult> BODFormAsync(int DBID, int SELID)
        {
            // The separators come from the culture current for this request; en-US, for example,
            // gives "." for decimals and "," for thousands.
            var model = new BODFormViewModel
            {
                DatabaseId = DBID,
                SelectionId = SELID,
                DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator,
                ThousandSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator,
            };

            var database = _systemDatabaseRepository.GetDatabase(DBID);
            model.DatabaseName = database.DisplayName;

            var selection = await _selectionDetailsManager.GetDetailsAsync(SELID).ConfigureAwait(false);
            model.SelectionName = selection.Name;

            // The selection's points supply only the ids to keep, and this Select is deferred and
            // runs again each time it is enumerated.
            var samplePointIds = (await _samplePointRepository.GetForSelectionAsync(SELID).ConfigureAwait(false)).Select(x => x.Id);
            // The full sample point list is loaded, so the objects placed in the model come from
            // GetAllAsync, not from the selection query.
            var samplePoints = await _samplePointRepository.GetAllAsync().ConfigureAwait(false);

            // Kept in GetAllAsync's order. For selection ids {4, 9} and all points {1, 4, 9, 12},
            // the model holds 4 then 9. The Where is deferred, so the filtering happens when the
            // view enumerates it.
            model.SamplePoints = samplePoints.Where(x => samplePointIds.Contains(x.Id));

            return View(model);
        }

        [HttpGet("LabDataEntry")]
        public async Task<IActionResult> LabDataEntryAsync(int DBID, int SELID)
        {
            // The lab form gets only the names and separators and no sample point list.
            var model = new LabDataEntryViewModel
            {
                DatabaseId = DBID,
                SelectionId = SELID,
                DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator,
                ThousandSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator,
            };

            var database = _systemDatabaseRepository.GetDatabase(DBID);
            model.DatabaseName = database.DisplayName;

            var selection = await _selectionDetailsManager.GetDetailsAsync(SELID).ConfigureAwait(false);
            model.SelectionName = selection.Name;

            return View(model);
        }

        [HttpGet("CaribouSurvey")]
        public async Task<IActionResult> CaribouSurveyAsync(int DBID, int SELID)
        {
            var model = new CaribouSurveyViewModel
            {
                DatabaseId = DBID,
                SelectionId = SELID,
                DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator,
                ThousandSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator,
            };

            var database = _systemDatabaseRepository.GetDatabase(DBID);
            model.DatabaseName = database.DisplayName;

            var selection = await _selectionDetailsManager.GetDetailsAsync(SELID).ConfigureAwait(false);
            model.SelectionName = selection.Name;

            var samplePointIds = (await _samplePointRepository.GetForSelectionAsync(SELID).ConfigureAwait(false)).Select(x => x.Id);
            var samplePoints = await _samplePointRepository.GetAllAsync().ConfigureAwait(false);

            // Same filtering as the BOD form: points from the full list whose Id is among the
            // selection's points, in the full list's order.
            model.SamplePoints = samplePoints.Where(x => samplePointIds.Contains(x.Id));

            return View(model);
        }

        /// <summary>
        /// Runs synchronously, since only the database lookup is needed. The action plan id goes
        /// into the model as received, with no lookup of its own.
        /// </summary>
        [HttpGet("ScheduleNotification")]
        public IActionResult ScheduleNotificationAsync(int DBID, int ActionPlanID)
        {
            var model = new ScheduleNotificationViewModel
            {
                DatabaseId = DBID,
                ActionPlanId = ActionPlanID,
                DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator,
                ThousandSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator,
            };

            var database = _systemDatabaseRepository.GetDatabase(DBID);
            model.DatabaseName = database.DisplayName;

            return View(model);
        }
    }
}
