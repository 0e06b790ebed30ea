/*
 * Builds the view models for four custom form pages from a database id and either a selection id
 * or an action plan id. Each action puts the current culture's decimal and group separators into
 * the model and reads the database display name from the system database repository. Where a
 * selection id is passed in, the action also reads the selection name from the selection details
 * manager. The BOD and caribou forms also load the selection's sample points, and the lab data
 * entry form adds a numeric version read from the running assembly's file.
 */
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.PrinoNex.Controllers;
using RENBEBEX.PrinoNex.Models.ViewModels.CustomForms;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.CustomForms
{
    /// <summary>
    /// All actions sit under the CustomForms prefix, and the simple parameters bind from the query
    /// string, for example GET CustomForms/BODForm?DBID=3&amp;SELID=7.
    /// </summary>
    [Route("CustomForms")]
    public class CustomFormController : BaseController
    {
        private readonly ISystemDatabaseRepository _systemDatabaseRepository;
        private readonly ISelectionDetailsManager _selectionDetailsManager;
        private readonly ISamplePointRepository _samplePointRepository;

        private readonly IUserConfigurationManager _userConfigurationManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        public CustomFormController
        (
            ISystemDatabaseRepository systemDatabaseRepository,
            ISelectionDetailsManager selectionDetailsManager,
            ISamplePointRepository samplePointRepository,
            IUserConfigurationManager userConfigurationManager,
            IUserPrincipalityFactory userPrincipalityFactory
        ) {
            _systemDatabaseRepository = systemDatabaseRepository;
            _selectionDetailsManager = selectionDetailsManager;
            _samplePointRepository = samplePointRepository;
            _userConfigurationManager = userConfigurationManager;
            _userPrincipalityFactory = userPrincipalityFactory;
        }

        [HttpGet("BODForm")]
        public async Task<IActionResult> BODFormAsync(int DBID, int SELID)
        {
            // Separators come from CultureInfo.CurrentCulture, so the page receives the formatting
            // of the culture in effect for this request; under German, for example, that is a
            // comma decimal separator and a dot group separator.
            var model = new BODFormViewModel {
                DatabaseId = DBID,
                SelectionId = SELID,
                DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator,
                ThousandSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator
            };

            var databaseDetails = _systemDatabaseRepository.GetDatabase(DBID);
            model.DatabaseName = databaseDetails.DisplayName;

            var selection = await _selectionDetailsManager.GetDetailsAsync(SELID).ConfigureAwait(false);

            model.SelectionName = selection.Name;
            // Only the ids are taken from the selection's sample points, and the model gets the
            // matching objects from the full list instead.
            var samplePointIds = (await _samplePointRepository.GetForSelectionAsync(SELID).ConfigureAwait(false))
                                    .Select(x => x.Id);

            // The filter keeps the full list's order and returns each point once even if an id
            // repeats in the selection; the Where is not materialized here, so it runs when the
            // view enumerates SamplePoints.
            model.SamplePoints = (await _samplePointRepository.GetAllAsync().ConfigureAwait(false)).Where(x => samplePointIds.Contains(x.Id));


            return View(model);
        }

        [HttpGet("LabDataEntry")]
        public async Task<IActionResult> LabDataEntryAsync(int DBID, int SELID)
        {
            // Unlike the BOD and caribou forms, lab data entry loads no sample points but carries
            // the assembly version for the page.
            var model = new LabDataEntryViewModel
            {
                DatabaseId = DBID,
                SelectionId = SELID,
                DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator,
                ThousandSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator,
                WebVersion = GetPrinoNexVersion()
            };

            var databaseDetails = _systemDatabaseRepository.GetDatabase(DBID);
            model.DatabaseName = databaseDetails.DisplayName;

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
                ThousandSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator
            };

            var databaseDetails = _systemDatabaseRepository.GetDatabase(DBID);
            model.DatabaseName = databaseDetails.DisplayName;

            var selection = await _selectionDetailsManager.GetDetailsAsync(SELID).ConfigureAwait(false);

            model.SelectionName = selection.Name;
            var samplePointIds = (await _samplePointRepository.GetForSelectionAsync(SELID).ConfigureAwait(false))
                                    .Select(x => x.Id);

            model.SamplePoints = (await _samplePointRepository.GetAllAsync().ConfigureAwait(false)).Where(x => samplePointIds.Contains(x.Id));


            return View(model);
        }

        [HttpGet("ScheduleNotification")]
        public async Task<IActionResult> ScheduleNotificationAsync(int DBID, int ActionPlanID)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The selection comes from the signed-in user's current selection, looked up through
            // their principalities, rather than from the query string, and ActionPlanID is only
            // copied into the model.
            var SELID = await _userConfigurationManager.GetCurrentSelectionIdAsync(userPrincipalities).ConfigureAwait(false);
            var model = new ScheduleNotificationViewModel
            {
                DatabaseId = DBID,
                ActionPlanId = ActionPlanID,
                DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator,
                ThousandSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator,
                SelectionId = SELID
            };

            // No selection name is read here, so SelectionName keeps whatever value the view model
            // starts with.
            var databaseDetails = _systemDatabaseRepository.GetDatabase(DBID);
            model.DatabaseName = databaseDetails.DisplayName;

            return View(model);
        }

        private static double GetPrinoNexVersion()
        {
            // Reads the product version of the file this controller's assembly was loaded from;
            // the major part is not used.
            var assembly = Assembly.GetExecutingAssembly();
            var fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
            var MinorVersion = fileVersionInfo.ProductMinorPart; // to get minor version
            var PatchVersion = fileVersionInfo.ProductBuildPart; // to get patch version
            // Example: product version 2.4.3 gives minor 4 and build 3, returned as 4 + 0.3 = 4.3.
            double numVersion = MinorVersion + (PatchVersion/10.0); // Add the minor to the patch, doesn't change if new patch is greater than 9
            return numVersion;
        }
    }
}
