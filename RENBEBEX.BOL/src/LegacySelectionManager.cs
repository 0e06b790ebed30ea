/*
 * Deletes a stored selection when nothing blocks it, and otherwise reports which dependent objects
 * do. DeleteSelection asks usp_Selection_CheckDelete for blocking rows. With none, or only a
 * single web user dataset row, it deletes the selection. Any other result goes to
 * BuildErrorResponse, which groups the rows into one SelectionDeleteError per known category and
 * fills each Details through AppendErrorDetails. Web user and web user group entries are left
 * without details there and are filled afterwards by PopulateMissingErrorDetails from the gateway.
 */
using RENBEBEX.BOL.ClientData.Selections;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Services;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using System.Text;

namespace RENBEBEX.BOL
{
    public sealed class LegacySelectionManager : ILegacySelectionManager
    {
        /// <summary>
        /// Returns a Selection holding only the ID and stored name, and only when the selection
        /// exists and is permanent. A missing or non-permanent selection gives null.
        /// </summary>
        public static Selection GetStoredSelectionDetails(Settings settings, int plSelectionID)
        {
            using (var context = new LegacySelectionRepository(settings))
            {
                var result = context.GetSelection(plSelectionID);
                if (result != null && result.bPermanentSelection)
                {
                    return new Selection()
                        {
                            ID = result.lSelectionID,
                            sName = result.sSelectionStoreName
                        };
                }
            }
            return null;
        }

        /// <summary>
        /// Returns a list of records for a winform or web error message or an empty list if deletion was successful
        /// </summary>
        /// <param name="dbid">The database id</param>
        /// <param name="selectionid">The selection id</param>
        /// <param name="desktopUserId">The user performing the deletion</param>
        /// <returns>A List of reasons if deletion fial, else an empty list</returns>
        public ICollection<SelectionDeleteError> DeleteSelection(int dbid, int selectionid, int desktopUserId)
        {
            var result = new List<SelectionDeleteError>();

            using (var mp5DB = DalManager.MP5DAL(dbid))
            {
                var errorRecords = mp5DB.usp_Selection_CheckDelete(selectionid).ToList();

                // The count decides the path. Zero rows, or one row whose sType equals
                // selectionDeleteChoices[9].ObjectName, lets the deletion go ahead. Index 9 is
                // "Web User Dataset", so reordering that list changes this test.
                int errorRecordsCount = errorRecords.Count;

                //we need to ignore "Web User Dataset" mesages becaued we don't have access to the GatewayDB like we do Winforms, and instead we can do a re-look up using the webusergroup id to get that name of the group
                if (errorRecordsCount == 0 || (errorRecordsCount == 1 && errorRecords[0].sType == selectionDeleteChoices[9].ObjectName))
                {
                    // The single allowed row is the web user dataset link itself. That
                    // tblWeb_UserSelection row is found by the row's lObjectID, removed and saved
                    // before the selection is deleted.
                    if (errorRecordsCount == 1)
                    {
                        var toRemove = mp5DB.tblWeb_UserSelection.Find(errorRecords[0].lObjectID);
                        mp5DB.tblWeb_UserSelection.Remove(toRemove);
                        mp5DB.SaveChanges();
                    }
                    // The selection is deleted, removed from favourites under the "SELCT" key, and
                    // logged with the deleting user's id. The empty list signals success to the
                    // caller.
                    mp5DB.sp_DeleteSelection(selectionid);
                    mp5DB.RemoveFromFavourites("SELCT", selectionid);
                    mp5DB.AddObjectLog(7, selectionid, 3, desktopUserId);
                    return result;
                }

                // Build an error message for winform or web clients
                result = BuildErrorResponse(errorRecords, selectionid, dbid);

                // Web user categories leave BuildErrorResponse with empty Details. Their names are
                // looked up only when one of them is present, using the still-open mp5DB context.
                if (result.Any(x => x.Category == eDeleteSelectionOption.WebUserDataset || x.Category == eDeleteSelectionOption.WebUserGroupDataset))
                {
                    PopulateMissingErrorDetails(selectionid, result, mp5DB);
                }
            }

            // Nothing is deleted on this path; the list holds one entry per recognised blocking
            // category.
            return result;
        }

        #region Private Methods

        /// <summary>
        /// Maps the sType text from usp_Selection_CheckDelete to a category by exact string
        /// equality. Rows with an unlisted sType get no entry. DeleteSelection reads entry 9 by
        /// position.
        /// </summary>
        private static readonly List<DeleteFailedReasons> selectionDeleteChoices = new List<DeleteFailedReasons>()
            {
                new DeleteFailedReasons() { ObjectName = "Contact Group", TypeID = eDeleteSelectionOption.ContactGroup },
                new DeleteFailedReasons() { ObjectName = "Contact", TypeID = eDeleteSelectionOption.Contact },
                new DeleteFailedReasons() { ObjectName = "Custom Form", TypeID = eDeleteSelectionOption.CustomForm },
                new DeleteFailedReasons() { ObjectName = "Dashboard", TypeID = eDeleteSelectionOption.Dashboard },
                new DeleteFailedReasons() { ObjectName = "Data Type", TypeID = eDeleteSelectionOption.DataType },
                new DeleteFailedReasons() { ObjectName = "Email Alert", TypeID = eDeleteSelectionOption.EmailAlert },
                new DeleteFailedReasons() { ObjectName = "Obligation Condition", TypeID = eDeleteSelectionOption.ObligationCondition },
                new DeleteFailedReasons() { ObjectName = "Scheduled Task", TypeID = eDeleteSelectionOption.ScheduledTask },
                new DeleteFailedReasons() { ObjectName = "Web Role Dataset", TypeID = eDeleteSelectionOption.WebRoleDataset },
                new DeleteFailedReasons() { ObjectName = "Web User Dataset", TypeID = eDeleteSelectionOption.WebUserDataset },
                new DeleteFailedReasons() { ObjectName = "Web User Group Dataset", TypeID = eDeleteSelectionOption.WebUserGroupDataset },
                new DeleteFailedReasons() { ObjectName = "Caribou Survey Form", TypeID = eDeleteSelectionOption.CaribouSurveyForm }
            };
      
        /// <summary>
        /// Each principality linked to the selection carries a Reference that must parse as a Guid.
        /// The gateway repository resolves it to a group name or user name. Unparsable references,
        /// unknown ids and other PrincipalityType values add nothing.
        /// </summary>
        private static void PopulateMissingErrorDetails(int selectionid, List<SelectionDeleteError> finalResult, DataDBContext mp5DB)
        {
            using (GatewayUserRepository gwUserRepo = new GatewayUserRepository())
            {
                StringBuilder webuserErrorsBuilder = new StringBuilder();
                StringBuilder webUserGroupsBuilder = new StringBuilder();

                var associatedPrincipalities = mp5DB.GetUsersRolesAndGroupsForSelection(selectionid);
                foreach (var webUserOrRole in associatedPrincipalities)
                {
                    switch (webUserOrRole.PrincipalityType)
                    {
                        case ((int)WebUserOrAppRoleAssociatedResultTypes.UserGroup):
                            Guid roleID;
                            if (Guid.TryParse(webUserOrRole.Reference, out roleID))
                            {
                                var role = gwUserRepo.GetUserGroup(roleID);
                                if (role != null)
                                {
                                    // Each name is followed by ", ", so groups A and B give "A, B,
                                    // ".
                                    webUserGroupsBuilder.AppendFormat(CultureInfo.InvariantCulture, "{0}, ", role.Name);
                                }
                            }
                            break;
                        case ((int)WebUserOrAppRoleAssociatedResultTypes.User):
                            Guid userid;
                            if (Guid.TryParse(webUserOrRole.Reference, out userid))
                            {
                                var user = gwUserRepo.GetUser(userid);
                                if (user != null)
                                {
                                    webuserErrorsBuilder.AppendFormat(CultureInfo.InvariantCulture, "{0}, ", user.UserName);
                                }
                            }
                            break;
                    }
                }

                // A length above 2 means at least one name was appended. The trailing ", " is cut,
                // so "Ann, Bob, " becomes "Ann, Bob". First requires a WebUserDataset entry in
                // finalResult and throws InvalidOperationException otherwise.
                if (webuserErrorsBuilder.Length > 2)
                {
                    webuserErrorsBuilder.Remove(webuserErrorsBuilder.Length - 2, 2);
                    var webUserdatasetErrors = finalResult.First(x => x.Category == eDeleteSelectionOption.WebUserDataset);
                    webUserdatasetErrors.Details = webuserErrorsBuilder.ToString();
                }

                // Same trimming for group names, written to the WebUserGroupDataset entry, which
                // First likewise requires.
                if (webUserGroupsBuilder.Length > 2)
                {
                    webUserGroupsBuilder.Remove(webUserGroupsBuilder.Length - 2, 2);
                    var webUserGroupDatasetErrors = finalResult.First(x => x.Category == eDeleteSelectionOption.WebUserGroupDataset);
                    webUserGroupDatasetErrors.Details = webUserGroupsBuilder.ToString();
                }
            }
        }

        /// <summary>
        /// Rows are ordered by lPriority before grouping by sType. Categories therefore come out in
        /// order of their smallest lPriority, and rows inside a group stay in priority order.
        /// </summary>
        private static List<SelectionDeleteError> BuildErrorResponse(List<usp_Selection_CheckDelete_Result> result, int selectionId, int databaseId)
        {
            var finalResult = new List<SelectionDeleteError>();
            StringBuilder detailsBuilder = new StringBuilder();
            foreach (var errorsByCategory in result.OrderBy(x => x.lPriority).GroupBy(x => x.sType))
            {
                var errorDetails = new SelectionDeleteError();

                var deleteSelectionReason = selectionDeleteChoices.FirstOrDefault(x => x.ObjectName == errorsByCategory.Key);
                if (deleteSelectionReason != null)
                {
                    errorDetails.Category = deleteSelectionReason.TypeID;

                    // One builder is reused for every category, so it is cleared before each
                    // group's names are appended.
                    detailsBuilder.Clear();
                    foreach (var error in errorsByCategory)
                    {
                        AppendErrorDetails(detailsBuilder, errorDetails, error, selectionId, databaseId);
                    }

                    // Every appended name starts with ", ", so the first two characters are
                    // dropped. Rows A and B build ", A, B", which becomes "A, B". Web user
                    // categories append nothing and keep an empty Details.
                    if (detailsBuilder.Length > 2)
                    {
                        detailsBuilder.Remove(0, 2);
                    }

                    errorDetails.Details = detailsBuilder.ToString();
                    finalResult.Add(errorDetails);
                }
            }

            return finalResult;
        }

        /// <summary>
        /// Appends ", name" for one check row according to its category, which BuildErrorResponse
        /// has already set from selectionDeleteChoices.
        /// </summary>
        private static void AppendErrorDetails(StringBuilder detailsBuilder, SelectionDeleteError errorDetails, usp_Selection_CheckDelete_Result error, int selectionId, int databaseId)
        {
            switch (errorDetails.Category)
            {
                case eDeleteSelectionOption.Dashboard:
                    // A dashboard row without an object name is resolved indirectly. A factory
                    // from ServiceLocator is called with databaseId, and the widgets using the
                    // selection are read. Each widget's lWidgetID is then looked up in the gateway
                    // dashboard repository, and widgets with no dashboard found are skipped.
                    if (string.IsNullOrEmpty(error.sObjectName))
                    {
                        var dashCreator = ServiceLocator.Current.Create<Func<int, IDataWidgetRepository>>();
                        IDataWidgetRepository dashboardWidgetRepo = dashCreator(databaseId);
                        using (var dashboardRepo = new GatewayDashboardRepository())
                        {
                            var allDashboardWidgets = dashboardWidgetRepo.GetForSelection(selectionId);
                            foreach (var dashboardWidget in allDashboardWidgets)
                            {
                                var dash = dashboardRepo.GetDashboard(databaseId, dashboardWidget.lWidgetID);
                                if (dash != null)
                                {
                                    detailsBuilder.AppendFormat(CultureInfo.InvariantCulture, ", {0}", dash.sName);
                                }
                            }
                        }
                    }
                    else
                    {
                        detailsBuilder.AppendFormat(CultureInfo.InvariantCulture, ", {0}", error.sObjectName);
                    }
                    break;
                case eDeleteSelectionOption.CaribouSurveyForm:
                case eDeleteSelectionOption.Contact:
                case eDeleteSelectionOption.CustomForm:
                case eDeleteSelectionOption.EmailAlert:
                case eDeleteSelectionOption.DataType:
                case eDeleteSelectionOption.ObligationCondition:
                case eDeleteSelectionOption.ScheduledTask:
                case eDeleteSelectionOption.WebRoleDataset:
                case eDeleteSelectionOption.ContactGroup:
                    detailsBuilder.AppendFormat(CultureInfo.InvariantCulture, ", {0}", error.sObjectName);
                    break;
                // No text is added here; PopulateMissingErrorDetails supplies these names once
                // DeleteSelection sees the categories.
                case eDeleteSelectionOption.WebUserDataset:
                case eDeleteSelectionOption.WebUserGroupDataset:
                    // this will be updated after winform/web client code which can interrogate gwdb for user name/role name
                    break;
                // Every TypeID in selectionDeleteChoices has a case above, so this is reached only
                // for a Category set from elsewhere.
                default:
                    throw new NotImplementedException(errorDetails.Category.ToString());
            }
        }
        #endregion
    }
}
