/*
 * Activates a licence key. The key is decrypted and split on '~' into an expiry date, a list of
 * codes, and optional company-code and machine segments. These are checked against the supplied
 * company code and this machine, and then each code is saved as a WebFeature. On success the
 * feature cache is cleared, the activation is recorded, and usage notifications are sent for the
 * cached packages and features. Each step runs only while the state is still Pending, and any
 * exception turns the result into InvalidFeatureCode.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;
using RENBEBEX.BOL.Interfaces.Services.Infrastructure;
using RENBEBEX.BOL.Interfaces.Services.Security;

namespace RENBEBEX.BOL.Managers.Security;

public class LicenceActivationManager : ILicenceActivationManager
{
    /// <summary>
    /// Positions of the '~'-separated key segments. Segments 2 and 3 may be absent, and their
    /// checks are then skipped.
    /// </summary>
    private const int _keyDateIndex = 0;
    private const int _keyCodesIndex = 1;
    private const int _keyCompanyCodeIndex = 2;
    private const int _keyMachineIndex = 3;
    private readonly IEncryptor _encryptor;
    private readonly IMachineService _machineService;
    private readonly IWebFeatureManager _webFeatureManager;
    private readonly IWebFeatureCacheManager _webFeatureCacheManager;
    private readonly IActivationRepository _activationRepository;
    private readonly INotifyPackageFeatureUsage _notifyPackageFeatureUsage;

    public LicenceActivationManager(IEncryptor encryptor,
        IMachineService machineService,
        IWebFeatureManager webFeatureManager, 
        IWebFeatureCacheManager webFeatureCacheManager,
        IActivationRepository activationRepository,
        INotifyPackageFeatureUsage notifyPackageFeatureUsage)
    {
        _encryptor = encryptor;
        _machineService = machineService;
        _webFeatureManager = webFeatureManager;
        _webFeatureCacheManager = webFeatureCacheManager;
        _activationRepository = activationRepository;
        _notifyPackageFeatureUsage = notifyPackageFeatureUsage;
    }

    public async Task<ActivationResult> ActivateAsync(string username, LicenceKey licenceKey)
    {
        ActivationStatus state;
        try
        {
            var key = _encryptor.Decrypt(licenceKey.Key);
            // Requiring a '~' means the split below gives at least two segments, so the codes
            // segment at index 1 exists.
            if (string.IsNullOrEmpty(key) || !key.Contains("~"))
            {
                state = ActivationStatus.InvalidFeatureCode;
            }
            else
            {
                var keySegments = key.Split('~');
                state = ValidateKey(keySegments, licenceKey);
                if (state == ActivationStatus.Pending)
                {
                    state = await ParseCodesAsync(keySegments[_keyCodesIndex]).ConfigureAwait(false);
                    if (state == ActivationStatus.Pending)
                    {
                        // Cleared before NotifyUsagesAsync reads packages and features back
                        // through this same cache manager.
                        _webFeatureCacheManager.ClearCache();

                        state = ActivationStatus.Success;

                        var activation = new LicenceActivation
                        {
                            LicenceKey = licenceKey,
                            MachineName = _machineService.Name,
                            Username = username
                        };
                        await _activationRepository.RecordActivationAsync(activation).ConfigureAwait(false);

                        await NotifyUsagesAsync().ConfigureAwait(false);
                    }
                }
            }
        }
        catch
        {
            // Any exception is reported as InvalidFeatureCode. That includes a date that will not
            // parse, and a failure while saving, recording or notifying after state was already
            // set to Success.
            state = ActivationStatus.InvalidFeatureCode;
        }

        return new ActivationResult(state);
    }

    /// <summary>
    /// Checks run in a fixed order and the first failure wins: machine name, then expiry, then
    /// company code. The machine and company comparisons ignore case. The date is parsed with the
    /// invariant culture and compared with local DateTime.Now, so a key dated earlier than now is
    /// CodeExpired. An unparseable date throws to ActivateAsync's catch.
    /// </summary>
    private ActivationStatus ValidateKey(string[] keySegments, LicenceKey licenceKey)
    {
        var state = ActivationStatus.Pending;
        if (keySegments.Length > _keyMachineIndex && keySegments[_keyMachineIndex].ToUpperInvariant() != _machineService.Name.ToUpperInvariant())
        {
            state = ActivationStatus.MachineNameDoesNotMatch;
        }

        if (state == ActivationStatus.Pending && Convert.ToDateTime(keySegments[_keyDateIndex], CultureInfo.InvariantCulture) < DateTime.Now)
        {
            state = ActivationStatus.CodeExpired;
        }

        if (state == ActivationStatus.Pending && keySegments.Length > _keyCompanyCodeIndex && keySegments[_keyCompanyCodeIndex].ToUpperInvariant() != licenceKey.CompanyCode.ToUpperInvariant())
        {
            state = ActivationStatus.CompanyCodeDoesNotMatch;
        }

        return state;
    }

    private async Task NotifyUsagesAsync()
    {
        var packages = await _webFeatureCacheManager.GetPackagesAsync().ConfigureAwait(false);
        foreach (var package in packages)
        {
            await _notifyPackageFeatureUsage.NotifyAsync(package).ConfigureAwait(false);
        }

        var features = await _webFeatureCacheManager.GetFeaturesAsync().ConfigureAwait(false);
        foreach (var feature in features)
        {
            await _notifyPackageFeatureUsage.NotifyAsync(feature).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Codes are comma-separated code:total pairs, each saved at once as a WebFeature. Example:
    /// 1001:10,5:3 saves package 1001 with total 10 and feature 5 with total 3. The first pair that
    /// is not two integers stops the loop with InvalidFeatureCode; pairs before it have already
    /// been saved, and the cache is not cleared. An empty string splits into one empty pair and so
    /// is invalid.
    /// </summary>
    private async Task<ActivationStatus> ParseCodesAsync(string codes)
    {
        var state = ActivationStatus.Pending;
        var splits = codes.Split(',');
        foreach (var split in splits)
        {
            var seg = split.Split(':');
            if (seg.Length == 2)
            {
                if (int.TryParse(seg[0], out var code) && int.TryParse(seg[1], out var total))
                {
                    var feature = new WebFeature
                    {
                        FeaturePackage = code,
                        Total = total
                    };
                    await _webFeatureManager.SaveAsync(feature).ConfigureAwait(false);
                    continue;
                }
            }

            state = ActivationStatus.InvalidFeatureCode;
            break;
        }

        return state;
    }
}
