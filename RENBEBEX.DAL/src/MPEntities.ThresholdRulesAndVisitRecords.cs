/*
 * Exposes database stored procedures as methods on the MPEntities context. Each method turns its
 * nullable CLR arguments into Entity Framework ObjectParameter objects and runs the named function
 * through the underlying ObjectContext. Every argument follows one rule: a supplied value becomes
 * a parameter holding that value, while null becomes a parameter that carries only its type, so
 * the procedure receives a database NULL. Methods returning ObjectResult<T> hand back rows
 * materialised as the matching _Result type, and those rows can be enumerated only once. The
 * int-returning methods give the row count the command reports instead of rows. All calls share
 * the context's connection, and sp_SaveThreshold alone takes a caller-built parameter, so the
 * caller can read back any value the procedure writes to it.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace RENBEBEX.DAL
{
    public partial class MPEntities : DbContext
    {

        /// <summary>
        /// Calls usp_ThresholdRule_ListSamplePointUnselected with a single rule ID and returns its
        /// rows as usp_ThresholdRule_ListSamplePointUnselected_Result objects. The same
        /// one-int-argument pattern is repeated by the next four methods, each differing only in
        /// the procedure name and the result type.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_ThresholdRule_ListSamplePointUnselected_Result> usp_ThresholdRule_ListSamplePointUnselected(Nullable<int> plThresholdRuleID)
        {
            // For plThresholdRuleID = 42 this builds a parameter named plThresholdRuleID holding
            // 42. For null it builds one declared as int with no value, which reaches the
            // procedure as NULL instead of failing here. The name string must match the function's
            // parameter name exactly, or the call fails when it runs.
            var plThresholdRuleIDParameter = plThresholdRuleID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plThresholdRuleID", plThresholdRuleID) : new System.Data.Entity.Core.Objects.ObjectParameter("plThresholdRuleID", typeof(int));

            // The cast reaches the ObjectContext behind the DbContext, because ExecuteFunction is
            // defined there. The procedure runs when this call is made. The returned ObjectResult
            // can be enumerated only once, so a caller that needs the rows twice must copy them
            // first, for example with ToList.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ThresholdRule_ListSamplePointUnselected_Result>("usp_ThresholdRule_ListSamplePointUnselected", plThresholdRuleIDParameter);
        }

        /// <summary>
        /// Same shape as the sample-point method above, with its own procedure and result type. A
        /// null rule ID is passed through as NULL typed as int.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_ThresholdRule_ListSampleTypeUnselected_Result> usp_ThresholdRule_ListSampleTypeUnselected(Nullable<int> plThresholdRuleID)
        {
            var plThresholdRuleIDParameter = plThresholdRuleID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plThresholdRuleID", plThresholdRuleID) : new System.Data.Entity.Core.Objects.ObjectParameter("plThresholdRuleID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ThresholdRule_ListSampleTypeUnselected_Result>("usp_ThresholdRule_ListSampleTypeUnselected", plThresholdRuleIDParameter);
        }

        /// <summary>
        /// Same one-argument pattern again, calling the source variant and materialising
        /// usp_ThresholdRule_ListSourceUnselected_Result rows.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_ThresholdRule_ListSourceUnselected_Result> usp_ThresholdRule_ListSourceUnselected(Nullable<int> plThresholdRuleID)
        {
            var plThresholdRuleIDParameter = plThresholdRuleID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plThresholdRuleID", plThresholdRuleID) : new System.Data.Entity.Core.Objects.ObjectParameter("plThresholdRuleID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ThresholdRule_ListSourceUnselected_Result>("usp_ThresholdRule_ListSourceUnselected", plThresholdRuleIDParameter);
        }
        /// <summary>
        /// Same one-argument pattern for the variable variant. Its parameter name is
        /// plThresholdRuleID, as in the three methods above, so one rule ID can be passed to all
        /// four lookups.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_ThresholdRule_ListVariableUnselected_Result> usp_ThresholdRule_ListVariableUnselected(Nullable<int> plThresholdRuleID)
        {
            var plThresholdRuleIDParameter = plThresholdRuleID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plThresholdRuleID", plThresholdRuleID) : new System.Data.Entity.Core.Objects.ObjectParameter("plThresholdRuleID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ThresholdRule_ListVariableUnselected_Result>("usp_ThresholdRule_ListVariableUnselected", plThresholdRuleIDParameter);
        }
        /// <summary>
        /// Returns rows of usp_ThresholdRule_Load_Result for one rule ID. The wrapper does not
        /// check how many rows come back, so an ID with no match yields an empty result, not an
        /// exception from this method.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_ThresholdRule_Load_Result> usp_ThresholdRule_Load(Nullable<int> plThresholdRuleID)
        {
            var plThresholdRuleIDParameter = plThresholdRuleID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plThresholdRuleID", plThresholdRuleID) : new System.Data.Entity.Core.Objects.ObjectParameter("plThresholdRuleID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ThresholdRule_Load_Result>("usp_ThresholdRule_Load", plThresholdRuleIDParameter);
        }
        /// <summary>
        /// Takes no arguments, so ExecuteFunction is called with only the function name and no
        /// parameters.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_Translation_ListTranslation_Result> usp_Translation_ListTranslation()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Translation_ListTranslation_Result>("usp_Translation_ListTranslation");
        }
        /// <summary>
        /// The status ID is a nullable byte, so only values from 0 to 255 can be passed. A wider
        /// value must be narrowed by the caller before it gets here.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_Variable_ListDeleted_Result> usp_Variable_ListDeleted(Nullable<byte> plStatusID)
        {
            // A null status is declared as byte, so the parameter keeps the same type whether or
            // not a value is supplied.
            var plStatusIDParameter = plStatusID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plStatusID", plStatusID) : new System.Data.Entity.Core.Objects.ObjectParameter("plStatusID", typeof(byte));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Variable_ListDeleted_Result>("usp_Variable_ListDeleted", plStatusIDParameter);
        }
        /// <summary>
        /// Passes one visit record ID plus four strings named sCulture, sLang, sDecimal and
        /// sThousand. Each string is forwarded exactly as given, and the wrapper neither validates
        /// nor formats any of them.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_VisitRecord_Details_Result> usp_VisitRecord_Details(Nullable<int> plVisitRecordID, string sCulture, string sLang, string sDecimal, string sThousand)
        {
            var plVisitRecordIDParameter = plVisitRecordID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plVisitRecordID", plVisitRecordID) : new System.Data.Entity.Core.Objects.ObjectParameter("plVisitRecordID", typeof(int));

            // Strings are tested against null only. Null becomes a NULL parameter of type string,
            // and any other string, including an empty one, is passed as it stands.
            var sCultureParameter = sCulture != null ? new System.Data.Entity.Core.Objects.ObjectParameter("sCulture", sCulture) : new System.Data.Entity.Core.Objects.ObjectParameter("sCulture", typeof(string));

            var sLangParameter = sLang != null ? new System.Data.Entity.Core.Objects.ObjectParameter("sLang", sLang) : new System.Data.Entity.Core.Objects.ObjectParameter("sLang", typeof(string));

            var sDecimalParameter = sDecimal != null ? new System.Data.Entity.Core.Objects.ObjectParameter("sDecimal", sDecimal) : new System.Data.Entity.Core.Objects.ObjectParameter("sDecimal", typeof(string));

            var sThousandParameter = sThousand != null ? new System.Data.Entity.Core.Objects.ObjectParameter("sThousand", sThousand) : new System.Data.Entity.Core.Objects.ObjectParameter("sThousand", typeof(string));

            // All five parameters go into one call. A null in any of them reaches the procedure as
            // NULL independently of the others, so, for example, a valid ID with a null sLang is
            // still sent.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_VisitRecord_Details_Result>("usp_VisitRecord_Details", plVisitRecordIDParameter, sCultureParameter, sLangParameter, sDecimalParameter, sThousandParameter);
        }
        /// <summary>
        /// Takes a visit record ID, a source ID and a culture string. Either ID may be null and is
        /// then sent as NULL on its own, without affecting the other.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_VisitRecord_GiveMeLinkedObjects_Result> usp_VisitRecord_GiveMeLinkedObjects(Nullable<int> plVisitRecordID, Nullable<int> plSourceID, string sCulture)
        {
            var plVisitRecordIDParameter = plVisitRecordID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plVisitRecordID", plVisitRecordID) : new System.Data.Entity.Core.Objects.ObjectParameter("plVisitRecordID", typeof(int));

            var plSourceIDParameter = plSourceID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plSourceID", plSourceID) : new System.Data.Entity.Core.Objects.ObjectParameter("plSourceID", typeof(int));

            var sCultureParameter = sCulture != null ? new System.Data.Entity.Core.Objects.ObjectParameter("sCulture", sCulture) : new System.Data.Entity.Core.Objects.ObjectParameter("sCulture", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_VisitRecord_GiveMeLinkedObjects_Result>("usp_VisitRecord_GiveMeLinkedObjects", plVisitRecordIDParameter, plSourceIDParameter, sCultureParameter);
        }
        /// <summary>
        /// Parameterless list call. The caller cannot filter it from here, and whatever rows the
        /// procedure returns are materialised as usp_VisitRecord_List_Result.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_VisitRecord_List_Result> usp_VisitRecord_List()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_VisitRecord_List_Result>("usp_VisitRecord_List");
        }
        /// <summary>
        /// Takes a nullable daily-check flag, a culture string and a user ID. The flag has three
        /// states here, true, false or null, and a null flag reaches the procedure as NULL, not as
        /// false.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_VisitRecord_ListCurrentVisits_Result> usp_VisitRecord_ListCurrentVisits(Nullable<bool> pbDailyCheck, string sCulture, Nullable<int> plMP5UserID)
        {
            var pbDailyCheckParameter = pbDailyCheck.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("pbDailyCheck", pbDailyCheck) : new System.Data.Entity.Core.Objects.ObjectParameter("pbDailyCheck", typeof(bool));

            var sCultureParameter = sCulture != null ? new System.Data.Entity.Core.Objects.ObjectParameter("sCulture", sCulture) : new System.Data.Entity.Core.Objects.ObjectParameter("sCulture", typeof(string));

            var plMP5UserIDParameter = plMP5UserID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plMP5UserID", plMP5UserID) : new System.Data.Entity.Core.Objects.ObjectParameter("plMP5UserID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_VisitRecord_ListCurrentVisits_Result>("usp_VisitRecord_ListCurrentVisits", pbDailyCheckParameter, sCultureParameter, plMP5UserIDParameter);
        }
        /// <summary>
        /// Parameterless, like usp_VisitRecord_List, but mapped to its own procedure and result
        /// type usp_VisitRecord_ListForCalendar_Result.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_VisitRecord_ListForCalendar_Result> usp_VisitRecord_ListForCalendar()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_VisitRecord_ListForCalendar_Result>("usp_VisitRecord_ListForCalendar");
        }
        /// <summary>
        /// Takes the same three arguments, in the same order and with the same parameter names, as
        /// usp_VisitRecord_ListCurrentVisits, so a caller can pass one set of values to both.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_VisitRecord_ListOutstandingMonitoringSchedules_Result> usp_VisitRecord_ListOutstandingMonitoringSchedules(Nullable<bool> pbDailyCheck, string sCulture, Nullable<int> plMP5UserID)
        {
            var pbDailyCheckParameter = pbDailyCheck.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("pbDailyCheck", pbDailyCheck) : new System.Data.Entity.Core.Objects.ObjectParameter("pbDailyCheck", typeof(bool));

            var sCultureParameter = sCulture != null ? new System.Data.Entity.Core.Objects.ObjectParameter("sCulture", sCulture) : new System.Data.Entity.Core.Objects.ObjectParameter("sCulture", typeof(string));

            var plMP5UserIDParameter = plMP5UserID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plMP5UserID", plMP5UserID) : new System.Data.Entity.Core.Objects.ObjectParameter("plMP5UserID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_VisitRecord_ListOutstandingMonitoringSchedules_Result>("usp_VisitRecord_ListOutstandingMonitoringSchedules", pbDailyCheckParameter, sCultureParameter, plMP5UserIDParameter);
        }
        /// <summary>
        /// Puts a monitoring schedule ID in front of the daily-check flag, culture and user ID used
        /// by the two methods above. Each of the four is converted independently, so a null
        /// schedule ID is sent as NULL even when the other three have values.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_VisitRecord_ListOutstandingVisitsByMonitoringSchedule_LimitedColumns_Result> usp_VisitRecord_ListOutstandingVisitsByMonitoringSchedule_LimitedColumns(Nullable<int> plMonitoringScheduleID, Nullable<bool> pbDailyCheck, string sCulture, Nullable<int> plMP5UserID)
        {
            var plMonitoringScheduleIDParameter = plMonitoringScheduleID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plMonitoringScheduleID", plMonitoringScheduleID) : new System.Data.Entity.Core.Objects.ObjectParameter("plMonitoringScheduleID", typeof(int));

            var pbDailyCheckParameter = pbDailyCheck.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("pbDailyCheck", pbDailyCheck) : new System.Data.Entity.Core.Objects.ObjectParameter("pbDailyCheck", typeof(bool));

            var sCultureParameter = sCulture != null ? new System.Data.Entity.Core.Objects.ObjectParameter("sCulture", sCulture) : new System.Data.Entity.Core.Objects.ObjectParameter("sCulture", typeof(string));

            var plMP5UserIDParameter = plMP5UserID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plMP5UserID", plMP5UserID) : new System.Data.Entity.Core.Objects.ObjectParameter("plMP5UserID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_VisitRecord_ListOutstandingVisitsByMonitoringSchedule_LimitedColumns_Result>("usp_VisitRecord_ListOutstandingVisitsByMonitoringSchedule_LimitedColumns", plMonitoringScheduleIDParameter, pbDailyCheckParameter, sCultureParameter, plMP5UserIDParameter);
        }
        /// <summary>
        /// Takes three separate nullable flags along with the ID and culture. Each flag is
        /// converted on its own, so (true, null, false) sends true, NULL and false, and a null is
        /// never turned into a default.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_VisitRecord_ListSampleType_Result> usp_VisitRecord_ListSampleType(Nullable<int> plVisitRecordID, string sCulture, Nullable<bool> pbIncludeAssigned, Nullable<bool> pbIncludeQAQC, Nullable<bool> pbIncludeExpectAll)
        {
            var plVisitRecordIDParameter = plVisitRecordID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plVisitRecordID", plVisitRecordID) : new System.Data.Entity.Core.Objects.ObjectParameter("plVisitRecordID", typeof(int));

            var sCultureParameter = sCulture != null ? new System.Data.Entity.Core.Objects.ObjectParameter("sCulture", sCulture) : new System.Data.Entity.Core.Objects.ObjectParameter("sCulture", typeof(string));

            var pbIncludeAssignedParameter = pbIncludeAssigned.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("pbIncludeAssigned", pbIncludeAssigned) : new System.Data.Entity.Core.Objects.ObjectParameter("pbIncludeAssigned", typeof(bool));

            var pbIncludeQAQCParameter = pbIncludeQAQC.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("pbIncludeQAQC", pbIncludeQAQC) : new System.Data.Entity.Core.Objects.ObjectParameter("pbIncludeQAQC", typeof(bool));

            var pbIncludeExpectAllParameter = pbIncludeExpectAll.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("pbIncludeExpectAll", pbIncludeExpectAll) : new System.Data.Entity.Core.Objects.ObjectParameter("pbIncludeExpectAll", typeof(bool));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_VisitRecord_ListSampleType_Result>("usp_VisitRecord_ListSampleType", plVisitRecordIDParameter, sCultureParameter, pbIncludeAssignedParameter, pbIncludeQAQCParameter, pbIncludeExpectAllParameter);
        }
        /// <summary>
        /// The pbMPFieldOnly flag sits between the ID and the culture string. Because it is a
        /// nullable bool, leaving it null sends NULL instead of false.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_VisitRecord_ListSource_Result> usp_VisitRecord_ListSource(Nullable<int> plVisitRecordID, Nullable<bool> pbMPFieldOnly, string sCulture)
        {
            var plVisitRecordIDParameter = plVisitRecordID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plVisitRecordID", plVisitRecordID) : new System.Data.Entity.Core.Objects.ObjectParameter("plVisitRecordID", typeof(int));

            var pbMPFieldOnlyParameter = pbMPFieldOnly.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("pbMPFieldOnly", pbMPFieldOnly) : new System.Data.Entity.Core.Objects.ObjectParameter("pbMPFieldOnly", typeof(bool));

            var sCultureParameter = sCulture != null ? new System.Data.Entity.Core.Objects.ObjectParameter("sCulture", sCulture) : new System.Data.Entity.Core.Objects.ObjectParameter("sCulture", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_VisitRecord_ListSource_Result>("usp_VisitRecord_ListSource", plVisitRecordIDParameter, pbMPFieldOnlyParameter, sCultureParameter);
        }
        /// <summary>
        /// The int arguments are plVisitRecordID, plMP5UserID and plSourceID in that order, unlike
        /// usp_VisitRecord_GiveMeLinkedObjects, where plSourceID directly follows the visit ID. All
        /// are Nullable&lt;int&gt;, so swapped arguments still compile and only send the wrong
        /// values.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_VisitRecord_ListVariableOptions_Result> usp_VisitRecord_ListVariableOptions(Nullable<int> plVisitRecordID, Nullable<int> plMP5UserID, Nullable<int> plSourceID, string sCulture)
        {
            var plVisitRecordIDParameter = plVisitRecordID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plVisitRecordID", plVisitRecordID) : new System.Data.Entity.Core.Objects.ObjectParameter("plVisitRecordID", typeof(int));

            var plMP5UserIDParameter = plMP5UserID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plMP5UserID", plMP5UserID) : new System.Data.Entity.Core.Objects.ObjectParameter("plMP5UserID", typeof(int));

            var plSourceIDParameter = plSourceID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plSourceID", plSourceID) : new System.Data.Entity.Core.Objects.ObjectParameter("plSourceID", typeof(int));

            var sCultureParameter = sCulture != null ? new System.Data.Entity.Core.Objects.ObjectParameter("sCulture", sCulture) : new System.Data.Entity.Core.Objects.ObjectParameter("sCulture", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_VisitRecord_ListVariableOptions_Result>("usp_VisitRecord_ListVariableOptions", plVisitRecordIDParameter, plMP5UserIDParameter, plSourceIDParameter, sCultureParameter);
        }
        /// <summary>
        /// Returns int, not rows. The non-generic ExecuteFunction runs the procedure and returns
        /// the affected-row count the provider reports, so any rows the procedure might select are
        /// not materialised for the caller.
        /// </summary>
        public virtual int usp_VisitRecord_PopulateDataVisitRecord(Nullable<int> plVisitRecordID)
        {
            var plVisitRecordIDParameter = plVisitRecordID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plVisitRecordID", plVisitRecordID) : new System.Data.Entity.Core.Objects.ObjectParameter("plVisitRecordID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_VisitRecord_PopulateDataVisitRecord", plVisitRecordIDParameter);
        }
        /// <summary>
        /// The percentage is a nullable double forwarded unchanged. The wrapper applies no range
        /// check, so any double, including a negative one, reaches the procedure as given, and null
        /// is sent as NULL typed as double.
        /// </summary>
        public virtual int usp_VisitRecord_UpdatePercentageComplete(Nullable<int> plVisitRecordID, Nullable<double> pdPercentageToComplete)
        {
            var plVisitRecordIDParameter = plVisitRecordID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plVisitRecordID", plVisitRecordID) : new System.Data.Entity.Core.Objects.ObjectParameter("plVisitRecordID", typeof(int));

            var pdPercentageToCompleteParameter = pdPercentageToComplete.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("pdPercentageToComplete", pdPercentageToComplete) : new System.Data.Entity.Core.Objects.ObjectParameter("pdPercentageToComplete", typeof(double));

            // Like usp_VisitRecord_PopulateDataVisitRecord, this uses the non-generic
            // ExecuteFunction and returns a count instead of result rows.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_VisitRecord_UpdatePercentageComplete", plVisitRecordIDParameter, pdPercentageToCompleteParameter);
        }
        /// <summary>
        /// Takes a visit record ID, a culture string and a nullable DateTime. The date is passed as
        /// supplied, with no conversion to another time zone or kind here.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_VisitRecord_Variables_Validation_Result> usp_VisitRecord_Variables_Validation(Nullable<int> plVisitRecordID, string sCulture, Nullable<System.DateTime> dtDate)
        {
            var plVisitRecordIDParameter = plVisitRecordID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plVisitRecordID", plVisitRecordID) : new System.Data.Entity.Core.Objects.ObjectParameter("plVisitRecordID", typeof(int));

            var sCultureParameter = sCulture != null ? new System.Data.Entity.Core.Objects.ObjectParameter("sCulture", sCulture) : new System.Data.Entity.Core.Objects.ObjectParameter("sCulture", typeof(string));

            // A null dtDate is declared as System.DateTime, so the procedure receives a typed NULL
            // instead of a missing parameter.
            var dtDateParameter = dtDate.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("dtDate", dtDate) : new System.Data.Entity.Core.Objects.ObjectParameter("dtDate", typeof(System.DateTime));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_VisitRecord_Variables_Validation_Result>("usp_VisitRecord_Variables_Validation", plVisitRecordIDParameter, sCultureParameter, dtDateParameter);
        }
        /// <summary>
        /// Takes a single selection ID and follows the same null rule: a missing ID is sent as a
        /// NULL int.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_VisitRecord_ListBySelection_Result> usp_VisitRecord_ListBySelection(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plSelectionID", plSelectionID) : new System.Data.Entity.Core.Objects.ObjectParameter("plSelectionID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_VisitRecord_ListBySelection_Result>("usp_VisitRecord_ListBySelection", plSelectionIDParameter);
        }
        /// <summary>
        /// Unlike every other method here, plThresholdID arrives as a ready-made ObjectParameter
        /// and is passed straight through unchanged. The caller must therefore create it with the
        /// name plThresholdID and a suitable type, and if the procedure writes an output value to
        /// it, the caller reads that value from the same object's Value after this method returns.
        /// </summary>
        public virtual int sp_SaveThreshold(System.Data.Entity.Core.Objects.ObjectParameter plThresholdID, string psLongName, string psShortName, Nullable<int> plUpdateUserID, Nullable<System.DateTime> pdtUpdate, string psComment, Nullable<bool> pbComplianceGrid, Nullable<bool> pbAllVariables, Nullable<bool> pbAllSamplePoints, Nullable<bool> pbAllSources, Nullable<bool> pbAllSampleTypes, Nullable<bool> pbAllDataQualifiers)
        {

            // The remaining eleven arguments follow the usual rule: strings are checked against
            // null and value types against HasValue.
            var psLongNameParameter = psLongName != null ? new System.Data.Entity.Core.Objects.ObjectParameter("psLongName", psLongName) : new System.Data.Entity.Core.Objects.ObjectParameter("psLongName", typeof(string));

            var psShortNameParameter = psShortName != null ? new System.Data.Entity.Core.Objects.ObjectParameter("psShortName", psShortName) : new System.Data.Entity.Core.Objects.ObjectParameter("psShortName", typeof(string));

            var plUpdateUserIDParameter = plUpdateUserID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plUpdateUserID", plUpdateUserID) : new System.Data.Entity.Core.Objects.ObjectParameter("plUpdateUserID", typeof(int));

            // The update time is taken from the caller and not from the clock here, so a null
            // pdtUpdate sends NULL typed as DateTime.
            var pdtUpdateParameter = pdtUpdate.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("pdtUpdate", pdtUpdate) : new System.Data.Entity.Core.Objects.ObjectParameter("pdtUpdate", typeof(System.DateTime));

            var psCommentParameter = psComment != null ? new System.Data.Entity.Core.Objects.ObjectParameter("psComment", psComment) : new System.Data.Entity.Core.Objects.ObjectParameter("psComment", typeof(string));

            // The six boolean arguments, pbComplianceGrid and the five pbAll flags, are
            // independent nullable values. None is derived from another, so each must be set by
            // the caller.
            var pbComplianceGridParameter = pbComplianceGrid.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("pbComplianceGrid", pbComplianceGrid) : new System.Data.Entity.Core.Objects.ObjectParameter("pbComplianceGrid", typeof(bool));

            var pbAllVariablesParameter = pbAllVariables.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("pbAllVariables", pbAllVariables) : new System.Data.Entity.Core.Objects.ObjectParameter("pbAllVariables", typeof(bool));

            var pbAllSamplePointsParameter = pbAllSamplePoints.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("pbAllSamplePoints", pbAllSamplePoints) : new System.Data.Entity.Core.Objects.ObjectParameter("pbAllSamplePoints", typeof(bool));

            var pbAllSourcesParameter = pbAllSources.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("pbAllSources", pbAllSources) : new System.Data.Entity.Core.Objects.ObjectParameter("pbAllSources", typeof(bool));

            var pbAllSampleTypesParameter = pbAllSampleTypes.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("pbAllSampleTypes", pbAllSampleTypes) : new System.Data.Entity.Core.Objects.ObjectParameter("pbAllSampleTypes", typeof(bool));

            var pbAllDataQualifiersParameter = pbAllDataQualifiers.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("pbAllDataQualifiers", pbAllDataQualifiers) : new System.Data.Entity.Core.Objects.ObjectParameter("pbAllDataQualifiers", typeof(bool));


            // plThresholdID goes first, followed by the eleven built parameters in declaration
            // order. The method returns the affected-row count rather than rows.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_SaveThreshold", plThresholdID, psLongNameParameter, psShortNameParameter, plUpdateUserIDParameter, pdtUpdateParameter, psCommentParameter, pbComplianceGridParameter, pbAllVariablesParameter, pbAllSamplePointsParameter, pbAllSourcesParameter, pbAllSampleTypesParameter, pbAllDataQualifiersParameter);
        }
        /// <summary>
        /// Returns rows of sproc_ContactGroup_AddUser_Result, while the two methods below return
        /// only a count. The user is identified by a name string, and a null name is sent as NULL.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<sproc_ContactGroup_AddUser_Result> sproc_ContactGroup_AddUser(Nullable<int> plContactGroupID, string psUserName)
        {
            var plContactGroupIDParameter = plContactGroupID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plContactGroupID", plContactGroupID) : new System.Data.Entity.Core.Objects.ObjectParameter("plContactGroupID", typeof(int));

            var psUserNameParameter = psUserName != null ? new System.Data.Entity.Core.Objects.ObjectParameter("psUserName", psUserName) : new System.Data.Entity.Core.Objects.ObjectParameter("psUserName", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_ContactGroup_AddUser_Result>("sproc_ContactGroup_AddUser", plContactGroupIDParameter, psUserNameParameter);
        }
        /// <summary>
        /// Takes a contact group ID and a contact ID, both nullable ints that are sent as NULL when
        /// absent. It returns the provider's affected-row count.
        /// </summary>
        public virtual int sproc_ContactGroup_RemoveContact(Nullable<int> plContactGroupID, Nullable<int> plContactID)
        {
            var plContactGroupIDParameter = plContactGroupID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plContactGroupID", plContactGroupID) : new System.Data.Entity.Core.Objects.ObjectParameter("plContactGroupID", typeof(int));

            var plContactIDParameter = plContactID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plContactID", plContactID) : new System.Data.Entity.Core.Objects.ObjectParameter("plContactID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_ContactGroup_RemoveContact", plContactGroupIDParameter, plContactIDParameter);
        }
        /// <summary>
        /// Takes the same two arguments as sproc_ContactGroup_AddUser but calls the non-generic
        /// ExecuteFunction, so the caller gets a count instead of result rows.
        /// </summary>
        public virtual int sproc_ContactGroup_RemoveUser(Nullable<int> plContactGroupID, string psUserName)
        {
            var plContactGroupIDParameter = plContactGroupID.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("plContactGroupID", plContactGroupID) : new System.Data.Entity.Core.Objects.ObjectParameter("plContactGroupID", typeof(int));

            var psUserNameParameter = psUserName != null ? new System.Data.Entity.Core.Objects.ObjectParameter("psUserName", psUserName) : new System.Data.Entity.Core.Objects.ObjectParameter("psUserName", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_ContactGroup_RemoveUser", plContactGroupIDParameter, psUserNameParameter);
        }

    }
}
