/*
 * Activates this system online with a company code and turns the registration service's reply into
 * an ActivationStatus. A missing code is replaced by the one from the last stored activation
 * before anything is sent. When online registration is enabled and the service returns a key, that
 * key goes to the licence activation manager, whose result is returned so the activation can be
 * repeated offline. In every other case only a status is returned.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;
using RENBEBEX.BOL.Interfaces.Services.Infrastructure;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using RENBEBEX.PrinoNex.Interfaces.Services.SoapClients;

namespace RENBEBEX.PrinoNex.Managers.Security;

public class CompanyCodeActivationManager : ICompanyCodeActivationManager
{
    private readonly IActivationRepository _activationRepository;
    private readonly IAppSettings _appSettings;
    private readonly IMachineService _machineService;
    private readonly Func<IRegisterSoapClient> _registerSoapClientFactory;
    private readonly ILicenceActivationManager _licenceActivationManager;
    private readonly IVersionService _versionService;

    public CompanyCodeActivationManager(IActivationRepository activationRepository, IAppSettings appSettings,
        IMachineService machineService, Func<IRegisterSoapClient> registerSoapClientFactory, ILicenceActivationManager licenceActivationManager, IVersionService versionService)
    {
        _activationRepository = activationRepository;
        _appSettings = appSettings;
        _machineService = machineService;
        _registerSoapClientFactory = registerSoapClientFactory;
        _licenceActivationManager = licenceActivationManager;
        _versionService = versionService;
    }
    /// <summary>
    /// The status starts as UnknownError, so a known code with online registration disabled returns
    /// UnknownError. An empty code with no stored activation returns MissingCompanyCode; a service
    /// reply of InvalidCode returns InvalidCompanyCode.
    /// </summary>
    public async Task<ActivationResult> ActivateAsync(string username, string companyCode)
    {
        ActivationResult? result = null;
        var state = ActivationStatus.UnknownError;

        companyCode = await ResolveCompanyCodeAsync(companyCode).ConfigureAwait(false);
        
        if (!string.IsNullOrEmpty(companyCode))
        {
            //ask the "server" to create a new activation
            if (_appSettings.OnlineRegistrationEnabled)
            {
                var (licenceState, licence) = RegisterOnline(companyCode);
                state = licenceState;

                //If the activation was approved, store the key so the process can be repeated offline
                if (state == ActivationStatus.Activated)
                {
                    // licence is non-null here because RegisterOnline only sets Activated in the
                    // same branch that builds the key; the licence manager's result replaces the
                    // plain status.
                    result = await _licenceActivationManager.ActivateAsync(username, licence!).ConfigureAwait(false);
                }
            }
        }
        else
        {
            state = ActivationStatus.MissingCompanyCode;
        }

        // A new result is built from the status only when the licence manager was not called.
        result ??= new ActivationResult(state);
        return result;
    }

    public Task<string?> GetCompanyCodeAsync()
    {
        // Passing an empty string forces the fallback to the last stored activation; with none
        // stored the empty string itself comes back, not null.
        return ResolveCompanyCodeAsync(string.Empty);
    }

    /// <summary>
    /// A non-empty code is returned unchanged; a null or empty one is swapped for the last
    /// activation's company code, or returned as passed when no activation is stored.
    /// </summary>
    private async Task<string?> ResolveCompanyCodeAsync(string? companyCode)
    {
        if (string.IsNullOrEmpty(companyCode))
        {
            var details = await _activationRepository.GetLastAsync().ConfigureAwait(false);
            if (details != null)
            {
                companyCode = details.LicenceKey.CompanyCode;
            }
        }
        return companyCode;
    }

    /// <summary>
    /// Calls the registration service synchronously and returns the status with the key, if any.
    /// The reply is matched case-insensitively: INVALIDCODE and NOFREEACTIVATIONS map to errors,
    /// and any other string is taken as the licence key. The OS version is passed in two argument
    /// positions.
    /// </summary>
    private Tuple<ActivationStatus, LicenceKey?> RegisterOnline(string companyCode)
    {
        var state = ActivationStatus.UnknownError;
        LicenceKey? licence = null;

        try
        {
            using var registerSoapClient = _registerSoapClientFactory();

            //attempt to register
            var osVersion = _machineService.OSVersion;

            //try to create the licence key
            var result = registerSoapClient
                .RegisterServerAsync(
                    companyCode,
                    _machineService.Name,
                    osVersion,
                    _machineService.Processors,
                    _machineService.OSCulture,
                    osVersion,
                    Convert.ToInt64(_machineService.RAMSizeInGB()),
                    _appSettings.RegisterApiKey,
                    _versionService.GetProductVersion().Version)
                .GetAwaiter().GetResult();

            switch (result.ToUpperInvariant())
            {
                case "INVALIDCODE":
                    state = ActivationStatus.InvalidCompanyCode;
                    break;
                case "NOFREEACTIVATIONS":
                    state = ActivationStatus.ActivationLimitExceeded;
                    break;
                default:
                    licence = new LicenceKey(companyCode, result);
                    state = ActivationStatus.Activated;
                    break;
            }
        }
        catch
        {
            // Any exception, from creating the client, reading machine details or the call itself,
            // including a null reply failing at ToUpperInvariant, is reported as NoInternet.
            state = ActivationStatus.NoInternet;
        }

        return new Tuple<ActivationStatus, LicenceKey?>(state, licence);
    }
}
