/*
 * Async contract that activates a LicenceKey for a username and returns an ActivationResult.
 */
using RENBEBEX.BOL.Domain.Security;

namespace RENBEBEX.BOL.Interfaces.Managers.Security;

public interface ILicenceActivationManager
{
    Task<ActivationResult> ActivateAsync(string username, LicenceKey licenceKey);
}
