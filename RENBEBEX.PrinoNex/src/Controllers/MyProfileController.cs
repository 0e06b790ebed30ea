/*
 * Serves the signed-in user's profile pages under the MyProfile route: an overview page, personal
 * detail editing and a password change form. Each action first gets the current principal from
 * UserPrincipalityFactory and acts only on that user. Index combines the mapped user, the stored
 * personal settings and a home page dropdown built by PopulateDropdownAsync, which can also save a
 * new home page while the page is being read. The change password page is shown only under
 * standard authentication, and each render of that view puts the current database ID in ViewBag.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.BOL.Domain.Infrastructure.SystemConfiguration;
using RENBEBEX.BOL.Enums;
using RENBEBEX.PrinoNex.AppCode;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Profile;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Security;

namespace RENBEBEX.PrinoNex.Controllers
{
    [Route("MyProfile")]
    [RENBEBEX.PrinoNex.Controllers.Attributes.IgnoreSelectionValidation]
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

        public MyProfileController
        (
                IUserManager userManager, 
                IFeatureCheckManager featureCheckManager,
                IUserPersonalSettingsRepository userPersonalSettingsRepository,
                IAppSettings appSettings,
                ISettings settings,
                IMapper mapper,
                IPasswordValidationService passwordValidationService,
                ITranslationService translationService
                )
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
        [Route($"{nameof(Index)}")]
        public async Task<ActionResult> Index()
        {
            UserPrincipalities userPrincipalities = UserPrincipalityFactory.GetPrincipalities();
            // Settings are loaded before the view model is built because PopulateDropdownAsync
            // reads the stored home page from this object and may also write a new one into it.
            UserPersonalSettings settings = await _userPersonalSettingsRepository.GetAsync(userPrincipalities.GetUserId()).ConfigureAwait(false);

            ProfileViewModel vm = new ProfileViewModel()
            {
                ShowAccountDetails = _appSettings.AuthenticationMode == AuthenticationMode.Standard,
                UserProfile = _mapper.Map<PersonalDetailsViewModel>(userPrincipalities.GetUser()),
                GroupSaveBehaviour = settings.UpdateOnGroupSave,
                HomePages = await PopulateDropdownAsync(userPrincipalities, settings).ConfigureAwait(false)
            };

            return View(vm);
        }

        [Route($"{nameof(PersonalDetails)}")]
        public ActionResult PersonalDetails()
        {
            UserPrincipalities userPrincipalities = UserPrincipalityFactory.GetPrincipalities();

            PersonalDetailsViewModel vm = _mapper.Map<PersonalDetailsViewModel>(userPrincipalities.GetUser());

            return View(vm);
        }

        [HttpPost("UpdatePersonalDetails")]
        public async Task<ActionResult> UpdatePersonalDetails(PersonalDetailsViewModel detailsViewModel)
        {
            UserPrincipalities userPrincipalities = UserPrincipalityFactory.GetPrincipalities();

            // The principal's own user object is edited in place with the posted first name,
            // surname and email, then handed to the manager to persist, so any other fields on the
            // user keep their current values.
            GatewayUser user = userPrincipalities.GetUser();
            user.FirstName = detailsViewModel.Firstname;
            user.Surname = detailsViewModel.Surname;
            user.Email = detailsViewModel.Email;

            await _userManager.UpdateProfileAsync(user).ConfigureAwait(false);

            // After saving, the user is sent back to the profile overview, not to the edit form.
            return RedirectToAction($"{nameof(Index)}");
        }

        [Route($"{nameof(ChangePassword)}")]
        public ActionResult ChangePassword()
        {
            // Under any authentication mode other than Standard there is no password form, so the
            // request goes back to the overview.
            if (_appSettings.AuthenticationMode != AuthenticationMode.Standard)
            {
                return RedirectToAction($"{nameof(Index)}");
            }

            ChangePasswordViewModel vm = new ChangePasswordViewModel();
            // The view gets the database ID through ViewBag, and ViewBag does not carry over
            // between requests, so ChangeUserPassword sets it again before each of its returns.
            ViewBag.DatabaseId = _settings.CurrentDatabaseID;
            return View(vm);
        }

        [HttpPost("ChangeUserPassword")]
        public async Task<ActionResult> ChangeUserPassword(ChangePasswordViewModel vm)
        {
            UserPrincipalities userPrincipalities = UserPrincipalityFactory.GetPrincipalities();
            Guid userId = userPrincipalities.GetUserId();
            // If any of the three fields is null or empty, the form is shown again as posted, with
            // no message and Success left unset.
            if (string.IsNullOrEmpty(vm.CurrentPassword)
                || string.IsNullOrEmpty(vm.NewPassword)
                || string.IsNullOrEmpty(vm.ConfirmPassword))
            {
                ViewBag.DatabaseId = _settings.CurrentDatabaseID;
                return View($"{nameof(ChangePassword)}", vm);
            }


            // Checks run in a fixed order: a confirmation mismatch first, then the password rules.
            // ChangePasswordAsync is called only when both pass, so a mismatched or rule-breaking
            // password never reaches the manager.
            if (vm.ConfirmPassword != vm.NewPassword)
            {
                vm.Message = _translationService.GetTranslation("PasswordMatchConfirm");
            }
            else if (_passwordValidationService.IsValidPassword(vm.NewPassword))
            {
                ModifyUserResult changeResult = await _userManager.ChangePasswordAsync(userId, vm.CurrentPassword, vm.NewPassword).ConfigureAwait(false);

                // Success is set only on this branch, so the mismatch and invalid-password
                // branches leave it at the model's default.
                vm.Success = changeResult.Success;

                if (changeResult.Success)
                {
                    vm.Message = _translationService.GetTranslation("PasswordSuccess");
                }
                else
                {
                    // On failure, the result's Error string is used directly as the translation
                    // key.
                    vm.Message = _translationService.GetTranslation(changeResult.Error);
                }
            }
            else
            {
                vm.Message = _translationService.GetTranslation("PasswordNotValid");
            }

            ViewBag.DatabaseId = _settings.CurrentDatabaseID;

            return View($"{nameof(ChangePassword)}", vm);
        }

        /// <summary>
        /// Builds the home page choices this user may pick and marks the current one as selected.
        /// Datasets is offered only with DatasetView access, and ProfileSelection only with any
        /// data entry feature. Home, Favorites and MyProfile are added in every case. The stored
        /// home page is changed in two cases: it is set to Datasets when it is unset and the user
        /// has dataset access, or it is set to Favorites when it was unset without dataset access
        /// or names a page that is not in the list.
        /// </summary>
        private async Task<List<SelectListItem>> PopulateDropdownAsync(UserPrincipalities userPrincipalities, UserPersonalSettings settings)
        {
            HomePage? homePage = settings.HomePage;

            List<SelectListItem> listItems = new List<SelectListItem>();

            bool fromPassthrough = userPrincipalities.FromPassthrough();
            UserFeatureAccess userFeatureAccess = await _featureCheckManager.GetUserFeatureAccessAsync(userPrincipalities).ConfigureAwait(false);
            bool setHomeToDatasets = false;

            if (userFeatureAccess.HasAccessTo(FeatureCode.DatasetView, fromPassthrough))
            {
                listItems.Add(new SelectListItem
                {
                    Text = HomePage.Datasets.ToString().TranslateAndFill(),
                    Value = HomePage.Datasets.ToString()
                });

                // With dataset access and no stored home page, Datasets is saved here and used
                // for the later match against the list.
                if(homePage == null)
                {
                    homePage = HomePage.Datasets;
                    settings.HomePage = HomePage.Datasets;
                    await _userPersonalSettingsRepository.UpdateAsync(settings).ConfigureAwait(false);
                }
            }
            else if(homePage == null)
            {
                // Without dataset access, an unset home page cannot default to Datasets, so this
                // flag asks for the fallback further down.
                setHomeToDatasets = true;
            }

            // With BooleanCondition.Any, access to at least one of the data entry area features is
            // enough to offer ProfileSelection.
            if (await _featureCheckManager.HasAccessAsync(userPrincipalities, BooleanCondition.Any, FeatureCodeHelper.DataEntryAreaFeatures).ConfigureAwait(false))
            {
                listItems.Add(new SelectListItem
                {
                    Text = HomePage.ProfileSelection.ToString().TranslateAndFill(),
                    Value = HomePage.ProfileSelection.ToString()
                });
            }

            listItems.Add(new SelectListItem()
            {
                Text = HomePage.Home.ToString().TranslateAndFill(),
                Value = HomePage.Home.ToString()
            });

            listItems.Add(new SelectListItem()
            {
                Text = HomePage.Favorites.ToString().TranslateAndFill(),
                Value = HomePage.Favorites.ToString()
            });

            listItems.Add(new SelectListItem()
            {
                Text = HomePage.MyProfile.ToString().TranslateAndFill(),
                Value = HomePage.MyProfile.ToString()
            });

            // Each entry's value is a distinct enum name, so at most one entry can match for
            // Single. For example, a stored ProfileSelection for a user who now has no data entry
            // features matches nothing and falls through to the fallback.
            if (listItems.Any(i => i.Value == homePage.ToString()))
            {
                listItems.Where(i => i.Value == homePage.ToString()).Single().Selected = true;
            }
            else
            {
                setHomeToDatasets = true;
            }

            if (setHomeToDatasets)
            {
                // Favorites is always added above, so Single finds exactly one entry. The fallback
                // is also saved, so later visits find a stored page that is in the list.
                listItems.Where(i => i.Value == HomePage.Favorites.ToString()).Single().Selected = true;

                settings.HomePage = HomePage.Favorites;
                await _userPersonalSettingsRepository.UpdateAsync(settings).ConfigureAwait(false);
            }

            return listItems;
        }
    }
}
