/*
 * Builds a checked-out field visit for a user and device. GetVisitAsync loads visit details
 * formatted for a requested or current culture, applies field options, and records a checkout. It
 * then fills sample points, samples, sample templates and variables from a wide DataTable: the
 * first 20 columns hold sample data and each later column encodes one variable. Variable columns
 * are parsed once into a shared list that each row clones, and rows are grouped by SamplePointId,
 * with a completion percentage per sample. Ad hoc and QA/QC data is attached last, because the ad
 * hoc sample point step reads the loaded visit data.
 */
#nullable disable
using AutoMapper;
using AutoMapper.Internal;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.SampleTemplates;
using RENBEBEX.BOL.Domain.Enums.Variables;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.SampleTypes;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Data;
using RENBEBEX.BOL.Interfaces.Managers.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Managers.SamplePoints;
using RENBEBEX.BOL.Interfaces.Managers.SampleTemplates;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTypes;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Samples;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using VariableType = RENBEBEX.BOL.Domain.Enums.Variables.VariableType;

namespace RENBEBEX.BOL.Managers.MonitoringSchedules;

/// <summary>
/// Every load step runs its repository calls one after another, and several run once per variable
/// column, per variable cell or per sample row, so the cost of GetVisitAsync grows with columns
/// times rows.
/// </summary>
public class VisitCheckOutManager : IVisitCheckOutManager
{
    /// <summary>
    /// Previous readings fetched per variable cell; GetSampleTemplatesDataAsync uses the historic
    /// count instead when the visit's ShowHistoricTrend option is on.
    /// </summary>
    private const int _defaultPreviousReadingCount = 5;
    private const int _historicPreviousReadingCount = 10;
    /// <summary>
    /// Equals the value GetVisitRecordMode returns when IsManageTestCosts is true, so only that
    /// flag puts a visit into sample template mode.
    /// </summary>
    private const int _sampleTemplateMode = 4;
    /// <summary>
    /// SampleTaken codes read from each data row: 0 keeps the sample-taken input enabled, and 2
    /// forces the sample's Completion to 100 whatever its variables hold.
    /// </summary>
    private const int _samplePending = 0;
    private const int _sampleNotTaken = 2;

    private readonly IVisitRecordRepository _visitRepository;
    private readonly IVariableRepository _variableRepository;
    private readonly IMapper _mapper;
    private readonly IUsersRepository _usersRepository;
    private readonly IDataManager _dataManager;
    private readonly IDatabaseRepository _databaseRepository;
    private readonly IFieldOptionsRepository _fieldOptionsRepository;
    private readonly ISampleTypeRepository _sampleTypeRepository;
    private readonly ISamplePointManager _samplePointManager;
    private readonly ISampleTemplateManager _sampleTemplateManager;
    private readonly IVisitRecordDataSourceRepository _visitRecordDataSourceRepository;
    private readonly IVisitRecordCheckoutRepository _visitRecordCheckoutRepository;
    private readonly IVisitRecordSiteRepository _visitRecordSiteRepository;
    private readonly IVisitRecordVariableRepository _visitRecordVariableRepository;
    private readonly IVisitRecordThresholdRepository _visitRecordThresholdRepository;
    private readonly IVisitRecordDataRepository _visitRecordDataRepository;
    private readonly ISampleBarcodeRepository _sampleBarcodeRepository;
    private readonly ISampleTemplateRepository _sampleTemplateRepository;
    private readonly ISampleTemplateContainerRepository _sampleTemplateContainerRepository;
    private readonly IVisitRecordSampleTemplateRepository _visitRecordSampleTemplateRepository;
    private readonly IVisitRecordSampleTemplateExclusionRepository _visitRecordSampleTemplateExclusionRepository;
    private readonly IVisitRecordAlertAttachmentRepository _visitRecordAlertAttachmentRepository;
    private readonly IVisitRecordManager _visitRecordManager;

    /// <summary>
    /// Sample type rule ids that mark a sample as blank; for these GetVisitSampleDataAsync reports
    /// RuleId instead of SpecialRuleId.
    /// </summary>
    private readonly List<int> _blankSampleTypes = [11, 12];

    /// <summary>
    /// Only stores the injected dependencies; no loading or validation happens here.
    /// </summary>
    public VisitCheckOutManager(IVisitRecordRepository visitRepository,
                                IVariableRepository variableRepository,
                                IMapper mapper,
                                IUsersRepository usersRepository,
                                IDataManager dataManager,
                                IDatabaseRepository databaseRepository,
                                IFieldOptionsRepository fieldOptionsRepository,
                                ISampleTypeRepository sampleTypeRepository,
                                ISamplePointManager samplePointManager,
                                ISampleTemplateManager sampleTemplateManager,
                                IVisitRecordDataSourceRepository visitRecordDataSourceRepository,
                                IVisitRecordCheckoutRepository visitRecordCheckoutRepository,
                                IVisitRecordSiteRepository visitRecordSiteRepository,
                                IVisitRecordVariableRepository visitRecordVariableRepository,
                                IVisitRecordThresholdRepository visitRecordThresholdRepository,
                                IVisitRecordDataRepository visitRecordDataRepository,
                                ISampleBarcodeRepository sampleBarcodeRepository,
                                ISampleTemplateRepository sampleTemplateRepository,
                                ISampleTemplateContainerRepository sampleTemplateContainerRepository,
                                IVisitRecordSampleTemplateRepository visitRecordSampleTemplateRepository,
                                IVisitRecordSampleTemplateExclusionRepository visitRecordSampleTemplateExclusionRepository,
                                IVisitRecordAlertAttachmentRepository visitRecordAlertAttachmentRepository,
                                IVisitRecordManager visitRecordManager)
    {
        _databaseRepository = databaseRepository;
        _visitRepository = visitRepository;
        _variableRepository = variableRepository;
        _usersRepository = usersRepository;
        _dataManager = dataManager;
        _mapper = mapper;
        _fieldOptionsRepository = fieldOptionsRepository;
        _sampleTypeRepository = sampleTypeRepository;
        _samplePointManager = samplePointManager;
        _sampleTemplateManager = sampleTemplateManager;
        _visitRecordDataSourceRepository = visitRecordDataSourceRepository;
        _visitRecordCheckoutRepository = visitRecordCheckoutRepository;
        _visitRecordSiteRepository = visitRecordSiteRepository;
        _visitRecordVariableRepository = visitRecordVariableRepository;
        _visitRecordThresholdRepository = visitRecordThresholdRepository;
        _visitRecordDataRepository = visitRecordDataRepository;
        _sampleBarcodeRepository = sampleBarcodeRepository;
        _sampleTemplateRepository = sampleTemplateRepository;
        _sampleTemplateContainerRepository = sampleTemplateContainerRepository;
        _visitRecordSampleTemplateRepository = visitRecordSampleTemplateRepository;
        _visitRecordSampleTemplateExclusionRepository = visitRecordSampleTemplateExclusionRepository;
        _visitRecordAlertAttachmentRepository = visitRecordAlertAttachmentRepository;
        _visitRecordManager = visitRecordManager;
    }

    /// <summary>
    /// Culture resolution, header loading, checkout and data loading run strictly in sequence. A
    /// null result is only possible at the checkout step, and everything after it assumes a
    /// checkout id was issued.
    /// </summary>
    public async Task<Visit> GetVisitAsync(int visitId, string username, int sourceId, int databaseId, string cultureCode, string deviceName)
    {
        // The user is resolved first because its Id is needed both for the checkout and for the
        // per-user visit data query.
        var user = await _usersRepository.GetUserByNameAsync(username).ConfigureAwait(false);

        // Defaults come from the current thread: the culture name from the UI culture, and the
        // display name and separators from CurrentCulture. A non-blank cultureCode replaces all
        // four values from one culture, and an unknown code makes the CultureInfo constructor
        // throw CultureNotFoundException.
        var culture = Thread.CurrentThread.CurrentUICulture.Name;
        var cultureName = CultureInfo.CurrentCulture.DisplayName;
        var currencySymbol = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; 
        var groupSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;

        if (!string.IsNullOrWhiteSpace(cultureCode))
        {
            var specificCulture = new CultureInfo(cultureCode);
            culture = specificCulture.Name;
            cultureName = specificCulture.DisplayName;
            currencySymbol = specificCulture.NumberFormat.NumberDecimalSeparator;
            groupSeparator = specificCulture.NumberFormat.NumberGroupSeparator;
        }

        // currentDateTime is derived from the loaded NextDate and PlannedDate and later serves as
        // the reference time for variable validation and previous readings.
        var visit = await _visitRepository.GetVisitDetailsAsync(visitId, culture, cultureName, currencySymbol, groupSeparator).ConfigureAwait(false);
        var currentDateTime = GetVisitDate(visit);

        var options = await _fieldOptionsRepository.GetAsync().ConfigureAwait(false);
        visit.IsAdHocQaQcEnabled = options.EnableAdHocQaQc;
        visit.IsAdHocSamplingEnabled = options.EnableAdHocSampling;

        visit.SampleTypes = await _sampleTypeRepository.GetSampleTypesAsync(visitId).ConfigureAwait(false);
        // Template mode is true only when GetVisitRecordMode returns 4, which happens only when
        // IsManageTestCosts is set.
        visit.IsSampleTemplateMode = GetVisitRecordMode(visit) == _sampleTemplateMode;
        visit.Sources = await _visitRecordDataSourceRepository.GetSourcesForFieldAsync(visitId).ConfigureAwait(false);
        visit.ShowHistoricTrend = options.EnableHistoryDownload;
        visit.MaxImageWidthOrHeight = options.MaxImageWidthOrHeight;

        // The database lookup is synchronous, and its Description becomes the visit's database
        // name.
        var database = _databaseRepository.GetDatabase(databaseId);
        visit.DatabaseName = database.Description;
        visit.DatabaseId = databaseId;
        visit.Id = visitId;
        visit.SourceId = sourceId;

        var reports = await _visitRecordManager.GetServerReportsWithDisplayNameAsync().ConfigureAwait(false);
        var attachments = await _visitRecordAlertAttachmentRepository.GetForAsync(visitId).ConfigureAwait(false);
        // The projection is deferred, so each report lookup runs only when FieldReportAttachments
        // is enumerated. At that point First throws InvalidOperationException if an attachment's
        // value matches no report key.
        visit.FieldReportAttachments = attachments.Where(x => x.Key == AlertType.FieldReport)
                                                  .Select(x => reports.First(y => y.Key == x.Value).Value);

        // The checkout is recorded only after the header data above has loaded. A returned id of 0
        // makes the method return null, so none of the visit data below is read.
        var visitRecordCheckoutId = await _visitRecordCheckoutRepository.CheckoutVisitAsync(visitId, user.Id, deviceName).ConfigureAwait(false);

        if (visitRecordCheckoutId == 0)
        {
            return null;
        }

        visit.CheckoutId = visitRecordCheckoutId;
        // This must run before GetAndAssignSamplePointsForAdhocAsync, which drops sample points
        // already present in VisitData.
        visit.VisitData = await GetVisitDataAsync(visitId, currentDateTime, culture, sourceId, user.Id, visit.ShowHistoricTrend).ConfigureAwait(false);
        visit.LabOnlyTemplates = await GetLabTemplatesForVisitAsync(visitId).ConfigureAwait(false);

        var sources = await _visitRecordDataSourceRepository.GetForAsync(visitId).ConfigureAwait(false);
        // In template mode completion depends only on the visit having no lab-only templates.
        // Otherwise the field source count must equal the count of all sources for the visit, e.g.
        // 2 field sources out of 3 gives false.
        if (visit.IsSampleTemplateMode == true)
        {
            visit.CanComplete = !visit.LabOnlyTemplates.Any();
        }
        else
        {
            visit.CanComplete = visit.Sources.Count() == sources.Count();
        }

        // These four steps mutate visit in place; the sample template step reads visit.Culture for
        // its option lookups.
        await GetAndAssignQaQcSampleTypesAsync(visit).ConfigureAwait(false);
        await GetAndAssignSamplePointsForAdhocAsync(visit).ConfigureAwait(false);
        await GetAndAssignSampleTypesForAdhocAsync(visit).ConfigureAwait(false);
        await GetAndAssignSampleTemplatesForAdhocAsync(visit).ConfigureAwait(false);

        // Stamped with local time after all loading has finished.
        visit.DownloadDate = DateTime.Now;
        return visit;
    }

    /// <summary>
    /// Returns templates attached to the visit whose data source has ShowInMPField false. The
    /// property pattern also excludes templates with no data source. Containers are loaded with one
    /// repository call per matching template.
    /// </summary>
    private async Task<IEnumerable<VisitSampleTemplate>> GetLabTemplatesForVisitAsync(int visitId)
    {
        var allSampleTemplates = await _sampleTemplateRepository.GetAllForFieldAsync().ConfigureAwait(false);
        var visitRecordSampleTemplates = await _visitRecordSampleTemplateRepository.GetForAsync(visitId).ConfigureAwait(false);

        var templates = new List<VisitSampleTemplate>();
        // The Where is deferred until the foreach below, and Any rescans the visit's templates for
        // each candidate.
        var labOnlyTemplates = allSampleTemplates.Where(x => x.DataSource is { ShowInMPField: false } && visitRecordSampleTemplates.Any(y => y.Id == x.Id));

        foreach (var item in labOnlyTemplates)
        {
            var template = new VisitSampleTemplate
            {
                Id = item.Id,
                Name = item.Name,
            };

            if (item.DataSource is not null)
            {
                template.DataSourceId = item.DataSource.Id.GetValueOrDefault();
                template.DataSourceName = item.DataSource.Name;
            }

            template.Containers.AddRange(await _sampleTemplateContainerRepository.GetForIdAsync(item.Id).ConfigureAwait(false));
            templates.Add(template);
        }

        return templates;
    }

    /// <summary>
    /// Runs only when ad hoc sampling is enabled. The mapper receives UseVariableLongNames through
    /// the LongNameVariables item, and each variable of each template then gets its options loaded
    /// individually for the visit culture.
    /// </summary>
    private async Task GetAndAssignSampleTemplatesForAdhocAsync(Visit visit)
    {
        if (visit.IsAdHocSamplingEnabled)
        {
            var sampleTemplates = await _sampleTemplateManager.GetSampleTemplatesForFieldOnlyAsync().ConfigureAwait(false);

            var options = await _fieldOptionsRepository.GetAsync().ConfigureAwait(false);
            visit.AdhocSampleTemplates = _mapper.Map<IEnumerable<VisitSampleTemplate>>(sampleTemplates, opts => opts.Items["LongNameVariables"] = options.UseVariableLongNames);

            foreach (var template in visit.AdhocSampleTemplates)
            {
                foreach (var variable in template.Variables)
                {
                    SetupVariableOptions(await _variableRepository.GetVariableOptionsAsync(variable.Id, visit.Culture).ConfigureAwait(false), variable);
                }
            }
        }
    }

    /// <summary>
    /// AdhocSampleTypes is left unassigned when ad hoc sampling is disabled.
    /// </summary>
    private async Task GetAndAssignSampleTypesForAdhocAsync(Visit visit)
    {
        if (visit.IsAdHocSamplingEnabled)
        {
            visit.AdhocSampleTypes = await _sampleTypeRepository.GetSampleTypesWithoutQacTypesAsync().ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Collects sample points for every site on the visit, mapped with UseSamplePointLongNames. It
    /// keeps only those with no entry in VisitData, so a point already in the visit is not offered
    /// again as ad hoc.
    /// </summary>
    private async Task GetAndAssignSamplePointsForAdhocAsync(Visit visit)
    {
        if (visit.IsAdHocSamplingEnabled)
        {
            var visitSamplePointsCollection = new List<VisitSamplePoint>();
            var siteIds = await _visitRecordSiteRepository.GetForAsync(visit.Id).ConfigureAwait(false);

            var options = await _fieldOptionsRepository.GetAsync().ConfigureAwait(false);

            foreach (var siteId in siteIds)
            {
                var samplePoints = await _samplePointManager.GetSamplePointsBySiteIdAsync(siteId).ConfigureAwait(false);
                var visitSamplePoints = _mapper.Map<IEnumerable<VisitSamplePoint>>(samplePoints, opts => opts.Items["LongName"] = options.UseSamplePointLongNames);
                visitSamplePointsCollection.AddRange(visitSamplePoints);
            }

            // visitDataIds is a deferred query, so Contains walks VisitData again for each
            // candidate point.
            var visitDataIds = visit.VisitData.Select(x => x.SamplePointId);
            visit.AdhocSamplePoints = visitSamplePointsCollection.Where(x => !visitDataIds.Contains(x.SamplePointId));
        }
    }

    /// <summary>
    /// QaQcTypes is always assigned. Their SamplePoint is resolved only when ad hoc QA/QC is
    /// enabled and the type carries a positive SamplePointId; otherwise SamplePoint is left as
    /// loaded.
    /// </summary>
    private async Task GetAndAssignQaQcSampleTypesAsync(Visit visit)
    {
        visit.QaQcTypes = await _sampleTypeRepository.GetQaQcSampleTypesAsync().ConfigureAwait(false);

        if (visit.IsAdHocQaQcEnabled)
        {
            var options = await _fieldOptionsRepository.GetAsync().ConfigureAwait(false);

            foreach (var qaqcType in visit.QaQcTypes)
            {
                if (qaqcType.SamplePointId.HasValue && qaqcType.SamplePointId > 0)
                {
                    var samplePoint = await _samplePointManager.GetSamplePointWithSiteDataByIdAsync(qaqcType.SamplePointId.Value).ConfigureAwait(false);
                    qaqcType.SamplePoint = _mapper.Map<VisitSamplePoint>(samplePoint, opts => opts.Items["LongName"] = options.UseSamplePointLongNames);
                }
            }
        }
    }

    /// <summary>
    /// Variable types not listed here leave Options unchanged. Dropdown and Multiselect copy the
    /// supplied pairs into a new list. The Check types get a fixed three-state list in which key 2
    /// is Not_Set, and the Change types get a fixed two-state list with keys 1 and 0; supplied
    /// options are ignored for every fixed list.
    /// </summary>
    private static void SetupVariableOptions(IEnumerable<KeyValuePair<string, string>> variableOptions, VisitVariable visitVariable)
    {
        switch (visitVariable.Type)
        {
            case VariableType.Multiselect or VariableType.Dropdown:
                visitVariable.Options = variableOptions.Select(x => new KeyValuePair<string, string>(x.Key, x.Value)).ToList();
                return;
            case VariableType.CheckOnOff:
                visitVariable.Options =
                [
                    new KeyValuePair<string, string>("1", "On"),
                    new KeyValuePair<string, string>("2", "Not_Set"),
                    new KeyValuePair<string, string>("0", "Off")
                ];

                return;
            case VariableType.CheckTrueFalse:
                visitVariable.Options =
                [
                    new KeyValuePair<string, string>("1", "True"),
                    new KeyValuePair<string, string>("2", "Not_Set"),
                    new KeyValuePair<string, string>("0", "False")
                ];

                return;
            case VariableType.CheckYesNo:
                visitVariable.Options =
                [
                    new KeyValuePair<string, string>("1", "Yes"),
                    new KeyValuePair<string, string>("2", "Not_Set"),
                    new KeyValuePair<string, string>("0", "No")
                ];

                return;
            case VariableType.ChangeOnOff:
                visitVariable.Options =
                [
                    new KeyValuePair<string, string>("1", "On"),
                    new KeyValuePair<string, string>("0", "Off")
                ];

                return;
            case VariableType.ChangeTrueFalse:
                visitVariable.Options =
                [
                    new KeyValuePair<string, string>("1", "True"),
                    new KeyValuePair<string, string>("0", "False")
                ];

                return;
            case VariableType.ChangeYesNo:
                visitVariable.Options =
                [
                    new KeyValuePair<string, string>("1", "Yes"),
                    new KeyValuePair<string, string>("0", "No")
                ];

                return;
        }
    }

    /// <summary>
    /// Returns the first validation entry for the variable and sample point, or null when none
    /// exists.
    /// </summary>
    private static VariableValidation GetVisitVariablesValidation(IEnumerable<VariableValidation> variableValidation, int variableId, int samplePointId)
    {
        return variableValidation.Where(x => x.VariableId == variableId && x.SamplePointId == samplePointId).FirstOrDefault();
    }

    /// <summary>
    /// Thresholds are filtered to the variable and sample point and materialized into a list before
    /// mapping.
    /// </summary>
    private IEnumerable<ThresholdVisitRule> GetVisitThresholds(IEnumerable<VisitThreshold> thresholds, int variableId, int samplePointId)
    {
        var variableThresholds = thresholds.Where(x => x.VariableId == variableId && x.SamplePointId == samplePointId).ToList();
        return _mapper.Map<IEnumerable<ThresholdVisitRule>>(variableThresholds);
    }
    
    /// <summary>
    /// Variable column names have the form name&lt;IDS&gt;id|type|template. For example,
    /// pH&lt;IDS&gt;17|3|Field gives Name pH, Id 17, Type (VariableType)3 and TemplateName Field. A
    /// name without exactly one non-empty part on each side of &lt;IDS&gt; returns null. Fewer than
    /// three pipe parts throws IndexOutOfRangeException, and a non-numeric id or type throws
    /// FormatException.
    /// </summary>
    private static VisitVariable ExtractVariableColumnData(DataTable visitData, int columnIndex, VisitVariable visitVariable)
    {
        var splitColumnName = visitData.Columns[columnIndex].ColumnName.Split(["<IDS>"], StringSplitOptions.RemoveEmptyEntries);
        if (splitColumnName.Length == 2)
        {
            var variableName = splitColumnName[0];
            var variableIds = splitColumnName[1].Split('|');

            visitVariable.Name = variableName;
            visitVariable.Id = int.Parse(variableIds[0], CultureInfo.InvariantCulture);
            visitVariable.Type = (VariableType)int.Parse(variableIds[1], CultureInfo.InvariantCulture);
            visitVariable.TemplateName = variableIds[2];

            return visitVariable;
        }

        return null;
    }

    /// <summary>
    /// Uses the same parsing rule as ExtractVariableColumnData, so it returns an id for exactly the
    /// columns that method accepts. That match is what lets GetSampleTemplatesDataAsync find each
    /// column's entry in the list built in Step 1.
    /// </summary>
    private static int? GetVariableIdFromColumn(DataTable visitData, int columnIndex)
    {
        var splitColumnName = visitData.Columns[columnIndex].ColumnName.Split(["<IDS>"], StringSplitOptions.RemoveEmptyEntries);
        if (splitColumnName.Length == 2)
        {
            var variableIds = splitColumnName[1].Split('|');

            return int.Parse(variableIds[0], CultureInfo.InvariantCulture);
        }

        return null;
    }

    /// <summary>
    /// Returns the third pipe part, or an empty string when the column is not a variable column.
    /// </summary>
    private static string GetSampleTemplateNameFromColumn(DataTable visitData, int columnIndex)
    {
        var splitColumnName = visitData.Columns[columnIndex].ColumnName.Split(["<IDS>"], StringSplitOptions.RemoveEmptyEntries);
        if (splitColumnName.Length == 2)
        {
            var variableIds = splitColumnName[1].Split('|');
            return variableIds[2];
        }

        return string.Empty;
    }

    /// <summary>
    /// Copies the fixed site and sample point columns from the first row seen for a sample point;
    /// Convert.ToInt32 throws if SiteId or SamplePointId is DBNull.
    /// </summary>
    private void GetVisitSamplePointDetailsData(VisitSamplePoint visitSamplePoint, DataRow rowItem, IEnumerable<ExcludedObject> excludedTemplates)
    {
        visitSamplePoint.Site = rowItem["Site"].ToString();
        visitSamplePoint.SiteId = Convert.ToInt32(rowItem["SiteId"], CultureInfo.InvariantCulture);
        visitSamplePoint.SamplePoint = rowItem["SamplePoint"].ToString();
        visitSamplePoint.SamplePointId = Convert.ToInt32(rowItem["SamplePointId"], CultureInfo.InvariantCulture);
        visitSamplePoint.Long = rowItem["Long"].ToString();
        visitSamplePoint.Lat = rowItem["Lat"].ToString();
        visitSamplePoint.DataLong = rowItem["DataLong"].ToString();
        visitSamplePoint.DataLat = rowItem["DataLat"].ToString();
        visitSamplePoint.FieldInstruction = rowItem["SamplePointFieldInstruction"].ToString();

        // Keeps only exclusions in which this sample point excludes a sample template, and stores
        // those template ids.
        visitSamplePoint.ExcludedTemplates.AddRange(excludedTemplates.Where(x => x.ExcludedObjectType == ObjectType.SamplePoint && x.ExcludedObjectId == visitSamplePoint.SamplePointId && x.ObjectType == ObjectType.SampleTemplate).Select(x => x.ObjectId));
    }

    /// <summary>
    /// An overdue NextDate wins, then a future PlannedDate, else now. With now at 10:00, NextDate
    /// 09:00 gives 09:00; NextDate 11:00 with PlannedDate 12:00 gives 12:00; NextDate 11:00 with no
    /// PlannedDate gives 10:00.
    /// </summary>
    private static DateTime GetVisitDate(Visit visit)
    {
        var dateTime = DateTime.Now;

        if (visit.NextDate.HasValue && visit.NextDate < dateTime)
        {
            dateTime = visit.NextDate.Value;
        }
        else if (visit.PlannedDate.HasValue && visit.PlannedDate > dateTime)
        {
            dateTime = visit.PlannedDate.Value;
        }

        return dateTime;
    }

    /// <summary>
    /// Flags are checked in priority order, so IsManageTestCosts outranks the others. Unset flags
    /// count as false, and 1 is returned when none is set.
    /// </summary>
    private int GetVisitRecordMode(Visit visit)
    {
        if (visit.IsManageTestCosts.GetValueOrDefault())
        {
            return 4;
        }

        if (visit.IsManualVariables.GetValueOrDefault())
        {
            return 3;
        }

        if (visit.IsManageSuites.GetValueOrDefault())
        {
            return 2;
        }

        return 1;
    }

    /// <summary>
    /// Turns the DataTable, one row per sample, into sample points. The DataTable is disposed when
    /// the method returns. Validation uses the visit's reference time while thresholds use the
    /// current time.
    /// </summary>
    private async Task<List<VisitSamplePoint>> GetVisitDataAsync(int visitId, DateTime currentDateTime, string culture, int sourceId, int userId, bool addHistoricData)
    {
        var visitSamplePoints = new List<VisitSamplePoint>();

        using var visitData = await _visitRecordDataRepository.GetVisitDataAsync(visitId, userId, sourceId, culture).ConfigureAwait(false);
        var variableValidation = await _visitRecordVariableRepository.GetVisitVariableValidationAsync(visitId, currentDateTime, culture).ConfigureAwait(false);
        var thresholds = await _visitRecordThresholdRepository.GetVisitThresholdsAsync(visitId, DateTime.Now, sourceId, culture).ConfigureAwait(false);
        var variableOptions = await _variableRepository.GetVariableOptionsForVisitRecordAsync(visitId, culture).ConfigureAwait(false);
        var tableSampleTemplates = await _sampleTemplateManager.GetSampleTemplatesForFieldOnlyAsync().ConfigureAwait(false);
        var excludedTemplates = await _visitRecordSampleTemplateExclusionRepository.GetForAsync(visitId).ConfigureAwait(false);

        var samplePointIds = new List<int>();
        var totalColumns = visitData.Columns.Count;
        var variables = new List<VisitVariable>();

        // Step 1. Initial Loop to extract Variable Data
        var columnIndex = 20;
        // Each column that parses costs one GetByIdAsync call, and columns that do not parse are
        // skipped. The same variable id can appear in several columns with different template
        // names.
        while (columnIndex < totalColumns)
        {
            var visitVariable = new VisitVariable();
            visitVariable = ExtractVariableColumnData(visitData, columnIndex, visitVariable);

            if (visitVariable != null)
            {
                // get additional info from table
                var variable = await _variableRepository.GetByIdAsync(visitVariable.Id).ConfigureAwait(false);
                visitVariable.Colour = variable.Colour;
                visitVariable.FieldInstruction = variable.FieldInstruction;

                // The visit's option rows are filtered to this variable and turned into value and
                // display pairs; SetupVariableOptions then decides whether to use them.
                SetupVariableOptions(variableOptions.Where(x => x.Id == visitVariable.Id).Select(x => new KeyValuePair<string, string>(x.OptionValue, x.DisplayName)), visitVariable);
                variables.Add(visitVariable);
            }
            columnIndex++;
        }

        // Step 2. Main Loop to extract Visit Data
        var rowIndex = 0;
        // Rows are grouped by SamplePointId in order of first appearance. samplePointIds mirrors
        // visitSamplePoints, so Single always finds exactly one point for a repeated id.
        while (rowIndex < visitData.Rows.Count)
        {
            var rowItem = visitData.Rows[rowIndex];
            var samplePointId = Convert.ToInt32(rowItem["SamplePointId"], CultureInfo.InvariantCulture);

            VisitSamplePoint existingSamplePoint;

            if (samplePointIds.Contains(samplePointId))
            {
                existingSamplePoint = visitSamplePoints.Where(x => x.SamplePointId == samplePointId).Single();
                var sampleData = await GetVisitSampleDataAsync(rowItem).ConfigureAwait(false);
                sampleData.SampleTemplates = await GetSampleTemplatesDataAsync(visitData, variableValidation, thresholds, totalColumns, samplePointId, rowItem, addHistoricData, tableSampleTemplates, variables, currentDateTime).ConfigureAwait(false);

                existingSamplePoint.Samples.Add(sampleData);
            }
            else
            {
                samplePointIds.Add(samplePointId);
                existingSamplePoint = new VisitSamplePoint
                {
                    Samples = []
                };

                // Sample point details come only from the first row for that point; later rows add
                // only samples.
                GetVisitSamplePointDetailsData(existingSamplePoint, rowItem, excludedTemplates);

                // get sample data.
                var sampleData = await GetVisitSampleDataAsync(rowItem).ConfigureAwait(false);
                sampleData.SampleTemplates = await GetSampleTemplatesDataAsync(visitData, variableValidation, thresholds, totalColumns, samplePointId, rowItem, addHistoricData, tableSampleTemplates, variables, currentDateTime).ConfigureAwait(false);
                existingSamplePoint.Samples.Add(sampleData);
                visitSamplePoints.Add(existingSamplePoint);
            }

            // Completion is calculated for each sample as its row is read.
            var currentSample = existingSamplePoint.Samples.Last();
            // A not-taken sample counts as complete. Otherwise completion is the share of
            // non-blank variable values, rounded by Math.Round's default to-even rule: 5 of 8
            // gives 62.5, which rounds to 62. With no value filled or no variables, Completion is
            // not set and no division happens.
            if (currentSample.SampleTaken == _sampleNotTaken)
            {
                currentSample.Completion = 100;
            }
            else
            {
                // calculate how much of the sample is completed.
                var sampleVariables = currentSample.SampleTemplates.SelectMany(x => x.Variables).ToList();
                var numComplete = 0;

                foreach (var v in sampleVariables)
                {
                    if (!string.IsNullOrWhiteSpace(v.Value))
                    {
                        numComplete++;
                    }
                }

                if (numComplete > 0)
                {
                    currentSample.Completion = Math.Round(numComplete * 100.0 / sampleVariables.Count, 0);
                }
            }

            rowIndex++;
        }

        return visitSamplePoints;
    }

    /// <summary>
    /// Walks the variable columns of one row and groups cells that are not excluded into templates
    /// by template name, keeping column order.
    /// </summary>
    private async Task<IEnumerable<VisitSampleTemplate>> GetSampleTemplatesDataAsync(DataTable visitData, IEnumerable<VariableValidation> variableValidation, IEnumerable<VisitThreshold> thresholds, int totalColumns, int visitSamplePointId, DataRow rowItem, bool addHistoricData, IEnumerable<SampleTemplate> tableSampleTemplates, IEnumerable<VisitVariable> variables, DateTime visitDate)
    {
        var sampleTemplates = new List<VisitSampleTemplate>();
        // The historic trend option raises the previous readings per cell from 5 to 10.
        var numPreviousReadings = _defaultPreviousReadingCount;
        if (addHistoricData)
        {
            numPreviousReadings = _historicPreviousReadingCount;
        }

        var columnIndex = 20; // first 20 columns are sample data.

        while (columnIndex < totalColumns)
        {
            var variableId = GetVariableIdFromColumn(visitData, columnIndex);

            if (variableId.HasValue)
            {
                var value = rowItem[columnIndex].ToString();

                if (value != "~EXCLUDE~") // skip ad hoc spacers
                {
                    // The lookup matches on both id and template name because one variable can sit
                    // in several templates. The Step 1 entry is cloned, and the per-sample Value,
                    // PreviousReadings and Validation are set on the clone.
                    var sampleTemplateName = GetSampleTemplateNameFromColumn(visitData, columnIndex);
                    var visitVariableFromTable = variables.FirstOrDefault(x => x.Id == variableId.Value && x.TemplateName == sampleTemplateName);
                    var visitVariable = (VisitVariable)visitVariableFromTable.Clone();

                    visitVariable.Value = value;
                    // One data manager call is made per cell, limited to numPreviousReadings and
                    // using visitDate as the reference time.
                    visitVariable.PreviousReadings = await _dataManager.GetPreviousReadingsForVariableInSamplePointAsync(visitVariable.Id, visitSamplePointId, numPreviousReadings, visitDate).ConfigureAwait(false);

                    var thresholdsForVariable = GetVisitThresholds(thresholds, visitVariable.Id, visitSamplePointId);
                    var validation = GetVisitVariablesValidation(variableValidation, visitVariable.Id, visitSamplePointId);
                    visitVariable.Validation = new VariableValidationDetail
                    {
                        Value = validation,
                        Thresholds = thresholdsForVariable
                    };

                    // Template names are compared with invariant culture, so a variable joins the
                    // template already created for its name, and the first variable with a new
                    // name creates one.
                    if (sampleTemplates.Exists(x => string.Equals(x.Name, visitVariable.TemplateName, StringComparison.InvariantCulture)))
                    {
                        sampleTemplates.Find(x => string.Equals(x.Name, visitVariable.TemplateName, StringComparison.InvariantCulture)).Variables.Add(visitVariable);
                    }
                    else
                    {
                        var variablesForSampleTemplate = new List<VisitVariable>
                        {
                            visitVariable
                        };

                        var sampleTemplate = new VisitSampleTemplate
                        {
                            Name = visitVariable.TemplateName,
                            Variables = variablesForSampleTemplate
                        };

                        // Metadata is looked up by exact name; when no field template matches, the
                        // template keeps its default Id, data source and containers.
                        var sampleTemplateFromTable = tableSampleTemplates.Where(x => x.Name == visitVariable.TemplateName).FirstOrDefault(); ;
                        if (sampleTemplateFromTable != null)
                        {
                            sampleTemplate.Id = sampleTemplateFromTable.Id;
                            sampleTemplate.DataSourceId = sampleTemplateFromTable.DataSource.Id.GetValueOrDefault();
                            sampleTemplate.DataSourceName = sampleTemplateFromTable.DataSource.Name;
                            sampleTemplate.Containers.AddRange(sampleTemplateFromTable.Containers);
                        }

                        sampleTemplates.Add(sampleTemplate);
                    }
                }
            }

            columnIndex++;
        }

        return sampleTemplates;
    }

    /// <summary>
    /// Maps the fixed sample columns of one row. The (int) casts need those columns to hold ints
    /// and throw on DBNull, while the as DateTime? casts give null for DBNull.
    /// </summary>
    private async Task<VisitSample> GetVisitSampleDataAsync(DataRow rowItem)
    {
        var visitSample = new VisitSample
        {
            SampleTime = rowItem["SampleTime"].ToString(),
            SampleTaken = (int)rowItem["SampleTaken"],
            SampleTakenId = (int)rowItem["SampleTakenId"],
            Comment = rowItem["Comments"].ToString(),
            CommentId = (int)rowItem["CommentId"],
            SampleTypeId = (int)rowItem["lSampleTypeID"],
            SampleReference = rowItem["SampleReference"].ToString(),
            Contact = rowItem["Contact"].ToString(),
            SampleDate = rowItem["SampleDate"] as DateTime?,
            HasBeenAssignedToMe = (int)rowItem["HasBeenAssignedToMe"] == 1,
            AssignedDate = rowItem["dtAssigned"] as DateTime?
        };

        // Only pending samples, with SampleTaken 0, keep the sample-taken input enabled; a
        // non-blank comment or reference is flagged as historic.
        visitSample.IsSampleTakenDisabled = visitSample.SampleTaken != _samplePending;
        if (!string.IsNullOrWhiteSpace(visitSample.Comment))
        {
            visitSample.IsCommentHistoric = true;
        }

        if (!string.IsNullOrWhiteSpace(visitSample.SampleReference))
        {
            visitSample.IsSampleRefHistoric = true;
        }

        // SampleTypeRuleId starts as the field sample type's SpecialRuleId and is replaced by
        // RuleId when that rule is one of the blank rule ids.
        var fieldSampleType = await _sampleTypeRepository.GetSampleTypeForFieldByIdAsync(visitSample.SampleTypeId).ConfigureAwait(false);
        visitSample.SampleTypeRuleId = fieldSampleType.SpecialRuleId;

        if (_blankSampleTypes.Contains(fieldSampleType.RuleId))
        {
            visitSample.IsBlankSampleType = true;
            visitSample.SampleTypeRuleId = fieldSampleType.RuleId;
        }

        // Barcodes are loaded only when lSampleId holds an int, so a DBNull id skips the barcode
        // call.
        if (rowItem["lSampleId"] is int sampleId)
        {
            visitSample.Barcodes.AddRange(await _sampleBarcodeRepository.GetForAsync(sampleId).ConfigureAwait(false));
        }

        return visitSample;
    }
}
