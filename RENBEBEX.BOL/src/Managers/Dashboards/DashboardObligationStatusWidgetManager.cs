/*
 * Builds the obligation status data for a dashboard widget from the widget's stored JSON settings.
 * GetAsync loads the widget, checks that the user may see the configured obligation in the
 * widget's database, then gathers the date range, the latest obligation status report file name
 * and the condition breakdowns sorted by name. It returns null when the settings are missing, when
 * the widget has no database, or when permission is denied. The full title adds the obligation
 * name and a translated date-range phrase from GetDateRangeDescription, but only when both are
 * found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Dashboards.ObligationStatusWidget;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Obligations;
using RENBEBEX.BOL.Domain.Enums.Reporting;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Dashboards;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.DAL.Gateway;
using Newtonsoft.Json;

namespace RENBEBEX.BOL.Managers.Dashboards;
using ObjectType = RENBEBEX.BOL.Domain.Enums.Objects.ObjectType;

public class DashboardObligationStatusWidgetManager : IDashboardObligationStatusWidgetManager {
	private readonly IDashboardWidgetRepository _dashboardWidgetRepository;
	private readonly IObligationConditionReportManager _obligationConditionReportManager;
	private readonly Func<int, IObjectAccessRepository> _funcObjectAccessRepository;
	private readonly Func<int, IObligationRepository> _funcObligationRepository;
	private readonly ITranslationService _translationService;
	private readonly IReportManager _reportManager;

	public DashboardObligationStatusWidgetManager(
		IDashboardWidgetRepository dashboardWidgetRepository,
		IObligationConditionReportManager obligationConditionReportManager,
		Func<int, IObjectAccessRepository> funcObjectAccessRepository,
		Func<int, IObligationRepository> funcObligationRepository,
		ITranslationService translationService,
		IReportManager reportManager
	) {
		_dashboardWidgetRepository = dashboardWidgetRepository;
		_obligationConditionReportManager = obligationConditionReportManager;
		_funcObjectAccessRepository = funcObjectAccessRepository;
		_funcObligationRepository = funcObligationRepository;
		_translationService = translationService;
		_reportManager = reportManager;
	}

	public async Task<ObligationStatus> GetAsync(int widgetId, UserPrincipalities userPrincipalities) {
		DashboardWidget widget = await _dashboardWidgetRepository.GetAsync(widgetId).ConfigureAwait(false);

		// A missing Settings value becomes an empty string rather than being passed as null; a
		// null result from deserializing ends the call below.
		ObligationStatusWidgetSettings settings = JsonConvert.DeserializeObject<ObligationStatusWidgetSettings>(widget.Settings ?? string.Empty);
		if(settings == null)
			return null;
		if(!widget.DatabaseId.HasValue)
			return null;
		int databaseId = widget.DatabaseId.Value;

		// Repositories are built per database through the factory, so the access check runs
		// against the widget's own database.
		IObjectAccessRepository accessRepository = _funcObjectAccessRepository(databaseId);
		// Permission is checked before any report or breakdown work, so a denied user gets null
		// and no report data is read.
		if(!await accessRepository.CheckPermissionAsync(userPrincipalities, ObjectType.Obligation, settings.ObligationId).ConfigureAwait(false)) {
			return null;
		}

		// Item1 is the start and Item2 the end of the range; the same tuple feeds From/To and the
		// breakdown query, so both cover one period.
		Tuple<DateTime, DateTime> dateRange = _obligationConditionReportManager.CalculateStartAndEndDates(settings);

		ReportConfiguration configuration = await _reportManager.GetConfigurationAsync(databaseId).ConfigureAwait(false);
		ReportFile obligationStatusReport = await _reportManager.GetReportAsync(databaseId, configuration, StandardReport.ObligationStatusReport).ConfigureAwait(false);

		// IsSetup is true only for a positive ObligationId; for example 0 gives false.
		ObligationStatus obligationStatus = new() {
			Id = widget.Id,
			ObligationId = settings.ObligationId,
			From = dateRange.Item1,
			To = dateRange.Item2,
			IsSetup = settings.ObligationId > 0,
			DatabaseId = databaseId,
			ReportName = obligationStatusReport.GetLatestFileName(),
		};

		// Breakdowns are appended after the object is built, using the database id already copied
		// into it.
		obligationStatus.Breakdowns.AddRange(await GetBreakdownsAsync(obligationStatus.DatabaseId, settings, dateRange).ConfigureAwait(false));

		string selectedDateDescription = GetDateRangeDescription(settings.DatePeriod, settings.DatePeriodPlacement);

		// GetValueOrDefault gives the same value as databaseId here, because a widget without a
		// database has already returned null.
		Obligation selectedObligation = await _funcObligationRepository(widget.DatabaseId.GetValueOrDefault()).GetObligationAsync(settings.ObligationId).ConfigureAwait(false);

		// FullTitle stays at its default unless both the date phrase and the obligation exist; an
		// unrecognised period gives a null phrase and so no title.
		if(selectedDateDescription != null && selectedObligation != null) {
			obligationStatus.FullTitle = $"{widget.Title} ({selectedObligation.Name.Trim()} - {selectedDateDescription})";
		}

		return obligationStatus;
	}

	/// <summary>
	/// Maps a period and placement to a translated phrase: Last gives the previous whole period,
	/// and any other placement gives the current period to date. For example, Month with Last uses
	/// the "LastMonth" key. A period outside Week, Month, Quarter and Year returns null.
	/// </summary>
	private string GetDateRangeDescription(DatePeriod period, DatePeriodPlacement placement) {

		switch(period) {
			case DatePeriod.Week:
				switch(placement) {
					default:
						return _translationService.GetTranslation("CurrentWeekToDate");

					case DatePeriodPlacement.Last:
						return _translationService.GetTranslation("LastWeek");
				}

			case DatePeriod.Month:
				switch(placement) {
					default:
						return _translationService.GetTranslation("CurrentMonthToDate");

					case DatePeriodPlacement.Last:
						return _translationService.GetTranslation("LastMonth");
				}

			case DatePeriod.Quarter:
				switch(placement) {
					default:
						return _translationService.GetTranslation("CurrentQuarterToDate");

					case DatePeriodPlacement.Last:
						return _translationService.GetTranslation("LastQuarter");
				}

			case DatePeriod.Year:
				switch(placement) {
					default:
						return _translationService.GetTranslation("CurrentYearToDate");

					case DatePeriodPlacement.Last:
						return _translationService.GetTranslation("LastYear");
				}
		}
		return null;
	}

	private async Task<IEnumerable<ObligationConditionBreakdown>> GetBreakdownsAsync(int databaseId, ObligationStatusWidgetSettings settings, Tuple<DateTime, DateTime> dateRange) {
		IEnumerable<ObligationConditionBreakdown> data = await _obligationConditionReportManager.ReportDataAsync(databaseId, settings, dateRange).ConfigureAwait(false);
		// Sorts ascending by Name with the default string comparer; OrderBy is deferred, so the
		// sort runs when the caller enumerates the result.
		data = data.OrderBy(x => x.Name);

		return data;
	}
}
