/*
 * For a user id, returns features as int-string pairs and a single package pair. A third method
 * takes a user configuration response and returns one.
 */
using RENBEBEX.PrinoNex.Models.Responses.Users;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.Users;

public interface IUserFeatureManager
{
    Task<IEnumerable<KeyValuePair<int, string>>> GetFeaturesForUserAsync(Guid userId);
    Task<KeyValuePair<int, string>> GetFeaturePackageForUserAsync(Guid userId);
    Task<UserConfigurationResponse> AddRolesAndPackagesAsync(UserConfigurationResponse viewModel);
}
