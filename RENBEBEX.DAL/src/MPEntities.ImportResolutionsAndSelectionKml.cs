/*
 * Exposes a set of database stored procedures as typed methods on the Entity Framework context.
 * They cover auto-import settings, database log entries, alias lookup, batch saving, per-cell
 * variable and unit resolutions, KML output for a selection, and selection delete checks. Each
 * method wraps its arguments in ObjectParameter objects, giving a null argument a typed parameter
 * with no value. It then hands them, in declared order, to ObjectContext.ExecuteFunction through
 * the IObjectContextAdapter view of this DbContext. The methods share only the context and its
 * connection, and no method here needs another to be called first.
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
        /// Runs usp_AutoImport_SaveFullDetailsFromWeb with 35 arguments and returns its rows as
        /// usp_AutoImport_SaveFullDetailsFromWeb_Result objects. Flag-like arguments are not all
        /// the same type: AutoCommit, TrimSpaces and the Retain/Clear/Detect flags are int, while
        /// DoNotAutomaticallyCommitDuplicates, AutoApproveRecords, the EmbedLinkOn flags,
        /// ClearDuplicatesWhenDone and AssumeBlanksAreSameAsRowAbove are bool. A change to any of
        /// these must keep the C# type and the typeof on the null branch in step. The method is
        /// virtual, so a subclass or mocking framework can override it.
        /// </summary>
        public virtual ObjectResult<usp_AutoImport_SaveFullDetailsFromWeb_Result> usp_AutoImport_SaveFullDetailsFromWeb(Nullable<int> lAutoImportID, string sName, string sBaseStyle, string sSeparator, string defaultComment, Nullable<int> createMissingResolves, string location, string stringDelimeter, Nullable<int> trimSpaces, string blankReplacement, string errorValue, string errorReplacement, Nullable<int> autoCommit, Nullable<int> retainFullFileOnIssue, Nullable<int> clearUncommittedWhenDone, Nullable<int> retainFullFileOnUnresolvedColumn, Nullable<int> detectHeadersOverMultipleRows, Nullable<bool> doNotAutomaticallyCommitDuplicates, Nullable<int> dateFormat, Nullable<bool> autoApproveRecords, string embedFileTypes, Nullable<bool> embedLinkOnBatch, Nullable<bool> embedLinkOnSamplePoint, Nullable<bool> embedLinkOnSampleRef, Nullable<bool> embedLinkOnLabRef, string comment, string updateUser, Nullable<bool> clearDuplicatesWhenDone, Nullable<bool> assumeBlanksAreSameAsRowAbove, Nullable<int> lVariableID, Nullable<int> lUnitID, Nullable<int> lSiteID, Nullable<int> lSamplePointID, Nullable<int> lSourceID, Nullable<int> lSampleTypeID)
        {
            // Worked case: lAutoImportID = 5 gives ObjectParameter("lAutoImportID", 5). A null
            // gives ObjectParameter("lAutoImportID", typeof(int)) with no value, so the parameter
            // is still declared as int and reaches the procedure as a database NULL rather than
            // being left out.
            var lAutoImportIDParameter = lAutoImportID.HasValue ?
                new ObjectParameter("lAutoImportID", lAutoImportID) :
                new ObjectParameter("lAutoImportID", typeof(int));
    
            // Strings use a null check instead of HasValue. Only a null reference becomes a typed
            // NULL; any other string is passed exactly as given.
            var sNameParameter = sName != null ?
                new ObjectParameter("sName", sName) :
                new ObjectParameter("sName", typeof(string));
    
            var sBaseStyleParameter = sBaseStyle != null ?
                new ObjectParameter("sBaseStyle", sBaseStyle) :
                new ObjectParameter("sBaseStyle", typeof(string));
    
            var sSeparatorParameter = sSeparator != null ?
                new ObjectParameter("sSeparator", sSeparator) :
                new ObjectParameter("sSeparator", typeof(string));
    
            // The quoted name, not the C# argument name, is what ExecuteFunction matches against
            // the function import's parameters. Here it is "DefaultComment" while the argument is
            // defaultComment, so renaming the C# argument is harmless but changing the string
            // breaks the call.
            var defaultCommentParameter = defaultComment != null ?
                new ObjectParameter("DefaultComment", defaultComment) :
                new ObjectParameter("DefaultComment", typeof(string));
    
            // CreateMissingResolves is carried as int, not bool. A null is still sent with type
            // int, so the procedure receives an int-typed NULL.
            var createMissingResolvesParameter = createMissingResolves.HasValue ?
                new ObjectParameter("CreateMissingResolves", createMissingResolves) :
                new ObjectParameter("CreateMissingResolves", typeof(int));
    
            var locationParameter = location != null ?
                new ObjectParameter("Location", location) :
                new ObjectParameter("Location", typeof(string));
    
            var stringDelimeterParameter = stringDelimeter != null ?
                new ObjectParameter("StringDelimeter", stringDelimeter) :
                new ObjectParameter("StringDelimeter", typeof(string));
    
            var trimSpacesParameter = trimSpaces.HasValue ?
                new ObjectParameter("TrimSpaces", trimSpaces) :
                new ObjectParameter("TrimSpaces", typeof(int));
    
            var blankReplacementParameter = blankReplacement != null ?
                new ObjectParameter("BlankReplacement", blankReplacement) :
                new ObjectParameter("BlankReplacement", typeof(string));
    
            var errorValueParameter = errorValue != null ?
                new ObjectParameter("ErrorValue", errorValue) :
                new ObjectParameter("ErrorValue", typeof(string));
    
            var errorReplacementParameter = errorReplacement != null ?
                new ObjectParameter("ErrorReplacement", errorReplacement) :
                new ObjectParameter("ErrorReplacement", typeof(string));
    
            var autoCommitParameter = autoCommit.HasValue ?
                new ObjectParameter("AutoCommit", autoCommit) :
                new ObjectParameter("AutoCommit", typeof(int));
    
            var retainFullFileOnIssueParameter = retainFullFileOnIssue.HasValue ?
                new ObjectParameter("RetainFullFileOnIssue", retainFullFileOnIssue) :
                new ObjectParameter("RetainFullFileOnIssue", typeof(int));
    
            var clearUncommittedWhenDoneParameter = clearUncommittedWhenDone.HasValue ?
                new ObjectParameter("ClearUncommittedWhenDone", clearUncommittedWhenDone) :
                new ObjectParameter("ClearUncommittedWhenDone", typeof(int));
    
            var retainFullFileOnUnresolvedColumnParameter = retainFullFileOnUnresolvedColumn.HasValue ?
                new ObjectParameter("RetainFullFileOnUnresolvedColumn", retainFullFileOnUnresolvedColumn) :
                new ObjectParameter("RetainFullFileOnUnresolvedColumn", typeof(int));
    
            var detectHeadersOverMultipleRowsParameter = detectHeadersOverMultipleRows.HasValue ?
                new ObjectParameter("DetectHeadersOverMultipleRows", detectHeadersOverMultipleRows) :
                new ObjectParameter("DetectHeadersOverMultipleRows", typeof(int));
    
            // This is the first bool-typed flag in the list. Its null branch uses typeof(bool), so
            // a missing value arrives as a bit-typed NULL instead of an int one.
            var doNotAutomaticallyCommitDuplicatesParameter = doNotAutomaticallyCommitDuplicates.HasValue ?
                new ObjectParameter("DoNotAutomaticallyCommitDuplicates", doNotAutomaticallyCommitDuplicates) :
                new ObjectParameter("DoNotAutomaticallyCommitDuplicates", typeof(bool));
    
            // DateFormat is passed as an int code. No conversion or range check happens here, so
            // any int, including negatives, goes through unchanged.
            var dateFormatParameter = dateFormat.HasValue ?
                new ObjectParameter("DateFormat", dateFormat) :
                new ObjectParameter("DateFormat", typeof(int));
    
            var autoApproveRecordsParameter = autoApproveRecords.HasValue ?
                new ObjectParameter("AutoApproveRecords", autoApproveRecords) :
                new ObjectParameter("AutoApproveRecords", typeof(bool));
    
            var embedFileTypesParameter = embedFileTypes != null ?
                new ObjectParameter("EmbedFileTypes", embedFileTypes) :
                new ObjectParameter("EmbedFileTypes", typeof(string));
    
            var embedLinkOnBatchParameter = embedLinkOnBatch.HasValue ?
                new ObjectParameter("EmbedLinkOnBatch", embedLinkOnBatch) :
                new ObjectParameter("EmbedLinkOnBatch", typeof(bool));
    
            var embedLinkOnSamplePointParameter = embedLinkOnSamplePoint.HasValue ?
                new ObjectParameter("EmbedLinkOnSamplePoint", embedLinkOnSamplePoint) :
                new ObjectParameter("EmbedLinkOnSamplePoint", typeof(bool));
    
            var embedLinkOnSampleRefParameter = embedLinkOnSampleRef.HasValue ?
                new ObjectParameter("EmbedLinkOnSampleRef", embedLinkOnSampleRef) :
                new ObjectParameter("EmbedLinkOnSampleRef", typeof(bool));
    
            var embedLinkOnLabRefParameter = embedLinkOnLabRef.HasValue ?
                new ObjectParameter("EmbedLinkOnLabRef", embedLinkOnLabRef) :
                new ObjectParameter("EmbedLinkOnLabRef", typeof(bool));
    
            var commentParameter = comment != null ?
                new ObjectParameter("Comment", comment) :
                new ObjectParameter("Comment", typeof(string));
    
            // The parameter name is "updateUser" in lower camel case, unlike most of its
            // neighbours. It must stay spelled this way to match the function import.
            var updateUserParameter = updateUser != null ?
                new ObjectParameter("updateUser", updateUser) :
                new ObjectParameter("updateUser", typeof(string));
    
            var clearDuplicatesWhenDoneParameter = clearDuplicatesWhenDone.HasValue ?
                new ObjectParameter("ClearDuplicatesWhenDone", clearDuplicatesWhenDone) :
                new ObjectParameter("ClearDuplicatesWhenDone", typeof(bool));
    
            var assumeBlanksAreSameAsRowAboveParameter = assumeBlanksAreSameAsRowAbove.HasValue ?
                new ObjectParameter("AssumeBlanksAreSameAsRowAbove", assumeBlanksAreSameAsRowAbove) :
                new ObjectParameter("AssumeBlanksAreSameAsRowAbove", typeof(bool));
    
            // The six trailing IDs are all nullable ints handled the same way. Any subset can be
            // NULL and the procedure still receives all of them.
            var lVariableIDParameter = lVariableID.HasValue ?
                new ObjectParameter("lVariableID", lVariableID) :
                new ObjectParameter("lVariableID", typeof(int));
    
            var lUnitIDParameter = lUnitID.HasValue ?
                new ObjectParameter("lUnitID", lUnitID) :
                new ObjectParameter("lUnitID", typeof(int));
    
            var lSiteIDParameter = lSiteID.HasValue ?
                new ObjectParameter("lSiteID", lSiteID) :
                new ObjectParameter("lSiteID", typeof(int));
    
            var lSamplePointIDParameter = lSamplePointID.HasValue ?
                new ObjectParameter("lSamplePointID", lSamplePointID) :
                new ObjectParameter("lSamplePointID", typeof(int));
    
            var lSourceIDParameter = lSourceID.HasValue ?
                new ObjectParameter("lSourceID", lSourceID) :
                new ObjectParameter("lSourceID", typeof(int));
    
            var lSampleTypeIDParameter = lSampleTypeID.HasValue ?
                new ObjectParameter("lSampleTypeID", lSampleTypeID) :
                new ObjectParameter("lSampleTypeID", typeof(int));
    
            // Arguments are passed in the same order as the method signature. The command runs
            // when ExecuteFunction is called, and the returned ObjectResult reads rows from the
            // open data reader as it is enumerated. It can therefore be enumerated only once and
            // should be disposed; copy it with ToList if the rows are needed twice.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_AutoImport_SaveFullDetailsFromWeb_Result>("usp_AutoImport_SaveFullDetailsFromWeb", lAutoImportIDParameter, sNameParameter, sBaseStyleParameter, sSeparatorParameter, defaultCommentParameter, createMissingResolvesParameter, locationParameter, stringDelimeterParameter, trimSpacesParameter, blankReplacementParameter, errorValueParameter, errorReplacementParameter, autoCommitParameter, retainFullFileOnIssueParameter, clearUncommittedWhenDoneParameter, retainFullFileOnUnresolvedColumnParameter, detectHeadersOverMultipleRowsParameter, doNotAutomaticallyCommitDuplicatesParameter, dateFormatParameter, autoApproveRecordsParameter, embedFileTypesParameter, embedLinkOnBatchParameter, embedLinkOnSamplePointParameter, embedLinkOnSampleRefParameter, embedLinkOnLabRefParameter, commentParameter, updateUserParameter, clearDuplicatesWhenDoneParameter, assumeBlanksAreSameAsRowAboveParameter, lVariableIDParameter, lUnitIDParameter, lSiteIDParameter, lSamplePointIDParameter, lSourceIDParameter, lSampleTypeIDParameter);
        }
    
        /// <summary>
        /// Writes a log entry through sp_AddDBLog. Unlike the other arguments, piRecordID arrives
        /// as a ready-made ObjectParameter and is passed through untouched, so the procedure can
        /// write a value back into it. The caller must build it with the name piRecordID and the
        /// type the function import declares, then read piRecordID.Value after the call returns.
        /// The int result is the non-generic ExecuteFunction result, the affected-row count
        /// reported by the provider, not the record id.
        /// </summary>
        public virtual int sp_AddDBLog(string psMessage, Nullable<int> piErrorNumber, string psLocation, string psSource, Nullable<int> piSeverity, string psMP5Version, Nullable<int> piParentID, ObjectParameter piRecordID, string psProcessName)
        {
            var psMessageParameter = psMessage != null ?
                new ObjectParameter("psMessage", psMessage) :
                new ObjectParameter("psMessage", typeof(string));
    
            // Severity, error number and parent id are nullable ints with no range check. A null
            // for piParentID reaches the procedure as an int-typed NULL.
            var piErrorNumberParameter = piErrorNumber.HasValue ?
                new ObjectParameter("piErrorNumber", piErrorNumber) :
                new ObjectParameter("piErrorNumber", typeof(int));
    
            var psLocationParameter = psLocation != null ?
                new ObjectParameter("psLocation", psLocation) :
                new ObjectParameter("psLocation", typeof(string));
    
            var psSourceParameter = psSource != null ?
                new ObjectParameter("psSource", psSource) :
                new ObjectParameter("psSource", typeof(string));
    
            var piSeverityParameter = piSeverity.HasValue ?
                new ObjectParameter("piSeverity", piSeverity) :
                new ObjectParameter("piSeverity", typeof(int));
    
            var psMP5VersionParameter = psMP5Version != null ?
                new ObjectParameter("psMP5Version", psMP5Version) :
                new ObjectParameter("psMP5Version", typeof(string));
    
            var piParentIDParameter = piParentID.HasValue ?
                new ObjectParameter("piParentID", piParentID) :
                new ObjectParameter("piParentID", typeof(int));
    
            var psProcessNameParameter = psProcessName != null ?
                new ObjectParameter("psProcessName", psProcessName) :
                new ObjectParameter("psProcessName", typeof(string));
    
            // piRecordID sits between piParentID and psProcessName, matching the signature order.
            // Because this non-generic call finishes executing before it returns, any value the
            // procedure writes into piRecordID is already set when the method returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_AddDBLog", psMessageParameter, piErrorNumberParameter, psLocationParameter, psSourceParameter, piSeverityParameter, psMP5VersionParameter, piParentIDParameter, piRecordID, psProcessNameParameter);
        }
    
        /// <summary>
        /// Looks up aliases for an object type, object id and auto-import id, returning rows of
        /// usp_AliasGetAllAliasesForObjectIDObjectTypeAutoImport_Result. Any of the three may be
        /// null and is sent as an int-typed NULL. The returned ObjectResult can be read only once.
        /// </summary>
        public virtual ObjectResult<usp_AliasGetAllAliasesForObjectIDObjectTypeAutoImport_Result> usp_AliasGetAllAliasesForObjectIDObjectTypeAutoImport(Nullable<int> lObjectTypeID, Nullable<int> lObjectID, Nullable<int> lAutoImportID)
        {
            var lObjectTypeIDParameter = lObjectTypeID.HasValue ?
                new ObjectParameter("lObjectTypeID", lObjectTypeID) :
                new ObjectParameter("lObjectTypeID", typeof(int));
    
            var lObjectIDParameter = lObjectID.HasValue ?
                new ObjectParameter("lObjectID", lObjectID) :
                new ObjectParameter("lObjectID", typeof(int));
    
            var lAutoImportIDParameter = lAutoImportID.HasValue ?
                new ObjectParameter("lAutoImportID", lAutoImportID) :
                new ObjectParameter("lAutoImportID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_AliasGetAllAliasesForObjectIDObjectTypeAutoImport_Result>("usp_AliasGetAllAliasesForObjectIDObjectTypeAutoImport", lObjectTypeIDParameter, lObjectIDParameter, lAutoImportIDParameter);
        }
    
        /// <summary>
        /// Saves a batch record through sp_SaveBatch. plBatchID is a caller-built ObjectParameter
        /// passed through as is, like piRecordID in sp_AddDBLog, so the procedure can read and
        /// write it. Its Value after the call holds whatever the procedure left there. All other
        /// arguments are wrapped here, and the int result is the provider's affected-row count.
        /// </summary>
        public virtual int sp_SaveBatch(ObjectParameter plBatchID, Nullable<int> plUserID, string psFileName, Nullable<System.DateTime> pdtAdded, Nullable<int> plRecords, Nullable<int> plDiscarded, Nullable<bool> pbChecked, Nullable<System.DateTime> pdtChecked, string psCheckedBy, Nullable<System.DateTime> pdtRecordsStart, Nullable<System.DateTime> pdtRecordsEnd, Nullable<int> plImportStatusID, Nullable<bool> pbAllFail, Nullable<int> plAutoImportID, Nullable<int> plWebImportID, Nullable<System.DateTime> pdtLastProcess, Nullable<int> plProcessCommitted, Nullable<int> plProcessRejected, string psOriginalDecimalSymbol, Nullable<int> plEmbeddedFileID)
        {
            var plUserIDParameter = plUserID.HasValue ?
                new ObjectParameter("plUserID", plUserID) :
                new ObjectParameter("plUserID", typeof(int));
    
            var psFileNameParameter = psFileName != null ?
                new ObjectParameter("psFileName", psFileName) :
                new ObjectParameter("psFileName", typeof(string));
    
            // Nullable DateTime values use typeof(System.DateTime) on the null branch. For
            // example, a null pdtAdded reaches the procedure as a date-typed NULL. A value is
            // passed as the DateTime it holds, with no conversion of Kind or time zone here.
            var pdtAddedParameter = pdtAdded.HasValue ?
                new ObjectParameter("pdtAdded", pdtAdded) :
                new ObjectParameter("pdtAdded", typeof(System.DateTime));
    
            var plRecordsParameter = plRecords.HasValue ?
                new ObjectParameter("plRecords", plRecords) :
                new ObjectParameter("plRecords", typeof(int));
    
            var plDiscardedParameter = plDiscarded.HasValue ?
                new ObjectParameter("plDiscarded", plDiscarded) :
                new ObjectParameter("plDiscarded", typeof(int));
    
            // pbChecked, pdtChecked and psCheckedBy are wrapped independently. Nothing here
            // requires them to agree, so a true pbChecked with a null pdtChecked is sent as given.
            var pbCheckedParameter = pbChecked.HasValue ?
                new ObjectParameter("pbChecked", pbChecked) :
                new ObjectParameter("pbChecked", typeof(bool));
    
            var pdtCheckedParameter = pdtChecked.HasValue ?
                new ObjectParameter("pdtChecked", pdtChecked) :
                new ObjectParameter("pdtChecked", typeof(System.DateTime));
    
            var psCheckedByParameter = psCheckedBy != null ?
                new ObjectParameter("psCheckedBy", psCheckedBy) :
                new ObjectParameter("psCheckedBy", typeof(string));
    
            var pdtRecordsStartParameter = pdtRecordsStart.HasValue ?
                new ObjectParameter("pdtRecordsStart", pdtRecordsStart) :
                new ObjectParameter("pdtRecordsStart", typeof(System.DateTime));
    
            var pdtRecordsEndParameter = pdtRecordsEnd.HasValue ?
                new ObjectParameter("pdtRecordsEnd", pdtRecordsEnd) :
                new ObjectParameter("pdtRecordsEnd", typeof(System.DateTime));
    
            var plImportStatusIDParameter = plImportStatusID.HasValue ?
                new ObjectParameter("plImportStatusID", plImportStatusID) :
                new ObjectParameter("plImportStatusID", typeof(int));
    
            var pbAllFailParameter = pbAllFail.HasValue ?
                new ObjectParameter("pbAllFail", pbAllFail) :
                new ObjectParameter("pbAllFail", typeof(bool));
    
            // plAutoImportID and plWebImportID are both optional ints. Either, both or neither may
            // be NULL in the call.
            var plAutoImportIDParameter = plAutoImportID.HasValue ?
                new ObjectParameter("plAutoImportID", plAutoImportID) :
                new ObjectParameter("plAutoImportID", typeof(int));
    
            var plWebImportIDParameter = plWebImportID.HasValue ?
                new ObjectParameter("plWebImportID", plWebImportID) :
                new ObjectParameter("plWebImportID", typeof(int));
    
            var pdtLastProcessParameter = pdtLastProcess.HasValue ?
                new ObjectParameter("pdtLastProcess", pdtLastProcess) :
                new ObjectParameter("pdtLastProcess", typeof(System.DateTime));
    
            var plProcessCommittedParameter = plProcessCommitted.HasValue ?
                new ObjectParameter("plProcessCommitted", plProcessCommitted) :
                new ObjectParameter("plProcessCommitted", typeof(int));
    
            var plProcessRejectedParameter = plProcessRejected.HasValue ?
                new ObjectParameter("plProcessRejected", plProcessRejected) :
                new ObjectParameter("plProcessRejected", typeof(int));
    
            // The decimal symbol is passed as a plain string. Only null becomes a typed NULL; any
            // other value, whatever its length, goes through unchanged.
            var psOriginalDecimalSymbolParameter = psOriginalDecimalSymbol != null ?
                new ObjectParameter("psOriginalDecimalSymbol", psOriginalDecimalSymbol) :
                new ObjectParameter("psOriginalDecimalSymbol", typeof(string));
    
            var plEmbeddedFileIDParameter = plEmbeddedFileID.HasValue ?
                new ObjectParameter("plEmbeddedFileID", plEmbeddedFileID) :
                new ObjectParameter("plEmbeddedFileID", typeof(int));
    
            // plBatchID goes first, before the wrapped parameters, matching its position in the
            // signature. Reordering the arguments here would misalign them only if the function
            // import's own order were not used for matching, so keep this list and the signature
            // in step.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_SaveBatch", plBatchID, plUserIDParameter, psFileNameParameter, pdtAddedParameter, plRecordsParameter, plDiscardedParameter, pbCheckedParameter, pdtCheckedParameter, psCheckedByParameter, pdtRecordsStartParameter, pdtRecordsEndParameter, plImportStatusIDParameter, pbAllFailParameter, plAutoImportIDParameter, plWebImportIDParameter, pdtLastProcessParameter, plProcessCommittedParameter, plProcessRejectedParameter, psOriginalDecimalSymbolParameter, plEmbeddedFileIDParameter);
        }
    
        /// <summary>
        /// Saves a variable resolution for one cell, identified by data table, row and column ids,
        /// with both an id and a text value. Each of the five arguments is wrapped on its own, so
        /// an id with a null text, or a text with a null id, is sent as given. The int result is
        /// the provider's affected-row count.
        /// </summary>
        public virtual int usp_Batch_DataTable_SaveVariableResolution(Nullable<int> plDataTableID, Nullable<int> plRowID, Nullable<int> plColumnID, Nullable<int> plVariableID, string psVariable)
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
    
            var plVariableIDParameter = plVariableID.HasValue ?
                new ObjectParameter("plVariableID", plVariableID) :
                new ObjectParameter("plVariableID", typeof(int));
    
            var psVariableParameter = psVariable != null ?
                new ObjectParameter("psVariable", psVariable) :
                new ObjectParameter("psVariable", typeof(string));
    
            // The five parameters are passed in signature order, and the call executes before
            // returning.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTable_SaveVariableResolution", plDataTableIDParameter, plRowIDParameter, plColumnIDParameter, plVariableIDParameter, psVariableParameter);
        }
    
        /// <summary>
        /// Mirrors the variable-resolution method above, but for units, with plUnitID and psUnit in
        /// place of the variable id and text. The same null handling applies to each argument.
        /// </summary>
        public virtual int usp_Batch_DataTable_SaveUnitResolution(Nullable<int> plDataTableID, Nullable<int> plRowID, Nullable<int> plColumnID, Nullable<int> plUnitID, string psUnit)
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
    
            var plUnitIDParameter = plUnitID.HasValue ?
                new ObjectParameter("plUnitID", plUnitID) :
                new ObjectParameter("plUnitID", typeof(int));
    
            var psUnitParameter = psUnit != null ?
                new ObjectParameter("psUnit", psUnit) :
                new ObjectParameter("psUnit", typeof(string));
    
            // The call executes immediately and returns the provider's affected-row count.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTable_SaveUnitResolution", plDataTableIDParameter, plRowIDParameter, plColumnIDParameter, plUnitIDParameter, psUnitParameter);
        }
    
        /// <summary>
        /// Returns KML data for a selection as sproc_WEB_Selection_KML_Result rows.
        /// numberDecimalSeparator is passed to the procedure unchanged, and a null becomes a
        /// string-typed NULL.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_Selection_KML_Result> sproc_WEB_Selection_KML(Nullable<int> plSelectionID, string numberDecimalSeparator)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var numberDecimalSeparatorParameter = numberDecimalSeparator != null ?
                new ObjectParameter("numberDecimalSeparator", numberDecimalSeparator) :
                new ObjectParameter("numberDecimalSeparator", typeof(string));
    
            // The rows stream from the open reader, so the result can be enumerated only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Selection_KML_Result>("sproc_WEB_Selection_KML", plSelectionIDParameter, numberDecimalSeparatorParameter);
        }
    
        /// <summary>
        /// Takes the same two inputs as sproc_WEB_Selection_KML but asks ExecuteFunction for
        /// ObjectResult&lt;string&gt;. Each result row is materialized as a single string instead
        /// of a complex result type.
        /// </summary>
        public virtual ObjectResult<string> sproc_WEB_SelectionDataSwitched_KML(Nullable<int> plSelectionID, string numberDecimalSeparator)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var numberDecimalSeparatorParameter = numberDecimalSeparator != null ?
                new ObjectParameter("numberDecimalSeparator", numberDecimalSeparator) :
                new ObjectParameter("numberDecimalSeparator", typeof(string));
    
            // As with the other ObjectResult methods, read the strings once, or copy them, before
            // enumerating again.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("sproc_WEB_SelectionDataSwitched_KML", plSelectionIDParameter, numberDecimalSeparatorParameter);
        }
    
        /// <summary>
        /// Runs the delete check for a selection and returns usp_Selection_CheckDelete_Result rows.
        /// Nothing in this method ties it to sp_DeleteSelection, so whether the check runs before a
        /// delete is up to the caller.
        /// </summary>
        public virtual ObjectResult<usp_Selection_CheckDelete_Result> usp_Selection_CheckDelete(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Selection_CheckDelete_Result>("usp_Selection_CheckDelete", plSelectionIDParameter);
        }
    
        /// <summary>
        /// Deletes a selection through sp_DeleteSelection and returns the provider's affected-row
        /// count. A null plSelectionID is still sent, as an int-typed NULL, rather than being
        /// rejected here.
        /// </summary>
        public virtual int sp_DeleteSelection(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_DeleteSelection", plSelectionIDParameter);
        }
    }
}
