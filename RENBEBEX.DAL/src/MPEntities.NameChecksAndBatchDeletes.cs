/*
 * Wraps database stored procedures as Entity Framework function-import calls on the MPEntities
 * context, so callers invoke them like ordinary methods. Each wrapper turns its C# arguments into
 * named ObjectParameter objects and passes them to ObjectContext.ExecuteFunction through the
 * IObjectContextAdapter view of this DbContext. A null argument becomes a parameter that carries
 * only a CLR type, so the procedure receives NULL instead of the call failing on an untyped null.
 * Procedures that return rows yield a typed ObjectResult of a matching _Result class. The others
 * return an int from ExecuteFunction, and two of them hand back a new ID through a caller-supplied
 * output parameter.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    
    public partial class MPEntities : DbContext
    {

        /// <summary>
        /// Sends six values to the procedure as named parameters and returns ExecuteFunction's
        /// affected-row count, which is the count the provider reports rather than any value the
        /// procedure selects. Being virtual, it can be overridden in a derived context, for example
        /// to stub database calls in tests.
        /// </summary>
        public virtual int usp_Batch_DataTable_SaveObject_AllInstances(Nullable<int> plDataTableID, Nullable<int> plResolvedID, string psNewText, Nullable<int> plRowID, Nullable<int> plColumnID, Nullable<int> plResolutionTypeID)
        {
            // Each argument follows the same rule: with a value, the parameter carries it
            // (plDataTableID = 42 sends 42). Without one, the parameter is built with typeof(int)
            // and no value, so EF can still type it and the database receives NULL.
            var plDataTableIDParameter = plDataTableID.HasValue ?
                new ObjectParameter("plDataTableID", plDataTableID) :
                new ObjectParameter("plDataTableID", typeof(int));

            var plResolvedIDParameter = plResolvedID.HasValue ?
                new ObjectParameter("plResolvedID", plResolvedID) :
                new ObjectParameter("plResolvedID", typeof(int));

            // Strings are tested against null only, so an empty string "" is sent as an empty
            // value, not as NULL. Only a null reference falls through to the typed, value-less
            // parameter.
            var psNewTextParameter = psNewText != null ?
                new ObjectParameter("psNewText", psNewText) :
                new ObjectParameter("psNewText", typeof(string));

            var plRowIDParameter = plRowID.HasValue ?
                new ObjectParameter("plRowID", plRowID) :
                new ObjectParameter("plRowID", typeof(int));

            var plColumnIDParameter = plColumnID.HasValue ?
                new ObjectParameter("plColumnID", plColumnID) :
                new ObjectParameter("plColumnID", typeof(int));

            var plResolutionTypeIDParameter = plResolutionTypeID.HasValue ?
                new ObjectParameter("plResolutionTypeID", plResolutionTypeID) :
                new ObjectParameter("plResolutionTypeID", typeof(int));

            // EF binds these parameters to the function import by name, not by position, so each
            // name string must match the import's parameter name exactly. Renaming a parameter
            // here without changing the model breaks the binding at run time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTable_SaveObject_AllInstances", plDataTableIDParameter, plResolvedIDParameter, psNewTextParameter, plRowIDParameter, plColumnIDParameter, plResolutionTypeIDParameter);
        }
    
        /// <summary>
        /// Returns rows mapped to usp_Variable_ListSelected_Result. The ObjectResult can be
        /// enumerated only once, so callers that need the rows twice must copy them first, for
        /// example with ToList.
        /// </summary>
        public virtual ObjectResult<usp_Variable_ListSelected_Result> usp_Variable_ListSelected(Nullable<int> plSelectionID, Nullable<int> plStatusFilterID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            // With plStatusFilterID null and plSelectionID 5, the procedure receives 5 and NULL.
            // How NULL filters rows is decided inside the procedure, not here.
            var plStatusFilterIDParameter = plStatusFilterID.HasValue ?
                new ObjectParameter("plStatusFilterID", plStatusFilterID) :
                new ObjectParameter("plStatusFilterID", typeof(int));

            // The generic ExecuteFunction overload is used because rows come back. The type
            // argument must match the complex type mapped to this import, or materialising the
            // rows fails.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Variable_ListSelected_Result>("usp_Variable_ListSelected", plSelectionIDParameter, plStatusFilterIDParameter);
        }
    
        /// <summary>
        /// Same parameter pair and null handling as usp_Variable_ListSelected, but results are
        /// materialised as usp_Suite_ListSelected_Result.
        /// </summary>
        public virtual ObjectResult<usp_Suite_ListSelected_Result> usp_Suite_ListSelected(Nullable<int> plSelectionID, Nullable<int> plStatusFilterID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            var plStatusFilterIDParameter = plStatusFilterID.HasValue ?
                new ObjectParameter("plStatusFilterID", plStatusFilterID) :
                new ObjectParameter("plStatusFilterID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Suite_ListSelected_Result>("usp_Suite_ListSelected", plSelectionIDParameter, plStatusFilterIDParameter);
        }
    
        /// <summary>
        /// Takes only the selection ID, with no status filter parameter unlike the neighbouring
        /// ListSelected wrappers, and returns usp_SamplePoint_ListSelected_Result rows.
        /// </summary>
        public virtual ObjectResult<usp_SamplePoint_ListSelected_Result> usp_SamplePoint_ListSelected(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_SamplePoint_ListSelected_Result>("usp_SamplePoint_ListSelected", plSelectionIDParameter);
        }
    
        /// <summary>
        /// Passes plSuiteID before plSelectionID. Since binding is by name, the argument order here
        /// only has to agree with this method's own signature.
        /// </summary>
        public virtual ObjectResult<sp_ListVariableBySuiteSelectionOrder_Result> sp_ListVariableBySuiteSelectionOrder(Nullable<int> plSuiteID, Nullable<int> plSelectionID)
        {
            var plSuiteIDParameter = plSuiteID.HasValue ?
                new ObjectParameter("plSuiteID", plSuiteID) :
                new ObjectParameter("plSuiteID", typeof(int));

            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListVariableBySuiteSelectionOrder_Result>("sp_ListVariableBySuiteSelectionOrder", plSuiteIDParameter, plSelectionIDParameter);
        }
    
        /// <summary>
        /// A single nullable task ID is forwarded, and the rows are typed as
        /// usp_ActionCentre_BreachesForActionPlanSitesLast24Month_Result. Any date window is
        /// applied inside the procedure; no date is sent from here.
        /// </summary>
        public virtual ObjectResult<usp_ActionCentre_BreachesForActionPlanSitesLast24Month_Result> usp_ActionCentre_BreachesForActionPlanSitesLast24Month(Nullable<int> plActionPlanTaskID)
        {
            var plActionPlanTaskIDParameter = plActionPlanTaskID.HasValue ?
                new ObjectParameter("plActionPlanTaskID", plActionPlanTaskID) :
                new ObjectParameter("plActionPlanTaskID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ActionCentre_BreachesForActionPlanSitesLast24Month_Result>("usp_ActionCentre_BreachesForActionPlanSitesLast24Month", plActionPlanTaskIDParameter);
        }
    
        /// <summary>
        /// Sends the text to check plus an optional import ID and returns usp_CheckName_Site_Result
        /// rows. A null psCheck reaches the procedure as NULL, while "" is sent as an empty string.
        /// </summary>
        public virtual ObjectResult<usp_CheckName_Site_Result> usp_CheckName_Site(string psCheck, Nullable<int> plAutoImportID)
        {
            var psCheckParameter = psCheck != null ?
                new ObjectParameter("psCheck", psCheck) :
                new ObjectParameter("psCheck", typeof(string));

            var plAutoImportIDParameter = plAutoImportID.HasValue ?
                new ObjectParameter("plAutoImportID", plAutoImportID) :
                new ObjectParameter("plAutoImportID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CheckName_Site_Result>("usp_CheckName_Site", psCheckParameter, plAutoImportIDParameter);
        }
    
        /// <summary>
        /// Adds plSiteID to the psCheck and plAutoImportID pair used by the other CheckName
        /// wrappers. Each of the three can independently be null and arrive as NULL.
        /// </summary>
        public virtual ObjectResult<usp_CheckName_SamplePoint_Result> usp_CheckName_SamplePoint(string psCheck, Nullable<int> plAutoImportID, Nullable<int> plSiteID)
        {
            var psCheckParameter = psCheck != null ?
                new ObjectParameter("psCheck", psCheck) :
                new ObjectParameter("psCheck", typeof(string));

            var plAutoImportIDParameter = plAutoImportID.HasValue ?
                new ObjectParameter("plAutoImportID", plAutoImportID) :
                new ObjectParameter("plAutoImportID", typeof(int));

            var plSiteIDParameter = plSiteID.HasValue ?
                new ObjectParameter("plSiteID", plSiteID) :
                new ObjectParameter("plSiteID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CheckName_SamplePoint_Result>("usp_CheckName_SamplePoint", psCheckParameter, plAutoImportIDParameter, plSiteIDParameter);
        }
    
        /// <summary>
        /// Same two-parameter shape as usp_CheckName_Site, materialised as
        /// usp_CheckName_Source_Result.
        /// </summary>
        public virtual ObjectResult<usp_CheckName_Source_Result> usp_CheckName_Source(string psCheck, Nullable<int> plAutoImportID)
        {
            var psCheckParameter = psCheck != null ?
                new ObjectParameter("psCheck", psCheck) :
                new ObjectParameter("psCheck", typeof(string));

            var plAutoImportIDParameter = plAutoImportID.HasValue ?
                new ObjectParameter("plAutoImportID", plAutoImportID) :
                new ObjectParameter("plAutoImportID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CheckName_Source_Result>("usp_CheckName_Source", psCheckParameter, plAutoImportIDParameter);
        }
    
        /// <summary>
        /// Like the other CheckName wrappers but with a plUnitID parameter. Any of the three
        /// arguments may be null and is then sent as a typed NULL.
        /// </summary>
        public virtual ObjectResult<usp_CheckName_Variable_Result> usp_CheckName_Variable(string psCheck, Nullable<int> plAutoImportID, Nullable<int> plUnitID)
        {
            var psCheckParameter = psCheck != null ?
                new ObjectParameter("psCheck", psCheck) :
                new ObjectParameter("psCheck", typeof(string));

            var plAutoImportIDParameter = plAutoImportID.HasValue ?
                new ObjectParameter("plAutoImportID", plAutoImportID) :
                new ObjectParameter("plAutoImportID", typeof(int));

            var plUnitIDParameter = plUnitID.HasValue ?
                new ObjectParameter("plUnitID", plUnitID) :
                new ObjectParameter("plUnitID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CheckName_Variable_Result>("usp_CheckName_Variable", psCheckParameter, plAutoImportIDParameter, plUnitIDParameter);
        }
    
        /// <summary>
        /// Takes no arguments, so ExecuteFunction is called with only the function name and an
        /// empty parameter list.
        /// </summary>
        public virtual ObjectResult<usp_ActionCentre_ListPlansIncludeLowestStatusID_Result> usp_ActionCentre_ListPlansIncludeLowestStatusID()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ActionCentre_ListPlansIncludeLowestStatusID_Result>("usp_ActionCentre_ListPlansIncludeLowestStatusID");
        }
    
        /// <summary>
        /// The parameter name here is "selectionID", without the prefix the other wrappers use. It
        /// must stay exactly as written to match the import.
        /// </summary>
        public virtual ObjectResult<sproc_GetUsersRolesGroupsSelection_Result> sproc_GetUsersRolesGroupsSelection(Nullable<int> selectionID)
        {
            var selectionIDParameter = selectionID.HasValue ?
                new ObjectParameter("selectionID", selectionID) :
                new ObjectParameter("selectionID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_GetUsersRolesGroupsSelection_Result>("sproc_GetUsersRolesGroupsSelection", selectionIDParameter);
        }

        /// <summary>
        /// Four inputs are sent, including a nullable bool. The rows are returned as
        /// usp_Resolve_Variable_Result, and the ObjectResult can be read only once.
        /// </summary>
        public virtual ObjectResult<usp_Resolve_Variable_Result> usp_Resolve_Variable(string psName, Nullable<int> plAutoImportID, Nullable<int> plUnitID, Nullable<bool> pbIgnoreGlobalMatch)
        {
            var psNameParameter = psName != null ?
                new ObjectParameter("psName", psName) :
                new ObjectParameter("psName", typeof(string));

            var plAutoImportIDParameter = plAutoImportID.HasValue ?
                new ObjectParameter("plAutoImportID", plAutoImportID) :
                new ObjectParameter("plAutoImportID", typeof(int));

            var plUnitIDParameter = plUnitID.HasValue ?
                new ObjectParameter("plUnitID", plUnitID) :
                new ObjectParameter("plUnitID", typeof(int));

            // A null pbIgnoreGlobalMatch is typed with typeof(bool) and sent as NULL, not as
            // false. Any default for NULL is applied by the procedure, not by this wrapper.
            var pbIgnoreGlobalMatchParameter = pbIgnoreGlobalMatch.HasValue ?
                new ObjectParameter("pbIgnoreGlobalMatch", pbIgnoreGlobalMatch) :
                new ObjectParameter("pbIgnoreGlobalMatch", typeof(bool));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Resolve_Variable_Result>("usp_Resolve_Variable", psNameParameter, plAutoImportIDParameter, plUnitIDParameter, pbIgnoreGlobalMatchParameter);
        }
    
        /// <summary>
        /// Parameterless non-query call. The int returned is the provider's affected-row count, not
        /// a result the procedure selects.
        /// </summary>
        public virtual int sproc_PrinoNexLink_CleanSessions()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_PrinoNexLink_CleanSessions");
        }
    
        /// <summary>
        /// Same selection and status-filter pair as the Variable and Suite listings, materialised
        /// as usp_Source_ListSelected_Result.
        /// </summary>
        public virtual ObjectResult<usp_Source_ListSelected_Result> usp_Source_ListSelected(Nullable<int> plSelectionID, Nullable<int> plStatusFilterID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            var plStatusFilterIDParameter = plStatusFilterID.HasValue ?
                new ObjectParameter("plStatusFilterID", plStatusFilterID) :
                new ObjectParameter("plStatusFilterID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Source_ListSelected_Result>("usp_Source_ListSelected", plSelectionIDParameter, plStatusFilterIDParameter);
        }
    
        /// <summary>
        /// Both arguments are strings and are sent as given. The wrapper does not parse or validate
        /// sSelectionIDS, so any list format is interpreted only by the procedure.
        /// </summary>
        public virtual int usp_OutputFilter_UpdateReportSelections(string reportName, string sSelectionIDS)
        {
            var reportNameParameter = reportName != null ?
                new ObjectParameter("reportName", reportName) :
                new ObjectParameter("reportName", typeof(string));

            // A null sSelectionIDS is sent as a typed NULL, which is distinct from an empty
            // string.
            var sSelectionIDSParameter = sSelectionIDS != null ?
                new ObjectParameter("sSelectionIDS", sSelectionIDS) :
                new ObjectParameter("sSelectionIDS", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_OutputFilter_UpdateReportSelections", reportNameParameter, sSelectionIDSParameter);
        }
    
        /// <summary>
        /// Three parameters: a nullable int plus two strings, where psSiteIDs and sCulture are
        /// passed through as raw text. Null for either string becomes NULL.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_Selection_List_SamplePointInSite_WithData_Result> sproc_WEB_Selection_List_SamplePointInSite_WithData(Nullable<int> plSelectionID, string psSiteIDs, string sCulture)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            var psSiteIDsParameter = psSiteIDs != null ?
                new ObjectParameter("psSiteIDs", psSiteIDs) :
                new ObjectParameter("psSiteIDs", typeof(string));

            var sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Selection_List_SamplePointInSite_WithData_Result>("sproc_WEB_Selection_List_SamplePointInSite_WithData", plSelectionIDParameter, psSiteIDsParameter, sCultureParameter);
        }
    
        /// <summary>
        /// Mirrors the previous wrapper, but the site argument's parameter name is "slSiteID",
        /// which must stay as written for name binding.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_Selection_VariableBySiteWithData_List_Result> sproc_WEB_Selection_VariableBySiteWithData_List(Nullable<int> plSelectionID, string slSiteID, string sCulture)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            var slSiteIDParameter = slSiteID != null ?
                new ObjectParameter("slSiteID", slSiteID) :
                new ObjectParameter("slSiteID", typeof(string));

            var sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Selection_VariableBySiteWithData_List_Result>("sproc_WEB_Selection_VariableBySiteWithData_List", plSelectionIDParameter, slSiteIDParameter, sCultureParameter);
        }
    
        /// <summary>
        /// Non-query call taking a batch ID and a user ID. The int result is ExecuteFunction's
        /// affected-row count.
        /// </summary>
        public virtual int sp_DeleteBatch(Nullable<int> plBatchID, Nullable<int> plUpdateUserID)
        {
            var plBatchIDParameter = plBatchID.HasValue ?
                new ObjectParameter("plBatchID", plBatchID) :
                new ObjectParameter("plBatchID", typeof(int));

            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_DeleteBatch", plBatchIDParameter, plUpdateUserIDParameter);
        }
    
        /// <summary>
        /// Same two parameters and names as sp_DeleteBatch but calls a different procedure, so the
        /// two are not interchangeable even though their signatures match.
        /// </summary>
        public virtual int sp_DeleteDataBatch(Nullable<int> plBatchID, Nullable<int> plUpdateUserID)
        {
            var plBatchIDParameter = plBatchID.HasValue ?
                new ObjectParameter("plBatchID", plBatchID) :
                new ObjectParameter("plBatchID", typeof(int));

            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_DeleteDataBatch", plBatchIDParameter, plUpdateUserIDParameter);
        }
    
        /// <summary>
        /// Unlike the two wrappers above, only plBatchID is sent; there is no user ID parameter.
        /// </summary>
        public virtual int sp_DeleteImportDataBatch(Nullable<int> plBatchID)
        {
            var plBatchIDParameter = plBatchID.HasValue ?
                new ObjectParameter("plBatchID", plBatchID) :
                new ObjectParameter("plBatchID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_DeleteImportDataBatch", plBatchIDParameter);
        }

        /// <summary>
        /// plSampleTypeID is a caller-built ObjectParameter passed straight through instead of
        /// being created here. Its name must be "plSampleTypeID" to bind, and after the call EF
        /// writes the procedure's output into its Value property, which the caller reads.
        /// </summary>
        public virtual int sp_AddSampleType(string psSampleType, ObjectParameter plSampleTypeID, Nullable<int> plUpdateUserID)
        {
            var psSampleTypeParameter = psSampleType != null ?
                new ObjectParameter("psSampleType", psSampleType) :
                new ObjectParameter("psSampleType", typeof(string));

            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));

            // Parameter order in this call does not matter for binding, since EF matches by name.
            // The caller's ObjectParameter must be a fresh instance carrying the expected name and
            // CLR type.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_AddSampleType", psSampleTypeParameter, plSampleTypeID, plUpdateUserIDParameter);
        }
    
        /// <summary>
        /// Same output-parameter pattern as sp_AddSampleType: the caller supplies plUnitID as an
        /// ObjectParameter and reads the new value from it once this returns.
        /// </summary>
        public virtual int sp_AddUnit(ObjectParameter plUnitID, string psUnit, Nullable<int> plUpdateUserID)
        {
            var psUnitParameter = psUnit != null ?
                new ObjectParameter("psUnit", psUnit) :
                new ObjectParameter("psUnit", typeof(string));

            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));

            // The caller-owned output parameter is listed first here, while in sp_AddSampleType it
            // sits second. Either order works because binding is by name.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_AddUnit", plUnitID, psUnitParameter, plUpdateUserIDParameter);
        }

        /// <summary>
        /// Sends seven parameters covering user identity, culture, access type and a flag, and
        /// returns usp_SelectionsAndFolders_ListForUsers_Result rows. Each string is tested only
        /// for null.
        /// </summary>
        public virtual ObjectResult<usp_SelectionsAndFolders_ListForUsers_Result> usp_SelectionsAndFolders_ListForUsers(string username, string roles, string groups, string culture, Nullable<int> accessType, Nullable<System.Guid> gatewayUserID, Nullable<bool> roleAndGroupsOnly)
        {
            var usernameParameter = username != null ?
                new ObjectParameter("username", username) :
                new ObjectParameter("username", typeof(string));

            var rolesParameter = roles != null ?
                new ObjectParameter("roles", roles) :
                new ObjectParameter("roles", typeof(string));

            var groupsParameter = groups != null ?
                new ObjectParameter("groups", groups) :
                new ObjectParameter("groups", typeof(string));

            var cultureParameter = culture != null ?
                new ObjectParameter("culture", culture) :
                new ObjectParameter("culture", typeof(string));

            var accessTypeParameter = accessType.HasValue ?
                new ObjectParameter("accessType", accessType) :
                new ObjectParameter("accessType", typeof(int));

            // A null Guid becomes a parameter typed as System.Guid with no value, so the database
            // receives NULL rather than Guid.Empty.
            var gatewayUserIDParameter = gatewayUserID.HasValue ?
                new ObjectParameter("gatewayUserID", gatewayUserID) :
                new ObjectParameter("gatewayUserID", typeof(System.Guid));

            // As with the other nullable bools, null is sent as NULL; it is not turned into false
            // here.
            var roleAndGroupsOnlyParameter = roleAndGroupsOnly.HasValue ?
                new ObjectParameter("roleAndGroupsOnly", roleAndGroupsOnly) :
                new ObjectParameter("roleAndGroupsOnly", typeof(bool));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_SelectionsAndFolders_ListForUsers_Result>("usp_SelectionsAndFolders_ListForUsers", usernameParameter, rolesParameter, groupsParameter, cultureParameter, accessTypeParameter, gatewayUserIDParameter, roleAndGroupsOnlyParameter);
        }

        /// <summary>
        /// Sends table, row and column IDs together with a nullable DateTime and an issue ID.
        /// Returns the affected-row count.
        /// </summary>
        public virtual int usp_Batch_DataTable_SaveDateResolution(Nullable<int> plDataTableID, Nullable<int> plRowID, Nullable<int> plColumnID, Nullable<System.DateTime> pdDatetime, Nullable<int> issueID)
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

            // A null pdDatetime is typed as System.DateTime and sent as NULL. No default date or
            // DateTime.MinValue is substituted.
            var pdDatetimeParameter = pdDatetime.HasValue ?
                new ObjectParameter("pdDatetime", pdDatetime) :
                new ObjectParameter("pdDatetime", typeof(System.DateTime));

            var issueIDParameter = issueID.HasValue ?
                new ObjectParameter("issueID", issueID) :
                new ObjectParameter("issueID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTable_SaveDateResolution", plDataTableIDParameter, plRowIDParameter, plColumnIDParameter, pdDatetimeParameter, issueIDParameter);
        }
    
        /// <summary>
        /// The parameter names "plRowId" and "pldataTableId" are cased differently from the other
        /// wrappers' "plRowID" and "plDataTableID". They are passed as written and must match this
        /// import's own names.
        /// </summary>
        public virtual int usp_Batch_DataTable_AddNewSite(Nullable<int> plResolvedID, Nullable<int> plRowId, Nullable<int> pldataTableId)
        {
            var plResolvedIDParameter = plResolvedID.HasValue ?
                new ObjectParameter("plResolvedID", plResolvedID) :
                new ObjectParameter("plResolvedID", typeof(int));

            var plRowIdParameter = plRowId.HasValue ?
                new ObjectParameter("plRowId", plRowId) :
                new ObjectParameter("plRowId", typeof(int));

            // Like every other argument, a null table ID produces a typed NULL parameter, so the
            // procedure call itself does not fail on null.
            var pldataTableIdParameter = pldataTableId.HasValue ?
                new ObjectParameter("pldataTableId", pldataTableId) :
                new ObjectParameter("pldataTableId", typeof(int));

            // Non-query call; the returned int is the affected-row count, and any new ID is not
            // surfaced by this wrapper because it has no output parameter.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTable_AddNewSite", plResolvedIDParameter, plRowIdParameter, pldataTableIdParameter);
        }
    }
}
