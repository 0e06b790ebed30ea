/*
 * Async contract with two NotifyAsync overloads, one taking a Feature and one taking a Package.
 */
using RENBEBEX.BOL.Domain.Security;

namespace RENBEBEX.BOL.Interfaces.Managers.Security;

public interface INotifyPackageFeatureUsage
{
    Task NotifyAsync(Feature feature);

    Task NotifyAsync(Package feature);
}
