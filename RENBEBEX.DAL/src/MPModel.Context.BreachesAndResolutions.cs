/*
 * Exposes a set of database stored procedures as typed methods on the Entity Framework context,
 * grouped as batch import status, data-table resolutions, sample selections, threshold breaches
 * and limits, threshold level types, action-centre breach lists, and role, user and user-group
 * selection assignments. Every wrapper follows the same path: each argument becomes a named
 * ObjectParameter that holds the value when one is present, or only a CLR type when the argument
 * is null, and the set is passed to ExecuteFunction on the ObjectContext behind this DbContext.
 * Wrappers for procedures that return rows use the generic overload and hand back an ObjectResult
 * of a matching result type, while the rest return the int that the non-generic overload reports.
 * The methods keep no state of their own beyond the context they run on.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public partial class MPEntities : DbContext
    {
        /// <summary>
        /// Sets a batch's import status. For plBatchID = 12 and plImportStatusID = null, the
        /// procedure receives 12 and an int-typed database null. The returned int is the
        /// affected-row count that the non-generic ExecuteFunction reports, not the procedure's
        /// RETURN value. The method is virtual, so a derived context can override it.
        /// </summary>
        public virtual int usp_Batch_CustomFormUpdateStatusID(Nullable<int> plBatchID, Nullable<int> plImportStatusID)
        {
            // With typeof(int), the ObjectParameter gets a type but no value. The procedure then
            // receives a typed database null, rather than the call having to infer a type from a
            // missing value.
            var plBatchIDParameter = plBatchID.HasValue ?
                new ObjectParameter("plBatchID", plBatchID) :
                new ObjectParameter("plBatchID", typeof(int));
    
            var plImportStatusIDParameter = plImportStatusID.HasValue ?
                new ObjectParameter("plImportStatusID", plImportStatusID) :
                new ObjectParameter("plImportStatusID", typeof(int));
    
            // DbContext does not expose ExecuteFunction itself, so the cast to
            // IObjectContextAdapter reaches the underlying ObjectContext. The string must name the
            // function import exactly, or the call fails at run time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_CustomFormUpdateStatusID", plBatchIDParameter, plImportStatusIDParameter);
        }
    
        /// <summary>
        /// Adds sample types to a selection from one item-list string, which is passed through
        /// without parsing or validation. A null pbClearFirst is sent as a database null, not as
        /// false, so the procedure's own null handling decides whether anything is cleared first.
        /// </summary>
        public virtual int usp_Selection_AddSampleTypes(Nullable<int> plSelectionID, string psItemList, Nullable<bool> pbClearFirst)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            // Only null turns into a database null here. An empty string is not null, so it is
            // sent as an actual value.
            var psItemListParameter = psItemList != null ?
                new ObjectParameter("psItemList", psItemList) :
                new ObjectParameter("psItemList", typeof(string));
    
            // typeof(bool) keeps the parameter's type known when no flag is given, so the null
            // still reaches the procedure as a bit-typed value.
            var pbClearFirstParameter = pbClearFirst.HasValue ?
                new ObjectParameter("pbClearFirst", pbClearFirst) :
                new ObjectParameter("pbClearFirst", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Selection_AddSampleTypes", plSelectionIDParameter, psItemListParameter, pbClearFirstParameter);
        }
    
        /// <summary>
        /// Loads a selection's skip/update rows. The ObjectResult reads rows from the store as they
        /// are enumerated and can be enumerated only once, so call ToList if the rows are needed
        /// more than once.
        /// </summary>
        public virtual ObjectResult<usp_Selection_LoadSkipUpdate_Result> usp_Selection_LoadSkipUpdate(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            // The generic overload maps each returned row onto usp_Selection_LoadSkipUpdate_Result
            // instead of returning a row count.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Selection_LoadSkipUpdate_Result>("usp_Selection_LoadSkipUpdate", plSelectionIDParameter);
        }
    
        /// <summary>
        /// Sends one candidate reading to the pending-data breach check and returns the rows the
        /// procedure produces. Each of the eight arguments becomes null on its own; for example,
        /// pdValue = 3.5 with psText = null sends 3.5 and a string-typed null side by side. Nothing
        /// here requires that a value or a text be given.
        /// </summary>
        public virtual ObjectResult<usp_ThresholdBreach_CheckPendingData_Result> usp_ThresholdBreach_CheckPendingData(Nullable<int> plSamplePointID, Nullable<int> plVariableID, Nullable<int> plSourceID, Nullable<int> plSampleTypeID, string psDataQualifier, Nullable<double> pdValue, string psText, Nullable<System.DateTime> pdtDate)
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
    
            var plSampleTypeIDParameter = plSampleTypeID.HasValue ?
                new ObjectParameter("plSampleTypeID", plSampleTypeID) :
                new ObjectParameter("plSampleTypeID", typeof(int));
    
            // As with the other strings, only null becomes a database null; an empty qualifier
            // goes through as an empty value.
            var psDataQualifierParameter = psDataQualifier != null ?
                new ObjectParameter("psDataQualifier", psDataQualifier) :
                new ObjectParameter("psDataQualifier", typeof(string));
    
            // typeof(double) keeps the missing reading typed as a floating-point value, so a null
            // here is not mistaken for some other type.
            var pdValueParameter = pdValue.HasValue ?
                new ObjectParameter("pdValue", pdValue) :
                new ObjectParameter("pdValue", typeof(double));
    
            var psTextParameter = psText != null ?
                new ObjectParameter("psText", psText) :
                new ObjectParameter("psText", typeof(string));
    
            // The DateTime is handed over exactly as given. No conversion between local time and
            // UTC happens in this method.
            var pdtDateParameter = pdtDate.HasValue ?
                new ObjectParameter("pdtDate", pdtDate) :
                new ObjectParameter("pdtDate", typeof(System.DateTime));
    
            // Argument order in this call follows the parameter list above. Each ObjectParameter
            // carries its own name as well, so the names must stay equal to the function import's
            // parameter names.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ThresholdBreach_CheckPendingData_Result>("usp_ThresholdBreach_CheckPendingData", plSamplePointIDParameter, plVariableIDParameter, plSourceIDParameter, plSampleTypeIDParameter, psDataQualifierParameter, pdValueParameter, psTextParameter, pdtDateParameter);
        }
    
        /// <summary>
        /// Fetches threshold limits for graphing over the window from pdtStart to pdtEnd,
        /// optionally narrowed by a selection. Both dates may be null, and nothing here checks that
        /// the start comes before the end, so that case is left to the procedure.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_ThresholdLimitsForGraphing_Result> sproc_WEB_ThresholdLimitsForGraphing(Nullable<int> plSamplePointID, Nullable<int> plVariableID, Nullable<System.DateTime> pdtStart, Nullable<System.DateTime> pdtEnd, Nullable<int> plSelectionID)
        {
            var plSamplePointIDParameter = plSamplePointID.HasValue ?
                new ObjectParameter("plSamplePointID", plSamplePointID) :
                new ObjectParameter("plSamplePointID", typeof(int));
    
            var plVariableIDParameter = plVariableID.HasValue ?
                new ObjectParameter("plVariableID", plVariableID) :
                new ObjectParameter("plVariableID", typeof(int));
    
            var pdtStartParameter = pdtStart.HasValue ?
                new ObjectParameter("pdtStart", pdtStart) :
                new ObjectParameter("pdtStart", typeof(System.DateTime));
    
            var pdtEndParameter = pdtEnd.HasValue ?
                new ObjectParameter("pdtEnd", pdtEnd) :
                new ObjectParameter("pdtEnd", typeof(System.DateTime));
    
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_ThresholdLimitsForGraphing_Result>("sproc_WEB_ThresholdLimitsForGraphing", plSamplePointIDParameter, plVariableIDParameter, pdtStartParameter, pdtEndParameter, plSelectionIDParameter);
        }
    
        /// <summary>
        /// Saves a threshold level type. Unlike every other argument in this class, the id is a
        /// caller-built ObjectParameter and is passed through untouched. The caller must therefore
        /// give it the name plThresholdLevelTypeID and either a value or a type. If the procedure
        /// treats it as an output parameter, Entity Framework writes the result into its Value,
        /// which can be read once this call returns.
        /// </summary>
        public virtual int usp_ThresholdLevelType_Save(ObjectParameter plThresholdLevelTypeID, string psName, string psComment, Nullable<int> plImportance)
        {
            var psNameParameter = psName != null ?
                new ObjectParameter("psName", psName) :
                new ObjectParameter("psName", typeof(string));
    
            var psCommentParameter = psComment != null ?
                new ObjectParameter("psComment", psComment) :
                new ObjectParameter("psComment", typeof(string));
    
            // A null plImportance reaches the procedure as an int-typed database null, not as
            // zero.
            var plImportanceParameter = plImportance.HasValue ?
                new ObjectParameter("plImportance", plImportance) :
                new ObjectParameter("plImportance", typeof(int));
    
            // The caller's id parameter goes first, exactly as supplied, without the null-to-typed
            // wrapping that the other three arguments receive.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_ThresholdLevelType_Save", plThresholdLevelTypeID, psNameParameter, psCommentParameter, plImportanceParameter);
        }
    
        /// <summary>
        /// Deletes a threshold level type by id. A null id still makes the call, with an int-typed
        /// database null, and the returned count comes from ExecuteFunction.
        /// </summary>
        public virtual int usp_ThresholdLevelType_Delete(Nullable<int> plThresholdLevelTypeID)
        {
            var plThresholdLevelTypeIDParameter = plThresholdLevelTypeID.HasValue ?
                new ObjectParameter("plThresholdLevelTypeID", plThresholdLevelTypeID) :
                new ObjectParameter("plThresholdLevelTypeID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_ThresholdLevelType_Delete", plThresholdLevelTypeIDParameter);
        }
    
        /// <summary>
        /// Runs the procedure that renames compliance-grid threshold levels for one threshold level
        /// type. Only the id is passed, and the int result is the affected-row count reported by
        /// ExecuteFunction.
        /// </summary>
        public virtual int usp_ComplianceGrid_AutoRenameThresholdLevelsByType(Nullable<int> plThresholdLevelTypeID)
        {
            var plThresholdLevelTypeIDParameter = plThresholdLevelTypeID.HasValue ?
                new ObjectParameter("plThresholdLevelTypeID", plThresholdLevelTypeID) :
                new ObjectParameter("plThresholdLevelTypeID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_ComplianceGrid_AutoRenameThresholdLevelsByType", plThresholdLevelTypeIDParameter);
        }
    
        /// <summary>
        /// Lists the selections for a role. The ObjectParameter is named RoleName with a capital R,
        /// because Entity Framework matches that string against the function import. The C#
        /// argument name can change freely, but the quoted name cannot.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_Role_ListSelection_Result> sproc_WEB_Role_ListSelection(string roleName)
        {
            var roleNameParameter = roleName != null ?
                new ObjectParameter("RoleName", roleName) :
                new ObjectParameter("RoleName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Role_ListSelection_Result>("sproc_WEB_Role_ListSelection", roleNameParameter);
        }
    
        /// <summary>
        /// Replaces or updates a role's selections from one string of selection ids. The string is
        /// passed as given, and its format is whatever the procedure expects.
        /// </summary>
        public virtual int sproc_WEB_Role_Selections_Update(string roleName, string sSelectionIDS)
        {
            var roleNameParameter = roleName != null ?
                new ObjectParameter("RoleName", roleName) :
                new ObjectParameter("RoleName", typeof(string));
    
            var sSelectionIDSParameter = sSelectionIDS != null ?
                new ObjectParameter("sSelectionIDS", sSelectionIDS) :
                new ObjectParameter("sSelectionIDS", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_Role_Selections_Update", roleNameParameter, sSelectionIDSParameter);
        }
    
        /// <summary>
        /// Lists the selections for a web user identified by a Guid. A null id becomes a Guid-typed
        /// database null through typeof(System.Guid).
        /// </summary>
        public virtual ObjectResult<sproc_WEB_User_ListSelection_Result> sproc_WEB_User_ListSelection(Nullable<System.Guid> webUserID)
        {
            var webUserIDParameter = webUserID.HasValue ?
                new ObjectParameter("WebUserID", webUserID) :
                new ObjectParameter("WebUserID", typeof(System.Guid));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_User_ListSelection_Result>("sproc_WEB_User_ListSelection", webUserIDParameter);
        }
    
        /// <summary>
        /// Same shape as the role update, except the user is keyed by a Guid passed under the name
        /// UserGUID, together with the selection-id string.
        /// </summary>
        public virtual int sproc_WEB_User_Selections_Update(Nullable<System.Guid> userGUID, string sSelectionIDS)
        {
            var userGUIDParameter = userGUID.HasValue ?
                new ObjectParameter("UserGUID", userGUID) :
                new ObjectParameter("UserGUID", typeof(System.Guid));
    
            var sSelectionIDSParameter = sSelectionIDS != null ?
                new ObjectParameter("sSelectionIDS", sSelectionIDS) :
                new ObjectParameter("sSelectionIDS", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_User_Selections_Update", userGUIDParameter, sSelectionIDSParameter);
        }
    
        /// <summary>
        /// Same shape again, this time for a user group keyed by the Guid sent as UserGroupGUID.
        /// </summary>
        public virtual int sproc_WEB_UserGroup_Selections_Update(Nullable<System.Guid> userGroupGUID, string sSelectionIDS)
        {
            var userGroupGUIDParameter = userGroupGUID.HasValue ?
                new ObjectParameter("UserGroupGUID", userGroupGUID) :
                new ObjectParameter("UserGroupGUID", typeof(System.Guid));
    
            var sSelectionIDSParameter = sSelectionIDS != null ?
                new ObjectParameter("sSelectionIDS", sSelectionIDS) :
                new ObjectParameter("sSelectionIDS", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_UserGroup_Selections_Update", userGroupGUIDParameter, sSelectionIDSParameter);
        }
    
        /// <summary>
        /// Lists the breaches in a selection, with sCulture passed straight through. A null culture
        /// reaches the procedure as a database null.
        /// </summary>
        public virtual ObjectResult<usp_Data_ListSelectedBreaches_Result> usp_Data_ListSelectedBreaches(Nullable<int> plSelectionID, string sCulture)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Data_ListSelectedBreaches_Result>("usp_Data_ListSelectedBreaches", plSelectionIDParameter, sCultureParameter);
        }
    
        /// <summary>
        /// Runs the breach check for one threshold. The returned int is the affected-row count from
        /// ExecuteFunction, not a breach count read from a result set.
        /// </summary>
        public virtual int usp_ThresholdBreach_CheckThreshold(Nullable<int> plThresholdID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_ThresholdBreach_CheckThreshold", plThresholdIDParameter);
        }
    
        /// <summary>
        /// Lists action-centre breaches for a selection. A null pbIgnoreOnly is sent as a database
        /// null, which is a distinct case from false.
        /// </summary>
        public virtual ObjectResult<usp_ActionCentre_BreachList_Result> usp_ActionCentre_BreachList(Nullable<int> plSelectionID, Nullable<bool> pbIgnoreOnly)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var pbIgnoreOnlyParameter = pbIgnoreOnly.HasValue ?
                new ObjectParameter("pbIgnoreOnly", pbIgnoreOnly) :
                new ObjectParameter("pbIgnoreOnly", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ActionCentre_BreachList_Result>("usp_ActionCentre_BreachList", plSelectionIDParameter, pbIgnoreOnlyParameter);
        }
    
        /// <summary>
        /// Lists the breaches that belong to one action plan. The rows come back as a single-use
        /// ObjectResult, like the other row-returning wrappers.
        /// </summary>
        public virtual ObjectResult<usp_ActionCentre_BreachesForActionPlan_Result> usp_ActionCentre_BreachesForActionPlan(Nullable<int> plActionPlanID)
        {
            var plActionPlanIDParameter = plActionPlanID.HasValue ?
                new ObjectParameter("plActionPlanID", plActionPlanID) :
                new ObjectParameter("plActionPlanID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ActionCentre_BreachesForActionPlan_Result>("usp_ActionCentre_BreachesForActionPlan", plActionPlanIDParameter);
        }
    
        /// <summary>
        /// Has no arguments, so ExecuteFunction is given only the function import name. The int it
        /// returns is the affected-row count.
        /// </summary>
        public virtual int usp_ActionCentre_ApplyAutoRules()
        {
            // Because no parameters are passed, whatever the procedure applies depends only on the
            // database's current data.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_ActionCentre_ApplyAutoRules");
        }
    
        /// <summary>
        /// Lists the selections visible to a user, given their name, roles, groups, culture, access
        /// type, gateway user id and folder. Each of the eight arguments is wrapped independently,
        /// so any subset can be null.
        /// </summary>
        public virtual ObjectResult<usp_Selection_ListForUser_InObligation_Result> usp_Selection_ListForUser_InObligation(string sUserName, string sRolesNames, string sUserGroups, string sCulture, Nullable<byte> iAccessType, Nullable<System.Guid> gatewayUserID, Nullable<int> folderID, Nullable<bool> roleAndGroupsOnly)
        {
            var sUserNameParameter = sUserName != null ?
                new ObjectParameter("sUserName", sUserName) :
                new ObjectParameter("sUserName", typeof(string));
    
            var sRolesNamesParameter = sRolesNames != null ?
                new ObjectParameter("sRolesNames", sRolesNames) :
                new ObjectParameter("sRolesNames", typeof(string));
    
            var sUserGroupsParameter = sUserGroups != null ?
                new ObjectParameter("sUserGroups", sUserGroups) :
                new ObjectParameter("sUserGroups", typeof(string));
    
            var sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));
    
            // typeof(byte) keeps a missing access type typed as a single byte, which matches the
            // Nullable<byte> argument.
            var iAccessTypeParameter = iAccessType.HasValue ?
                new ObjectParameter("iAccessType", iAccessType) :
                new ObjectParameter("iAccessType", typeof(byte));
    
            var gatewayUserIDParameter = gatewayUserID.HasValue ?
                new ObjectParameter("GatewayUserID", gatewayUserID) :
                new ObjectParameter("GatewayUserID", typeof(System.Guid));
    
            var folderIDParameter = folderID.HasValue ?
                new ObjectParameter("FolderID", folderID) :
                new ObjectParameter("FolderID", typeof(int));
    
            // The last three parameter names are Pascal-cased (GatewayUserID, FolderID,
            // RoleAndGroupsOnly), unlike the prefixed names before them. They must stay as written
            // to match the function import.
            var roleAndGroupsOnlyParameter = roleAndGroupsOnly.HasValue ?
                new ObjectParameter("RoleAndGroupsOnly", roleAndGroupsOnly) :
                new ObjectParameter("RoleAndGroupsOnly", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Selection_ListForUser_InObligation_Result>("usp_Selection_ListForUser_InObligation", sUserNameParameter, sRolesNamesParameter, sUserGroupsParameter, sCultureParameter, iAccessTypeParameter, gatewayUserIDParameter, folderIDParameter, roleAndGroupsOnlyParameter);
        }
    
        /// <summary>
        /// Saves a sample-point resolution for one data-table cell, identified by plRowID and
        /// plColumnID. It carries both ids and texts for the site and the sample point. The method
        /// does not require an id or a text to be present; for example, plSamplePointID = null with
        /// psSamplePoint set sends only the text.
        /// </summary>
        public virtual int usp_Batch_DataTable_SaveSamplePointResolution_AllInstances(Nullable<int> plDataTableID, Nullable<int> plSiteID, string psSite, Nullable<int> plSamplePointID, string psSamplePoint, Nullable<int> plIssueID, Nullable<int> plRowID, Nullable<int> plColumnID)
        {
            var plDataTableIDParameter = plDataTableID.HasValue ?
                new ObjectParameter("plDataTableID", plDataTableID) :
                new ObjectParameter("plDataTableID", typeof(int));
    
            var plSiteIDParameter = plSiteID.HasValue ?
                new ObjectParameter("plSiteID", plSiteID) :
                new ObjectParameter("plSiteID", typeof(int));
    
            var psSiteParameter = psSite != null ?
                new ObjectParameter("psSite", psSite) :
                new ObjectParameter("psSite", typeof(string));
    
            var plSamplePointIDParameter = plSamplePointID.HasValue ?
                new ObjectParameter("plSamplePointID", plSamplePointID) :
                new ObjectParameter("plSamplePointID", typeof(int));
    
            var psSamplePointParameter = psSamplePoint != null ?
                new ObjectParameter("psSamplePoint", psSamplePoint) :
                new ObjectParameter("psSamplePoint", typeof(string));
    
            var plIssueIDParameter = plIssueID.HasValue ?
                new ObjectParameter("plIssueID", plIssueID) :
                new ObjectParameter("plIssueID", typeof(int));
    
            var plRowIDParameter = plRowID.HasValue ?
                new ObjectParameter("plRowID", plRowID) :
                new ObjectParameter("plRowID", typeof(int));
    
            var plColumnIDParameter = plColumnID.HasValue ?
                new ObjectParameter("plColumnID", plColumnID) :
                new ObjectParameter("plColumnID", typeof(int));
    
            // All eight parameters are always sent, with absent ones as typed nulls. The procedure
            // therefore always sees the full parameter set, whichever arguments the caller
            // supplied.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTable_SaveSamplePointResolution_AllInstances", plDataTableIDParameter, plSiteIDParameter, psSiteParameter, plSamplePointIDParameter, psSamplePointParameter, plIssueIDParameter, plRowIDParameter, plColumnIDParameter);
        }
    
        /// <summary>
        /// Saves a site resolution for the cell at plRowID and plColumnID in plDataTableID. The
        /// site id and the site text are each optional and each is wrapped separately.
        /// </summary>
        public virtual int usp_Batch_DataTable_SaveSiteResolution(Nullable<int> plDataTableID, Nullable<int> plRowID, Nullable<int> plColumnID, Nullable<int> plSiteID, string psSite)
        {
            var plDataTableIDParameter = plDataTableID.HasValue ?
                new ObjectParameter("plDataTableID", plDataTableID) :
                new ObjectParameter("plDataTableID", typeof(int));
    
            var plRowIDParameter = plRowID.HasValue ?
                new ObjectParameter("plRowID", plRowID) :
                new ObjectParameter("plRowID", typeof(int));
    
            var plColumnIDParameter = plColumnID.HasValue ?
                new ObjectParameter("plColumnID", plColumnID) :
                new ObjectParameter("plColumnID", typeof(int));
    
            var plSiteIDParameter = plSiteID.HasValue ?
                new ObjectParameter("plSiteID", plSiteID) :
                new ObjectParameter("plSiteID", typeof(int));
    
            var psSiteParameter = psSite != null ?
                new ObjectParameter("psSite", psSite) :
                new ObjectParameter("psSite", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTable_SaveSiteResolution", plDataTableIDParameter, plRowIDParameter, plColumnIDParameter, plSiteIDParameter, psSiteParameter);
        }
    
        /// <summary>
        /// Saves a sample-type resolution for the cell at plRowID and plColumnID in plDataTableID.
        /// It has the same shape as the site version, carrying a sample type id and a sample type
        /// name.
        /// </summary>
        public virtual int usp_Batch_DataTable_SaveSampleTypeResolution(Nullable<int> plDataTableID, Nullable<int> plRowID, Nullable<int> plColumnID, Nullable<int> plSampleTypeID, string psSampleType)
        {
            var plDataTableIDParameter = plDataTableID.HasValue ?
                new ObjectParameter("plDataTableID", plDataTableID) :
                new ObjectParameter("plDataTableID", typeof(int));
    
            var plRowIDParameter = plRowID.HasValue ?
                new ObjectParameter("plRowID", plRowID) :
                new ObjectParameter("plRowID", typeof(int));
    
            var plColumnIDParameter = plColumnID.HasValue ?
                new ObjectParameter("plColumnID", plColumnID) :
                new ObjectParameter("plColumnID", typeof(int));
    
            var plSampleTypeIDParameter = plSampleTypeID.HasValue ?
                new ObjectParameter("plSampleTypeID", plSampleTypeID) :
                new ObjectParameter("plSampleTypeID", typeof(int));
    
            var psSampleTypeParameter = psSampleType != null ?
                new ObjectParameter("psSampleType", psSampleType) :
                new ObjectParameter("psSampleType", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTable_SaveSampleTypeResolution", plDataTableIDParameter, plRowIDParameter, plColumnIDParameter, plSampleTypeIDParameter, psSampleTypeParameter);
        }
    
        /// <summary>
        /// Saves a source resolution for the cell at plRowID and plColumnID in plDataTableID.
        /// Unlike the three methods above, the function import name here has no Save in it, so
        /// calls must use this exact string.
        /// </summary>
        public virtual int usp_Batch_DataTable_SourceResolution(Nullable<int> plDataTableID, Nullable<int> plRowID, Nullable<int> plColumnID, Nullable<int> plSourceID, string psSource)
        {
            var plDataTableIDParameter = plDataTableID.HasValue ?
                new ObjectParameter("plDataTableID", plDataTableID) :
                new ObjectParameter("plDataTableID", typeof(int));
    
            var plRowIDParameter = plRowID.HasValue ?
                new ObjectParameter("plRowID", plRowID) :
                new ObjectParameter("plRowID", typeof(int));
    
            var plColumnIDParameter = plColumnID.HasValue ?
                new ObjectParameter("plColumnID", plColumnID) :
                new ObjectParameter("plColumnID", typeof(int));
    
            var plSourceIDParameter = plSourceID.HasValue ?
                new ObjectParameter("plSourceID", plSourceID) :
                new ObjectParameter("plSourceID", typeof(int));
    
            var psSourceParameter = psSource != null ?
                new ObjectParameter("psSource", psSource) :
                new ObjectParameter("psSource", typeof(string));
    
            // As in the other resolution wrappers, the returned int is the affected-row count that
            // ExecuteFunction reports.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTable_SourceResolution", plDataTableIDParameter, plRowIDParameter, plColumnIDParameter, plSourceIDParameter, psSourceParameter);
        }
    }
}
