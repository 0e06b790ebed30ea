/*
 * Reports a successful login to a remote registration service over SOAP, but only when an
 * activation record exists. It resolves the user's id through the principality factory and reads
 * their personal settings for the site name. It then builds one activity entry and sends it on a
 * background task, using a client from the injected factory.
 */
using System.Net;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.PrinoNex.Interfaces.Managers;
using RENBEBEX.PrinoNex.Interfaces.Services.SoapClients;

namespace RENBEBEX.PrinoNex.Managers
{
    public class LoginActivityManager : ILoginActivityManager
    {
        private readonly IActivationRepository _activationRepository;
        private readonly IUserPersonalSettingsRepository _userPersonalSettingsRepository;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly System.Func<IRegisterSoapClient> _registerSoapClientFunc;

        public LoginActivityManager(
            IActivationRepository activationRepository, 
            IUserPersonalSettingsRepository userPersonalSettingsRepository, 
            IUserPrincipalityFactory userPrincipality, 
            System.Func<IRegisterSoapClient> registerSoapClientFunc)
        {
            _activationRepository = activationRepository;
            _userPersonalSettingsRepository = userPersonalSettingsRepository;
            _userPrincipalityFactory = userPrincipality;
            _registerSoapClientFunc = registerSoapClientFunc;
        }

        public async Task RecordAsync(string username)
        {
            var activation = await _activationRepository.GetLastAsync()
                .ConfigureAwait(false);

            // Without an activation there is no licence key or machine name to send, so nothing is
            // recorded.
            if (activation != null)
            {
                var princs = _userPrincipalityFactory.GetPrincipalities(username);
                var settings = await _userPersonalSettingsRepository.GetAsync(princs.GetUserId())
                    .ConfigureAwait(false);

                // Site is null when the user has no personal settings, and Page is sent as an
                // empty string.
                var activityLog = new QuadeDor.ActivityLog
                {
                    Activity = "Logged In",
                    dtDate = System.DateTime.Now,
                    UserName = username,
                    Page = "",
                    Site = settings?.Site
                };

                // The send is started and not awaited. RecordAsync therefore completes before the
                // service call does, and errors from the call do not reach the caller.
                _ = Task.Run(async () =>
                {
                    // This is a process-wide setting: it adds TLS 1.2 to the enabled protocols and
                    // keeps any protocols already enabled.
                    ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                    // A new client is created for each send and disposed when the call finishes.
                    using (var soap = _registerSoapClientFunc())
                    {
                        await soap.RecordActivityAsync(activation.LicenceKey.CompanyCode, activation.MachineName, activation.LicenceKey.Key, new[] { activityLog }).ConfigureAwait(false);
                    }
                });
            }
        }
    }
}
