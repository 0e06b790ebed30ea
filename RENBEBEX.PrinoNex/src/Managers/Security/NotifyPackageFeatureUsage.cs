/*
 * Reports to the registration service which users a feature or package is assigned to, sending its
 * type as an integer along with a user count and comma-joined usernames. Both public overloads
 * funnel into one private method. Nothing is sent when online registration is disabled or no
 * activation is stored, and every exception is swallowed, so callers never see a failure.
 */
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;
using RENBEBEX.BOL.Interfaces.Services.Infrastructure;
using RENBEBEX.PrinoNex.Interfaces.Services.SoapClients;

namespace RENBEBEX.PrinoNex.Managers.Security;

public class NotifyPackageFeatureUsage : INotifyPackageFeatureUsage
{
    private readonly IAppSettings _appSettings;
    private readonly Func<IRegisterSoapClient> _registerSoapClientFactory;
    private readonly IMachineService _machineService;
    private readonly IActivationRepository _activationRepository;
    private readonly IUserManager _userManager;

    public NotifyPackageFeatureUsage(IAppSettings appSettings, Func<IRegisterSoapClient> registerSoapClientFactory, IMachineService machineService, IActivationRepository activationRepository, IUserManager userManager)
    {
        _appSettings = appSettings;
        _registerSoapClientFactory = registerSoapClientFactory;
        _machineService = machineService;
        _activationRepository = activationRepository;
        _userManager = userManager;
    }

    public Task NotifyAsync(Feature feature) => NotifyAsync((int)feature.Type, feature.AssignedTo);

    public Task NotifyAsync(Package package) => NotifyAsync((int)package.Type, package.AssignedTo);

    private async Task NotifyAsync(int featureType, ICollection<Guid> assignedTo)
    {
        try
        {
            if (_appSettings.OnlineRegistrationEnabled)
            {
                var machineName = _machineService.Name;
                var activation = await _activationRepository.GetLastAsync().ConfigureAwait(false);
                if (activation != null)
                {
                    using var client = _registerSoapClientFactory();
                    // The count sent is the number of resolved usernames, not of assigned ids:
                    // three ids with one unknown send a count of 2 and a string like "a,b".
                    var usernames = await GetUsernamesAsync(assignedTo).ConfigureAwait(false);
                    await client.UpdateUsageAsync(activation.LicenceKey.CompanyCode, machineName, featureType, usernames.Count, string.Join(",", usernames), _appSettings.RegisterApiKey).ConfigureAwait(false);
                }
            }
        }
        catch
        {
            // ignored
        }
    }

    /// <summary>
    /// All users are loaded once and each id is searched linearly; names keep the order of userIds,
    /// ids with no matching user are dropped, and a repeated id adds its name again.
    /// </summary>
    private async Task<ICollection<string>> GetUsernamesAsync(ICollection<Guid> userIds)
    {
        var users = await _userManager.GetUsersAsync().ConfigureAwait(false);
        var usernames = new List<string>(userIds.Count);
        foreach (var id in userIds)
        {
            var user = users.FirstOrDefault(x => x.Id == id);
            if (user != null)
            {
                usernames.Add(user.Username);
            }
        }

        return usernames;
    }
}
