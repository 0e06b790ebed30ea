/*
 * Exposes a set of database stored procedures as methods on the Entity Framework 6 context, so
 * callers pass typed arguments instead of building SQL. Each method wraps every argument in an
 * ObjectParameter, using a typed parameter with no value when the argument is null, then hands the
 * procedure name and those parameters to the underlying ObjectContext. Methods returning int run
 * the procedure for its effects and pass back the count ExecuteFunction reports, while methods
 * returning ObjectResult stream rows mapped to a result class. The methods keep no state of their
 * own and do not call one another.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;

namespace RENBEBEX.DAL
{
    public partial class MPEntities : DbContext
    {
        /// <summary>
        /// Sends one issue ID, a text value and a change ID to
        /// usp_Batch_DataTable_Issue_AutoCreate. The int result is the one the non-generic
        /// ExecuteFunction reports for a procedure run without reading rows, a rows-affected count
        /// rather than any ID. Being virtual, the method can be overridden in a subclass of the
        /// context.
        /// </summary>
        public virtual int usp_Batch_DataTable_Issue_AutoCreate(Nullable<int> plIssueID, string psTextValue, Nullable<int> plChangeID)
        {
            // A null ID is still sent, as a parameter that carries only its CLR type, so EF can
            // declare the parameter and the procedure receives a database null. For example,
            // passing null gives a parameter typed int with Value null, while passing 5 gives one
            // with Value 5.
            var plIssueIDParameter = plIssueID.HasValue ?
                new ObjectParameter("plIssueID", plIssueID) :
                new ObjectParameter("plIssueID", typeof(int));

            // Strings have no HasValue, so null is tested directly; an empty string is not null
            // and is sent as an empty value, not as a database null.
            var psTextValueParameter = psTextValue != null ?
                new ObjectParameter("psTextValue", psTextValue) :
                new ObjectParameter("psTextValue", typeof(string));

            var plChangeIDParameter = plChangeID.HasValue ?
                new ObjectParameter("plChangeID", plChangeID) :
                new ObjectParameter("plChangeID", typeof(int));

            // DbContext implements IObjectContextAdapter explicitly, so this cast is the way to
            // reach the ObjectContext that runs function imports. The procedure name and every
            // parameter name string must match the function import in the model, and a mismatch
            // fails only at run time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTable_Issue_AutoCreate", plIssueIDParameter, psTextValueParameter, plChangeIDParameter);
        }
    
        /// <summary>
        /// Sends an issue ID, a column type ID and a change ID to the column type procedure. As in
        /// the other methods here, nulls reach the procedure as database nulls, so any check that a
        /// value is required can only happen in the database.
        /// </summary>
        public virtual int usp_Batch_DataTable_Issue_ChangeColumnType(Nullable<int> plIssueID, Nullable<int> plColumnTypeID, Nullable<int> plChangeID)
        {
            var plIssueIDParameter = plIssueID.HasValue ?
                new ObjectParameter("plIssueID", plIssueID) :
                new ObjectParameter("plIssueID", typeof(int));

            var plColumnTypeIDParameter = plColumnTypeID.HasValue ?
                new ObjectParameter("plColumnTypeID", plColumnTypeID) :
                new ObjectParameter("plColumnTypeID", typeof(int));

            var plChangeIDParameter = plChangeID.HasValue ?
                new ObjectParameter("plChangeID", plChangeID) :
                new ObjectParameter("plChangeID", typeof(int));

            // Returns the count from ExecuteFunction unchanged; this method does not inspect it or
            // raise an error on zero.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTable_Issue_ChangeColumnType", plIssueIDParameter, plColumnTypeIDParameter, plChangeIDParameter);
        }
    
        /// <summary>
        /// Sends an issue ID and a change ID, plus a nullable post-processing flag, to the ignore
        /// procedure.
        /// </summary>
        public virtual int usp_Batch_DataTable_Issue_IgnoreValue(Nullable<int> plIssueID, Nullable<int> plChangeID, Nullable<bool> bPostProcess)
        {
            var plIssueIDParameter = plIssueID.HasValue ?
                new ObjectParameter("plIssueID", plIssueID) :
                new ObjectParameter("plIssueID", typeof(int));

            var plChangeIDParameter = plChangeID.HasValue ?
                new ObjectParameter("plChangeID", plChangeID) :
                new ObjectParameter("plChangeID", typeof(int));

            // The flag has three states on the way out: true and false are sent as values, and
            // null becomes a bool-typed parameter with no value, so the procedure can tell a
            // missing flag from false.
            var bPostProcessParameter = bPostProcess.HasValue ?
                new ObjectParameter("bPostProcess", bPostProcess) :
                new ObjectParameter("bPostProcess", typeof(bool));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTable_Issue_IgnoreValue", plIssueIDParameter, plChangeIDParameter, bPostProcessParameter);
        }
    
        /// <summary>
        /// Sends eight arguments to the resolve procedure, one ObjectParameter each, built in the
        /// same order as the signature. Keeping each name string exactly as written, including the
        /// mixed casing of plgridrowindex and plgridColumnIndex, avoids a mismatch with the
        /// function import.
        /// </summary>
        public virtual int usp_Batch_DataTable_Issue_ResolveValue(Nullable<int> plIssueID, Nullable<int> plResolvedID, string psTextValue, Nullable<int> plChangeID, Nullable<bool> bCreateAlias, Nullable<int> plUpdateUserID, Nullable<int> plgridrowindex, Nullable<int> plgridColumnIndex)
        {
            var plIssueIDParameter = plIssueID.HasValue ?
                new ObjectParameter("plIssueID", plIssueID) :
                new ObjectParameter("plIssueID", typeof(int));

            var plResolvedIDParameter = plResolvedID.HasValue ?
                new ObjectParameter("plResolvedID", plResolvedID) :
                new ObjectParameter("plResolvedID", typeof(int));

            // Only a null text value becomes a database null; an empty string travels as an empty
            // value.
            var psTextValueParameter = psTextValue != null ?
                new ObjectParameter("psTextValue", psTextValue) :
                new ObjectParameter("psTextValue", typeof(string));

            var plChangeIDParameter = plChangeID.HasValue ?
                new ObjectParameter("plChangeID", plChangeID) :
                new ObjectParameter("plChangeID", typeof(int));

            // True, false and null are sent as three distinct states, the last as a bool-typed
            // parameter with no value.
            var bCreateAliasParameter = bCreateAlias.HasValue ?
                new ObjectParameter("bCreateAlias", bCreateAlias) :
                new ObjectParameter("bCreateAlias", typeof(bool));

            // The user ID is optional at this level: null is sent as a typed int parameter, and
            // nothing here substitutes a current user.
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));

            var plgridrowindexParameter = plgridrowindex.HasValue ?
                new ObjectParameter("plgridrowindex", plgridrowindex) :
                new ObjectParameter("plgridrowindex", typeof(int));

            var plgridColumnIndexParameter = plgridColumnIndex.HasValue ?
                new ObjectParameter("plgridColumnIndex", plgridColumnIndex) :
                new ObjectParameter("plgridColumnIndex", typeof(int));

            // All eight parameters are passed in one call, so a single failure in the procedure
            // surfaces here as an exception rather than as a partial result.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTable_Issue_ResolveValue", plIssueIDParameter, plResolvedIDParameter, psTextValueParameter, plChangeIDParameter, bCreateAliasParameter, plUpdateUserIDParameter, plgridrowindexParameter, plgridColumnIndexParameter);
        }
    
        /// <summary>
        /// Sends an issue ID, a column ID and a change ID to the set-column procedure; each null
        /// argument is sent as a typed int parameter without a value.
        /// </summary>
        public virtual int usp_Batch_DataTable_Issue_SetColumn(Nullable<int> plIssueID, Nullable<int> plColumnID, Nullable<int> plChangeID)
        {
            var plIssueIDParameter = plIssueID.HasValue ?
                new ObjectParameter("plIssueID", plIssueID) :
                new ObjectParameter("plIssueID", typeof(int));

            var plColumnIDParameter = plColumnID.HasValue ?
                new ObjectParameter("plColumnID", plColumnID) :
                new ObjectParameter("plColumnID", typeof(int));

            var plChangeIDParameter = plChangeID.HasValue ?
                new ObjectParameter("plChangeID", plChangeID) :
                new ObjectParameter("plChangeID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTable_Issue_SetColumn", plIssueIDParameter, plColumnIDParameter, plChangeIDParameter);
        }
    
        /// <summary>
        /// Runs the summary procedure for a batch and data table and returns its rows mapped to
        /// usp_Batch_DataTable_Issue_Summary_Result. An ObjectResult can be enumerated only once,
        /// so a caller that needs the rows twice should copy them first, for example with ToList.
        /// </summary>
        public virtual ObjectResult<usp_Batch_DataTable_Issue_Summary_Result> usp_Batch_DataTable_Issue_Summary(Nullable<int> plBatchID, Nullable<int> plDataTableID)
        {
            var plBatchIDParameter = plBatchID.HasValue ?
                new ObjectParameter("plBatchID", plBatchID) :
                new ObjectParameter("plBatchID", typeof(int));

            var plDataTableIDParameter = plDataTableID.HasValue ?
                new ObjectParameter("plDataTableID", plDataTableID) :
                new ObjectParameter("plDataTableID", typeof(int));

            // The type argument tells EF which result class each returned row maps to; the
            // non-generic overload used elsewhere would give back only a count.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Batch_DataTable_Issue_Summary_Result>("usp_Batch_DataTable_Issue_Summary", plBatchIDParameter, plDataTableIDParameter);
        }
    
        /// <summary>
        /// Takes the same batch and data table arguments as the summary method but maps its rows to
        /// usp_Batch_DataTable_Issue_TopList_Result; the same single-enumeration rule applies to
        /// the returned ObjectResult.
        /// </summary>
        public virtual ObjectResult<usp_Batch_DataTable_Issue_TopList_Result> usp_Batch_DataTable_Issue_TopList(Nullable<int> plBatchID, Nullable<int> plDataTableID)
        {
            var plBatchIDParameter = plBatchID.HasValue ?
                new ObjectParameter("plBatchID", plBatchID) :
                new ObjectParameter("plBatchID", typeof(int));

            var plDataTableIDParameter = plDataTableID.HasValue ?
                new ObjectParameter("plDataTableID", plDataTableID) :
                new ObjectParameter("plDataTableID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Batch_DataTable_Issue_TopList_Result>("usp_Batch_DataTable_Issue_TopList", plBatchIDParameter, plDataTableIDParameter);
        }
    
        /// <summary>
        /// Sends an issue ID, a new date and time value and a change ID to the date and time update
        /// procedure.
        /// </summary>
        public virtual int usp_Batch_DataTable_Issue_UpdateDateTimeValue(Nullable<int> plIssueID, Nullable<System.DateTime> pdtNewDateTime, Nullable<int> plChangeID)
        {
            var plIssueIDParameter = plIssueID.HasValue ?
                new ObjectParameter("plIssueID", plIssueID) :
                new ObjectParameter("plIssueID", typeof(int));

            // The DateTime is passed as given, with no time zone or Kind conversion in this
            // method; a null becomes a parameter typed System.DateTime with no value.
            var pdtNewDateTimeParameter = pdtNewDateTime.HasValue ?
                new ObjectParameter("pdtNewDateTime", pdtNewDateTime) :
                new ObjectParameter("pdtNewDateTime", typeof(System.DateTime));

            var plChangeIDParameter = plChangeID.HasValue ?
                new ObjectParameter("plChangeID", plChangeID) :
                new ObjectParameter("plChangeID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTable_Issue_UpdateDateTimeValue", plIssueIDParameter, pdtNewDateTimeParameter, plChangeIDParameter);
        }
    
        /// <summary>
        /// Sends an issue ID, replacement text, a row index and a change ID to the text update
        /// procedure.
        /// </summary>
        public virtual int usp_Batch_DataTable_Issue_UpdateTextValue(Nullable<int> plIssueID, string psNewTextValue, Nullable<int> plRowIndex, Nullable<int> plChangeID)
        {
            var plIssueIDParameter = plIssueID.HasValue ?
                new ObjectParameter("plIssueID", plIssueID) :
                new ObjectParameter("plIssueID", typeof(int));

            var psNewTextValueParameter = psNewTextValue != null ?
                new ObjectParameter("psNewTextValue", psNewTextValue) :
                new ObjectParameter("psNewTextValue", typeof(string));

            // The row index is passed through unchecked, so a negative or out-of-range index is
            // left for the procedure to handle.
            var plRowIndexParameter = plRowIndex.HasValue ?
                new ObjectParameter("plRowIndex", plRowIndex) :
                new ObjectParameter("plRowIndex", typeof(int));

            var plChangeIDParameter = plChangeID.HasValue ?
                new ObjectParameter("plChangeID", plChangeID) :
                new ObjectParameter("plChangeID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTable_Issue_UpdateTextValue", plIssueIDParameter, psNewTextValueParameter, plRowIndexParameter, plChangeIDParameter);
        }
    
        /// <summary>
        /// Works at data table level: unlike usp_Batch_DataTable_Issue_AutoCreate, which takes one
        /// issue ID, this passes a data table ID with a change ID.
        /// </summary>
        public virtual int usp_Batch_DataTable_Issues_AutoCreate(Nullable<int> plDataTableID, Nullable<int> plChangeID)
        {
            var plDataTableIDParameter = plDataTableID.HasValue ?
                new ObjectParameter("plDataTableID", plDataTableID) :
                new ObjectParameter("plDataTableID", typeof(int));

            var plChangeIDParameter = plChangeID.HasValue ?
                new ObjectParameter("plChangeID", plChangeID) :
                new ObjectParameter("plChangeID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTable_Issues_AutoCreate", plDataTableIDParameter, plChangeIDParameter);
        }
    
        /// <summary>
        /// Sends a data table ID, an issue type ID and a change ID to the issue type auto-create
        /// procedure, using the same three parameter names as
        /// usp_Batch_DataTable_IssueType_IgnoreAll.
        /// </summary>
        public virtual int usp_Batch_DataTable_IssueType_AutoCreate(Nullable<int> plDataTableID, Nullable<int> plIssueTypeID, Nullable<int> plChangeID)
        {
            var plDataTableIDParameter = plDataTableID.HasValue ?
                new ObjectParameter("plDataTableID", plDataTableID) :
                new ObjectParameter("plDataTableID", typeof(int));

            var plIssueTypeIDParameter = plIssueTypeID.HasValue ?
                new ObjectParameter("plIssueTypeID", plIssueTypeID) :
                new ObjectParameter("plIssueTypeID", typeof(int));

            var plChangeIDParameter = plChangeID.HasValue ?
                new ObjectParameter("plChangeID", plChangeID) :
                new ObjectParameter("plChangeID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTable_IssueType_AutoCreate", plDataTableIDParameter, plIssueTypeIDParameter, plChangeIDParameter);
        }
    
        /// <summary>
        /// Takes the same three arguments as the issue type auto-create method but calls the
        /// ignore-all procedure instead.
        /// </summary>
        public virtual int usp_Batch_DataTable_IssueType_IgnoreAll(Nullable<int> plDataTableID, Nullable<int> plIssueTypeID, Nullable<int> plChangeID)
        {
            var plDataTableIDParameter = plDataTableID.HasValue ?
                new ObjectParameter("plDataTableID", plDataTableID) :
                new ObjectParameter("plDataTableID", typeof(int));

            var plIssueTypeIDParameter = plIssueTypeID.HasValue ?
                new ObjectParameter("plIssueTypeID", plIssueTypeID) :
                new ObjectParameter("plIssueTypeID", typeof(int));

            var plChangeIDParameter = plChangeID.HasValue ?
                new ObjectParameter("plChangeID", plChangeID) :
                new ObjectParameter("plChangeID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTable_IssueType_IgnoreAll", plDataTableIDParameter, plIssueTypeIDParameter, plChangeIDParameter);
        }
    
        /// <summary>
        /// Returns rows for one data table, mapped to usp_Batch_DataTable_ListColumns_Result. A
        /// null ID is still sent, as a typed parameter with no value, rather than being rejected
        /// here.
        /// </summary>
        public virtual ObjectResult<usp_Batch_DataTable_ListColumns_Result> usp_Batch_DataTable_ListColumns(Nullable<int> plDataTableID)
        {
            var plDataTableIDParameter = plDataTableID.HasValue ?
                new ObjectParameter("plDataTableID", plDataTableID) :
                new ObjectParameter("plDataTableID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Batch_DataTable_ListColumns_Result>("usp_Batch_DataTable_ListColumns", plDataTableIDParameter);
        }
    
        /// <summary>
        /// Sends a data table ID, a row ID, a status ID and a change ID to the row status
        /// procedure. No status value is checked against a known set in this method.
        /// </summary>
        public virtual int usp_Batch_DataTable_Row_UpdateStatus(Nullable<int> plDataTableID, Nullable<int> plRowID, Nullable<int> plStatusID, Nullable<int> plChangeID)
        {
            var plDataTableIDParameter = plDataTableID.HasValue ?
                new ObjectParameter("plDataTableID", plDataTableID) :
                new ObjectParameter("plDataTableID", typeof(int));

            var plRowIDParameter = plRowID.HasValue ?
                new ObjectParameter("plRowID", plRowID) :
                new ObjectParameter("plRowID", typeof(int));

            var plStatusIDParameter = plStatusID.HasValue ?
                new ObjectParameter("plStatusID", plStatusID) :
                new ObjectParameter("plStatusID", typeof(int));

            var plChangeIDParameter = plChangeID.HasValue ?
                new ObjectParameter("plChangeID", plChangeID) :
                new ObjectParameter("plChangeID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTable_Row_UpdateStatus", plDataTableIDParameter, plRowIDParameter, plStatusIDParameter, plChangeIDParameter);
        }
    
        /// <summary>
        /// Sends ten arguments to the sample point resolution procedure. A site and a sample point
        /// can each be given as an ID, a text value or both, since both forms are sent
        /// independently and either may be null.
        /// </summary>
        public virtual int usp_Batch_DataTable_SaveSamplePointResolution(Nullable<int> plDataTableID, Nullable<int> plSiteID, string psSite, Nullable<int> plSamplePointID, string psSamplePoint, Nullable<int> plIssueID, Nullable<int> plRowID, Nullable<int> plColumnID, Nullable<bool> pbCreateAlias, Nullable<int> plChangeID)
        {
            var plDataTableIDParameter = plDataTableID.HasValue ?
                new ObjectParameter("plDataTableID", plDataTableID) :
                new ObjectParameter("plDataTableID", typeof(int));

            var plSiteIDParameter = plSiteID.HasValue ?
                new ObjectParameter("plSiteID", plSiteID) :
                new ObjectParameter("plSiteID", typeof(int));

            // Only a null site text becomes a database null; an empty string is sent as an empty
            // value.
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

            // The alias flag is sent in three states: true, false, or a bool-typed parameter with
            // no value when null.
            var pbCreateAliasParameter = pbCreateAlias.HasValue ?
                new ObjectParameter("pbCreateAlias", pbCreateAlias) :
                new ObjectParameter("pbCreateAlias", typeof(bool));

            var plChangeIDParameter = plChangeID.HasValue ?
                new ObjectParameter("plChangeID", plChangeID) :
                new ObjectParameter("plChangeID", typeof(int));

            // The ten parameters are passed in signature order; each name string must match the
            // function import's parameter.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTable_SaveSamplePointResolution", plDataTableIDParameter, plSiteIDParameter, psSiteParameter, plSamplePointIDParameter, psSamplePointParameter, plIssueIDParameter, plRowIDParameter, plColumnIDParameter, pbCreateAliasParameter, plChangeIDParameter);
        }
    
        /// <summary>
        /// Sends a batch ID and a data type ID; unlike most methods here it takes no change ID, so
        /// no change ID parameter is sent.
        /// </summary>
        public virtual int usp_Batch_DataTables_DiscardData(Nullable<int> plBatchID, Nullable<int> plDataTypeID)
        {
            var plBatchIDParameter = plBatchID.HasValue ?
                new ObjectParameter("plBatchID", plBatchID) :
                new ObjectParameter("plBatchID", typeof(int));

            var plDataTypeIDParameter = plDataTypeID.HasValue ?
                new ObjectParameter("plDataTypeID", plDataTypeID) :
                new ObjectParameter("plDataTypeID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTables_DiscardData", plBatchIDParameter, plDataTypeIDParameter);
        }
    
        /// <summary>
        /// Returns rows for one batch mapped to usp_Batch_DataTables_GetDetails_Result; the
        /// ObjectResult can be read only once.
        /// </summary>
        public virtual ObjectResult<usp_Batch_DataTables_GetDetails_Result> usp_Batch_DataTables_GetDetails(Nullable<int> plBatchID)
        {
            var plBatchIDParameter = plBatchID.HasValue ?
                new ObjectParameter("plBatchID", plBatchID) :
                new ObjectParameter("plBatchID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Batch_DataTables_GetDetails_Result>("usp_Batch_DataTables_GetDetails", plBatchIDParameter);
        }
    
        /// <summary>
        /// Sends a culture name string and a batch ID, then returns the rows mapped to
        /// usp_Batch_DataTables_ListColumnTypes_Result.
        /// </summary>
        public virtual ObjectResult<usp_Batch_DataTables_ListColumnTypes_Result> usp_Batch_DataTables_ListColumnTypes(string sCultureName, Nullable<int> lBatchId)
        {
            // A null culture name is sent as a string-typed parameter with no value; an empty
            // string is sent as an empty value, and this method applies no default culture.
            var sCultureNameParameter = sCultureName != null ?
                new ObjectParameter("sCultureName", sCultureName) :
                new ObjectParameter("sCultureName", typeof(string));

            // The name string uses lBatchId, with a lower-case final d, unlike lBatchID in the
            // pending list method; each string must match its own function import.
            var lBatchIdParameter = lBatchId.HasValue ?
                new ObjectParameter("lBatchId", lBatchId) :
                new ObjectParameter("lBatchId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Batch_DataTables_ListColumnTypes_Result>("usp_Batch_DataTables_ListColumnTypes", sCultureNameParameter, lBatchIdParameter);
        }
    
        /// <summary>
        /// Returns the pending rows for one batch, mapped to
        /// usp_Batch_DataTables_ListPending_Result.
        /// </summary>
        public virtual ObjectResult<usp_Batch_DataTables_ListPending_Result> usp_Batch_DataTables_ListPending(Nullable<int> lBatchID)
        {
            var lBatchIDParameter = lBatchID.HasValue ?
                new ObjectParameter("lBatchID", lBatchID) :
                new ObjectParameter("lBatchID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Batch_DataTables_ListPending_Result>("usp_Batch_DataTables_ListPending", lBatchIDParameter);
        }
    
        /// <summary>
        /// Sends a batch ID, a start step, an end step and a change ID to the processing procedure.
        /// The start and end step values are ints passed independently: this method does not check
        /// that the start comes before the end, or either value against a step range.
        /// </summary>
        public virtual int usp_Batch_DataTables_Process(Nullable<int> plBatchID, Nullable<int> pbStartOnStep, Nullable<int> pbEndOnStep, Nullable<int> plChangeID)
        {
            var plBatchIDParameter = plBatchID.HasValue ?
                new ObjectParameter("plBatchID", plBatchID) :
                new ObjectParameter("plBatchID", typeof(int));

            // A null start step is sent as an int-typed parameter with no value, not replaced by a
            // default step.
            var pbStartOnStepParameter = pbStartOnStep.HasValue ?
                new ObjectParameter("pbStartOnStep", pbStartOnStep) :
                new ObjectParameter("pbStartOnStep", typeof(int));

            var pbEndOnStepParameter = pbEndOnStep.HasValue ?
                new ObjectParameter("pbEndOnStep", pbEndOnStep) :
                new ObjectParameter("pbEndOnStep", typeof(int));

            var plChangeIDParameter = plChangeID.HasValue ?
                new ObjectParameter("plChangeID", plChangeID) :
                new ObjectParameter("plChangeID", typeof(int));

            // The int result is the count ExecuteFunction reports for the whole run; no per-step
            // result comes back through this method.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTables_Process", plBatchIDParameter, pbStartOnStepParameter, pbEndOnStepParameter, plChangeIDParameter);
        }
    
        /// <summary>
        /// Sends a batch ID and a change ID to the remove procedure.
        /// </summary>
        public virtual int usp_Batch_DataTables_Remove(Nullable<int> plBatchID, Nullable<int> plChangeID)
        {
            var plBatchIDParameter = plBatchID.HasValue ?
                new ObjectParameter("plBatchID", plBatchID) :
                new ObjectParameter("plBatchID", typeof(int));

            var plChangeIDParameter = plChangeID.HasValue ?
                new ObjectParameter("plChangeID", plChangeID) :
                new ObjectParameter("plChangeID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTables_Remove", plBatchIDParameter, plChangeIDParameter);
        }
    
        /// <summary>
        /// The change ID is the only argument, so no batch or table argument narrows this call.
        /// </summary>
        public virtual int usp_Batch_DataTables_RemoveAll(Nullable<int> plChangeID)
        {
            var plChangeIDParameter = plChangeID.HasValue ?
                new ObjectParameter("plChangeID", plChangeID) :
                new ObjectParameter("plChangeID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTables_RemoveAll", plChangeIDParameter);
        }
    
        /// <summary>
        /// Sends a batch ID, a form ID, a submission ID and a nullable clear-old-data flag to the
        /// custom form link procedure.
        /// </summary>
        public virtual int usp_Batch_LinkToCustomForm(Nullable<int> plBatchID, Nullable<int> plFormID, Nullable<int> plSubmissionID, Nullable<bool> pbClearOldData)
        {
            var plBatchIDParameter = plBatchID.HasValue ?
                new ObjectParameter("plBatchID", plBatchID) :
                new ObjectParameter("plBatchID", typeof(int));

            var plFormIDParameter = plFormID.HasValue ?
                new ObjectParameter("plFormID", plFormID) :
                new ObjectParameter("plFormID", typeof(int));

            var plSubmissionIDParameter = plSubmissionID.HasValue ?
                new ObjectParameter("plSubmissionID", plSubmissionID) :
                new ObjectParameter("plSubmissionID", typeof(int));

            // The clear flag is sent as true, false, or, when null, a bool-typed parameter with no
            // value, so the procedure can tell an unset flag from false.
            var pbClearOldDataParameter = pbClearOldData.HasValue ?
                new ObjectParameter("pbClearOldData", pbClearOldData) :
                new ObjectParameter("pbClearOldData", typeof(bool));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_LinkToCustomForm", plBatchIDParameter, plFormIDParameter, plSubmissionIDParameter, pbClearOldDataParameter);
        }
    }
}
