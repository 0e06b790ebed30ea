/*
 * Serves the graphing screens under the "graphing" route to users who have the Graphing feature.
 * Index and GraphingInputs load the selection's details into a GraphingViewModel and render the
 * full page or the inputs partial. The chart-type and subtype actions mostly just pick which
 * partial view renders. Print preview reads a JSON payload from session under a hash-based key,
 * checks the user's permission on that selection in the payload's database, then renders the
 * preview or redirects to the no-access message.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using RENBEBEX.PrinoNex.Models.ViewModels.Graphing;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Services.Security;
using IThresholdRuleRepository = RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds.IThresholdRuleRepository;

namespace RENBEBEX.PrinoNex.Controllers
{
    /// <summary>
    /// The route prefix and the Graphing feature check apply to every action in this controller.
    /// </summary>
    [Route("graphing")]
    [FeatureAuthorize(FeatureCode.Graphing)]
    public class GraphingController : BaseController
    {
        private readonly ISelectionDetailsManager _selectionDetailsManager;
        private readonly ISettings _settings;
        private readonly IGraphingOptionsRepository _graphingOptionsRepository;
        private readonly IRoleChecker _roleChecker;
        /// <summary>
        /// Returns an object access repository for a given database id, so a permission check can
        /// target the database named in a print payload rather than the current one.
        /// </summary>
        private readonly Func<int, IObjectAccessRepository> _funcObjectAccessRepository;
        private readonly IThresholdRuleRepository _thresholdRuleRepository;
        private readonly ISessionService _sessionService;

        public GraphingController(ISelectionDetailsManager selectionDetailsManager,
                                        ISettings settings,
                                        IGraphingOptionsRepository graphingOptionsRepository,
                                        IRoleChecker roleChecker,
                                        Func<int, IObjectAccessRepository> funcObjectAccessRepository,
                                        IThresholdRuleRepository thresholdRuleRepository,
                                        ISessionService sessionService)
        {
            _selectionDetailsManager = selectionDetailsManager;
            _settings = settings;
            _graphingOptionsRepository = graphingOptionsRepository;
            _roleChecker = roleChecker;
            _funcObjectAccessRepository = funcObjectAccessRepository;
            _thresholdRuleRepository = thresholdRuleRepository;
            _sessionService = sessionService;
        }

        [Route("{selectionId:int}")]
        [HttpGet]
        public async Task<ActionResult> Index(
          int selectionId)
        {
            // Index and GraphingInputs build identical models; they differ only in rendering a
            // full view versus the "_GraphingInputs" partial.
            var user = UserPrincipalityFactory.GetPrincipalities();

            var viewModel = new GraphingViewModel
            {
                DatabaseId = _settings.CurrentDatabaseID.Value,
                SelectionDetails = await _selectionDetailsManager.GetDetailsAsync(selectionId).ConfigureAwait(false),
                HasDashboardFeature = await FeatureCheckManager.HasAccessAsync(user, FeatureCode.Dashboard).ConfigureAwait(false),
                User = user.GetUser()
            };

            return View(viewModel);
        }

        [Route("{selectionId:int}/inputs")]
        [HttpGet]
        [ResponseCache(NoStore = true, Duration = 0)]
        public async Task<ActionResult> GraphingInputs(int selectionId)
        {
            var user = UserPrincipalityFactory.GetPrincipalities();

            var viewModel = new GraphingViewModel
            {
                DatabaseId = _settings.CurrentDatabaseID.Value,
                SelectionDetails = await _selectionDetailsManager.GetDetailsAsync(selectionId).ConfigureAwait(false),
                HasDashboardFeature = await FeatureCheckManager.HasAccessAsync(user, FeatureCode.Dashboard).ConfigureAwait(false),
                User = user.GetUser()
            };

            return PartialView("_GraphingInputs", viewModel);
        }

        [Route("printpreview/{hash}")]
        [HttpGet]
        public async Task<ActionResult> PrintPreviewAsync(string hash)
        {
            var user = UserPrincipalityFactory.GetPrincipalities();

            // The key is built from the route hash; a hash that was never stored in this session,
            // or whose entry is gone, yields empty data and the no-access redirect below.
            string printSessionKey = $"PrintableGraphData-{hash}";
            string printData = _sessionService.GetChartPrintPreviewSettings(printSessionKey);
            if (string.IsNullOrEmpty(printData))
            {
                // The TempData flag lets the message page know the redirect came from a print
                // preview request.
                TempData["IsPrintPreview"] = true;
                return RedirectToAction("NoAccess", "Message");
            }

            // The payload is parsed dynamically, so it must carry SelectionId and DatabaseId
            // values convertible to int or the request fails here.
            dynamic obj = JsonConvert.DeserializeObject(printData);
            int selectionId = obj.SelectionId;
            int databaseId = obj.DatabaseId;

            // Permission on the selection is checked in the database taken from the stored
            // payload, not from the current settings database.
            bool hasPermission = await _funcObjectAccessRepository(databaseId).CheckPermissionAsync(user, ObjectType.Selection, selectionId).ConfigureAwait(true);
            if (hasPermission)
            {
                // Sets the print-preview flag the controller inherits, and only after the
                // permission check has passed.
                IsPrintPreview = true;

                // The raw JSON payload is passed through unchanged as PreviewData, and the
                // dashboard link is always turned off in preview.
                var viewModel = new GraphingPreviewViewModel()
                {
                    DatabaseId = databaseId,
                    SelectionDetails = await _selectionDetailsManager.GetDetailsAsync(selectionId).ConfigureAwait(false),
                    HasDashboardFeature = false,
                    User = user.GetUser(),
                    PreviewData = printData
                };
                // The view name is given explicitly because the action name carries the Async
                // suffix.
                return View("PrintPreviewAsync", viewModel);
            }
            else
            {
                TempData["IsPrintPreview"] = true;
                return RedirectToAction("NoAccess", "Message");
            }
        }

        [Route("{selectionId:int}/{type}")]
        [HttpGet]
        [ResponseCache(NoStore = true, Duration = 0)]
        public async Task<ActionResult> GraphInputs(int selectionId, GraphInputType type)
        {
            // Graphing options are loaded on every call, though only the wind rose branch reads
            // them.
            GraphingOptions options = await _graphingOptionsRepository.GetAsync().ConfigureAwait(false);

            GraphingViewModel model = new GraphingViewModel
            {
                SelectionDetails = await _selectionDetailsManager.GetDetailsAsync(selectionId).ConfigureAwait(false)
            };

            string partialName;
            // Line shares its case with default, so any type value not listed also renders line
            // inputs and loads threshold rules.
            switch (type)
            {
                case GraphInputType.Bar:
                    partialName = "_BarChartInputs";
                    break;

                case GraphInputType.Pie:
                    partialName = "_PieChartInputs";
                    break;

                case GraphInputType.Line:
                default:
                    partialName = "_LineChartInputs";
                    // Each threshold rule pair becomes a select item whose text is the pair's
                    // Value and whose value is its Key as a string; for example a pair with key 7
                    // gives an option with value "7".
                    model.ThresholdRules.AddRange((await _thresholdRuleRepository.GetBySelectionAsync(selectionId).ConfigureAwait(false))
                        .Select(x => new SelectListItem(x.Value, $"{x.Key}")));
                    break;

                case GraphInputType.WindRose:
                    partialName = "_WindRoseInputs";
                    // The wind rose defaults (segments and min/max speed) go through ViewBag
                    // because the model has no fields for them.
                    ViewBag.DefaultSegments = options.DefaultPolarSegments;
                    ViewBag.DefaultMinSpeed = options.PolarVariableMin;
                    ViewBag.DefaultMaxSpeed = options.PolarVariableMax;
                    break;

                case GraphInputType.Combo:
                    partialName = "_ComboInputs";
                    break;
            }

            return PartialView(partialName, model);
        }

        /// <summary>
        /// The selection id is part of the route but is not bound; only the subtype chooses the
        /// partial, which renders with no model.
        /// </summary>
        [Route("{selectionId:int}/line/{subtype}")]
        [HttpGet]
        public ActionResult LineGraphSubTypeInputs(GraphLineSubType subType)
        {
            string partialName;
            // AllVariables shares its case with default, so an unrecognised subtype falls back to
            // the all-variables inputs.
            switch (subType)
            {
                case GraphLineSubType.AllVariables:
                default:
                    partialName = "_LineChartAllVariablesInputs";
                    break;

                case GraphLineSubType.MultipleSamplePoints:
                    partialName = "_LineChartMultipleSamplePointsInputs";
                    break;

                case GraphLineSubType.SingleGraph:
                    partialName = "_LineChartSingleGraphInputs";
                    break;

                case GraphLineSubType.Advanced:
                    partialName = "_LineChartAdvancedInputs";
                    break;
            }

            return PartialView(partialName);
        }

        [Route("{selectionId:int}/bar/{subtype}")]
        [HttpGet]
        public async Task<ActionResult> BarChartSubTypeInputs(int selectionId, BarChartSubType subType)
        {
            string partialName;
            // BarChart is also the fallback for any unlisted subtype; the partial is chosen before
            // the selection details are fetched.
            switch (subType)
            {
                case BarChartSubType.BarChart:
                default:
                    partialName = "_BarChartBarChart";
                    break;

                case BarChartSubType.TimeSeries:
                    partialName = "_BarChartTimeSeries";
                    break;
            }

            var model = new GraphingViewModel
            {
                SelectionDetails = await _selectionDetailsManager.GetDetailsAsync(selectionId).ConfigureAwait(false)
            };

            return PartialView(partialName, model);
        }

        /// <summary>
        /// This route differs from BarChartSubTypeInputs only by the trailing bool segment; the
        /// subtype segment is matched but not bound, so only the flag decides the partial.
        /// </summary>
        [HttpGet("{selectionId:int}/bar/{subtype}/{samplePointTimeSeries:bool}")]
        public async Task<ActionResult> BarChartTimeSeriesInputsAsync(int selectionId, bool samplePointTimeSeries)
        {
            string partialName;
            // True picks the sample point series partial and false the variable series partial;
            // both get the same selection-details model.
            if (samplePointTimeSeries)
                partialName = "_BarChartSamplePointSeries";
            else
                partialName = "_BarChartVariableSeries";

            var model = new GraphingViewModel
            {
                SelectionDetails = await _selectionDetailsManager.GetDetailsAsync(selectionId).ConfigureAwait(false)
            };

            return PartialView(partialName, model);
        }
    }
}
