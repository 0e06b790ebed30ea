/*
 * Exposes monitoring schedule operations as an ASP.NET Core API scoped by a database id in the
 * route. Each action maps request models to domain objects with AutoMapper, delegates to a
 * schedule, folder, document, visit record or audit manager or repository, and maps results back
 * to response models. Actions that act for the caller first read the caller's principalities from
 * the factory and pass them on. Adding and updating a schedule writes the schedule, its document
 * links and its folder links as separate awaited calls in a fixed order. Role and feature
 * attributes guard every action, and actions on one schedule also carry object authorization on
 * the route's schedule id.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using IObjectAccessManager = RENBEBEX.PrinoNex.Interfaces.Managers.Security.IObjectAccessManager;
using RENBEBEX.PrinoNex.Models.Requests.MonitoringSchedules;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;

namespace RENBEBEX.PrinoNex.Controllers.api.MonitoringSchedules;

/// <summary>
/// The int constraint means a non-numeric database segment matches no action; only
/// GetAssociationsAsync declares databaseId and so receives the bound value.
/// </summary>
[Route("api/{databaseId:int}/monitoringschedules")]
[ApiController]
public class MonitoringScheduleApiController : ControllerBase
{
    /// <summary>
    /// All dependencies arrive through the constructor and are never reassigned; schedule reads go
    /// through the manager except the parent name lookup in GetAsync, which uses the repository.
    /// </summary>
    private readonly IMonitoringScheduleManager _monitoringScheduleManager;
    private readonly IMapper _mapper;
    private readonly IMonitoringScheduleFolderManager _monitoringScheduleFolderManager;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    /// <summary>
    /// Bound through the alias to the PrinoNex interface, because the BOL security namespace is
    /// also imported and the bare name would be ambiguous.
    /// </summary>
    private readonly IObjectAccessManager _objectAccessManager;
    private readonly IDocumentRepository _documentRepository;
    private readonly IMonitoringScheduleRepository _monitoringScheduleRepository;
    private readonly IVisitRecordManager _visitRecordManager;
    private readonly IMonitoringScheduleAuditHistoryManager _monitoringScheduleAuditHistoryManager;

    public MonitoringScheduleApiController(IMonitoringScheduleManager monitoringScheduleManager, IMapper mapper, IObjectAccessManager objectAccessManager, 
        IMonitoringScheduleFolderManager monitoringScheduleFolderManager, IUserPrincipalityFactory userPrincipalityFactory, IDocumentRepository documentRepository,
        IMonitoringScheduleRepository monitoringScheduleRepository, IVisitRecordManager visitRecordManager, IMonitoringScheduleAuditHistoryManager monitoringScheduleAuditHistoryManager)
    {
        _monitoringScheduleManager = monitoringScheduleManager;
        _mapper = mapper;
        _objectAccessManager = objectAccessManager;
        _monitoringScheduleFolderManager = monitoringScheduleFolderManager;
        _userPrincipalityFactory = userPrincipalityFactory;
        _documentRepository = documentRepository;
        _monitoringScheduleRepository = monitoringScheduleRepository;
        _visitRecordManager = visitRecordManager;
        _monitoringScheduleAuditHistoryManager = monitoringScheduleAuditHistoryManager;
    }

    [HttpPost]
    [RoleAuthorize(Role.Author)]
    [FeatureAuthorize(FeatureCode.ReservationAndSafetyProcedures)]
    public async Task<IActionResult> AddAsync([FromBody] MonitoringScheduleRequest request)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        var monitoringSchedule = _mapper.Map<MonitoringSchedule>(request);

        var monitoringScheduleId = await _monitoringScheduleManager.AddAsync(monitoringSchedule, userPrincipalities)
            .ConfigureAwait(false);

        // DocumentIds must be non-null; an empty list links no documents, and each id is linked
        // with its own awaited call, one after another.
        foreach (var documentId in request.DocumentIds)
        {
            await _documentRepository.AssociateAsync(documentId, monitoringScheduleId, ObjectType.MonitoringSchedule)
                .ConfigureAwait(false);
        }

        // Folder links are handed over as the full FolderIds set for the new schedule, after all
        // documents are linked.
        await _monitoringScheduleFolderManager.UpdateAssociationsAsync(monitoringScheduleId, request.FolderIds)
            .ConfigureAwait(false);

        // The body of the 200 response is the new schedule id itself.
        return Ok(monitoringScheduleId);
    }

    [HttpGet("{monitoringScheduleId:int}")]
    [ObjectAuthorize(ObjectType.MonitoringSchedule, "monitoringScheduleId")]
    [RoleAuthorize(Role.Manager)]
    [FeatureAuthorize(FeatureCode.ReservationAndSafetyProcedures)]
    public async Task<IActionResult> GetAsync(int monitoringScheduleId)
    {
        var monitoringSchedule = await _monitoringScheduleManager.GetAsync(monitoringScheduleId)
            .ConfigureAwait(false);

        var response = _mapper.Map<MonitoringScheduleResponse>(monitoringSchedule);

        // Folders are appended to the collection the mapper produced, so the mapped response must
        // already hold a non-null Folders list.
        response.Folders.AddRange(
            await _monitoringScheduleFolderManager.GetForMonitoringScheduleAsync(monitoringScheduleId).ConfigureAwait(false));

        response.HasExistingVisitRecords = await _monitoringScheduleManager.HasExistingVisitRecordsAsync(monitoringSchedule.Id).ConfigureAwait(false);

        // Reads documents by the same id and ObjectType.MonitoringSchedule pair that AddAsync and
        // UpdateAsync write.
        var documents = await _documentRepository.GetByIdAndTypeAsync(monitoringScheduleId, ObjectType.MonitoringSchedule)
            .ConfigureAwait(false);

        response.Documents = _mapper.Map<IEnumerable<DocumentResponse>>(documents);

        // ParentId is nullable, and a lifted comparison with null is false, so null, 0 or a
        // negative id skips the lookup; with ParentId 12, schedule 12 is read and only its Name is
        // copied.
        if (response.ParentId > 0)
        {
            var parent = await _monitoringScheduleRepository.GetAsync(response.ParentId.Value).ConfigureAwait(false);
            response.ParentName = parent.Name;
        }

        return Ok(response);
    }

    [HttpDelete("{monitoringScheduleId:int}")]
    [RoleAuthorize(Role.Author)]
    [ObjectAuthorize(ObjectType.MonitoringSchedule, "monitoringScheduleId")]
    [FeatureAuthorize(FeatureCode.ReservationAndSafetyProcedures)]
    public async Task<IActionResult> DeleteAsync(int monitoringScheduleId)
    {
        // Delete and restore pass the caller's principalities so the manager acts for that user;
        // both answer with an empty 200.
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        await _monitoringScheduleManager.DeleteAsync(monitoringScheduleId, userPrincipalities).ConfigureAwait(false);

        return Ok();
    }

    /// <summary>
    /// PUT on the restore sub-route reverses a delete for the same schedule id.
    /// </summary>
    [HttpPut("{monitoringScheduleId:int}/restore")]
    [RoleAuthorize(Role.Author)]
    [ObjectAuthorize(ObjectType.MonitoringSchedule, "monitoringScheduleId")]
    [FeatureAuthorize(FeatureCode.ReservationAndSafetyProcedures)]
    public async Task<IActionResult> RestoreAsync(int monitoringScheduleId)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        await _monitoringScheduleManager.RestoreAsync(monitoringScheduleId, userPrincipalities).ConfigureAwait(false);

        return Ok();
    }

    [HttpGet("{monitoringScheduleId:int}/hierarchy")]
    [ObjectAuthorize(ObjectType.MonitoringSchedule, "monitoringScheduleId")]
    [RoleAuthorize(Role.Manager)]
    [FeatureAuthorize(FeatureCode.ReservationAndSafetyProcedures)]
    public async Task<IActionResult> GetHierarchyAsync(int monitoringScheduleId)
    {
        var monitoringSchedule = await _monitoringScheduleManager.GetHierarchicalMonitoringScheduleForAsync(monitoringScheduleId).ConfigureAwait(false);

        var response = _mapper.Map<HierarchicalMonitoringScheduleResponse>(monitoringSchedule);

        return Ok(response);
    }

    [HttpGet("deleted")]
    [RoleAuthorize(Role.Manager)]
    [FeatureAuthorize(FeatureCode.ReservationAndSafetyProcedures)]
    public async Task<IActionResult> GetDeletedAsync()
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        var monitoringSchedule = await _monitoringScheduleManager.GetDeletedAsync(userPrincipalities).ConfigureAwait(false);

        // Deleted schedules are flattened to int keys with string values, which is all this
        // endpoint returns.
        return Ok(_mapper.Map<IEnumerable<KeyValuePair<int, string>>>(monitoringSchedule));
    }

    [HttpGet("withdeletedvisits")]
    [RoleAuthorize(Role.Manager)]
    [FeatureAuthorize(FeatureCode.ReservationAndSafetyProcedures)]
    public async Task<IActionResult> GetWithDeletedVisitsAsync()
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        var monitoringSchedules = await _monitoringScheduleManager.GetWithDeletedVisitsAsync(userPrincipalities).ConfigureAwait(false);

        // The manager's result is serialized as returned, with no mapping to a response model.
        return Ok(monitoringSchedules);
    }

    [HttpGet("{monitoringScheduleId:int}/associations")]
    [ObjectAuthorize(ObjectType.MonitoringSchedule, "monitoringScheduleId")]
    [RoleAuthorize(Role.Manager)]
    [FeatureAuthorize(FeatureCode.ReservationAndSafetyProcedures)]
    public async Task<IActionResult> GetAssociationsAsync(int monitoringScheduleId, int databaseId)
    {
        // databaseId comes from the controller route template, not the query string.
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        var associations = await _monitoringScheduleManager.GetAssociationsAsync(monitoringScheduleId)
            .ConfigureAwait(false);

        var associationModels = _mapper.Map<IEnumerable<AssociatedObjectResponse>>(associations);

        // The access check takes the mapped list and returns the list that replaces it, so only
        // what it returns reaches the caller.
        associationModels = await _objectAccessManager.CheckObjectAccessAsync(
                associationModels, userPrincipalities, databaseId)
            .ConfigureAwait(false);

        return Ok(associationModels);
    }

    /// <summary>
    /// A POST because the frequency arrives in the body; with ApiController the complex parameter
    /// is bound from the body without FromBody.
    /// </summary>
    [HttpPost("maxsampledelay")]
    [RoleAuthorize(Role.Manager)]
    [FeatureAuthorize(FeatureCode.ReservationAndSafetyProcedures)]
    public async Task<IActionResult> GetMaxSampleDelayAsync(MonitoringScheduleFrequencyRequest request)
    {

        // Nothing is stored; the frequency is mapped only so the manager can compute the largest
        // allowed sample delay for it.
        var frequency = _mapper.Map<MonitoringScheduleFrequency>(request);

        var maxSampleDelay = await _monitoringScheduleManager.GetMaxSampleDelayAsync(frequency).ConfigureAwait(false);

        return Ok(maxSampleDelay);
    }

    /// <summary>
    /// Open to the AutoUpload role, and the Or condition lets either of the two features grant
    /// access; there is no object authorization on the schedule id here.
    /// </summary>
    [HttpPost("{monitoringScheduleId:int}/exists")]
    [RoleAuthorize(Role.AutoUpload)]
    [FeatureAuthorize(FeatureCode.ReservationAndSafetyProcedures, FeatureCode.Sampling, Condition = BooleanCondition.Or)]
    public async Task<IActionResult> VisitExistsAsync(int monitoringScheduleId, VisitExistsRequest request)
    {
        
        // Returns whatever ExistsAsync yields for the schedule and visit date as the body.
        var visitRecordId = await _visitRecordManager.ExistsAsync(monitoringScheduleId, request.VisitDate).ConfigureAwait(false);

        return Ok(visitRecordId);
    }

    [HttpPost("parents")]
    [RoleAuthorize(Role.Manager)]
    [FeatureAuthorize(FeatureCode.ReservationAndSafetyProcedures)]
    public async Task<IActionResult> GetPossibleParentsAsync(ParentSearchRequest request)
    {
        // Search criteria are mapped from the body and passed straight to the manager; the result
        // is returned unmapped.
        var parentSearch = _mapper.Map<ParentSearch>(request);

        var result = await _monitoringScheduleManager.GetPossibleParentsAsync(parentSearch).ConfigureAwait(false);

        return Ok(result);
    }

    [HttpPost("{monitoringScheduleId:int}")]
    [RoleAuthorize(Role.Author)]
    [ObjectAuthorize(ObjectType.MonitoringSchedule, "monitoringScheduleId")]
    [FeatureAuthorize(FeatureCode.ReservationAndSafetyProcedures)]
    public async Task<IActionResult> UpdateAsync([FromBody] MonitoringScheduleRequest request)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        var monitoringSchedule = _mapper.Map<MonitoringSchedule>(request);

        // A missing, non-numeric or differing route id gives 400 before any write; route 7 with
        // body Id 9 is rejected, route 7 with body Id 7 goes on.
        if (!int.TryParse(RouteData.Values["monitoringScheduleId"]?.ToString(), out var routeMonitoringScheduleId)
            || routeMonitoringScheduleId != monitoringSchedule.Id)
        {
            return BadRequest();
        }

        // All document links are removed and then re-added, so the mapped DocumentIds become the
        // complete set; an empty list leaves the schedule with none.
        await _documentRepository.RemoveAllAsync(monitoringSchedule.Id, ObjectType.MonitoringSchedule).ConfigureAwait(false);
        foreach (var documentId in monitoringSchedule.DocumentIds)
        {
            await _documentRepository.AssociateAsync(documentId, monitoringSchedule.Id, ObjectType.MonitoringSchedule).ConfigureAwait(false);
        }

        // Folder links use request.FolderIds from the raw request, while documents above use the
        // mapped schedule's DocumentIds.
        await _monitoringScheduleFolderManager.UpdateAssociationsAsync(monitoringSchedule.Id, request.FolderIds)
            .ConfigureAwait(false);

        // The schedule itself is updated last, after its links are rewritten, and the manager's
        // return value is passed through as the body.
        var retVal = await _monitoringScheduleManager.UpdateAsync(monitoringSchedule, userPrincipalities).ConfigureAwait(false);
        return Ok(retVal);
    }

    [HttpPost("validatename")]
    [RoleAuthorize(Role.Author)]
    [FeatureAuthorize(FeatureCode.ReservationAndSafetyProcedures)]
    public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] ValidateObjectRequest validateObject)
    {
        // Looks up a schedule by name and reports whether one exists, its id, and whether it is
        // deleted.
        var objectExists = new ObjectExistsResponse();
        var obj = await _monitoringScheduleManager.GetByNameAsync(validateObject.Name)
            .ConfigureAwait(false);

        if (obj != null)
        {
            objectExists.Exists = true;
            objectExists.ExistingObjectId = obj.Id;
            // IsDeleted is set only for the Deleted status and otherwise keeps the response's
            // default.
            if (obj.Status == StatusState.Deleted)
            {
                objectExists.IsDeleted = true;
            }
        }
        else
        {
            // When no schedule has the name, ExistingObjectId and IsDeleted keep their defaults.
            objectExists.Exists = false;
        }

        return Ok(objectExists);
    }

    [HttpGet("{monitoringScheduleId:int}/history")]
    [ObjectAuthorize(ObjectType.MonitoringSchedule, "monitoringScheduleId")]
    [RoleAuthorize(Role.Manager)]
    [FeatureAuthorize(FeatureCode.ReservationAndSafetyProcedures)]
    public async Task<IActionResult> GetAuditHistoryAsync(int monitoringScheduleId)
    {
        // Audit entries for the schedule are mapped one to one into AuditHistoryResponse items.
        var history = await _monitoringScheduleAuditHistoryManager.GetHistoryAsync(monitoringScheduleId)
            .ConfigureAwait(false);

        return Ok(_mapper.Map<IEnumerable<AuditHistoryResponse>>(history));
    }

}
