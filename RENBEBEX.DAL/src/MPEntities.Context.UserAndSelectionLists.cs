/*
 * Exposes a set of stored procedures as typed methods on the MPEntities context: per-user list
 * lookups, ID lists for one selection, procedures that add items to a selection, per-item security
 * checks, and selection copy and save. Every method follows the same path. It wraps each argument
 * in an ObjectParameter, and a null argument becomes a typed parameter with no value. It then
 * passes the procedure name and those parameters to ExecuteFunction on the ObjectContext under
 * this DbContext. Methods that return ObjectResult hand back the rows the procedure yields, and
 * methods that return int hand back the count ExecuteFunction reports; no state beyond the context
 * is shared and no call order is needed.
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
		/// Runs usp_Lists_SampleTypesForUser with a user ID, a culture and a role-name string, and
		/// maps each row to usp_Lists_SampleTypesForUser_Result. The returned ObjectResult can be
		/// enumerated only once, so a caller that needs the rows twice should copy them into a list
		/// first.
		/// </summary>
		public virtual ObjectResult<usp_Lists_SampleTypesForUser_Result> usp_Lists_SampleTypesForUser(Nullable<System.Guid> psUserID, string psCulture, string roleNames)
        {
            // A Guid? with no value becomes a parameter typed as Guid that carries no value, so
            // the procedure receives a NULL of the right type and the call does not fail. For
            // example, null sends psUserID as NULL, and a real Guid sends that Guid.
            var psUserIDParameter = psUserID.HasValue ?
                new ObjectParameter("psUserID", psUserID) :
                new ObjectParameter("psUserID", typeof(System.Guid));
    
            // Only null is turned into a typed NULL here. An empty string is not null, so it is
            // sent as an empty-string value and not as NULL.
            var psCultureParameter = psCulture != null ?
                new ObjectParameter("psCulture", psCulture) :
                new ObjectParameter("psCulture", typeof(string));
    
            // The parameter name string is RoleNames with a capital R, while the C# argument is
            // roleNames. The string is the name that goes to the function import, so it must stay
            // as written even if the C# argument is renamed.
            var roleNamesParameter = roleNames != null ?
                new ObjectParameter("RoleNames", roleNames) :
                new ObjectParameter("RoleNames", typeof(string));

            // DbContext does not expose ExecuteFunction, so the context is cast to
            // IObjectContextAdapter to reach its ObjectContext. The first argument must match the
            // name of a function import in the model.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Lists_SampleTypesForUser_Result>("usp_Lists_SampleTypesForUser", psUserIDParameter, psCultureParameter, roleNamesParameter);
        }


		/// <summary>
		/// Returns what usp_Lists_Selection_DerivedGroups yields for one selection, as a sequence
		/// of int?. Each element is the single value of one row, so a row that holds NULL shows up
		/// as a null element.
		/// </summary>
		public virtual ObjectResult<Nullable<int>> usp_Lists_Selection_DerivedGroups(Nullable<int> plSelectionID)
        {
            // With plSelectionID null, the procedure is called with a NULL int parameter; with 7,
            // it is called with 7. Nothing here checks the value, so zero or negative IDs go to
            // the database unchanged.
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            // The element type is int?, so each row is read as one scalar value and not as an
            // entity or complex type.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("usp_Lists_Selection_DerivedGroups", plSelectionIDParameter);
        }


		/// <summary>
		/// Same shape as the derived groups method, with one optional selection ID in and int? rows
		/// out, here from usp_Lists_Selection_DerivedSites.
		/// </summary>
		public virtual ObjectResult<Nullable<int>> usp_Lists_Selection_DerivedSites(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("usp_Lists_Selection_DerivedSites", plSelectionIDParameter);
        }


		/// <summary>
		/// Calls usp_Lists_Selection_DerivedSuites with the same single selection ID parameter that
		/// its sibling methods use.
		/// </summary>
		public virtual ObjectResult<Nullable<int>> usp_Lists_Selection_DerivedSuites(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("usp_Lists_Selection_DerivedSuites", plSelectionIDParameter);
        }


		/// <summary>
		/// Calls usp_Lists_Selection_Groups, not the Derived variant. Both take one selection ID
		/// and return int? rows, so only the method name tells them apart at the call site.
		/// </summary>
		public virtual ObjectResult<Nullable<int>> usp_Lists_Selection_Groups(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("usp_Lists_Selection_Groups", plSelectionIDParameter);
        }


		/// <summary>
		/// Returns the int? rows of usp_Lists_Selection_SamplePoints for the given selection, or
		/// for a NULL selection when the argument is null.
		/// </summary>
		public virtual ObjectResult<Nullable<int>> usp_Lists_Selection_SamplePoints(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("usp_Lists_Selection_SamplePoints", plSelectionIDParameter);
        }


		/// <summary>
		/// Calls usp_Lists_Selection_SampleTypes. Like the other selection list methods, it runs
		/// the procedure as soon as it is called, and the caller reads the rows by enumerating the
		/// result.
		/// </summary>
		public virtual ObjectResult<Nullable<int>> usp_Lists_Selection_SampleTypes(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("usp_Lists_Selection_SampleTypes", plSelectionIDParameter);
        }


		/// <summary>
		/// Selection site list. The parameter name plSelectionID must match the function import's
		/// parameter, just as in every other selection method here.
		/// </summary>
		public virtual ObjectResult<Nullable<int>> usp_Lists_Selection_Sites(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("usp_Lists_Selection_Sites", plSelectionIDParameter);
        }


		/// <summary>
		/// Returns the int? rows of usp_Lists_Selection_Sources for one selection ID.
		/// </summary>
		public virtual ObjectResult<Nullable<int>> usp_Lists_Selection_Sources(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("usp_Lists_Selection_Sources", plSelectionIDParameter);
        }


		/// <summary>
		/// Calls usp_Lists_Selection_Suites, which is distinct from
		/// usp_Lists_Selection_DerivedSuites above even though both have the same signature.
		/// </summary>
		public virtual ObjectResult<Nullable<int>> usp_Lists_Selection_Suites(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("usp_Lists_Selection_Suites", plSelectionIDParameter);
        }


		/// <summary>
		/// Returns the int? rows of usp_Lists_Selection_Variables for one selection.
		/// </summary>
		public virtual ObjectResult<Nullable<int>> usp_Lists_Selection_Variables(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("usp_Lists_Selection_Variables", plSelectionIDParameter);
        }


		/// <summary>
		/// Takes the same three inputs as the sample type lookup and maps rows to
		/// usp_Lists_SitesForUser_Result. Each of the user ID, culture and role names is turned
		/// into a typed NULL on its own, so any mix of null and set arguments is sent as given.
		/// </summary>
		public virtual ObjectResult<usp_Lists_SitesForUser_Result> usp_Lists_SitesForUser(Nullable<System.Guid> psUserID, string psCulture, string roleNames)
        {
            var psUserIDParameter = psUserID.HasValue ?
                new ObjectParameter("psUserID", psUserID) :
                new ObjectParameter("psUserID", typeof(System.Guid));
    
            var psCultureParameter = psCulture != null ?
                new ObjectParameter("psCulture", psCulture) :
                new ObjectParameter("psCulture", typeof(string));
    
            var roleNamesParameter = roleNames != null ?
                new ObjectParameter("RoleNames", roleNames) :
                new ObjectParameter("RoleNames", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Lists_SitesForUser_Result>("usp_Lists_SitesForUser", psUserIDParameter, psCultureParameter, roleNamesParameter);
        }

    
		/// <summary>
		/// Per-user source list with the same user, culture and RoleNames parameters. Rows map to
		/// usp_Lists_SourcesForUser_Result.
		/// </summary>
		public virtual ObjectResult<usp_Lists_SourcesForUser_Result> usp_Lists_SourcesForUser(Nullable<System.Guid> psUserID, string psCulture, string roleNames)
        {
            var psUserIDParameter = psUserID.HasValue ?
                new ObjectParameter("psUserID", psUserID) :
                new ObjectParameter("psUserID", typeof(System.Guid));
    
            var psCultureParameter = psCulture != null ?
                new ObjectParameter("psCulture", psCulture) :
                new ObjectParameter("psCulture", typeof(string));
    
            var roleNamesParameter = roleNames != null ?
                new ObjectParameter("RoleNames", roleNames) :
                new ObjectParameter("RoleNames", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Lists_SourcesForUser_Result>("usp_Lists_SourcesForUser", psUserIDParameter, psCultureParameter, roleNamesParameter);
        }


		/// <summary>
		/// Takes only a culture, with no user or role argument, and yields usp_Lists_Suites_Result
		/// rows. Contrast usp_Lists_SuitesForUser, which also sends the user ID and role names.
		/// </summary>
		public virtual ObjectResult<usp_Lists_Suites_Result> usp_Lists_Suites(string psCulture)
        {
            // A null culture is sent as a NULL string, and the procedure decides what that means.
            var psCultureParameter = psCulture != null ?
                new ObjectParameter("psCulture", psCulture) :
                new ObjectParameter("psCulture", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Lists_Suites_Result>("usp_Lists_Suites", psCultureParameter);
        }


		/// <summary>
		/// Per-user variant of the suite list. It sends psUserID, psCulture and RoleNames and maps
		/// rows to usp_Lists_SuitesForUser_Result.
		/// </summary>
		public virtual ObjectResult<usp_Lists_SuitesForUser_Result> usp_Lists_SuitesForUser(Nullable<System.Guid> psUserID, string psCulture, string roleNames)
        {
            var psUserIDParameter = psUserID.HasValue ?
                new ObjectParameter("psUserID", psUserID) :
                new ObjectParameter("psUserID", typeof(System.Guid));
    
            var psCultureParameter = psCulture != null ?
                new ObjectParameter("psCulture", psCulture) :
                new ObjectParameter("psCulture", typeof(string));
    
            var roleNamesParameter = roleNames != null ?
                new ObjectParameter("RoleNames", roleNames) :
                new ObjectParameter("RoleNames", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Lists_SuitesForUser_Result>("usp_Lists_SuitesForUser", psUserIDParameter, psCultureParameter, roleNamesParameter);
        }


		/// <summary>
		/// Culture-only list of suite variables with no user filter. Rows map to
		/// usp_Lists_SuiteVariables_Result.
		/// </summary>
		public virtual ObjectResult<usp_Lists_SuiteVariables_Result> usp_Lists_SuiteVariables(string psCulture)
        {
            var psCultureParameter = psCulture != null ?
                new ObjectParameter("psCulture", psCulture) :
                new ObjectParameter("psCulture", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Lists_SuiteVariables_Result>("usp_Lists_SuiteVariables", psCultureParameter);
        }


		/// <summary>
		/// User-scoped counterpart of usp_Lists_SuiteVariables. It adds the user ID and role names
		/// to the culture and maps rows to its own result type.
		/// </summary>
		public virtual ObjectResult<usp_Lists_SuiteVariablesForUser_Result> usp_Lists_SuiteVariablesForUser(Nullable<System.Guid> psUserID, string psCulture, string roleNames)
        {
            var psUserIDParameter = psUserID.HasValue ?
                new ObjectParameter("psUserID", psUserID) :
                new ObjectParameter("psUserID", typeof(System.Guid));
    
            var psCultureParameter = psCulture != null ?
                new ObjectParameter("psCulture", psCulture) :
                new ObjectParameter("psCulture", typeof(string));
    
            var roleNamesParameter = roleNames != null ?
                new ObjectParameter("RoleNames", roleNames) :
                new ObjectParameter("RoleNames", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Lists_SuiteVariablesForUser_Result>("usp_Lists_SuiteVariablesForUser", psUserIDParameter, psCultureParameter, roleNamesParameter);
        }


		/// <summary>
		/// Per-user variable list. It builds the same three parameters as the other ForUser
		/// methods, and rows map to usp_Lists_VariablesForUser_Result.
		/// </summary>
		public virtual ObjectResult<usp_Lists_VariablesForUser_Result> usp_Lists_VariablesForUser(Nullable<System.Guid> psUserID, string psCulture, string roleNames)
        {
            var psUserIDParameter = psUserID.HasValue ?
                new ObjectParameter("psUserID", psUserID) :
                new ObjectParameter("psUserID", typeof(System.Guid));
    
            var psCultureParameter = psCulture != null ?
                new ObjectParameter("psCulture", psCulture) :
                new ObjectParameter("psCulture", typeof(string));
    
            var roleNamesParameter = roleNames != null ?
                new ObjectParameter("RoleNames", roleNames) :
                new ObjectParameter("RoleNames", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Lists_VariablesForUser_Result>("usp_Lists_VariablesForUser", psUserIDParameter, psCultureParameter, roleNamesParameter);
        }


		/// <summary>
		/// Calls sp_SelectionAddGroups with a selection ID, an item list string and two flags. It
		/// returns the int that ExecuteFunction reports as rows affected, not any rows the
		/// procedure selects. psItemList is sent as one string untouched, so any format it needs is
		/// up to the caller and the procedure.
		/// </summary>
		public virtual int sp_SelectionAddGroups(Nullable<int> plSelectionID, string psItemList, Nullable<bool> pbIterate, Nullable<bool> pbClearFirst)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var psItemListParameter = psItemList != null ?
                new ObjectParameter("psItemList", psItemList) :
                new ObjectParameter("psItemList", typeof(string));
    
            // A bool? with no value becomes a NULL parameter typed as bool, which is not the same
            // as sending false. The procedure decides what NULL means there.
            var pbIterateParameter = pbIterate.HasValue ?
                new ObjectParameter("pbIterate", pbIterate) :
                new ObjectParameter("pbIterate", typeof(bool));
    
            var pbClearFirstParameter = pbClearFirst.HasValue ?
                new ObjectParameter("pbClearFirst", pbClearFirst) :
                new ObjectParameter("pbClearFirst", typeof(bool));

            // The non-generic ExecuteFunction overload is used because no result rows are mapped,
            // so the return value is only the affected-row count.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_SelectionAddGroups", plSelectionIDParameter, psItemListParameter, pbIterateParameter, pbClearFirstParameter);
        }


		/// <summary>
		/// Same four parameters and the same affected-row return as the group method, aimed at
		/// sp_SelectionAddSites.
		/// </summary>
		public virtual int sp_SelectionAddSites(Nullable<int> plSelectionID, string psItemList, Nullable<bool> pbIterate, Nullable<bool> pbClearFirst)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var psItemListParameter = psItemList != null ?
                new ObjectParameter("psItemList", psItemList) :
                new ObjectParameter("psItemList", typeof(string));
    
            var pbIterateParameter = pbIterate.HasValue ?
                new ObjectParameter("pbIterate", pbIterate) :
                new ObjectParameter("pbIterate", typeof(bool));
    
            var pbClearFirstParameter = pbClearFirst.HasValue ?
                new ObjectParameter("pbClearFirst", pbClearFirst) :
                new ObjectParameter("pbClearFirst", typeof(bool));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_SelectionAddSites", plSelectionIDParameter, psItemListParameter, pbIterateParameter, pbClearFirstParameter);
        }


		/// <summary>
		/// Unlike the group, site and suite variants, this method takes no pbIterate argument, so
		/// only three parameters are sent.
		/// </summary>
		public virtual int sp_SelectionAddSources(Nullable<int> plSelectionID, string psItemList, Nullable<bool> pbClearFirst)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var psItemListParameter = psItemList != null ?
                new ObjectParameter("psItemList", psItemList) :
                new ObjectParameter("psItemList", typeof(string));
    
            var pbClearFirstParameter = pbClearFirst.HasValue ?
                new ObjectParameter("pbClearFirst", pbClearFirst) :
                new ObjectParameter("pbClearFirst", typeof(bool));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_SelectionAddSources", plSelectionIDParameter, psItemListParameter, pbClearFirstParameter);
        }


		/// <summary>
		/// Three-parameter add method for variables, with the selection ID, item list and clear
		/// flag.
		/// </summary>
		public virtual int sp_SelectionAddVariables(Nullable<int> plSelectionID, string psItemList, Nullable<bool> pbClearFirst)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var psItemListParameter = psItemList != null ?
                new ObjectParameter("psItemList", psItemList) :
                new ObjectParameter("psItemList", typeof(string));
    
            var pbClearFirstParameter = pbClearFirst.HasValue ?
                new ObjectParameter("pbClearFirst", pbClearFirst) :
                new ObjectParameter("pbClearFirst", typeof(bool));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_SelectionAddVariables", plSelectionIDParameter, psItemListParameter, pbClearFirstParameter);
        }


		/// <summary>
		/// Three-parameter add method for sample points. The int result is the affected-row count
		/// from ExecuteFunction.
		/// </summary>
		public virtual int sp_SelectionAddSamplePoints(Nullable<int> plSelectionID, string psItemList, Nullable<bool> pbClearFirst)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var psItemListParameter = psItemList != null ?
                new ObjectParameter("psItemList", psItemList) :
                new ObjectParameter("psItemList", typeof(string));
    
            var pbClearFirstParameter = pbClearFirst.HasValue ?
                new ObjectParameter("pbClearFirst", pbClearFirst) :
                new ObjectParameter("pbClearFirst", typeof(bool));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_SelectionAddSamplePoints", plSelectionIDParameter, psItemListParameter, pbClearFirstParameter);
        }


		/// <summary>
		/// Takes the same four arguments as sp_SelectionAddSuites below but names the function
		/// import sp_SelectionAdedSuites, so the two methods call different imports. The method a
		/// caller picks decides which procedure runs.
		/// </summary>
		public virtual int sp_SelectionAdedSuites(Nullable<int> plSelectionID, string psItemList, Nullable<bool> pbIterate, Nullable<bool> pbClearFirst)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var psItemListParameter = psItemList != null ?
                new ObjectParameter("psItemList", psItemList) :
                new ObjectParameter("psItemList", typeof(string));
    
            var pbIterateParameter = pbIterate.HasValue ?
                new ObjectParameter("pbIterate", pbIterate) :
                new ObjectParameter("pbIterate", typeof(bool));
    
            var pbClearFirstParameter = pbClearFirst.HasValue ?
                new ObjectParameter("pbClearFirst", pbClearFirst) :
                new ObjectParameter("pbClearFirst", typeof(bool));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_SelectionAdedSuites", plSelectionIDParameter, psItemListParameter, pbIterateParameter, pbClearFirstParameter);
        }


		/// <summary>
		/// Sends a selection ID and a sample point ID to
		/// sproc_WEB_Selection_List_SamplePointCHECKSECURITY and returns its rows as int?. Nothing
		/// here reads the result, so the caller must enumerate it and decide what the values mean.
		/// </summary>
		public virtual ObjectResult<Nullable<int>> sproc_WEB_Selection_List_SamplePointCHECKSECURITY(Nullable<int> plSelectionID, Nullable<int> plSamplePointID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            // Each ID is wrapped on its own, so either can be NULL while the other carries a
            // value.
            var plSamplePointIDParameter = plSamplePointID.HasValue ?
                new ObjectParameter("plSamplePointID", plSamplePointID) :
                new ObjectParameter("plSamplePointID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("sproc_WEB_Selection_List_SamplePointCHECKSECURITY", plSelectionIDParameter, plSamplePointIDParameter);
        }
    
    
		/// <summary>
		/// Same check as for sample points, but the second ID is plVariableID and the procedure is
		/// the variable version.
		/// </summary>
		public virtual ObjectResult<Nullable<int>> sproc_WEB_Selection_List_VariableCHECKSECURITY(Nullable<int> plSelectionID, Nullable<int> plVariableID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var plVariableIDParameter = plVariableID.HasValue ?
                new ObjectParameter("plVariableID", plVariableID) :
                new ObjectParameter("plVariableID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("sproc_WEB_Selection_List_VariableCHECKSECURITY", plSelectionIDParameter, plVariableIDParameter);
        }


		/// <summary>
		/// Four-parameter suite add. It returns the affected-row count, and pbIterate and
		/// pbClearFirst are each sent as NULL when they have no value.
		/// </summary>
		public virtual int sp_SelectionAddSuites(Nullable<int> plSelectionID, string psItemList, Nullable<bool> pbIterate, Nullable<bool> pbClearFirst)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));
    
            var psItemListParameter = psItemList != null ?
                new ObjectParameter("psItemList", psItemList) :
                new ObjectParameter("psItemList", typeof(string));
    
            var pbIterateParameter = pbIterate.HasValue ?
                new ObjectParameter("pbIterate", pbIterate) :
                new ObjectParameter("pbIterate", typeof(bool));
    
            var pbClearFirstParameter = pbClearFirst.HasValue ?
                new ObjectParameter("pbClearFirst", pbClearFirst) :
                new ObjectParameter("pbClearFirst", typeof(bool));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_SelectionAddSuites", plSelectionIDParameter, psItemListParameter, pbIterateParameter, pbClearFirstParameter);
        }


		/// <summary>
		/// Sends source and target selection IDs plus a flag to sproc_WEB_Selection_Copy and
		/// returns the affected-row count. Both IDs are int? and differ only by name, so swapping
		/// the arguments swaps source and target without any compile error.
		/// </summary>
		public virtual int sproc_WEB_Selection_Copy(Nullable<int> plSelectionFromID, Nullable<int> plSelectionToID, Nullable<bool> bPopulateSelectionTablesIfAllChecked)
        {
            var plSelectionFromIDParameter = plSelectionFromID.HasValue ?
                new ObjectParameter("plSelectionFromID", plSelectionFromID) :
                new ObjectParameter("plSelectionFromID", typeof(int));
    
            var plSelectionToIDParameter = plSelectionToID.HasValue ?
                new ObjectParameter("plSelectionToID", plSelectionToID) :
                new ObjectParameter("plSelectionToID", typeof(int));
    
            // A null flag goes as a NULL bool parameter, which the procedure may treat differently
            // from false.
            var bPopulateSelectionTablesIfAllCheckedParameter = bPopulateSelectionTablesIfAllChecked.HasValue ?
                new ObjectParameter("bPopulateSelectionTablesIfAllChecked", bPopulateSelectionTablesIfAllChecked) :
                new ObjectParameter("bPopulateSelectionTablesIfAllChecked", typeof(bool));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_Selection_Copy", plSelectionFromIDParameter, plSelectionToIDParameter, bPopulateSelectionTablesIfAllCheckedParameter);
        }


		/// <summary>
		/// Returns int? rows rather than an affected-row count, so any value the procedure selects
		/// comes back through the result. A caller wanting one value can read the first element,
		/// for example with FirstOrDefault, which yields null when no row comes back.
		/// </summary>
		public virtual ObjectResult<Nullable<int>> sproc_WEB_Selection_SaveFromCurrent(Nullable<int> plCurrentSelectionID, string psLongName, string psComment)
        {
            var plCurrentSelectionIDParameter = plCurrentSelectionID.HasValue ?
                new ObjectParameter("plCurrentSelectionID", plCurrentSelectionID) :
                new ObjectParameter("plCurrentSelectionID", typeof(int));
    
            // A null long name or comment is sent as a NULL string. An empty string is sent as an
            // empty value.
            var psLongNameParameter = psLongName != null ?
                new ObjectParameter("psLongName", psLongName) :
                new ObjectParameter("psLongName", typeof(string));
    
            var psCommentParameter = psComment != null ?
                new ObjectParameter("psComment", psComment) :
                new ObjectParameter("psComment", typeof(string));

            // Runs the save procedure with the current selection ID, long name and comment, and
            // passes back its rows unchanged.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("sproc_WEB_Selection_SaveFromCurrent", plCurrentSelectionIDParameter, psLongNameParameter, psCommentParameter);
        }
    }
}
