/*
 * Gives administrators the create and edit pages for user accounts, both rendered through the
 * UserManagement view. Each action sets the Windows authentication and SSO flags from app settings
 * on a UserArea and sets UserId, which is null for a new user. It then passes the UserArea to the
 * user view model manager to add roles and packages before rendering. Both actions are exempt from
 * database and selection validation.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Users;
using RENBEBEX.PrinoNex.Managers.Locales;
using RENBEBEX.PrinoNex.Models.ViewModels.Users;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.Users
{
    [Route("Admin")]
    [RoleAuthorize(Role.Administrator)]
    [IgnoreDatabaseValidation]
    [IgnoreSelectionValidation]
    public class UserController : BaseController
    {
        private readonly IAppSettings _appSettings;
        private readonly IUserManager _userManager;
        private readonly ISettings _settings;
        private readonly IUserViewModelManager _userViewModelManager;

        public UserController(IUserManager userManager,
            IAppSettings appSettings,
            ISettings settings,
            IUserViewModelManager userViewModelManager)
        {
            _appSettings = appSettings;
            _userManager = userManager;
            _settings = settings;
            _userViewModelManager = userViewModelManager;
        }

        /// <summary>
        /// ASP.NET Core routing ranks the literal users/create route above this parameter route, so
        /// create is not read as a user id.
        /// </summary>
        [Route("users/{userGuid}")]
        [HttpGet]
        public async Task<ActionResult> UserManagementEditAsync(Guid? userGuid)
        {
            ViewBag.DatabaseId = _settings.CurrentDatabaseID;
            UserArea viewModel = new();
            // The user name is filled only when a guid is given and a user is found. UserId below
            // is still set to the guid either way.
            if (userGuid.HasValue)
            {
                var user = await _userManager.GetUserAsync(userGuid.Value).ConfigureAwait(false);
                if (user != null)
                {
                    viewModel.UserName = user.Username;
                }
            }

            if (_appSettings.AuthenticationMode == AuthenticationMode.Windows)
            {
                viewModel.IsWinAuth = true;
            }

            if (_appSettings.EnableSSO)
            {
                viewModel.IsSSO = true;
            }

            viewModel.UserId = userGuid;
            // The manager returns the model it fills, and that returned object replaces the local
            // one and is what the view gets.
            viewModel = await _userViewModelManager.AddRolesAndPackagesAsync(viewModel).ConfigureAwait(false);
            return View("UserManagement", viewModel);
        }

        [Route("users/create")]
        [HttpGet]
        public async Task<ActionResult> UserManagementCreateAsync()
        {
            ViewBag.DatabaseId = _settings.CurrentDatabaseID;

            // A null UserId is what separates this from the edit action, which sets it from the
            // route.
            UserArea viewModel = new() { UserId = null };
            if (_appSettings.AuthenticationMode == AuthenticationMode.Windows)
            {
                viewModel.IsWinAuth = true;
            }

            if (_appSettings.EnableSSO)
            {
                viewModel.IsSSO = true;
            }

            viewModel = await _userViewModelManager.AddRolesAndPackagesAsync(viewModel).ConfigureAwait(false);
            return View("UserManagement", viewModel);
        }
    }
}
