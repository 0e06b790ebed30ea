/*
 * Declares asynchronous user view model support: adding roles and packages to a UserArea, and
 * looking up a user's feature package and features by user Guid.
 */
using RENBEBEX.PrinoNex.Models.Api.Response;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.ViewModels.Users;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.Users {
    public interface IUserViewModelManager {
        Task<UserArea> AddRolesAndPackagesAsync(UserArea viewModel);
        Task<StringListItemsResponse> GetFeaturePackageForUserAsync(Guid userId);
        Task<IEnumerable<StringListItemsResponse>> GetFeaturesForUserAsync(Guid userId);
    }
}
