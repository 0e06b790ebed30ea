/*
 * Calls stored procedures and one table-valued function in the database as methods on the EF6
 * DbContext. The procedures handle variables and their options, visit-record checkouts and
 * check-ins, thresholds and compliance grids, selections and completeness lists. Each
 * stored-procedure method follows one path: every nullable or string argument becomes a named
 * ObjectParameter, carrying the value when present and only a CLR type when null, and the set goes
 * to ObjectContext.ExecuteFunction under the import's name. Methods with a result type return an
 * ObjectResult of that type, and the rest return the integer from ExecuteFunction. The methods
 * keep no fields of their own and share only the context they run on.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using System.Linq;
    
    public partial class MPEntities : DbContext
    {
        /// <summary>
        /// Runs the sproc_WEB_Variable_SelectByID function import and returns its rows typed as
        /// sproc_WEB_Variable_SelectByID_Result. Because this and every other method here is
        /// virtual, a subclass can override it, for example a test double that returns canned rows
        /// instead of reaching the database.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_Variable_SelectByID_Result> sproc_WEB_Variable_SelectByID(Nullable<int> plVariableID)
        {
            // The value constructor is used only when an ID is present. For null, the Type
            // constructor gives the parameter a declared int type while its value stays null, so
            // the procedure receives a typed NULL.
            var plVariableIDParameter = plVariableID.HasValue ?
                new ObjectParameter("plVariableID", plVariableID) :
                new ObjectParameter("plVariableID", typeof(int));
    
            // DbContext implements IObjectContextAdapter explicitly, so this cast is what exposes
            // the underlying ObjectContext and its ExecuteFunction. The name string must match the
            // function import in the model exactly, or the call fails at run time rather than at
            // compile time. The returned ObjectResult can be enumerated only once, so callers that
            // need the rows twice should copy them with ToList.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Variable_SelectByID_Result>("sproc_WEB_Variable_SelectByID", plVariableIDParameter);
        }
    
        /// <summary>
        /// This method takes no arguments, so ExecuteFunction is called with the import name alone
        /// and no parameters.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_VariableType_List_Result> sproc_WEB_VariableType_List()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_VariableType_List_Result>("sproc_WEB_VariableType_List");
        }
    
        /// <summary>
        /// Returns the integer from the non-generic ExecuteFunction rather than rows, so the caller
        /// never sees any result set the procedure might select.
        /// </summary>
        public virtual int sproc_WEB_MDE_VariableOptions_Add(Nullable<int> lVariableID, string sOptionText)
        {
            var lVariableIDParameter = lVariableID.HasValue ?
                new ObjectParameter("lVariableID", lVariableID) :
                new ObjectParameter("lVariableID", typeof(int));
    
            // Strings get the same null test as nullable values. Null becomes a string-typed NULL
            // parameter, while an empty string is not null and is sent as its value.
            var sOptionTextParameter = sOptionText != null ?
                new ObjectParameter("sOptionText", sOptionText) :
                new ObjectParameter("sOptionText", typeof(string));
    
            // The parameters are passed in the order they were built, but each value binds to the
            // procedure by the name given to its ObjectParameter. That name must match the
            // import's parameter name.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_MDE_VariableOptions_Add", lVariableIDParameter, sOptionTextParameter);
        }
    
        /// <summary>
        /// Takes only the variable ID, so the procedure alone decides which options are removed. A
        /// null ID is not rejected here and still reaches the procedure as a typed NULL.
        /// </summary>
        public virtual int sproc_WEB_MDE_VariableOptions_Clear(Nullable<int> lVariableID)
        {
            var lVariableIDParameter = lVariableID.HasValue ?
                new ObjectParameter("lVariableID", lVariableID) :
                new ObjectParameter("lVariableID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_MDE_VariableOptions_Clear", lVariableIDParameter);
        }
    
        /// <summary>
        /// Both IDs are nullable and are sent independently. Calling with (7, null) passes
        /// lVariableID = 7 and lVariableTypeID as an int-typed NULL, and nothing is validated on
        /// this side.
        /// </summary>
        public virtual int sproc_WEB_Variable_UpdateType(Nullable<int> lVariableID, Nullable<int> lVariableTypeID)
        {
            var lVariableIDParameter = lVariableID.HasValue ?
                new ObjectParameter("lVariableID", lVariableID) :
                new ObjectParameter("lVariableID", typeof(int));
    
            var lVariableTypeIDParameter = lVariableTypeID.HasValue ?
                new ObjectParameter("lVariableTypeID", lVariableTypeID) :
                new ObjectParameter("lVariableTypeID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_Variable_UpdateType", lVariableIDParameter, lVariableTypeIDParameter);
        }
    
        /// <summary>
        /// Identifies the record by plVisitRecordCheckOutID, a checkout ID. The two checkout
        /// methods below take the visit record ID instead.
        /// </summary>
        public virtual int usp_VisitRecord_AddCheckin(Nullable<int> plVisitRecordCheckOutID, Nullable<bool> pbCancelled, string psComment)
        {
            var plVisitRecordCheckOutIDParameter = plVisitRecordCheckOutID.HasValue ?
                new ObjectParameter("plVisitRecordCheckOutID", plVisitRecordCheckOutID) :
                new ObjectParameter("plVisitRecordCheckOutID", typeof(int));
    
            // A nullable bool follows the same rule as the nullable ints: false is a real value
            // and is sent as false, and only null becomes a bool-typed NULL.
            var pbCancelledParameter = pbCancelled.HasValue ?
                new ObjectParameter("pbCancelled", pbCancelled) :
                new ObjectParameter("pbCancelled", typeof(bool));
    
            var psCommentParameter = psComment != null ?
                new ObjectParameter("psComment", psComment) :
                new ObjectParameter("psComment", typeof(string));
    
            // The three parameters go to the procedure, and the integer comes straight back from
            // ExecuteFunction.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_VisitRecord_AddCheckin", plVisitRecordCheckOutIDParameter, pbCancelledParameter, psCommentParameter);
        }
    
        /// <summary>
        /// Unlike the check-in method, this one returns rows typed as
        /// usp_VisitRecord_AddCheckout_Result, so the caller reads the procedure's result set
        /// through the ObjectResult instead of getting an integer.
        /// </summary>
        public virtual ObjectResult<usp_VisitRecord_AddCheckout_Result> usp_VisitRecord_AddCheckout(Nullable<int> plVisitRecordID, Nullable<int> plUserID, string psDeviceName, string psComment)
        {
            var plVisitRecordIDParameter = plVisitRecordID.HasValue ?
                new ObjectParameter("plVisitRecordID", plVisitRecordID) :
                new ObjectParameter("plVisitRecordID", typeof(int));
    
            var plUserIDParameter = plUserID.HasValue ?
                new ObjectParameter("plUserID", plUserID) :
                new ObjectParameter("plUserID", typeof(int));
    
            var psDeviceNameParameter = psDeviceName != null ?
                new ObjectParameter("psDeviceName", psDeviceName) :
                new ObjectParameter("psDeviceName", typeof(string));
    
            var psCommentParameter = psComment != null ?
                new ObjectParameter("psComment", psComment) :
                new ObjectParameter("psComment", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_VisitRecord_AddCheckout_Result>("usp_VisitRecord_AddCheckout", plVisitRecordIDParameter, plUserIDParameter, psDeviceNameParameter, psCommentParameter);
        }
    
        /// <summary>
        /// Takes the same visit record, user and device name arguments as
        /// usp_VisitRecord_AddCheckout, minus the comment, and sends each one as a typed NULL when
        /// it is not supplied.
        /// </summary>
        public virtual ObjectResult<usp_VisitRecord_ListCheckouts_Result> usp_VisitRecord_ListCheckouts(Nullable<int> plVisitRecordID, Nullable<int> plUserID, string psDeviceName)
        {
            var plVisitRecordIDParameter = plVisitRecordID.HasValue ?
                new ObjectParameter("plVisitRecordID", plVisitRecordID) :
                new ObjectParameter("plVisitRecordID", typeof(int));
    
            var plUserIDParameter = plUserID.HasValue ?
                new ObjectParameter("plUserID", plUserID) :
                new ObjectParameter("plUserID", typeof(int));
    
            var psDeviceNameParameter = psDeviceName != null ?
                new ObjectParameter("psDeviceName", psDeviceName) :
                new ObjectParameter("psDeviceName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_VisitRecord_ListCheckouts_Result>("usp_VisitRecord_ListCheckouts", plVisitRecordIDParameter, plUserIDParameter, psDeviceNameParameter);
        }
    
        /// <summary>
        /// The next two methods take the same pair of IDs under the same parameter names, but they
        /// call different imports and return different result types. Changing either import name
        /// therefore also means changing the generic result type to the one that import is mapped
        /// to.
        /// </summary>
        public virtual ObjectResult<usp_ComplianceGrid_ListVariableByThresholdRuleSelected_Result> usp_ComplianceGrid_ListVariableByThresholdRuleSelected(Nullable<int> plThresholdID, Nullable<int> plThresholdRuleID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            var plThresholdRuleIDParameter = plThresholdRuleID.HasValue ?
                new ObjectParameter("plThresholdRuleID", plThresholdRuleID) :
                new ObjectParameter("plThresholdRuleID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ComplianceGrid_ListVariableByThresholdRuleSelected_Result>("usp_ComplianceGrid_ListVariableByThresholdRuleSelected", plThresholdIDParameter, plThresholdRuleIDParameter);
        }
    
        /// <summary>
        /// For example, calling with (5, null) sends plThresholdID = 5 and plThresholdRuleID as an
        /// int-typed NULL to sp_ListSamplePointByThresholdRule.
        /// </summary>
        public virtual ObjectResult<sp_ListSamplePointByThresholdRule_Result> sp_ListSamplePointByThresholdRule(Nullable<int> plThresholdID, Nullable<int> plThresholdRuleID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            var plThresholdRuleIDParameter = plThresholdRuleID.HasValue ?
                new ObjectParameter("plThresholdRuleID", plThresholdRuleID) :
                new ObjectParameter("plThresholdRuleID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_ListSamplePointByThresholdRule_Result>("sp_ListSamplePointByThresholdRule", plThresholdIDParameter, plThresholdRuleIDParameter);
        }
    
        /// <summary>
        /// Takes only the threshold ID and returns the integer from ExecuteFunction. Any work the
        /// call does happens inside the procedure.
        /// </summary>
        public virtual int usp_ComplianceGrid_CopySourceSettingsFromParent(Nullable<int> plThresholdID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_ComplianceGrid_CopySourceSettingsFromParent", plThresholdIDParameter);
        }
    
        /// <summary>
        /// Sends a user ID and a threshold level ID as two independent nullable ints, so either may
        /// be null without the other.
        /// </summary>
        public virtual int sp_Update_ThresholdInstance(Nullable<int> plUserID, Nullable<int> plThresholdLevelID)
        {
            var plUserIDParameter = plUserID.HasValue ?
                new ObjectParameter("plUserID", plUserID) :
                new ObjectParameter("plUserID", typeof(int));
    
            var plThresholdLevelIDParameter = plThresholdLevelID.HasValue ?
                new ObjectParameter("plThresholdLevelID", plThresholdLevelID) :
                new ObjectParameter("plThresholdLevelID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_Update_ThresholdInstance", plUserIDParameter, plThresholdLevelIDParameter);
        }
    
        /// <summary>
        /// Has the same single-ID shape as usp_ThresholdBreach_CheckBatch further down, but calls a
        /// different import under the name plThresholdID.
        /// </summary>
        public virtual int usp_ThresholdBreach_CheckComplianceGrid(Nullable<int> plThresholdID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_ThresholdBreach_CheckComplianceGrid", plThresholdIDParameter);
        }
    
        /// <summary>
        /// Mixes a nullable int with a string, tests each for null on its own, and returns rows
        /// typed as sproc_WEB_EmailAlert_EmailAddress_Result.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_EmailAlert_EmailAddress_Result> sproc_WEB_EmailAlert_EmailAddress(Nullable<int> plEmailAlertID, string sEmailAddress)
        {
            var plEmailAlertIDParameter = plEmailAlertID.HasValue ?
                new ObjectParameter("plEmailAlertID", plEmailAlertID) :
                new ObjectParameter("plEmailAlertID", typeof(int));
    
            var sEmailAddressParameter = sEmailAddress != null ?
                new ObjectParameter("sEmailAddress", sEmailAddress) :
                new ObjectParameter("sEmailAddress", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_EmailAlert_EmailAddress_Result>("sproc_WEB_EmailAlert_EmailAddress", plEmailAlertIDParameter, sEmailAddressParameter);
        }
    
        /// <summary>
        /// Takes the same first three arguments as usp_VisitRecord_ListThresholds plus sCulture,
        /// and returns its own distinct result type.
        /// </summary>
        public virtual ObjectResult<usp_VisitRecord_ListThresholds_Summary_Result> usp_VisitRecord_ListThresholds_Summary(Nullable<int> plVisitRecordID, Nullable<System.DateTime> dtDate, Nullable<int> plSourceID, string sCulture)
        {
            var plVisitRecordIDParameter = plVisitRecordID.HasValue ?
                new ObjectParameter("plVisitRecordID", plVisitRecordID) :
                new ObjectParameter("plVisitRecordID", typeof(int));
    
            // A DateTime is sent as given. When dtDate is null, the parameter is typed
            // System.DateTime with a null value.
            var dtDateParameter = dtDate.HasValue ?
                new ObjectParameter("dtDate", dtDate) :
                new ObjectParameter("dtDate", typeof(System.DateTime));
    
            var plSourceIDParameter = plSourceID.HasValue ?
                new ObjectParameter("plSourceID", plSourceID) :
                new ObjectParameter("plSourceID", typeof(int));
    
            var sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_VisitRecord_ListThresholds_Summary_Result>("usp_VisitRecord_ListThresholds_Summary", plVisitRecordIDParameter, dtDateParameter, plSourceIDParameter, sCultureParameter);
        }
    
        public virtual ObjectResult<usp_VisitRecord_ListThresholds_Result> usp_VisitRecord_ListThresholds(Nullable<int> plVisitRecordID, Nullable<System.DateTime> dtDate, Nullable<int> plSourceID)
        {
            var plVisitRecordIDParameter = plVisitRecordID.HasValue ?
                new ObjectParameter("plVisitRecordID", plVisitRecordID) :
                new ObjectParameter("plVisitRecordID", typeof(int));
    
            var dtDateParameter = dtDate.HasValue ?
                new ObjectParameter("dtDate", dtDate) :
                new ObjectParameter("dtDate", typeof(System.DateTime));
    
            var plSourceIDParameter = plSourceID.HasValue ?
                new ObjectParameter("plSourceID", plSourceID) :
                new ObjectParameter("plSourceID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_VisitRecord_ListThresholds_Result>("usp_VisitRecord_ListThresholds", plVisitRecordIDParameter, dtDateParameter, plSourceIDParameter);
        }
    
        /// <summary>
        /// This is the widest call here, with nine parameters mixing strings, nullable ints, a
        /// nullable byte, a nullable Guid and a nullable bool. Each is tested for null separately,
        /// so any subset can be supplied.
        /// </summary>
        public virtual ObjectResult<usp_Selection_WithId_ListForUser_Result> usp_Selection_WithId_ListForUser(string sUserName, Nullable<int> lSelectionId, string sRolesNames, string sUserGroups, string sCulture, Nullable<byte> iAccessType, Nullable<System.Guid> gatewayUserID, Nullable<int> folderID, Nullable<bool> roleAndGroupsOnly)
        {
            var sUserNameParameter = sUserName != null ?
                new ObjectParameter("sUserName", sUserName) :
                new ObjectParameter("sUserName", typeof(string));
    
            var lSelectionIdParameter = lSelectionId.HasValue ?
                new ObjectParameter("lSelectionId", lSelectionId) :
                new ObjectParameter("lSelectionId", typeof(int));
    
            var sRolesNamesParameter = sRolesNames != null ?
                new ObjectParameter("sRolesNames", sRolesNames) :
                new ObjectParameter("sRolesNames", typeof(string));
    
            var sUserGroupsParameter = sUserGroups != null ?
                new ObjectParameter("sUserGroups", sUserGroups) :
                new ObjectParameter("sUserGroups", typeof(string));
    
            var sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));
    
            // iAccessType is a byte, so a caller holding an int must narrow it to the range 0 to
            // 255 before the call.
            var iAccessTypeParameter = iAccessType.HasValue ?
                new ObjectParameter("iAccessType", iAccessType) :
                new ObjectParameter("iAccessType", typeof(byte));
    
            // The parameter name is GatewayUserID with a capital G, which differs from the C#
            // argument name. The string here, not the argument name, is what must match the
            // import, and FolderID and RoleAndGroupsOnly below use the same capitalised form.
            var gatewayUserIDParameter = gatewayUserID.HasValue ?
                new ObjectParameter("GatewayUserID", gatewayUserID) :
                new ObjectParameter("GatewayUserID", typeof(System.Guid));
    
            var folderIDParameter = folderID.HasValue ?
                new ObjectParameter("FolderID", folderID) :
                new ObjectParameter("FolderID", typeof(int));
    
            var roleAndGroupsOnlyParameter = roleAndGroupsOnly.HasValue ?
                new ObjectParameter("RoleAndGroupsOnly", roleAndGroupsOnly) :
                new ObjectParameter("RoleAndGroupsOnly", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Selection_WithId_ListForUser_Result>("usp_Selection_WithId_ListForUser", sUserNameParameter, lSelectionIdParameter, sRolesNamesParameter, sUserGroupsParameter, sCultureParameter, iAccessTypeParameter, gatewayUserIDParameter, folderIDParameter, roleAndGroupsOnlyParameter);
        }
    
        /// <summary>
        /// plComment and psSampleRef are strings and become string-typed NULLs when null; the other
        /// four arguments are nullable ints.
        /// </summary>
        public virtual int usp_VisitRecord_UpdateSampleStatus(Nullable<int> plVisitRecordID, Nullable<int> plSamplePointID, Nullable<int> plSampleStatusID, string plComment, Nullable<int> plSampleTypeID, string psSampleRef)
        {
            var plVisitRecordIDParameter = plVisitRecordID.HasValue ?
                new ObjectParameter("plVisitRecordID", plVisitRecordID) :
                new ObjectParameter("plVisitRecordID", typeof(int));
    
            var plSamplePointIDParameter = plSamplePointID.HasValue ?
                new ObjectParameter("plSamplePointID", plSamplePointID) :
                new ObjectParameter("plSamplePointID", typeof(int));
    
            var plSampleStatusIDParameter = plSampleStatusID.HasValue ?
                new ObjectParameter("plSampleStatusID", plSampleStatusID) :
                new ObjectParameter("plSampleStatusID", typeof(int));
    
            var plCommentParameter = plComment != null ?
                new ObjectParameter("plComment", plComment) :
                new ObjectParameter("plComment", typeof(string));
    
            var plSampleTypeIDParameter = plSampleTypeID.HasValue ?
                new ObjectParameter("plSampleTypeID", plSampleTypeID) :
                new ObjectParameter("plSampleTypeID", typeof(int));
    
            var psSampleRefParameter = psSampleRef != null ?
                new ObjectParameter("psSampleRef", psSampleRef) :
                new ObjectParameter("psSampleRef", typeof(string));
    
            // Returns only the integer from ExecuteFunction, so no row the procedure might select
            // reaches the caller.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_VisitRecord_UpdateSampleStatus", plVisitRecordIDParameter, plSamplePointIDParameter, plSampleStatusIDParameter, plCommentParameter, plSampleTypeIDParameter, psSampleRefParameter);
        }
    
        /// <summary>
        /// Follows the same pattern as usp_ThresholdBreach_CheckComplianceGrid but is keyed by a
        /// batch ID sent as plBatchID.
        /// </summary>
        public virtual int usp_ThresholdBreach_CheckBatch(Nullable<int> plBatchID)
        {
            var plBatchIDParameter = plBatchID.HasValue ?
                new ObjectParameter("plBatchID", plBatchID) :
                new ObjectParameter("plBatchID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_ThresholdBreach_CheckBatch", plBatchIDParameter);
        }
    
        /// <summary>
        /// The DbFunction attribute maps this method to ufnSelectedSiteList in the MPEntities
        /// namespace. That mapping lets the method be used inside a LINQ to Entities query and
        /// translated to SQL there, rather than only being called as a plain method.
        /// </summary>
        [DbFunction("MPEntities", "ufnSelectedSiteList")]
        public virtual IQueryable<ufnSelectedSiteList_Result> ufnSelectedSiteList(Nullable<int> plSelectionID)
        {
            // This parameter name must match the @plSelectionID placeholder in the Entity SQL text
            // below, or the placeholder is left unbound.
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            // Unlike the ExecuteFunction calls, CreateQuery builds a composable Entity SQL query
            // and returns an IQueryable. Nothing runs until it is enumerated, and any further
            // Where or Select calls are folded into the same database query.
            return ((IObjectContextAdapter)this).ObjectContext.CreateQuery<ufnSelectedSiteList_Result>("[MPEntities].[ufnSelectedSiteList](@plSelectionID)", plSelectionIDParameter);
        }
    
        /// <summary>
        /// Goes back to the ExecuteFunction pattern with a single plSelectionId. Its lower-case d
        /// differs from the plSelectionID used by ufnSelectedSiteList and the completeness methods.
        /// </summary>
        public virtual ObjectResult<usp_Data_ListWithCoordinates_Result> usp_Data_ListWithCoordinates(Nullable<int> plSelectionId)
        {
            var plSelectionIdParameter = plSelectionId.HasValue ?
                new ObjectParameter("plSelectionId", plSelectionId) :
                new ObjectParameter("plSelectionId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Data_ListWithCoordinates_Result>("usp_Data_ListWithCoordinates", plSelectionIdParameter);
        }
    
        /// <summary>
        /// Takes the same single plSelectionId argument as usp_Data_ListWithCoordinates but sends
        /// it to a different import with its own result type.
        /// </summary>
        public virtual ObjectResult<usp_SamplePoint_VariableSummary_Result> usp_SamplePoint_VariableSummary(Nullable<int> plSelectionId)
        {
            var plSelectionIdParameter = plSelectionId.HasValue ?
                new ObjectParameter("plSelectionId", plSelectionId) :
                new ObjectParameter("plSelectionId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_SamplePoint_VariableSummary_Result>("usp_SamplePoint_VariableSummary", plSelectionIdParameter);
        }
    
        /// <summary>
        /// The method name ends in ListByObligation, but its rows are typed as
        /// usp_MonitoringSchedule_List_Result, so this import is mapped to that shared result type.
        /// </summary>
        public virtual ObjectResult<usp_MonitoringSchedule_List_Result> usp_MonitoringSchedule_ListByObligation(Nullable<int> plObligationFilterID, string sCulture)
        {
            var plObligationFilterIDParameter = plObligationFilterID.HasValue ?
                new ObjectParameter("plObligationFilterID", plObligationFilterID) :
                new ObjectParameter("plObligationFilterID", typeof(int));
    
            var sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_MonitoringSchedule_List_Result>("usp_MonitoringSchedule_ListByObligation", plObligationFilterIDParameter, sCultureParameter);
        }
    
        /// <summary>
        /// Takes only a culture string. A null sCulture is sent as a string-typed NULL and is not
        /// replaced with a default here.
        /// </summary>
        public virtual ObjectResult<usp_CompletenessChecker_List_Result> usp_CompletenessChecker_List(string sCulture)
        {
            var sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CompletenessChecker_List_Result>("usp_CompletenessChecker_List", sCultureParameter);
        }
    
        /// <summary>
        /// This method has no parameters, so only the import name is sent.
        /// </summary>
        public virtual ObjectResult<usp_CompletenessSummary_ListForCalendar_Result> usp_CompletenessSummary_ListForCalendar()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CompletenessSummary_ListForCalendar_Result>("usp_CompletenessSummary_ListForCalendar");
        }
    
        /// <summary>
        /// Returns usp_CompletenessChecker_List_Result, the same row type as
        /// usp_CompletenessChecker_List, so code that reads those rows can handle either call.
        /// usp_CompletenessChecker_ListBySelection below has its own type instead.
        /// </summary>
        public virtual ObjectResult<usp_CompletenessChecker_List_Result> usp_CompletenessChecker_ListByObligation(Nullable<int> plObligationFilterID, string sCulture)
        {
            var plObligationFilterIDParameter = plObligationFilterID.HasValue ?
                new ObjectParameter("plObligationFilterID", plObligationFilterID) :
                new ObjectParameter("plObligationFilterID", typeof(int));
    
            var sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CompletenessChecker_List_Result>("usp_CompletenessChecker_ListByObligation", plObligationFilterIDParameter, sCultureParameter);
        }
    
        /// <summary>
        /// Takes a selection ID alone, without the culture argument that
        /// usp_CompletenessChecker_ListBySelection adds.
        /// </summary>
        public virtual ObjectResult<usp_CompletenessSummary_ListBySelection_Result> usp_CompletenessSummary_ListBySelection(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CompletenessSummary_ListBySelection_Result>("usp_CompletenessSummary_ListBySelection", plSelectionIDParameter);
        }
    
        /// <summary>
        /// For example, calling with (12, null) sends plSelectionID = 12 and sCulture as a
        /// string-typed NULL, and the rows come back typed as
        /// usp_CompletenessChecker_ListBySelection_Result.
        /// </summary>
        public virtual ObjectResult<usp_CompletenessChecker_ListBySelection_Result> usp_CompletenessChecker_ListBySelection(Nullable<int> plSelectionID, string sCulture)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CompletenessChecker_ListBySelection_Result>("usp_CompletenessChecker_ListBySelection", plSelectionIDParameter, sCultureParameter);
        }
    }
}
