/*
 * Exposes sample points under a database-scoped route: single, detailed, archived, deleted and
 * status-filtered reads; add, update, delete, archive and restore; name validation, associations,
 * audit history, a coordinate setting, an export URL and paged table data. Most actions follow one
 * shape. They may resolve the caller's principalities from the factory, then hand the work to a
 * manager or repository, and finally map the domain result to a response model with AutoMapper
 * before returning 200. Every write passes the principalities to the manager, as do the
 * status-filtered read and the association check; the other reads do not. The class itself
 * declares no role or feature attribute, so each action's own attributes are the only ones set
 * here.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.BOL.Interfaces.Managers.SamplePoints;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.TableBuilders;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using IObjectAccessManager = RENBEBEX.PrinoNex.Interfaces.Managers.Security.IObjectAccessManager;
using RENBEBEX.PrinoNex.Models.Requests.Reports;
using RENBEBEX.PrinoNex.Models.Requests.SamplePoints;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.SamplePoints;
using RENBEBEX.PrinoNex.Models.Responses.TableBuilders;
using Microsoft.AspNetCore.Mvc;
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.PrinoNex.Controllers.api.SamplePoints;

// Inside the namespace, so that Domain names this alias rather than RENBEBEX.PrinoNex.Domain.
using Domain = RENBEBEX.BOL.Domain;
using TreeNodeItemResponse = RENBEBEX.PrinoNex.Models.Api.Response.SamplePoints.TreeNodeItemResponse;

/// <summary>
/// Every action sits under the databaseId segment, but only the association and export actions bind
/// it as a parameter and pass it on.
/// </summary>
[Route("api/{databaseId:int}/samplepoints")]
[ApiController]
public class SamplePointApiController : ControllerBase
{
    private readonly ISamplePointRepository _samplePointRepository;
    private readonly ISamplePointManager _samplePointManager;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    /// <summary>
    /// Used only by the association action, whose mapped result it replaces.
    /// </summary>
    private readonly IObjectAccessManager _objectAccessManager;
    private readonly ISamplePointAuditHistoryManager _samplePointAuditHistoryManager;
    private readonly IMappingOptionsRepository _mappingOptionsRepository;
    private readonly IMapper _mapper;
    private readonly IReportManager _reportManager;
    private readonly ITableBuilderManager _tableBuilderManager;

    public SamplePointApiController(ISamplePointRepository samplePointRepository, 
                                    ISamplePointManager samplePointManager, 
                                    IUserPrincipalityFactory userPrincipalityFactory, 
                                    IObjectAccessManager objectAccessManager, 
                                    ISamplePointAuditHistoryManager samplePointAuditHistoryManager, 
                                    IMappingOptionsRepository mappingOptionsRepository, 
                                    IMapper mapper, 
                                    IReportManager reportManager,
                                    ITableBuilderManager tableBuilderManager)
    {
        _samplePointRepository = samplePointRepository;
        _samplePointManager = samplePointManager;
        _userPrincipalityFactory = userPrincipalityFactory;
        _objectAccessManager = objectAccessManager;
        _samplePointAuditHistoryManager = samplePointAuditHistoryManager;
        _mappingOptionsRepository = mappingOptionsRepository;
        _mapper = mapper;
        _reportManager = reportManager;
        _tableBuilderManager = tableBuilderManager;
    }

    [HttpGet("{samplePointId:int}")]
    public async Task<IActionResult> GetAsync(int samplePointId)
    {
        // This read passes no principalities, and the manager's result is mapped and returned as
        // is.
        var samplePoint = await _samplePointManager.GetAsync(samplePointId).ConfigureAwait(false);
        return Ok(_mapper.Map<SamplePointResponse>(samplePoint));
    }

    /// <summary>
    /// The ObjectCache attribute tags this read with the sample-point object type; the same tag
    /// sits on the archived and deleted listings.
    /// </summary>
    [ObjectCache(ObjectType = Domain.Enums.Objects.ObjectType.SamplePoint)]
    [HttpGet("detailed")]
    public async Task<IActionResult> GetDetailedAsync()
    {
        // Takes everything the repository returns, with no principality or status filter applied
        // in this action.
        var samplePoints = await _samplePointRepository.GetAllAsync()
                                                       .ConfigureAwait(false);

        return Ok(_mapper.Map<IEnumerable<SamplePointDetailedResponse>>(samplePoints));
    }

    [HttpPost("withstatus")]
    public async Task<IActionResult> ForUserWithStatusAsync([FromBody] StatusFilter statusFilter)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        var samplePoints = await _samplePointManager.GetForUserWithStatusFilterAsync(statusFilter, userPrincipalities)
                                                    .ConfigureAwait(false);
        return Ok(_mapper.Map<IEnumerable<SamplePointDetailedResponse>>(samplePoints));
    }

    /// <summary>
    /// Delete, archive and restore share one shape: the same role and feature attributes,
    /// principalities passed to the manager, and an empty 200 once the manager call completes. An
    /// exception from the manager propagates rather than being turned into a status code here.
    /// </summary>
    [RoleAuthorize(Domain.Enums.Security.Role.DataAdministrator)]
    [FeatureAuthorize(Domain.Enums.Security.FeatureCode.MobilePro,
                      Domain.Enums.Security.FeatureCode.ManageSamplePoints, 
                      Condition = Domain.Enums.Security.BooleanCondition.And)]
    [HttpDelete("{samplePointId:int}")]
    public async Task<IActionResult> DeleteAsync(int samplePointId)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        await _samplePointManager.DeleteAsync(samplePointId, userPrincipalities)
                                 .ConfigureAwait(false);
        return Ok();
    }

    [RoleAuthorize(Domain.Enums.Security.Role.DataAdministrator)]
    [FeatureAuthorize(Domain.Enums.Security.FeatureCode.MobilePro,
                      Domain.Enums.Security.FeatureCode.ManageSamplePoints, 
                      Condition = Domain.Enums.Security.BooleanCondition.And)]
    [HttpPut("{samplePointId:int}/archive")]
    public async Task<IActionResult> ArchiveAsync(int samplePointId)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        await _samplePointManager.ArchiveAsync(samplePointId, userPrincipalities)
                                 .ConfigureAwait(false);
        return Ok();
    }

    [RoleAuthorize(Domain.Enums.Security.Role.DataAdministrator)]
    [FeatureAuthorize(Domain.Enums.Security.FeatureCode.MobilePro,
                      Domain.Enums.Security.FeatureCode.ManageSamplePoints, 
                      Condition = Domain.Enums.Security.BooleanCondition.And)]
    [HttpPut("{samplePointId:int}/restore")]
    public async Task<IActionResult> RestoreAsync(int samplePointId)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        await _samplePointManager.RestoreAsync(samplePointId, userPrincipalities)
                                 .ConfigureAwait(false);
        return Ok();
    }

    /// <summary>
    /// Add and update also carry the ManageMap feature code, so they need three features where
    /// delete, archive and restore need two.
    /// </summary>
    [RoleAuthorize(Domain.Enums.Security.Role.DataAdministrator)]
    [FeatureAuthorize(Domain.Enums.Security.FeatureCode.MobilePro,
                      Domain.Enums.Security.FeatureCode.ManageMap, 
                      Domain.Enums.Security.FeatureCode.ManageSamplePoints, 
                      Condition = Domain.Enums.Security.BooleanCondition.And)]
    [HttpPost("")]
    public async Task<IActionResult> AddAsync(SamplePointRequest request)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        // Only the mapped SamplePoint reaches the manager as the entity; UpdateSelections is read
        // straight off the request and passed alongside it.
        var samplePoint = _mapper.Map<SamplePoint>(request);

        // The manager returns the new ID, which becomes the response body.
        var newId = await _samplePointManager.AddAsync(samplePoint, request.UpdateSelections, userPrincipalities)
                                             .ConfigureAwait(false);
        return Ok(newId);
    }

    [RoleAuthorize(Domain.Enums.Security.Role.DataAdministrator)]
    [FeatureAuthorize(Domain.Enums.Security.FeatureCode.MobilePro,
                      Domain.Enums.Security.FeatureCode.ManageMap, 
                      Domain.Enums.Security.FeatureCode.ManageSamplePoints, 
                      Condition = Domain.Enums.Security.BooleanCondition.And)]
    [HttpPut("{samplePointId:int}")]
    public async Task<IActionResult> UpdateAsync(SamplePointRequest request)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        var samplePoint = _mapper.Map<SamplePoint>(request);

        await _samplePointManager.UpdateAsync(samplePoint, request.UpdateSelections, userPrincipalities)
                                 .ConfigureAwait(false);
        return Ok();
    }

    [FeatureAuthorize(Domain.Enums.Security.FeatureCode.MobilePro,
                      Domain.Enums.Security.FeatureCode.ManageSamplePoints, 
                      Condition = Domain.Enums.Security.BooleanCondition.And)]
    [HttpPost("validatename")]
    public async Task<IActionResult> ValidateNameAsync(SamplePointValidateNameRequest request)
    {
        // Name, site and the current sample point ID go to the manager. A null result yields
        // Exists = false with no ExistingObjectId; otherwise the duplicate's ID is returned with
        // Exists = true.
        var duplicateEntity = await _samplePointManager.ValidateNameWithSiteAsync(request.Name, request.SiteId, request.SamplePointId)
                                                       .ConfigureAwait(false);
        if (duplicateEntity is null)
        {
            return Ok(new ObjectExistsResponse
            {
                Exists = false,
            });
        }

        // IsDeleted is true for a soft-deleted row or one whose status is Archived; a duplicate with no
        // status ID is treated as not deleted by status.
        return Ok(new ObjectExistsResponse
        {
            ExistingObjectId = duplicateEntity.ID,
            Exists = true,
            IsDeleted = duplicateEntity.bDeleted || duplicateEntity.lStatusID == (int)Domain.Enums.Objects.Status.Archived
        });
    }

    [FeatureAuthorize(Domain.Enums.Security.FeatureCode.MobilePro,
                      Domain.Enums.Security.FeatureCode.ManageMap,
                      Domain.Enums.Security.FeatureCode.ManageSamplePoints,
                      Condition = Domain.Enums.Security.BooleanCondition.And)]
    [HttpGet("{samplePointId:int}/associations")]
    public async Task<IActionResult> GetAssociationsAsync(int samplePointId, int databaseId)
    {
        // Principalities are taken before the lookup, but the manager call itself ignores them;
        // they are used only in the access check below.
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        var associations = await _samplePointManager.GetAssociationsAsync(samplePointId)
                                                    .ConfigureAwait(false);
        var response = _mapper.Map<IEnumerable<AssociatedObjectResponse>>(associations);

        // The check takes the already-mapped responses together with the principalities and
        // databaseId, and its return value replaces the response, so mapping must happen first.
        response = await _objectAccessManager.CheckObjectAccessAsync(response, userPrincipalities, databaseId)
                                             .ConfigureAwait(false);

        return Ok(response);
    }

    /// <summary>
    /// History alone requires ProjectAdministrator instead of DataAdministrator, plus the same
    /// three feature codes as add and update.
    /// </summary>
    [RoleAuthorize(Domain.Enums.Security.Role.ProjectAdministrator)]
    [FeatureAuthorize(Domain.Enums.Security.FeatureCode.MobilePro,
                      Domain.Enums.Security.FeatureCode.ManageMap,
                      Domain.Enums.Security.FeatureCode.ManageSamplePoints,
                      Condition = Domain.Enums.Security.BooleanCondition.And)]
    [HttpGet("{samplePointId:int}/history")]
    public async Task<IActionResult> GetAuditHistoryAsync(int samplePointId)
    {
        var audits = await _samplePointAuditHistoryManager.GetHistoryAsync(samplePointId)
                                                          .ConfigureAwait(false);

        // Audit records are mapped straight to AuditHistoryResponse with no access check on the
        // caller's principalities.
        var response = _mapper.Map<IEnumerable<AuditHistoryResponse>>(audits);

        return Ok(response);

    }

    [ObjectCache(ObjectType = Domain.Enums.Objects.ObjectType.SamplePoint)]
    [HttpGet("archived")]
    public async Task<IActionResult> GetArchivedAsync()
    {
        var samplePoints = await _samplePointRepository.GetArchivedAsync()
                                                       .ConfigureAwait(false);

        // Archived and deleted listings map to the tree-node shape rather than the detailed one
        // used by the other list reads.
        return Ok(_mapper.Map<IEnumerable<TreeNodeItemResponse>>(samplePoints));
    }

    [ObjectCache(ObjectType = Domain.Enums.Objects.ObjectType.SamplePoint)]
    [HttpGet("deleted")]
    public async Task<IActionResult> GetDeletedAsync()
    {
        var samplePoints = await _samplePointRepository.GetDeletedAsync()
                                                       .ConfigureAwait(false);

        return Ok(_mapper.Map<IEnumerable<TreeNodeItemResponse>>(samplePoints));
    }

    /// <summary>
    /// No role or feature attribute is declared on this action. The route comes from a separate
    /// Route attribute, relative to the class route.
    /// </summary>
    [Route("usesecondarycoordinates")]
    [HttpGet]
    [UnchangedCase]
    public async Task<IActionResult> GetSecondaryCoordinateSettingAsync()
    {
        var options = await _mappingOptionsRepository.GetAsync()
                                               .ConfigureAwait(false);
        // The body is the bare boolean from the mapping options, not an object wrapping it.
        return Ok(options.UseSecondaryCoordinateSystem);
    }

    [FeatureAuthorize(Domain.Enums.Security.FeatureCode.MobilePro,
                      Domain.Enums.Security.FeatureCode.ManageMap,
                      Domain.Enums.Security.FeatureCode.ManageSamplePoints,
                      Condition = Domain.Enums.Security.BooleanCondition.And)]
    [HttpPost("{samplePointId:int}/exporturl")]
    [UnchangedCase]
    public async Task<IActionResult> GenerateExportUrlAsync(int databaseId, int samplePointId, ExportReportRequest request)
    {
        // The report name and export type come from the request body, while the database and
        // sample point IDs come from the route. The generated URL is returned unchanged as the
        // body.
        var url = await _reportManager.GenerateSamplePointExportUrlAsync(databaseId,
                                                                         request.ReportName,
                                                                         request.ExportType,
                                                                         samplePointId)
                                      .ConfigureAwait(false);

        return Ok(url);
    }

    /// <summary>
    /// Only MobilePro is required here. For example, .../samplepoints/5/tablebuilders/2/0/100
    /// passes table 2 of sample point 5 to the manager with startRow 0 and maxRows 100; a
    /// non-numeric segment fails to match the route.
    /// </summary>
    [FeatureAuthorize(Domain.Enums.Security.FeatureCode.MobilePro)]
    [HttpGet("{samplePointId:int}/tablebuilders/{tableId:int}/{startRow:long}/{maxRows:long}")]
    public async Task<IActionResult> GetTableDataAsync(int samplePointId, int tableId, long startRow, long maxRows)
    {
        GetDataResponse response = new GetDataResponse();

        // Rows are appended with AddRange, so GetDataResponse must create its Data collection
        // itself. The manager's rows are copied into that collection rather than assigned.
        response.Data.AddRange(await _tableBuilderManager.GetDataAsync(samplePointId, tableId, startRow, maxRows).ConfigureAwait(false));

        return Ok(response);
    }
}
