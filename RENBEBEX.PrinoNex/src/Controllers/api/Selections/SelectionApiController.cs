/*
 * Exposes HTTP endpoints under api/{databaseId} for creating, updating, cloning, deleting and
 * reading selections, and for the caller's temporary filtered selection, current selection and
 * date range previews. Most actions first get the caller's principalities from the factory and
 * pass them to the managers and repositories that do the work. AutoMapper turns request models
 * into the Selection domain model and turns domain results into response types. Update and delete
 * call CanUpdateSelectionAsync, which is also an endpoint, to check ownership or manager rights
 * before anything is changed. A failed permission check returns Forbid, or Unauthorized for
 * update, instead of throwing.
 */
using AutoMapper;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Enums.Selections;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.TableBuilders;
using RENBEBEX.BOL.Interfaces.Repositories.Data.CustomForms;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using IObjectAccessManager = RENBEBEX.PrinoNex.Interfaces.Managers.Security.IObjectAccessManager;
using RENBEBEX.PrinoNex.Interfaces.Services.Selections;
using RENBEBEX.PrinoNex.Models.Requests.Selections;
using RENBEBEX.PrinoNex.Models.Responses.CustomForms;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Selections;
using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.Data.SqlClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using RENBEBEX.PrinoNex.Models.Responses.TableBuilders;
using Microsoft.Extensions.Primitives;
using Selection = RENBEBEX.BOL.Domain.Selections.Selection;

namespace RENBEBEX.PrinoNex.Controllers.api.Selections;

[ApiController]
public class SelectionApiController : ControllerBase
{
    private readonly ISelectionRepository _selectionRepository;
    private readonly ISelectionDateRangeManager _selectionDateRangeManager;
    private readonly ISelectionCreationManager _selectionCreationManager;
    private readonly IMapper _mapper;
    private readonly IRoleChecker _roleChecker;
    private readonly ITranslationService _translationService;
    /// <summary>
    /// Despite the field name, this is the deletion manager; DeleteAsync is the only place it is
    /// used.
    /// </summary>
    private readonly ISelectionDeletionManager _legacySelectionManager;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    private readonly ISelectionLoadManager _selectionLoadManager;
    private readonly ISelectionCreationSettingsService _selectionCreationSettingsService;
    private readonly IUsersRepository _usersRepository;
    private readonly IObjectAccessManager _objectAccessManager;
    private readonly ITableBuilderManager _tableBuilderManager;
    private readonly ICustomFormsRepository _customFormsRepository;

    /// <summary>
    /// Stores each collaborator. No work happens here, so each action is what fetches
    /// principalities for the current request.
    /// </summary>
    public SelectionApiController(ISelectionRepository selectionRepository,
        ISelectionDateRangeManager selectionDateRangeManager,
        ISelectionCreationManager selectionCreationManager,
        IMapper mapper,
        IRoleChecker roleChecker,
        ITranslationService translationService,
        ISelectionDeletionManager legacySelectionManager,
        IUserPrincipalityFactory userPrincipalityFactory,
        ISelectionLoadManager selectionLoadManager,
        ISelectionCreationSettingsService selectionCreationSettingsService,
        IUsersRepository usersRepository,
        IObjectAccessManager objectAccessManager,
        ITableBuilderManager tableBuilderManager,
        ICustomFormsRepository  customFormsRepository)
    {
        _selectionRepository = selectionRepository;
        _selectionDateRangeManager = selectionDateRangeManager;
        _selectionCreationManager = selectionCreationManager;
        _mapper = mapper;
        _roleChecker = roleChecker;
        _translationService = translationService;
        _legacySelectionManager = legacySelectionManager;
        _userPrincipalityFactory = userPrincipalityFactory;
        _selectionLoadManager = selectionLoadManager;
        _selectionCreationSettingsService = selectionCreationSettingsService;
        _usersRepository = usersRepository;
        _objectAccessManager = objectAccessManager;
        _tableBuilderManager = tableBuilderManager;
        _customFormsRepository = customFormsRepository;
    }
    [HttpPost("api/{databaseId:int}/selections")]
    [RoleAuthorize(Role.SelectionCreation)]
    public async Task<IActionResult> AddAsync(int databaseId, SelectionRequest request)
    {
        // Principalities are fetched once and used for both permission checks and for the creation
        // call.
        var principalities = _userPrincipalityFactory.GetPrincipalities();

        // Creation settings for this database can block the caller even when the endpoint's role
        // attribute lets the request through.
        if (!_selectionCreationSettingsService.CanCreateSelections(principalities, databaseId))
        {
            return Forbid();
        }

        // Only a manager of this database may place a new selection in folders. A non-manager gets
        // Forbid when Folders has any entry, and may still create the selection if the list is
        // empty.
        if (!_roleChecker.HasManager(principalities, databaseId) && request.Folders.Any())
        {
            return Forbid();
        }

        var model = _mapper.Map<Selection>(request);
        // Setting Id to default (0) means a client-supplied id can never point AddAsync at an
        // existing row.
        model.Id = default; // UPDATE DOES NOT WORK (NO ID)

        // The id returned by the creation manager is sent back to the client as the only content
        // of the response.
        var newId = await _selectionCreationManager.AddAsync(model, principalities).ConfigureAwait(false);

        return Ok(newId);
    }
    [HttpPut("api/{databaseId:int}/selections/{selectionId:int}")]
    [RoleAuthorize(Role.SelectionCreation)]
    public async Task<IActionResult> UpdateAsync(int databaseId, SelectionRequest request)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();

        // Ownership is checked against request.Id, the id in the request body. The selectionId
        // route value is not a parameter of this action, so it is not read here.
        var selectionCanBeUpdated = await CanUpdateSelectionAsync(databaseId, request.Id).ConfigureAwait(false);
        if (!selectionCanBeUpdated)  // .HasSelectionCreation is checked before, we can use roles also
        {
            return Unauthorized();
        }

        var selection = _mapper.Map<Selection>(request);
        // isPermanentSelection is passed as true here, while the filtered-selection endpoint uses
        // its own update method. After mapping, the id sent back is the one from the request body.
        await _selectionCreationManager.UpdateAsync(selection, isPermanentSelection: true, principalities).ConfigureAwait(false);

        return Ok(selection.Id);
    }
    [HttpPost("api/{databaseId:int}/selections/applyfilter")]
    public async Task<IActionResult> ApplyToFilteredSelectionAsync(int databaseId, SelectionRequest request)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();
        var model = _mapper.Map<Selection>(request);
        // The name from the request is replaced by the translated "FilteredDataSet" label, so the
        // temporary selection always has the same display name in the user's language.
        model.Name = _translationService.GetTranslation("FilteredDataSet");
        // Each desktop user has one temporary selection id. The request's criteria are written
        // into that existing row instead of creating a new selection.
        var filteredSelectionId = await _usersRepository.GetTemporarySelectionIdAsync(principalities.GetDesktopUserId())
                
                .ConfigureAwait(false);
        await _selectionCreationManager.UpdateFilteredSelectionAsync(model, filteredSelectionId, principalities).ConfigureAwait(false);
        return Ok(filteredSelectionId);
    }
    [HttpPost("api/{databaseId:int}/selections/validatename")]
    public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] SelectionValidateNameRequest request)
    {
        // The repository gets both the name and the caller's selection id. A non-null result is an
        // existing selection with that name, and its ID is returned so the client can point to it.
        var exists = await _selectionRepository.ValidateNameAsync(request.Name, request.SelectionId).ConfigureAwait(false);

        // IsDeleted is always false on a match, and ExistingObjectId is left unset when no match
        // is found.
        var response = exists is null
            ? new ObjectExistsResponse { Exists = false }
            : new ObjectExistsResponse { ExistingObjectId = exists.ID, Exists = true, IsDeleted = false };

        return Ok(response);
    }
    [HttpGet("api/{databaseId:int}/selections/{selectionId:int}/customforms")]
    [ObjectAuthorize(ObjectType.Selection, nameof(selectionId))]
    public async Task<IActionResult> GetCustomFormsAsync(int selectionId)
    {
        // Access to the selection is guarded by the ObjectAuthorize attribute on selectionId. The
        // forms are mapped to CustomFormResponse without further filtering.
        var customForms = await _customFormsRepository.GetCustomFormsBySelectionAsync(selectionId).ConfigureAwait(false);

        return Ok(_mapper.Map<IEnumerable<CustomFormResponse>>(customForms));
    }
    [ObjectAuthorize(ObjectType.Selection, nameof(selectionId))]
    [HttpGet("api/{databaseId:int}/selections/{selectionId:int}/tablebuilders/{tableId:int}/{startRow:long}/{maxRows:long}")]
    public async Task<IActionResult> GetTableDataAsync(int selectionId, int tableId, long startRow, long maxRows)
    {
        // Rows are paged by startRow and maxRows. For example, startRow 100 with maxRows 50 asks
        // the table builder for the next page of up to 50 rows, and those rows are added to the
        // response's Data list.
        var response = new GetDataResponse();
        
        response.Data.AddRange(await _tableBuilderManager.GetDataAsync(selectionId, tableId, startRow, maxRows).ConfigureAwait(false));

        return Ok(response);
    }
    [HttpDelete("api/{databaseId:int}/selections/{selectionId:int}")]
    [RoleAuthorize(Role.SelectionCreation)]
    public async Task<IActionResult> DeleteAsync(int databaseId, int selectionId)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();
        // The response starts as a default object. Success and Messages are filled only if the
        // caller may change the selection.
        var selectionProperties = new SelectionDeleteResponse();

        // The same owner-or-manager rule as update applies. For a non-positive id, only manager
        // rights count.
        var selectionCanBeUpdated = await CanUpdateSelectionAsync(databaseId, selectionId).ConfigureAwait(false);
        if (selectionCanBeUpdated)
        {
            var outcome = await _legacySelectionManager.DeleteSelectionAsync(selectionId, principalities, databaseId).ConfigureAwait(false);

            // An empty outcome list means nothing blocked the deletion. Each entry in a non-empty
            // list is something that still uses the selection, and deletion is reported as
            // unsuccessful.
            if (outcome.Count == 0)
            {
                selectionProperties.Success = true;
            }
            else
            {
                selectionProperties.Success = false;

                var messages = new List<string>();
                foreach (var message in outcome)
                {
                    string resource;
                    // Each blocking category is turned into a translated label. Two categories
                    // reuse generic resource keys ("CustomForms" and "ScheduledTasks") instead of
                    // the SelectionDelete* ones.
                    switch (message.Category)
                    {
                        case DeleteSelectionOption.CaribouSurveyForm:
                            resource = _translationService.GetTranslation("SelectionDeleteCaribouSurveyForm");
                            break;

                        case DeleteSelectionOption.ContactGroup:
                            resource = _translationService.GetTranslation("SelectionDeleteContactGroup");
                            break;

                        case DeleteSelectionOption.Contact:
                            resource = _translationService.GetTranslation("SelectionDeleteContact");
                            break;

                        case DeleteSelectionOption.CustomForm:
                            resource = _translationService.GetTranslation("CustomForms");
                            break;

                        case DeleteSelectionOption.Dashboard:
                            resource = _translationService.GetTranslation("SelectionDeleteDashboard");
                            break;

                        case DeleteSelectionOption.DashboardGraph:
                            resource = _translationService.GetTranslation("SelectionDeleteDashboardGraph");
                            break;

                        case DeleteSelectionOption.DashboardTable:
                            resource = _translationService.GetTranslation("SelectionDeleteDashboardTable");
                            break;

                        case DeleteSelectionOption.DataType:
                            resource = _translationService.GetTranslation("SelectionDeleteDataType");
                            break;

                        case DeleteSelectionOption.EmailAlert:
                            resource = _translationService.GetTranslation("SelectionDeleteEmailAlert");
                            break;

                        case DeleteSelectionOption.ObligationCondition:
                            resource = _translationService.GetTranslation("SelectionDeleteObligationCondition");
                            break;

                        case DeleteSelectionOption.ScheduledTask:
                            resource = _translationService.GetTranslation("ScheduledTasks");
                            break;

                        case DeleteSelectionOption.WebRoleDataset:
                            resource = _translationService.GetTranslation("SelectionDeleteWebRoleDataset");
                            break;

                        case DeleteSelectionOption.WebUserDataset:
                            resource = _translationService.GetTranslation("SelectionDeleteWebUserDataset");
                            break;

                        case DeleteSelectionOption.WebUserGroupDataset:
                            resource = _translationService.GetTranslation("SelectionDeleteWebUserGroupDataset");
                            break;

                        default:
                            // A category with no case here throws, so a request that hits a new
                            // DeleteSelectionOption value fails instead of returning a message
                            // without a label.
                            throw new NotSupportedException(message.Category.ToString());
                    }

                    // Details are HTML-encoded before being joined to the label, e.g. "<label> -
                    // Weekly report" where the details were "Weekly report", so markup in object
                    // names is escaped for display.
                    messages.Add(resource + " - " + HttpUtility.HtmlEncode(message.Details));
                }

                selectionProperties.Messages = messages;
            }
        }
        else
        {
            // Forbid is returned only when the caller neither owns the selection nor manages the
            // database. A delete that is attempted but blocked still returns 200 with Success
            // false.
            return Forbid();
        }

        return Ok(selectionProperties);
    }
    [HttpPut("api/{databaseId:int}/selections/currentselection/{selectionId:int}")]
    [ObjectAuthorize(ObjectType.Selection, nameof(selectionId))]
    public async Task<IActionResult> UpdateCurrentSelectionAsync(int selectionId) 
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();

        // The write uses GetUpdateDesktopUserId, while the reads in this controller use
        // GetDesktopUserId. The response body is always true once the call finishes without an
        // exception.
        await _usersRepository.UpdateWebCurrentSelectionAsync(principalities.GetUpdateDesktopUserId(), selectionId).ConfigureAwait(false);

        return Ok(true);
    }
    [HttpGet("api/{databaseId:int}/selections/{selectionId:int}/canupdate")]
    public async Task<bool> CanUpdateSelectionAsync(int databaseId, int selectionId)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();
        // Starts as false so that a selectionId of 0 or less skips the lookup and depends only on
        // manager rights.
        bool selectionCanBeUpdated = false;

        if(selectionId > 0)
        {
            var selection = await _selectionRepository.GetAsync(selectionId)
                .ConfigureAwait(false);
            // Ownership means the selection's UserId equals the caller's desktop user id. For
            // example, selection 12 with UserId 5 gives true for desktop user 5 and false for
            // desktop user 7.
            selectionCanBeUpdated = selection.UserId == principalities.GetDesktopUserId();
        }
        
        // A database manager may update any selection. For example, user 7 above still gets true
        // if HasManager is true for this databaseId.
        return selectionCanBeUpdated || _roleChecker.HasManager(principalities, databaseId);
    }

    [HttpGet("api/{databaseId:int}/selections")]
    public async Task<IActionResult> GetAllSelectionsAsync()
    {
        // Only public selections are returned, and the route's databaseId is not passed to the
        // repository.
        var selections = await _selectionRepository.GetAllPublicAsync().ConfigureAwait(false);
        // The result is a list of int/string key-value pairs, not full selection responses.
        var mappedSelections = _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(selections);
        return Ok(mappedSelections);
    }
    [HttpGet("api/{databaseId:int}/selections/{selectionId:int}")]
    [ObjectCache(ObjectType = ObjectType.Selection, ObjectIdParameterName = nameof(selectionId))]
    [ObjectAuthorize(ObjectType.Selection, nameof(selectionId))]
    public async Task<IActionResult> GetByIdAsync(int selectionId) 
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();
        // The load manager gets the principalities, so what it loads can depend on the caller,
        // unlike GetSummaryAsync.
        var selection = await _selectionLoadManager.LoadAsync(selectionId, principalities).ConfigureAwait(false);
        return Ok(_mapper.Map<SelectionResponse>(selection));
    }
    [HttpGet("api/{databaseId:int}/selections/filtered")]
    public async Task<IActionResult> GetFilteredSelectionForUserAsync()
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();
        // This returns only the temporary selection id that ApplyToFilteredSelectionAsync writes
        // into. The selection itself is not loaded.
        var filteredSelectionId = await _usersRepository.GetTemporarySelectionIdAsync(principalities.GetDesktopUserId()).ConfigureAwait(false);

        return Ok(filteredSelectionId);
    }
    [HttpGet("api/{databaseId:int}/selections/{selectionId:int}/summary")]
    [ObjectAuthorize(ObjectType.Selection, nameof(selectionId))]
    public async Task<IActionResult> GetSummaryAsync(int selectionId)
    {
        var summary = await _selectionLoadManager.GetSummaryAsync(selectionId).ConfigureAwait(false);
        return Ok(_mapper.Map<SelectionSummaryResponse>(summary));
    }
    [HttpGet("api/{databaseId:int}/selections/{selectionId:int}/associations")]
    [ObjectAuthorize(ObjectType.Selection, nameof(selectionId))]
    public async Task<IActionResult> GetAssociationsAsync(int selectionId, int databaseId)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();

        // Associations are mapped to responses first, because the access manager works on response
        // objects.
        var associatedObjects = await _selectionRepository.GetAssociationsAsync(selectionId).ConfigureAwait(false);
        var associatedObjectsResponse = _mapper.Map<IEnumerable<AssociatedObjectResponse>>(associatedObjects);

        // The list from the access manager replaces the mapped list, so the client receives only
        // what the access check returns for this caller and database.
        associatedObjectsResponse = await _objectAccessManager.CheckObjectAccessAsync(associatedObjectsResponse, principalities, databaseId).ConfigureAwait(false);

        return Ok(associatedObjectsResponse);
    }
    [HttpGet("api/{databaseId:int}/Selection/{selectionId:int}/Date")]
    [ObjectAuthorize(ObjectType.Selection, nameof(selectionId))]
    public async Task<IActionResult> GetDateDetailsAsync(int selectionId, int databaseId)
    {
        // The date range text is built synchronously from the ids, separately from the selection
        // record loaded next.
        var dateRangeText = _selectionDateRangeManager.Generate(selectionId, databaseId);
        var selection = await _selectionRepository.GetAsync(selectionId).ConfigureAwait(false);

        // The stored option and dates are returned as saved, next to the generated text that
        // describes them.
        var response = new SelectionDateResponse
        {
            DateType = selection.DateOption,
            StartDate = selection.StartDate,
            EndDate = selection.EndDate,
            DateText = dateRangeText
        };

        return Ok(response);
    }
    [HttpPost("api/{databaseId:int}/selections/{selectionId:int}/clone")]
    [RoleAuthorize(Role.SelectionCreation)]
    [ObjectAuthorize(ObjectType.Selection, nameof(selectionId))]
    public async Task<IActionResult> SaveAsNewSelectionAsync(int selectionId, [FromBody] string newName)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();

        // databaseId is not an action parameter here, so it is read from route values and
        // converted with Convert.ToInt32.
        var databaseId = Convert.ToInt32(RouteData.Values["databaseId"]);
        if (!_selectionCreationSettingsService.CanCreateSelections(principalities, databaseId))
        {
            return Forbid();
        }

        var selectionCreationResponse = new SelectionCreationResponse();

        // Passing 0 as the selection id checks the new name against every existing selection. Any
        // match stops the clone and sets NameExists.
        var nameExists = await _selectionRepository.ValidateNameAsync(newName, 0).ConfigureAwait(false);

        if (nameExists is null)
        {
            // The full source selection is loaded with the caller's principalities, renamed, and
            // passed to AddAsync as a new selection.
            var selection = await _selectionLoadManager.LoadAsync(selectionId, principalities).ConfigureAwait(false);
            selection.Name = newName;

            selectionCreationResponse.SelectionId = await _selectionCreationManager.AddAsync(selection, principalities).ConfigureAwait(false);
            // Created is set only after AddAsync returns an id. On a name clash, Created stays
            // false and SelectionId stays unset.
            selectionCreationResponse.Created = true;
        }
        else
        {
            selectionCreationResponse.NameExists = true;
        }

        return Ok(selectionCreationResponse);
    }
    [HttpPost("api/{databaseId:int}/selections/daterange")]
    public async Task<IActionResult> CalculateDateRangeAsync([FromBody] SelectionDateRangeRequest request) 
    {
        // Exactly one of three branches assigns this. IncludeAllDates is checked first and wins
        // even when advanced options are on.
        SelectionDateRange selectionDateRange;

        if (request.IncludeAllDates) 
        {
            // All dates are requested with AllDates at both ends. The multiple of 1, the Days unit
            // and the null fixed dates are filler values for the required parameters.
            selectionDateRange = await _selectionRepository
                .GetDateRangeAsync(startDateOption: DateOption.AllDates, 
                                   startDateMultiple: 1, 
                                   startDateUnit: DateMultipleUnit.Days,
                                   startDateFixed: null,

                                   endDateOption: DateOption.AllDates,
                                   endDateMultiple: 1,
                                   endDateUnit: DateMultipleUnit.Days,
                                   endDateFixed: null)
                .ConfigureAwait(false);
        }
        else if (request.AdvancedOptionsEnabled is false)
        {
            // In simple mode, the start option, multiple and unit are passed for both ends. Only
            // the fixed end date comes from the request's end fields.
            selectionDateRange = await _selectionRepository
            .GetDateRangeAsync(startDateOption: request.StartDateOption,
                               startDateMultiple: request.StartDateMultiple,
                               startDateUnit: request.StartDateUnit,
                               startDateFixed: request.StartDateFixed,

                               endDateOption: request.StartDateOption,
                               endDateMultiple: request.StartDateMultiple,
                               endDateUnit: request.StartDateUnit,
                               endDateFixed: request.EndDateFixed)
            .ConfigureAwait(false);
        }
        else
        {
            // In advanced mode, each end uses its own option, multiple, unit and fixed date from
            // the request.
            selectionDateRange = await _selectionRepository
            .GetDateRangeAsync(startDateOption: request.StartDateOption,
                               startDateMultiple: request.StartDateMultiple,
                               startDateUnit: request.StartDateUnit,
                               startDateFixed: request.StartDateFixed,

                               endDateOption: request.EndDateOption,
                               endDateMultiple: request.EndDateMultiple,
                               endDateUnit: request.EndDateUnit,
                               endDateFixed: request.EndDateFixed)
            .ConfigureAwait(false);
        }

        // The repository's computed range is mapped straight to the response. Nothing is saved, so
        // this endpoint only previews dates.
        return Ok(_mapper.Map<SelectionDateRangeResponse>(selectionDateRange));
    }
}
