/*
 * Fills a UserArea view model with select lists for features, packages, user groups and roles. It
 * also returns a user's direct features and main package as translated id/text pairs. Feature and
 * package labels come from translation keys built as "Feature" plus the numeric enum value, and
 * every method uses this same pattern. Select list values are the enum numbers written in the
 * invariant culture, so they read back the same under any UI culture.
 */
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.UserGroups;
using RENBEBEX.PrinoNex.Interfaces.Managers.Users;
using RENBEBEX.PrinoNex.Interfaces.Services.Roles;
using RENBEBEX.PrinoNex.Models.ViewModels.Users;
using System.Globalization;

namespace RENBEBEX.PrinoNex.Managers.Users
{
    /// <summary>
    /// Manager for `<see cref="UserArea"/>`
    /// </summary>
    public class UserViewModelManager : IUserViewModelManager
    {
        private readonly IUserGroupRepository _userGroupRepository;
        private readonly IRoleManager _roleManager;
        private readonly IRoleService _roleService;
        private readonly IWebFeatureCacheManager _webFeatureCacheManager;
        private readonly IUserFeatureAccessManager _userFeatureAccessManager;
        private readonly BOL.Interfaces.Services.Translations.ITranslationService _translationService;

        public UserViewModelManager(
            IUserGroupRepository userGroupRepository,
            IRoleManager roleManager,
            IRoleService roleService,
            IWebFeatureCacheManager webFeatureCacheManager,
            IUserFeatureAccessManager userFeatureAccessManager,
            BOL.Interfaces.Services.Translations.ITranslationService translationService)
        {
            _userGroupRepository = userGroupRepository;
            _roleManager = roleManager;
            _roleService = roleService;
            _webFeatureCacheManager = webFeatureCacheManager;
            _userFeatureAccessManager = userFeatureAccessManager;
            _translationService = translationService;
        }

        #region IUserViewModelManager Members

        /// <inheritdoc cref="IUserViewModelManager.AddRolesAndPackagesAsync(UserArea)"/>
        public async System.Threading.Tasks.Task<UserArea> AddRolesAndPackagesAsync(UserArea viewModel)
        {
            var features = await _webFeatureCacheManager.GetFeaturesAsync().ConfigureAwait(false);

            // A feature is disabled once its seats are used up. For example, Granted 5 with 5
            // users assigned gives 5 <= 5, so it is disabled. Granted 0 is always disabled.
            var featureListItems = features.Select(feature => new Microsoft.AspNetCore.Mvc.Rendering.SelectListItem()
            {
                Text = _translationService.GetTranslation($"Feature{(int)feature.Type}"),
                Value = ((int)feature.Type).ToString(CultureInfo.InvariantCulture),
                Disabled = feature.Granted <= feature.AssignedTo.Count
            }).ToList();

            var packages = await _webFeatureCacheManager.GetVisiblePackagesAsync().ConfigureAwait(false);

            // Only visible packages are listed, and they follow the same seat rule as features.
            var packageListItems = packages.Select(package => new Microsoft.AspNetCore.Mvc.Rendering.SelectListItem()
            {
                Text = _translationService.GetTranslation($"Feature{(int)package.Type}"),
                Value = ((int)package.Type).ToString(CultureInfo.InvariantCulture),
                Disabled = package.Granted <= package.AssignedTo.Count
            }).ToList();
            // NoPackage is added by hand. It never sets Disabled, so it stays selectable whatever
            // the seat counts are.
            packageListItems.Add(new Microsoft.AspNetCore.Mvc.Rendering.SelectListItem()
            {
                Text = _translationService.GetTranslation($"Feature{(int)BOL.Domain.Enums.Security.PackageCode.NoPackage}"),
                Value = ((int)BOL.Domain.Enums.Security.PackageCode.NoPackage).ToString(CultureInfo.InvariantCulture),
            });

            var userGroups = await _userGroupRepository.GetAllAsync().ConfigureAwait(false);

            var userGroupListItems = userGroups.Select(group => new Microsoft.AspNetCore.Mvc.Rendering.SelectListItem()
            {
                Text = group.Name,
                Value = group.Id.ToString(CultureInfo.InvariantCulture)
            });

            var rolesForSecurity = _roleManager.GetAll();
            // The role service decides which roles appear and how their names are translated. The
            // list is not re-sorted afterwards.
            var roles = _roleService.FilterAndTranslateRoles(rolesForSecurity);
            var roleListItems = roles.Select(x => new Microsoft.AspNetCore.Mvc.Rendering.SelectListItem(x.Name, x.Id.ToString()));

            // Features and user groups sort by their displayed text. Packages sort by Value as a
            // string, so a value of "10" comes before "2".
            viewModel.Features = featureListItems.OrderBy(x => x.Text);
            viewModel.Roles = roleListItems;
            viewModel.Packages = packageListItems.OrderBy(x => x.Value);
            viewModel.UserGroups = userGroupListItems.OrderBy(x => x.Text);

            return viewModel;
        }

        /// <inheritdoc cref="IUserViewModelManager.GetFeaturesForUserAsync(Guid)"/>
        public async System.Threading.Tasks.Task<IEnumerable<Models.Responses.Objects.StringListItemsResponse>> GetFeaturesForUserAsync(Guid userId)
        {
            // Only DirectFeatures are returned. The Select is deferred, so the translation lookups
            // run when the caller enumerates the result.
            var accessFeatures = await _userFeatureAccessManager.GetUserFeatureAccessAsync(userId).ConfigureAwait(false);
            var features = accessFeatures.DirectFeatures.Select(x => new Models.Responses.Objects.StringListItemsResponse((int)x, _translationService.GetTranslation($"Feature{(int)x}")));

            return features;
        }

        /// <inheritdoc cref="IUserViewModelManager.GetFeaturePackageForUserAsync(Guid)"/>
        public async System.Threading.Tasks.Task<Models.Responses.Objects.StringListItemsResponse> GetFeaturePackageForUserAsync(Guid userId)
        {
            var accessFeatures = await _userFeatureAccessManager.GetUserFeatureAccessAsync(userId).ConfigureAwait(false);
            var features = accessFeatures.MainPackages;
            // A user with no main package gets the NoPackage id and its translated label.
            if (!features.Any())
            {
                return new Models.Responses.Objects.StringListItemsResponse((int)BOL.Domain.Enums.Security.PackageCode.NoPackage, _translationService.GetTranslation($"Feature{(int)BOL.Domain.Enums.Security.PackageCode.NoPackage}"));
            }
            else
            {
                // Only the first main package is returned, and any others are ignored. Any() has
                // already ruled out an empty list, so this never yields the default value.
                var result = features.FirstOrDefault();
                return new Models.Responses.Objects.StringListItemsResponse((int)result, _translationService.GetTranslation($"Feature{(int)result}"));
            }
        }

        #endregion IUserViewModelManager Members
    }
}
