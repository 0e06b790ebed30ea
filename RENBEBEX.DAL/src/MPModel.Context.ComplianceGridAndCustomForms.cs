/*
 * Exposes database stored procedures as typed methods on the Entity Framework context, covering
 * batches, compliance-grid thresholds, custom forms, breaches, data types and embedded files.
 * Every method follows one path: it wraps each argument in a named ObjectParameter, then runs the
 * procedure through the ObjectContext behind this DbContext. A null argument becomes a parameter
 * that carries only a CLR type, so the procedure receives a database null instead of the call
 * failing. Methods that return ObjectResult hand back rows mapped to result classes. Methods that
 * return int pass on the count that ExecuteFunction reports. No state is shared between calls
 * other than the context itself.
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
        /// Runs usp_Batch_ListDailySummary with a month count and a culture string. The rows come
        /// back mapped to usp_Batch_ListDailySummary_Result. The ObjectResult is backed by the open
        /// command, so enumerate it once and before the context is disposed.
        /// </summary>
        public virtual ObjectResult<usp_Batch_ListDailySummary_Result> usp_Batch_ListDailySummary(Nullable<int> plMonthsBack, string sCulture)
        {
            // Example: plMonthsBack = 6 gives ObjectParameter("plMonthsBack", 6). Null gives a
            // parameter whose Value is null but whose type is still int, so the procedure receives
            // NULL. The quoted name must match the parameter name of the function import in the
            // model, not the C# argument name.
            var plMonthsBackParameter = plMonthsBack.HasValue ?
                new ObjectParameter("plMonthsBack", plMonthsBack) :
                new ObjectParameter("plMonthsBack", typeof(int));
    
            // Strings have no HasValue, so a reference null check is used instead. An empty string
            // still counts as a value and is passed through unchanged. Only null becomes a typed
            // null parameter.
            var sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));
    
            // Cast to IObjectContextAdapter because DbContext does not expose ExecuteFunction
            // directly. The parameters are passed in the order the function import declares them.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Batch_ListDailySummary_Result>("usp_Batch_ListDailySummary", plMonthsBackParameter, sCultureParameter);
        }
    
        /// <summary>
        /// Same shape as the daily summary method above, but filtered by a selection ID instead of
        /// a month count. The rows map to usp_Batch_ListDailySummarySelected_Result.
        /// </summary>
        public virtual ObjectResult<usp_Batch_ListDailySummarySelected_Result> usp_Batch_ListDailySummarySelected(Nullable<int> plSelectionID, string sCulture)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Batch_ListDailySummarySelected_Result>("usp_Batch_ListDailySummarySelected", plSelectionIDParameter, sCultureParameter);
        }
    
        /// <summary>
        /// Lists batches for one selection in the given culture. A null plSelectionID reaches the
        /// procedure as NULL, and what it does with that is decided in the database.
        /// </summary>
        public virtual ObjectResult<usp_Batch_ListSelected_Result> usp_Batch_ListSelected(Nullable<int> plSelectionID, string sCulture)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Batch_ListSelected_Result>("usp_Batch_ListSelected", plSelectionIDParameter, sCultureParameter);
        }
    
        /// <summary>
        /// Returns the row details for one batch, identified by plBatchID.
        /// </summary>
        public virtual ObjectResult<usp_Batch_Rows_ListDetails_Result> usp_Batch_Rows_ListDetails(Nullable<int> plBatchID)
        {
            var plBatchIDParameter = plBatchID.HasValue ?
                new ObjectParameter("plBatchID", plBatchID) :
                new ObjectParameter("plBatchID", typeof(int));
    
            // Only one parameter is passed, so the function import must declare exactly plBatchID
            // for the mapping to succeed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Batch_Rows_ListDetails_Result>("usp_Batch_Rows_ListDetails", plBatchIDParameter);
        }
    
        /// <summary>
        /// Takes no arguments, so ExecuteFunction is called with only the function name and an
        /// empty parameter array.
        /// </summary>
        public virtual ObjectResult<usp_Calc_List_Result> usp_Calc_List()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Calc_List_Result>("usp_Calc_List");
        }
    
        /// <summary>
        /// Needs both a threshold ID and a threshold rule ID. Each one is null-wrapped
        /// independently, so either can reach the procedure as NULL while the other carries a
        /// value.
        /// </summary>
        public virtual ObjectResult<usp_ComplianceGrid_CellDetailsForRULE_Result> usp_ComplianceGrid_CellDetailsForRULE(Nullable<int> plThresholdID, Nullable<int> plThresholdRuleID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            var plThresholdRuleIDParameter = plThresholdRuleID.HasValue ?
                new ObjectParameter("plThresholdRuleID", plThresholdRuleID) :
                new ObjectParameter("plThresholdRuleID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ComplianceGrid_CellDetailsForRULE_Result>("usp_ComplianceGrid_CellDetailsForRULE", plThresholdIDParameter, plThresholdRuleIDParameter);
        }
    
        /// <summary>
        /// A procedure with no mapped result set. It returns the int from the non-generic
        /// ExecuteFunction, which is the affected-row count that ADO.NET reports. That count does
        /// not confirm the copy worked.
        /// </summary>
        public virtual int usp_ComplianceGrid_CopyFromSelection(Nullable<int> plSelectionID, Nullable<int> plThresholdID, Nullable<bool> pbRecalcThresholdsIfNeeded)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            // Nullable bool follows the same rule as the ints. Null is sent as a typed bool NULL,
            // not as false, so the procedure decides what an unspecified recalculation flag means.
            var pbRecalcThresholdsIfNeededParameter = pbRecalcThresholdsIfNeeded.HasValue ?
                new ObjectParameter("pbRecalcThresholdsIfNeeded", pbRecalcThresholdsIfNeeded) :
                new ObjectParameter("pbRecalcThresholdsIfNeeded", typeof(bool));
    
            // Unlike the list methods, this call runs immediately and leaves nothing to enumerate.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_ComplianceGrid_CopyFromSelection", plSelectionIDParameter, plThresholdIDParameter, pbRecalcThresholdsIfNeededParameter);
        }
    
        /// <summary>
        /// Returns the date list for a threshold, mapped to usp_ComplianceGrid_DateList_Result.
        /// </summary>
        public virtual ObjectResult<usp_ComplianceGrid_DateList_Result> usp_ComplianceGrid_DateList(Nullable<int> plThresholdID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ComplianceGrid_DateList_Result>("usp_ComplianceGrid_DateList", plThresholdIDParameter);
        }
    
        /// <summary>
        /// The Selected and Unselected data-qualifier methods differ only in the procedure and
        /// result type they name. They take the same threshold ID and are meant to be read as a
        /// complementary pair for one threshold.
        /// </summary>
        public virtual ObjectResult<usp_ComplianceGrid_ListDataQualifierSelected_Result> usp_ComplianceGrid_ListDataQualifierSelected(Nullable<int> plThresholdID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ComplianceGrid_ListDataQualifierSelected_Result>("usp_ComplianceGrid_ListDataQualifierSelected", plThresholdIDParameter);
        }
    
        /// <summary>
        /// Unselected counterpart of the method above. Pass the same plThresholdID to both so the
        /// two lists describe the same threshold.
        /// </summary>
        public virtual ObjectResult<usp_ComplianceGrid_ListDataQualifierUnselected_Result> usp_ComplianceGrid_ListDataQualifierUnselected(Nullable<int> plThresholdID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ComplianceGrid_ListDataQualifierUnselected_Result>("usp_ComplianceGrid_ListDataQualifierUnselected", plThresholdIDParameter);
        }
    
        /// <summary>
        /// Sample-type lists follow the same Selected/Unselected pairing as the data qualifiers,
        /// each keyed only by plThresholdID.
        /// </summary>
        public virtual ObjectResult<usp_ComplianceGrid_ListSampleTypeSelected_Result> usp_ComplianceGrid_ListSampleTypeSelected(Nullable<int> plThresholdID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ComplianceGrid_ListSampleTypeSelected_Result>("usp_ComplianceGrid_ListSampleTypeSelected", plThresholdIDParameter);
        }
    
        public virtual ObjectResult<usp_ComplianceGrid_ListSampleTypeUnselected_Result> usp_ComplianceGrid_ListSampleTypeUnselected(Nullable<int> plThresholdID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ComplianceGrid_ListSampleTypeUnselected_Result>("usp_ComplianceGrid_ListSampleTypeUnselected", plThresholdIDParameter);
        }
    
        /// <summary>
        /// Lists all thresholds with no filter parameters.
        /// </summary>
        public virtual ObjectResult<usp_ComplianceGrid_ListThreshold_Result> usp_ComplianceGrid_ListThreshold()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ComplianceGrid_ListThreshold_Result>("usp_ComplianceGrid_ListThreshold");
        }
    
        /// <summary>
        /// Variable lists keyed by threshold, again as a Selected/Unselected pair. A search variant
        /// of the unselected list follows below.
        /// </summary>
        public virtual ObjectResult<usp_ComplianceGrid_ListVariableByThresholdSelected_Result> usp_ComplianceGrid_ListVariableByThresholdSelected(Nullable<int> plThresholdID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ComplianceGrid_ListVariableByThresholdSelected_Result>("usp_ComplianceGrid_ListVariableByThresholdSelected", plThresholdIDParameter);
        }
    
        public virtual ObjectResult<usp_ComplianceGrid_ListVariableByThresholdUnselected_Result> usp_ComplianceGrid_ListVariableByThresholdUnselected(Nullable<int> plThresholdID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ComplianceGrid_ListVariableByThresholdUnselected_Result>("usp_ComplianceGrid_ListVariableByThresholdUnselected", plThresholdIDParameter);
        }
    
        /// <summary>
        /// Narrows the unselected variable list with a text argument, psText. How the text is
        /// matched is left to the procedure.
        /// </summary>
        public virtual ObjectResult<usp_ComplianceGrid_ListVariableByThresholdUnselectedForSearch_Result> usp_ComplianceGrid_ListVariableByThresholdUnselectedForSearch(Nullable<int> plThresholdID, string psText)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            // A null psText is sent as a NULL string, while an empty string is sent as empty. The
            // two can yield different filtering in the procedure.
            var psTextParameter = psText != null ?
                new ObjectParameter("psText", psText) :
                new ObjectParameter("psText", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ComplianceGrid_ListVariableByThresholdUnselectedForSearch_Result>("usp_ComplianceGrid_ListVariableByThresholdUnselectedForSearch", plThresholdIDParameter, psTextParameter);
        }
    
        /// <summary>
        /// Lists selections linked to a custom form. usp_CustomForm_SelectionsNotAssigned below
        /// gives the remaining ones for the same pCustomFormID.
        /// </summary>
        public virtual ObjectResult<usp_CustomForm_SelectionsAssignedToForm_Result> usp_CustomForm_SelectionsAssignedToForm(Nullable<int> pCustomFormID)
        {
            var pCustomFormIDParameter = pCustomFormID.HasValue ?
                new ObjectParameter("pCustomFormID", pCustomFormID) :
                new ObjectParameter("pCustomFormID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CustomForm_SelectionsAssignedToForm_Result>("usp_CustomForm_SelectionsAssignedToForm", pCustomFormIDParameter);
        }
    
        /// <summary>
        /// Complement of the assigned list above. Note the procedure names here use CustomForm in
        /// the singular, while the link procedures below use CustomForms.
        /// </summary>
        public virtual ObjectResult<usp_CustomForm_SelectionsNotAssigned_Result> usp_CustomForm_SelectionsNotAssigned(Nullable<int> pCustomFormID)
        {
            var pCustomFormIDParameter = pCustomFormID.HasValue ?
                new ObjectParameter("pCustomFormID", pCustomFormID) :
                new ObjectParameter("pCustomFormID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CustomForm_SelectionsNotAssigned_Result>("usp_CustomForm_SelectionsNotAssigned", pCustomFormIDParameter);
        }
    
        /// <summary>
        /// Identifies the submission by form GUID and submission GUID plus lMP5UserID, and returns
        /// only the int from ExecuteFunction. Nullable Guid arguments are wrapped with
        /// typeof(System.Guid) when null.
        /// </summary>
        public virtual int usp_CustomForms_DataTable_CancelCheckout(Nullable<System.Guid> formGUID, Nullable<System.Guid> submissionGUID, Nullable<int> lMP5UserID)
        {
            var formGUIDParameter = formGUID.HasValue ?
                new ObjectParameter("formGUID", formGUID) :
                new ObjectParameter("formGUID", typeof(System.Guid));
    
            var submissionGUIDParameter = submissionGUID.HasValue ?
                new ObjectParameter("submissionGUID", submissionGUID) :
                new ObjectParameter("submissionGUID", typeof(System.Guid));
    
            var lMP5UserIDParameter = lMP5UserID.HasValue ?
                new ObjectParameter("lMP5UserID", lMP5UserID) :
                new ObjectParameter("lMP5UserID", typeof(int));
    
            // No result set is mapped, so the caller gets the affected-row count and nothing else.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_CustomForms_DataTable_CancelCheckout", formGUIDParameter, submissionGUIDParameter, lMP5UserIDParameter);
        }
    
        /// <summary>
        /// Passes eight arguments, including XML and JSON payloads as plain strings. Neither
        /// payload is parsed or validated here, so whatever the caller builds is sent as is.
        /// </summary>
        public virtual ObjectResult<usp_CustomForms_DataTable_DataEntry_Result> usp_CustomForms_DataTable_DataEntry(Nullable<System.Guid> formGUID, Nullable<System.Guid> submissionGUID, string sXML, string sTitle, Nullable<int> lMP5UserID, Nullable<int> lSelectionID, string sJSON, Nullable<bool> bForceCheckin)
        {
            var formGUIDParameter = formGUID.HasValue ?
                new ObjectParameter("formGUID", formGUID) :
                new ObjectParameter("formGUID", typeof(System.Guid));
    
            var submissionGUIDParameter = submissionGUID.HasValue ?
                new ObjectParameter("submissionGUID", submissionGUID) :
                new ObjectParameter("submissionGUID", typeof(System.Guid));
    
            var sXMLParameter = sXML != null ?
                new ObjectParameter("sXML", sXML) :
                new ObjectParameter("sXML", typeof(string));
    
            var sTitleParameter = sTitle != null ?
                new ObjectParameter("sTitle", sTitle) :
                new ObjectParameter("sTitle", typeof(string));
    
            var lMP5UserIDParameter = lMP5UserID.HasValue ?
                new ObjectParameter("lMP5UserID", lMP5UserID) :
                new ObjectParameter("lMP5UserID", typeof(int));
    
            var lSelectionIDParameter = lSelectionID.HasValue ?
                new ObjectParameter("lSelectionID", lSelectionID) :
                new ObjectParameter("lSelectionID", typeof(int));
    
            var sJSONParameter = sJSON != null ?
                new ObjectParameter("sJSON", sJSON) :
                new ObjectParameter("sJSON", typeof(string));
    
            // A null bForceCheckin is sent as NULL rather than false, so callers that mean false
            // should pass it explicitly.
            var bForceCheckinParameter = bForceCheckin.HasValue ?
                new ObjectParameter("bForceCheckin", bForceCheckin) :
                new ObjectParameter("bForceCheckin", typeof(bool));
    
            // The eight parameters must stay in this order and keep these names to match the
            // function import. Adding or renaming one in the database requires changing both the
            // import and this call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CustomForms_DataTable_DataEntry_Result>("usp_CustomForms_DataTable_DataEntry", formGUIDParameter, submissionGUIDParameter, sXMLParameter, sTitleParameter, lMP5UserIDParameter, lSelectionIDParameter, sJSONParameter, bForceCheckinParameter);
        }
    
        /// <summary>
        /// Reads the latest data for a submission. It takes both submission GUID and a numeric
        /// submissionID, plus a checkout user and a force flag, and every one of these may be null
        /// independently.
        /// </summary>
        public virtual ObjectResult<usp_CustomForms_DataTable_GetLatestData_Result> usp_CustomForms_DataTable_GetLatestData(Nullable<System.Guid> formGUID, Nullable<System.Guid> submissionGUID, Nullable<int> lMP5CheckoutUserID, Nullable<bool> bForceCheckout, Nullable<int> submissionID)
        {
            var formGUIDParameter = formGUID.HasValue ?
                new ObjectParameter("formGUID", formGUID) :
                new ObjectParameter("formGUID", typeof(System.Guid));
    
            var submissionGUIDParameter = submissionGUID.HasValue ?
                new ObjectParameter("submissionGUID", submissionGUID) :
                new ObjectParameter("submissionGUID", typeof(System.Guid));
    
            var lMP5CheckoutUserIDParameter = lMP5CheckoutUserID.HasValue ?
                new ObjectParameter("lMP5CheckoutUserID", lMP5CheckoutUserID) :
                new ObjectParameter("lMP5CheckoutUserID", typeof(int));
    
            // Same rule as the other booleans: null is sent as a typed bool NULL and is not
            // treated as false.
            var bForceCheckoutParameter = bForceCheckout.HasValue ?
                new ObjectParameter("bForceCheckout", bForceCheckout) :
                new ObjectParameter("bForceCheckout", typeof(bool));
    
            var submissionIDParameter = submissionID.HasValue ?
                new ObjectParameter("submissionID", submissionID) :
                new ObjectParameter("submissionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CustomForms_DataTable_GetLatestData_Result>("usp_CustomForms_DataTable_GetLatestData", formGUIDParameter, submissionGUIDParameter, lMP5CheckoutUserIDParameter, bForceCheckoutParameter, submissionIDParameter);
        }
    
        /// <summary>
        /// Lists data-table rows for a form GUID, optionally narrowed by plSelectionID.
        /// </summary>
        public virtual ObjectResult<usp_CustomForms_DataTable_List_Result> usp_CustomForms_DataTable_List(Nullable<System.Guid> formGUID, Nullable<int> plSelectionID)
        {
            var formGUIDParameter = formGUID.HasValue ?
                new ObjectParameter("formGUID", formGUID) :
                new ObjectParameter("formGUID", typeof(System.Guid));
    
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CustomForms_DataTable_List_Result>("usp_CustomForms_DataTable_List", formGUIDParameter, plSelectionIDParameter);
        }
    
        /// <summary>
        /// Links a form to a selection and returns the affected-row count. Calling it twice with
        /// the same pair passes the same arguments again, and any duplicate handling happens in the
        /// database.
        /// </summary>
        public virtual int usp_CustomForms_LinkSelection_Add(Nullable<int> pFormID, Nullable<int> pSelectionID)
        {
            var pFormIDParameter = pFormID.HasValue ?
                new ObjectParameter("pFormID", pFormID) :
                new ObjectParameter("pFormID", typeof(int));
    
            var pSelectionIDParameter = pSelectionID.HasValue ?
                new ObjectParameter("pSelectionID", pSelectionID) :
                new ObjectParameter("pSelectionID", typeof(int));
    
            // The argument names here are pFormID and pSelectionID, not the pCustomFormID spelling
            // used by the selection-list methods above.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_CustomForms_LinkSelection_Add", pFormIDParameter, pSelectionIDParameter);
        }
    
        /// <summary>
        /// Reverse of the link method above, with the same two parameters. The affected-row count
        /// can be used to see whether anything was removed.
        /// </summary>
        public virtual int usp_CustomForms_LinkSelection_Remove(Nullable<int> pFormID, Nullable<int> pSelectionID)
        {
            var pFormIDParameter = pFormID.HasValue ?
                new ObjectParameter("pFormID", pFormID) :
                new ObjectParameter("pFormID", typeof(int));
    
            var pSelectionIDParameter = pSelectionID.HasValue ?
                new ObjectParameter("pSelectionID", pSelectionID) :
                new ObjectParameter("pSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_CustomForms_LinkSelection_Remove", pFormIDParameter, pSelectionIDParameter);
        }
    
        /// <summary>
        /// Lists all custom forms with no parameters.
        /// </summary>
        public virtual ObjectResult<usp_CustomForms_List_Result> usp_CustomForms_List()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CustomForms_List_Result>("usp_CustomForms_List");
        }
    
        /// <summary>
        /// Lists forms for one selection, the reverse direction of
        /// usp_CustomForm_SelectionsAssignedToForm.
        /// </summary>
        public virtual ObjectResult<usp_CustomForms_ListForSelection_Result> usp_CustomForms_ListForSelection(Nullable<int> pSelectionID)
        {
            var pSelectionIDParameter = pSelectionID.HasValue ?
                new ObjectParameter("pSelectionID", pSelectionID) :
                new ObjectParameter("pSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CustomForms_ListForSelection_Result>("usp_CustomForms_ListForSelection", pSelectionIDParameter);
        }
    
        /// <summary>
        /// Combines three independent filters: a month count, an obligation filter ID and a
        /// culture. Each is null-wrapped on its own, so a caller can leave out any mix of them.
        /// </summary>
        public virtual ObjectResult<usp_Data_ListBreaches_Result> usp_Data_ListBreaches(Nullable<int> plMonthsBack, Nullable<int> plObligationFilterID, string sCulture)
        {
            var plMonthsBackParameter = plMonthsBack.HasValue ?
                new ObjectParameter("plMonthsBack", plMonthsBack) :
                new ObjectParameter("plMonthsBack", typeof(int));
    
            var plObligationFilterIDParameter = plObligationFilterID.HasValue ?
                new ObjectParameter("plObligationFilterID", plObligationFilterID) :
                new ObjectParameter("plObligationFilterID", typeof(int));
    
            var sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Data_ListBreaches_Result>("usp_Data_ListBreaches", plMonthsBackParameter, plObligationFilterIDParameter, sCultureParameter);
        }
    
        /// <summary>
        /// Returns entity rows of type tblDataType, not a separate result class, so the context can
        /// track them. This overload uses the default MergeOption, AppendOnly, which keeps entities
        /// that are already tracked.
        /// </summary>
        public virtual ObjectResult<tblDataType> usp_DataType_New(string sName, Nullable<System.Guid> plWebUserID, Nullable<int> plUpdateUserID)
        {
            var sNameParameter = sName != null ?
                new ObjectParameter("sName", sName) :
                new ObjectParameter("sName", typeof(string));
    
            var plWebUserIDParameter = plWebUserID.HasValue ?
                new ObjectParameter("plWebUserID", plWebUserID) :
                new ObjectParameter("plWebUserID", typeof(System.Guid));
    
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            // The generic ExecuteFunction without a MergeOption applies the default merge
            // behaviour to the returned tblDataType entities.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblDataType>("usp_DataType_New", sNameParameter, plWebUserIDParameter, plUpdateUserIDParameter);
        }
    
        /// <summary>
        /// Same procedure and parameters as the overload above, plus a MergeOption. Pass
        /// OverwriteChanges or NoTracking when the rows returned must replace tracked copies, or
        /// must not be tracked at all.
        /// </summary>
        public virtual ObjectResult<tblDataType> usp_DataType_New(string sName, Nullable<System.Guid> plWebUserID, Nullable<int> plUpdateUserID, MergeOption mergeOption)
        {
            var sNameParameter = sName != null ?
                new ObjectParameter("sName", sName) :
                new ObjectParameter("sName", typeof(string));
    
            var plWebUserIDParameter = plWebUserID.HasValue ?
                new ObjectParameter("plWebUserID", plWebUserID) :
                new ObjectParameter("plWebUserID", typeof(System.Guid));
    
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            // The mergeOption goes before the parameter array, which is the ExecuteFunction
            // overload that accepts it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblDataType>("usp_DataType_New", mergeOption, sNameParameter, plWebUserIDParameter, plUpdateUserIDParameter);
        }
    
        /// <summary>
        /// Loads one embedded file by plEmbeddedFileID, mapped to usp_EmbeddedFile_Load_Result.
        /// </summary>
        public virtual ObjectResult<usp_EmbeddedFile_Load_Result> usp_EmbeddedFile_Load(Nullable<int> plEmbeddedFileID)
        {
            var plEmbeddedFileIDParameter = plEmbeddedFileID.HasValue ?
                new ObjectParameter("plEmbeddedFileID", plEmbeddedFileID) :
                new ObjectParameter("plEmbeddedFileID", typeof(int));
    
            // As with every list method here, the ObjectResult can be enumerated only once, so
            // copy it into a list if it must be read again.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_EmbeddedFile_Load_Result>("usp_EmbeddedFile_Load", plEmbeddedFileIDParameter);
        }
    }
}
