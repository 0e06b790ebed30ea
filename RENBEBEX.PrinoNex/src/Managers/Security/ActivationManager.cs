using System.Security.Principal;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;

namespace RENBEBEX.PrinoNex.Managers.Security;

/// <summary>
/// Activates either on the local system or via the online activation service.
/// </summary>
public class ActivationManager : IActivationManager
{
    private readonly ILicenceActivationManager _licenceActivationManager;
    private readonly ICompanyCodeActivationManager _companyCodeActivationManager;

    public ActivationManager(ILicenceActivationManager licenceActivationManager, ICompanyCodeActivationManager companyCodeActivationManager)
    {
        _licenceActivationManager = licenceActivationManager;
        _companyCodeActivationManager = companyCodeActivationManager;
    }

    /// <summary>
    /// Activates this system. With local activation the given key is used directly;
    /// otherwise the company code is validated and the request is sent to the online activation service.
    /// </summary>
    /// <returns>The status of the activation.</returns>
    public async Task<ActivationResult> ActivateAsync(IPrincipal user, bool localActivation, string key,
        string companyCode)
    {
        // The user or its name may be missing; the activation is then recorded under "UNKNOWN".
        var username = user?.Identity.Name;

        if (string.IsNullOrEmpty(username))
            username = "UNKNOWN";

        // Local activation skips the company code checks below and uses the given key as is.
        if (localActivation)
        {
            var licenceKey = new LicenceKey(companyCode, key);
            return await _licenceActivationManager.ActivateAsync(username, licenceKey).ConfigureAwait(false);
        }

        // For online activation the company code must be 1 to 10 characters.
        if (string.IsNullOrEmpty(companyCode) || companyCode.Length > 10)
            return new ActivationResult(ActivationStatus.InvalidCompanyCode);

        return await _companyCodeActivationManager.ActivateAsync(username, companyCode).ConfigureAwait(false);
    }
}
