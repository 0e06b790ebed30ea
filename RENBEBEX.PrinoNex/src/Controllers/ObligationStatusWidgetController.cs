/*
 * Serves the obligation status dashboard widget, a breakdown of obligation condition data for one
 * obligation in one database over a relative date range. The obligation, period, placement and
 * HideNoAssociations flag are stored as JSON ObligationStatusWidgetSettings in widget.Settings,
 * while the database is kept in widget.DatabaseId. The settings form encodes each DatePeriod and
 * DatePeriodPlacement pair as one dropdown value from 1 to 8. ToDateRangeValue and
 * FromDateRangeValue convert between the pair and that value, and GetDateRanges supplies the
 * matching labels. SaveSettings writes the settings and re-renders through CreateWidget, which
 * checks obligation permission before loading report data.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Dashboards.ObligationStatusWidget;
using RENBEBEX.BOL.Domain.Enums.Obligations;
using RENBEBEX.BOL.Domain.Enums.Reporting;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.PrinoNex.Controllers.Factories;
using RENBEBEX.PrinoNex.Models.ViewModels.Obligations;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using IGatewayDashboardRepository = RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards.IGatewayDashboardRepository;

namespace RENBEBEX.PrinoNex.Controllers
{
    [Route("ObligationStatusWidget")]
    public class ObligationStatusWidgetController : BaseWidgetController
    {
        private readonly IObligationConditionReportManager _obligationConditionReportManager;
        private readonly IReportManager _reportManager;
        /// <summary>
        /// Given a database id, yields that database's obligation repository. It supplies the
        /// obligation name when rendering and the obligation list in the settings form.
        /// </summary>
        private readonly Func<int, IObligationRepository> _obligationRepositoryFunc;
        private readonly ITranslationService _translationService;
        private readonly IGatewayDashboardRepository _dashboardRepository;
        private readonly ISaveEntity<DashboardWidget> _widgetSaver;
        /// <summary>
        /// Supplies the databases listed in the settings form for the current user's
        /// principalities.
        /// </summary>
        private readonly IDatabaseRepository _databaseRepository;
        /// <summary>
        /// Given a database id, yields that database's access repository, which is asked whether
        /// the user may see the configured obligation.
        /// </summary>
        private readonly Func<int, IObjectAccessRepository> _objectAccessRepositoryFunc;

        public ObligationStatusWidgetController
        (
            IGetEntity<int, DashboardWidget> getDashboardWidget,
            IGetEntity<int, WidgetType> getWidgetType,
            IRoleChecker roleChecker,
            IObligationConditionReportManager obligationConditionReportManager,
            IReportManager reportManager,
            Func<int, IObligationRepository> obligationRepositoryFunc,
            ITranslationService translationService,
            IGatewayDashboardRepository dashboardRepository,
            ISaveEntity<DashboardWidget> widgetSaver,
            IDatabaseRepository databaseRepository,
            Func<int, IObjectAccessRepository> objectAccessRepositoryFunc
        )
            : base("ObligationStatusWidget", getDashboardWidget, getWidgetType, roleChecker)
        {
            _obligationConditionReportManager = obligationConditionReportManager;
            _reportManager = reportManager;
            _obligationRepositoryFunc = obligationRepositoryFunc;
            _translationService = translationService;
            _dashboardRepository = dashboardRepository;
            _widgetSaver = widgetSaver;
            _databaseRepository = databaseRepository;
            _objectAccessRepositoryFunc = objectAccessRepositoryFunc;
        }

        /// <summary>
        /// Renders the Index partial. With no stored settings, an empty, unconfigured view model is
        /// shown and no permission check runs. With settings but no database, the data stays an
        /// empty list, the report stays null and no permission check runs either.
        /// </summary>
        protected override ActionResult CreateWidget(DashboardWidget widget, WidgetType widgetType)
        {
            var principalities = UserPrincipalityFactory.GetPrincipalities();

            ObligationConditionStatusWidgetViewModel viewModel;
            if (!string.IsNullOrEmpty(widget.Settings))
            {
                var obligationStatusWidgetSettings = JsonConvert.DeserializeObject<ObligationStatusWidgetSettings>(widget.Settings);
                // The relative period and placement are turned into a concrete date pair. Item1 is
                // the From date and Item2 the To date; both drive the data query and are shown on
                // the widget.
                var dates = _obligationConditionReportManager.CalculateStartAndEndDates(obligationStatusWidgetSettings);

                IEnumerable<ObligationConditionBreakdown> data = new List<ObligationConditionBreakdown>();
                ReportFile reportFile = null;
                SelectListItem dateRange = null;
                if (widget.DatabaseId.HasValue)
                {
                    var databaseId = widget.DatabaseId.Value;

                    // If the user lacks permission on the configured obligation in that database,
                    // Forbid is returned before any report data is loaded.
                    if (!_objectAccessRepositoryFunc(databaseId).CheckPermissionAsync(principalities, ObjectType.Obligation, obligationStatusWidgetSettings.ObligationId).GetAwaiter().GetResult())
                        return Forbid();

                    // Breakdown rows are sorted by name for display.
                    data = _obligationConditionReportManager.ReportDataAsync(databaseId, obligationStatusWidgetSettings, dates).GetAwaiter().GetResult().OrderBy(x => x.Name);

                    // The database's report configuration is needed to look up the standard
                    // obligation status report file below.
                    var config = _reportManager.GetConfigurationAsync(databaseId).GetAwaiter().GetResult();
                    // The obligation status report for the database is attached for the view to use.
                    reportFile = _reportManager.GetReportAsync(databaseId, config, StandardReport.ObligationStatusReport).GetAwaiter().GetResult();
                }

                viewModel = new ObligationConditionStatusWidgetViewModel(data);
                viewModel.WidgetId = widget.Id;
                viewModel.ObligationId = obligationStatusWidgetSettings.ObligationId;
                viewModel.From = dates.Item1;
                viewModel.To = dates.Item2;
                viewModel.Report = reportFile;
                // IsSetup needs both a database and a non-zero obligation id. SaveSettings stores
                // 0 when the posted obligation id does not parse.
                viewModel.IsSetup = widget.DatabaseId.HasValue && obligationStatusWidgetSettings.ObligationId != 0;
                viewModel.DatabaseId = widget.DatabaseId.GetValueOrDefault();

                // Example: Month with placement Last gives 2 + 4 = 6, which matches the LastMonth
                // entry of GetDateRanges. An unknown DatePeriod makes ToDateRangeValue throw
                // NotImplementedException, and that exception leaves this method.
                var dateRangeValue = ToDateRangeValue(obligationStatusWidgetSettings.DatePeriod, obligationStatusWidgetSettings.DatePeriodPlacement);
                dateRange = GetDateRanges().FirstOrDefault(x => x.Value == dateRangeValue);

                if (widget.DatabaseId.HasValue)
                {
                    var obligation = _obligationRepositoryFunc(widget.DatabaseId.GetValueOrDefault()).GetObligationAsync(obligationStatusWidgetSettings.ObligationId).GetAwaiter().GetResult();
                    // The full title is set only when both the date label and the obligation were
                    // found. It is the widget title followed by the trimmed obligation name and
                    // the translated range in brackets.
                    if (dateRange != null && obligation != null)
                    {
                        viewModel.FullTitle = $"{widget.Title} ({obligation.Name.Trim()} - {dateRange.Text})";
                    }
                }
            }
            else
            {
                viewModel = new ObligationConditionStatusWidgetViewModel(Enumerable.Empty<ObligationConditionBreakdown>());
            }
            
            return PartialView("Index", viewModel);
        }

        /// <summary>
        /// Builds the settings form from the stored settings, the user's databases and, when a
        /// database is known, that database's obligations. The settings fields stay at their
        /// defaults when nothing is stored.
        /// </summary>
        protected override ActionResult CreateSettings(DashboardWidget widget, WidgetType widgetType)
        {
            var principalities = UserPrincipalityFactory.GetPrincipalities();

            var viewModel = new ObligationStatusWidgetSettingsViewModel();

            if (!string.IsNullOrEmpty(widget.Settings))
            {
                var obligationStatusWidgetSettings = JsonConvert.DeserializeObject<ObligationStatusWidgetSettings>(widget.Settings);
                // The id is written as invariant-culture text so it matches the Value strings of
                // the obligation list built below.
                viewModel.ObligationId = obligationStatusWidgetSettings.ObligationId.ToString(CultureInfo.InvariantCulture);
                viewModel.DateRangeId = ToDateRangeValue(obligationStatusWidgetSettings.DatePeriod, obligationStatusWidgetSettings.DatePeriodPlacement);
                viewModel.HideNoAssociations = obligationStatusWidgetSettings.HideNoAssociations;
            }

            // This is read before the single-database check below, so it keeps the stored id, or 0
            // when none is stored.
            viewModel.DatabaseId = widget.DatabaseId.GetValueOrDefault();

            var databases = _databaseRepository.ListDatabasesForUser(principalities)
                .OrderBy(x => x.Name)
                .Select(x => new SelectListItem
                {
                    Text = x.Name,
                    Value = x.Id.ToString(CultureInfo.InvariantCulture)
                })
                .ToList();

            // With exactly one database, it is pre-selected and copied into widget.DatabaseId so
            // that its obligations are listed below; the widget is not saved here. With none or
            // several databases, a translated placeholder with no value is put first.
            if (databases.Count == 1)
            {
                databases[0].Selected = true;
                widget.DatabaseId = int.Parse(databases[0].Value, CultureInfo.InvariantCulture);
            }
            else
            {
                databases.Insert(0, new SelectListItem
                {
                    Text = _translationService.GetTranslation("SelectAnOption")
                });
            }

            viewModel.Databases = databases;
            viewModel.DateRanges = GetDateRanges();

            if (widget.DatabaseId.HasValue)
            {
                // The obligations come from the chosen database for the user's principalities,
                // sorted by name, with the placeholder put first.
                var obligations = _obligationRepositoryFunc(widget.DatabaseId.Value).GetObligationsAsync(principalities).GetAwaiter().GetResult()
                    .OrderBy(x => x.Name)
                    .Select(obligation => new SelectListItem
                    {
                        Text = obligation.Name,
                        Value = obligation.Id.ToString(CultureInfo.InvariantCulture)
                    })
                    .ToList();

                obligations.Insert(0, new SelectListItem
                {
                    Text = _translationService.GetTranslation("SelectAnOption")
                });

                viewModel.Obligations = obligations;
            }
            else
            {
                // Without a database, only the placeholder is offered.
                viewModel.Obligations = new List<SelectListItem>
                {
                    new SelectListItem
                    {
                        Text = _translationService.GetTranslation("SelectAnOption")
                    }
                };
            }

            // Set last, so the view sees any DatabaseId filled in by the single-database case.
            viewModel.Widget = widget;

            return PartialView("Settings", viewModel);
        }

        [Route("SaveSettings")]
        [HttpPost]
        public ActionResult SaveSettings([FromForm] ObligationStatusWidgetSettingsViewModel model)
        {
            // Rebuilds the settings from the stored JSON, or from defaults when none are stored.
            // The period, placement, obligation, HideNoAssociations, title and database are then
            // overwritten from the form before saving and re-rendering. An unknown widget id gives
            // 400, and a dashboard the user cannot get gives Forbid.
            var widget = _getDashboardWidget.Get(model.Widget.Id);
            if (widget != null)
            {
                var principalities = UserPrincipalityFactory.GetPrincipalities();
                
                var dashboard = _dashboardRepository.GetDashboardForUser(widget.DashboardId, principalities.GetUserId());
                if (dashboard != null)
                {
                    var obligationStatusWidgetSettings = new ObligationStatusWidgetSettings();
                    if (!string.IsNullOrEmpty(widget.Settings))
                    {
                        obligationStatusWidgetSettings = JsonConvert.DeserializeObject<ObligationStatusWidgetSettings>(widget.Settings);
                    }

                    // The dropdown value is split back into period and placement; for example, "7"
                    // becomes Quarter with placement Last.
                    var dates = FromDateRangeValue(model.DateRangeId);
                    obligationStatusWidgetSettings.DatePeriod = dates.Item1;
                    obligationStatusWidgetSettings.DatePeriodPlacement = dates.Item2;
                    
                    // A value that does not parse, such as the placeholder entry's missing value,
                    // is stored as 0, which CreateWidget treats as not set up.
                    if (int.TryParse(model.ObligationId, out var obligationId))
                    {
                        obligationStatusWidgetSettings.ObligationId = obligationId;
                    }
                    else
                    {
                        obligationStatusWidgetSettings.ObligationId = 0;
                    }

                    // A database id of 0 clears the database, which leaves the widget
                    // unconfigured.
                    if (model.DatabaseId != 0)
                    {
                        widget.DatabaseId = model.DatabaseId;
                    }
                    else
                    {
                        widget.DatabaseId = null;
                    }

                    obligationStatusWidgetSettings.HideNoAssociations = model.HideNoAssociations;

                    widget.Title = model.Widget.Title;
                    widget.Settings = JsonConvert.SerializeObject(obligationStatusWidgetSettings);
                    _widgetSaver.Update(widget, principalities.GetUserId());

                    // null is passed as the widget type because CreateWidget does not read it.
                    // This re-render also runs the obligation permission check.
                    return CreateWidget(widget, null);
                }
                else
                {
                    return Forbid();
                }                
            }
            return StatusCode(400, "Requested Widget Data Invalid");
        }

        /// <summary>
        /// Returns a new list on each call with translated labels. Values 1 to 4 are the current
        /// week, month, quarter and year, and values 5 to 8 are the previous ones. This is the same
        /// numbering that ToDateRangeValue and FromDateRangeValue use.
        /// </summary>
        private IEnumerable<SelectListItem> GetDateRanges()
        {
            return new List<SelectListItem>
            {
                new SelectListItem
                {
                    Text = _translationService.GetTranslation("CurrentWeek"),
                    Value = "1"
                },
                new SelectListItem
                {
                    Text = _translationService.GetTranslation("CurrentMonth"),
                    Value = "2"
                },
                new SelectListItem
                {
                    Text = _translationService.GetTranslation("CurrentQuarter"),
                    Value = "3"
                },
                new SelectListItem
                {
                    Text = _translationService.GetTranslation("CurrentYear"),
                    Value = "4"
                },
                new SelectListItem
                {
                    Text = _translationService.GetTranslation("LastWeek"),
                    Value = "5"
                },
                new SelectListItem
                {
                    Text = _translationService.GetTranslation("LastMonth"),
                    Value = "6"
                },
                new SelectListItem
                {
                    Text = _translationService.GetTranslation("LastQuarter"),
                    Value = "7"
                },
                new SelectListItem
                {
                    Text = _translationService.GetTranslation("LastYear"),
                    Value = "8"
                }
            };
        }

        /// <summary>
        /// Encodes the period as 1 to 4 (Week, Month, Quarter, Year) and adds 4 for placement Last,
        /// returning invariant-culture text. Any other period throws NotImplementedException.
        /// </summary>
        private static string ToDateRangeValue(DatePeriod period, DatePeriodPlacement placement)
        {
            var value = 0;
            switch (period)
            {
                case DatePeriod.Week:
                    value = 1;
                    break;
                case DatePeriod.Month:
                    value = 2;
                    break;
                case DatePeriod.Quarter:
                    value = 3;
                    break;
                case DatePeriod.Year:
                    value = 4;
                    break;
                default:
                    throw new NotImplementedException("DatePeriod not known");
            }

            if (placement == DatePeriodPlacement.Last)
            {
                value += 4;
            }

            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reverses ToDateRangeValue. Text that is not an integer yields the defaults Week and
        /// Current. An integer above 4 has 4 taken off and means Last; for example, "6" becomes 2,
        /// which is Month with placement Last.
        /// </summary>
        private static Tuple<DatePeriod,DatePeriodPlacement> FromDateRangeValue(string value)
        {
            var period = DatePeriod.Week;
            var placement = DatePeriodPlacement.Current;

            if (int.TryParse(value, out var periodInt))
            {
                if (periodInt > 4)
                {
                    periodInt -= 4;
                    placement = DatePeriodPlacement.Last;
                }

                // Any integer that does not end up between 1 and 4 at this point, such as 0, 9 or
                // a negative number, throws NotImplementedException.
                switch (periodInt)
                {
                    case 1:
                        period = DatePeriod.Week;
                        break;
                    case 2:
                        period = DatePeriod.Month;
                        break;
                    case 3:
                        period = DatePeriod.Quarter;
                        break;
                    case 4:
                        period = DatePeriod.Year;
                        break;
                    default:
                        throw new NotImplementedException("Unknown DatePeriod Value");
                }
            }

            return new Tuple<DatePeriod, DatePeriodPlacement>(period, placement);
        }
    }
}
