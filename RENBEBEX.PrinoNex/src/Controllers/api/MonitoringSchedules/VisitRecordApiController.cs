/*
 * Serves HTTP endpoints for visit records: reading, listing, updating, deleting and restoring
 * them; rechecking; checking visits out to field devices and back in; attaching files; and
 * producing exports and report links. Most actions follow the same path: read the caller's
 * principalities from the factory, hand the request to a visit manager, repository or export
 * manager, then map the domain result to a response model with AutoMapper. File exports write into
 * a MemoryStream, rewind it and return it with a Content-Disposition attachment header built by
 * EncodeFilename. Access is declared through feature, role and object attributes on each action.
 * CancelVisitAsync and the date-range lab export also make explicit object-permission checks,
 * because the object to check is only known after a lookup or is optional.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Exports;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Exports;
using ExportParameterType = RENBEBEX.BOL.Domain.Exports.ExportParameterType;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Exports;
using RENBEBEX.BOL.Interfaces.Managers.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.TableBuilders;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Services.Exporting;
using RENBEBEX.PrinoNex.Models.Requests.MonitoringSchedules;
using RENBEBEX.PrinoNex.Models.Requests.Reports;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
using RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules.Visits;
using RENBEBEX.PrinoNex.Models.Responses.TableBuilders;
using RENBEBEX.PrinoNex.Models.ViewModels.Infrastructure;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace RENBEBEX.PrinoNex.Controllers.api.MonitoringSchedules
{
    /// <summary>
    /// With ApiController, complex parameters such as the request models are bound from the JSON
    /// body, and an invalid model state returns 400 before the action runs. Every route sits under
    /// the databaseId segment; only actions that declare a databaseId parameter receive it.
    /// </summary>
    [ApiController]
    [Route("api/{databaseId:int}/visits")]
    public class VisitRecordApiController : ControllerBase
    {
        /// <summary>
        /// Central entry point for visit reads, updates, deletes, rechecks, checkout listings,
        /// alerts and file saves; most actions delegate to it.
        /// </summary>
        private readonly IVisitRecordManager _visitManager;
        private readonly IVisitRecordRepository _visitRepository;
        private readonly IMapper _mapper;
        private readonly IVisitCheckInManager _visitCheckInManager;
        private readonly IVisitCheckOutManager _visitCheckOutManager;
        /// <summary>
        /// Stores the untouched upload body so its id can be passed to check-in, and so it is kept
        /// even if deserialization or check-in then fails.
        /// </summary>
        private readonly IVisitRecordUploadRawDataRepository _visitRecordUploadRawDataRepository;
        private readonly IMonitoringScheduleRepository _monitoringScheduleRepository;
        private readonly IVisitRecordDocumentRepository _visitRecordDocumentRepository;
        /// <summary>
        /// Supplies the caller's principalities (user, role per database, groups), which managers
        /// and exports use to scope and attribute work.
        /// </summary>
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IDocumentRepository _documentRepository;
        private readonly IExportManager _exportManager;
        private readonly ITranslationService _translationService;
        private readonly IVisitRecordLabExportManager _visitRecordLabExportManager;
        private readonly IReportManager _reportManager;
        private readonly IServerReportManager _serverReportManager;
        private readonly ITableBuilderManager _tableBuilderManager;
        private readonly IFilenameSanitiserService _filenameSanitiserService;
        private readonly IObjectPermissionsAccessManager _objectPermissionsAccessManager;
        /// <summary>
        /// Resolves a checkout id to its visit record id so CancelVisitAsync can run an
        /// object-permission check that the attributes cannot express.
        /// </summary>
        private readonly IVisitRecordCheckoutRepository _visitRecordCheckoutRepository;

        /// <summary>
        /// Receives all collaborators through dependency injection and only stores them; no work
        /// happens at construction.
        /// </summary>
        public VisitRecordApiController(IVisitRecordManager visitManager, IVisitRecordRepository visitRepository,
            IMapper mapper, IVisitCheckInManager visitCheckInManager,
            IVisitCheckOutManager visitCheckOutManager, IVisitRecordUploadRawDataRepository visitRecordUploadRawDataRepository,
            IMonitoringScheduleRepository monitoringScheduleRepository, IVisitRecordDocumentRepository visitRecordDocumentRepository,
            IUserPrincipalityFactory userPrincipalityFactory, IDocumentRepository documentRepository,
            IExportManager exportManager, ITranslationService translationService, IVisitRecordLabExportManager visitRecordLabExportManager,
            IReportManager reportManager, IServerReportManager serverReportManager, ITableBuilderManager tableBuilderManager,
            IFilenameSanitiserService filenameSanitiserService, IObjectPermissionsAccessManager objectPermissionsAccessManager,
            IVisitRecordCheckoutRepository visitRecordCheckoutRepository)
        {
            _visitManager = visitManager;
            _visitRepository = visitRepository;
            _mapper = mapper;
            _visitCheckInManager = visitCheckInManager;
            _visitCheckOutManager = visitCheckOutManager;
            _visitRecordUploadRawDataRepository = visitRecordUploadRawDataRepository;
            _monitoringScheduleRepository = monitoringScheduleRepository;
            _visitRecordDocumentRepository = visitRecordDocumentRepository;
            _userPrincipalityFactory = userPrincipalityFactory;
            _documentRepository = documentRepository;
            _exportManager = exportManager;
            _translationService = translationService;
            _visitRecordLabExportManager = visitRecordLabExportManager;
            _reportManager = reportManager;
            _serverReportManager = serverReportManager;
            _tableBuilderManager = tableBuilderManager;
            _filenameSanitiserService = filenameSanitiserService;
            _objectPermissionsAccessManager = objectPermissionsAccessManager;
            _visitRecordCheckoutRepository = visitRecordCheckoutRepository;
        }

        /// <summary>
        ///     Deletes the visit with the given visit record ID.
        /// </summary>
        /// <param name="visitRecordId">The ID of the visit record to delete</param>
        /// <returns>200 OK.</returns>
        /// <response code="200">When the visit was successfully deleted.</response>
        [HttpDelete("{visitRecordId:int}")]
        [FeatureAuthorize(FeatureCode.VisitView)]
        [RoleAuthorize(Role.Update)]
        [ObjectAuthorize(ObjectType.VisitRecord, "visitRecordId")]
        public async Task<IActionResult> DeleteAsync(int visitRecordId)
        {
            // Principalities are passed along so the manager can apply and attribute the delete
            // for this user; the object attribute has already checked access to this record.
            UserPrincipalities principalities = _userPrincipalityFactory.GetPrincipalities();
            await _visitManager.DeleteAsync(visitRecordId, principalities).ConfigureAwait(false);

            return Ok();
        }

        /// <summary>
        ///     Restore the visit with the given visit record ID.
        /// </summary>
        /// <param name="visitRecordId">The ID of the visit record to restore</param>
        /// <returns>200 OK.</returns>
        /// <response code="200">When the visit was successfully restored.</response>
        [HttpPut("{visitRecordId:int}/restore")]
        [RoleAuthorize(Role.Update)]
        [ObjectAuthorize(ObjectType.VisitRecord, "visitRecordId")]
        public async Task<IActionResult> RestoreAsync(int visitRecordId)
        {
            // Mirrors DeleteAsync: the same principalities are handed to the manager, which
            // reverses the delete for this record.
            UserPrincipalities principalities = _userPrincipalityFactory.GetPrincipalities();
            await _visitManager.RestoreAsync(visitRecordId, principalities).ConfigureAwait(false);

            return Ok();
        }

        /// <summary>
        /// Pages through a table builder's rows for one visit; startRow and maxRows are passed
        /// unchanged, so their meaning (offset and page size) is defined by the manager.
        /// </summary>
        [HttpGet("{visitRecordId:int}/tablebuilders/{tableId:int}/{startRow:long}/{maxRows:long}")]
        [FeatureAuthorize(FeatureCode.VisitView)]
        [ObjectAuthorize(ObjectType.VisitRecord, "visitRecordId")]
        public async Task<IActionResult> GetTableDataAsync(int visitRecordId, int tableId, long startRow, long maxRows)
        {
            var response = new GetDataResponse();
            // The manager's rows are appended to the response's Data collection, so an empty
            // result yields a response with an empty list rather than 404.
            response.Data.AddRange((await _tableBuilderManager.GetDataAsync(visitRecordId, tableId, startRow, maxRows).ConfigureAwait(false)));

            return Ok(response);
        }

        /// <summary>
        /// There is no object attribute here because the route carries a checkout id, not a visit
        /// record id; access is checked by hand below.
        /// </summary>
        [HttpPut("cancel/{checkoutId}")]
        [FeatureAuthorize(FeatureCode.FieldDataCapture)]
        public async Task<IActionResult> CancelVisitAsync(int checkoutId)
        {
            int? visitRecordId = await _visitRecordCheckoutRepository.GetVisitRecordIdAsync(checkoutId).ConfigureAwait(false);
            // The check runs only when the checkout resolves to a visit record; if the lookup
            // returns null, no permission check is made and the cancel attempt goes ahead.
            if (visitRecordId.HasValue && !await _objectPermissionsAccessManager.CheckUserHasObjectPermissionAsync(ObjectType.VisitRecord, visitRecordId.Value, _userPrincipalityFactory.GetPrincipalities()).ConfigureAwait(false))
            {
                // Returns 401 without touching the checkout when the caller lacks permission on
                // the linked visit record.
                return new UnauthorizedResult();
            }

            // The manager reports success as a boolean; false becomes 400 with no body.
            if (await _visitManager.CancelVisitAsync(checkoutId).ConfigureAwait(false))
            {
                return Ok();
            }

            return BadRequest();
        }

        /// <summary>
        /// lang and device are not route segments, so they bind from the query string;
        /// UnchangedCase is applied to this field-capture endpoint as to the others in this file.
        /// </summary>
        [HttpGet("checkout/{visitId:int}/source/{sourceId:int}")]
        [FeatureAuthorize(FeatureCode.FieldDataCapture)]
        [UnchangedCase]
        [ObjectAuthorize(ObjectType.VisitRecord, "visitId")]
        public async Task<IActionResult> CheckoutVisitAsync(int databaseId, int visitId, int sourceId, string lang, string device)
        {
            // The literal "unknown" is the marker for no device and becomes null; any other value
            // is URL-decoded, so "Tablet%20A" or "Tablet+A" both become "Tablet A".
            if (device == "unknown")
            {
                device = null;
            }
            else
            {
                device = WebUtility.UrlDecode(device);
            }
            
            // The checkout is tied to the signed-in user's name, the source and the database from
            // the route; a null result from the manager becomes 400.
            var visit = await _visitCheckOutManager.GetVisitAsync(visitId, User.Identity.Name, sourceId, databaseId, lang, device).ConfigureAwait(false);
            if (visit != null)
            {
                return Ok(_mapper.Map<VisitResponse>(visit));
            }

            return BadRequest();
        }

        /// <summary>
        /// Either VisitView or FieldDataCapture is enough because the features are combined with
        /// Or.
        /// </summary>
        [HttpPost("future")]
        [FeatureAuthorize(FeatureCode.VisitView, FeatureCode.FieldDataCapture, Condition = BooleanCondition.Or)]
        public async Task<IActionResult> CreateFutureVisitRecordAsync(CreateFutureVisitRecordRequest request)
        {
            UserPrincipalities principalities = _userPrincipalityFactory.GetPrincipalities();

            // The manager both checks and creates the record for the schedule and date, and the
            // new visit record id is returned as the body.
            int visitRecordId = await _visitManager.CheckAndCreateAsync(principalities, request.MonitoringScheduleId, request.VisitDate).ConfigureAwait(false);

            return Ok(visitRecordId);
        }

        /// <summary>
        /// Builds a fixed Excel export of the schedule plan; the configuration is created here
        /// rather than loaded, so the stored procedure, name and header options are the same on
        /// every call.
        /// </summary>
        [HttpGet("exportplan")]
        [FeatureAuthorize(FeatureCode.VisitView)]
        [RoleAuthorize(Role.Export)]
        public async Task<IActionResult> ExportPlanAsync(int databaseId, int monitoringScheduleId, DateTime fromDate, DateTime toDate, int dataSourceId)
        {
            UserPrincipalities principalities = _userPrincipalityFactory.GetPrincipalities();
            // NoDomain and IncludeHeader false select how the export manager lays out parameters
            // and headers; UpdateHeaderNames true asks it to rewrite column names.
            var exportConfiguration = new ExportConfiguration { Format = FormatType.Excel, FileExtension = "xlsx", StoredProcedure = "dbo.usp_Report_ExportMonthlySchedule", Name = "VisitRecordPlan", IncludeHeader = false, ExportParameters = ExportParameterType.NoDomain, UpdateHeaderNames = true };
            Response.StatusCode = StatusCodes.Status200OK;
            // "MMM-yy" gives an abbreviated month and two-digit year in the current culture, so
            // the file name shows the range as month-year to month-year after the translated
            // title.
            var filename = $"{_translationService.GetTranslation("VisitRecordPlan")} {fromDate.ToString("MMM-yy", CultureInfo.CurrentCulture)}-{toDate.ToString("MMM-yy", CultureInfo.CurrentCulture)}.{exportConfiguration.FileExtension}";
            // The header is added before any body is written, because headers cannot change once
            // the response has started.
            Response.Headers.Append(HeaderNames.ContentDisposition, "attachment; filename=\"" + EncodeFilename(filename) + "\"");
            var outputStream = new MemoryStream();

            // Passes dataSourceId, unlike the completeness report; the user id, role name for this
            // database, comma-joined group ids and desktop user id come from the principalities.
            await _exportManager.ExportAsync(exportConfiguration, outputStream, fromDate, toDate, monitoringScheduleId, dataSourceId, principalities.GetUserId(), principalities.GetRole(databaseId).RoleName, string.Join(",", principalities.GetUserGroupIds()), principalities.GetDesktopUserId())
                                .ConfigureAwait(false);

            // The export leaves the stream positioned at its end; rewinding makes the result read
            // from the first written byte.
            outputStream.Seek(0, SeekOrigin.Begin);

            return new PushStreamResult(outputStream, exportConfiguration.MediaType());
        }

        /// <summary>
        /// Same flow as ExportPlanAsync, with the completeness-report format, a different stored
        /// procedure and DomainHeader parameters.
        /// </summary>
        [HttpGet("completenessreport")]
        [FeatureAuthorize(FeatureCode.VisitView)]
        [RoleAuthorize(Role.Export)]
        public async Task<IActionResult> CompletenessReportAsync(int databaseId, int monitoringScheduleId, DateTime fromDate, DateTime toDate)
        {
            UserPrincipalities principalities = _userPrincipalityFactory.GetPrincipalities();
            var exportConfiguration = new ExportConfiguration { Format = FormatType.VisitRecordCompletenessReport, FileExtension = "xlsx", StoredProcedure = "dbo.usp_Report_DetailedCompletenessReport", Name = "VisitRecordCompletenessReport", IncludeHeader = false, ExportParameters = ExportParameterType.DomainHeader, UpdateHeaderNames = true };
            Response.StatusCode = StatusCodes.Status200OK;
            var filename = $"{_translationService.GetTranslation("CompletenessReport")} {fromDate.ToString("MMM-yy", CultureInfo.CurrentCulture)}-{toDate.ToString("MMM-yy", CultureInfo.CurrentCulture)}.{exportConfiguration.FileExtension}";
            Response.Headers.Append(HeaderNames.ContentDisposition, "attachment; filename=\"" + EncodeFilename(filename) + "\"");
            var outputStream = new MemoryStream();

            // This overload takes no data source but adds the caller's username as the last
            // argument, so argument order must match the completeness-report signature.
            await _exportManager.ExportAsync(exportConfiguration, outputStream, fromDate, toDate, monitoringScheduleId, principalities.GetUserId(), principalities.GetRole(databaseId).RoleName, string.Join(",", principalities.GetUserGroupIds()), principalities.GetDesktopUserId(), principalities.GetUser().Username)
                                .ConfigureAwait(false);

            outputStream.Seek(0, SeekOrigin.Begin);

            return new PushStreamResult(outputStream, exportConfiguration.MediaType());
        }

        /// <summary>
        /// Exports one visit record as XML; the record is loaded first because its name and planned
        /// date go into the file name.
        /// </summary>
        [HttpGet("{visitRecordId:int}/labexport")]
        [FeatureAuthorize(FeatureCode.VisitView)]
        [RoleAuthorize(Role.Export)]
        [ObjectAuthorize(ObjectType.VisitRecord, "visitRecordId")]
        public async Task<IActionResult> LabExportAsync(int visitRecordId)
        {
            UserPrincipalities principalities = _userPrincipalityFactory.GetPrincipalities();
            var visitRecord = await _visitRepository.GetAsync(visitRecordId).ConfigureAwait(false);
            Response.StatusCode = StatusCodes.Status200OK;
            // "F" is the full long date and time pattern of the current culture, so the time of
            // day appears in the file name along with the date.
            var filename =
                $"{_translationService.GetTranslation("LabExport")} {visitRecord.Name} - {visitRecord.PlannedDate.ToString("F", CultureInfo.CurrentCulture)}.xml";
            Response.Headers.Append(HeaderNames.ContentDisposition,
                "attachment; filename=\"" + EncodeFilename(filename) + "\"");
            var outputStream = new MemoryStream();

            // The manager writes the XML for the loaded record straight into the memory stream.
            await _visitRecordLabExportManager.ExportAsync(outputStream, visitRecord).ConfigureAwait(false);

            outputStream.Seek(0, SeekOrigin.Begin);

            return new PushStreamResult(outputStream, "text/xml");
        }

        /// <summary>
        /// The export definition is looked up by id, so format, extension, name and media type all
        /// come from that stored configuration.
        /// </summary>
        [HttpGet("{visitRecordId:int}/export/{exportId:int}")]
        [FeatureAuthorize(FeatureCode.VisitView)]
        [RoleAuthorize(Role.Export)]
        [ObjectAuthorize(ObjectType.VisitRecord, "visitRecordId")]
        public async Task<IActionResult> ExportAsync(int visitRecordId, int exportId)
        {
            var exportConfiguration = await _exportManager.GetExportAsync(exportId, null).ConfigureAwait(false);
            Response.StatusCode = StatusCodes.Status200OK;

            var visitRecord = await _visitRepository.GetAsync(visitRecordId).ConfigureAwait(false);

            // Only the visit name goes through the filename sanitiser; the date is a fixed
            // yyyy-MM-dd form and the export name is translated.
            var filename = $"{_filenameSanitiserService.SanitiseForFilename(visitRecord.Name)} {visitRecord.PlannedDate.ToString("yyyy-MM-dd", CultureInfo.CurrentCulture)} {_translationService.GetTranslation(exportConfiguration.Name)}.{exportConfiguration.FileExtension}";
            Response.Headers.Append(HeaderNames.ContentDisposition, "attachment; filename=\"" + EncodeFilename(filename) + "\"");
            var outputStream = new MemoryStream();

            // This overload is driven only by the visit record id, unlike the date-range exports,
            // which pass user and role details.
            await _exportManager.ExportAsync(exportConfiguration, outputStream, visitRecordId).ConfigureAwait(false);

            outputStream.Seek(0, SeekOrigin.Begin);

            return new PushStreamResult(outputStream, exportConfiguration.MediaType());
        }

        /// <summary>
        /// Date-range version of the lab export; it shares its route prefix with the single-visit
        /// export but has no visitRecordId segment.
        /// </summary>
        [HttpGet("labexport")]
        [FeatureAuthorize(FeatureCode.VisitView)]
        [RoleAuthorize(Role.Export)]
        public async Task<IActionResult> LabExportAsync(int monitoringScheduleId, DateTime fromDate, DateTime toDate, int dataSourceId)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // A schedule id of zero or less means no single schedule was chosen, so the
            // object-permission check is skipped and the manager filters with the principalities
            // instead.
            if (monitoringScheduleId > 0)
            {
                var canAccess = await _objectPermissionsAccessManager.CheckUserHasObjectPermissionAsync(ObjectType.MonitoringSchedule, monitoringScheduleId, userPrincipalities).ConfigureAwait(false);
                if (!canAccess)
                {
                    // Returns 401 before any header or stream is set up.
                    return new UnauthorizedResult();
                }
            }

            Response.StatusCode = StatusCodes.Status200OK;
            var filename =
                $"{_translationService.GetTranslation("LabExport")} {fromDate.ToString("MMM-yy", CultureInfo.CurrentCulture)}-{toDate.ToString("MMM-yy", CultureInfo.CurrentCulture)}.xml";
            Response.Headers.Append(HeaderNames.ContentDisposition,
                "attachment; filename=\"" + EncodeFilename(filename) + "\"");
            var outputStream = new MemoryStream();

            // The principalities are passed through so the manager can limit which visits go into
            // the file.
            await _visitRecordLabExportManager.ExportAsync(outputStream, fromDate, toDate, monitoringScheduleId, dataSourceId, userPrincipalities)
                                              .ConfigureAwait(false);

            outputStream.Seek(0, SeekOrigin.Begin);

            return new PushStreamResult(outputStream, "text/xml");
        }

        /// <summary>
        ///     Gets the visit record with ID given.
        /// </summary>
        /// <param name="visitRecordId">The visit record ID to search for</param>
        /// <returns>
        ///     The VisitRecordResponse object containing
        ///     the id of the visit record.
        /// </returns>
        /// <response code="200">When the visit record is found.</response>
        [HttpGet("{visitRecordId:int}")]
        [FeatureAuthorize(FeatureCode.VisitView, FeatureCode.DataView, FeatureCode.LabDataImport, Condition = BooleanCondition.Or)]
        [ObjectAuthorize(ObjectType.VisitRecord, "visitRecordId")]
        public async Task<IActionResult> GetAsync(int visitRecordId)
        {
            // The visit comes from the manager, while its documents are read separately and
            // appended to the mapped response.
            var visit = await _visitManager.GetAsync(visitRecordId).ConfigureAwait(false);
            var response = _mapper.Map<VisitRecordResponse>(visit);

            var documents = await _documentRepository.GetByIdAndTypeAsync(visitRecordId, ObjectType.VisitRecord).ConfigureAwait(false);
            // Documents are found by the record id together with the VisitRecord object type, the
            // same pair UpdateAsync uses to remove and re-associate them.
            response.Documents.AddRange(_mapper.Map<IEnumerable<DocumentResponse>>(documents));

            return Ok(response);
        }

        /// <summary>
        /// POST with a body that only needs its VisitRecordId; the manager works out the window and
        /// it is mapped to a response model.
        /// </summary>
        [HttpPost("monitoringwindow")]
        public async Task<IActionResult> GetMonitoringWindowAsync(VisitRecordSampleDelayCheckRequest request)
        {
            var monitoringWindow = await _visitManager.GetMonitoringWindowAsync(request.VisitRecordId).ConfigureAwait(false);
            return Ok(_mapper.Map<VisitRecordMonitoringWindowResponse>(monitoringWindow));
        }

        /// <summary>
        ///     Gets all visit records.
        /// </summary>
        /// <returns>
        ///     An IEnumerable of FilteredVisitRecordResponse objects.
        /// </returns>
        /// <response code="200">When there are no errors.</response>
        [HttpGet]
        [RoleAuthorize(Role.Export)]
        [FeatureAuthorize(FeatureCode.VisitView)]
        public async Task<IActionResult> GetVisitRecordsAsync(int monitoringScheduleId, VisitRecordDateFilterOption dateFilterOption, DateTime fromDate, DateTime toDate, int dataSourceId)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // The date filter option, range and data source are passed unchanged; which records
            // match, and how the principalities restrict them, is decided by the manager.
            IEnumerable<FilteredVisitRecord> visitRecords = await _visitManager.GetAllAsync(monitoringScheduleId, dateFilterOption, fromDate, toDate, dataSourceId, userPrincipalities).ConfigureAwait(false);
            IEnumerable<FilteredVisitRecordResponse> response = _mapper.Map<IEnumerable<FilteredVisitRecordResponse>>(visitRecords);

            return Ok(response);
        }

        /// <summary>
        ///     Gets all deleted visit records.
        /// </summary>
        /// <returns>
        ///     An IEnumerable of FilteredVisitRecordResponse objects.
        /// </returns>
        /// <response code="200">When there are no errors.</response>
        [HttpGet("deleted")]
        public async Task<IActionResult> GetDeletedAsync(int monitoringScheduleId, VisitRecordDateFilterOption dateFilterOption, DateTime fromDate, DateTime toDate, int dataSourceId)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // Same filters as GetVisitRecordsAsync, but the manager's deleted-records query
            // supplies the rows.
            IEnumerable<FilteredVisitRecord> visitRecords = await _visitManager.GetDeletedAsync(monitoringScheduleId, dateFilterOption, fromDate, toDate, dataSourceId, userPrincipalities).ConfigureAwait(false);
            IEnumerable<FilteredVisitRecordResponse> response = _mapper.Map<IEnumerable<FilteredVisitRecordResponse>>(visitRecords);

            return Ok(response);
        }

        /// <summary>
        ///     Partially updates the visit record with the given ID with the given
        ///     visit record data.
        /// </summary>
        /// <param name="request">The visit record data to update the visit record with</param>
        /// <returns>The ID of the visit that was updated.</returns>
        /// <response code="200">When the visit record was successfully updated.</response>
        /// <response code="400">If no data was provided in the request.</response>
        /// <response code="500">
        ///     If an error occurred while updating the visit record.
        /// </response>
        [HttpPatch("{visitRecordId:int}")]
        [FeatureAuthorize(FeatureCode.VisitView)]
        [RoleAuthorize(Role.Update)]
        [ObjectAuthorize(ObjectType.VisitRecord, "visitRecordId")]
        public async Task<IActionResult> PartialUpdateAsync(PartialVisitRecordRequest request)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The body is mapped to a PartialVisitRecord, whose contents decide which fields the
            // manager changes; the route id is not applied here as it is in UpdateAsync.
            PartialVisitRecord visit = _mapper.Map<PartialVisitRecord>(request);

            // The id the manager returns is sent back as the body.
            int visitRecordId = await _visitManager.PartialUpdateAsync(userPrincipalities, visit).ConfigureAwait(false);

            return Ok(visitRecordId);
        }

        /// <summary>
        ///     Perform rechecks on all parameters for a visit record with the given ID.
        /// </summary>
        /// <param name="visitRecordId">The ID of the visit record to be rechecked.</param>
        /// <returns>200 OK containing the rechecked visit record.</returns>
        /// <response code="200">When there are no errors performing the rechecks.</response>
        [HttpGet("{visitRecordId:int}/recheck")]
        [FeatureAuthorize(FeatureCode.VisitView)]
        [RoleAuthorize(Role.Update)]
        [ObjectAuthorize(ObjectType.VisitRecord, "visitRecordId")]
        public async Task<IActionResult> RecheckAsync(int visitRecordId)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // Rechecks run with the caller's principalities before anything is read back.
            await _visitManager.PerformRecheckAsync(userPrincipalities, visitRecordId).ConfigureAwait(false);

            //Re-read the visit record so we can get the status
            var visit = await _visitManager.GetAsync(visitRecordId).ConfigureAwait(false);
            // The response is built exactly as in GetAsync, so clients get the same shape, with
            // documents included, after a recheck.
            var response = _mapper.Map<VisitRecordResponse>(visit);

            var documents = await _documentRepository.GetByIdAndTypeAsync(visitRecordId, ObjectType.VisitRecord).ConfigureAwait(false);
            response.Documents.AddRange(_mapper.Map<IEnumerable<DocumentResponse>>(documents));
            return Ok(response);
        }

        /// <summary>
        ///     Gets all pending visits in the listed order for a given folder.
        /// </summary>
        /// <param name="folderId">The folder Id containing the visits.</param>
        /// <returns>IEnumerable of FieldVisitResponse.</returns>
        /// <response code="200">When there are no errors.</response>
        [HttpGet("current/{folderId:int}")]
        [FeatureAuthorize(FeatureCode.FieldDataCapture)]
        [UnchangedCase]
        public async Task<IActionResult> GetPendingAsync(int folderId)
        {
            // The folder id and principalities go to the manager, which decides which pending
            // visits this user sees and in what order.
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            IEnumerable<CurrentVisit> currentVisits = await _visitManager.GetPendingAsync(userPrincipalities, folderId).ConfigureAwait(false);
            IEnumerable<FieldVisitResponse> response = _mapper.Map<IEnumerable<FieldVisitResponse>>(currentVisits);

            return Ok(response);
        }

        /// <summary>
        ///     Gets the checked out visit for the specified visit.
        /// </summary>
        /// <param name="visitId">The visit Id.</param>
        /// <returns>IEnumerable of CheckedOutVisitInfoResponse.</returns>
        /// <response code="200">When there are no errors.</response>
        [HttpGet("checkouts/{visitId:int}")]
        [FeatureAuthorize(FeatureCode.FieldDataCapture)]
        [UnchangedCase]
        [ObjectAuthorize(ObjectType.VisitRecord, "visitId")]
        public async Task<IActionResult> GetCheckedOutVisitsAsync(int visitId)
        {
            // Lists checkout details for one visit; an empty sequence maps to an empty array.
            IEnumerable<CheckedOutVisitInfo> checkedOutVisits = await _visitManager.GetCheckedOutVisitInfoAsync(visitId).ConfigureAwait(false);
            IEnumerable<CheckedOutVisitInfoResponse> response = _mapper.Map<IEnumerable<CheckedOutVisitInfoResponse>>(checkedOutVisits);

            return Ok(response);
        }

        /// <summary>
        ///     Gets all historic visits in the listed order for a given monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule Id containing the visits.</param>
        /// <returns>IEnumerable of FieldVisitResponse.</returns>
        /// <response code="200">When there are no errors.</response>
        [HttpGet("historic/{monitoringScheduleId}")]
        [FeatureAuthorize(FeatureCode.FieldDataCapture)]
        [UnchangedCase]
        [ObjectAuthorize(ObjectType.MonitoringSchedule, "monitoringScheduleId")]
        public async Task<IActionResult> GetHistoricAsync(int monitoringScheduleId)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // The schedule is read separately only to put its name on the response beside the
            // mapped visits.
            IEnumerable<CurrentVisit> visits = await _visitManager.GetHistoricAsync(monitoringScheduleId, userPrincipalities).ConfigureAwait(false);
            var monitoringSchedule = await _monitoringScheduleRepository.GetMonitoringScheduleByIdAsync(monitoringScheduleId).ConfigureAwait(false);
            IEnumerable<FieldVisitResponse> response = _mapper.Map<IEnumerable<FieldVisitResponse>>(visits);
            var visitsResponse = new HistoricVisitsResponse(response);
            visitsResponse.MonitoringScheduleName = monitoringSchedule.Name;

            return Ok(visitsResponse);
        }

        /// <summary>
        ///     Gets all linked objects for a given visit.
        /// </summary>
        /// <param name="visitId">The visit Id containing the visits.</param>
        /// <returns>IEnumerable of LinkedObjectsResponse.</returns>
        /// <response code="200">When there are no errors.</response>
        [HttpGet("linkedobjects/{visitId:int}")]
        [FeatureAuthorize(FeatureCode.FieldDataCapture)]
        [UnchangedCase]
        [ObjectAuthorize(ObjectType.VisitRecord, "visitId")]
        public async Task<IActionResult> GetLinkedObjectsAsync(int visitId)
        {
            // The current UI culture name, such as "en-GB", is passed so the repository can return
            // linked objects in the caller's language.
            var cultureName = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
            IEnumerable<LinkedObject> linkedObjects = await _visitRecordDocumentRepository.GetVisitLinkedObjectsAsync(visitId, cultureName).ConfigureAwait(false);
            IEnumerable<ObjectDownloadResponse> response = _mapper.Map<IEnumerable<ObjectDownloadResponse>>(linkedObjects);
            // GroupBy keeps groups in the order each sample point name first appears and keeps
            // item order inside each group; for example names A, B, A give group A with two items
            // and then group B with one.
            var groups = response.ToList().GroupBy(x => x.SamplePointName).ToList();

            var objectsForDownLoad = new List<LinkedObjectsResponse>();
            // Each group becomes one entry whose Name is the sample point name; objects with a
            // null name form their own group with a null Name.
            groups.ForEach(x =>
            {
                objectsForDownLoad.Add(new LinkedObjectsResponse
                {
                    Name = x.Key,
                    Objects = x.ToList()
                });
            });

            return Ok(objectsForDownLoad);
        }

        [HttpGet("serverreports")]
        [FeatureAuthorize(FeatureCode.VisitView, FeatureCode.DataView, Condition = BooleanCondition.Or)]
        public async Task<IActionResult> GetServerReportsAsync()
        {
            // Either VisitView or DataView is enough; the manager's list is returned as is.
            var response = await _visitManager.GetServerReportsWithDisplayNameAsync().ConfigureAwait(false);
            return Ok(response);
        }

        /// <summary>
        ///     Updates the visit record with the given ID with the given
        ///     visit record data.
        /// </summary>
        /// <param name="request">The visit record data to update the visit record with</param>
        /// <returns>The ID of the visit that was updated.</returns>
        /// <response code="200">When the visit record was successfully updated.</response>
        /// <response code="400">If no data was provided in the request.</response>
        /// <response code="500">
        ///     If an error occurred while updating the visit record.
        /// </response>
        [HttpPut("{visitRecordId:int}")]
        [FeatureAuthorize(FeatureCode.VisitView)]
        [RoleAuthorize(Role.Update)]
        [ObjectAuthorize(ObjectType.VisitRecord, "visitRecordId")]
        public async Task<IActionResult> UpdateAsync(VisitRecordSaveRequest request)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            VisitRecord visit = _mapper.Map<VisitRecord>(request);
            // The record id is read from the route rather than the body, because the body-bound
            // request does not carry the path segment; invariant culture keeps the conversion
            // independent of the server locale.
            visit.Id = Convert.ToInt32(RouteData.Values["visitRecordId"], CultureInfo.InvariantCulture);
            //Need to delete all documents first as the request only contains documents to associate
            await _documentRepository.RemoveAllAsync(visit.Id, ObjectType.VisitRecord).ConfigureAwait(false);
            // Each listed document is re-attached after the removal above, so after this loop the
            // record's documents are exactly DocumentIds, and an empty list leaves none attached.
            foreach (int documentId in request.DocumentIds)
            {
                await _documentRepository.AssociateAsync(documentId, visit.Id, ObjectType.VisitRecord).ConfigureAwait(false);
            }

            // The visit is saved only after its document links are replaced.
            int visitRecordId = await _visitManager.UpdateAsync(visit, userPrincipalities).ConfigureAwait(false);

            return Ok(visitRecordId);
        }

        /// <summary>
        ///     Uploads the raw data for a visit.
        /// </summary>
        /// <returns>200 OK containing the check in receipt.</returns>
        /// <response code="200">When the visit was successfully uploaded.</response>
        [HttpPost("upload")]
        [FeatureAuthorize(FeatureCode.FieldDataCapture)]
        public async Task<IActionResult> UploadVisitAsync()
        {
            // If the body stream cannot seek, buffering is turned on so the position can be reset
            // and the whole body read from its start.
            if (!Request.Body.CanSeek)
            {
                Request.EnableBuffering();
            }

            Request.Body.Position = 0L;
            string rawUploadData;
            // The body is read as UTF-8 text in full, so the same string can be both stored and
            // deserialized.
            using (var reader = new StreamReader(Request.Body, System.Text.Encoding.UTF8))
            {
                rawUploadData = await reader.ReadToEndAsync().ConfigureAwait(false);
            }

            // The raw text is stored before it is parsed, and the returned id links the later
            // check-in to this stored copy.
            int visitRawUploadDataId = await _visitRecordUploadRawDataRepository.AddAsync(rawUploadData).ConfigureAwait(false);

            // The JSON is deserialized with camel-case property names; a body that deserializes to
            // null skips check-in and ends in the 400 below.
            var uploadedVisit = JsonConvert.DeserializeObject<VisitRequest>(rawUploadData, new JsonSerializerSettings() { ContractResolver = new CamelCasePropertyNamesContractResolver() });
            if (uploadedVisit != null)
            {
                UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
                var visit = _mapper.Map<Visit>(uploadedVisit);

                // When grouped data is present, its VisitData lists are flattened with SelectMany
                // and replace whatever VisitData the mapper set; a missing or empty GroupedData
                // leaves the mapped value unchanged.
                if (uploadedVisit.GroupedData != null && uploadedVisit.GroupedData.Any())
                {
                    visit.VisitData = _mapper.Map<IEnumerable<VisitSamplePoint>>(uploadedVisit.GroupedData.SelectMany(x => x.VisitData));
                }

                // A null receipt from check-in falls through to the same 400 as a failed parse.
                var receipt = await _visitCheckInManager.CheckInVisitAsync(userPrincipalities, visit, visitRawUploadDataId).ConfigureAwait(false);
                if (receipt != null)
                {
                    return Ok(_mapper.Map<CheckInReceiptResponse>(receipt));
                }
            }

            // Returns a message key rather than a sentence, like the "FileTypeNotAllowed" response
            // below.
            return BadRequest("VisitFailedToCheckIn");
        }

        /// <summary>
        ///     Uploads the visit related file.
        /// </summary>
        /// <param name="visitFileRequest">The visit file request.</param>
        /// <returns>200 OK.</returns>
        /// <response code="200">When the visit was successfully uploaded.</response>
        [HttpPost("upload/visitfile")]
        [FeatureAuthorize(FeatureCode.FieldDataCapture)]
        [UnchangedCase]
        public async Task<IActionResult> UploadVisitFileAsync(VisitFileRequest visitFileRequest)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The declared Type is upper-cased with invariant rules before comparison, so "png",
            // "Jpg" and "JPEG" all pass while anything else gets 400.
            var allowedFileType = new[] { "PNG", "JPG", "JPEG" };

            if (allowedFileType.Any(fileType => fileType == visitFileRequest.Type.ToUpperInvariant()))
            {
                // The file name, content, owning object id and last-modified value are passed
                // through unchanged with the caller's principalities.
                await _visitManager.SaveVisitFileAsync(visitFileRequest.FileName, visitFileRequest.File, visitFileRequest.ObjectId, visitFileRequest.LastModified, userPrincipalities).ConfigureAwait(false);
                return Ok();
            }

            return BadRequest("FileTypeNotAllowed");
        }

        [HttpPost("{visitRecordId:int}/resendalert/{alertType:int}")]
        [FeatureAuthorize(FeatureCode.VisitView)]
        [RoleAuthorize(Role.Update)]
        [ObjectAuthorize(ObjectType.VisitRecord, "visitRecordId")]
        public async Task<IActionResult> ResendAlertAsync(int visitRecordId, AlertType alertType)
        {
            // The alertType route segment is an int bound to AlertType, so the number selects the
            // enum member; the manager does the sending.
            await _visitManager.ResendAlertAsync(visitRecordId, alertType).ConfigureAwait(false);

            return Ok();
        }

        [HttpPost("{visitRecordId:int}/exporturl")]
        [FeatureAuthorize(FeatureCode.VisitView)]
        [RoleAuthorize(Role.Export)]
        [UnchangedCase]
        [ObjectAuthorize(ObjectType.VisitRecord, "visitRecordId")]
        public async Task<IActionResult> GenerateExportUrlAsync(int databaseId, int visitRecordId, ExportReportRequest request)
        {
            // First throws InvalidOperationException if no server report has a DisplayName equal
            // to the requested ReportName; matching is exact and case-sensitive.
            var serverReports = await _serverReportManager.GetVisitRecordServerReportsAsync().ConfigureAwait(false);
            var serverReport = serverReports.First(x => x.DisplayName == request.ReportName);

            // If a report is stored for this database under the server report's file name, its
            // latest file name is used.
            var report = await _reportManager.GetReportByVariantAsync(databaseId, serverReport.FileName).ConfigureAwait(false);
            var fileName = string.Empty;
            if (report != null)
            {
                fileName = report.GetLatestFileName();
            }
            else
            {
                // Otherwise the name is taken after the last backslash of FullPath, so
                // "Reports\Visits\Summary.rdl" gives "Summary.rdl"; with no backslash LastIndexOf
                // returns -1 and Substring(0) keeps the whole path.
                int pathPosition = serverReport.FullPath.LastIndexOf("\\");
                fileName = serverReport.FullPath.Substring(pathPosition + 1);
            }


            // The URL is built from the database id, the chosen file name, the requested export
            // type and the visit record id, and it is returned as the body.
            var exportUrl = await _reportManager.GenerateVisitRecordExportUrlAsync(databaseId, fileName, request.ExportType, visitRecordId).ConfigureAwait(false);

            return Ok(exportUrl);
        }

        /// <summary>
        /// Percent-encodes a file name for the Content-Disposition header, then turns the '+' that
        /// UrlEncode writes for spaces back into spaces; a literal '+' is already "%2B" and is not
        /// affected, so "Lab Export A&amp;B.xml" becomes "Lab Export A%26B.xml".
        /// </summary>
        private string EncodeFilename(string filename)
        {
            return WebUtility.UrlEncode(filename).Replace('+', ' ');
        }
    }
}
