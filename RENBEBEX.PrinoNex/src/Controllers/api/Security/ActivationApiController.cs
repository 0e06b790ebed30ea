/*
 * Exposes two admin-only endpoints for product activation. One returns the company code from the
 * company-code activation manager. The other passes the signed-in user, the request's key, code
 * and show-key flag to the activation manager, then turns the resulting status into a response.
 * That response carries a message key, an error flag and a flag telling the client to show the key
 * field. Every outcome is returned with HTTP 200, so clients must read IsError rather than the
 * status code.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Models.Requests.Security;
using RENBEBEX.PrinoNex.Models.Responses.Security;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.Security;

[Route("api/activation")]
[ApiController]
[RoleAuthorize(Role.Admin)]
[IgnoreDatabaseValidation]
public class ActivationApiController : Microsoft.AspNetCore.Mvc.ControllerBase
{
    private readonly ICompanyCodeActivationManager _companyCodeActivationManager;
    private readonly IActivationManager _activationManager;

    public ActivationApiController(
        ICompanyCodeActivationManager companyCodeActivationManager,
        IActivationManager activationManager)
    {
        _companyCodeActivationManager = companyCodeActivationManager;
        _activationManager = activationManager;
    }

    [HttpGet("code")]
    [Produces("application/json")]
    public async Task<IActionResult> GetCompanyCodeAsync()
    {
        // The company code is returned as-is in the body, with no mapping to a response model.
        var companyCode = await _companyCodeActivationManager.GetCompanyCodeAsync().ConfigureAwait(false);
        return Ok(companyCode);
    }

    [HttpPost]
    [Route("activate")]
    public async Task<IActionResult> ActivateAsync(ActivationRequest activationRequest)
    {
        // The controller's User principal is forwarded, so the manager sees the admin who made the
        // call rather than any identity carried in the request body.
        var result = await _activationManager.ActivateAsync(User, activationRequest.ShowKey, activationRequest.Key, activationRequest.Code).ConfigureAwait(false);

        string message;
        // Each status becomes a message key, not display text. CompanyCodeDoesNotMatch and
        // AlreadyActivated share one key. UnknownError and any status without its own case,
        // including NoInternet, fall to "InternalServerError".
        switch (result.State)
        {
            case ActivationStatus.InvalidCompanyCode:
                message = "ActivationInvalidCompanyCode";
                break;
            case ActivationStatus.MachineNameDoesNotMatch:
                message = "ActivationFeatureKeyIsNotValidOnThisMachine";
                break;
            case ActivationStatus.CodeExpired:
                message = "ActivationFeatureCodeHasExpired";
                break;
            case ActivationStatus.CompanyCodeDoesNotMatch:
            case ActivationStatus.AlreadyActivated:
                message = "ActivationNonMatchingCompanyCode";
                break;
            case ActivationStatus.Activated:
                message = "ActivationFeatureCodeApplied";
                break;
            case ActivationStatus.ConnectionFailed:
                message = "ActivationUnableToConnect";
                break;
            case ActivationStatus.NoFreeActivations:
                message = "ActivationNoFreeActivations";
                break;
            case ActivationStatus.InvalidFeatureCode:
                message = "ActivationInvalidFeatureCode";
                break;
            case ActivationStatus.UnknownError:
            default:
                message = "InternalServerError";
                break;
        }

        // IsError is true for every state except Activated. ShowKey is true only for
        // ConnectionFailed or NoInternet. A NoInternet result therefore carries the
        // "InternalServerError" message together with ShowKey true.
        return Ok(new ActivationResponse
        {
            Message = message,
            IsError = result.State != ActivationStatus.Activated,
            ShowKey = result.State is ActivationStatus.ConnectionFailed or ActivationStatus.NoInternet
        });
    }
}
