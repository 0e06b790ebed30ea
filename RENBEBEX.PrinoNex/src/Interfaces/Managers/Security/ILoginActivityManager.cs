/*
 * Asynchronously records an activity of a given type for a username.
 */
using RENBEBEX.BOL.Domain.Enums.Activity;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.Security;

public interface ILoginActivityManager
{
    Task RecordAsync(string username, ActivityType activityType);
}
