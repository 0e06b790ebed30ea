using RENBEBEX.BOL.Domain.Enums.Security;
using ISettings = RENBEBEX.BOL.Interfaces.ISettings;
using RENBEBEX.BOL.Interfaces.Managers.Data;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Thresholds;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Data;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Datum;
using RENBEBEX.PrinoNex.Models.Requests.Selections;
using RENBEBEX.PrinoNex.Models.Requests.Thresholds;

namespace RENBEBEX.PrinoNex.Controllers.api.Data;

using System.Globalization;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.PrinoNex.Models.Responses.Datum;
using RENBEBEX.BOL.Services.Calendars;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using PendingDataBreachResponse = RENBEBEX.PrinoNex.Models.Responses.Thresholds.PendingDataBreachResponse;

/// <summary>
/// Provides API endpoints for managing data points.
/// </summary>
/// <param name="dataRepository">The repository for accessing data.</param>
/// <param name="userPrincipalityFactory">The factory for creating user principalities.</param>
/// <param name="roleChecker">The service for checking user roles.</param>
/// <param name="featureCheckManager">The manager for checking feature access.</param>
/// <param name="settings">The application settings.</param>
/// <param name="mapper">The AutoMapper instance.</param>
/// <param name="thresholdBreachManager">The manager for threshold breaches.</param>
/// <param name="dataPointManager">The manager for data points.</param>
/// <param name="dataPointAuditHistoryManager">The manager for data point audit histories.</param>
[Route("api/{databaseId:int}/datapoint")]
[ApiController]
public class DataPointApiController(IDataRepository dataRepository, IUserPrincipalityFactory userPrincipalityFactory, IRoleChecker roleChecker, IFeatureCheckManager featureCheckManager, ISettings settings, IMapper mapper, IThresholdBreachManager thresholdBreachManager, IDataManager dataPointManager, IDataAuditHistoryManager dataPointAuditHistoryManager) : ControllerBase
{
    private readonly IDataRepository _dataRepository = dataRepository;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory = userPrincipalityFactory;
    private readonly IRoleChecker _roleChecker = roleChecker;
    private readonly IFeatureCheckManager _featureCheckManager = featureCheckManager;
    private readonly ISettings _settings = settings;
    private readonly IMapper _mapper = mapper;
    private readonly IThresholdBreachManager _thresholdBreachManager = thresholdBreachManager;
    private readonly IDataManager _dataPointManager = dataPointManager;
    private readonly IDataAuditHistoryManager _dataPointAuditHistoryManager = dataPointAuditHistoryManager;

    /// <summary>
    /// Retrieves the data history for a specific data point.
    /// </summary>
    /// <param name="dataPointId">The identifier of the data point.</param>
    /// <returns>An <see cref="IActionResult" /> representing the operation result containing the data point history.</returns>
    [HttpGet("{dataPointId:long}")]
    public async Task<IActionResult> GetAsync(long dataPointId)
    {
        DatumHistory dataPoint = await _dataPointManager.GetAsync(dataPointId).ConfigureAwait(false);
        return Ok(_mapper.Map<DatumHistoryResponse>(dataPoint));
    }

    /// <summary>
    /// Retrieves the threshold limits for a specific data point.
    /// </summary>
    /// <param name="dataPointId">The identifier of the data point.</param>
    /// <returns>An <see cref="IActionResult" /> representing the operation result containing the threshold limits.</returns>
    [HttpGet("{dataPointId:long}/thresholdlimits")]
    public async Task<IActionResult> GetThresholdLimitsAsync(long dataPointId)
    {
        // Principalities are read once and reused for both the supervisor check and the feature
        // check, so both decisions apply to the same user.
        UserPrincipalities principalities = _userPrincipalityFactory.GetPrincipalities();
        bool isSupervisor = _roleChecker.HasSupervisor(principalities, _settings.CurrentDatabaseID);
        bool canAccessThresholdRule = await _featureCheckManager.HasAccessAsync(principalities, new[] { FeatureCode.Threshold }).ConfigureAwait(false);
        // Edit links are added only when the user is a supervisor and also has access to the
        // threshold feature; either check failing leaves every ViewLink as the mapper produced it.
        bool includeViewLinks = isSupervisor && canAccessThresholdRule;

        // An empty result still yields a response whose Data is an empty sequence rather than an
        // error.
        IEnumerable<ThresholdLimit> response = await _dataRepository.GetThresholdLimitsAsync(dataPointId).ConfigureAwait(false);
        var thresholds = _mapper.Map<IEnumerable<ThresholdLimitResponse>>(response);

        // The links are set on the mapped objects, so the loop has to run after mapping and before
        // the response is built.
        if (includeViewLinks)
        {
            foreach (ThresholdLimitResponse thresholdLimit in thresholds)
            {
                // For example, a limit with ThresholdRuleId 42 gets
                // "/ControlPanel/Thresholds/ThresholdRules/edit/42".
                thresholdLimit.ViewLink = $"/ControlPanel/Thresholds/ThresholdRules/edit/{thresholdLimit.ThresholdRuleId}";
            }
        }

        var responseModel = new ThresholdTableResponse
        {
            Data = thresholds
        };

        return Ok(responseModel);
    }

    /// <summary>
    /// Retrieves the breach details for a specific data point.
    /// </summary>
    /// <param name="dataPointId">The identifier of the data point.</param>
    /// <returns>An <see cref="IActionResult" /> representing the operation result containing the breach details.</returns>
    [HttpGet("{dataPointId:long}/breach/details")]
    [UnchangedCase]
    public async Task<IActionResult> GetBreachDetailsAsync(long dataPointId)
    {
        BreachDetails breachDetails = await _dataRepository.GetBreachDetailsAsync(dataPointId).ConfigureAwait(false);

        var response = new BreachDetailsResponse
        {
            BreachLevel = breachDetails.LevelType,
            DataPointId = breachDetails.Id,
            DataValue = breachDetails.Text,
            Date = breachDetails.Date,
            SamplePointName = breachDetails.SamplePointName,
            Status = CalendarEventStatusService.GetStatusCode(breachDetails),
            ThresholdName = breachDetails.ThresholdName,
            VariableName = breachDetails.VariableName,
            ThresholdRuleName = breachDetails.ThresholdLevelName
        };

        return Ok(response);
    }

    /// <summary>
    /// Checks pending data for a specific request.
    /// </summary>
    /// <param name="request">The request containing pending data details.</param>
    /// <returns>An <see cref="IActionResult" /> representing the operation result containing the pending data breaches and limits.</returns>
    [HttpPost("checkpendingdata")]
    public async Task<IActionResult> CheckPendingDataAsync(CheckPendingDataRequest request)
    {
        var data = _mapper.Map<PendingData>(request);

        // ConvertedValue is cleared first so that a value the mapper copied from the request
        // cannot survive when the text does not parse; non-numeric text stays null.
        data.ConvertedValue = null;
        // Parsing uses the current culture, so "1,5" reads as 1.5 under a comma-decimal culture
        // but is rejected, or read differently, under an invariant-style culture;
        // NumberStyles.Float accepts a sign, a decimal point and an exponent but no thousands
        // separators.
        if (double.TryParse(data.OriginalValue, NumberStyles.Float, CultureInfo.CurrentCulture, out double convertedValue))
        {
            data.ConvertedValue = convertedValue;
        }

        // The validation limits are looked up with the converted value sent by the client, not
        // with the value parsed above, so the two checks can see different numbers.
        VariableValidationRules valueLimits = await _dataPointManager.GetValidationRulesAsync(request.SamplePointId, request.VariableId, request.Date, request.ConvertedValue).ConfigureAwait(false);
        // The threshold check receives the server-parsed value, which is null when the text is not
        // numeric.
        IEnumerable<PendingDataBreach> breaches = await _thresholdBreachManager.CheckPendingDataAsync(data).ConfigureAwait(false);

        return Ok(new CheckPendingDataResponse
        {
            Breaches = _mapper.Map<IEnumerable<PendingDataBreachResponse>>(breaches),
            Limits = _mapper.Map<VariableValidationRulesResponse>(valueLimits)
        });
    }

    /// <summary>
    /// Deletes a specific data point.
    /// </summary>
    /// <param name="dataPointId">The identifier of the data point to delete.</param>
    /// <returns>An <see cref="IActionResult" /> representing the operation result.</returns>
    [HttpDelete("{dataPointId:long}")]
    [UnchangedCase]
    public async Task<IActionResult> DeleteAsync(long dataPointId)
    {
        UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        await _dataPointManager.DeleteDataPointAsync(dataPointId, userPrincipalities).ConfigureAwait(false);
        return Ok();
    }

    /// <summary>
    /// Restores a specific data point.
    /// </summary>
    /// <param name="dataPointId">The identifier of the data point to restore.</param>
    /// <returns>An <see cref="IActionResult" /> representing the operation result.</returns>
    [HttpPut("{dataPointId:long}/restore")]
    public async Task<IActionResult> RestoreAsync(long dataPointId)
    {
        UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        await _dataPointManager.RestoreAsync(userPrincipalities, dataPointId).ConfigureAwait(false);
        return Ok();
    }

    /// <summary>
    /// Updates an existing data point.
    /// </summary>
    /// <param name="request">The request containing updated data point details.</param>
    /// <returns>An <see cref="IActionResult" /> representing the operation result.</returns>
    [HttpPut("{id:long}")]
    public async Task<IActionResult> UpdateAsync(DataPointRequestNew request)
    {
        UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        // The stored record is loaded and mapped first, so any field not assigned below keeps its
        // saved value instead of being reset.
        DatumHistory existingDataPoint = await _dataRepository.GetDataAsync(request.Id).ConfigureAwait(false);
        Datum dataPoint = _mapper.Map<Datum>(existingDataPoint);

        dataPoint.Text = request.Value;
        dataPoint.Comment = request.Comment;
        dataPoint.Uncertainty = request.Uncertainty;
        dataPoint.AnalysisDate = request.AnalysisDate;
        dataPoint.DetectionLimit = request.DetectionLimit;
        dataPoint.TestMethod = request.TestMethod;
        dataPoint.DataQualifier = request.DataQualifier;
        // FirstOrDefault on key/value pairs returns a default pair when the key is absent, so a
        // missing slot sets that user-defined field to null rather than keeping the old value.
        dataPoint.UDF1 = request.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value;
        dataPoint.UDF2 = request.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value;
        dataPoint.UDF3 = request.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value;
        dataPoint.UDF4 = request.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value;
        dataPoint.UDF5 = request.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value;
        // The updating user always comes from the caller's principalities, never from the request.
        dataPoint.UpdateUserId = userPrincipalities.GetDesktopUserId();
        dataPoint.LocationX = request.LocationX;
        dataPoint.LocationY = request.LocationY;
        dataPoint.LocationZ = request.LocationZ;
        // Documents are cleared and rebuilt from DocumentIds, so the request must list every
        // document to keep; an empty list removes all links.
        dataPoint.Documents.Clear();

        foreach (int documentId in request.DocumentIds)
        {
            // Only the id is set; the document records themselves are not loaded here.
            dataPoint.Documents.Add(new Document { Id = documentId });
        }

        // The two flags come from the client and are passed on unchanged, so the caller decides
        // whether this counts as a value change or a comment-only change.
        await _dataPointManager.UpdateDataPointAsync(dataPoint, userPrincipalities, request.ValueWasUpdated, request.OnlyCommentWasUpdated).ConfigureAwait(false);
        return Ok();
    }

    /// <summary>
    /// Updates the detailed information of an existing data point, used in Quick Edit.
    /// </summary>
    /// <param name="request">The request containing detailed data point information.</param>
    /// <returns>An <see cref="IActionResult" /> representing the operation result.</returns>
    [RoleAuthorize(Role.Supervisor)]
    [HttpPut("{id:long}/detailed")]
    public async Task<IActionResult> UpdateDetailedAsync(DataPointDetailedRequest request)
    {
        UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        // This works like UpdateAsync but can also move the point to another sample point,
        // variable, source, sample type or date, which is why the endpoint requires the Supervisor
        // role.
        DatumHistory existingDataPoint = await _dataRepository.GetDataAsync(request.Id).ConfigureAwait(false);
        Datum dataPoint = _mapper.Map<Datum>(existingDataPoint);

        dataPoint.Text = request.Value;
        dataPoint.Comment = request.Comment;
        dataPoint.Uncertainty = request.Uncertainty;
        dataPoint.AnalysisDate = request.AnalysisDate;
        dataPoint.DetectionLimit = request.DetectionLimit;
        dataPoint.TestMethod = request.TestMethod;
        dataPoint.DataQualifier = request.DataQualifier;
        // A user-defined slot left out of the request clears that field.
        dataPoint.UDF1 = request.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value;
        dataPoint.UDF2 = request.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value;
        dataPoint.UDF3 = request.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value;
        dataPoint.UDF4 = request.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value;
        dataPoint.UDF5 = request.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value;
        dataPoint.UpdateUserId = userPrincipalities.GetDesktopUserId();

        // Quick Edit specific
        dataPoint.SamplePointId = request.SamplePointId;
        dataPoint.VariableId = request.VariableId;
        dataPoint.SourceId = request.SourceId;
        dataPoint.SampleTypeId = request.SampleTypeId;
        dataPoint.SampleRef = request.SampleRef;
        dataPoint.LabRef = request.LabRef;
        dataPoint.Date = request.Date;
        dataPoint.EndDate = request.EndDate;
        dataPoint.LocationX = request.LocationX;
        dataPoint.LocationY = request.LocationY;
        dataPoint.LocationZ = request.LocationZ;
        // The document list is replaced, not merged, as in UpdateAsync.
        dataPoint.Documents.Clear();

        foreach (int documentId in request.DocumentIds)
        {
            dataPoint.Documents.Add(new Document { Id = documentId });
        }

        await _dataPointManager.UpdateDataPointAsync(dataPoint, userPrincipalities, request.ValueWasUpdated, request.OnlyCommentWasUpdated).ConfigureAwait(false);
        return Ok();
    }

    /// <summary>
    /// Retrieves the audit history for a specific data point.
    /// </summary>
    /// <param name="dataId">The identifier of the data point.</param>
    /// <returns>An <see cref="IActionResult" /> representing the operation result containing the audit history.</returns>
    [HttpGet("{dataId:long}/history")]
    public async Task<IActionResult> GetAuditHistoryAsync(long dataId)
    {
        IEnumerable<AuditHistory> auditHistories = await _dataPointAuditHistoryManager.GetHistoryAsync(dataId).ConfigureAwait(false);
        IEnumerable<AuditHistoryResponse> response = _mapper.Map<IEnumerable<AuditHistoryResponse>>(auditHistories);
        return Ok(response);
    }

    /// <summary>
    /// Validates a potential duplicate data point.
    /// </summary>
    /// <param name="request">The request containing the data point validation details.</param>
    /// <returns>An <see cref="IActionResult" /> representing the operation result indicating if the data point is a duplicate.</returns>
    [HttpPost("validate")]
    public async Task<IActionResult> ValidateAsync(ValidateDataPointRequest request)
    {
        // Passing the point's own id makes it possible to tell a match with itself apart from a
        // real duplicate; the returned id is the duplicate found.
        long result = await _dataPointManager.GetDuplicateDataPointAsync(request.Id, request.VariableId, request.SamplePointId, request.SourceId, request.StartDate, request.EndDate, request.SampleTypeId, request.LocationX, request.LocationY, request.LocationZ, request.SampleRef, request.LabRef).ConfigureAwait(false);

        // Any id greater than zero counts as a duplicate, so zero or a negative result means none
        // was found; IsDeleted is always false here.
        return Ok(new ObjectExistsResponse
        {
            ExistingObjectId = result,
            Exists = result > 0,
            IsDeleted = false
        });
    }

    /// <summary>
    /// Retrieves the duplicate data point details for a specific data point.
    /// </summary>
    /// <param name="dataPointId">The identifier of the data point.</param>
    /// <returns>An <see cref="IActionResult" /> representing the operation result containing the duplicate data point details.</returns>
    [HttpGet("{dataPointId:long}/duplicates")]
    public async Task<IActionResult> GetDuplicatesAsync(long dataPointId)
    {
        IEnumerable<DuplicateDatum> response = await _dataRepository.GetDuplicatesAsync(dataPointId).ConfigureAwait(false);
        return Ok(_mapper.Map<IEnumerable<DuplicateDatumResponse>>(response));
    }

    /// <summary>
    /// Saves bulk edit changes to data points.
    /// </summary>
    /// <param name="request">The request containing bulk edit changes.</param>
    /// <returns>An <see cref="IActionResult" /> representing the operation result containing whether the bulk edits were saved.</returns>
    [HttpPost("bulkedit")]
    public async Task<IActionResult> SaveBulkEditsAsync(BulkEditRequest request)
    {
        UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        var bulkEdit = _mapper.Map<BulkEdit>(request);

        // The result states whether the bulk edits were saved; a false result still returns 200
        // with false in the body.
        bool response = await _dataPointManager.SaveBulkEditsAsync(userPrincipalities, bulkEdit).ConfigureAwait(false);

        return Ok(response);
    }
}
