/*
 * Exposes a set of database stored procedures on the Entity Framework 6 context as typed C#
 * methods. Each method wraps every argument in an ObjectParameter, then calls ExecuteFunction on
 * the ObjectContext behind this DbContext, reached through IObjectContextAdapter. A null argument
 * still produces a parameter, built from the argument's type instead of a value. Every method
 * except sp_Update_SummaryThresholdViolations returns an ObjectResult of a matching _Result row
 * type. The methods share no state beyond the context and need no particular call order.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Common;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Metadata.Edm;

namespace RENBEBEX.DAL
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;



    public partial class MPEntities : DbContext
    {


        /// <summary>
        /// Runs sp_ListSamplePointFastForSearch with one text argument and returns its rows as
        /// sp_ListSamplePointFastForSearch_Result objects. psText is not trimmed, escaped or
        /// length-checked here, so the caller's string reaches the procedure unchanged.
        /// </summary>
        public virtual ObjectResult<sp_ListSamplePointFastForSearch_Result> sp_ListSamplePointFastForSearch(string psText)
        {
            // A null psText is still sent as a psText argument, declared from typeof(string)
            // because a bare null carries no type for Entity Framework to use.
            var psTextParameter = psText != null ?
                new ObjectParameter("psText", psText) :
                new ObjectParameter("psText", typeof(string));

            // ExecuteFunction looks up the function import by this string. That name and the
            // "psText" parameter name must match the model, not the C# identifiers, or the call
            // fails at run time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListSamplePointFastForSearch_Result>("sp_ListSamplePointFastForSearch", psTextParameter);
        }


        /// <summary>
        /// Returns the rows of sp_ListSelectionStored for one user ID. A null ID is sent as an
        /// argument with no value; it is not left out.
        /// </summary>
        public virtual ObjectResult<sp_ListSelectionStored_Result> sp_ListSelectionStored(Nullable<int> plUserID)
        {
            // With plUserID = 5 the boxed nullable becomes a plain int 5 in the parameter. With
            // null, the parameter is declared as int with no value, so both branches present the
            // same type.
            var plUserIDParameter = plUserID.HasValue ?
                new ObjectParameter("plUserID", plUserID) :
                new ObjectParameter("plUserID", typeof(int));

            // The returned ObjectResult, like each one here, can be enumerated only once. Callers
            // that need the rows twice should copy them first, for example with ToList.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListSelectionStored_Result>("sp_ListSelectionStored", plUserIDParameter);
        }


        /// <summary>
        /// Returns the rows of sp_ListThresholdHistory for one threshold ID, mapped onto
        /// sp_ListThresholdHistory_Result.
        /// </summary>
        public virtual ObjectResult<sp_ListThresholdHistory_Result> sp_ListThresholdHistory(Nullable<int> plThresholdID)
        {
            // Null becomes an int-typed parameter with no value, as with the user ID above.
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListThresholdHistory_Result>("sp_ListThresholdHistory", plThresholdIDParameter);
        }


        /// <summary>
        /// Passes three strings to sp_ListVariableBySelectedSuitesExceptNotSelected exactly as
        /// given. Nothing here splits rowIDSelected or rowIDNOTSelected or checks splitOn, so any
        /// parsing of the ID lists is left to the procedure.
        /// </summary>
        public virtual ObjectResult<sp_ListVariableBySelectedSuitesExceptNotSelected_Result> sp_ListVariableBySelectedSuitesExceptNotSelected(string rowIDSelected, string rowIDNOTSelected, string splitOn)
        {
            // These parameter names start with capitals ("RowIDSelected", "RowIDNOTSelected",
            // "SplitOn") while the C# arguments do not. Binding uses the strings, so they must
            // keep this exact spelling to match the function import.
            var rowIDSelectedParameter = rowIDSelected != null ?
                new ObjectParameter("RowIDSelected", rowIDSelected) :
                new ObjectParameter("RowIDSelected", typeof(string));

            var rowIDNOTSelectedParameter = rowIDNOTSelected != null ?
                new ObjectParameter("RowIDNOTSelected", rowIDNOTSelected) :
                new ObjectParameter("RowIDNOTSelected", typeof(string));

            // A null splitOn is sent as a string-typed argument with no value, not as an empty
            // string.
            var splitOnParameter = splitOn != null ?
                new ObjectParameter("SplitOn", splitOn) :
                new ObjectParameter("SplitOn", typeof(string));

            // The three parameters follow the order in which the method declares its arguments.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListVariableBySelectedSuitesExceptNotSelected_Result>("sp_ListVariableBySelectedSuitesExceptNotSelected", rowIDSelectedParameter, rowIDNOTSelectedParameter, splitOnParameter);
        }


        /// <summary>
        /// Mirrors sp_ListSamplePointFastForSearch with the same unchecked psText, but calls
        /// sp_ListVariableForSearch and maps its rows onto sp_ListVariableForSearch_Result.
        /// </summary>
        public virtual ObjectResult<sp_ListVariableForSearch_Result> sp_ListVariableForSearch(string psText)
        {
            var psTextParameter = psText != null ?
                new ObjectParameter("psText", psText) :
                new ObjectParameter("psText", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListVariableForSearch_Result>("sp_ListVariableForSearch", psTextParameter);
        }


        /// <summary>
        /// Loads a threshold by ID through sp_LoadThreshold. The ObjectResult does not limit how
        /// many rows come back, so a caller expecting exactly one should handle zero or several.
        /// </summary>
        public virtual ObjectResult<sp_LoadThreshold_Result> sp_LoadThreshold(Nullable<int> plThresholdID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_LoadThreshold_Result>("sp_LoadThreshold", plThresholdIDParameter);
        }


        /// <summary>
        /// Takes a threshold history record's own ID, a different key from the plThresholdID that
        /// sp_ListThresholdHistory takes.
        /// </summary>
        public virtual ObjectResult<sp_LoadThresholdHistory_Result> sp_LoadThresholdHistory(Nullable<int> plThresholdHistoryID)
        {
            var plThresholdHistoryIDParameter = plThresholdHistoryID.HasValue ?
                new ObjectParameter("plThresholdHistoryID", plThresholdHistoryID) :
                new ObjectParameter("plThresholdHistoryID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_LoadThresholdHistory_Result>("sp_LoadThresholdHistory", plThresholdHistoryIDParameter);
        }


        /// <summary>
        /// Runs sp_TestVariableInSuite with a suite ID and a variable ID. Either may be null and is
        /// then sent as an int-typed argument without a value.
        /// </summary>
        public virtual ObjectResult<sp_TestVariableInSuite_Result> sp_TestVariableInSuite(Nullable<int> plSuiteID, Nullable<int> plVariableID)
        {
            var plSuiteIDParameter = plSuiteID.HasValue ?
                new ObjectParameter("plSuiteID", plSuiteID) :
                new ObjectParameter("plSuiteID", typeof(int));

            var plVariableIDParameter = plVariableID.HasValue ?
                new ObjectParameter("plVariableID", plVariableID) :
                new ObjectParameter("plVariableID", typeof(int));

            // Suite comes before variable in both the method signature and this argument list.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_TestVariableInSuite_Result>("sp_TestVariableInSuite", plSuiteIDParameter, plVariableIDParameter);
        }

        /// <summary>
        /// Returns int instead of rows because it calls the non-generic ExecuteFunction. That
        /// overload maps no result set and returns the affected-row count the database reports for
        /// the command.
        /// </summary>
        public virtual int sp_Update_SummaryThresholdViolations(Nullable<int> plSamplePointID, Nullable<int> plVariableID, Nullable<int> plSourceID, Nullable<System.DateTime> dtDateMin, Nullable<System.DateTime> dtDateMax)
        {
            var plSamplePointIDParameter = plSamplePointID.HasValue ?
                new ObjectParameter("plSamplePointID", plSamplePointID) :
                new ObjectParameter("plSamplePointID", typeof(int));

            var plVariableIDParameter = plVariableID.HasValue ?
                new ObjectParameter("plVariableID", plVariableID) :
                new ObjectParameter("plVariableID", typeof(int));

            var plSourceIDParameter = plSourceID.HasValue ?
                new ObjectParameter("plSourceID", plSourceID) :
                new ObjectParameter("plSourceID", typeof(int));

            // Both date bounds are typed as DateTime when null, so the procedure always receives
            // two arguments even when a caller leaves one end of the range open.
            var dtDateMinParameter = dtDateMin.HasValue ?
                new ObjectParameter("dtDateMin", dtDateMin) :
                new ObjectParameter("dtDateMin", typeof(System.DateTime));

            var dtDateMaxParameter = dtDateMax.HasValue ?
                new ObjectParameter("dtDateMax", dtDateMax) :
                new ObjectParameter("dtDateMax", typeof(System.DateTime));

            // The procedure runs immediately, without SaveChanges. Entities this context already
            // tracks are not refreshed by whatever the procedure changes.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_Update_SummaryThresholdViolations", plSamplePointIDParameter, plVariableIDParameter, plSourceIDParameter, dtDateMinParameter, dtDateMaxParameter);
        }


        /// <summary>
        /// Calls sproc_Permissions_GetSelectionsForUser with a user name, an access type and a web
        /// user ID, any of which may be null, and returns the rows as
        /// sproc_Permissions_GetSelectionsForUser_Result.
        /// </summary>
        public virtual ObjectResult<sproc_Permissions_GetSelectionsForUser_Result> sproc_Permissions_GetSelectionsForUser(string sUserName, Nullable<byte> iAccessType, Nullable<System.Guid> webUserID)
        {
            var sUserNameParameter = sUserName != null ?
                new ObjectParameter("sUserName", sUserName) :
                new ObjectParameter("sUserName", typeof(string));

            // iAccessType is a byte, so its null parameter is declared with typeof(byte) to match
            // the function import's argument type.
            var iAccessTypeParameter = iAccessType.HasValue ?
                new ObjectParameter("iAccessType", iAccessType) :
                new ObjectParameter("iAccessType", typeof(byte));

            // The parameter string "WebUserID" is capitalized although the C# argument is
            // webUserID; the string is what must match the model.
            var webUserIDParameter = webUserID.HasValue ?
                new ObjectParameter("WebUserID", webUserID) :
                new ObjectParameter("WebUserID", typeof(System.Guid));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_Permissions_GetSelectionsForUser_Result>("sproc_Permissions_GetSelectionsForUser", sUserNameParameter, iAccessTypeParameter, webUserIDParameter);
        }


        /// <summary>
        /// Takes the same three arguments as the method above plus a leading rolesName string. That
        /// string is sent as one value; nothing here splits it into separate roles.
        /// </summary>
        public virtual ObjectResult<sproc_Permissions_GetSelectionsForUserAndRoles_Result> sproc_Permissions_GetSelectionsForUserAndRoles(string rolesName, string sUserName, Nullable<byte> iAccessType, Nullable<System.Guid> webUserID)
        {
            var rolesNameParameter = rolesName != null ?
                new ObjectParameter("RolesName", rolesName) :
                new ObjectParameter("RolesName", typeof(string));

            var sUserNameParameter = sUserName != null ?
                new ObjectParameter("sUserName", sUserName) :
                new ObjectParameter("sUserName", typeof(string));

            var iAccessTypeParameter = iAccessType.HasValue ?
                new ObjectParameter("iAccessType", iAccessType) :
                new ObjectParameter("iAccessType", typeof(byte));

            var webUserIDParameter = webUserID.HasValue ?
                new ObjectParameter("WebUserID", webUserID) :
                new ObjectParameter("WebUserID", typeof(System.Guid));

            // The order is RolesName, sUserName, iAccessType, WebUserID, matching the method's
            // arguments.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_Permissions_GetSelectionsForUserAndRoles_Result>("sproc_Permissions_GetSelectionsForUserAndRoles", rolesNameParameter, sUserNameParameter, iAccessTypeParameter, webUserIDParameter);
        }


        /// <summary>
        /// Calls sproc_WEB_DeleteThreshold with a threshold ID, the updating user's ID and a status
        /// byte, and returns whatever rows the procedure produces as
        /// sproc_WEB_DeleteThreshold_Result.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_DeleteThreshold_Result> sproc_WEB_DeleteThreshold(Nullable<int> plThresholdID, Nullable<int> plUpdateUserID, Nullable<byte> plStatusID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));

            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));

            // plStatusID is a byte, unlike the two int IDs, so its null parameter uses
            // typeof(byte).
            var plStatusIDParameter = plStatusID.HasValue ?
                new ObjectParameter("plStatusID", plStatusID) :
                new ObjectParameter("plStatusID", typeof(byte));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_DeleteThreshold_Result>("sproc_WEB_DeleteThreshold", plThresholdIDParameter, plUpdateUserIDParameter, plStatusIDParameter);
        }


        /// <summary>
        /// Sends a threshold ID, a string of selected object IDs, an object-type number, a delete
        /// flag and a user ID to sproc_WEB_Threshold_CheckAndDelete. The ID string passes through
        /// unchanged, so its format is whatever the procedure expects.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_Threshold_CheckAndDelete_Result> sproc_WEB_Threshold_CheckAndDelete(Nullable<int> plThresholdID, string ddlArraySelectedObjectIDs, Nullable<int> pTypeOfObject, Nullable<bool> bDoYouWantToDelete, Nullable<int> pMP5UserID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));

            var ddlArraySelectedObjectIDsParameter = ddlArraySelectedObjectIDs != null ?
                new ObjectParameter("ddlArraySelectedObjectIDs", ddlArraySelectedObjectIDs) :
                new ObjectParameter("ddlArraySelectedObjectIDs", typeof(string));

            var pTypeOfObjectParameter = pTypeOfObject.HasValue ?
                new ObjectParameter("pTypeOfObject", pTypeOfObject) :
                new ObjectParameter("pTypeOfObject", typeof(int));

            // The flag has three states here: true, false or null. Null is sent as a bool-typed
            // argument with no value, not as false.
            var bDoYouWantToDeleteParameter = bDoYouWantToDelete.HasValue ?
                new ObjectParameter("bDoYouWantToDelete", bDoYouWantToDelete) :
                new ObjectParameter("bDoYouWantToDelete", typeof(bool));

            var pMP5UserIDParameter = pMP5UserID.HasValue ?
                new ObjectParameter("pMP5UserID", pMP5UserID) :
                new ObjectParameter("pMP5UserID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Threshold_CheckAndDelete_Result>("sproc_WEB_Threshold_CheckAndDelete", plThresholdIDParameter, ddlArraySelectedObjectIDsParameter, pTypeOfObjectParameter, bDoYouWantToDeleteParameter, pMP5UserIDParameter);
        }


        /// <summary>
        /// Sends nineteen arguments to sproc_WEB_ThresholdObject_SaveOneGo in one call. They are
        /// three name and comment strings, five bAll flags, the updating user ID, eight plist
        /// strings, restoreName and pIDParam. Each is wrapped with the same null handling as
        /// elsewhere.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_ThresholdObject_SaveOneGo_Result> sproc_WEB_ThresholdObject_SaveOneGo(string slongName, string sshortName, string scomment, Nullable<bool> bAllSamplePoints, Nullable<bool> bAllVariables, Nullable<bool> bAllSources, Nullable<bool> bAllSampleTypes, Nullable<bool> bAllDataQualifiers, Nullable<int> lUpdateUserID, string plistsvariables, string plistsuites, string plistsamplepoints, string plistgroups, string plistsources, string plistsourcegroups, string plistsampletypes, string plistdataqualifier, Nullable<bool> restoreName, Nullable<int> pIDParam)
        {
            var slongNameParameter = slongName != null ?
                new ObjectParameter("slongName", slongName) :
                new ObjectParameter("slongName", typeof(string));

            var sshortNameParameter = sshortName != null ?
                new ObjectParameter("sshortName", sshortName) :
                new ObjectParameter("sshortName", typeof(string));

            var scommentParameter = scomment != null ?
                new ObjectParameter("scomment", scomment) :
                new ObjectParameter("scomment", typeof(string));

            // Each bAll flag is wrapped on its own, so a caller can set some to true, some to
            // false and leave others null.
            var bAllSamplePointsParameter = bAllSamplePoints.HasValue ?
                new ObjectParameter("bAllSamplePoints", bAllSamplePoints) :
                new ObjectParameter("bAllSamplePoints", typeof(bool));

            var bAllVariablesParameter = bAllVariables.HasValue ?
                new ObjectParameter("bAllVariables", bAllVariables) :
                new ObjectParameter("bAllVariables", typeof(bool));

            var bAllSourcesParameter = bAllSources.HasValue ?
                new ObjectParameter("bAllSources", bAllSources) :
                new ObjectParameter("bAllSources", typeof(bool));

            var bAllSampleTypesParameter = bAllSampleTypes.HasValue ?
                new ObjectParameter("bAllSampleTypes", bAllSampleTypes) :
                new ObjectParameter("bAllSampleTypes", typeof(bool));

            var bAllDataQualifiersParameter = bAllDataQualifiers.HasValue ?
                new ObjectParameter("bAllDataQualifiers", bAllDataQualifiers) :
                new ObjectParameter("bAllDataQualifiers", typeof(bool));

            var lUpdateUserIDParameter = lUpdateUserID.HasValue ?
                new ObjectParameter("lUpdateUserID", lUpdateUserID) :
                new ObjectParameter("lUpdateUserID", typeof(int));

            // The eight plist arguments are passed as plain strings; this method does not build,
            // split or check their contents.
            var plistsvariablesParameter = plistsvariables != null ?
                new ObjectParameter("plistsvariables", plistsvariables) :
                new ObjectParameter("plistsvariables", typeof(string));

            var plistsuitesParameter = plistsuites != null ?
                new ObjectParameter("plistsuites", plistsuites) :
                new ObjectParameter("plistsuites", typeof(string));

            var plistsamplepointsParameter = plistsamplepoints != null ?
                new ObjectParameter("plistsamplepoints", plistsamplepoints) :
                new ObjectParameter("plistsamplepoints", typeof(string));

            var plistgroupsParameter = plistgroups != null ?
                new ObjectParameter("plistgroups", plistgroups) :
                new ObjectParameter("plistgroups", typeof(string));

            var plistsourcesParameter = plistsources != null ?
                new ObjectParameter("plistsources", plistsources) :
                new ObjectParameter("plistsources", typeof(string));

            var plistsourcegroupsParameter = plistsourcegroups != null ?
                new ObjectParameter("plistsourcegroups", plistsourcegroups) :
                new ObjectParameter("plistsourcegroups", typeof(string));

            var plistsampletypesParameter = plistsampletypes != null ?
                new ObjectParameter("plistsampletypes", plistsampletypes) :
                new ObjectParameter("plistsampletypes", typeof(string));

            var plistdataqualifierParameter = plistdataqualifier != null ?
                new ObjectParameter("plistdataqualifier", plistdataqualifier) :
                new ObjectParameter("plistdataqualifier", typeof(string));

            // restoreName and pIDParam come last in both the signature and the parameter list
            // below.
            var restoreNameParameter = restoreName.HasValue ?
                new ObjectParameter("restoreName", restoreName) :
                new ObjectParameter("restoreName", typeof(bool));

            var pIDParamParameter = pIDParam.HasValue ?
                new ObjectParameter("pIDParam", pIDParam) :
                new ObjectParameter("pIDParam", typeof(int));

            // The parameter list mirrors the method's argument order. Adding or removing an
            // argument means changing the signature, its wrapping block and this list together,
            // and keeping the name string in step with the function import.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_ThresholdObject_SaveOneGo_Result>("sproc_WEB_ThresholdObject_SaveOneGo", slongNameParameter, sshortNameParameter, scommentParameter, bAllSamplePointsParameter, bAllVariablesParameter, bAllSourcesParameter, bAllSampleTypesParameter, bAllDataQualifiersParameter, lUpdateUserIDParameter, plistsvariablesParameter, plistsuitesParameter, plistsamplepointsParameter, plistgroupsParameter, plistsourcesParameter, plistsourcegroupsParameter, plistsampletypesParameter, plistdataqualifierParameter, restoreNameParameter, pIDParamParameter);
        }
    }
}
