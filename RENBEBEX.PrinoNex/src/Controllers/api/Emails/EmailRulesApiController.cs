/*
 * Administers email rules for users with the SystemSetup role. It lists live and deleted rules,
 * reads one rule along with the name of its last editor, and creates and updates rules through the
 * same repository save. It also deletes and restores rules, checks names for clashes, and reads a
 * rule's audit history. Requests are mapped to EmailRule and results to response models through
 * AutoMapper, and every save is given principalities from the injected factory.
 */
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Emails;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Emails;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Emails;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Emails;

[ApiController]
[Route("api/emailrules")]
[RoleAuthorize(Role.SystemSetup)]
public class EmailRulesApiController : ControllerBase
{
    /// <summary>
    /// Supplies the principalities that both add and update pass to the repository save.
    /// </summary>
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    private readonly IEmailRuleRepository _emailRuleRepository;
    private readonly IMapper _mapper;
    private readonly IUserManager _userManager;
    private readonly IEmailRuleAuditHistoryManager _emailRuleAuditHistoryManager;

    public EmailRulesApiController(
        IUserPrincipalityFactory userPrincipalityFactory,
        IEmailRuleRepository emailRuleRepository,
        IMapper mapper,
        IUserManager userManager,
        IEmailRuleAuditHistoryManager emailRuleAuditHistoryManager
    )
    {
        _userPrincipalityFactory = userPrincipalityFactory;
        _emailRuleRepository = emailRuleRepository;
        _mapper = mapper;
        _userManager = userManager;
        _emailRuleAuditHistoryManager = emailRuleAuditHistoryManager;
    }

    [HttpGet("")]
    public async Task<IActionResult> GetAllAsync()
    {
        var rules = await _emailRuleRepository.GetAllAsync().ConfigureAwait(false);
        return Ok(_mapper.Map<IEnumerable<EmailRuleResponse>>(rules));
    }

    [HttpGet("deleted")]
    public async Task<IActionResult> GetAllDeletedAsync()
    {
        var rules = await _emailRuleRepository.GetAllDeletedAsync().ConfigureAwait(false);
        return Ok(_mapper.Map<IEnumerable<EmailRuleResponse>>(rules));
    }

    [HttpGet("{id:int}")]
    public async Task<IActionResult> GetAsync(int id)
    {
        var rule = await _emailRuleRepository.GetAsync(id).ConfigureAwait(false);
        // The null-conditional check skips the user lookup when the rule is missing or has no
        // updating user; a missing rule still goes to the mapper.
        if (rule?.UpdatedUserID is not null)
        {
            var user = await _userManager.GetUserAsync(rule.UpdatedUserID.Value).ConfigureAwait(false);
            // A user who cannot be found leaves the name as an empty string rather than null.
            rule.UpdatedUserName = user?.Username ?? string.Empty;
        }
        return Ok(_mapper.Map<EmailRuleResponse>(rule));
    }

    [HttpPost("")]
    public async Task<IActionResult> AddAsync(EmailRuleRequest request)
    {
        var mappedRequest = _mapper.Map<EmailRule>(request);
        // Principalities from the factory are saved together with the mapped rule, and the id
        // returned by the save becomes the response body.
        var principalities = _userPrincipalityFactory.GetPrincipalities();

        var recordId = await _emailRuleRepository.SaveAsync(mappedRequest, principalities).ConfigureAwait(false);
        return Ok(recordId);
    }

    /// <summary>
    /// Update runs the same map-and-save as add, so which rule gets written depends on the contents
    /// of the mapped request.
    /// </summary>
    [HttpPut("{emailId:int}")]
    public async Task<IActionResult> UpdateAsync(EmailRuleRequest request)
    {
        var mappedRequest = _mapper.Map<EmailRule>(request);
        var principalities = _userPrincipalityFactory.GetPrincipalities();

        var recordId = await _emailRuleRepository.SaveAsync(mappedRequest, principalities).ConfigureAwait(false);
        return Ok(recordId);
    }

    [HttpDelete("{id:int}")]
    public async Task<IActionResult> DeleteAsync(int id)
    {
        await _emailRuleRepository.DeleteAsync(id).ConfigureAwait(false);
        return Ok();
    }

    /// <summary>
    /// Restore is the counterpart of the delete above and takes the same rule id.
    /// </summary>
    [HttpPut("{id:int}/restore")]
    public async Task<IActionResult> RestoreAsync(int id)
    {
        await _emailRuleRepository.RestoreAsync(id).ConfigureAwait(false);
        return Ok();
    }

    [HttpPost("validatename")]
    public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] ValidateObjectRequest validateObject)
    {
        // When a rule matches the name, deleted or not, the response reports Exists along with its
        // id and IsDeleted. When nothing matches, only Exists is set to false, and the other
        // fields keep their defaults.
        var objectExists = new ObjectExistsResponse();
        var existingObject = await _emailRuleRepository.GetByNameAsync(validateObject.Name).ConfigureAwait(false);

        if (existingObject is not null)
        {
            objectExists.Exists = true;
            objectExists.ExistingObjectId = existingObject.Id;
            objectExists.IsDeleted = existingObject.IsDeleted;
        }
        else
        {
            objectExists.Exists = false;
        }

        return Ok(objectExists);
    }

    [HttpGet("{ruleId:int}/history")]
    public async Task<IActionResult> GetAuditHistoryAsync(int ruleId)
    {
        // History entries are mapped to the shared AuditHistoryResponse model.
        var history = await _emailRuleAuditHistoryManager.GetHistoryAsync(ruleId).ConfigureAwait(false);
        return Ok(_mapper.Map<IEnumerable<AuditHistoryResponse>>(history));
    }
}
