/*
 * Lets the signed-in user view and change their own profile: personal details, password and
 * preferred home page. IndexAsync loads the user's personal settings and passes them to
 * PopulateDropdownAsync. That method builds the home page choices from the user's feature access
 * and may save a corrected home page back to the repository. Personal details are copied from the
 * form onto the user taken from the principalities, then saved through the user manager. Password
 * pages open only under SQL authentication, and the change action checks the three fields, their
 * match and the password rules before asking the user manager to make the change.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Options;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Managers.Locales;
using RENBEBEX.PrinoNex.Models.ViewModels.Users;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ITranslationService = RENBEBEX.BOL.Interfaces.Services.Translations.ITranslationService;

namespace RENBEBEX.PrinoNex.Controllers.Users
{
    [Route("MyProfile")]
    [IgnoreSelectionValidation]
    public class MyProfileController : BaseController
    {
        private readonly IUserManager _userManager;
        private readonly IFeatureCheckManager _featureCheckManager;
        private readonly IUserPersonalSettingsRepository _userPersonalSettingsRepository;
        private readonly IAppSettings _appSettings;
        private readonly ISettings _settings;
        private readonly IMapper _mapper;
        private readonly IPasswordValidationService _passwordValidationService;
        private readonly ITranslationService _translationService;

        public MyProfileController(
            IUserManager userManager,
            IFeatureCheckManager featureCheckManager,
            IUserPersonalSettingsRepository userPersonalSettingsRepository,
            IAppSettings appSettings,
            ISettings settings,
            IMapper mapper,
            IPasswordValidationService passwordValidationService,
            ITranslationService translationService)
        {
            _userManager = userManager;
            _featureCheckManager = featureCheckManager;
            _userPersonalSettingsRepository = userPersonalSettingsRepository;
            _appSettings = appSettings;
            _settings = settings;
            _mapper = mapper;
            _passwordValidationService = passwordValidationService;
            _translationService = translationService;
        }

        [Route("")]
        [Route("Index")]
        public async Task<ActionResult> IndexAsync()
        {
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();
            // The settings are loaded first so that GroupSaveBehaviour and the dropdown read the
            // same object. PopulateDropdownAsync may change and save its HomePage.
            var settings = await _userPersonalSettingsRepository.GetAsync(userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);
            var vm = new ProfileViewModel()
            {
                ShowAccountDetails = _appSettings.AuthenticationMode == AuthenticationMode.SqlAuthentication,
                UserProfile = _mapper.Map<PersonalDetailsViewModel>(userPrincipalities.GetUser()),
                GroupSaveBehaviour = settings.UpdateOnGroupSave,
                HomePages = await PopulateDropdownAsync(userPrincipalities, settings).ConfigureAwait(false)
            };

            return View(vm);
        }

        [Route("PersonalDetails")]
        public ActionResult PersonalDetails()
        {
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();
            var vm = _mapper.Map<PersonalDetailsViewModel>(userPrincipalities.GetUser());

            return View(vm);
        }

        [HttpPost("UpdatePersonalDetails")]
        public async Task<ActionResult> UpdatePersonalDetailsAsync(PersonalDetailsViewModel detailsViewModel)
        {
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();

            // The user comes from the current principalities, so only the caller's own record is
            // edited. Only first name, surname and email are copied from the form.
            var user = userPrincipalities.GetUser();

            user.FirstName = detailsViewModel.Firstname;
            user.Surname = detailsViewModel.Surname;
            user.Email = detailsViewModel.Email;

            await _userManager.UpdateProfileAsync(user, userPrincipalities).ConfigureAwait(false);

            // Redirects after the post so the profile page is loaded again with a GET.
            return RedirectToAction("Index");
        }

        [Route("ChangePassword")]
        public ActionResult ChangePassword()
        {
            // Outside SQL authentication this page is not offered, and the user goes back to
            // Index.
            if (_appSettings.AuthenticationMode != AuthenticationMode.SqlAuthentication)
            {
                return RedirectToAction("Index");
            }

            var vm = new ChangePasswordViewModel();

            return View(vm);
        }

        [HttpPost("ChangeUserPassword")]
        public async Task<ActionResult> ChangeUserPasswordAsync(ChangePasswordViewModel vm)
        {
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();
            var id = userPrincipalities.GetUserId();

            // If any of the three fields is empty, nothing is checked or changed, and the form is
            // shown again with no message.
            if (!string.IsNullOrEmpty(vm.CurrentPassword) && !string.IsNullOrEmpty(vm.NewPassword) && !string.IsNullOrEmpty(vm.ConfirmPassword))
            {
                // Checks run in order: confirmation match, then password rules, then the change
                // itself. So the user manager is called only with a new password that is confirmed
                // and passes the rules.
                if (vm.ConfirmPassword != vm.NewPassword)
                {
                    vm.Message = _translationService.GetTranslation("PasswordMatchConfirm");
                }
                else
                {
                    if (_passwordValidationService.IsValidPassword(vm.NewPassword))
                    {
                        var response = await _userManager.ChangePasswordAsync(id, vm.CurrentPassword, vm.NewPassword).ConfigureAwait(false);

                        vm.Success = response.Success;

                        if (response.Success)
                        {
                            vm.Message = _translationService.GetTranslation("PasswordSuccess");
                        }
                        else
                        {
                            // On failure, the response's Error is itself used as the translation
                            // key for the message.
                            vm.Message = _translationService.GetTranslation(response.Error);
                        }
                    }
                    else
                    {
                        vm.Message = _translationService.GetTranslation("PasswordNotValid");
                    }
                }
            }

            // The nullable current database id is passed as it is, so it may be null here.
            ViewBag.DatabaseId = _settings.CurrentDatabaseID;
            // The view is named explicitly because this action's own name differs from
            // ChangePassword.
            return View("ChangePassword", vm);
        }

        /// <summary>
        /// Options come in a fixed order: Dashboard (needs Start), DataEntry (needs every
        /// data-entry feature), then CurrentDataSet, Datasets and Favourites, which are always offered. A
        /// saved page that is missing or not offered falls back to Datasets, which is then saved.
        /// For example, a user with a saved Dashboard who loses Start access gets Datasets. At most
        /// one settings write happens per call.
        /// </summary>
        private async Task<List<SelectListItem>> PopulateDropdownAsync(UserPrincipalities userPrincipalities, UserPersonalSettings settings)
        {
            // A local copy is kept so that the final match uses Dashboard once it is set below.
            var homePage = settings.HomePage;
            var listItems = new List<SelectListItem>();
            var fromPassthrough = userPrincipalities.FromPassthrough();
            var userFeatureAccess = await _featureCheckManager.GetUserFeatureAccessAsync(userPrincipalities).ConfigureAwait(false);
            var setHomeToDatasets = false;

            if (userFeatureAccess.HasAccessTo(FeatureCode.Start, fromPassthrough))
            {
                listItems.Add(new SelectListItem { Text = HomePage.Dashboard.ToString().TranslateAndFill(true), Value = HomePage.Dashboard.ToString() });

                // A user with Start access and no saved page gets Dashboard, saved at once.
                // Dashboard is then in the list, so the Datasets fallback below is skipped.
                if (!homePage.HasValue)
                {
                    settings.HomePage = HomePage.Dashboard;
                    homePage = settings.HomePage;
                    await _userPersonalSettingsRepository.UpdateAsync(settings, userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);
                }
            }
            else
            {
                // With no Start access and no saved page, the fallback to Datasets is flagged. The
                // match below would fail anyway, since an empty nullable turns into an empty
                // string.
                if (!homePage.HasValue)
                {
                    setHomeToDatasets = true;
                }
            }

            if (await _featureCheckManager.HasAccessAsync(userPrincipalities, BooleanCondition.And, FeatureCodeHelper.DataEntryAreaFeatures).ConfigureAwait(false))
            {
                listItems.Add(new SelectListItem { Text = HomePage.DataEntry.ToString().TranslateAndFill(true), Value = HomePage.DataEntry.ToString() });
            }

            listItems.Add(new SelectListItem { Text = HomePage.CurrentDataSet.ToString().TranslateAndFill(true), Value = HomePage.CurrentDataSet.ToString() });
            listItems.Add(new SelectListItem { Text = HomePage.Datasets.ToString().TranslateAndFill(true), Value = HomePage.Datasets.ToString() });
            listItems.Add(new SelectListItem { Text = HomePage.Favourites.ToString().TranslateAndFill(true), Value = HomePage.Favourites.ToString() });

            // Matching is by enum name string, and each option has a distinct value, so Single
            // finds exactly one. For example, a saved DataEntry for a user who lacks a data-entry
            // feature matches nothing and falls back.
            if (listItems.Any(i => i.Value == homePage.ToString()))
            {
                listItems.Where(i => i.Value == homePage.ToString()).Single().Selected = true;
            }
            else
            {
                setHomeToDatasets = true;
            }

            // Datasets is both selected in the list and saved here, so the stored home page
            // becomes one the list offers.
            if (setHomeToDatasets)
            {
                listItems.Where(i => i.Value == HomePage.Datasets.ToString()).Single().Selected = true;
                settings.HomePage = HomePage.Datasets;
                await _userPersonalSettingsRepository.UpdateAsync(settings, userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);
            }

            return listItems;
        }
    }
}
