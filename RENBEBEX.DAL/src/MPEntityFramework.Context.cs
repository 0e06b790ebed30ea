/*
 * Exposes database stored procedures as typed methods on the Entity Framework context MPEntities.
 * Each method turns its C# arguments into ObjectParameter values and passes them, with a
 * function-import name, to the ObjectContext underneath the DbContext. Methods that return
 * ObjectResult<T> map the rows they read onto entity or result types. Methods that return int
 * report only the affected-row count the command gives back. Most reads come in pairs: one
 * overload uses the context's default tracking, and the other takes a MergeOption so the caller
 * decides how the loaded entities merge with ones the context already tracks.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using RENBEBEX.DAL.Gateway;
    
    public partial class MPEntities : DbContext
    {
        /// <summary>
        /// Runs the contact-permission query and maps each row to tblSelection. The method is
        /// virtual, so a derived context or a mocking library can override it without touching the
        /// database. The command runs when ExecuteFunction is called, and rows are read as the
        /// ObjectResult is enumerated. An ObjectResult can be enumerated only once, so a caller
        /// that needs the rows twice should copy them first, for example with ToList.
        /// </summary>
        public virtual ObjectResult<tblSelection> sproc_Permissions_GetSelectionsForContact(Nullable<int> plContactID, Nullable<byte> iAccessType)
        {
            // A nullable argument with a value becomes a parameter that carries that value:
            // plContactID = 42 gives ObjectParameter("plContactID", 42). A null argument becomes a
            // parameter that carries only its CLR type, and the database receives NULL. Without
            // the type the provider could not infer the parameter's type from a null value. The
            // name string must match the function import's parameter name exactly, and a mismatch
            // shows up only at run time.
            var plContactIDParameter = plContactID.HasValue ?
                new ObjectParameter("plContactID", plContactID) :
                new ObjectParameter("plContactID", typeof(int));
    
            // iAccessType is a byte, so its null fallback is typed as byte rather than int. Any
            // typeof here must agree with the type the function import declares for this
            // parameter.
            var iAccessTypeParameter = iAccessType.HasValue ?
                new ObjectParameter("iAccessType", iAccessType) :
                new ObjectParameter("iAccessType", typeof(byte));
    
            // DbContext has no ExecuteFunction method of its own, so the cast to
            // IObjectContextAdapter reaches the underlying ObjectContext. The function name is a
            // plain string and is not checked by the compiler. Renaming the import in the model
            // without changing this string makes the call fail when it runs, not when it builds.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblSelection>("sproc_Permissions_GetSelectionsForContact", plContactIDParameter, iAccessTypeParameter);
        }
    
        /// <summary>
        /// Same call as the overload above, but the caller picks the MergeOption. NoTracking
        /// returns entities that the context does not track. OverwriteChanges replaces tracked
        /// values with the ones the database returns, and PreserveChanges keeps local edits. The
        /// overload without this argument uses AppendOnly, which leaves entities that are already
        /// tracked unchanged.
        /// </summary>
        public virtual ObjectResult<tblSelection> sproc_Permissions_GetSelectionsForContact(Nullable<int> plContactID, Nullable<byte> iAccessType, MergeOption mergeOption)
        {
            var plContactIDParameter = plContactID.HasValue ?
                new ObjectParameter("plContactID", plContactID) :
                new ObjectParameter("plContactID", typeof(int));
    
            var iAccessTypeParameter = iAccessType.HasValue ?
                new ObjectParameter("iAccessType", iAccessType) :
                new ObjectParameter("iAccessType", typeof(byte));
    
            // In this ExecuteFunction overload the merge option comes before the parameters. The
            // parameters are then passed in the same order as in the overload without tracking
            // control.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblSelection>("sproc_Permissions_GetSelectionsForContact", mergeOption, plContactIDParameter, iAccessTypeParameter);
        }
    
        /// <summary>
        /// Runs the function import with a single selection id and maps its rows to tblGroup. A
        /// null id is still sent as a typed int NULL rather than being left out, so the database is
        /// what decides how NULL is handled.
        /// </summary>
        public virtual ObjectResult<tblGroup> sproc_Selection_GetGroups(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblGroup>("sproc_Selection_GetGroups", plSelectionIDParameter);
        }
    
        /// <summary>
        /// Overload of the group read that passes the caller's MergeOption through, so group
        /// entities can be loaded without tracking or can refresh tracked copies.
        /// </summary>
        public virtual ObjectResult<tblGroup> sproc_Selection_GetGroups(Nullable<int> plSelectionID, MergeOption mergeOption)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblGroup>("sproc_Selection_GetGroups", mergeOption, plSelectionIDParameter);
        }
    
        /// <summary>
        /// Reads tblSamplePoint rows for one selection id, using the same null-to-typed-parameter
        /// rule as the other single-id reads.
        /// </summary>
        public virtual ObjectResult<tblSamplePoint> sproc_Selection_GetSamplePoints(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblSamplePoint>("sproc_Selection_GetSamplePoints", plSelectionIDParameter);
        }
    
        public virtual ObjectResult<tblSamplePoint> sproc_Selection_GetSamplePoints(Nullable<int> plSelectionID, MergeOption mergeOption)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblSamplePoint>("sproc_Selection_GetSamplePoints", mergeOption, plSelectionIDParameter);
        }
    
        /// <summary>
        /// Two independent nullable ids are sent here. Either, both or neither may be null, and
        /// each null becomes its own typed int NULL parameter. For example, plSelectionID = 7 and
        /// plSiteID = null send 7 and NULL.
        /// </summary>
        public virtual ObjectResult<tblSamplePoint> sproc_Selection_GetSamplePointsInSite(Nullable<int> plSelectionID, Nullable<int> plSiteID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var plSiteIDParameter = plSiteID.HasValue ?
                new ObjectParameter("plSiteID", plSiteID) :
                new ObjectParameter("plSiteID", typeof(int));
    
            // The parameters are passed in the order selection, then site. ObjectParameter values
            // are matched by name, but keeping this order the same as the MergeOption overload
            // makes the pair easy to compare.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblSamplePoint>("sproc_Selection_GetSamplePointsInSite", plSelectionIDParameter, plSiteIDParameter);
        }
    
        /// <summary>
        /// MergeOption overload of the sample-points-in-site read. It builds the same two
        /// parameters and also passes the tracking choice.
        /// </summary>
        public virtual ObjectResult<tblSamplePoint> sproc_Selection_GetSamplePointsInSite(Nullable<int> plSelectionID, Nullable<int> plSiteID, MergeOption mergeOption)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var plSiteIDParameter = plSiteID.HasValue ?
                new ObjectParameter("plSiteID", plSiteID) :
                new ObjectParameter("plSiteID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblSamplePoint>("sproc_Selection_GetSamplePointsInSite", mergeOption, plSelectionIDParameter, plSiteIDParameter);
        }
    
        /// <summary>
        /// Maps the function import's rows onto tblSampleType. That entity type must be part of the
        /// model, and the returned columns must match it, or materializing the rows fails while
        /// they are enumerated.
        /// </summary>
        public virtual ObjectResult<tblSampleType> sproc_Selection_GetSampleTypes(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblSampleType>("sproc_Selection_GetSampleTypes", plSelectionIDParameter);
        }
    
        /// <summary>
        /// MergeOption overload of the sample-type read. It behaves the same apart from how the
        /// returned entities are merged into the context.
        /// </summary>
        public virtual ObjectResult<tblSampleType> sproc_Selection_GetSampleTypes(Nullable<int> plSelectionID, MergeOption mergeOption)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblSampleType>("sproc_Selection_GetSampleTypes", mergeOption, plSelectionIDParameter);
        }
    
        /// <summary>
        /// Reads tblSite rows for a selection id, passing a null id through as a typed int NULL.
        /// </summary>
        public virtual ObjectResult<tblSite> sproc_Selection_GetSites(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblSite>("sproc_Selection_GetSites", plSelectionIDParameter);
        }
    
        /// <summary>
        /// MergeOption overload of the site read. Use NoTracking when the sites are only displayed,
        /// so they do not build up in the change tracker.
        /// </summary>
        public virtual ObjectResult<tblSite> sproc_Selection_GetSites(Nullable<int> plSelectionID, MergeOption mergeOption)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblSite>("sproc_Selection_GetSites", mergeOption, plSelectionIDParameter);
        }
    
        /// <summary>
        /// Reads tblSourceGroup rows for a selection id, using the same nullable handling as the
        /// other selection reads.
        /// </summary>
        public virtual ObjectResult<tblSourceGroup> sproc_Selection_GetSourceGroups(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblSourceGroup>("sproc_Selection_GetSourceGroups", plSelectionIDParameter);
        }
    
        /// <summary>
        /// MergeOption overload of the source-group read.
        /// </summary>
        public virtual ObjectResult<tblSourceGroup> sproc_Selection_GetSourceGroups(Nullable<int> plSelectionID, MergeOption mergeOption)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblSourceGroup>("sproc_Selection_GetSourceGroups", mergeOption, plSelectionIDParameter);
        }
    
        /// <summary>
        /// Reads tblSource rows for a selection id, built the same way as the source-group read but
        /// mapped to the tblSource entity.
        /// </summary>
        public virtual ObjectResult<tblSource> sproc_Selection_GetSources(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblSource>("sproc_Selection_GetSources", plSelectionIDParameter);
        }
    
        /// <summary>
        /// MergeOption overload of the source read. It passes the caller's tracking choice ahead of
        /// the single id parameter.
        /// </summary>
        public virtual ObjectResult<tblSource> sproc_Selection_GetSources(Nullable<int> plSelectionID, MergeOption mergeOption)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblSource>("sproc_Selection_GetSources", mergeOption, plSelectionIDParameter);
        }
    
        /// <summary>
        /// Reads tblSuite rows for a selection id. tblSuite is also returned by the
        /// sample-type-filtered suite read below.
        /// </summary>
        public virtual ObjectResult<tblSuite> sproc_Selection_GetSuites(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblSuite>("sproc_Selection_GetSuites", plSelectionIDParameter);
        }
    
        /// <summary>
        /// MergeOption overload of the suite read.
        /// </summary>
        public virtual ObjectResult<tblSuite> sproc_Selection_GetSuites(Nullable<int> plSelectionID, MergeOption mergeOption)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblSuite>("sproc_Selection_GetSuites", mergeOption, plSelectionIDParameter);
        }
    
        /// <summary>
        /// Sends a selection id and a sample-type id, each nullable on its own, and maps the rows
        /// to tblSuite. With plSampleTypeID = null the database receives NULL for that parameter,
        /// and the result depends on how the procedure treats it.
        /// </summary>
        public virtual ObjectResult<tblSuite> sproc_Selection_GetSuitesForSampleType(Nullable<int> plSelectionID, Nullable<int> plSampleTypeID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var plSampleTypeIDParameter = plSampleTypeID.HasValue ?
                new ObjectParameter("plSampleTypeID", plSampleTypeID) :
                new ObjectParameter("plSampleTypeID", typeof(int));
    
            // Both parameters are passed in selection, then sample type order, matching the
            // MergeOption overload below.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblSuite>("sproc_Selection_GetSuitesForSampleType", plSelectionIDParameter, plSampleTypeIDParameter);
        }
    
        /// <summary>
        /// MergeOption overload of the suite-by-sample-type read.
        /// </summary>
        public virtual ObjectResult<tblSuite> sproc_Selection_GetSuitesForSampleType(Nullable<int> plSelectionID, Nullable<int> plSampleTypeID, MergeOption mergeOption)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var plSampleTypeIDParameter = plSampleTypeID.HasValue ?
                new ObjectParameter("plSampleTypeID", plSampleTypeID) :
                new ObjectParameter("plSampleTypeID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblSuite>("sproc_Selection_GetSuitesForSampleType", mergeOption, plSelectionIDParameter, plSampleTypeIDParameter);
        }
    
        /// <summary>
        /// Reads tblVariable rows for a selection id, using the same null-to-typed-parameter rule.
        /// </summary>
        public virtual ObjectResult<tblVariable> sproc_Selection_GetVariables(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblVariable>("sproc_Selection_GetVariables", plSelectionIDParameter);
        }
    
        /// <summary>
        /// MergeOption overload of the variable read.
        /// </summary>
        public virtual ObjectResult<tblVariable> sproc_Selection_GetVariables(Nullable<int> plSelectionID, MergeOption mergeOption)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblVariable>("sproc_Selection_GetVariables", mergeOption, plSelectionIDParameter);
        }
    
        /// <summary>
        /// Takes no parameters, so the rows it returns are decided entirely on the database side.
        /// The rows are mapped to tblUser and tracked by the context under the default merge
        /// option.
        /// </summary>
        public virtual ObjectResult<tblUser> sproc_Permissions_GetUserForCaller()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblUser>("sproc_Permissions_GetUserForCaller");
        }
    
        /// <summary>
        /// Overload of the parameterless user read that lets the caller choose the MergeOption.
        /// </summary>
        public virtual ObjectResult<tblUser> sproc_Permissions_GetUserForCaller(MergeOption mergeOption)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblUser>("sproc_Permissions_GetUserForCaller", mergeOption);
        }
    
        /// <summary>
        /// The non-generic ExecuteFunction reads no rows. The int it returns is the affected-row
        /// count the database command reports, and it is not a result set.
        /// </summary>
        public virtual int sproc_Permissions_SyncDBPermissionsToTables()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_Permissions_SyncDBPermissionsToTables");
        }
    
        /// <summary>
        /// Sends three nullable arguments to the procedure and returns only its affected-row count.
        /// The bool argument falls back to a typed bool NULL, so passing null is different from
        /// passing false.
        /// </summary>
        public virtual int sp_SelectionAddGroup(Nullable<int> plSelectionID, Nullable<int> plGroupID, Nullable<bool> pbIterate)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var plGroupIDParameter = plGroupID.HasValue ?
                new ObjectParameter("plGroupID", plGroupID) :
                new ObjectParameter("plGroupID", typeof(int));
    
            // A null pbIterate is sent as NULL of type bool, and pbIterate = false is sent as the
            // value false. Callers that rely on the procedure's behavior for NULL should keep
            // passing null.
            var pbIterateParameter = pbIterate.HasValue ?
                new ObjectParameter("pbIterate", pbIterate) :
                new ObjectParameter("pbIterate", typeof(bool));
    
            // Calls the procedure without a result mapping. Any rows it selects are ignored, and
            // only the affected-row count comes back.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_SelectionAddGroup", plSelectionIDParameter, plGroupIDParameter, pbIterateParameter);
        }
    
        /// <summary>
        /// Sends a selection id, a sample-point id and an order value, each nullable on its own. A
        /// null plOrder reaches the database as a typed int NULL.
        /// </summary>
        public virtual int sp_SelectionAddSamplePoint(Nullable<int> plSelectionID, Nullable<int> plSamplePointID, Nullable<int> plOrder)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var plSamplePointIDParameter = plSamplePointID.HasValue ?
                new ObjectParameter("plSamplePointID", plSamplePointID) :
                new ObjectParameter("plSamplePointID", typeof(int));
    
            // plOrder is typed int like the ids, so its null fallback uses typeof(int) as well.
            var plOrderParameter = plOrder.HasValue ?
                new ObjectParameter("plOrder", plOrder) :
                new ObjectParameter("plOrder", typeof(int));
    
            // The call returns the affected-row count, with the three parameters given in
            // selection, sample point, order sequence.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_SelectionAddSamplePoint", plSelectionIDParameter, plSamplePointIDParameter, plOrderParameter);
        }
    
        /// <summary>
        /// Same shape as the group-adding call, with a site id in place of the group id, and
        /// returns the affected-row count.
        /// </summary>
        public virtual int sp_SelectionAddSite(Nullable<int> plSelectionID, Nullable<int> plSiteID, Nullable<bool> pbIterate)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var plSiteIDParameter = plSiteID.HasValue ?
                new ObjectParameter("plSiteID", plSiteID) :
                new ObjectParameter("plSiteID", typeof(int));
    
            var pbIterateParameter = pbIterate.HasValue ?
                new ObjectParameter("pbIterate", pbIterate) :
                new ObjectParameter("pbIterate", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_SelectionAddSite", plSelectionIDParameter, plSiteIDParameter, pbIterateParameter);
        }
    
        /// <summary>
        /// Takes only two ids, with no flag or order argument. Each null id becomes a typed int
        /// NULL.
        /// </summary>
        public virtual int sp_SelectionAddSource(Nullable<int> plSelectionID, Nullable<int> plSourceID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var plSourceIDParameter = plSourceID.HasValue ?
                new ObjectParameter("plSourceID", plSourceID) :
                new ObjectParameter("plSourceID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_SelectionAddSource", plSelectionIDParameter, plSourceIDParameter);
        }
    
        /// <summary>
        /// Same shape as the site-adding call, with a suite id and the nullable bool flag, and
        /// returns the affected-row count.
        /// </summary>
        public virtual int sp_SelectionAddSuite(Nullable<int> plSelectionID, Nullable<int> plSuiteID, Nullable<bool> pbIterate)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var plSuiteIDParameter = plSuiteID.HasValue ?
                new ObjectParameter("plSuiteID", plSuiteID) :
                new ObjectParameter("plSuiteID", typeof(int));
    
            var pbIterateParameter = pbIterate.HasValue ?
                new ObjectParameter("pbIterate", pbIterate) :
                new ObjectParameter("pbIterate", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_SelectionAddSuite", plSelectionIDParameter, plSuiteIDParameter, pbIterateParameter);
        }
    
        /// <summary>
        /// Same shape as the sample-point-adding call, with a variable id and an order value.
        /// </summary>
        public virtual int sp_SelectionAddVariable(Nullable<int> plSelectionID, Nullable<int> plVariableID, Nullable<int> plOrder)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var plVariableIDParameter = plVariableID.HasValue ?
                new ObjectParameter("plVariableID", plVariableID) :
                new ObjectParameter("plVariableID", typeof(int));
    
            var plOrderParameter = plOrder.HasValue ?
                new ObjectParameter("plOrder", plOrder) :
                new ObjectParameter("plOrder", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_SelectionAddVariable", plSelectionIDParameter, plVariableIDParameter, plOrderParameter);
        }
    
        /// <summary>
        /// Maps the rows to usp_Lists_Groups_Result, a plain result type rather than a model
        /// entity. Because it is not an entity type, the rows are materialized without change
        /// tracking.
        /// </summary>
        public virtual ObjectResult<usp_Lists_Groups_Result> usp_Lists_Groups(string psCulture)
        {
            // Strings have no HasValue, so this branch tests for null. Only a null reference
            // becomes a typed string NULL. An empty string is non-null and is sent as a string
            // value, not as NULL.
            var psCultureParameter = psCulture != null ?
                new ObjectParameter("psCulture", psCulture) :
                new ObjectParameter("psCulture", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Lists_Groups_Result>("usp_Lists_Groups", psCultureParameter);
        }
    
        /// <summary>
        /// Same culture-string handling as the group list above, with rows mapped to
        /// usp_Lists_GroupSamplePoints_Result.
        /// </summary>
        public virtual ObjectResult<usp_Lists_GroupSamplePoints_Result> usp_Lists_GroupSamplePoints(string psCulture)
        {
            var psCultureParameter = psCulture != null ?
                new ObjectParameter("psCulture", psCulture) :
                new ObjectParameter("psCulture", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Lists_GroupSamplePoints_Result>("usp_Lists_GroupSamplePoints", psCultureParameter);
        }
    
        /// <summary>
        /// Combines a nullable Guid with two strings. The Guid falls back to a typed Guid NULL, and
        /// each string is sent as NULL only when it is a null reference.
        /// </summary>
        public virtual ObjectResult<usp_Lists_GroupsForUser_Result> usp_Lists_GroupsForUser(Nullable<System.Guid> psUserID, string psCulture, string roleNames)
        {
            var psUserIDParameter = psUserID.HasValue ?
                new ObjectParameter("psUserID", psUserID) :
                new ObjectParameter("psUserID", typeof(System.Guid));
    
            var psCultureParameter = psCulture != null ?
                new ObjectParameter("psCulture", psCulture) :
                new ObjectParameter("psCulture", typeof(string));
    
            // The database parameter is named "RoleNames", capitalized unlike the C# argument
            // roleNames. The string given here is the one that must match the function import.
            var roleNamesParameter = roleNames != null ?
                new ObjectParameter("RoleNames", roleNames) :
                new ObjectParameter("RoleNames", typeof(string));
    
            // The three parameters are passed in user id, culture, role names order. Rows are
            // mapped to usp_Lists_GroupsForUser_Result.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Lists_GroupsForUser_Result>("usp_Lists_GroupsForUser", psUserIDParameter, psCultureParameter, roleNamesParameter);
        }
    
        /// <summary>
        /// Builds the same three parameters as the per-user group list, with the same Guid and
        /// string null rules, and reads sample-point rows instead.
        /// </summary>
        public virtual ObjectResult<usp_Lists_SamplePointsForUser_Result> usp_Lists_SamplePointsForUser(Nullable<System.Guid> psUserID, string psCulture, string roleNames)
        {
            var psUserIDParameter = psUserID.HasValue ?
                new ObjectParameter("psUserID", psUserID) :
                new ObjectParameter("psUserID", typeof(System.Guid));
    
            var psCultureParameter = psCulture != null ?
                new ObjectParameter("psCulture", psCulture) :
                new ObjectParameter("psCulture", typeof(string));
    
            // As in the per-user group list, the parameter name is "RoleNames" with a capital R,
            // which differs from the argument's spelling.
            var roleNamesParameter = roleNames != null ?
                new ObjectParameter("RoleNames", roleNames) :
                new ObjectParameter("RoleNames", typeof(string));
    
            // Rows are mapped to usp_Lists_SamplePointsForUser_Result. Like the other result
            // types, this ObjectResult can be enumerated only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Lists_SamplePointsForUser_Result>("usp_Lists_SamplePointsForUser", psUserIDParameter, psCultureParameter, roleNamesParameter);
        }
    }
}
