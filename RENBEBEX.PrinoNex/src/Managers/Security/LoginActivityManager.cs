/*
 * Sends one login activity entry to the registration service, and only when an activation record
 * exists. The site comes from the user's personal settings and stays empty when there are no
 * principalities or no settings. The send runs fire-and-forget on the thread pool, so RecordAsync
 * returns before the service call ends and any failure in it never reaches the caller.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Activity;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Interfaces.Services.SoapClients;
using QuadeDor;

namespace RENBEBEX.PrinoNex.Managers.Security;

/// <summary>
/// Records login activity with the online registration service if the system has been activated.
/// </summary>
public class LoginActivityManager : ILoginActivityManager
{
    private readonly IActivationRepository _activationRepository;
    private readonly IUserPersonalSettingsRepository _userPersonalSettingsRepository;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    private readonly Func<IRegisterSoapClient> _registerSoapClientFunc;

    public LoginActivityManager(IActivationRepository activationRepository,
        IUserPersonalSettingsRepository userPersonalSettingsRepository, IUserPrincipalityFactory userPrincipality,
        Func<IRegisterSoapClient> registerSoapClientFunc)
    {
        _activationRepository = activationRepository;
        _userPersonalSettingsRepository = userPersonalSettingsRepository;
        _userPrincipalityFactory = userPrincipality;
        _registerSoapClientFunc = registerSoapClientFunc;
    }

    public async Task RecordAsync(string username, ActivityType activityType)
    {
        var activation = await _activationRepository.GetLastAsync().ConfigureAwait(false);
        if (activation != null)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities(username);
            var site = string.Empty;
            if (principalities != null)
            {
                var userPersonalSetting = await _userPersonalSettingsRepository.GetAsync(principalities.GetUpdateParameters()).ConfigureAwait(false);
                if (userPersonalSetting != null)
                {
                    site = userPersonalSetting.Site;
                }
            }
            // The entry uses local time, an empty Page and the activity type's enum name as its
            // text.
            var activityLog = new ActivityLog
            {
                Activity = activityType.ToString(),
                dtDate = System.DateTime.Now,
                UserName = username,
                Page = "",
                Site = site
            };
            // The task is discarded, so exceptions from creating the client or from the call go
            // unobserved; the client is disposed when the lambda completes.
            _ = Task.Run(async () =>
            {
                using var registerSoapClient = _registerSoapClientFunc();
                await registerSoapClient.RecordActivityAsync(activation.LicenceKey.CompanyCode, activation.MachineName, activation.LicenceKey.Key, [activityLog]).ConfigureAwait(false);
            });
        }
    }
}
