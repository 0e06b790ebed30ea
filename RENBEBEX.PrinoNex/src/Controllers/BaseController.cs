/*
 * Builds the shared page-layout data for every controller derived from BaseLayoutController. After
 * each action runs, a deferred factory is stored in ViewData; when invoked, it assembles the
 * sidebar navigation and logos, the user area with database and language pickers, and two
 * version-mismatch banner flags. The static builders take most dependencies as parameters, resolve
 * others through ServiceLocator, and block on async manager calls. The banner flags compare this
 * assembly's major.minor.build product version with version strings read from the gateway database
 * and from the currently selected data database.
 */
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using RENBEBEX.BOL.Domain.Enums.Databases;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Options;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Translations;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Upgrades;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Infrastructure;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.BOL.Services.Infrastructure;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using RENBEBEX.PrinoNex.Managers.Locales;
using RENBEBEX.PrinoNex.Models.ViewModels.Databases;
using RENBEBEX.PrinoNex.Models.ViewModels.Infrastructure;
using RENBEBEX.PrinoNex.Models.ViewModels.Users;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.Rendering;
using Newtonsoft.Json;
using AuthenticationMode = RENBEBEX.BOL.Domain.Enums.Security.AuthenticationMode;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Hosting;
using Ninject;
using IRoleChecker = RENBEBEX.BOL.Interfaces.Services.Security.IRoleChecker;

namespace RENBEBEX.PrinoNex.Controllers
{
    /// <summary>
    /// Adds nothing to BaseLayoutController, so every controller deriving from it gets the layout
    /// behaviour unchanged.
    /// </summary>
    public class BaseController : BaseLayoutController
    {
        public BaseController() : base()
        {
        }
    }

    /// <summary>
    /// Base controller for all PrinoNex controllers which will generate the layout view model for sections of the users session which require it
    /// and will initialise the data database
    /// </summary>
    public class BaseLayoutController : Controller
    {
        /// <summary>
        /// Longest database name shown in the picker; longer names are cut to 37 characters plus
        /// "...", so the result is exactly 40 characters.
        /// </summary>
        private const int _maxDisplayNameChars = 40;
        /// <summary>
        /// The ViewData entry under this key holds a Func&lt;Task&lt;LayoutViewModel&gt;&gt;, not a
        /// model, so any reader must invoke and await it to get the layout data.
        /// </summary>
        public const string LAYOUT_VIEW_DATA_KEY = "LayoutViewModel";

        /// <summary>
        /// These [Inject] properties are filled by Ninject property injection, so they are not yet
        /// set inside any constructor.
        /// </summary>
        [Inject]
        public IUserPrincipalityFactory UserPrincipalityFactory { get; set; }
        [Inject]
        public IFeatureCheckManager FeatureCheckManager { get; set; }
        [Inject]
        public ILanguageManager LanguageManager { get; set; }
        [Inject]
        public IWebHostEnvironment WebHostEnvironment { get; set; }
        [Inject]
        public IRoleChecker RoleChecker { get; set; }
        /// <summary>
        /// Takes a data database id and returns a version repository bound to that database; it is
        /// called once per layout build when a positive current database id is set.
        /// </summary>
        [Inject]
        public Func<int, IDataDatabaseVersionRepository> DataDatabaseVersionRepositoryFactory { get; set; }
        /// <summary>
        /// Set by derived controllers' actions; because the layout factory runs after the action, a
        /// true value here forces IsPassThrough on the layout.
        /// </summary>
        protected bool IsPrintPreview { get; set; }

        public override async Task OnActionExecutionAsync(ActionExecutingContext context, ActionExecutionDelegate next)
        {
            // The action runs first, so anything it sets (such as IsPrintPreview) is visible to
            // the factory below, and ViewData is filled before the view result is executed.
            await next().ConfigureAwait(false);
            // Only a delegate is stored, so no settings, language, feature or version queries run
            // until something invokes it, and each invocation repeats all of them.
            ViewData[LAYOUT_VIEW_DATA_KEY] = new Func<Task<LayoutViewModel>>(async () =>
            {
                // Resolved fresh on each invocation rather than injected, so the factory reads the
                // settings current at render time, including CurrentDatabaseID.
                var settings = ServiceLocator.Current.Create<ISettings>();
                var appSettings = ServiceLocator.Current.Create<BOL.Interfaces.Domain.Infrastructure.IAppSettings>();
                var sessionService = ServiceLocator.Current.Create<ISessionService>();
                var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();

                var languages = (await LanguageManager.GetSelectableLanguagesAsync().ConfigureAwait(false)).ToList();
                // Only VersionDoesNotMatch raises the data banner; NoDatabase (no id, unknown
                // database, empty version or SqlException) leaves it hidden, while an
                // unauthenticated user yields VersionDoesNotMatch and so shows it.
                var dataDbVersionStatus = await DoesDataDbVersionMatchApplicationVersionAsync(settings).ConfigureAwait(false);

                return new LayoutViewModel
                {
                    IsPassThrough = IsPrintPreview || userPrincipalities.FromPassthrough(),
                    Sidebar = CreateMainSidebarAsync(userPrincipalities, settings, FeatureCheckManager, RoleChecker, WebHostEnvironment).GetAwaiter().GetResult(),
                    UserArea = CreateUserArea(userPrincipalities, settings, HttpContext, FeatureCheckManager, languages, appSettings, sessionService),
                    ShowWrongGatewayVersionBanner = !(await DoesGatewayDbVersionMatchApplicationVersionAsync().ConfigureAwait(false)),
                    ShowWrongDataDbVersionBanner = dataDbVersionStatus == DatabaseVersionStatus.VersionDoesNotMatch,
                    UserPrincipalities = userPrincipalities
                };
            });
        }

        /// <summary>
        /// Combines the navigation links, the site logos and a development-environment flag into
        /// the sidebar model; only the logo lookup is awaited, while navigation blocks on its own
        /// feature checks.
        /// </summary>
        public static async Task<MainSidebarViewModel> CreateMainSidebarAsync(UserPrincipalities userPrincipalities, ISettings settings, IFeatureCheckManager featureCheckManager, IRoleChecker roleChecker, IWebHostEnvironment webHostEnvironment)
        {
            return new MainSidebarViewModel
            {
                Links = CreateNavigation(userPrincipalities, settings, featureCheckManager, roleChecker),
                Logos = await CreateLogoAsync().ConfigureAwait(false),
                IsDebug = webHostEnvironment.IsDevelopment()
            };
        }

        /// <summary>
        /// Lists the user's databases as picker items keyed by database id, with the current
        /// database preselected; on the ActionPlans or Importers pages, entries where the user
        /// lacks the supervisor role are disabled.
        /// </summary>
        public static DatabaseSelectViewModel CreateDatabaseSelect(UserPrincipalities userPrincipalities, ISettings settings, HttpContext context)
        {
            var dataDatabaseRepository = ServiceLocator.Current.Create<IDataDatabaseRepository>();
            // Blocks on the async repository call because this builder is synchronous; the result
            // is a key/value sequence of database id and display name.
            var databases = dataDatabaseRepository.ListDatabasesForUserAsync(userPrincipalities.GetUserId()).GetAwaiter().GetResult().ToList();
            var databaseSelectViewModel = new DatabaseSelectViewModel();
            var selectList = new List<SelectListItem>();

            // Matches any route value (controller, action or other) against the two names by
            // object equality, so the comparison is exact and case-sensitive.
            var isControlPanel = context.Request.RouteValues.Values.Contains("ActionPlans") || context.Request.RouteValues.Values.Contains("Importers");
            var roleChecker = ServiceLocator.Current.Create<IRoleChecker>();

            foreach (var database in databases)
            {
                var databaseItem = new SelectListItem
                {
                    Value = database.Key.ToString(CultureInfo.InvariantCulture),
                    Text = database.Value.Length > _maxDisplayNameChars
                        ? database.Value.Substring(0, (_maxDisplayNameChars - 3)) + "..."
                        : database.Value,
                    Disabled = false
                };

                if (isControlPanel)
                {
                    databaseItem.Disabled = !roleChecker.HasSupervisor(userPrincipalities, database.Key);
                }

                selectList.Add(databaseItem);
            }

            // GetValueOrDefault gives 0 when no database is selected, while the SelectList below
            // receives the nullable id itself, so nothing is preselected in that case.
            databaseSelectViewModel.CurrentDatabaseId = settings.CurrentDatabaseID.GetValueOrDefault();

            databaseSelectViewModel.Databases = new SelectList(
                items: selectList,
                dataValueField: nameof(SelectListItem.Value),
                dataTextField: nameof(SelectListItem.Text),
                selectedValue: settings.CurrentDatabaseID);


            return databaseSelectViewModel;
        }

        /// <summary>
        /// Fills the header user area from the current identity, the database picker, the
        /// selectable languages and feature checks; _SUPERUSER is matched by upper-casing the
        /// identity name.
        /// </summary>
        public static UserAreaViewModel CreateUserArea(UserPrincipalities userPrincipalities, ISettings settings, HttpContext context, IFeatureCheckManager featureCheckManager, IEnumerable<BOL.Domain.Translations.Language> languages, IAppSettings appSettings, ISessionService sessionService)
        {
            // Fetched once here and used only for SearchAvailable; MpFieldAvailable makes its own
            // HasAccessAsync call.
            var featureAccess = featureCheckManager.GetUserFeatureAccessAsync(userPrincipalities).GetAwaiter().GetResult();

            // A null identity name makes CanImpersonate depend only on SuperUserImpersonationId >
            // 0 and makes HasProfile true, because null never equals "_SUPERUSER".
            var userArea = new UserAreaViewModel
            {
                Username = context.User.Identity.Name,
                UserId = userPrincipalities.GetDesktopUserId(),
                IsAuthenticated = context.User.Identity.IsAuthenticated,
                DatabaseSelect = CreateDatabaseSelect(userPrincipalities, settings, context),
                Languages = new SelectList(languages, nameof(BOL.Domain.Translations.Language.Code), nameof(BOL.Domain.Translations.Language.Name), Thread.CurrentThread.CurrentCulture.Name),
                // For now we hide the password change and signout link for windows authentication.  
                LnkSignOutLinkVisible = (appSettings.AuthenticationMode != AuthenticationMode.Windows),
                MpFieldAvailable = featureCheckManager.HasAccessAsync(userPrincipalities, new[] { FeatureCode.MPField }).GetAwaiter().GetResult(),
                SearchAvailable = featureAccess.HasFeatures(userPrincipalities.FromPassthrough()),
                CanImpersonate = (context.User.Identity.Name?.ToUpperInvariant() == "_SUPERUSER") || (sessionService.SuperUserImpersonationId > 0),
                HasProfile = context.User.Identity.Name?.ToUpperInvariant() != "_SUPERUSER"
            };

            return userArea;
        }

        /// <summary>
        /// Resolves the logo manager on each call and returns all site logos for the sidebar.
        /// </summary>
        public static async Task<Logos> CreateLogoAsync()
        {
            var manager = ServiceLocator.Current.Create<ISiteLogoManager>();
            return await manager.GetAllAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Builds the seven top-level sidebar links in a fixed order: Dashboard, Favourites,
        /// Current dataset, Datasets, Data entry, Control panel (with its submenu), and
        /// Administration at the bottom. Each link is enabled or shown from one fetched
        /// feature-access result and role checks against the current database.
        /// </summary>
        public static NavigationViewModel CreateNavigation(UserPrincipalities userPrincipalities, ISettings settings, IFeatureCheckManager featureCheckManager, IRoleChecker roleChecker)
        {
            // Feature access is taken as a passthrough or non-passthrough session, so the same
            // user can see different enabled links in each mode.
            var featureAccess = featureCheckManager.GetUserFeatureAccessAsync(userPrincipalities).GetAwaiter().GetResult();
            var isPassthrough = userPrincipalities.FromPassthrough();
            var navLinks = new NavigationViewModel();

            var dashboardLink = new MVCNavigationLink
            {
                LinkId = "lnkDashboard",
                LinkName = Translation.TranslateAndFill("Dashboard", true),
                LinkUrl = "/Pages/dashboard",
                IconName = "fas fa-tachometer-alt",
                IsEnabled = featureAccess.HasAccessTo(FeatureCode.Dashboard, isPassthrough)
            };
            // Favourites, Current dataset and Datasets need some feature access and are disabled
            // for the _superuser account, matched case-insensitively.
            var favouritesLink = new MVCNavigationLink
            {
                LinkId = "lnkFavourites",
                LinkName = Translation.TranslateAndFill("Favourites", true),
                LinkUrl = "/Pages/Favourites",
                IconName = "far fa-heart",
                IsEnabled = featureAccess.HasFeatures(isPassthrough) && !userPrincipalities.GetUser().Username.Equals("_superuser", StringComparison.OrdinalIgnoreCase)
            };
            var currentDatasetLink = new MVCNavigationLink
            {
                LinkId = "lnkCurrentDataset",
                LinkName = Translation.TranslateAndFill("CurrentDataSet", true),
                LinkUrl = "/Pages/Data/analysis",
                IconName = "fas fa-microscope",
                IsEnabled = featureAccess.HasFeatures(isPassthrough) && !userPrincipalities.GetUser().Username.Equals("_superuser", StringComparison.OrdinalIgnoreCase)
            };
            var datasetsLink = new MVCNavigationLink
            {
                LinkId = "lnkDatasets",
                LinkName = Translation.TranslateAndFill("DataSets", true),
                LinkUrl = "/Pages/Selections",
                IconName = "fas fa-list",
                IsEnabled = featureAccess.HasFeatures(isPassthrough) && !userPrincipalities.GetUser().Username.Equals("_superuser", StringComparison.OrdinalIgnoreCase)
            };

            // Shown when the user has any one of the data-entry-area features (Or condition), but
            // enabled only when the user is not read-only on the current database.
            var dataEntryLink = new MVCNavigationLink
            {
                LinkId = "lnkDataEntry",
                LinkName = Translation.TranslateAndFill("DataEntry", true),
                LinkUrl = "/DataEntry",
                IconName = "far fa-edit",
                IsEnabled = !roleChecker.IsReadOnly(userPrincipalities, settings.CurrentDatabaseID),
                IsVisible = featureCheckManager.HasAccessAsync(userPrincipalities, BooleanCondition.Or, FeatureCodeHelper.DataEntryAreaFeatures)
                .GetAwaiter().GetResult()
            };

            // The whole Control panel menu is hidden unless the user is a supervisor of the
            // current database; its "#" URL means it acts only as a submenu parent.
            var controlPanelLink = new MVCNavigationLink
            {
                LinkId = "lnkControlPanel",
                LinkName = Translation.TranslateAndFill("ControlPanel", true),
                LinkUrl = "#",
                IconName = "fas fa-cogs",
                IsVisible = roleChecker.HasSupervisor(userPrincipalities, settings.CurrentDatabaseID),
                IsEnabled = featureAccess.HasFeatures(isPassthrough),
                Submenu = new List<MVCNavigationLink>
                {
                    new MVCNavigationLink
                    {
                        // The first three submenu items also repeat the supervisor check; the rest
                        // depend only on their feature codes.
                        LinkId = "lnkControlPanelActionPlans",
                        LinkName = Translation.TranslateAndFill("ActionPlans", true),
                        LinkUrl = "/ControlPanel/ActionCentre/ActionPlans",
                        IsEnabled = featureAccess.HasAccessTo(FeatureCode.Actions,isPassthrough) && roleChecker.HasSupervisor(userPrincipalities, settings.CurrentDatabaseID),
                        IconName = "fas fa-calendar-check"
                    },
                    new MVCNavigationLink
                    {
                        LinkId = "lnkControlPanelCalculations",
                        LinkName = Translation.TranslateAndFill("Calculations", true),
                        LinkUrl = "/ControlPanel/Calculations",
                        IsEnabled = featureAccess.HasAccessTo(FeatureCode.CalculationsAndConversions, isPassthrough) && roleChecker.HasSupervisor(userPrincipalities, settings.CurrentDatabaseID),
                        IconName = "fas fa-calculator"
                    },
                    new MVCNavigationLink
                    {
                        LinkId = "lnkControlPanelCalendar",
                        LinkName = Translation.TranslateAndFill("Calendar", true),
                        LinkUrl = "/ControlPanel/Calendar",
                        IsEnabled = featureAccess.HasAccessTo(FeatureCode.AdHocCalendar, isPassthrough) && roleChecker.HasSupervisor(userPrincipalities, settings.CurrentDatabaseID),
                        IconName = "fas fa-calendar-alt"
                    },
                    new MVCNavigationLink
                    {
                        LinkId = "lnkControlPanelCompliance",
                        LinkName = Translation.TranslateAndFill("Consent",true),
                        LinkUrl = "/ControlPanel/Thresholds",
                        IsEnabled = featureAccess.HasAccessTo(FeatureCode.ComplianceAndThresholds, isPassthrough)  ,
                        IconName = "fas fa-gavel"
                    },
                    new MVCNavigationLink
                    {
                        LinkId = "lnkControlPanelMonitoringSchedules",
                        LinkName = Translation.TranslateAndFill("MonitoringSchedules", true),
                        LinkUrl = "/ControlPanel/MonitoringSchedules",
                        IsEnabled = featureAccess.HasAccessTo(FeatureCode.MonitoringSchedules,isPassthrough),
                        IconName = "fas fa-clipboard-list-check"
                    },
                    new MVCNavigationLink
                    {
                        LinkId = "lnkControlPanelObligations",
                        LinkName = Translation.TranslateAndFill("Obligations", true),
                        LinkUrl = "/ControlPanel/Obligations",
                        IsEnabled = featureAccess.HasAccessTo(FeatureCode.ObligationManagement, isPassthrough),
                        IconName = "far fa-check-square"
                    },
                    new MVCNavigationLink
                    {
                        LinkId = "lnkControlPanelObjectManagement",
                        LinkName = Translation.TranslateAndFill("ObjectManagement", true),
                        LinkUrl = "/objectsmanagement/",
                        IsEnabled = featureAccess.HasAccessTo(FeatureCode.ObjectManagement, isPassthrough) || featureAccess.HasAccessTo(FeatureCode.MappingManagement, isPassthrough),
                        IconName = "fas fa-cube"
                    },
                            new MVCNavigationLink
                            {
                                LinkId = "lnkControlPanelContactsAndAlerts",
                                LinkName = Translation.TranslateAndFill("ContactsAndAlerts", true),
                                LinkUrl = "/ControlPanel/ContactsAndAlerts",
                                IsEnabled = featureAccess.HasAccessTo(FeatureCode.ImportConfiguration, isPassthrough) ,
                                IconName = "fas fa-user-clock"
                            },
                    new MVCNavigationLink
                    {
                        LinkId = "lnkControlPanelScheduledTasks",
                        LinkName = Translation.TranslateAndFill("ScheduledTasks", true),
                        LinkUrl = "/ControlPanel/ScheduledTasks",
                        IsEnabled = featureAccess.HasAccessTo(FeatureCode.ScheduledTasks, isPassthrough),
                        StackedIcons = "<i class='menuIcon fal fa-clipboard fa-stack-2x'></i><i class='menuIcon fas fa-clock fa-stack-1x fa-pull-right'></i>"
                    },
                }
            };

            // Shown only to administrators and pinned to the bottom of the sidebar through
            // VerticalPosition.
            var adminsteratorLink = new MVCNavigationLink
            {
                LinkId = "lnkAdministrator",
                LinkName = Translation.TranslateAndFill("Administration", true),
                LinkUrl = "/administration",
                IconName = "fas fa-unlock",
                VerticalPosition = MVCNavigationLink.Position.Bottom,
                IsVisible = roleChecker.HasAdmin(userPrincipalities)
            };


            // Insertion order here is the display order of the sidebar links.
            navLinks.ANavLinks.Add(dashboardLink);
            navLinks.ANavLinks.Add(favouritesLink);
            navLinks.ANavLinks.Add(currentDatasetLink);
            navLinks.ANavLinks.Add(datasetsLink);
            navLinks.ANavLinks.Add(dataEntryLink);
            navLinks.ANavLinks.Add(controlPanelLink);
            navLinks.ANavLinks.Add(adminsteratorLink);

            return navLinks;
        }

        private async Task<bool> DoesGatewayDbVersionMatchApplicationVersionAsync()
        {
            var prinonexVersion = GetPrinoNexVersion();
            var repo = ServiceLocator.Current.Create<IDatabaseVersionRepository>();
            var gatewayDbVersion = await repo.GetDatabaseVersionAsync().ConfigureAwait(false);
            return gatewayDbVersion.StartsWith(prinonexVersion);
        }

        /// <summary>
        /// Returns VersionDoesNotMatch for unauthenticated users. It returns NoDatabase when no
        /// positive database id is set, the system database list has no entry for it, the read
        /// version is null or empty, or a SqlException occurs. Otherwise it returns a match result
        /// based on a prefix comparison.
        /// </summary>
        private async Task<DatabaseVersionStatus> DoesDataDbVersionMatchApplicationVersionAsync(ISettings settings)
        {
            // Starting from empty means any path that never reads a version ends as NoDatabase.
            var dataDbVersion = string.Empty;
            var prinonexVersion = GetPrinoNexVersion();

            if (!User.Identity.IsAuthenticated)
            {
                return DatabaseVersionStatus.VersionDoesNotMatch;
            }

            var databaseId = settings.CurrentDatabaseID;

            if (databaseId.HasValue && databaseId > 0)
            {
                try
                {
                    // Built before the existence check, but the version is read only when the
                    // system database repository knows this id.
                    var dbVersionRepo = DataDatabaseVersionRepositoryFactory(databaseId.Value);
                    var systemDatabaseRepo = ServiceLocator.Current.Create<ISystemDatabaseRepository>();
                    if (systemDatabaseRepo.GetDatabase(databaseId.Value) != null)
                    {
                        dataDbVersion = await dbVersionRepo.GetDatabaseVersionAsync().ConfigureAwait(false);
                    }
                }
                catch (SqlException)
                {
                    // if the database is detached.. we pick up a sql excetpion.. and trying to put 
                    // it back into the session.. causes it to fail when trying to parse the version.. display is normal.
                    dataDbVersion = null;
                }
            }

            var databaseVersionStatus = DatabaseVersionStatus.NoDatabase;

            // Both null (after a SqlException) and empty (never read) fall through to NoDatabase.
            if (dataDbVersion != null && dataDbVersion != "")
            {
                databaseVersionStatus = dataDbVersion.StartsWith(prinonexVersion) ? DatabaseVersionStatus.VersionMatches : DatabaseVersionStatus.VersionDoesNotMatch;
            }
            return databaseVersionStatus;
        }

        private static string GetPrinoNexVersion()
        {
            var assembly = Assembly.GetExecutingAssembly();
            var fileInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
            return $"{fileInfo.ProductMajorPart}.{fileInfo.ProductMinorPart}.{fileInfo.ProductBuildPart}";
        }
    }
}
