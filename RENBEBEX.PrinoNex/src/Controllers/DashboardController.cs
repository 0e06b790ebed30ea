/*
 * An MVC controller under the "Dashboard" route, gated by the dashboards feature, does three
 * things: it renders a user's dashboard page with its widgets and selector lists, adds a widget
 * through a POST that returns a partial view, and builds the settings partial with the sharing
 * lists. Two repositories are used: the newer dashboard repository lists dashboards, and the
 * legacy gateway repository handles access checks, settings loading and the sharing lists. Index
 * must settle on a dashboard before it loads that dashboard's widgets, and Add checks edit
 * permission before it saves anything. Several async calls are blocked on with
 * GetAwaiter().GetResult().
 */
using System;
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.System;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.DAL.Gateway.Interfaces;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Services;
using RENBEBEX.PrinoNex.Models;
using RENBEBEX.PrinoNex.Models.Api.DTOs;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Threading.Tasks;
using RENBEBEX.BOL.ClientData.WebsiteUsersAndLogins;

namespace RENBEBEX.PrinoNex.Controllers
{
	[FeatureAuthorize(FeatureCode.Dashboards)]
	[Route("Dashboard")]
	[IgnoreSelectionValidation]
	public class DashboardController : BaseController
	{
		private readonly IGetEntity<int, WidgetType> _getWidgetType;
		private readonly IGetEntities<int, DashboardWidget> _getWidgetsForDashboard;
		private readonly IGetEntities<WidgetType> _getWidgetTypes;
		/// <summary>
		/// A concrete legacy repository, used for the access fallback in Index, for loading a
		/// dashboard in SettingsAsync and for every sharing list.
		/// </summary>
		private readonly GatewayDashboardRepository _legacyDashboardRepository;
		private readonly ITranslationService _translationService;
		private readonly ISaveEntity<DashboardWidget> _saveDashboardWidget;
		private readonly IRoleChecker _roleChecker;
		private readonly IRoleService _roleService;
		private readonly IDashboardRepository _dashboardRepository;
		private readonly ISettings _settings;
		private readonly ISystemDatabaseRepository _systemDatabaseRepository;
		private readonly IUserManager _userManager;
		private readonly IDashboardPermissionManager _dashboardPermissionManager;

		public DashboardController(
			IGetEntities<int, DashboardWidget> getWidgetsForDashboard
			, GatewayDashboardRepository legacyDashboardRepository
			, ITranslationService translationService
			, IGetEntities<WidgetType> getWidgetTypes
			, IGetEntity<int, WidgetType> getWidgetType
			, ISaveEntity<DashboardWidget> saveDashboardWidget
			, IRoleChecker roleChecker
			, IRoleService roleService
			, IDashboardRepository dashboardRepository
			, ISettings settings
			, ISystemDatabaseRepository systemDatabaseRepository
			, IUserManager userManager
			, IDashboardPermissionManager dashboardPermissionManager
			)
		{
			_getWidgetsForDashboard = getWidgetsForDashboard;
			_legacyDashboardRepository = legacyDashboardRepository;
			_translationService = translationService;
			_getWidgetTypes = getWidgetTypes;
			_getWidgetType = getWidgetType;
			_saveDashboardWidget = saveDashboardWidget;
			_roleChecker = roleChecker;
			_roleService = roleService;
			_dashboardRepository = dashboardRepository;
			_settings = settings;
			_systemDatabaseRepository = systemDatabaseRepository;
			_userManager = userManager;
			_dashboardPermissionManager = dashboardPermissionManager;
		}

		[Route("Add")]
		[HttpPost]
		public PartialViewResult Add([FromBody] SaveDashboardModel model)
		{
			// Only the first posted widget is used and any others are ignored. A null or empty
			// Widgets list yields null, and the error partial is returned without a status change.
			var widgetToAdd = model.Widgets?.FirstOrDefault();

			if (widgetToAdd == null)
			{
				return PartialView("ErrorLoadingWidget");
			}

			var currentPrincipalities = UserPrincipalityFactory.GetPrincipalities();
			// Edit permission is checked before any lookup or save. Because this action is
			// synchronous, the async check is blocked on here.
			var canEdit = _dashboardPermissionManager.CanEditAsync(currentPrincipalities, model.DashboardId).GetAwaiter().GetResult();
			if (!canEdit)
			{
				// A denied edit returns the same error partial as other failures, so the client
				// can tell the cases apart only by the 403 status.
				Response.StatusCode = 403;
				return PartialView("ErrorLoadingWidget");
			}

			WidgetType widgetType = null;

			// A WidgetTypeId of zero or less skips the lookup, which leaves widgetType null and
			// leads to the 500 branch below.
			if (widgetToAdd.WidgetTypeId > 0)
			{
				widgetType = _getWidgetType.Get(widgetToAdd.WidgetTypeId);
			}

			if (widgetType != null)
			{
				// A new widget starts at row 0, column 0, with the type's default size, update
				// frequency and name, and with Setup set to true.
				var dashboardWidget = new DashboardWidget
				{
					DashboardId = model.DashboardId,
					WidgetTypeId = widgetType.Id,
					Column = 0,
					Height = widgetType.DefaultHeight,
					Row = 0,
					Title = widgetType.Name,
					Width = widgetType.DefaultWidth,
					UpdateFrequencyInMinutes = widgetType.DefaultUpdateFrequencyInMinutes,
					Setup = true
				};

				// Widget types with ids 3 and 4 are tied to the current database id from settings.
				if (widgetType.Id == 3 || widgetType.Id == 4)
				{
					dashboardWidget.DatabaseId = _settings.CurrentDatabaseID;
				}

				if (widgetType.Id == 4)
				{
					// A null CurrentDatabaseID is passed as 0 because of GetValueOrDefault.
					DatabaseDetails databaseDetails = _systemDatabaseRepository.GetDatabase(_settings.CurrentDatabaseID.GetValueOrDefault());
					dashboardWidget.Title = databaseDetails.DisplayName;
				}
				// Type 6 starts with Setup cleared, unlike every other type.
				if (widgetType.Id == 6)
				{
					dashboardWidget.Setup = false;
				}

				// Add returns the new id, and it is written back so that the partial view gets the
				// saved widget's id.
				dashboardWidget.Id = _saveDashboardWidget.Add(dashboardWidget);


				DashboardWidgetViewModel viewModel = new DashboardWidgetViewModel
				{
					Widget = dashboardWidget,
					WidgetType = widgetType
				};
				return PartialView("_EmptyWidget", viewModel);
			}
			else
			{
				Response.StatusCode = 500;
				return PartialView("ErrorLoadingWidget");
			}
		}


		[Route("")]
		[Route("Index/{id}")]

		[HttpGet]
		[ResponseCache(Location = ResponseCacheLocation.None, NoStore = true)]
		public async Task<ActionResult> Index(int? id)
		{
			var currentPrincipalities = UserPrincipalityFactory.GetPrincipalities();

			DashboardViewModel model = new DashboardViewModel();
			// When there is no user, the view gets a model with UserHasDashboards false and
			// nothing else is loaded.
			if (currentPrincipalities.GetUser() == null)
			{
				model.UserHasDashboards = false;
				return View(model);
			}
			var currentUserId = currentPrincipalities.GetUserId();
			model.UserId = currentUserId;
			var availableDashboards = _dashboardRepository.GetAllForUserAsync(currentPrincipalities).GetAwaiter().GetResult();
			// With no id, GetValueOrDefault gives 0, so only a dashboard with Id 0 would match.
			// For example, with id null and no Id 0, the code falls through to the Default
			// dashboard and then to the first one.
			var currentDashboard = availableDashboards.FirstOrDefault(x => x.Id == id.GetValueOrDefault());
			if (currentDashboard == null)
			{
				if (id.HasValue)
				{
					// A requested id that is not among the user's dashboards is checked against
					// legacy access: without access the user is redirected to ItemNotShared, and
					// with access to NotFound.
					var hasAccess = _legacyDashboardRepository.UserHasAccess(currentUserId, id.GetValueOrDefault());
					if (!hasAccess)
					{
						return RedirectToAction("ItemNotShared", "Message", new { item = "Dashboard", id = id.GetValueOrDefault() });
					}
					else
					{
						return RedirectToAction("NotFound", "Message");
					}
				}
				else
				{
					currentDashboard = availableDashboards.FirstOrDefault(x => x.Default);
					if (currentDashboard == null)
					{
						// First() throws InvalidOperationException if the user has no available
						// dashboards.
						currentDashboard = availableDashboards.First();
					}
				}
			}

			model.UserHasDashboards = true;
			model.Id = currentDashboard.Id;
			model.DashboardIsEditable = await _dashboardPermissionManager.CanEditAsync(currentPrincipalities, currentDashboard.Id).ConfigureAwait(false);
			model.DashboardDescription = currentDashboard.Description ?? String.Empty;


			// Select is deferred, so each widget's type is looked up by id only when the view
			// enumerates Widgets.
			model.Widgets = _getWidgetsForDashboard.GetList(currentDashboard.Id).Select(w =>
			{
				var type = _getWidgetType.Get(w.WidgetTypeId);
				return new DashboardWidgetViewModel
				{
					Widget = w,
					WidgetType = type
				};
			});

			// Dashboards owned by someone else show the owner's name after the dashboard name, as
			// in "Sales (OwnerName)". The current dashboard is marked Selected.
			model.Dashboards = availableDashboards.Select(x => new SelectListItem
			{
				Text = (x.OwnerId == currentUserId ? x.Name : $"{x.Name} ({x.OwnerName})"),
				Value = x.Id.ToString(CultureInfo.InvariantCulture),
				Selected = x.Id == currentDashboard.Id
			});

			// Widget types with the "graph" or "map" renderer are excluded. A type with a
			// MinimumRole is kept only if the synchronous role check passes. The remaining types
			// are shown with translated names, sorted by the translated text.
			model.WidgetTypes = _getWidgetTypes.GetList().Where(w => w.WidgetRenderer != "graph" && w.WidgetRenderer != "map" && (string.IsNullOrEmpty(w.MinimumRole) || _roleChecker.CheckAsync(currentPrincipalities, w.MinimumRole).GetAwaiter().GetResult())).Select(x => new SelectListItem
			{
				Text = _translationService.GetTranslation(x.Name),
				Value = x.Id.ToString(CultureInfo.InvariantCulture)
			}).OrderBy(x => x.Text);

			return View(model);
		}

		[Route("Settings")]
		[HttpPost]
		public async Task<PartialViewResult> SettingsAsync([FromBody] IdResponse value)
		{
			var currentPrincipalities = UserPrincipalityFactory.GetPrincipalities();

			// The dashboard is loaded through the legacy repository using both the posted id and
			// the current user's id.
			var currentDashboard = _legacyDashboardRepository.GetDashboardForUser(value.Id, currentPrincipalities.GetUserId());

			// AllUsers leaves out the "_superuser" account, compared case-insensitively, and uses
			// each user's Id string as the item value.
			var model = new DashboardSettingsViewModel
			{
				Name = currentDashboard.sName,
				IsDefault = currentDashboard.bDefault,
				Description = currentDashboard.sDescription,
				OwnerId = currentDashboard.OwnerUserID,
				RolesAccess = GetSharedRoles(currentDashboard),
				UserGroupsAccess = GetSharedGroups(currentDashboard),
				UsersAccess = GetSharedUsers(currentPrincipalities, currentDashboard),
				AllUsers = (await _userManager.GetUsersAsync().ConfigureAwait(false)).Where(u => !u.Username.Equals("_superuser", StringComparison.InvariantCultureIgnoreCase)).Select(u => new SelectListItem(u.Username, u.Id.ToString())),
			};

			// The group owner ids are matched against UserGroupsAccess values. Those values were
			// written with the invariant culture and are parsed back with the invariant culture,
			// so the round trip holds.
			var owners = await _dashboardPermissionManager.GetUserGroupOwnersAsync(currentDashboard.lDashboardID).ConfigureAwait(false);

			model.UserGroupOwners = model.UserGroupsAccess.Select(x => new SelectListItem(x.Text, x.Value, owners.Contains(int.Parse(x.Value, CultureInfo.InvariantCulture))));

			return PartialView("_Settings", model);
		}

		/// <summary>
		/// Users already shared with come first and then the rest, and each half is sorted by name
		/// inside its own query.
		/// </summary>
		private List<SelectListItem> GetSharedUsers(UserPrincipalities userPrincipalities, IDashboardInfo currentDashboard)
		{
			var e = new List<SelectListItem>();

			e.AddRange(GetSharedSelectedUsers(currentDashboard.lDashboardID, userPrincipalities.GetUserId()));
			e.AddRange(GetSharedUnselectedUsers(currentDashboard.lDashboardID));

			return e;
		}

		/// <summary>
		/// Shared groups are marked Selected and placed before the unselected ones. Values are
		/// invariant-culture ids, which SettingsAsync later parses.
		/// </summary>
		private List<SelectListItem> GetSharedGroups(IDashboardInfo currentDashboard)
		{
			var e = new List<SelectListItem>();
			e.AddRange(_legacyDashboardRepository.GetSharedSelectedGroups(currentDashboard.lDashboardID).Select(x => new SelectListItem
			{
				Text = x.Name,
				Value = x.ID.ToString(CultureInfo.InvariantCulture),
				Selected = true
			}));

			e.AddRange(_legacyDashboardRepository.GetSharedUnselectedGroups(currentDashboard.lDashboardID).Select(x => new SelectListItem
			{
				Text = x.Name,
				Value = x.ID.ToString(CultureInfo.InvariantCulture),
				Selected = false
			}));

			return e;
		}

		/// <summary>
		/// Both role lists go through FilterAndTranslateRoles before mapping, and selected roles
		/// come first.
		/// </summary>
		private List<SelectListItem> GetSharedRoles(IDashboardInfo currentDashboard)
		{
			var e = new List<SelectListItem>();
			e.AddRange(_roleService.FilterAndTranslateRoles(_legacyDashboardRepository.GetSharedSelectedRoles(currentDashboard.lDashboardID)).Select(x => new SelectListItem
			{
				Text = x.Name,
				Value = x.Id.ToString(),
				Selected = true
			}));

			e.AddRange(_roleService.FilterAndTranslateRoles(_legacyDashboardRepository.GetSharedUnselectedRoles(currentDashboard.lDashboardID)).Select(x => new SelectListItem
			{
				Text = x.Name,
				Value = x.Id.ToString(),
				Selected = false
			}));

			return e;
		}

		/// <summary>
		/// Each candidate user's feature access is loaded one at a time and blocked on. Only users
		/// for whom HasFeatures(false) is true are kept, sorted by name and marked unselected.
		/// </summary>
		private IEnumerable<SelectListItem> GetSharedUnselectedUsers(int dashboardID)
		{
			return _legacyDashboardRepository
				.GetSharedUnselectedUsers(dashboardID)
				.Where(x =>
				{
					var userPrincipalities = UserPrincipalityFactory.GetPrincipalities(x.Id);
					var result = FeatureCheckManager.GetUserFeatureAccessAsync(userPrincipalities).GetAwaiter().GetResult();
					return result.HasFeatures(false);
				})
				.OrderBy(x => x.Name)
				.Select(x => new SelectListItem
				{
					Text = x.Name,
					Value = x.Id.ToString(),
					Selected = false
				});
		}

		/// <summary>
		/// The current user's id is passed to the legacy query along with the dashboard id. The
		/// same feature filter and name ordering apply, and the results are marked Selected.
		/// </summary>
		private IEnumerable<SelectListItem> GetSharedSelectedUsers(int dashboardID, Guid userId)
		{
			return _legacyDashboardRepository
				.GetSharedSelectedUsers(dashboardID, userId)
				.Where(x =>
				{
					var userPrincipalities = UserPrincipalityFactory.GetPrincipalities(x.Id);
					var result = FeatureCheckManager.GetUserFeatureAccessAsync(userPrincipalities).GetAwaiter().GetResult();
					return result.HasFeatures(false);
				})
				.OrderBy(x => x.Name)
				.Select(x => new SelectListItem
				{
					Text = x.Name,
					Value = x.Id.ToString(),
					Selected = true
				});
		}
	}
}
