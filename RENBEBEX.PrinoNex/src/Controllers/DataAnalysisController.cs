/*
 * Builds the data analysis page for the user's current selection. IndexAsync first sends users
 * with the administration package away. It then lets SetCurrentSelectionIdAsync validate or
 * replace the stored current selection from query values. Only afterwards does it read that
 * selection back, check object permission on it and load its details and summary. The view model
 * gets per-tab disabled flags from FeatureControl, a list of custom form links, and an active tab
 * chosen from the Show, View and Referrer query values, falling back to tab 0 when the chosen tab
 * is disabled.
 */
namespace RENBEBEX.PrinoNex.Controllers;

using System.Globalization;
using BOL;
using BOL.ClientData.CustomForms;
using BOL.Domain.Enums.Objects;
using BOL.Domain.Enums.Security;
using BOL.Domain.Security;
using BOL.Domain.Selections;
using BOL.Domain.Users;
using BOL.Exceptions;
using BOL.Interfaces;
using BOL.Interfaces.Managers.Security;
using BOL.Interfaces.Managers.Selections;
using BOL.Interfaces.Managers.Users;
using BOL.Interfaces.Repositories.Data;
using BOL.Interfaces.Repositories.Data.Security;
using BOL.Interfaces.Repositories.Data.Selections;
using BOL.Interfaces.Repositories.Gateway;
using BOL.Interfaces.Services.Translations;
using Interfaces.Services.Selections;
using Microsoft.AspNetCore.Mvc;
using Models.ViewModels.DataAnalysis;
using IRoleChecker = RENBEBEX.BOL.Interfaces.Services.Security.IRoleChecker;

[Route("DataAnalysis")]
[Attributes.FeatureAuthorize]
public class DataAnalysisController : BaseController
{
#region Fields

    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    private readonly IRoleChecker _roleChecker;
    private readonly IFeatureCheckManager _featureCheckManager;
    private readonly IUserConfigurationManager _userConfigurationManager;
    private readonly ILegacySelectionRepository _legacySelectionRepository;
    private readonly ISelectionDetailsManager _selectionDetailsManager;
    private readonly ITranslationService _translationService;
    private readonly IObjectAccessRepository _objectAccessRepository;
    private readonly ICustomFormsRepository _customFormsRepository;
    private readonly IDatabaseRepository _databaseRepository;
    private readonly ISelectionCreationSettingsService _selectionCreationSettingsService;
    private readonly ISelectionFolderManager _selectionFolderManager;
    private readonly ISettings _settings;

#endregion

#region Constructors

    public DataAnalysisController(
        IUserPrincipalityFactory userPrincipalityFactory,
        IRoleChecker roleChecker,
        IFeatureCheckManager featureCheckManager,
        IUserConfigurationManager userConfigurationManager,
        ILegacySelectionRepository legacySelectionRepository,
        ISelectionDetailsManager selectionDetailsManager,
        ITranslationService translationService,
        IObjectAccessRepository objectAccessRepository,
        ICustomFormsRepository customFormsRepository,
        IDatabaseRepository databaseRepository,
        ISelectionCreationSettingsService selectionCreationSettingsService,
        ISelectionFolderManager selectionFolderManager,
        ISettings settings
    )
    {
        this._userPrincipalityFactory = userPrincipalityFactory;
        this._roleChecker = roleChecker;
        this._featureCheckManager = featureCheckManager;
        this._userConfigurationManager = userConfigurationManager;
        this._legacySelectionRepository = legacySelectionRepository;
        this._selectionDetailsManager = selectionDetailsManager;
        this._translationService = translationService;
        this._objectAccessRepository = objectAccessRepository;
        this._customFormsRepository = customFormsRepository;
        this._databaseRepository = databaseRepository;
        this._selectionCreationSettingsService = selectionCreationSettingsService;
        this._selectionFolderManager = selectionFolderManager;
        this._settings = settings;
    }

    #endregion

#region Action Methods

    [Route("")] //http://localhost:5000/DataAnalysis
    public async Task<IActionResult> IndexAsync()
    {
        // Read once and passed to the feature, role, permission and user configuration calls
        // below, so all of them check the same identity.
        UserPrincipalities userPrincipalities = this._userPrincipalityFactory.GetPrincipalities();
        var userFeatureAccess = await this._featureCheckManager.GetUserFeatureAccessAsync(userPrincipalities).ConfigureAwait(false);

        //Check Administration
        if (userFeatureAccess.HasPackage(PackageCode.MPAdministration))
        {
            return this.Redirect("/Administration");
        }

        // Must run before the current selection id is read below, because it may store a new
        // current selection. A non-null result is a redirect and is returned as is.
        RedirectResult? selectionIdRedirectResult = await this.SetCurrentSelectionIdAsync(userPrincipalities).ConfigureAwait(false);
        if (selectionIdRedirectResult != null)
        {
            return selectionIdRedirectResult;
        }

        // Read after SetCurrentSelectionIdAsync so it reflects any change made there. The
        // permission check that follows also covers a selection that was already stored rather
        // than passed in SELID.
        int selectionId = await this._userConfigurationManager.GetCurrentSelectionIdAsync(userPrincipalities).ConfigureAwait(false);

        //Check Object Permissions for Selection
        if (!await this._objectAccessRepository.CheckPermissionAsync(userPrincipalities, ObjectType.Selection, selectionId).ConfigureAwait(false))
        {
            return this.Redirect("/Pages/Selections?noAccess=true");
        }

        DAL.Results.Selections.sproc_WEB_Selection_CurrentSelectionRow_Result selection = this._legacySelectionRepository.GetSelection(selectionId);
        var summaryData = this._legacySelectionRepository.GetSummaryData(selectionId);
        // A missing or non-numeric CurrentPage gives page 1, and PageSize falls back to 10 the
        // same way; for example, ?PageSize=abc gives 10.
        if (!int.TryParse(this.Request.Query["CurrentPage"].FirstOrDefault(), out int currentPage))
        {
            currentPage = 1; //Avoid effect of not displaying any pagination controls etc
        }
        if (!int.TryParse(this.Request.Query["PageSize"].FirstOrDefault(), out int pageSize))
        {
            pageSize = 10;
        }
        // With no current database id, 0 is used for the database lookup, the read-only check and
        // the selection-creation check.
        int databaseId = this._settings.CurrentDatabaseID ?? 0;
        // A selection with zero data points disables tabs 1 to 8 except 6 in FeatureControl and
        // sets the DataSetNoData warning.
        bool selectionHasNoDataPoints = summaryData.TotalDataPoints == 0;
        var vm = new DataAnalysisViewModel
        {
            SelectionName = selection.sSelectionStoreName,
            CurrentSelectionId = selectionId,
            IncludeAllDates = selection.bIncludeAllDates,
            Summary = summaryData,
            Database = await this._databaseRepository.GetByIdAsync(databaseId).ConfigureAwait(false),
            ActiveTab = 0,
            TabIsDisabled = this.FeatureControl(userFeatureAccess, userPrincipalities, selectionHasNoDataPoints),
            ShowNew = this._selectionCreationSettingsService.CanCreateSelections(userPrincipalities, databaseId),
            FilteredSelectionId = await this._userConfigurationManager.GetTemporarySelectionIdAsync(userPrincipalities).ConfigureAwait(false),
            LanguageCode = CultureInfo.CurrentCulture.TwoLetterISOLanguageName,
            MP5UserId = userPrincipalities.GetDesktopUserId(),
            CurrentPage = currentPage,
            PageSize = pageSize,
            Filter = this.Request.Query["Filter"].FirstOrDefault(),
            WarningMessage = summaryData.TotalDataPoints == 0 ? this._translationService.GetTranslation("DataSetNoData") : null,
            IsPermanentSelection = selection.bPermanentSelection,
            HasDashboardFeature = userFeatureAccess.HasAccessTo(FeatureCode.AppDashboard, userPrincipalities.FromPassthrough()),
            UserId = userPrincipalities.GetUserId()
        };

        // Show=ImportFile or Show=DataEntry selects tab 6 first. A View value below can still
        // change it, and the final disabled check can reset it to 0.
        if (this.Request.Query["Show"].FirstOrDefault() == "ImportFile" || this.Request.Query["Show"].FirstOrDefault() == "DataEntry")
        {
            vm.ActiveTab = 6;
        }

        // Tab 6 is decided here rather than in FeatureControl. It is enabled only when the user is
        // not read-only on this database and has the custom forms feature. The same flag sets
        // sDisabled on every form link and sets IsManualDataEntryActive.
        bool areCustomFormsEnabled = true;
        if (!this._roleChecker.IsReadOnly(userPrincipalities, databaseId)
            && userFeatureAccess.HasAccessTo(FeatureCode.AppCustomForms, userPrincipalities.FromPassthrough()))
        {
            vm.TabIsDisabled[6] = false;
        }
        else
        {
            areCustomFormsEnabled = false;
            vm.TabIsDisabled[6] = true;
        }

        vm.IsManualDataEntryActive = areCustomFormsEnabled;

        var customForms = this._customFormsRepository.GetCustomFormsBySelection(selectionId);

        // Each form becomes a link to its page under /CustomForms with the current database and
        // selection ids in the query string. When custom forms are off, sDisabled holds "
        // disabled".
        var theseForms = customForms.Select(f => new CustomForm
        {
            sName = f.sName,
            lCustomFormID = f.lCustomFormID,
            bDeleted = f.bDeleted,
            lStatusID = f.lStatusID,
            sFormPage = (string)$"/CustomForms/{f.sFormPage}?DBID={this._settings.CurrentDatabaseID}&SELID={selectionId}",
            sFormClick = "#",
            sClassName = "fas fa-clipboard-list fa-stack-2x",
            sDisabled = areCustomFormsEnabled ? "" : " disabled"
        }).ToList();

        // The manual data entry item is appended only when the selection has at least one form, so
        // a selection with no forms gets an empty list.
        if (theseForms.Count > 0)
        {
            theseForms.Add(new CustomForm
            {
                sName = this._translationService.GetTranslation("ManualDataEntry"),
                lCustomFormID = 0,
                bDeleted = false,
                lStatusID = null,
                sFormPage = "javascript:void(0);",
                sFormClick = "Load_DataEntry_Manual()",
                sClassName = "far fa-keyboard fa-stack-2x"
            });
        }

        vm.CustomForms = theseForms;

        // View is matched case-insensitively; for example, view=mapping selects tab 5. An unknown
        // value throws NotSupportedException. Referrer=ActionCenter selects tab 8 only when View
        // is absent.
        string? view = this.Request.Query["View"].FirstOrDefault();
        if (view != null)
        {
            switch (view.ToUpperInvariant())
            {
                case "GRAPHING":
                    vm.ActiveTab = 3;
                    break;
                case "MAPPING":
                    vm.ActiveTab = 5;
                    break;
                case "MANUALDATAENTRY":
                    vm.ActiveTab = 6;
                    break;
                case "CALENDAR":
                    vm.ActiveTab = 7;
                    break;
                case "REPORTS":
                    vm.ActiveTab = 4;
                    break;
                case "EXPORTS":
                    vm.ActiveTab = 2;
                    break;
                default:
                    throw new NotSupportedException(view.ToUpperInvariant());
            }
        }
        else if ("ActionCenter".Equals(this.Request.Query["Referrer"].FirstOrDefault(), StringComparison.OrdinalIgnoreCase))
        {
            vm.ActiveTab = 8;
        }

        // TabIsDisabled has entries for indexes 0 to 9, so every ActiveTab set above is in range.
        // For example, View=Graphing for a user without the AppReports feature selects tab 3,
        // which is disabled, so the page opens on tab 0.
        if (vm.TabIsDisabled[vm.ActiveTab])
        {
            vm.ActiveTab = 0;
        }

        return this.View(vm);
    }

#endregion

#region Methods

    /// <summary>
    /// Returns one flag per tab index, where true means disabled. Indexes 0, 6 and 9 start enabled,
    /// and the caller overwrites index 6. With no data points, every index from 1 to 8 except 6 is
    /// true.
    /// </summary>
    private List<bool> FeatureControl(UserFeatureAccess userFeatureAccess, UserPrincipalities userPrincipalities, bool selectionHasNoDataPoints)
    {
        return new List<bool>(
                new[]
                {
                    false, //[0] Summary
                    selectionHasNoDataPoints, //[1] Data
                    selectionHasNoDataPoints || !userFeatureAccess.HasAccessTo(FeatureCode.AppExports, userPrincipalities.FromPassthrough()), //[2] Exports
                    selectionHasNoDataPoints || !userFeatureAccess.HasAccessTo(FeatureCode.AppReports, userPrincipalities.FromPassthrough()), //[3] Graphing
                    selectionHasNoDataPoints || !userFeatureAccess.HasAccessTo(FeatureCode.AppReporting, userPrincipalities.FromPassthrough()),//[4] Reports
                    selectionHasNoDataPoints || !userFeatureAccess.HasAccessTo(FeatureCode.AppMapping, userPrincipalities.FromPassthrough()),//[5] Mapping
                    false, // [6] Manual Data Entry - This will be overridden Later
                    selectionHasNoDataPoints || !userFeatureAccess.HasAccessTo(FeatureCode.AppCalendar, userPrincipalities.FromPassthrough()),//[7] Calendar
                    selectionHasNoDataPoints || !userFeatureAccess.HasAccessTo(FeatureCode.AppActionCenter, userPrincipalities.FromPassthrough()),//[8] Action Center
                    false
                }
            );
    }

    /// <summary>
    /// Returns a redirect when the request cannot continue, or null once the stored current
    /// selection is settled.
    /// </summary>
    private async Task<RedirectResult?> SetCurrentSelectionIdAsync(UserPrincipalities userPrincipalities)
    {
        string selId = this.Request.Query["SELID"].FirstOrDefault();
        int currentSelectionId = await this._userConfigurationManager.GetCurrentSelectionIdAsync(userPrincipalities).ConfigureAwait(false);
        int filteredSelectionId = await this._userConfigurationManager.GetTemporarySelectionIdAsync(userPrincipalities).ConfigureAwait(false);

        // A SELID that is missing or not an integer skips this branch and falls through to the
        // DataSet check.
        if (!string.IsNullOrEmpty(selId) && int.TryParse(selId, out int selectionId))
        {
            IEnumerable<SelectionFolder> folders = await this._selectionFolderManager.GetForUserAsync(userPrincipalities).ConfigureAwait(false);

            // A requested selection must be the user's temporary selection or appear in one of the
            // user's folders. It must then also pass the object permission check before it is
            // stored as current.
            if (selectionId != filteredSelectionId && !folders.Any(x => x.Selections.Any(y => y.Key == selectionId)))
            {
                return this.Redirect("/Pages/Selections?noAccess=true");
            }

            if (await this._objectAccessRepository.CheckPermissionAsync(userPrincipalities, ObjectType.Selection, selectionId).ConfigureAwait(false))
            {
                await this._userConfigurationManager.SetCurrentSelectionIdAsync(userPrincipalities, selectionId).ConfigureAwait(false);
            }
            else
            {
                return this.Redirect("/Pages/Selections?noAccess=true");
            }
        } 
        else if (this.Request.Query["DataSet"].FirstOrDefault() == "Current" || this.Request.Query["DataSet"].FirstOrDefault() == "Filter" || currentSelectionId == 0)
        {
            // Reached when there is no usable SELID and DataSet is Current or Filter, or when no
            // current selection is stored (0). The temporary selection then becomes current.
            BOL.Domain.Selections.SelectionDetails filteredSelection = await this._selectionDetailsManager.GetDetailsAsync(filteredSelectionId).ConfigureAwait(false);
            await this._userConfigurationManager.SetCurrentSelectionIdAsync(userPrincipalities, filteredSelectionId).ConfigureAwait(false);
            // The temporary selection has already been stored as current. If it has no sites, the
            // user goes to its edit page with r set to the encoded path /DataAnalysis.
            if (filteredSelection.SiteCount == 0)
            {
                return this.Redirect($"/Pages/Selections/edit/{filteredSelectionId}?r=%2FDataAnalysis");
            }
        }

        return null;
    }

#endregion
}
