/*
 * Lets global administrators list packages from the web feature cache and manage which users are
 * assigned to each one. Grant and revoke pass the target user's principalities, the package code
 * and the calling user's principalities to the user feature access manager. The selected users are
 * the active users found in the cached package's AssignedTo collection. The unselected users are
 * the active users missing from the access manager's GetAllUserIdsAsync set for the package.
 * Package data is returned through AutoMapper response types, with the mapping profile deciding
 * which fields reach the client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Responses.Security;
using RENBEBEX.PrinoNex.Models.Responses.Users;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Security
{
    /// <summary>
    ///     Used to set up the Systems page.
    /// </summary>
    [Route("api/packages")]
    [RoleAuthorize(Role.GlobalAdministrator)]
    [ApiController]
    [IgnoreDatabaseValidation]
    public class PackageApiController : ControllerBase
    {
        private readonly IWebFeatureCacheManager _webFeatureCacheManager;
        private readonly IMapper _mapper;
        private readonly IUserFeatureAccessManager _userFeatureAccessManager;
        private readonly IUserManager _userManager;
        /// <summary>
        /// Builds principality sets both for a given user id and for the user making the current
        /// request.
        /// </summary>
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="webFeatureCacheManager"></param>
        /// <param name="mapper"></param>
        /// <param name="userFeatureAccessManager"></param>
        /// <param name="userPrincipalityFactory"></param>
        /// <param name="userManager"></param>
        public PackageApiController(IWebFeatureCacheManager webFeatureCacheManager, IMapper mapper, IUserFeatureAccessManager userFeatureAccessManager, IUserPrincipalityFactory userPrincipalityFactory, IUserManager userManager)
        {
            _webFeatureCacheManager = webFeatureCacheManager;
            _mapper = mapper;
            _userFeatureAccessManager = userFeatureAccessManager;
            _userManager = userManager;
            _userPrincipalityFactory = userPrincipalityFactory;
        }

        /// <summary>
        ///     Returns the list of packages.
        /// </summary>
        /// <returns></returns>
        [HttpGet("")]
        public async Task<IActionResult> GetPackagesAsync()
        {
            // The list comes from GetVisiblePackagesAsync, whereas the single-package action below
            // goes through GetPackageAsync, which applies no visibility filter in this controller.
            var packages = await _webFeatureCacheManager.GetVisiblePackagesAsync().ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<WebPackageResponse>>(packages));
        }

        /// <summary>
        ///     Returns the requested package.
        /// </summary>
        /// <param name="packageId"></param>
        /// <returns></returns>
        [HttpGet("{packageId:int}")]
        public async Task<IActionResult> GetPackageAsync(PackageCode packageId)
        {
            var package = await _webFeatureCacheManager.GetPackageAsync(packageId).ConfigureAwait(false);

            // The cached package is passed to AutoMapper as it is, and WebPackageResponse is what
            // the client receives.
            return Ok(_mapper.Map<WebPackageResponse>(package));
        }

        /// <summary>
        ///     Removes the requested user from the requested package.
        /// </summary>
        /// <param name="packageId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        [HttpDelete("{packageId:int}/users/{userId}")]
        public async Task<IActionResult> RemoveUserFromPackageAsync(PackageCode packageId, Guid userId)
        {
            // The target set comes from the user id in the route and the granting set from the
            // caller; RevokeAsync receives both with the package code.
            var targetUserPrincipalities = _userPrincipalityFactory.GetPrincipalities(userId);
            var grantingPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            await _userFeatureAccessManager.RevokeAsync(targetUserPrincipalities, packageId, grantingPrincipalities).ConfigureAwait(false);

            return Ok();
        }

        /// <summary>
        ///     Adds the requested user to the requested package.
        /// </summary>
        /// <param name="packageId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        [HttpPost("{packageId:int}/users/{userId}")]
        public async Task<IActionResult> AddUserToPackageAsync(PackageCode packageId, Guid userId)
        {
            var targetUserPrincipalities = _userPrincipalityFactory.GetPrincipalities(userId);
            var grantingPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // Takes the same three arguments as the revoke call, in the same order: target,
            // package, granting.
            await _userFeatureAccessManager.GrantAsync(targetUserPrincipalities, packageId, grantingPrincipalities).ConfigureAwait(false);

            return Ok();
        }

        /// <summary>
        ///     Returns the selected users for the requested package.
        /// </summary>
        /// <param name="packageId"></param>
        /// <returns></returns>
        [HttpGet("{packageId:int}/users")]
        public async Task<IActionResult> SelectedUsersAsync(PackageCode packageId)
        {
            // The package comes from the cache, and the active users are fetched whether or not
            // the package exists.
            var package = await _webFeatureCacheManager.GetPackageAsync(packageId).ConfigureAwait(false);
            var users = await _userManager.GetActiveUsersAsync().ConfigureAwait(false);
            var response = new List<UserEmailResponse>();
            // When the package is not in the cache the response is an empty list rather than an
            // error.
            if(package != null)
            {
                foreach (var user in users)
                {
                    // Only active users can appear, so an assigned id that belongs to an inactive
                    // user is left out; each user costs one Contains lookup on AssignedTo.
                    if (package.AssignedTo.Contains(user.Id))
                    {
                        response.Add(new UserEmailResponse()
                        {
                            Id = user.Id,
                            UserName = user.Username,
                            Email = user.Email,
                        });
                    }
                }
            }

            return Ok(response);
        }

        /// <summary>
        ///     Returns the unselected users for the requested package.
        /// </summary>
        /// <param name="packageId"></param>
        /// <returns></returns>
        [HttpGet("{packageId:int}/users/unselected")]
        public async Task<IActionResult> UnselectedUsersAsync(PackageCode packageId)
        {
            // Access here comes from the access manager's GetAllUserIdsAsync for the package
            // rather than from the cached package, a different source from the one
            // SelectedUsersAsync uses.
            var hasAccessTo = await _userFeatureAccessManager.GetAllUserIdsAsync(packageId).ConfigureAwait(false);
            var users = await _userManager.GetActiveUsersAsync().ConfigureAwait(false);
            var response = new List<KeyValuePair<Guid, string>>();

            foreach (var user in users)
            {
                // Active users missing from that set are returned as id and username pairs,
                // without the email the selected list carries.
                if (!hasAccessTo.Contains(user.Id))
                {
                    response.Add(new KeyValuePair<Guid, string>(user.Id, user.Username));
                }
            }

            return Ok(response);
        }
    }
}
