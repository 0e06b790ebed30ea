/*
 * Builds the option lists that a user configuration screen is filled with, and resolves the
 * directly assigned features and the main package of a single user. Feature and package names come
 * from the translation service under the key "Feature" plus the numeric code, so code 12 is looked
 * up as "Feature12". Cached features and packages, repository user groups and filtered roles are
 * each turned into key/name pairs and sorted, then written back onto the response object the
 * caller passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.UserGroups;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Interfaces.Managers.Users;
using RENBEBEX.PrinoNex.Interfaces.Services.Roles;
using RENBEBEX.PrinoNex.Models.Responses.Users;

namespace RENBEBEX.PrinoNex.Managers.Users
{
    public class UserFeatureManager : IUserFeatureManager
    {
        private readonly IUserGroupRepository _userGroupRepository;
        private readonly IRoleManager _roleManager;
        private readonly IRoleService _roleService;
        private readonly IWebFeatureCacheManager _webFeatureCacheManager;
        private readonly IUserFeatureAccessManager _userFeatureAccessManager;
        private readonly ITranslationService _translationService;

        public UserFeatureManager(IUserGroupRepository userGroupRepository, IRoleManager roleManager, IRoleService roleService,
            IWebFeatureCacheManager webFeatureCacheManager, IUserFeatureAccessManager userFeatureAccessManager, ITranslationService translationService)
        {
            _userGroupRepository = userGroupRepository;
            _roleManager = roleManager;
            _roleService = roleService;
            _webFeatureCacheManager = webFeatureCacheManager;
            _userFeatureAccessManager = userFeatureAccessManager;
            _translationService = translationService;
        }

        public async Task<UserConfigurationResponse> AddRolesAndPackagesAsync(UserConfigurationResponse configuration)
        {
            var features = await _webFeatureCacheManager.GetFeaturesAsync().ConfigureAwait(false);
            // Each feature's flag is true once its AssignedTo count has reached Granted. With
            // Granted 3, three assignees give true and two give false. ToList runs the
            // translations once here instead of on every enumeration.
            var featureListItems = features.Select(feature => new DisabledKeyValuePair<int, string>((int)feature.Type, _translationService.GetTranslation($"Feature{(int)feature.Type}"),
                feature.Granted <= feature.AssignedTo.Count)).ToList();

            var packages = await _webFeatureCacheManager.GetVisiblePackagesAsync().ConfigureAwait(false);
            var packageListItems = packages.Select(package => new DisabledKeyValuePair<int, string>((int)package.Type, _translationService.GetTranslation($"Feature{(int)package.Type}"),
                package.Granted <= package.AssignedTo.Count)).ToList();
            // The summary entry is appended with its flag always false. Packages are later sorted
            // by key, so it lands among them by its numeric code, not necessarily at the end.
            packageListItems.Add(new DisabledKeyValuePair<int, string>((int)FeatureCode.ViewSummaryOfModulesToWhichYouHaveAccess, _translationService.GetTranslation($"Feature{(int)FeatureCode.ViewSummaryOfModulesToWhichYouHaveAccess}"), false));

            var groups = await _userGroupRepository.GetAllAsync().ConfigureAwait(false);
            var groupListItems = groups.Select(group => new KeyValuePair<int, string>(group.Id, group.Name));

            var roles = _roleManager.GetAll();
            var filteredAndTranslated = _roleService.FilterAndTranslateRoles(roles);

            // Roles come through with every flag false and, unlike the other three lists, keep the
            // order FilterAndTranslateRoles returns.
            var roleListItems = filteredAndTranslated.Select(x => new DisabledKeyValuePair<Guid, string>(x.Id, x.Name, false));

            // Features and user groups are sorted by display name and packages by numeric code.
            // OrderBy is deferred, so sorting runs when the response is enumerated, not here.
            configuration.Features = featureListItems.OrderBy(x => x.Value);
            configuration.Roles = roleListItems;
            configuration.Packages = packageListItems.OrderBy(x => x.Key);
            configuration.UserGroups = groupListItems.OrderBy(x => x.Value);

            return configuration;
        }

        public async Task<IEnumerable<KeyValuePair<int, string>>> GetFeaturesForUserAsync(Guid userId)
        {
            var access = await _userFeatureAccessManager.GetUserFeatureAccessAsync(userId).ConfigureAwait(false);

            // The Select is deferred, so GetTranslation runs again each time the caller enumerates
            // the result.
            var features = access.DirectFeatures.Select(x => new KeyValuePair<int, string>((int)x, _translationService.GetTranslation($"Feature{(int)x}")));

            return features;
        }

        public async Task<KeyValuePair<int, string>> GetFeaturePackageForUserAsync(Guid userId)
        {
            var access = await _userFeatureAccessManager.GetUserFeatureAccessAsync(userId).ConfigureAwait(false);
            var packages = access.MainPackages;

            // A user with no main package gets the summary entry instead, so the caller always
            // receives a pair. Otherwise only the first of MainPackages is returned and any
            // further ones are ignored.
            if (!packages.Any())
            {
                return new KeyValuePair<int, string>((int)FeatureCode.ViewSummaryOfModulesToWhichYouHaveAccess, _translationService.GetTranslation($"Feature{(int)FeatureCode.ViewSummaryOfModulesToWhichYouHaveAccess}"));
            }

            var package = packages.FirstOrDefault();
            return new KeyValuePair<int, string>((int)package, _translationService.GetTranslation($"Feature{(int)package}"));
        }
    }
}
