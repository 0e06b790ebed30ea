/*
 * Reads and updates a user's own profile: name, email, password, home page and group-save
 * behaviour. Identity fields go through the user manager, while the home page and group-save
 * setting live in the personal settings fetched with the principal's update parameters. The home
 * pages that GetHomePagesAsync offers and the ones UpdateProfileAsync accepts both depend on
 * report-module access and on access to any data entry area feature, with the remaining pages open
 * to all.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Options;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.PrinoNex.Managers.Users
{
    public class UserProfileManager : IUserProfileManager
    {
        private readonly IUserPersonalSettingsRepository _userPersonalSettingsRepository;
        private readonly IUserManager _userManager;
        private readonly IFeatureCheckManager _featureCheckManager;
        private readonly IAppSettings _appSettings;
        private readonly ITranslationService _translationService;

        public UserProfileManager(IUserPersonalSettingsRepository userPersonalSettingsRepository, IUserManager userManager, IFeatureCheckManager featureCheckManager, IAppSettings appSettings, ITranslationService translationService)
        {
            _userPersonalSettingsRepository = userPersonalSettingsRepository;
            _userManager = userManager;
            _featureCheckManager = featureCheckManager;
            _appSettings = appSettings;
            _translationService = translationService;
        }
                
        public async Task<UserProfile> GetProfileAsync(UserPrincipalities userPrincipalities)
        {
            var settings = await _userPersonalSettingsRepository.GetAsync(userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);
            var user = userPrincipalities.GetUser();
            // A settings record without a home page yields the enum's default value through
            // GetValueOrDefault.
            return new UserProfile()
            {
                UserName = user.Username,
                HomePage = settings.HomePage.GetValueOrDefault(),
                GroupSaveBehaviour = settings.UpdateOnGroupSave,
                FirstName = user.FirstName,
                Surname = user.Surname,
                Email = user.Email
            };
        }

        public async Task UpdateProfileAsync(UserPrincipalities userPrincipalities, UserProfile profile, string password)
        {
            var user = userPrincipalities.GetUser();
            // Name and email are saved before any check below, so they are stored even when the
            // chosen home page is rejected.
            user.FirstName = profile.FirstName;
            user.Surname = profile.Surname;
            user.Email = profile.Email;
            await _userManager.UpdateProfileAsync(user, userPrincipalities).ConfigureAwait(false);

            // The password is reset only outside SAML2 authentication and only when a non-empty
            // password is given; an empty or null password leaves the current one in place.
            if (_appSettings.AuthenticationMode != AuthenticationMode.Saml2Authentication && !string.IsNullOrEmpty(password))
            {
                await _userManager.ResetPasswordAsync(user.Id, password).ConfigureAwait(false);
            }

            // Reports needs report-module access, and legacy data entry needs access to at least
            // one data entry area feature; every other value, including unlisted ones, is allowed.
            var hasAccessToHomePage = profile.HomePage switch
            {
                HomePage.None => true,
                HomePage.Main => true,
                HomePage.Tasks => true,
                HomePage.QuickView => true,
                HomePage.Reports => await _featureCheckManager.HasAccessAsync(userPrincipalities, FeatureCode.ReportModuleAccess).ConfigureAwait(false),
                HomePage.LegacyDataEntry => await _featureCheckManager.HasAccessAsync(userPrincipalities, BooleanCondition.Any, FeatureCodeHelper.DataEntryAreaFeatures).ConfigureAwait(false),
                _ => true
            };

            // When access is missing, the whole settings update is skipped, so the group-save
            // choice is not stored either, and no error is raised.
            if (hasAccessToHomePage)
            {
                // Settings are read again here rather than reused. None is stored as null, which
                // GetProfileAsync maps back through GetValueOrDefault.
                var settings = await _userPersonalSettingsRepository.GetAsync(userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);
                settings.HomePage = profile.HomePage != HomePage.None ? profile.HomePage : null;
                settings.UpdateOnGroupSave = profile.GroupSaveBehaviour;
                await _userPersonalSettingsRepository.UpdateAsync(settings, userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);
            }
        }

        public async Task<IEnumerable<KeyValuePair<HomePage, string>>> GetHomePagesAsync(UserPrincipalities userPrincipalities)
        {
            var settings = await _userPersonalSettingsRepository.GetAsync(userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);
            var allowedHomePages = new List<KeyValuePair<HomePage, string>>();
            // This access snapshot serves only the report check; the data entry check calls the
            // feature manager again with the same condition that UpdateProfileAsync uses.
            var featureAccess = await _featureCheckManager.GetUserFeatureAccessAsync(userPrincipalities).ConfigureAwait(false);

            // Each label is the translation looked up by the enum member's name; for example,
            // HomePage.Tasks uses the key Tasks. The list order is None, then Reports and
            // LegacyDataEntry when allowed, then Tasks, Main and QuickView.
            allowedHomePages.Add(new KeyValuePair<HomePage, string>(HomePage.None, _translationService.GetTranslation(HomePage.None.ToString())));

            if (featureAccess.HasAccessTo(FeatureCode.ReportModuleAccess, userPrincipalities.FromPassthrough()))
                allowedHomePages.Add(new KeyValuePair<HomePage, string>(HomePage.Reports, _translationService.GetTranslation(HomePage.Reports.ToString())));

            var hasAccessToLegacyDataEntry = await _featureCheckManager.HasAccessAsync(userPrincipalities, BooleanCondition.Any, FeatureCodeHelper.DataEntryAreaFeatures).ConfigureAwait(false);
            if (hasAccessToLegacyDataEntry)
                allowedHomePages.Add(new KeyValuePair<HomePage, string>(HomePage.LegacyDataEntry, _translationService.GetTranslation(HomePage.LegacyDataEntry.ToString())));

            allowedHomePages.Add(new KeyValuePair<HomePage, string>(HomePage.Tasks, _translationService.GetTranslation(HomePage.Tasks.ToString())));
            allowedHomePages.Add(new KeyValuePair<HomePage, string>(HomePage.Main, _translationService.GetTranslation(HomePage.Main.ToString())));
            allowedHomePages.Add(new KeyValuePair<HomePage, string>(HomePage.QuickView, _translationService.GetTranslation(HomePage.QuickView.ToString())));

            return allowedHomePages;
        }
    }
}
