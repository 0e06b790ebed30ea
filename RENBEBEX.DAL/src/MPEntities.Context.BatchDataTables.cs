/*
 * Wraps stored procedures as typed methods on the Entity Framework context, so callers run
 * database routines without building commands by hand. Every method follows one path. Each
 * argument becomes a named ObjectParameter: a present value is bound directly, and a null becomes
 * a typed parameter with no value. The full set is then handed to ObjectContext.ExecuteFunction
 * under the routine's name. Methods with a declared result type return an ObjectResult that yields
 * the procedure's rows, while the two without one return the integer EF reports for the command.
 * The methods keep no state of their own beyond the context they run on, so no call order is
 * required between them.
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
        /// Saves a threshold rule's whole definition in one call to
        /// sproc_WEB_ThresholdRuleObject_SaveOneGo and returns the rows it yields as
        /// sproc_WEB_ThresholdRuleObject_SaveOneGo_Result objects. The method is virtual, so a
        /// derived context or test double can replace it. Every parameter is optional in the same
        /// way: passing null sends database NULL rather than a default, so a caller must choose
        /// deliberately between null and a value such as 0 or false.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_ThresholdRuleObject_SaveOneGo_Result> sproc_WEB_ThresholdRuleObject_SaveOneGo(Nullable<int> plThresholdRuleID, Nullable<int> plThresholdID, string psRuleName, Nullable<int> plThresholdLevelTypeID, Nullable<int> plConsecutiveBreaches, Nullable<int> plConsecutiveBreachWindow, Nullable<byte> pyComparisonType, Nullable<int> plComparisonObjectID, Nullable<byte> pyComparisonOperator, Nullable<int> pyComparisonInterpolation, Nullable<byte> pyComparisonLocationMapping, Nullable<int> plComparisonSamplePointID, Nullable<System.DateTime> pdtStartDate, Nullable<System.DateTime> pdtEndDate, Nullable<bool> pbFilterTime, Nullable<System.DateTime> pdtFilterStartTime, Nullable<System.DateTime> pdtFilterEndTime, Nullable<bool> pbFilterMonth, Nullable<byte> pyStartMonth, Nullable<byte> pyEndMonth, Nullable<bool> pbFilterMonday, Nullable<bool> pbFilterTuesday, Nullable<bool> pbFilterWednesday, Nullable<bool> pbFilterThursday, Nullable<bool> pbFilterFriday, Nullable<bool> pbFilterSaturday, Nullable<bool> pbFilterSunday, Nullable<byte> pyNumericFilter, Nullable<int> plNumericFilterObjectID, Nullable<byte> pyNumericFilterType, Nullable<double> pdFilterLow, Nullable<double> pdFilterHigh, Nullable<int> pyNumericFilterInterpolation, Nullable<byte> pyNumericFilterLocationMapping, Nullable<int> plNumericFilterSamplePointID, Nullable<bool> pbAllVariables, Nullable<bool> pbAllSamplePoints, Nullable<bool> pbAllSources, Nullable<bool> pbAllSampleTypes, Nullable<bool> pbAllDataQualifiers, Nullable<int> plUpdateUserID, Nullable<byte> pyConsecutiveBreachMode, Nullable<byte> pyConsecutiveBreachPeriod, string cbArraySelectedVariables, string cbArraySelectedSources, string cbArraySelectedSampleTypes, string cbArraySelectedDataQualifiers, string ddlArraySelectedSamplePoints, string ddlArraySelectedSamplePointsRelatedLocations, string ddlArraySelectedSamplePointsRelatedLocationsFilter, string ddlArraySelectedSamplePointsRelatedLocationsCompare, string ddlArraySelectedFilterConstaints, Nullable<int> originatingThresholdRuleIDIfRequestingCopy, Nullable<int> lastOrder)
        {
            // This null-versus-value pattern repeats for every argument below. With
            // plThresholdRuleID = 42 the parameter is built with the value 42. With null it is
            // built from typeof(int) only, which tells EF the database type to bind while leaving
            // the value NULL. The name string must match the function import's parameter name in
            // the model.
            var plThresholdRuleIDParameter = plThresholdRuleID.HasValue ?
                new ObjectParameter("plThresholdRuleID", plThresholdRuleID) :
                new ObjectParameter("plThresholdRuleID", typeof(int));
    
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            // Reference-typed arguments are tested against null instead of HasValue. Any non-null
            // string, even a zero-length one, is sent as that value, and only null becomes NULL.
            var psRuleNameParameter = psRuleName != null ?
                new ObjectParameter("psRuleName", psRuleName) :
                new ObjectParameter("psRuleName", typeof(string));
    
            var plThresholdLevelTypeIDParameter = plThresholdLevelTypeID.HasValue ?
                new ObjectParameter("plThresholdLevelTypeID", plThresholdLevelTypeID) :
                new ObjectParameter("plThresholdLevelTypeID", typeof(int));
    
            var plConsecutiveBreachesParameter = plConsecutiveBreaches.HasValue ?
                new ObjectParameter("plConsecutiveBreaches", plConsecutiveBreaches) :
                new ObjectParameter("plConsecutiveBreaches", typeof(int));
    
            var plConsecutiveBreachWindowParameter = plConsecutiveBreachWindow.HasValue ?
                new ObjectParameter("plConsecutiveBreachWindow", plConsecutiveBreachWindow) :
                new ObjectParameter("plConsecutiveBreachWindow", typeof(int));
    
            // The typeof in each null branch mirrors the argument's own C# type, here byte for a
            // Nullable<byte>, so the bound type is the same whether or not a value is present.
            // Changing an argument's type means changing both branches together.
            var pyComparisonTypeParameter = pyComparisonType.HasValue ?
                new ObjectParameter("pyComparisonType", pyComparisonType) :
                new ObjectParameter("pyComparisonType", typeof(byte));
    
            var plComparisonObjectIDParameter = plComparisonObjectID.HasValue ?
                new ObjectParameter("plComparisonObjectID", plComparisonObjectID) :
                new ObjectParameter("plComparisonObjectID", typeof(int));
    
            var pyComparisonOperatorParameter = pyComparisonOperator.HasValue ?
                new ObjectParameter("pyComparisonOperator", pyComparisonOperator) :
                new ObjectParameter("pyComparisonOperator", typeof(byte));
    
            var pyComparisonInterpolationParameter = pyComparisonInterpolation.HasValue ?
                new ObjectParameter("pyComparisonInterpolation", pyComparisonInterpolation) :
                new ObjectParameter("pyComparisonInterpolation", typeof(int));
    
            var pyComparisonLocationMappingParameter = pyComparisonLocationMapping.HasValue ?
                new ObjectParameter("pyComparisonLocationMapping", pyComparisonLocationMapping) :
                new ObjectParameter("pyComparisonLocationMapping", typeof(byte));
    
            var plComparisonSamplePointIDParameter = plComparisonSamplePointID.HasValue ?
                new ObjectParameter("plComparisonSamplePointID", plComparisonSamplePointID) :
                new ObjectParameter("plComparisonSamplePointID", typeof(int));
    
            // Dates are passed as DateTime values with no conversion or time-zone handling in this
            // method, so whatever Kind and time of day the caller supplies reaches the procedure
            // as is.
            var pdtStartDateParameter = pdtStartDate.HasValue ?
                new ObjectParameter("pdtStartDate", pdtStartDate) :
                new ObjectParameter("pdtStartDate", typeof(System.DateTime));
    
            var pdtEndDateParameter = pdtEndDate.HasValue ?
                new ObjectParameter("pdtEndDate", pdtEndDate) :
                new ObjectParameter("pdtEndDate", typeof(System.DateTime));
    
            var pbFilterTimeParameter = pbFilterTime.HasValue ?
                new ObjectParameter("pbFilterTime", pbFilterTime) :
                new ObjectParameter("pbFilterTime", typeof(bool));
    
            // Filter start and end times are DateTime rather than TimeSpan, so the date part of
            // the value is sent as well; this method does not strip it.
            var pdtFilterStartTimeParameter = pdtFilterStartTime.HasValue ?
                new ObjectParameter("pdtFilterStartTime", pdtFilterStartTime) :
                new ObjectParameter("pdtFilterStartTime", typeof(System.DateTime));
    
            var pdtFilterEndTimeParameter = pdtFilterEndTime.HasValue ?
                new ObjectParameter("pdtFilterEndTime", pdtFilterEndTime) :
                new ObjectParameter("pdtFilterEndTime", typeof(System.DateTime));
    
            var pbFilterMonthParameter = pbFilterMonth.HasValue ?
                new ObjectParameter("pbFilterMonth", pbFilterMonth) :
                new ObjectParameter("pbFilterMonth", typeof(bool));
    
            var pyStartMonthParameter = pyStartMonth.HasValue ?
                new ObjectParameter("pyStartMonth", pyStartMonth) :
                new ObjectParameter("pyStartMonth", typeof(byte));
    
            var pyEndMonthParameter = pyEndMonth.HasValue ?
                new ObjectParameter("pyEndMonth", pyEndMonth) :
                new ObjectParameter("pyEndMonth", typeof(byte));
    
            // The seven weekday flags are three-state. True and false are sent as bit values,
            // while null sends NULL, so a caller passing pbFilterMonday = false and one passing
            // null give the procedure different inputs.
            var pbFilterMondayParameter = pbFilterMonday.HasValue ?
                new ObjectParameter("pbFilterMonday", pbFilterMonday) :
                new ObjectParameter("pbFilterMonday", typeof(bool));
    
            var pbFilterTuesdayParameter = pbFilterTuesday.HasValue ?
                new ObjectParameter("pbFilterTuesday", pbFilterTuesday) :
                new ObjectParameter("pbFilterTuesday", typeof(bool));
    
            var pbFilterWednesdayParameter = pbFilterWednesday.HasValue ?
                new ObjectParameter("pbFilterWednesday", pbFilterWednesday) :
                new ObjectParameter("pbFilterWednesday", typeof(bool));
    
            var pbFilterThursdayParameter = pbFilterThursday.HasValue ?
                new ObjectParameter("pbFilterThursday", pbFilterThursday) :
                new ObjectParameter("pbFilterThursday", typeof(bool));
    
            var pbFilterFridayParameter = pbFilterFriday.HasValue ?
                new ObjectParameter("pbFilterFriday", pbFilterFriday) :
                new ObjectParameter("pbFilterFriday", typeof(bool));
    
            var pbFilterSaturdayParameter = pbFilterSaturday.HasValue ?
                new ObjectParameter("pbFilterSaturday", pbFilterSaturday) :
                new ObjectParameter("pbFilterSaturday", typeof(bool));
    
            var pbFilterSundayParameter = pbFilterSunday.HasValue ?
                new ObjectParameter("pbFilterSunday", pbFilterSunday) :
                new ObjectParameter("pbFilterSunday", typeof(bool));
    
            var pyNumericFilterParameter = pyNumericFilter.HasValue ?
                new ObjectParameter("pyNumericFilter", pyNumericFilter) :
                new ObjectParameter("pyNumericFilter", typeof(byte));
    
            var plNumericFilterObjectIDParameter = plNumericFilterObjectID.HasValue ?
                new ObjectParameter("plNumericFilterObjectID", plNumericFilterObjectID) :
                new ObjectParameter("plNumericFilterObjectID", typeof(int));
    
            var pyNumericFilterTypeParameter = pyNumericFilterType.HasValue ?
                new ObjectParameter("pyNumericFilterType", pyNumericFilterType) :
                new ObjectParameter("pyNumericFilterType", typeof(byte));
    
            // The low and high bounds are sent independently and nothing here compares them, so
            // with pdFilterLow = 10.0 and pdFilterHigh = 5.0 both values reach the procedure
            // unchanged.
            var pdFilterLowParameter = pdFilterLow.HasValue ?
                new ObjectParameter("pdFilterLow", pdFilterLow) :
                new ObjectParameter("pdFilterLow", typeof(double));
    
            var pdFilterHighParameter = pdFilterHigh.HasValue ?
                new ObjectParameter("pdFilterHigh", pdFilterHigh) :
                new ObjectParameter("pdFilterHigh", typeof(double));
    
            var pyNumericFilterInterpolationParameter = pyNumericFilterInterpolation.HasValue ?
                new ObjectParameter("pyNumericFilterInterpolation", pyNumericFilterInterpolation) :
                new ObjectParameter("pyNumericFilterInterpolation", typeof(int));
    
            var pyNumericFilterLocationMappingParameter = pyNumericFilterLocationMapping.HasValue ?
                new ObjectParameter("pyNumericFilterLocationMapping", pyNumericFilterLocationMapping) :
                new ObjectParameter("pyNumericFilterLocationMapping", typeof(byte));
    
            var plNumericFilterSamplePointIDParameter = plNumericFilterSamplePointID.HasValue ?
                new ObjectParameter("plNumericFilterSamplePointID", plNumericFilterSamplePointID) :
                new ObjectParameter("plNumericFilterSamplePointID", typeof(int));
    
            // The pbAll flags travel alongside the matching selection strings further down. This
            // method sends both exactly as given and does not reconcile a true flag with a
            // non-empty selection.
            var pbAllVariablesParameter = pbAllVariables.HasValue ?
                new ObjectParameter("pbAllVariables", pbAllVariables) :
                new ObjectParameter("pbAllVariables", typeof(bool));
    
            var pbAllSamplePointsParameter = pbAllSamplePoints.HasValue ?
                new ObjectParameter("pbAllSamplePoints", pbAllSamplePoints) :
                new ObjectParameter("pbAllSamplePoints", typeof(bool));
    
            var pbAllSourcesParameter = pbAllSources.HasValue ?
                new ObjectParameter("pbAllSources", pbAllSources) :
                new ObjectParameter("pbAllSources", typeof(bool));
    
            var pbAllSampleTypesParameter = pbAllSampleTypes.HasValue ?
                new ObjectParameter("pbAllSampleTypes", pbAllSampleTypes) :
                new ObjectParameter("pbAllSampleTypes", typeof(bool));
    
            var pbAllDataQualifiersParameter = pbAllDataQualifiers.HasValue ?
                new ObjectParameter("pbAllDataQualifiers", pbAllDataQualifiers) :
                new ObjectParameter("pbAllDataQualifiers", typeof(bool));
    
            // plUpdateUserID is bound like the others, so a null user ID reaches the procedure as
            // NULL rather than being rejected here.
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            var pyConsecutiveBreachModeParameter = pyConsecutiveBreachMode.HasValue ?
                new ObjectParameter("pyConsecutiveBreachMode", pyConsecutiveBreachMode) :
                new ObjectParameter("pyConsecutiveBreachMode", typeof(byte));
    
            var pyConsecutiveBreachPeriodParameter = pyConsecutiveBreachPeriod.HasValue ?
                new ObjectParameter("pyConsecutiveBreachPeriod", pyConsecutiveBreachPeriod) :
                new ObjectParameter("pyConsecutiveBreachPeriod", typeof(byte));
    
            // Each selection argument is a single string passed through verbatim. Any list
            // encoding it carries is built by the caller and read by the procedure; this method
            // does not parse it.
            var cbArraySelectedVariablesParameter = cbArraySelectedVariables != null ?
                new ObjectParameter("cbArraySelectedVariables", cbArraySelectedVariables) :
                new ObjectParameter("cbArraySelectedVariables", typeof(string));
    
            var cbArraySelectedSourcesParameter = cbArraySelectedSources != null ?
                new ObjectParameter("cbArraySelectedSources", cbArraySelectedSources) :
                new ObjectParameter("cbArraySelectedSources", typeof(string));
    
            var cbArraySelectedSampleTypesParameter = cbArraySelectedSampleTypes != null ?
                new ObjectParameter("cbArraySelectedSampleTypes", cbArraySelectedSampleTypes) :
                new ObjectParameter("cbArraySelectedSampleTypes", typeof(string));
    
            var cbArraySelectedDataQualifiersParameter = cbArraySelectedDataQualifiers != null ?
                new ObjectParameter("cbArraySelectedDataQualifiers", cbArraySelectedDataQualifiers) :
                new ObjectParameter("cbArraySelectedDataQualifiers", typeof(string));
    
            var ddlArraySelectedSamplePointsParameter = ddlArraySelectedSamplePoints != null ?
                new ObjectParameter("ddlArraySelectedSamplePoints", ddlArraySelectedSamplePoints) :
                new ObjectParameter("ddlArraySelectedSamplePoints", typeof(string));
    
            var ddlArraySelectedSamplePointsRelatedLocationsParameter = ddlArraySelectedSamplePointsRelatedLocations != null ?
                new ObjectParameter("ddlArraySelectedSamplePointsRelatedLocations", ddlArraySelectedSamplePointsRelatedLocations) :
                new ObjectParameter("ddlArraySelectedSamplePointsRelatedLocations", typeof(string));
    
            var ddlArraySelectedSamplePointsRelatedLocationsFilterParameter = ddlArraySelectedSamplePointsRelatedLocationsFilter != null ?
                new ObjectParameter("ddlArraySelectedSamplePointsRelatedLocationsFilter", ddlArraySelectedSamplePointsRelatedLocationsFilter) :
                new ObjectParameter("ddlArraySelectedSamplePointsRelatedLocationsFilter", typeof(string));
    
            var ddlArraySelectedSamplePointsRelatedLocationsCompareParameter = ddlArraySelectedSamplePointsRelatedLocationsCompare != null ?
                new ObjectParameter("ddlArraySelectedSamplePointsRelatedLocationsCompare", ddlArraySelectedSamplePointsRelatedLocationsCompare) :
                new ObjectParameter("ddlArraySelectedSamplePointsRelatedLocationsCompare", typeof(string));
    
            var ddlArraySelectedFilterConstaintsParameter = ddlArraySelectedFilterConstaints != null ?
                new ObjectParameter("ddlArraySelectedFilterConstaints", ddlArraySelectedFilterConstaints) :
                new ObjectParameter("ddlArraySelectedFilterConstaints", typeof(string));
    
            // originatingThresholdRuleIDIfRequestingCopy and lastOrder follow the same rule: null
            // sends NULL, and any integer, including 0, is sent as that value.
            var originatingThresholdRuleIDIfRequestingCopyParameter = originatingThresholdRuleIDIfRequestingCopy.HasValue ?
                new ObjectParameter("originatingThresholdRuleIDIfRequestingCopy", originatingThresholdRuleIDIfRequestingCopy) :
                new ObjectParameter("originatingThresholdRuleIDIfRequestingCopy", typeof(int));
    
            var lastOrderParameter = lastOrder.HasValue ?
                new ObjectParameter("lastOrder", lastOrder) :
                new ObjectParameter("lastOrder", typeof(int));
    
            // The routine name and all fifty-four parameter objects go to ExecuteFunction, which
            // runs the procedure and materialises its rows into the result type. The returned
            // ObjectResult can be enumerated only once, so a caller that needs the rows twice
            // should copy them first, for example with ToList. A parameter added to the method
            // signature but not to this list is never sent.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_ThresholdRuleObject_SaveOneGo_Result>("sproc_WEB_ThresholdRuleObject_SaveOneGo", plThresholdRuleIDParameter, plThresholdIDParameter, psRuleNameParameter, plThresholdLevelTypeIDParameter, plConsecutiveBreachesParameter, plConsecutiveBreachWindowParameter, pyComparisonTypeParameter, plComparisonObjectIDParameter, pyComparisonOperatorParameter, pyComparisonInterpolationParameter, pyComparisonLocationMappingParameter, plComparisonSamplePointIDParameter, pdtStartDateParameter, pdtEndDateParameter, pbFilterTimeParameter, pdtFilterStartTimeParameter, pdtFilterEndTimeParameter, pbFilterMonthParameter, pyStartMonthParameter, pyEndMonthParameter, pbFilterMondayParameter, pbFilterTuesdayParameter, pbFilterWednesdayParameter, pbFilterThursdayParameter, pbFilterFridayParameter, pbFilterSaturdayParameter, pbFilterSundayParameter, pyNumericFilterParameter, plNumericFilterObjectIDParameter, pyNumericFilterTypeParameter, pdFilterLowParameter, pdFilterHighParameter, pyNumericFilterInterpolationParameter, pyNumericFilterLocationMappingParameter, plNumericFilterSamplePointIDParameter, pbAllVariablesParameter, pbAllSamplePointsParameter, pbAllSourcesParameter, pbAllSampleTypesParameter, pbAllDataQualifiersParameter, plUpdateUserIDParameter, pyConsecutiveBreachModeParameter, pyConsecutiveBreachPeriodParameter, cbArraySelectedVariablesParameter, cbArraySelectedSourcesParameter, cbArraySelectedSampleTypesParameter, cbArraySelectedDataQualifiersParameter, ddlArraySelectedSamplePointsParameter, ddlArraySelectedSamplePointsRelatedLocationsParameter, ddlArraySelectedSamplePointsRelatedLocationsFilterParameter, ddlArraySelectedSamplePointsRelatedLocationsCompareParameter, ddlArraySelectedFilterConstaintsParameter, originatingThresholdRuleIDIfRequestingCopyParameter, lastOrderParameter);
        }
    
        /// <summary>
        /// Stores a binary file against a batch through usp_Batch_DataBlob_Add and returns the
        /// procedure's rows as nullable integers, so any row may come back as null.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> usp_Batch_DataBlob_Add(Nullable<int> plBatchID, byte[] pBinaryFile, string psFileName, Nullable<int> plChangeID)
        {
            var plBatchIDParameter = plBatchID.HasValue ?
                new ObjectParameter("plBatchID", plBatchID) :
                new ObjectParameter("plBatchID", typeof(int));
    
            // A null byte array is sent as NULL typed as byte[]. A non-null array, including a
            // zero-length one, is sent as its bytes.
            var pBinaryFileParameter = pBinaryFile != null ?
                new ObjectParameter("pBinaryFile", pBinaryFile) :
                new ObjectParameter("pBinaryFile", typeof(byte[]));
    
            var psFileNameParameter = psFileName != null ?
                new ObjectParameter("psFileName", psFileName) :
                new ObjectParameter("psFileName", typeof(string));
    
            // plChangeID is also taken by the cell-update and column-type calls below and is bound
            // the same way in each, with null becoming NULL.
            var plChangeIDParameter = plChangeID.HasValue ?
                new ObjectParameter("plChangeID", plChangeID) :
                new ObjectParameter("plChangeID", typeof(int));
    
            // ExecuteFunction<Nullable<int>> maps each returned row to an int?. The result can be
            // read only once, so a caller wanting one value should take the first row and keep it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("usp_Batch_DataBlob_Add", plBatchIDParameter, pBinaryFileParameter, psFileNameParameter, plChangeIDParameter);
        }
    
        /// <summary>
        /// Fetches the blob rows for one batch. With plBatchID null the procedure receives NULL,
        /// and what comes back then depends on the procedure, not on this wrapper.
        /// </summary>
        public virtual ObjectResult<usp_Batch_DataBlob_Get_Result> usp_Batch_DataBlob_Get(Nullable<int> plBatchID)
        {
            var plBatchIDParameter = plBatchID.HasValue ?
                new ObjectParameter("plBatchID", plBatchID) :
                new ObjectParameter("plBatchID", typeof(int));
    
            // Rows are materialised into usp_Batch_DataBlob_Get_Result as they are enumerated. The
            // ObjectResult is disposable and should be fully read or disposed so the underlying
            // reader is released.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Batch_DataBlob_Get_Result>("usp_Batch_DataBlob_Get", plBatchIDParameter);
        }
    
        /// <summary>
        /// Writes new text into one cell of a data table through
        /// usp_Batch_DataTable_Cells_UpdateTextValue. The cell is picked by table, row and column
        /// IDs, plus a culture string. Returns the integer that ExecuteFunction reports for a
        /// command without a result set, which is the provider's affected-row count. That count can
        /// be -1 when the procedure suppresses row counts, so it is not a dependable success flag.
        /// </summary>
        public virtual int usp_Batch_DataTable_Cells_UpdateTextValue(Nullable<int> plDataTableID, string plCultureID, Nullable<int> plRowID, Nullable<int> plColumnID, string psNewValue, Nullable<int> plChangeID)
        {
            var plDataTableIDParameter = plDataTableID.HasValue ?
                new ObjectParameter("plDataTableID", plDataTableID) :
                new ObjectParameter("plDataTableID", typeof(int));
    
            // plCultureID is a string, unlike the other ID arguments, so it is checked against
            // null rather than with HasValue.
            var plCultureIDParameter = plCultureID != null ?
                new ObjectParameter("plCultureID", plCultureID) :
                new ObjectParameter("plCultureID", typeof(string));
    
            var plRowIDParameter = plRowID.HasValue ?
                new ObjectParameter("plRowID", plRowID) :
                new ObjectParameter("plRowID", typeof(int));
    
            var plColumnIDParameter = plColumnID.HasValue ?
                new ObjectParameter("plColumnID", plColumnID) :
                new ObjectParameter("plColumnID", typeof(int));
    
            // psNewValue is always sent as text, whatever the column's type. A null is sent as
            // NULL, not as an empty string.
            var psNewValueParameter = psNewValue != null ?
                new ObjectParameter("psNewValue", psNewValue) :
                new ObjectParameter("psNewValue", typeof(string));
    
            var plChangeIDParameter = plChangeID.HasValue ?
                new ObjectParameter("plChangeID", plChangeID) :
                new ObjectParameter("plChangeID", typeof(int));
    
            // The non-generic ExecuteFunction overload is used because no result rows are mapped;
            // it runs the command and returns its count.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTable_Cells_UpdateTextValue", plDataTableIDParameter, plCultureIDParameter, plRowIDParameter, plColumnIDParameter, psNewValueParameter, plChangeIDParameter);
        }
    
        /// <summary>
        /// Changes the type of one column in a data table through
        /// usp_Batch_DataTable_ChangeColumnType. Like the cell update, it returns the provider's
        /// affected-row count rather than a result set.
        /// </summary>
        public virtual int usp_Batch_DataTable_ChangeColumnType(Nullable<int> plDataTableID, Nullable<int> plColumnID, Nullable<int> plColumnTypeID, Nullable<int> plChangeID)
        {
            var plDataTableIDParameter = plDataTableID.HasValue ?
                new ObjectParameter("plDataTableID", plDataTableID) :
                new ObjectParameter("plDataTableID", typeof(int));
    
            var plColumnIDParameter = plColumnID.HasValue ?
                new ObjectParameter("plColumnID", plColumnID) :
                new ObjectParameter("plColumnID", typeof(int));
    
            var plColumnTypeIDParameter = plColumnTypeID.HasValue ?
                new ObjectParameter("plColumnTypeID", plColumnTypeID) :
                new ObjectParameter("plColumnTypeID", typeof(int));
    
            var plChangeIDParameter = plChangeID.HasValue ?
                new ObjectParameter("plChangeID", plChangeID) :
                new ObjectParameter("plChangeID", typeof(int));
    
            // All four parameter objects are passed even when their values are null, so the
            // procedure receives its full parameter list and decides itself how to treat NULLs.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Batch_DataTable_ChangeColumnType", plDataTableIDParameter, plColumnIDParameter, plColumnTypeIDParameter, plChangeIDParameter);
        }
    
        /// <summary>
        /// Lists column details for one data table as
        /// usp_Batch_DataTable_Columns_ListDetails_Result rows. As with the other result-returning
        /// calls, the ObjectResult can be enumerated only once.
        /// </summary>
        public virtual ObjectResult<usp_Batch_DataTable_Columns_ListDetails_Result> usp_Batch_DataTable_Columns_ListDetails(Nullable<int> plDataTableID)
        {
            var plDataTableIDParameter = plDataTableID.HasValue ?
                new ObjectParameter("plDataTableID", plDataTableID) :
                new ObjectParameter("plDataTableID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Batch_DataTable_Columns_ListDetails_Result>("usp_Batch_DataTable_Columns_ListDetails", plDataTableIDParameter);
        }
    
        /// <summary>
        /// Creates a data table under a batch through usp_Batch_DataTable_CreateNew and returns the
        /// procedure's rows as strings. The counts, type ID, culture code and auto-detected format
        /// are not checked here, so a plColumnCount of 0 or a negative plRowCount reaches the
        /// procedure unchanged.
        /// </summary>
        public virtual ObjectResult<string> usp_Batch_DataTable_CreateNew(Nullable<int> plBatchID, string psName, Nullable<int> plColumnCount, string psCreatingUserName, Nullable<int> plRowCount, Nullable<int> lDataTableTypeID, string sCultureCode, string sAutoDetectedFormat)
        {
            var plBatchIDParameter = plBatchID.HasValue ?
                new ObjectParameter("plBatchID", plBatchID) :
                new ObjectParameter("plBatchID", typeof(int));
    
            var psNameParameter = psName != null ?
                new ObjectParameter("psName", psName) :
                new ObjectParameter("psName", typeof(string));
    
            var plColumnCountParameter = plColumnCount.HasValue ?
                new ObjectParameter("plColumnCount", plColumnCount) :
                new ObjectParameter("plColumnCount", typeof(int));
    
            var psCreatingUserNameParameter = psCreatingUserName != null ?
                new ObjectParameter("psCreatingUserName", psCreatingUserName) :
                new ObjectParameter("psCreatingUserName", typeof(string));
    
            var plRowCountParameter = plRowCount.HasValue ?
                new ObjectParameter("plRowCount", plRowCount) :
                new ObjectParameter("plRowCount", typeof(int));
    
            // lDataTableTypeID, sCultureCode and sAutoDetectedFormat use their own names in the
            // parameter strings, and those names must match the function import's parameter names
            // exactly.
            var lDataTableTypeIDParameter = lDataTableTypeID.HasValue ?
                new ObjectParameter("lDataTableTypeID", lDataTableTypeID) :
                new ObjectParameter("lDataTableTypeID", typeof(int));
    
            var sCultureCodeParameter = sCultureCode != null ?
                new ObjectParameter("sCultureCode", sCultureCode) :
                new ObjectParameter("sCultureCode", typeof(string));
    
            var sAutoDetectedFormatParameter = sAutoDetectedFormat != null ?
                new ObjectParameter("sAutoDetectedFormat", sAutoDetectedFormat) :
                new ObjectParameter("sAutoDetectedFormat", typeof(string));
    
            // ExecuteFunction<string> maps each returned row to a string, and a null in a row
            // stays null. A caller needing one value should read the first row.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("usp_Batch_DataTable_CreateNew", plBatchIDParameter, psNameParameter, plColumnCountParameter, psCreatingUserNameParameter, plRowCountParameter, lDataTableTypeIDParameter, sCultureCodeParameter, sAutoDetectedFormatParameter);
        }
    }
}
