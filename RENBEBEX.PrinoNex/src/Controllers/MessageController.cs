/*
 * Builds the status pages the application shows when a request cannot go ahead: missing databases,
 * unshared items, denied access, unknown users, expired sessions, disabled features and unmatched
 * routes. Each action fills a fresh MessageViewModel with a translated title, a page-title key, a
 * severity string and one or more messages, then renders the shared "Message" view. Some actions
 * call repositories or the user manager for names or account state, and admin status decides which
 * messages appear. The fields are set once in the constructor and only read afterwards, so the
 * actions share no mutable state.
 */
using System;
using System.Globalization;
using System.Net;
using System.Threading.Tasks;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Views.Renbebex;
using RENBEBEX.BOL.Domain.Views.Mp;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.PrinoNex.AppCode;
using RENBEBEX.PrinoNex.AppCode.Adapters;
using RENBEBEX.PrinoNex.AppCode.ApplicationConstants;
using RENBEBEX.PrinoNex.AppCode.Factories;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Helpers;
using RENBEBEX.PrinoNex.Models;
using RENBEBEX.PrinoNex.Models.Enums;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using RENBEBEX.BOL.JSONData;

namespace RENBEBEX.PrinoNex.Controllers
{
    /// <summary>
    /// NoStore keeps clients and proxies from caching these pages, so a status message is built
    /// again on each visit rather than replayed after the situation has changed.
    /// </summary>
    [ResponseCache(NoStore = true, Duration = -1, Location = ResponseCacheLocation.None)]
    [RedirectAjax]
    [IgnoreDatabaseValidation]
    [IgnoreSelectionValidation]
    public class MessageController : BaseLayoutController
    {
        /// <summary>
        /// The injected services are stored once by the constructor and only read by the actions.
        /// </summary>
        private readonly IRoleChecker _roleChecker;
        private readonly ITranslationService _translationService;
        private readonly IUserManager _userManager;
        private readonly IGatewayDashboardRepository _gatewayDashboardRepository;
        private readonly ISelectionRepository _selectionRepository;
        private readonly IUsersRepository _usersRepository;

        /// <summary>
        /// Routes starting with "~/" are absolute, so each page is reached at a root path such as
        /// "/InvalidDatabase", whatever the controller's own route prefix is.
        /// </summary>
        [HttpGet("~/InvalidDatabase")]
        public ActionResult InvalidDatabase()
        {
            // The same translation key serves as both the title and the body text, so this page
            // shows one sentence twice.
            var model = new MessageViewModel
            {
                Title = _translationService.GetTranslation("NoDatabaseFound"),
                PageTitle = "NoDatabaseFound",
                MessageType = "warning"
            };
            
            model.Messages.Add(new MessageDetails { Message = _translationService.GetTranslation("NoDatabaseFound") });
            
            return View("Message", model);
        }
        

        /// <summary>
        /// Both segments are optional, so "/ItemNotShared", "/ItemNotShared/Dashboard" and
        /// "/ItemNotShared/Dataset/5" all reach this action.
        /// </summary>
        [HttpGet("~/ItemNotShared/{type?}/{id?}")]
        public async Task<ActionResult> ItemNotSharedAsync(string type, int? id)
        {
            // A redirect happens only when both type and id are missing. Either one alone is
            // enough to build a message, and "/ItemNotShared/Other/3" reaches the default case.
            if (type == null && id == null)
            {
                return RedirectToAction("NotFound", "Message");
            }

            var model = new MessageViewModel
            {
                Title = _translationService.GetTranslation("ItemNotShared")
            };

            model.PageTitle = "ItemNotShared";
            model.MessageType = "warning";

            // A null type matches no case label, so a request that carries only an id falls
            // through to the generic default message.
            switch (type)
            {
                case "Dashboard":
                    // Reaching this case with no id, for example "/ItemNotShared/Dashboard", looks
                    // up dashboard 0, because GetValueOrDefault turns a missing id into zero. A
                    // missing dashboard goes to the not-found page; a missing owner gets a fallback name.
                    var dashboard = _gatewayDashboardRepository.GetDashboard(id.GetValueOrDefault());
                    if (dashboard == null)
                    {
                        return RedirectToAction("NotFound", "Message");
                    }
                    // The owner id taken from the dashboard is the only input to the user lookup
                    // below. When no user is found, the null-conditional further down supplies the
                    // fallback name.
                    Guid ownerUserID = dashboard.OwnerUserID;

                    var user = await _userManager.GetUserAsync(ownerUserID).ConfigureAwait(false);
                   
                    GatewayUser dashboardOwner = user;

                    // The message is sent out as Raw because it holds markup (the line break and
                    // the bold tag). The owner name is HTML-encoded before it is wrapped in that
                    // markup, so a name holding "<" or "&" is shown as text.
                    model.Messages.Add(new MessageDetails
                    {
                        Message = _translationService.GetTranslation("NoPermissionToViewDashboard") + "</br> " +
                                  string.Format(CultureInfo.InvariantCulture, _translationService.GetTranslation("PleaseAskToShare"),
                                      "<strong>" + WebUtility.HtmlEncode(dashboardOwner?.Username ?? "Administrator") + "</strong>"),
                        OutputType = MessageOuputType.Raw
                    });

                    break;
                case "Dataset":
                    // As with dashboards, a missing id becomes 0 here. Missing details go to the
                    // not-found page.
                    var selection = await _selectionRepository.GetDetailsAsync(id.GetValueOrDefault()).ConfigureAwait(false);
                    if (selection == null)
                    {
                        return RedirectToAction("NotFound", "Message");
                    }
                    Selection dataset = selection;
                    // The dataset's user field is passed on as the key for the user lookup. A null
                    // result gives the "Administrator" fallback on the next line instead of an
                    // error.
                    DatabaseUser datasetOwner = await _usersRepository.GetByIdAsync(dataset.user).ConfigureAwait(false);
                    var ownerName = datasetOwner?.Name ?? "Administrator";

                    model.Messages.Add(new MessageDetails
                    {
                        Message = _translationService.GetTranslation("NoPermissionToViewDataset") + "</br> " +
                                  string.Format(CultureInfo.InvariantCulture, _translationService.GetTranslation("PleaseAskToShare"),
                                      "<strong>" + WebUtility.HtmlEncode(ownerName) + "</strong>"),
                        OutputType = MessageOuputType.Raw
                    });
                    break;
                // Any other type string, null included, gets a generic message with no owner name
                // and no repository lookups.
                default:
                    model.Messages.Add(new MessageDetails
                    {
                        Message = _translationService.GetTranslation("NoPermissionToViewItem"),
                        OutputType = MessageOuputType.Raw
                    });
                    break;
            }

            // The try-again link is set only on paths that reach this point. The earlier not-found
            // redirects leave before it.
            model.AddTryAgainLink = true;

            return View("Message", model);
        }

        [AllowAnonymous]
        [HttpGet("~/NoAccessDesktop")]
        public ActionResult NoAccessDesktop()
        {
            var model = new MessageViewModel
            {
                Title = _translationService.GetTranslation("NoAccess"),
                PageTitle = "NoAccess",
                MessageType = "warning"
            };
            model.Messages.Add(new MessageDetails { Message = _translationService.GetTranslation("NoAccessMpDesktop") });
            // EmbedMessage is turned off here as on the other anonymous-capable pages.
            model.EmbedMessage = false;

            return View("Message", model);
        }

        [HttpGet("~/NoDatabaseAccess")]
        public ActionResult NoDatabaseAccess()
        {
            // The principalities of the current user are what the role checker uses to decide
            // between the admin and non-admin messages.
            var principalities = UserPrincipalityFactory.GetPrincipalities();
            var model = new MessageViewModel
            {
                Title = _translationService.GetTranslation("NoAccess"),
                PageTitle = "NoAccess",
                MessageType = "warning"
            };
            
            var isAdmin = _roleChecker.HasAdmin(principalities);

            if (isAdmin)
            {
                model.Messages.Add(new MessageDetails { Message = _translationService.GetTranslation("NoAccessToDatabasesAdmin") });
                // Admins get a second, raw message with an anchor to the administration area, so
                // the link renders as HTML and is not escaped.
                model.Messages.Add(new MessageDetails { Message = $"<a href='/administration'>{_translationService.GetTranslation("Administration")}</a>", OutputType = MessageOuputType.Raw });
            }
            else
            {
                model.Messages.Add(new MessageDetails { Message = _translationService.GetTranslation("NoAccessToDatabases") });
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
            model.Messages.Add(new MessageDetails { Message = _translationService.GetTranslation("Alert_NotFound") });

            // The checks are joined with short-circuit OR, so a null User or Identity is caught
            // before its properties are read. For example, an anonymous request stops at
            // IsAuthenticated and never reaches the user lookup.
            if (User == null || User.Identity == null || !User.Identity.IsAuthenticated || string.IsNullOrEmpty(User.Identity.Name))
            {
                model.EmbedMessage = false;
            }
            else
            {
                // The authenticated name is resolved to an account so that locked-out and
                // deactivated users get the same standalone page as anonymous visitors.
                GatewayUser user = await _userManager.GetUserAsync(User.Identity.Name).ConfigureAwait(false);
                if (user == null || user.IsLockedOut || user.Deactivated)
                {
                    model.EmbedMessage = false;
                }
                else
                {
                    // Only an active, known user gets the try-again link on the not-found page.
                    model.AddTryAgainLink = true;
                }
            }

            return View("Message", model);
        }

        [AllowAnonymous]
        [HttpGet("~/SessionExpired")]
        public ActionResult SessionExpired()
        {
            var model = new MessageViewModel
            {
                Title = _translationService.GetTranslation("SessionExpired"),
                PageTitle = "SessionExpired",
                MessageType = "info"
            };
            
            model.Messages.Add(new MessageDetails { Message = _translationService.GetTranslation("Alert_SessionExpired") });
            model.EmbedMessage = false;

            return View("Message", model);
        }

        [AllowAnonymous]
        [HttpGet("~/UserUnknown")]
        public IActionResult UserUnknown()
        {
            var model = new MessageViewModel
            {
                Title = _translationService.GetTranslation("UserUnknown"),
                PageTitle = "UserUnknown",
                MessageType = "danger"
            };
            
            // The unknown user's identity name is put in front of the translated sentence, for
            // example "someone UserNotInTheSystem-text".
            model.Messages.Add(new MessageDetails { Message = User.Identity.Name + " " + _translationService.GetTranslation("UserNotInTheSystem") });
            model.EmbedMessage = false;

            return View("Message", model);
        }

        /// <summary>
        /// Every dependency comes in through the constructor. The actions do no setup of their own
        /// and depend on these fields being assigned first.
        /// </summary>
        public MessageController(
            IRoleChecker roleChecker,
            ITranslationService translationService,
            IUserManager userManager,
            IGatewayDashboardRepository gatewayDashboardRepository,
            ISelectionRepository selectionRepository,
            IUsersRepository usersRepository)
        {
            _roleChecker = roleChecker;
            _translationService = translationService;
            _userManager = userManager;
            _gatewayDashboardRepository = gatewayDashboardRepository;
            _selectionRepository = selectionRepository;
            _usersRepository = usersRepository;
        }

        [HttpGet("~/FeatureNotEnabled")]
        public ActionResult FeatureNotEnabled()
        {
            var model = new MessageViewModel
            {
                Title = _translationService.GetTranslation("FeatureNotEnabled"),
                PageTitle = "NoAccess",
                MessageType = "danger"
            };
            
            model.Messages.Add(new MessageDetails { Message = _translationService.GetTranslation("Alert_YouDoNotHaveThisFeatureEnabled") });
            return View("Message", model);
        }

        [HttpGet("~/NoAccess")]
        [AllowAnonymous]
        public async Task<ActionResult> NoAccessAsync()
        {
            var model = new MessageViewModel();

            model.Title = _translationService.GetTranslation("NoAccess");
            model.PageTitle = "NoAccess";
            model.MessageType = "warning";
            model.Messages.Add(new MessageDetails { Message = _translationService.GetTranslation("UnauthorizedAccess") });

            // A TempData entry named "IsPrintPreview" forces the standalone layout even for
            // signed-in users, and it is checked before any identity test.
            if (TempData.ContainsKey("IsPrintPreview") || User == null || User.Identity == null || !User.Identity.IsAuthenticated || string.IsNullOrEmpty(User.Identity.Name))
            {
                model.EmbedMessage = false;
            }
            else
            {
                // Same account check as the not-found page. Here an active user gets an extra
                // message instead of a try-again link.
                GatewayUser user = await _userManager.GetUserAsync(User.Identity.Name).ConfigureAwait(false);
                if (user == null || user.IsLockedOut || user.Deactivated)
                {
                    model.EmbedMessage = false;
                }
                else
                {
                    model.Messages.Add(new MessageDetails { Message = _translationService.GetTranslation("UnauthorizedAccessManualReturn") });
                }
            }

            return View("Message", model);
        }

        [Route("~/NoDatabases")]
        [HttpGet]
        public ActionResult NoDatabases()
        {
            // Like NoDatabaseAccess, this page uses admin status to choose its messages, but it
            // takes its text from the static Translation helper instead of the injected
            // translation service.
            var principalities = UserPrincipalityFactory.GetPrincipalities();
            var model = new MessageViewModel
            {
                Title = Translation.TranslateAndFill("NoDatabases", true, null),
                PageTitle = "NoDatabases",
                MessageType = "warning"
            };
            
            var isAdmin = _roleChecker.HasAdmin(principalities);

            if (isAdmin)
            {
                model.Messages.Add(new MessageDetails { Message = Translation.TranslateAndFill("NoConnectionsAdminMessage", true, null) });
                // The link target is fixed to the database management path. The message is Raw so
                // the anchor is rendered as HTML.
                model.Messages.Add(new MessageDetails { Message = "<a href='" + "/admin/managedatabases" + "'>" + Translation.TranslateAndFill("NoConnectionsAdminLink", true, null) + "</a>", OutputType = MessageOuputType.Raw });
            }
            else
            {
                model.Messages.Add(new MessageDetails { Message = Translation.TranslateAndFill("NoConnectionsLoginAsAdmin", true, null) });
            }

            return View("Message", model);
        }
    }
}
