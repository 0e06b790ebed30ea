/*
 * Deletes a selection only when its dependency checks allow it, and otherwise returns the
 * references that block deletion, grouped by category. DeleteSelectionAsync gathers check errors
 * from the selection repository and the gateway selection repository. When no blocking error
 * remains, it deletes and logs; otherwise it passes the errors to BuildErrorResponseAsync. That
 * method maps each error's type string to a category through the static _selectionDeleteChoices
 * table and calls AppendErrorDetailsAsync once per error to build a comma-separated detail string,
 * looking up dashboard names when an error carries none. Web user and web user group categories
 * get empty details there, and PopulateMissingErrorDetailsAsync fills them afterwards from the
 * selection's associated principalities.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using RENBEBEX.BOL.ClientData.Selections;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Selections;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.UserGroups;

namespace RENBEBEX.BOL.Managers.Selections;

public sealed class SelectionDeletionManager : ISelectionDeletionManager
{
    #region "Fields"

    private readonly ISelectionRepository _selectionRepository;
    private readonly IObjectLogRepository _objectLogRepository;
    private readonly IDashboardRepository _dashboardRepository;
    private readonly IDataWidgetRepository _dataWidgetRepository;
    private readonly IUserManager _userManager;
    private readonly IUserGroupRepository _userGroupRepository;
    private readonly IGatewaySelectionRepository _gatewaySelectionRepository;
    private readonly IDashboardWidgetRepository _dashboardWidgetRepository;

    #endregion

    #region "Constructors"

    /// <summary>
    /// Stores the injected repositories and the user manager as given; none is null-checked, and
    /// all are only read afterwards.
    /// </summary>
    public SelectionDeletionManager(
       ISelectionRepository selectionRepository,
       IObjectLogRepository objectLogRepository,
       IDashboardRepository dashboardRepository,
       IDataWidgetRepository dataWidgetRepository,
       IUserManager userManager,
       IUserGroupRepository userGroupRepository,
       IGatewaySelectionRepository gatewaySelectionRepository,
       IDashboardWidgetRepository dashboardWidgetRepository)
    {
        _selectionRepository = selectionRepository;
        _objectLogRepository = objectLogRepository;
        _dashboardRepository = dashboardRepository;
        _dataWidgetRepository = dataWidgetRepository;
        _userManager = userManager;
        _userGroupRepository = userGroupRepository;
        _gatewaySelectionRepository = gatewaySelectionRepository;
        _dashboardWidgetRepository = dashboardWidgetRepository;
    }

    #endregion

    #region "Methods"

    /// <summary>
    /// Returns an empty list when the selection was deleted, or one SelectionDeleteError per
    /// blocking category. databaseId feeds the gateway check and dashboard lookups, and
    /// userPrincipalities is used only for the log entry.
    /// </summary>
    public async Task<ICollection<SelectionDeleteError>> DeleteSelectionAsync(int selectionId, UserPrincipalities userPrincipalities, int databaseId)
    {
        var finalResult = new List<SelectionDeleteError>();
        var result = new List<DeleteCheckError>();

        // Both checks run one after the other, and their errors are merged into one list before
        // any decision is made.
        result.AddRange(await _selectionRepository.CheckDeletionAsync(selectionId).ConfigureAwait(false));
        result.AddRange(await _gatewaySelectionRepository.CheckDeletionAsync(databaseId, selectionId).ConfigureAwait(false));

        var errors = result.AsReadOnly();
        var count = errors.Count();

        // Because && binds tighter than ||, deletion goes ahead with no errors, or with exactly
        // one error whose type is "Web User" (index 9 of _selectionDeleteChoices). A Web User
        // error plus any other error gives a count of 2 and takes the error branch.
        if (count == 0 || count is 1 && errors.ElementAt(0).sType == _selectionDeleteChoices[9].ObjectName)
        {
            // If DeleteAsync throws, AddAsync is never reached, so a Deleted log entry follows
            // only a completed delete.
            await _selectionRepository.DeleteAsync(selectionId).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.Selection, selectionId, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
            return finalResult;
        }
        else
        {
            // All errors reach the response here, including a Web User one. Categories whose
            // details need principality names are completed in the next step.
            finalResult = await BuildErrorResponseAsync(errors, selectionId, databaseId).ConfigureAwait(false);
            if (finalResult.Any(x => x.Category == DeleteSelectionOption.WebUserDataset || x.Category == DeleteSelectionOption.WebUserGroupDataset))
            {
                await PopulateMissingErrorDetailsAsync(selectionId, finalResult).ConfigureAwait(false);
            }

        }
        return finalResult;
    }

    private async Task PopulateMissingErrorDetailsAsync(int selectionid, List<SelectionDeleteError> finalResult)
    {
        var users = new StringBuilder();
        var userGroups = new StringBuilder();

        // Each associated principality carries an integer type code and a Reference string that is
        // parsed as a Guid below.
        var result = await _selectionRepository.GetAssociatedPrincipalitiesAsync(selectionid).ConfigureAwait(false);

        foreach (var item in result)
        {
            // Principality types other than user group and user are ignored.
            switch (item.PrincipalityType)
            {
                case (int)Principality.UserGroup:
                    // A reference that doesn't parse as a Guid, or that resolves to no group, adds
                    // nothing.
                    if (Guid.TryParse(item.Reference, out var userGroupGuid))
                    {
                        var userGroup = await _userGroupRepository.GetAsync(userGroupGuid).ConfigureAwait(false);
                        if (userGroup is not null)
                        {
                            // Each name is followed by ", " so the trailing separator can be cut
                            // once at the end.
                            userGroups.AppendFormat(CultureInfo.InvariantCulture, "{0}, ", userGroup.Name);
                        }
                    }
                    break;
                case (int)Principality.User:
                    if (Guid.TryParse(item.Reference, out var userGuid))
                    {
                        var user = await _userManager.GetUserAsync(userGuid).ConfigureAwait(false);
                        if (user is not null)
                        {
                            users.AppendFormat(CultureInfo.InvariantCulture, "{0}, ", user.Username);
                        }
                    }
                    break;
            }
        }

        // A length above 2 means at least one name was added; for example, "A, B, " becomes "A,
        // B". The text goes on the first entry with the matching category.
        if (users.Length > 2)
        {
            users.Remove(users.Length - 2, 2);
            finalResult.First(x => x.Category == DeleteSelectionOption.WebUserDataset).Details = users.ToString();
        }

        if (userGroups.Length > 2)
        {
            userGroups.Remove(userGroups.Length - 2, 2);
            finalResult.First(x => x.Category == DeleteSelectionOption.WebUserGroupDataset).Details = userGroups.ToString();
        }
    }

    /// <summary>
    /// Builds one SelectionDeleteError per known error type, with Details holding the affected
    /// object names joined by ", ".
    /// </summary>
    private async Task<List<SelectionDeleteError>> BuildErrorResponseAsync(IEnumerable<DeleteCheckError> result, int selectionId, int databaseId)
    {
        List<SelectionDeleteError> errorDetails = [];
        var detailsBuilder = new StringBuilder();

        // GroupBy keeps the order in which keys first appear. After sorting, groups therefore come
        // out by each type's lowest lPriority, and errors within a group stay in priority order.
        foreach (var errorsByCategory in result.OrderBy(x => x.lPriority).GroupBy(x => x.sType))
        {
            var errorDetail = new SelectionDeleteError();
            // Error types with no matching ObjectName in the table are dropped from the response.
            var deleteOption = _selectionDeleteChoices.FirstOrDefault(x => x.ObjectName == errorsByCategory.Key);
            if (deleteOption is not null)
            {
                errorDetail.Category = deleteOption.TypeID;

                // The builder is shared across groups, so it is cleared before each one.
                detailsBuilder.Clear();
                foreach (var error in errorsByCategory)
                {
                    await AppendErrorDetailsAsync(detailsBuilder, errorDetail, error, selectionId, databaseId).ConfigureAwait(false);
                }

                // Remove the leading comma and space
                if (detailsBuilder.Length > 2)
                {
                    detailsBuilder.Remove(0, 2);
                }

                errorDetail.Details = detailsBuilder.ToString();
                errorDetails.Add(errorDetail);
            }
        }

        return errorDetails;
    }

    /// <summary>
    /// errorDetails.Category must already be set, since it chooses how the error is rendered. Each
    /// branch appends with a leading ", ", which BuildErrorResponseAsync strips afterwards.
    /// </summary>
    private async Task AppendErrorDetailsAsync(StringBuilder detailsBuilder, SelectionDeleteError errorDetails, DeleteCheckError error, int selectionId, int databaseId)
    {
        switch (errorDetails.Category)
        {
            case DeleteSelectionOption.CaribouSurveyForm:
            case DeleteSelectionOption.ContactGroup:
            case DeleteSelectionOption.Contact:
            case DeleteSelectionOption.CustomForm:
            case DeleteSelectionOption.DataType:
            case DeleteSelectionOption.EmailAlert:
            case DeleteSelectionOption.ObligationCondition:
            case DeleteSelectionOption.ScheduledTask:
            case DeleteSelectionOption.WebRoleDataset:
                // Plain categories append the error's object name as is, with no duplicate check.
                detailsBuilder.AppendFormat(CultureInfo.InvariantCulture, ", {0}", error.sObjectName);
                break;
            // Left empty here; PopulateMissingErrorDetailsAsync sets these details from
            // principality names.
            case DeleteSelectionOption.WebUserDataset:
            case DeleteSelectionOption.WebUserGroupDataset:
                break;
            case DeleteSelectionOption.DashboardGraph:
            case DeleteSelectionOption.Dashboard:
                // With no name on the error, lObjectID is treated as a data widget id, and the
                // owning dashboard is shown as "Name (OwnerName)". An unknown widget adds nothing.
                if (string.IsNullOrEmpty(error.sObjectName))
                {
                    var dashboard = await _dashboardRepository.GetForDataWidgetAsync(databaseId, error.lObjectID).ConfigureAwait(false);
                    if (dashboard is null)
                    {
                        break;
                    }
                    var detail = string.Format(CultureInfo.InvariantCulture, ", {0} ({1})",
                        dashboard.Name,
                        dashboard.OwnerName);
                    // Several errors can point to the same dashboard, so text already present in
                    // the builder is not added again.
                    if (detailsBuilder.ToString().Contains(detail))
                    {
                        break;
                    }
                    detailsBuilder.Append(detail);
                    break;
                }
                else
                {
                    var detail = string.Format(CultureInfo.InvariantCulture, ", {0}", error.sObjectName);
                    if (detailsBuilder.ToString().Contains(detail))
                    {
                        break;
                    }
                    detailsBuilder.Append(detail);
                    break;
                }
            // Here lObjectID is a dashboard widget id. The widget supplies DashboardId, which in
            // turn supplies the dashboard's name and owner.
            case DeleteSelectionOption.DashboardTable:
                if (string.IsNullOrEmpty(error.sObjectName))
                {
                    var widget = await _dashboardWidgetRepository.GetAsync(error.lObjectID).ConfigureAwait(false);
                    if (widget is null)
                    {
                        break;
                    }

                    // No user is passed (null), so the dashboard is looked up by its id
                    // alone.
                    var dashboard = await _dashboardRepository.GetAsync(userPrincipalities: null, widget.DashboardId).ConfigureAwait(false);
                    if (dashboard is null)
                    {
                        break;
                    }
                    var detail = string.Format(CultureInfo.InvariantCulture, ", {0} ({1})",
                        dashboard.Name,
                        dashboard.OwnerName);
                    if (detailsBuilder.ToString().Contains(detail))
                    {
                        break;
                    }
                    detailsBuilder.Append(detail);
                    break;
                }
                else
                {
                    var detail = string.Format(CultureInfo.InvariantCulture, ", {0}", error.sObjectName);
                    if (detailsBuilder.ToString().Contains(detail))
                    {
                        break;
                    }
                    detailsBuilder.Append(detail);
                    break;
                }
            // Every TypeID in _selectionDeleteChoices has a case above, so this is reached only if
            // the table gains a category without one.
            default:
                throw new NotImplementedException(errorDetails.Category.ToString());
        }
    }
    #endregion

    #region "Fields"

    /// <summary>
    /// Maps each check error's sType string to a DeleteSelectionOption by exact ObjectName.
    /// Position 9, "Web User", is also read by index in DeleteSelectionAsync, so reordering the
    /// list changes which single error still allows deletion.
    /// </summary>
    private static readonly List<DeleteFailedReasons> _selectionDeleteChoices = [
            new DeleteFailedReasons { ObjectName = "Contact Group", TypeID = DeleteSelectionOption.ContactGroup },
            new DeleteFailedReasons { ObjectName = "Contact", TypeID = DeleteSelectionOption.Contact },
            new DeleteFailedReasons { ObjectName = "Custom Form", TypeID = DeleteSelectionOption.CustomForm },
            new DeleteFailedReasons { ObjectName = "Dashboard - Graph", TypeID = DeleteSelectionOption.DashboardGraph },
            new DeleteFailedReasons { ObjectName = "Data Type", TypeID = DeleteSelectionOption.DataType },
            new DeleteFailedReasons { ObjectName = "Email Alert", TypeID = DeleteSelectionOption.EmailAlert },
            new DeleteFailedReasons { ObjectName = "Obligation Condition", TypeID = DeleteSelectionOption.ObligationCondition },
            new DeleteFailedReasons { ObjectName = "Scheduled Task", TypeID = DeleteSelectionOption.ScheduledTask },
            new DeleteFailedReasons { ObjectName = "Web Role", TypeID = DeleteSelectionOption.WebRoleDataset },
            new DeleteFailedReasons { ObjectName = "Web User", TypeID = DeleteSelectionOption.WebUserDataset },
            new DeleteFailedReasons { ObjectName = "Web User Group", TypeID = DeleteSelectionOption.WebUserGroupDataset },
            new DeleteFailedReasons { ObjectName = "Caribou Survey Form", TypeID = DeleteSelectionOption.CaribouSurveyForm },
            new DeleteFailedReasons { ObjectName = "Dashboard - Table", TypeID = DeleteSelectionOption.DashboardTable },
            new DeleteFailedReasons { ObjectName = "Dashboard", TypeID = DeleteSelectionOption.Dashboard },
        ];

    #endregion
}
