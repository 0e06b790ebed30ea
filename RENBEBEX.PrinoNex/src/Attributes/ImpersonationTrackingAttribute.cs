using Microsoft.AspNetCore.Mvc.Filters;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using RENBEBEX.PrinoNex.Services.Security;

namespace RENBEBEX.PrinoNex.Attributes;

/// <summary>
/// Records the time of each request made while a super user impersonates another user, so that
/// ImpersonationTrackingService ends impersonations idle for longer than the session timeout.
/// </summary>
public sealed class ImpersonationTrackingAttribute : ActionFilterAttribute
{
    private readonly ImpersonationTrackingService _impersonationTrackingService;
    private readonly ISessionService _sessionService;

    public ImpersonationTrackingAttribute(ImpersonationTrackingService impersonationTrackingService, ISessionService sessionService)
    {
        _impersonationTrackingService = impersonationTrackingService;
        _sessionService = sessionService;
    }

    public override void OnActionExecuting(ActionExecutingContext context)
    {
        int impersonationId = _sessionService.SuperUserImpersonationId.GetValueOrDefault();
        if (impersonationId > 0)
        {
            // Local time, as ImpersonationTrackingService compares against DateTime.Now.
            _impersonationTrackingService.ImpersonationRecords[impersonationId] = DateTime.Now;
        }
    }
}
