/*
 * Shows the user's current dataset (selection) on a tab strip, with a summary of its data and a
 * list of data-entry forms. On the first request, FirstLoad works out which selection is current,
 * from the SELID request value, the user's record or the filter selection. It checks access and
 * redirects when access is missing, then sets the tab state from data presence and feature access
 * and fills the summary. Every request rebuilds the custom-form list, refreshes hidden fields read
 * by client script, picks a tab from the query string and translates tab headers. Public methods
 * return script fragments and flags built from the user's current selection. Every step depends on
 * the principalities and feature access loaded at the start of Page_Load.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using RENBEBEX.BOL;
using RENBEBEX.BOL.ClientData.CustomForms;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.DAL;
using RENBEBEX.PrinoNex.AppCode;
using RENBEBEX.PrinoNex.Interfaces.Services.Selections;
using Ninject;

namespace RENBEBEX.PrinoNex.members
{
    public partial class _Default : BasePage
    {
        /// <summary>
        /// Casts the base master page, so this throws InvalidCastException if the page runs under a
        /// master of any other type.
        /// </summary>
        public MP5v3 Master => (MP5v3)base.Master;

        /// <summary>
        /// Injected services are filled through Ninject property injection before page events run;
        /// none of them are null-checked here.
        /// </summary>
        [Inject]
        public ILegacySelectionManager SelectionManager { get; set; }

        [Inject]
        public ISelectionFolderManager SelectionFolderManager { get; set; }

        [Inject]
        public IUsersRepository UsersRepository { get; set; }

        [Inject]
        public IRoleManager RoleManager { get; set; }

        [Inject]
        public IObjectAccessRepository ObjectAccessRepository { get; set; }

        [Inject]
        public ISelectionCreationSettingsService SelectionCreationSettingsService { get; set; }

        [Inject]
        public RENBEBEX.BOL.Interfaces.IMP5UsersRepository MP5UsersRepository { get; set; }

        [Inject]
        public RENBEBEX.BOL.Interfaces.ILegacySelectionRepository LegacySelectionRepository { get; set; }

        [Inject]
        public RENBEBEX.BOL.Interfaces.Managers.Users.IUserConfigurationManager UserConfigurationManager { get; set; }

        /// <summary>
        /// Each value is cast to int to index tcMain.Tabs or set ActiveTabIndex, so the order must
        /// match the tab order in the markup: Summary is 0 and ActionCentre is 8.
        /// </summary>
        private enum TabIndices
        {
            Summary,
            Tables,
            Export,
            Graph,
            Reports,
            Mapping,
            DataEntry,
            Calendar,
            ActionCentre
        }

        /// <summary>
        /// Starts true on each request's new page instance. FeatureControl clears it, or the
        /// postback branch recomputes it, before the form list reads it to decide whether to add "
        /// disabled".
        /// </summary>
        private bool areCustomFormsEnabled = true;
        private UserPrincipalities _userPrincipalities;
        private UserFeatureAccess _userFeatureAccess;
        /// <summary>
        /// Passed with every HasAccessTo call, so feature checks can differ for passthrough
        /// sessions.
        /// </summary>
        private bool _fromPassthrough;

        /// <summary>
        /// Set only when the View query value selects a tab; SetActiveTabClientSide reads it to
        /// emit script that reselects that tab.
        /// </summary>
        public int? ActiveTabIndex { get; set; }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Loaded before anything else because the redirect check, FirstLoad, FeatureControl
            // and the public methods all rely on these fields; the async lookup is waited on
            // synchronously.
            _userPrincipalities = UserPrincipalityFactory.GetPrincipalities();
            _fromPassthrough = _userPrincipalities.FromPassthrough();
            _userFeatureAccess = FeatureCheckManager.GetUserFeatureAccessAsync(_userPrincipalities).GetAwaiter().GetResult();

            // Users holding the ManualLabConnections package never see this page. CompleteRequest
            // plus return skips the rest of Page_Load after the redirect.
            if (_userFeatureAccess.HasPackage(BOL.Domain.Enums.Security.PackageCode.ManualLabConnections))
            {
                Response.Redirect("~/administration");
                Context.ApplicationInstance.CompleteRequest();
                return;
            }

            Page.Title = WebHelpers.PageTitle("CurrentDataset");
            int currentSelectionId;
            if (!IsPostBack)
            {
                // False means FirstLoad has already redirected, either for lack of access or to
                // the selection editor, so the request ends without rendering.
                if (!FirstLoad())
                {
                    Context.ApplicationInstance.CompleteRequest();
                    return;
                }

                // Read after FirstLoad because SetupCurrentSelection and LoadSelectionDDL may have
                // just changed the stored current selection.
                currentSelectionId = DAL.AsyncHelper.RunSync(UserConfigurationManager.GetCurrentSelectionIdAsync(_userPrincipalities));
                var selection = new BOL.Selection(GlobalSettings);
                using (var legacySelectionRepository = new BOL.EF_Repositories.LegacySelectionRepository())
                {
                    var dt = legacySelectionRepository.GetSelection(currentSelectionId);
                    var includeAllDates = dt.bIncludeAllDates;
                    // Preset text shows when there are no data points. The catch below replaces it
                    // with the error text if loading fails, and LoadSummaryDetails hides it when
                    // points exist.
                    sumMessage.InnerText = Server.HtmlEncode(AppCode.Translation.TranslateAndFill("DataSetNoData"));
                    try
                    {                        
                        var summaryData = legacySelectionRepository.GetSummaryData(currentSelectionId);
                        // A dataset with zero points disables the five data-dependent tabs.
                        // Calendar, DataEntry and ActionCentre are left to FeatureControl and
                        // FirstLoad.
                        if (summaryData.TotalDataPoints == 0)
                        {
                            tcMain.Tabs[(int)TabIndices.Tables].Enabled = false;
                            tcMain.Tabs[(int)TabIndices.Export].Enabled = false;
                            tcMain.Tabs[(int)TabIndices.Graph].Enabled = false;
                            tcMain.Tabs[(int)TabIndices.Reports].Enabled = false;
                            tcMain.Tabs[(int)TabIndices.Mapping].Enabled = false;
                        }
                        else
                        {
                            tcMain.Tabs[(int)TabIndices.Tables].Enabled = true;
                            tcMain.Tabs[(int)TabIndices.Export].Enabled = true;
                            tcMain.Tabs[(int)TabIndices.Graph].Enabled = true;
                            tcMain.Tabs[(int)TabIndices.Reports].Enabled = true;
                            tcMain.Tabs[(int)TabIndices.Mapping].Enabled = true;
                        }
                        // Must follow the toggling above, because FeatureControl ANDs each tab's
                        // current Enabled with feature access; a tab disabled for having no data
                        // stays disabled.
                        FeatureControl();
                        LoadSummaryDetails(includeAllDates, summaryData);
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the summary query, tab setup or LoadSummaryDetails is
                        // shown as text in place of the summary rather than ending the request.
                        sumMessage.InnerText = Server.HtmlEncode("Error: " + ex.Message);
                    }
                }
            }
            else
            {
                // FeatureControl does not run on postbacks, so the custom-forms flag is recomputed
                // here with the same read-only and ManualDataEntry test it uses.
                currentSelectionId = DAL.AsyncHelper.RunSync(UserConfigurationManager.GetCurrentSelectionIdAsync(_userPrincipalities));
                areCustomFormsEnabled = !RoleManager.IsReadOnly(_userPrincipalities, GlobalSettings.CurrentDatabaseID) && _userFeatureAccess.HasAccessTo(BOL.Domain.Enums.Security.FeatureCode.ManualDataEntry, _fromPassthrough);
            }
            HiddenFieldCoreSelectionID.Value = currentSelectionId.ToString(CultureInfo.InvariantCulture);

            // The hidden field carries a one-shot "true" or "false" from the client. It is cleared
            // after being applied so it acts only once; any other value leaves the checkbox as
            // posted.
            if (HiddenFieldCheckBoxVariables.Value == "true")
            {
                CheckBoxVariables.Checked = true;
                HiddenFieldCheckBoxVariables.Value = "";
            }

            if (HiddenFieldCheckBoxVariables.Value == "false")
            {
                CheckBoxVariables.Checked = false;
                HiddenFieldCheckBoxVariables.Value = "";
            }

            // Keeps the first two characters, e.g. "en-GB" becomes "en", so a non-empty setting
            // must be at least two characters long.
            if (GlobalSettings.LanguageSetting != "")
            {
                hf_Language.Value = GlobalSettings.LanguageSetting.Substring(0, 2);
            }

            using (var customFormsRepository = new CustomFormsRepository(GlobalSettings.CurrentDatabaseID))
            {
                var customForms = customFormsRepository.GetCustomFormsBySelection(currentSelectionId);
                // Each form becomes a display item whose link carries the database and selection,
                // e.g. page "Form.aspx", database 3 and selection 42 give
                // "../CustomForms/Form.aspx?DBID=3&SELID=42".
                var cfList = customForms.Select(f =>
                {
                    return new CustomForm
                    {
                        sName = f.sName,
                        lCustomFormID = f.lCustomFormID,
                        bDeleted = f.bDeleted,
                        lStatusID = f.lStatusID,
                        sFormPage = $"../CustomForms/{f.sFormPage}?DBID={GlobalSettings.CurrentDatabaseID}&SELID={currentSelectionId}",
                        sFormClick = "#",
                        sClassName = "fas fa-clipboard-list fa-stack-2x",
                        sDisabled = areCustomFormsEnabled ? "" : " disabled"
                    };
                }).ToList();

                // A manual data entry item is appended only when at least one custom form exists.
                // It runs Load_DataEntry_Manual() on click and sets no sDisabled value.
                if (cfList.Count > 0)
                {
                    cfList.Add(new CustomForm
                    {
                        sName = TranslationExpressionBuilder.TranslateAndFill("ManualDataEntry"),
                        lCustomFormID = 0,
                        bDeleted = false,
                        lStatusID = null,
                        sFormPage = "javascript:void(0);",
                        sFormClick = "Load_DataEntry_Manual()",
                        sClassName = "far fa-keyboard fa-stack-2x"
                    });
                }

                lstCustomForms.DataSource = cfList;
            }
            // ToList has already materialised the items, so binding after the repository is
            // disposed does not query it again.
            this.lstCustomForms.DataBind();

            // Counts bound items including the manual entry item, so it is 0 only when the
            // selection has no custom forms.
            HiddenFieldCustomFormItems.Value = lstCustomForms.Items.Count.ToString(CultureInfo.InvariantCulture);

            HiddenFieldCoreSelectionID.Value = currentSelectionId.ToString(CultureInfo.InvariantCulture);

            // The View value is honoured only while the Summary tab is active. It is compared
            // upper-cased, so "graphing" selects Graph, and any unrecognised value throws
            // NotSupportedException.
            if (tcMain.ActiveTabIndex == (int)TabIndices.Summary && Request.QueryString["View"] != null)
            {
                var view = Request.QueryString["View"];
                switch (view.ToUpperInvariant())
                {
                    case "GRAPHING":
                        tcMain.ActiveTabIndex = (int)TabIndices.Graph;
                        ActiveTabIndex = (int)TabIndices.Graph;
                        break;
                    case "MAPPING":
                        tcMain.ActiveTabIndex = (int)TabIndices.Mapping;
                        ActiveTabIndex = (int)TabIndices.Mapping;
                        break;
                    case "MANUALDATAENTRY":
                        tcMain.ActiveTabIndex = (int)TabIndices.DataEntry;
                        ActiveTabIndex = (int)TabIndices.DataEntry;
                        break;
                    case "CALENDAR":
                        tcMain.ActiveTabIndex = (int)TabIndices.Calendar;
                        ActiveTabIndex = (int)TabIndices.Calendar;
                        break;
                    case "REPORTS":
                        tcMain.ActiveTabIndex = (int)TabIndices.Reports;
                        ActiveTabIndex = (int)TabIndices.Reports;
                        break;
                    case "EXPORTS":
                        tcMain.ActiveTabIndex = (int)TabIndices.Export;
                        ActiveTabIndex = (int)TabIndices.Export;
                        break;
                    default:
                        throw new NotSupportedException(view.ToUpperInvariant());
                }
            }
            else if (tcMain.ActiveTabIndex == (int)TabIndices.Summary && Request.QueryString["Referrer"] == "ActionCenter")
            {
                tcMain.ActiveTabIndex = (int)TabIndices.ActionCentre;
            }
            else
            {
                hf_ActionCenter.Value = "";
            }

            var selection2 = new Selection(GlobalSettings);
            var isFilterDataset = selection2.GetSelectionDetails(currentSelectionId).isFiltered;

            // Lower-cased so client script receives "true" or "false".
            HiddenIsFilteredDataset.Value = isFilterDataset.ToString().ToLower();

            // Headers are translated and HTML-encoded on every request, postbacks included.
            tabActionCenter.HeaderText = Server.HtmlEncode(TranslationExpressionBuilder.TranslateAndFill("ActionCentre"));
            tabCalendar.HeaderText = Server.HtmlEncode(TranslationExpressionBuilder.TranslateAndFill("Calendar"));
            tabDataEntry.HeaderText = Server.HtmlEncode(TranslationExpressionBuilder.TranslateAndFill("ManualDataEntry"));
            tabMap.HeaderText = Server.HtmlEncode(TranslationExpressionBuilder.TranslateAndFill("Map"));
            tabReports.HeaderText = Server.HtmlEncode(TranslationExpressionBuilder.TranslateAndFill("Reports"));
            tabGraphs.HeaderText = Server.HtmlEncode(TranslationExpressionBuilder.TranslateAndFill("Graphs"));
            tabExports.HeaderText = Server.HtmlEncode(TranslationExpressionBuilder.TranslateAndFill("Exports"));
            tabTables.HeaderText = Server.HtmlEncode(TranslationExpressionBuilder.TranslateAndFill("Tables"));
            tabSummary.HeaderText = Server.HtmlEncode(TranslationExpressionBuilder.TranslateAndFill("Summary"));
        }

        /// <summary>
        /// Fills the summary labels. lDateQueryType 2 labels the range as imported/updated date,
        /// and any other value as date sampled. Missing first or last point dates render empty, and
        /// dates use the "g" pattern (short date and time) in the current culture.
        /// </summary>
        private void LoadSummaryDetails(bool includeAllDates, SelectionSummary summaryData)
        {
            sumMessage.Visible = summaryData.TotalDataPoints == 0;
            sumDateQuery.Text = Server.HtmlEncode(TranslationExpressionBuilder.TranslateAndFill(summaryData.lDateQueryType == 2 ? "ImportedUpdatedDate" : "DateSampled"));
            sumLatestPoint.Text = Server.HtmlEncode(summaryData.LastDataPointFull.HasValue ? summaryData.LastDataPointFull.Value.ToString("g", CultureInfo.CurrentCulture) : string.Empty);
            sumEarliestPoint.Text = Server.HtmlEncode(summaryData.FirstDataPointFull.HasValue ? summaryData.FirstDataPointFull.Value.ToString("g", CultureInfo.CurrentCulture) : string.Empty);
            sumTotalBreaches.Text = Server.HtmlEncode(summaryData.ThresholdBreachCount.ToString(CultureInfo.CurrentCulture));
            sumVarsWithData.Text = Server.HtmlEncode(summaryData.VariablesWithData.ToString(CultureInfo.CurrentCulture));
            sumTotalPoints.Text = Server.HtmlEncode(summaryData.TotalDataPoints.ToString(CultureInfo.CurrentCulture));
            sumPointsWithData.Text = Server.HtmlEncode(summaryData.SamplePointsWithData.ToString(CultureInfo.CurrentCulture));
            // Either the all-dates label or the from/to pair is filled, never both, based on the
            // selection's bIncludeAllDates flag.
            if (includeAllDates)
            {
                sumDateRangeAll.Text = Server.HtmlEncode(TranslationExpressionBuilder.TranslateAndFill("AllDates"));
            }
            else
            {
                sumDateRangeFrom.Text = Server.HtmlEncode(TranslationExpressionBuilder.TranslateAndFill("DateFrom") + " " + summaryData.SelectionStart.ToString("g", CultureInfo.CurrentCulture));
                sumDateRangeTo.Text = Server.HtmlEncode(TranslationExpressionBuilder.TranslateAndFill("DateTo") + " " + summaryData.SelectionEnd.ToString("g", CultureInfo.CurrentCulture));
            }
        }

        public string CurrentSelectionName()
        {
            // A user with no current web selection looks up selection 0.
            var user = MP5UsersRepository.GetUser(_userPrincipalities.GetDesktopUserId());
            return LegacySelectionRepository.GetSelection(user.lCurrentWebSelectionID ?? 0).sSelectionStoreName;
        }

        public int CurrentSelectionId()
        {
            var user = MP5UsersRepository.GetUser(_userPrincipalities.GetDesktopUserId());
            return user.lCurrentWebSelectionID ?? 0;
        }

        public string SetActiveTabClientSide()
        {
            var showTab = "";
            // With ActiveTabIndex 3 and client ID "tcMain" this gives "SetActiveTab('tcMain',
            // 0);SetActiveTab('tcMain', 3);". Without a value it is empty.
            showTab = (ActiveTabIndex.HasValue ? "SetActiveTab('" + tcMain.ClientID + "', 0);" + "SetActiveTab('" + tcMain.ClientID + "', " + ActiveTabIndex.ToString() + ");" : "");
            // Boolean.Parse accepts "true" or "false" in any case and throws FormatException on
            // other values; when true, the manual entry form opens after the tab script.
            if (Request.QueryString["OpenMDEForm"] != null && Boolean.Parse(Request.QueryString["OpenMDEForm"]))
            {
                return showTab += "Load_DataEntry_Manual();";
            }
            return showTab;
        }

        /// <summary>
        /// Runs once per page visit and keeps a fixed order: the current selection is validated,
        /// then LoadSelectionDDL may switch it, and only then is the user re-read and tab state
        /// set. Returns false only after a redirect has been issued.
        /// </summary>
        public bool FirstLoad()
        {
            if (!SetupCurrentSelection())
            {
                // Covers a missing active user or a selection outside the user's folders that is
                // not the filter selection.
                Response.Redirect("/members/home?noaccess=true");
                Context.ApplicationInstance.CompleteRequest();
                return false;
            }

            if (!LoadSelectionDDL())
            {
                // LoadSelectionDDL has already redirected to the selection editor, so nothing more
                // is set up.
                return false;
            }

            var user = MP5UsersRepository.GetUser(_userPrincipalities.GetDesktopUserId());

            // GetValueOrDefault writes 0 when the user has no current selection.
            hf_CurrentSelectionID.Value = user.lCurrentWebSelectionID.GetValueOrDefault().ToString(CultureInfo.InvariantCulture);

            using (var db = new LegacySelectionRepository(GlobalSettings.CurrentDatabaseID))
            {
                // Updates the stored date range of the current selection before the summary is
                // read in Page_Load.
                db.UpdateDateRange(user.lCurrentWebSelectionID.GetValueOrDefault());
            }

            SetupTabs();

            tabActionCenter.Enabled = _userFeatureAccess.HasAccessTo(BOL.Domain.Enums.Security.FeatureCode.ActionCenter, _fromPassthrough);

            // Only supervisors see the show-all panels. The new-data-type panel also needs
            // data-type mode switched on and the EditDataType feature.
            if (RoleManager.HasSupervisor(_userPrincipalities, GlobalSettings.CurrentDatabaseID))
            {
                panelShowAllVariables.Visible = true;
                panelShowAllSites.Visible = true;
                panelShowAllSampleTypes.Visible = true;
                panelShowAllSources.Visible = true;
                panelNewDataType.Visible = GlobalSettings.bDataTypeModeOn && _userFeatureAccess.HasAccessTo(BOL.Domain.Enums.Security.FeatureCode.EditDataType, _fromPassthrough);
            }
            else
            {
                panelShowAllVariables.Visible = false;
                panelShowAllSites.Visible = false;
                panelShowAllSampleTypes.Visible = false;
                panelShowAllSources.Visible = false;
                panelNewDataType.Visible = false;
            }


            // This first call runs before Page_Load toggles tabs by data presence; Page_Load calls
            // it again afterwards, and repeating it is harmless since it can only narrow Enabled.
            FeatureControl();
            hf_TimeoutText.Value = TranslationExpressionBuilder.TranslateAndFill("TableTimeout");
            return true;
        }

        /// <summary>
        /// Takes SELID from the request when present, where Convert.ToInt32 throws on non-numeric
        /// text. Otherwise it uses the active user's current selection, falling back to 0. Returns
        /// false when no active user is found.
        /// </summary>
        private bool SetupCurrentSelection()
        {
            int selectionId;
            var filterSelectionId = GlobalSettings.GetFilterSelectionID();
            if (!string.IsNullOrEmpty(Request["SELID"]))
            {
                selectionId = Convert.ToInt32(Request["SELID"], CultureInfo.InvariantCulture);
            }
            else
            {
                var user = UsersRepository.GetActiveByIdAsync(GlobalSettings.MP5UserID).GetAwaiter().GetResult();
                if (user == null)
                {
                    return false;
                }
                selectionId = user.CurrentWebSelectionID ?? 0;
            }

            IEnumerable<BOL.Domain.Selections.SelectionFolder> folders = SelectionFolderManager.GetForUserAsync(_userPrincipalities).GetAwaiter().GetResult();
            // A selection is accepted if it is the filter selection or appears as a key in any of
            // the user's folders. Only then is it stored as the current selection.
            if (
                selectionId != filterSelectionId &&
                folders.Any(x => x.Selections.Any(y => y.Key == selectionId)) == false
                )
            {
                return false;
            }
            else
            {
                DAL.AsyncHelper.RunSync(UserConfigurationManager.SetCurrentSelectionIdAsync(_userPrincipalities, selectionId));
                return true;
            }
        }

        /// <summary>
        /// Each tab keeps Enabled only if it was already enabled and the user has the matching
        /// feature, so calling this never re-enables a tab.
        /// </summary>
        private void FeatureControl()
        {
            tabGraphs.Enabled = tabGraphs.Enabled && _userFeatureAccess.HasAccessTo(BOL.Domain.Enums.Security.FeatureCode.Graph, _fromPassthrough);
            tabMap.Enabled = tabMap.Enabled && _userFeatureAccess.HasAccessTo(BOL.Domain.Enums.Security.FeatureCode.Map, _fromPassthrough);
            tabReports.Enabled = tabReports.Enabled && _userFeatureAccess.HasAccessTo(BOL.Domain.Enums.Security.FeatureCode.ExportImportReport, _fromPassthrough);
            tabExports.Enabled = tabExports.Enabled && _userFeatureAccess.HasAccessTo(BOL.Domain.Enums.Security.FeatureCode.ExportData, _fromPassthrough);
            tabCalendar.Enabled = tabCalendar.Enabled && _userFeatureAccess.HasAccessTo(BOL.Domain.Enums.Security.FeatureCode.Calendar, _fromPassthrough);

            // A Show value of ImportFile or DataEntry opens the data entry tab, overriding the
            // reset to Summary done by SetupTabs.
            if (Request.QueryString["Show"] == "ImportFile" || Request.QueryString["Show"] == "DataEntry")
            {
                tcMain.ActiveTabIndex = (int)TabIndices.DataEntry;
            }
            // Manual data entry needs both write access to the database and the ManualDataEntry
            // feature. The early return leaves the custom forms enabled.
            if (!RoleManager.IsReadOnly(_userPrincipalities, GlobalSettings.CurrentDatabaseID) && _userFeatureAccess.HasAccessTo(BOL.Domain.Enums.Security.FeatureCode.ManualDataEntry, _fromPassthrough))
            {
                IsManualDataEntryActive.Value = "true";
                tabDataEntry.Enabled = true;
                return;

            }
            // Without it, the custom forms are rendered disabled and the client is told manual
            // entry is inactive.
            areCustomFormsEnabled = false;
            IsManualDataEntryActive.Value = "false";
            tabDataEntry.Enabled = false;

        }

        /// <summary>
        /// A numeric SELID becomes current only if the permission check passes. Otherwise the
        /// current selection set earlier stands.
        /// </summary>
        private bool LoadSelectionDDL()
        {
            var user = MP5UsersRepository.GetUser(_userPrincipalities.GetDesktopUserId());

            int selectionId;
            if (!string.IsNullOrEmpty(Request["SELID"]) && int.TryParse(Request["SELID"], out selectionId))
            {
                var dataSetBelongsToUser = ObjectAccessRepository.CheckPermissionAsync(_userPrincipalities, BOL.ObjectType.CoreSelection, selectionId).GetAwaiter().GetResult();

                if (dataSetBelongsToUser)
                {
                    DAL.AsyncHelper.RunSync(UserConfigurationManager.SetCurrentSelectionIdAsync(_userPrincipalities, selectionId));
                }
            }
            else if (Request["DataSet"] == "Current" || Request["DataSet"] == "Filter" || user.lCurrentWebSelectionID.GetValueOrDefault() == 0)
            {
                var selection = new Selection(GlobalSettings);
                var details = selection.GetSelectionDetails(GlobalSettings.GetFilterSelectionID());
                DAL.AsyncHelper.RunSync(UserConfigurationManager.SetCurrentSelectionIdAsync(_userPrincipalities, GlobalSettings.GetFilterSelectionID()));
                if (details.lSiteCount == 0)
                {
                    Response.Redirect("/SelectionEditor/" + GlobalSettings.GetFilterSelectionID().ToString());
                    Context.ApplicationInstance.CompleteRequest();
                    return false;
                }
            }

            return true;
        }

        private void SetupTabs()
        {
            // Resets to the Summary tab, the first index of TabIndices.
            tcMain.ActiveTabIndex = 0;
        }

        public string AddFavSettings()
        {
            var user = MP5UsersRepository.GetUser(_userPrincipalities.GetDesktopUserId());
            var ds = LegacySelectionRepository.GetSelection(user.lCurrentWebSelectionID ?? 0);
            // Builds an argument list such as "3, 42, 'Main', 'My set'". The database name is
            // URL-encoded and the selection name HTML-encoded, with the translated "Selection"
            // used when no selection record is found.
            return GlobalSettings.CurrentDatabaseID + ", " + user.lCurrentWebSelectionID + ", '" + System.Web.HttpUtility.UrlEncode(GlobalSettings.DatabaseName) + "', '" +
                   System.Web.HttpUtility.HtmlEncode(ds != null ? Server.HtmlEncode(ds.sSelectionStoreName) : TranslationExpressionBuilder.TranslateAndFill("Selection")) + "'";
        }

        public string GetShowNew()
        {
            // Returns the creation permission as the string "true" or "false" rather than a bool.
            if (SelectionCreationSettingsService.CanCreateSelections(
                _userPrincipalities, GlobalSettings.CurrentDatabaseID))
            {
                return "true";
            }
            return "false";
        }
    }
}
