using Microsoft.AspNetCore.Mvc.Filters;
using RENBEBEX.BOL.Interfaces;

namespace RENBEBEX.PrinoNex.Attributes;

/// <summary>
/// Writes the settings cookie after each action when the session's settings changed during the
/// request.
/// </summary>
public sealed class SettingsCookieFilterAttribute : ActionFilterAttribute
{
    private readonly ISettings _settings;

    public SettingsCookieFilterAttribute(ISettings settings)
    {
        _settings = settings;
    }

    public override void OnActionExecuted(ActionExecutedContext context)
    {
        _settings.SaveCookieIfChanged();
    }
}
