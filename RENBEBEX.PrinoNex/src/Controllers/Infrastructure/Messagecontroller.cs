/*
 * Serves the application's message pages for access, session, database and not-found conditions,
 * and each action fills a MessageViewModel and renders the shared Message view. Titles and
 * messages come from the translation service, except in NoDatabases, which uses the static
 * Translation helper, while PageTitle is a fixed key. Several actions decide whether the message
 * is embedded in the layout by checking that the caller is authenticated, has a name and sent a
 * session cookie. Some then load the user to exclude locked-out or deactivated accounts.
 * Raw-output messages carry HTML links built here.
 */
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Exceptions;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.BOL.Interfaces.Services.Infrastructure;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using RENBEBEX.PrinoNex.Models.ViewModels.Infrastructure;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Runtime.Caching;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.Infrastructure
{
    /// <summary>
    /// The ResponseCache settings send no-store with no cache location, so browsers and proxies are
    /// told not to keep these pages, and a page such as a no-access notice is fetched again after
    /// the user's state changes.
    /// </summary>
    [ResponseCache(Duration = -1, Location = ResponseCacheLocation.None, NoStore = true)]
    [RedirectAjax]
    [IgnoreDatabaseValidation]
    public class MessageController : BaseLayoutController
    {
        private readonly IRoleChecker _roleChecker;
        private readonly ITranslationService _translationService;
        private readonly IUserManager _userManager;
        private readonly IGatewayDashboardRepository _gatewayDashboardRepository;
        private readonly ISelectionRepository _selectionRepository;
        private readonly IUsersRepository _usersRepository;
        private readonly ISessionService _sessionService;

        public MessageController(IRoleChecker roleChecker
                                    , ITranslationService translationService
                                    , IUserManager userManager
                                    , IGatewayDashboardRepository gatewayDashboardRepository
                                    , ISelectionRepository selectionRepository
                                    , IUsersRepository usersRepository
                                    , ISessionService sessionService)
        {
            _roleChecker = roleChecker;
            _translationService = translationService;
            _userManager = userManager;
            _gatewayDashboardRepository = gatewayDashboardRepository;
            _selectionRepository = selectionRepository;
            _usersRepository = usersRepository;
            _sessionService = sessionService;
        }

        /// <summary>
        /// Open to anonymous callers, and always shown outside the layout because EmbedMessage is
        /// set to false whoever asks.
        /// </summary>
        [AllowAnonymous]
        [HttpGet("~/NotAvailableInWinAuth")]
        public ActionResult NotAvailableInWinAuth()
        {
            var model = new MessageViewModel();
            model.Title = _translationService.GetTranslation("NotAvailableInWinAuth");
            model.PageTitle = "NoAccess";
            model.MessageType = "danger";
            model.Messages.Add(new MessageDetails() { Message = _translationService.GetTranslation("Alert_NotAvailableInWinAuth") });
            model.EmbedMessage = false;
            return View("Message", model);
        }

        [HttpGet("~/InvalidDatabase")]
        [AllowAnonymous]
        public ActionResult InvalidDatabase()
        {
            var model = new MessageViewModel();


            model.Title = _translationService.GetTranslation("NoDatabaseFound");
            model.PageTitle = "NoDatabaseFound";
            model.MessageType = "warning";
            // Embedding is turned off for anyone not fully signed in or whose request carried no
            // session cookie; otherwise EmbedMessage keeps the model's default.
            if (User == null
                || User.Identity == null
                || !User.Identity.IsAuthenticated
                || string.IsNullOrEmpty(User.Identity.Name)
                || !_sessionService.RequestHadCookie)
            {
                model.EmbedMessage = false;
            }
            model.Messages.Add(new MessageDetails() { Message = _translationService.GetTranslation("NoDatabaseFound") });
            return View("Message", model);
        }

        [HttpGet("~/ItemNotShared/{type?}/{id?}")]
        public async Task<ActionResult> ItemNotSharedAsync(string type, int? id)
        {
            // This redirects to NotFound only when both route values are absent; a type with no
            // id, or an id with no type, still renders the message.
            if (type == null && id == null)
            {
                return RedirectToAction("NotFound", "Message");
            }

            var model = new MessageViewModel { Title = _translationService.GetTranslation("ItemNotShared") };
            model.PageTitle = "ItemNotShared";
            model.MessageType = "warning";

            // The comparison is ordinal and case-sensitive, so "dataset" or any other type falls
            // to the generic message.
            if (type == "Dataset")
            {
                // A missing id becomes 0 here. A missing dataset or owner is treated as an
                // owner without a name.
                var dataset = await _selectionRepository.GetDetailsAsync(id.GetValueOrDefault()).ConfigureAwait(false);
                // The owner lookup is skipped when no dataset came back; otherwise the dataset's
                // user field is used as the user id.
                var user = dataset == null ? null : await _usersRepository.GetByIdAsync(dataset.user).ConfigureAwait(false);

                // Administrator is used when the dataset or its owner was not found, or when the
                // owner has no name.
                var sharedBy = user?.Name ?? "Administrator";

                // The message is output raw, so only the owner name is HTML-encoded, and the
                // translated texts and strong tags go to the page as written. The second
                // translation is used as a format string whose {0} receives the bold name,
                // formatted with the invariant culture.
                model.Messages.Add(new MessageDetails
                {
                    Message = _translationService.GetTranslation("NoPermissionToViewDataset")
                        + "</br> "
                        + string.Format(CultureInfo.InvariantCulture, _translationService.GetTranslation("PleaseAskToShare")
                        , "<strong>" + WebUtility.HtmlEncode(sharedBy) + "</strong>"),
                    OutputType = MessageOuputType.Raw
                });
            }
            else
            {
                model.Messages.Add(new MessageDetails { Message = _translationService.GetTranslation("NoPermissionToViewItem"), OutputType = MessageOuputType.Raw });
            }

            // Both branches offer a try-again link.
            model.AddTryAgainLink = true;

            return View("Message", model);
        }

        [AllowAnonymous]
        [HttpGet("~/NoAccessDesktop")]
        public ActionResult NoAccessDesktop()
        {
            var model = new MessageViewModel();

            model.Title = _translationService.GetTranslation("NoAccess");
            model.PageTitle = "NoAccess";
            model.MessageType = "warning";
            model.Messages.Add(new MessageDetails() { Message = _translationService.GetTranslation("NoAccessMpDesktop") });
            model.EmbedMessage = false;
            return View("Message", model);
        }

        [HttpGet("~/NoDatabaseAccess")]
        public ActionResult NoDatabaseAccess()
        {
            // Principalities come from the base controller's factory and decide between the
            // administrator and ordinary-user texts.
            var principalities = UserPrincipalityFactory.GetPrincipalities();
            var model = new MessageViewModel();

            model.Title = _translationService.GetTranslation("NoAccess");
            model.PageTitle = "NoAccess";
            model.MessageType = "warning";
            // Administrators get an extra raw link to the administration area, and other users see
            // a single message.
            if (_roleChecker.HasAdmin(principalities))
            {
                model.Messages.Add(new MessageDetails() { Message = _translationService.GetTranslation("NoAccessToDatabasesAdmin") });
                model.Messages.Add(new MessageDetails() { Message = $"<a href='/administration'>{_translationService.GetTranslation("Administration")}</a>", OutputType = MessageOuputType.Raw });
            }
            else
            {
                model.Messages.Add(new MessageDetails() { Message = _translationService.GetTranslation("NoAccessToDatabases") });
            }
            model.AddTryAgainLink = true;
            return View("Message", model);
        }

        [HttpGet("~/NotFound")]
        [AllowAnonymous]
        public async Task<IActionResult> NotFoundAsync()
        {
            var model = new MessageViewModel();
            model.Title = _translationService.GetTranslation("NoMatchFound");
            model.PageTitle = "NoMatchFound";
            model.MessageType = "warning";
            model.Messages.Add(new MessageDetails() { Message = _translationService.GetTranslation("Alert_NotFound") });

            // This is the same sign-in and cookie check as in InvalidDatabase; callers who fail it
            // get the page outside the layout and no try-again link.
            if (User == null
                || User.Identity == null
                || !User.Identity.IsAuthenticated
                || string.IsNullOrEmpty(User.Identity.Name)
                || !_sessionService.RequestHadCookie)
            {
                model.EmbedMessage = false;
            }
            else
            {
                // Passing the check is not enough: the named user is loaded, and a missing,
                // locked-out or deactivated account is treated like an anonymous caller.
                var user = await _userManager.GetUserAsync(User.Identity.Name).ConfigureAwait(false);
                if (user == null
                    || user.IsLockedOut
                    || user.Deactivated)
                {
                    model.EmbedMessage = false;
                }
                else
                {
                    // Only this branch offers the try-again link, so anonymous, cookie-less or
                    // inactive users do not get it.
                    model.AddTryAgainLink = true;
                }
            }


            return View("Message", model);
        }

        [AllowAnonymous]
        [HttpGet("~/MultipleSignIns")]
        public ActionResult MultipleSignIns()
        {
            var model = new MessageViewModel();

            model.Title = _translationService.GetTranslation("MultipleSignIns");
            model.PageTitle = "MultipleSignIns";
            model.MessageType = "info";
            model.Messages.Add(new MessageDetails() { Message = _translationService.GetTranslation("Alert_MultipleSignIns") });
            model.Messages.Add(new MessageDetails() { Message = _translationService.GetTranslation("Alert_MultipleSignInsLink") });
            // This link is output raw and points to the site root.
            model.Messages.Add(new MessageDetails() { Message = "<a href='/'>MonitorPro</a>", OutputType = MessageOuputType.Raw });
            model.EmbedMessage = false;
            return View("Message", model);
        }

        [AllowAnonymous]
        [HttpGet("~/SessionExpired")]
        public ActionResult SessionExpired()
        {
            var model = new MessageViewModel();

            model.Title = _translationService.GetTranslation("SessionExpired");
            model.PageTitle = "SessionExpired";
            model.MessageType = "info";
            model.Messages.Add(new MessageDetails() { Message = _translationService.GetTranslation("Alert_SessionExpired") });
            // Anonymous access, and never embedded, so the page renders without the layout for a
            // user whose session has ended.
            model.EmbedMessage = false;
            return View("Message", model);
        }


        [AllowAnonymous]
        [HttpGet("~/UserUnknown")]
        public IActionResult UserUnknown()
        {
            var model = new MessageViewModel();

            model.Title = _translationService.GetTranslation("UserUnknown");
            model.PageTitle = "UserUnknown";
            model.MessageType = "danger";
            // The identity name is placed before the translated text with a single space between
            // them.
            model.Messages.Add(new MessageDetails() { Message = User.Identity.Name + " " + _translationService.GetTranslation("UserNotInTheSystem") });
            model.EmbedMessage = false;
            return View("Message", model);
        }

        [HttpGet("~/FeatureNotEnabled")]
        public ActionResult FeatureNotEnabled()
        {
            var model = new MessageViewModel();

            model.Title = _translationService.GetTranslation("FeatureNotEnabled");
            model.PageTitle = "NoAccess";
            model.MessageType = "danger";
            // EmbedMessage is not set here, so the page follows the model's default.
            model.Messages.Add(new MessageDetails() { Message = _translationService.GetTranslation("Alert_YouDoNotHaveThisFeatureEnabled") });

            return View("Message", model);
        }

        [AllowAnonymous]
        [HttpGet("~/NoAccess")]
        public async Task<ActionResult> NoAccessAsync()
        {
            var model = new MessageViewModel();

            model.Title = _translationService.GetTranslation("NoAccess");
            model.PageTitle = "NoAccess";
            model.MessageType = "warning";
            model.Messages.Add(new MessageDetails() { Message = _translationService.GetTranslation("UnauthorizedAccess") });

            // A TempData entry named IsPrintPreview forces the page out of the layout even for a
            // valid session, and only the key's presence is checked, not its value.
            if (TempData.ContainsKey("IsPrintPreview")
                || User == null
                || User.Identity == null
                || !User.Identity.IsAuthenticated
                || string.IsNullOrEmpty(User.Identity.Name)
                || !_sessionService.RequestHadCookie)
            {
                model.EmbedMessage = false;
            }
            else
            {
                var user = await _userManager.GetUserAsync(User.Identity.Name).ConfigureAwait(false);
                if (user == null
                    || user.IsLockedOut
                    || user.Deactivated)
                {
                    model.EmbedMessage = false;
                }
                else
                {
                    // Valid, active users get a second message after UnauthorizedAccess, and this
                    // action adds no try-again link.
                    model.Messages.Add(new MessageDetails() { Message = _translationService.GetTranslation("UnauthorizedAccessManualReturn") });
                }
            }

            return View("Message", model);
        }

        [Route("~/NoDatabases")]
        [HttpGet]
        public ActionResult NoDatabases()
        {
            // As in NoDatabaseAccess, the role check runs on principalities from the base
            // controller's factory.
            var principalities = UserPrincipalityFactory.GetPrincipalities();
            var model = new MessageViewModel();

            // These strings go through TranslateAndFill with includeCoreOverrides set, rather than the
            // injected translation service that the other actions use.
            model.Title = Managers.Locales.Translation.TranslateAndFill("NoDatabases", includeCoreOverrides: true);
            model.PageTitle = "NoDatabases";
            model.MessageType = "warning";
            // Administrators get a raw link to the database management page, and other users get
            // only the NoConnectionsLoginAsAdmin text.
            if (_roleChecker.HasAdmin(principalities))
            {
                model.Messages.Add(new MessageDetails() { Message = Managers.Locales.Translation.TranslateAndFill("NoConnectionsAdminMessage", includeCoreOverrides: true) });
                model.Messages.Add(new MessageDetails() { Message = $"<a href='/AppAdministration/ManageDatabases'>{Managers.Locales.Translation.TranslateAndFill("NoConnectionsAdminLink", includeCoreOverrides: true)}</a>", OutputType = MessageOuputType.Raw });
            }
            else
            {
                model.Messages.Add(new MessageDetails() { Message = Managers.Locales.Translation.TranslateAndFill("NoConnectionsLoginAsAdmin", includeCoreOverrides: true) });
            }

            return View("Message", model);
        }
    }
}
