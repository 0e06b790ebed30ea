/*
 * Maps stored procedures for site groups, source groups, suites, task records, thresholds and
 * threshold rules onto typed C# methods of the Entity Framework context. Every method has the same
 * shape. Each argument is wrapped in an ObjectParameter that holds its value when one is given, or
 * only its type when it is null. The set is then passed to ObjectContext.ExecuteFunction under the
 * procedure's name. Methods that return rows yield an ObjectResult of a generated result type, and
 * the others return the integer that ExecuteFunction reports. The methods share no state beyond
 * the context itself and need no call order, though the Save methods leave the caller to build,
 * and afterwards read, the identifier parameter.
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
        /// Runs usp_SiteGroup_Delete with the group, the updating user and a status. Here
        /// plStatusID is a byte, so only 0 to 255 can be sent, while usp_ThresholdRule_Delete takes
        /// an int status. The int returned is the rows-affected count that ExecuteFunction reports,
        /// not a result set.
        /// </summary>
        public virtual int usp_SiteGroup_Delete(Nullable<int> plSiteGroupID, Nullable<int> plUpdateUserID, Nullable<byte> plStatusID)
        {
            // A null argument still produces a parameter. The type-only constructor leaves Value
            // unset, so the procedure receives a typed null instead of the parameter being left
            // out. For example, plSiteGroupID = 7 sends 7, while null sends an int null. Every
            // nullable argument in this class is wrapped this way, so the procedure always sees
            // every parameter name.
            var plSiteGroupIDParameter = plSiteGroupID.HasValue ?
                new ObjectParameter("plSiteGroupID", plSiteGroupID) :
                new ObjectParameter("plSiteGroupID", typeof(int));
    
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            var plStatusIDParameter = plStatusID.HasValue ?
                new ObjectParameter("plStatusID", plStatusID) :
                new ObjectParameter("plStatusID", typeof(byte));
    
            // DbContext implements IObjectContextAdapter explicitly, so the cast is needed to
            // reach the underlying ObjectContext. The name string must match the function import
            // in the model, and a mismatch is only found when this call runs.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_SiteGroup_Delete", plSiteGroupIDParameter, plUpdateUserIDParameter, plStatusIDParameter);
        }
    
        /// <summary>
        /// Takes no arguments, so ExecuteFunction gets only the procedure name and result type. The
        /// ObjectResult it returns can be enumerated only once, so a caller that needs the rows
        /// twice must copy them into a list first.
        /// </summary>
        public virtual ObjectResult<usp_SiteGroup_List_Result> usp_SiteGroup_List()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_SiteGroup_List_Result>("usp_SiteGroup_List");
        }
    
        /// <summary>
        /// Sends a byte status to pick the deleted site groups to list. A null status goes out as a
        /// typed byte null, and how that is treated is up to the procedure, not this method.
        /// </summary>
        public virtual ObjectResult<usp_SiteGroup_ListDeleted_Result> usp_SiteGroup_ListDeleted(Nullable<byte> plStatusID)
        {
            var plStatusIDParameter = plStatusID.HasValue ?
                new ObjectParameter("plStatusID", plStatusID) :
                new ObjectParameter("plStatusID", typeof(byte));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_SiteGroup_ListDeleted_Result>("usp_SiteGroup_ListDeleted", plStatusIDParameter);
        }
    
        /// <summary>
        /// Returns usp_SiteGroup_ListSites_Result rows for one site group. It pairs with
        /// usp_SiteGroup_ListSitesUnselected, which takes the same identifier and returns a
        /// different result type.
        /// </summary>
        public virtual ObjectResult<usp_SiteGroup_ListSites_Result> usp_SiteGroup_ListSites(Nullable<int> plSiteGroupID)
        {
            var plSiteGroupIDParameter = plSiteGroupID.HasValue ?
                new ObjectParameter("plSiteGroupID", plSiteGroupID) :
                new ObjectParameter("plSiteGroupID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_SiteGroup_ListSites_Result>("usp_SiteGroup_ListSites", plSiteGroupIDParameter);
        }
    
        /// <summary>
        /// Builds its parameter exactly as usp_SiteGroup_ListSites does, with only the procedure
        /// name and result type differing. A change to the identifier's type has to be made in both
        /// methods.
        /// </summary>
        public virtual ObjectResult<usp_SiteGroup_ListSitesUnselected_Result> usp_SiteGroup_ListSitesUnselected(Nullable<int> plSiteGroupID)
        {
            var plSiteGroupIDParameter = plSiteGroupID.HasValue ?
                new ObjectParameter("plSiteGroupID", plSiteGroupID) :
                new ObjectParameter("plSiteGroupID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_SiteGroup_ListSitesUnselected_Result>("usp_SiteGroup_ListSitesUnselected", plSiteGroupIDParameter);
        }
    
        /// <summary>
        /// Loads by site group identifier, but the result is still a sequence. This wrapper does
        /// not check how many rows come back, so callers decide how to handle none or several.
        /// </summary>
        public virtual ObjectResult<usp_SiteGroup_Load_Result> usp_SiteGroup_Load(Nullable<int> plSiteGroupID)
        {
            var plSiteGroupIDParameter = plSiteGroupID.HasValue ?
                new ObjectParameter("plSiteGroupID", plSiteGroupID) :
                new ObjectParameter("plSiteGroupID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_SiteGroup_Load_Result>("usp_SiteGroup_Load", plSiteGroupIDParameter);
        }
    
        /// <summary>
        /// Executes usp_SiteGroup_RemoveSites for one group and returns the rows-affected count. No
        /// user or status argument is passed to this procedure.
        /// </summary>
        public virtual int usp_SiteGroup_RemoveSites(Nullable<int> plSiteGroupID)
        {
            var plSiteGroupIDParameter = plSiteGroupID.HasValue ?
                new ObjectParameter("plSiteGroupID", plSiteGroupID) :
                new ObjectParameter("plSiteGroupID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_SiteGroup_RemoveSites", plSiteGroupIDParameter);
        }
    
        /// <summary>
        /// Unlike the other arguments, plSiteGroupID arrives as a ready-made ObjectParameter and is
        /// passed through untouched. The caller must name it "plSiteGroupID" and give it an int
        /// value or type, for example new ObjectParameter("plSiteGroupID", typeof(int)). The
        /// non-generic ExecuteFunction has finished when it returns, so any value the procedure
        /// writes back can be read from plSiteGroupID.Value straight after the call.
        /// </summary>
        public virtual int usp_SiteGroup_Save(ObjectParameter plSiteGroupID, string psSiteGroup, Nullable<int> plUpdateUserID, Nullable<System.DateTime> pdtUpdate, Nullable<int> plContactID)
        {
            // Strings are checked against null only. An empty string is sent as a value, while
            // null becomes a typed string null.
            var psSiteGroupParameter = psSiteGroup != null ?
                new ObjectParameter("psSiteGroup", psSiteGroup) :
                new ObjectParameter("psSiteGroup", typeof(string));
    
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            var pdtUpdateParameter = pdtUpdate.HasValue ?
                new ObjectParameter("pdtUpdate", pdtUpdate) :
                new ObjectParameter("pdtUpdate", typeof(System.DateTime));
    
            var plContactIDParameter = plContactID.HasValue ?
                new ObjectParameter("plContactID", plContactID) :
                new ObjectParameter("plContactID", typeof(int));
    
            // The caller's plSiteGroupID object is passed first, followed by the four wrapped
            // arguments in declaration order. The method does not generate pdtUpdate; it forwards
            // whatever the caller supplied.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_SiteGroup_Save", plSiteGroupID, psSiteGroupParameter, plUpdateUserIDParameter, pdtUpdateParameter, plContactIDParameter);
        }
    
        /// <summary>
        /// Lists deleted sources for a byte status, in the same shape as usp_SiteGroup_ListDeleted
        /// and usp_Suite_ListDeleted.
        /// </summary>
        public virtual ObjectResult<usp_Source_ListDeleted_Result> usp_Source_ListDeleted(Nullable<byte> plStatusID)
        {
            var plStatusIDParameter = plStatusID.HasValue ?
                new ObjectParameter("plStatusID", plStatusID) :
                new ObjectParameter("plStatusID", typeof(byte));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Source_ListDeleted_Result>("usp_Source_ListDeleted", plStatusIDParameter);
        }
    
        /// <summary>
        /// Links one source to one group. The pbUpdateSelectionsEtc flag is forwarded as a bool, or
        /// as a typed bool null when absent, so this method makes no decision about it.
        /// </summary>
        public virtual int usp_SourceGroup_AddSourceLink(Nullable<int> plSourceID, Nullable<int> plGroupID, Nullable<bool> pbUpdateSelectionsEtc)
        {
            var plSourceIDParameter = plSourceID.HasValue ?
                new ObjectParameter("plSourceID", plSourceID) :
                new ObjectParameter("plSourceID", typeof(int));
    
            var plGroupIDParameter = plGroupID.HasValue ?
                new ObjectParameter("plGroupID", plGroupID) :
                new ObjectParameter("plGroupID", typeof(int));
    
            var pbUpdateSelectionsEtcParameter = pbUpdateSelectionsEtc.HasValue ?
                new ObjectParameter("pbUpdateSelectionsEtc", pbUpdateSelectionsEtc) :
                new ObjectParameter("pbUpdateSelectionsEtc", typeof(bool));
    
            // Returns the rows-affected count. All three arguments become parameters even when
            // null, so the procedure receives every name.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_SourceGroup_AddSourceLink", plSourceIDParameter, plGroupIDParameter, pbUpdateSelectionsEtcParameter);
        }
    
        /// <summary>
        /// Mirrors usp_SiteGroup_Delete with plGroupID in place of plSiteGroupID, and the status is
        /// again a byte.
        /// </summary>
        public virtual int usp_SourceGroup_Delete(Nullable<int> plGroupID, Nullable<int> plUpdateUserID, Nullable<byte> plStatusID)
        {
            var plGroupIDParameter = plGroupID.HasValue ?
                new ObjectParameter("plGroupID", plGroupID) :
                new ObjectParameter("plGroupID", typeof(int));
    
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            var plStatusIDParameter = plStatusID.HasValue ?
                new ObjectParameter("plStatusID", plStatusID) :
                new ObjectParameter("plStatusID", typeof(byte));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_SourceGroup_Delete", plGroupIDParameter, plUpdateUserIDParameter, plStatusIDParameter);
        }
    
        /// <summary>
        /// Like usp_SiteGroup_List, it takes no parameters and returns a single-pass ObjectResult.
        /// </summary>
        public virtual ObjectResult<usp_SourceGroup_List_Result> usp_SourceGroup_List()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_SourceGroup_List_Result>("usp_SourceGroup_List");
        }
    
        /// <summary>
        /// Loads by plGroupID and returns a sequence whose row count is not checked here.
        /// </summary>
        public virtual ObjectResult<usp_SourceGroup_Load_Result> usp_SourceGroup_Load(Nullable<int> plGroupID)
        {
            var plGroupIDParameter = plGroupID.HasValue ?
                new ObjectParameter("plGroupID", plGroupID) :
                new ObjectParameter("plGroupID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_SourceGroup_Load_Result>("usp_SourceGroup_Load", plGroupIDParameter);
        }
    
        /// <summary>
        /// The source-group counterpart of usp_SiteGroup_RemoveSites. It sends only the group
        /// identifier and returns the rows-affected count.
        /// </summary>
        public virtual int usp_SourceGroup_RemoveSources(Nullable<int> plGroupID)
        {
            var plGroupIDParameter = plGroupID.HasValue ?
                new ObjectParameter("plGroupID", plGroupID) :
                new ObjectParameter("plGroupID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_SourceGroup_RemoveSources", plGroupIDParameter);
        }
    
        /// <summary>
        /// As with usp_SiteGroup_Save, plGroupID is the caller's own ObjectParameter named
        /// "plGroupID" and is passed through, so any value the procedure writes back can be read
        /// from it after the call. Each of the three string arguments goes through the null-only
        /// check, so two names sent as empty strings still reach the procedure as values.
        /// </summary>
        public virtual int usp_SourceGroup_Save(ObjectParameter plGroupID, string psLongName, string psShortName, Nullable<int> plUpdateUserID, Nullable<System.DateTime> pdtUpdate, string psComment)
        {
            var psLongNameParameter = psLongName != null ?
                new ObjectParameter("psLongName", psLongName) :
                new ObjectParameter("psLongName", typeof(string));
    
            var psShortNameParameter = psShortName != null ?
                new ObjectParameter("psShortName", psShortName) :
                new ObjectParameter("psShortName", typeof(string));
    
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            var pdtUpdateParameter = pdtUpdate.HasValue ?
                new ObjectParameter("pdtUpdate", pdtUpdate) :
                new ObjectParameter("pdtUpdate", typeof(System.DateTime));
    
            var psCommentParameter = psComment != null ?
                new ObjectParameter("psComment", psComment) :
                new ObjectParameter("psComment", typeof(string));
    
            // The caller's plGroupID goes first, followed by the five wrapped arguments in
            // declaration order.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_SourceGroup_Save", plGroupID, psLongNameParameter, psShortNameParameter, plUpdateUserIDParameter, pdtUpdateParameter, psCommentParameter);
        }
    
        /// <summary>
        /// Lists deleted suites for a byte status, in the same shape as the other ListDeleted
        /// methods.
        /// </summary>
        public virtual ObjectResult<usp_Suite_ListDeleted_Result> usp_Suite_ListDeleted(Nullable<byte> plStatusID)
        {
            var plStatusIDParameter = plStatusID.HasValue ?
                new ObjectParameter("plStatusID", plStatusID) :
                new ObjectParameter("plStatusID", typeof(byte));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Suite_ListDeleted_Result>("usp_Suite_ListDeleted", plStatusIDParameter);
        }
    
        /// <summary>
        /// Lists rows for one scheduled task identifier as usp_TaskRecord_ListByTask_Result.
        /// </summary>
        public virtual ObjectResult<usp_TaskRecord_ListByTask_Result> usp_TaskRecord_ListByTask(Nullable<int> plScheduledTaskID)
        {
            var plScheduledTaskIDParameter = plScheduledTaskID.HasValue ?
                new ObjectParameter("plScheduledTaskID", plScheduledTaskID) :
                new ObjectParameter("plScheduledTaskID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_TaskRecord_ListByTask_Result>("usp_TaskRecord_ListByTask", plScheduledTaskIDParameter);
        }
    
        /// <summary>
        /// Keyed by plTaskRecordID, and like the other Load methods it returns a sequence, not a
        /// single object.
        /// </summary>
        public virtual ObjectResult<usp_TaskRecord_Load_Result> usp_TaskRecord_Load(Nullable<int> plTaskRecordID)
        {
            var plTaskRecordIDParameter = plTaskRecordID.HasValue ?
                new ObjectParameter("plTaskRecordID", plTaskRecordID) :
                new ObjectParameter("plTaskRecordID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_TaskRecord_Load_Result>("usp_TaskRecord_Load", plTaskRecordIDParameter);
        }
    
        /// <summary>
        /// Saves a task record from eight wrapped arguments plus the caller-supplied plTaskRecordID
        /// ObjectParameter, which must be named "plTaskRecordID". The three DateTime values and
        /// pbTaskCompleted are independent nullable arguments. This method applies no rule tying
        /// pbTaskCompleted to pdtCompleted, so any combination is forwarded as given.
        /// </summary>
        public virtual int usp_TaskRecord_Save(ObjectParameter plTaskRecordID, Nullable<int> plScheduledTaskID, Nullable<int> plAssignedContactID, Nullable<System.DateTime> pdtTaskRun, string psComment, Nullable<System.DateTime> pdtDueDate, Nullable<System.DateTime> pdtCompleted, Nullable<bool> pbTaskCompleted, Nullable<int> plUpdateUserID)
        {
            var plScheduledTaskIDParameter = plScheduledTaskID.HasValue ?
                new ObjectParameter("plScheduledTaskID", plScheduledTaskID) :
                new ObjectParameter("plScheduledTaskID", typeof(int));
    
            var plAssignedContactIDParameter = plAssignedContactID.HasValue ?
                new ObjectParameter("plAssignedContactID", plAssignedContactID) :
                new ObjectParameter("plAssignedContactID", typeof(int));
    
            var pdtTaskRunParameter = pdtTaskRun.HasValue ?
                new ObjectParameter("pdtTaskRun", pdtTaskRun) :
                new ObjectParameter("pdtTaskRun", typeof(System.DateTime));
    
            var psCommentParameter = psComment != null ?
                new ObjectParameter("psComment", psComment) :
                new ObjectParameter("psComment", typeof(string));
    
            var pdtDueDateParameter = pdtDueDate.HasValue ?
                new ObjectParameter("pdtDueDate", pdtDueDate) :
                new ObjectParameter("pdtDueDate", typeof(System.DateTime));
    
            var pdtCompletedParameter = pdtCompleted.HasValue ?
                new ObjectParameter("pdtCompleted", pdtCompleted) :
                new ObjectParameter("pdtCompleted", typeof(System.DateTime));
    
            var pbTaskCompletedParameter = pbTaskCompleted.HasValue ?
                new ObjectParameter("pbTaskCompleted", pbTaskCompleted) :
                new ObjectParameter("pbTaskCompleted", typeof(bool));
    
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            // Nine parameters are passed, with the caller's plTaskRecordID first. Once the call
            // returns, any value the procedure wrote to it can be read from plTaskRecordID.Value.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_TaskRecord_Save", plTaskRecordID, plScheduledTaskIDParameter, plAssignedContactIDParameter, pdtTaskRunParameter, psCommentParameter, pdtDueDateParameter, pdtCompletedParameter, pbTaskCompletedParameter, plUpdateUserIDParameter);
        }
    
        /// <summary>
        /// The threshold list methods from here on share one shape: a single nullable
        /// plThresholdID, wrapped as above, and a result type named after the procedure.
        /// </summary>
        public virtual ObjectResult<usp_Threshold_ListGroup_Result> usp_Threshold_ListGroup(Nullable<int> plThresholdID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Threshold_ListGroup_Result>("usp_Threshold_ListGroup", plThresholdIDParameter);
        }
    
        /// <summary>
        /// Takes the same plThresholdID as usp_Threshold_ListGroup. The Selected and Unselected
        /// style pairs in this class differ only in procedure name and result type.
        /// </summary>
        public virtual ObjectResult<usp_Threshold_ListGroupUnselected_Result> usp_Threshold_ListGroupUnselected(Nullable<int> plThresholdID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Threshold_ListGroupUnselected_Result>("usp_Threshold_ListGroupUnselected", plThresholdIDParameter);
        }
    
        /// <summary>
        /// Returns usp_Threshold_ListSourceGroup_Result rows for one threshold, in the same shape
        /// as usp_Threshold_ListGroup.
        /// </summary>
        public virtual ObjectResult<usp_Threshold_ListSourceGroup_Result> usp_Threshold_ListSourceGroup(Nullable<int> plThresholdID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Threshold_ListSourceGroup_Result>("usp_Threshold_ListSourceGroup", plThresholdIDParameter);
        }
    
        /// <summary>
        /// Companion of usp_Threshold_ListSourceGroup with the same argument, under the Unselected
        /// procedure and result type.
        /// </summary>
        public virtual ObjectResult<usp_Threshold_ListSourceGroupUnselected_Result> usp_Threshold_ListSourceGroupUnselected(Nullable<int> plThresholdID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Threshold_ListSourceGroupUnselected_Result>("usp_Threshold_ListSourceGroupUnselected", plThresholdIDParameter);
        }
    
        /// <summary>
        /// Returns usp_Threshold_ListSourcesSelected_Result rows for one threshold identifier. A
        /// null identifier is sent as a typed int null and not rejected here.
        /// </summary>
        public virtual ObjectResult<usp_Threshold_ListSourcesSelected_Result> usp_Threshold_ListSourcesSelected(Nullable<int> plThresholdID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Threshold_ListSourcesSelected_Result>("usp_Threshold_ListSourcesSelected", plThresholdIDParameter);
        }
    
        /// <summary>
        /// Companion of usp_Threshold_ListSourcesSelected with the same argument and construction,
        /// differing only in procedure name and result type.
        /// </summary>
        public virtual ObjectResult<usp_Threshold_ListSourcesUnselected_Result> usp_Threshold_ListSourcesUnselected(Nullable<int> plThresholdID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Threshold_ListSourcesUnselected_Result>("usp_Threshold_ListSourcesUnselected", plThresholdIDParameter);
        }
    
        /// <summary>
        /// Returns usp_Threshold_ListSuite_Result rows for one threshold. The ObjectResult is
        /// single-pass like every list here.
        /// </summary>
        public virtual ObjectResult<usp_Threshold_ListSuite_Result> usp_Threshold_ListSuite(Nullable<int> plThresholdID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Threshold_ListSuite_Result>("usp_Threshold_ListSuite", plThresholdIDParameter);
        }
    
        /// <summary>
        /// Companion of usp_Threshold_ListSuite with the same plThresholdID handling.
        /// </summary>
        public virtual ObjectResult<usp_Threshold_ListSuiteUnselected_Result> usp_Threshold_ListSuiteUnselected(Nullable<int> plThresholdID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Threshold_ListSuiteUnselected_Result>("usp_Threshold_ListSuiteUnselected", plThresholdIDParameter);
        }
    
        /// <summary>
        /// Runs usp_ThresholdBreach_ClearThreshold for one threshold and returns the rows-affected
        /// count. Passing null sends a typed int null, not an omitted parameter.
        /// </summary>
        public virtual int usp_ThresholdBreach_ClearThreshold(Nullable<int> plThresholdID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_ThresholdBreach_ClearThreshold", plThresholdIDParameter);
        }
    
        /// <summary>
        /// Unlike the SiteGroup and SourceGroup delete methods, the status here is an int. The
        /// argument order is rule, pbPermanent, status, user, and the returned int is the
        /// rows-affected count.
        /// </summary>
        public virtual int usp_ThresholdRule_Delete(Nullable<int> plThresholdRuleID, Nullable<bool> pbPermanent, Nullable<int> plStatusID, Nullable<int> plUpdateUserID)
        {
            var plThresholdRuleIDParameter = plThresholdRuleID.HasValue ?
                new ObjectParameter("plThresholdRuleID", plThresholdRuleID) :
                new ObjectParameter("plThresholdRuleID", typeof(int));
    
            var pbPermanentParameter = pbPermanent.HasValue ?
                new ObjectParameter("pbPermanent", pbPermanent) :
                new ObjectParameter("pbPermanent", typeof(bool));
    
            // Wrapped with typeof(int) to match the Nullable<int> declared for this method, not
            // the byte used for plStatusID in the other delete and list methods.
            var plStatusIDParameter = plStatusID.HasValue ?
                new ObjectParameter("plStatusID", plStatusID) :
                new ObjectParameter("plStatusID", typeof(int));
    
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_ThresholdRule_Delete", plThresholdRuleIDParameter, pbPermanentParameter, plStatusIDParameter, plUpdateUserIDParameter);
        }
    
        /// <summary>
        /// Lists rules keyed by plThresholdID, whereas the three ThresholdRule list methods below
        /// are keyed by plThresholdRuleID.
        /// </summary>
        public virtual ObjectResult<usp_ThresholdRule_List_Result> usp_ThresholdRule_List(Nullable<int> plThresholdID)
        {
            var plThresholdIDParameter = plThresholdID.HasValue ?
                new ObjectParameter("plThresholdID", plThresholdID) :
                new ObjectParameter("plThresholdID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ThresholdRule_List_Result>("usp_ThresholdRule_List", plThresholdIDParameter);
        }
    
        /// <summary>
        /// Takes a rule identifier, not a threshold identifier, and returns
        /// usp_ThresholdRule_ListDataQualifierUnselected_Result rows.
        /// </summary>
        public virtual ObjectResult<usp_ThresholdRule_ListDataQualifierUnselected_Result> usp_ThresholdRule_ListDataQualifierUnselected(Nullable<int> plThresholdRuleID)
        {
            var plThresholdRuleIDParameter = plThresholdRuleID.HasValue ?
                new ObjectParameter("plThresholdRuleID", plThresholdRuleID) :
                new ObjectParameter("plThresholdRuleID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ThresholdRule_ListDataQualifierUnselected_Result>("usp_ThresholdRule_ListDataQualifierUnselected", plThresholdRuleIDParameter);
        }
    
        /// <summary>
        /// Keyed by plThresholdRuleID like its neighbours, and returns a single-pass ObjectResult
        /// of usp_ThresholdRule_ListFilterListSelected_Result.
        /// </summary>
        public virtual ObjectResult<usp_ThresholdRule_ListFilterListSelected_Result> usp_ThresholdRule_ListFilterListSelected(Nullable<int> plThresholdRuleID)
        {
            var plThresholdRuleIDParameter = plThresholdRuleID.HasValue ?
                new ObjectParameter("plThresholdRuleID", plThresholdRuleID) :
                new ObjectParameter("plThresholdRuleID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ThresholdRule_ListFilterListSelected_Result>("usp_ThresholdRule_ListFilterListSelected", plThresholdRuleIDParameter);
        }
    
        /// <summary>
        /// Same construction as the other rule-keyed lists. Only the procedure name and the
        /// usp_ThresholdRule_ListSamplePointSelectedRefined_Result type differ.
        /// </summary>
        public virtual ObjectResult<usp_ThresholdRule_ListSamplePointSelectedRefined_Result> usp_ThresholdRule_ListSamplePointSelectedRefined(Nullable<int> plThresholdRuleID)
        {
            var plThresholdRuleIDParameter = plThresholdRuleID.HasValue ?
                new ObjectParameter("plThresholdRuleID", plThresholdRuleID) :
                new ObjectParameter("plThresholdRuleID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ThresholdRule_ListSamplePointSelectedRefined_Result>("usp_ThresholdRule_ListSamplePointSelectedRefined", plThresholdRuleIDParameter);
        }
    }
}
