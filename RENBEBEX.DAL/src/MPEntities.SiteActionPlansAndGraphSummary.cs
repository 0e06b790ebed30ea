/*
 * Extends the MPEntities context with wrappers that run stored procedures through the
 * ObjectContext behind the DbContext. Each wrapper turns its arguments into ObjectParameter
 * objects. A supplied value becomes a valued parameter, while null becomes a parameter carrying
 * only its CLR type, so the database receives NULL rather than the parameter being dropped. The
 * action-plan procedure has two overloads: one uses the default merge option, and the other lets
 * the caller choose how returned tblActionPlan entities merge with ones the context already
 * tracks. Each returned ObjectResult can be enumerated only once, so callers needing repeated
 * passes should copy it, for example with ToList.
 */
namespace RENBEBEX.DAL
{
    #region Model Types

    using System;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;

    public partial class MPEntities : DbContext
    {
        /// <summary>
        /// Returns tblActionPlan entities for one selection. With no MergeOption given,
        /// ExecuteFunction uses AppendOnly, so rows the context already tracks keep their current
        /// values instead of being refreshed.
        /// </summary>
        public virtual ObjectResult<tblActionPlan> usp_ActionCentre_SiteActionPlansForSelection(Nullable<int> plSelectionId)
        {
            // A null plSelectionId still yields a parameter, typed as int with no value, so the
            // call always includes plSelectionId and the procedure sees NULL.
            var plSelectionIdParameter = plSelectionId.HasValue ?new ObjectParameter("plSelectionId", plSelectionId) :new ObjectParameter("plSelectionId", typeof(int));


            // ExecuteFunction needs the name of a function import in the model; the cast reaches
            // the ObjectContext that holds it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblActionPlan>("usp_ActionCentre_SiteActionPlansForSelection", plSelectionIdParameter);
}

        /// <summary>
        /// Pass NoTracking to get detached entities, or OverwriteChanges to replace tracked values
        /// with what the procedure returns.
        /// </summary>
        public virtual ObjectResult<tblActionPlan> usp_ActionCentre_SiteActionPlansForSelection(Nullable<int> plSelectionId, MergeOption mergeOption)
        {
            var plSelectionIdParameter = plSelectionId.HasValue ?new ObjectParameter("plSelectionId", plSelectionId) :new ObjectParameter("plSelectionId", typeof(int));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblActionPlan>("usp_ActionCentre_SiteActionPlansForSelection", mergeOption, plSelectionIdParameter);
}

        public virtual ObjectResult<sproc_WEB_Graphing_FilteredDataSummary_Json_Result> sproc_WEB_Graphing_FilteredDataSummary_Json(Nullable<int> selectionID, Nullable<System.DateTime> dtFrom, Nullable<System.DateTime> dtTo, string sSamplePointIDs, string sVariableIDs, string sSourceIDs, string sSampleTypeIDs, string sSummaryFunction, string sCategory, string sSeries)
        {
            var selectionIDParameter = selectionID.HasValue ?new ObjectParameter("SelectionID", selectionID) :new ObjectParameter("SelectionID", typeof(int));


            var dtFromParameter = dtFrom.HasValue ?new ObjectParameter("dtFrom", dtFrom) :new ObjectParameter("dtFrom", typeof(System.DateTime));


            var dtToParameter = dtTo.HasValue ?new ObjectParameter("dtTo", dtTo) :new ObjectParameter("dtTo", typeof(System.DateTime));


            // For the string filters only null maps to NULL; an empty string is sent as a value.
            var sSamplePointIDsParameter = sSamplePointIDs != null ?new ObjectParameter("sSamplePointIDs", sSamplePointIDs) :new ObjectParameter("sSamplePointIDs", typeof(string));


            var sVariableIDsParameter = sVariableIDs != null ?new ObjectParameter("sVariableIDs", sVariableIDs) :new ObjectParameter("sVariableIDs", typeof(string));


            var sSourceIDsParameter = sSourceIDs != null ?new ObjectParameter("sSourceIDs", sSourceIDs) :new ObjectParameter("sSourceIDs", typeof(string));


            var sSampleTypeIDsParameter = sSampleTypeIDs != null ?new ObjectParameter("sSampleTypeIDs", sSampleTypeIDs) :new ObjectParameter("sSampleTypeIDs", typeof(string));


            var sSummaryFunctionParameter = sSummaryFunction != null ?new ObjectParameter("sSummaryFunction", sSummaryFunction) :new ObjectParameter("sSummaryFunction", typeof(string));


            var sCategoryParameter = sCategory != null ?new ObjectParameter("sCategory", sCategory) :new ObjectParameter("sCategory", typeof(string));


            var sSeriesParameter = sSeries != null ?new ObjectParameter("sSeries", sSeries) :new ObjectParameter("sSeries", typeof(string));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Graphing_FilteredDataSummary_Json_Result>("sproc_WEB_Graphing_FilteredDataSummary_Json", selectionIDParameter, dtFromParameter, dtToParameter, sSamplePointIDsParameter, sVariableIDsParameter, sSourceIDsParameter, sSampleTypeIDsParameter, sSummaryFunctionParameter, sCategoryParameter, sSeriesParameter);
}

    }

    #endregion

}
