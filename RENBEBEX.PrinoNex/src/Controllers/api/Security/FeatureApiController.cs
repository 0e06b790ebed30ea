/*
 * Lets global administrators list features held by the web feature cache and manage which users
 * have access to each one. Grant and revoke both build two principality sets, one for the target
 * user id and one for the calling user, and pass them with the feature code to the user feature
 * access manager. The selected and unselected user lists both start from the active users but
 * filter them against different sources: the cached feature's AssignedTo collection for selected,
 * and the access manager's GetUsersWithAccessToAsync result for unselected. Feature data is
 * returned through AutoMapper response types.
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
    ///     Used to setup the features.
    /// </summary>
    [Route("api/features")]
    [RoleAuthorize(Role.GlobalAdministrator)]
    [ApiController]
    [IgnoreDatabaseValidation]
    public class FeatureApiController : ControllerBase
    {
        private readonly IWebFeatureCacheManager _webFeatureCacheManager;
        private readonly IMapper _mapper;
        private readonly IUserFeatureAccessManager _userFeatureAccessManager;
        /// <summary>
        /// Builds principality sets both for a given user id and for the user making the current
        /// request.
        /// </summary>
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IUserManager _userManager;

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="webFeatureCacheManager"></param>
        /// <param name="mapper"></param>
        /// <param name="userFeatureAccessManager"></param>
        /// <param name="userPrincipalityFactory"></param>
        /// <param name="userManager"></param>
        public FeatureApiController(IWebFeatureCacheManager webFeatureCacheManager, IMapper mapper, IUserFeatureAccessManager userFeatureAccessManager, IUserPrincipalityFactory userPrincipalityFactory, IUserManager userManager)
        {
            _webFeatureCacheManager = webFeatureCacheManager;
            _mapper = mapper;
            _userFeatureAccessManager = userFeatureAccessManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _userManager = userManager;
        }

        /// <summary>
        ///     Returns the list of features.
        /// </summary>
        /// <returns></returns>
        [HttpGet("")]
        public async Task<IActionResult> GetFeaturesAsync()
        {
            var features = await _webFeatureCacheManager.GetFeaturesAsync().ConfigureAwait(false);

            // AutoMapper turns the cached features into PackageFeatureResponse objects, so the
            // mapping profile decides which fields reach the client.
            return Ok(_mapper.Map<IEnumerable<PackageFeatureResponse>>(features));
        }

        /// <summary>
        ///     Returns the requested feature.
        /// </summary>
        /// <param name="featureId"></param>
        /// <returns></returns>
        [HttpGet("{featureId:int}")]
        public async Task<IActionResult> GetFeatureAsync(FeatureCode featureId)
        {
            var feature = await _webFeatureCacheManager.GetFeatureAsync(featureId).ConfigureAwait(false);

            return Ok(_mapper.Map<PackageFeatureResponse>(feature));
        }

        /// <summary>
        ///     Removes the requested user from the requested feature.
        /// </summary>
        /// <param name="featureId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        [HttpDelete("{featureId:int}/users/{userId}")]
        public async Task<IActionResult> RemoveUserFromFeatureAsync(FeatureCode featureId, Guid userId)
        {
            // The target set is built from the user id in the route, while the granting set comes
            // from the caller; the access manager receives both plus the feature code.
            var targetUserPrincipalities = _userPrincipalityFactory.GetPrincipalities(userId);
            var grantingPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            await _userFeatureAccessManager.RevokeAsync(targetUserPrincipalities, featureId, grantingPrincipalities).ConfigureAwait(false);

            return Ok();
        }

        /// <summary>
        ///     Adds the requested user to the requested feature.
        /// </summary>
        /// <param name="featureId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        [HttpPost("{featureId:int}/users/{userId}")]
        public async Task<IActionResult> AddUserToFeatureAsync(FeatureCode featureId, Guid userId)
        {
            var targetUserPrincipalities = _userPrincipalityFactory.GetPrincipalities(userId);
            var grantingPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            
            // Takes the same three arguments as the revoke call, in the same order: target,
            // feature, granting.
            await _userFeatureAccessManager.GrantAsync(targetUserPrincipalities, featureId, grantingPrincipalities).ConfigureAwait(false);

            return Ok();
        }

        /// <summary>
        ///     Returns the selected users for the requested feature.
        /// </summary>
        /// <param name="featureId"></param>
        /// <returns></returns>
        [HttpGet("{featureId:int}/users")]
        public async Task<IActionResult> SelectedUsersAsync(FeatureCode featureId)
        {
            // The feature comes from the cache, while the user list is fetched regardless of
            // whether the feature exists.
            var feature = await _webFeatureCacheManager.GetFeatureAsync(featureId).ConfigureAwait(false);
            var users = await _userManager.GetActiveUsersAsync().ConfigureAwait(false);
            var response = new List<UserEmailResponse>();
            // When the feature is not in the cache the response is an empty list rather than an
            // error.
            if (feature != null)
            {
                foreach (var user in users)
                {
                    // Only active users can appear, so an id in AssignedTo that belongs to an
                    // inactive user is left out; each user costs one Contains lookup on
                    // AssignedTo.
                    if (feature.AssignedTo.Contains(user.Id))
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
        ///     Returns the unselected users for the requested feature.
        /// </summary>
        /// <param name="featureId"></param>
        /// <returns></returns>
        [HttpGet("{featureId:int}/users/unselected")]
        public async Task<IActionResult> UnselectedUsersAsync(FeatureCode featureId)
        {
            // Access here comes from the access manager rather than from the cached feature, a
            // different source from the one SelectedUsersAsync uses.
            var hasAccessTo = await _userFeatureAccessManager.GetUsersWithAccessToAsync(featureId).ConfigureAwait(false);
            var users = await _userManager.GetActiveUsersAsync().ConfigureAwait(false);
            var response = new List<KeyValuePair<Guid, string>>();

            foreach (var user in users)
            {
                // Active users missing from the access set are returned as id and username pairs,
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
