/*
 * Declares asynchronous activation for a principal, taking a local-activation flag, a key and a
 * company code.
 */
using RENBEBEX.BOL.Domain.Security;
using System.Security.Principal;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.Security;

public interface IActivationManager
{
    Task<ActivationResult> ActivateAsync(IPrincipal user, bool localActivation, string key, string companyCode);
}
