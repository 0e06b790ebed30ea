/*
 * Exposes a set of database stored procedures as typed methods on the Entity Framework 6 context,
 * one method per procedure. Each method turns its arguments into named ObjectParameter objects and
 * passes them to ObjectContext.ExecuteFunction, reached through the IObjectContextAdapter cast.
 * Procedures that return rows come back as ObjectResult<T>, whose row types are mapped elsewhere
 * in the model. Procedures that only change data return an int from the non-generic overload. The
 * methods keep no state of their own, so each call is one independent round trip on the context's
 * connection.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;

namespace RENBEBEX.DAL
{
    using System;
    
    public partial class MPEntities : DbContext
    {
        #region Stored Procedures

        /// <summary>
        /// Saves file content with its checksum, name and import link. Unlike every other argument
        /// here, the first ID arrives as a ready-made ObjectParameter, so the caller keeps the same
        /// object that goes to ExecuteFunction and can read back any value the procedure places in
        /// it after the call.
        /// </summary>
        public virtual int usp_EmbeddedFile_Save(ObjectParameter plEmbeddedFileID, Nullable<int> plUpdateUserID, byte[] poFile, string psMD5, string psFileName, Nullable<int> plAutoImportID)
        {
            // Null arguments still produce a parameter, typed but with no value, so the procedure
            // gets SQL NULL rather than losing the argument. For example, plUpdateUserID = 42
            // sends 42, while plUpdateUserID = null sends a NULL int. The name string is what
            // binds to the procedure's parameter, not the local variable's spelling, so it must
            // match the model exactly.
            var pLUpdateUserIDParam = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));

            // A null byte array gets the byte[] type so the NULL still goes out as binary. An
            // empty array is not null, so it is sent as a zero-length value rather than NULL.
            var poFileParam = poFile != null ?
                new ObjectParameter("poFile", poFile) :
                new ObjectParameter("poFile", typeof(byte[]));

            // A null checksum string becomes a NULL of string type. No format or length check is
            // made here, so whatever text is given reaches the procedure unchanged.
            var psMD5Param = psMD5 != null ?
                new ObjectParameter("psMD5", psMD5) :
                new ObjectParameter("psMD5", typeof(string));

            var psFileNameParam = psFileName != null ?
                new ObjectParameter("psFileName", psFileName) :
                new ObjectParameter("psFileName", typeof(string));

            var plAutoImportIDParam = plAutoImportID.HasValue ?
                new ObjectParameter("plAutoImportID", plAutoImportID) :
                new ObjectParameter("plAutoImportID", typeof(int));

            // The non-generic ExecuteFunction returns an int, so the result is a count such as
            // rows affected, not the saved file's ID. Any ID the procedure hands back has to be
            // read from plEmbeddedFileID after this call completes.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_EmbeddedFile_Save", plEmbeddedFileID, pLUpdateUserIDParam, poFileParam, psMD5Param, psFileNameParam, plAutoImportIDParam);
        }

        /// <summary>
        /// Clears favourite entries matching one object key string. The result is the int from the
        /// non-generic call, not a list.
        /// </summary>
        public virtual int usp_Favourite_ClearByObjectKey(string psObjectKey)
        {
            // A null key is sent as a NULL string. What the procedure matches or clears for NULL
            // depends on its body, which this method does not check.
            var psObjectKeyParam = psObjectKey != null ?
                new ObjectParameter("psObjectKey", psObjectKey) :
                new ObjectParameter("psObjectKey", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Favourite_ClearByObjectKey", psObjectKeyParam);
        }

        /// <summary>
        /// Lists deleted groups filtered by a status byte. A null status is passed as a NULL byte
        /// parameter and is not replaced with a default.
        /// </summary>
        public virtual ObjectResult<usp_Group_ListDeleted_Result> usp_Group_ListDeleted(Nullable<byte> plStatusID)
        {
            var pLStatusIDParam = plStatusID.HasValue ?
                new ObjectParameter("plStatusID", plStatusID) :
                new ObjectParameter("plStatusID", typeof(byte));

            // The ObjectResult reads from the open query, so it can be enumerated only once. A
            // caller that needs the rows twice should copy them into a list first.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Group_ListDeleted_Result>("usp_Group_ListDeleted", pLStatusIDParam);
        }

        /// <summary>
        /// Adds a link for an object identified by its ID and object-type byte. Each of the three
        /// nullable values falls back to a typed NULL when absent.
        /// </summary>
        public virtual int usp_Links_AddLinkForObject(Nullable<int> plngLinkID, Nullable<int> plngObjectID, Nullable<byte> peObjectType)
        {
            var plngLinkIDParam = plngLinkID.HasValue ?
                new ObjectParameter("plngLinkID", plngLinkID) :
                new ObjectParameter("plngLinkID", typeof(int));

            var plngObjectIDParam = plngObjectID.HasValue ?
                new ObjectParameter("plngObjectID", plngObjectID) :
                new ObjectParameter("plngObjectID", typeof(int));

            // The object type is a byte, so its parameter stays byte-typed even when null. That
            // keeps its type consistent with the value form of the same parameter.
            var peObjectTypeParam = peObjectType.HasValue ?
                new ObjectParameter("peObjectType", peObjectType) :
                new ObjectParameter("peObjectType", typeof(byte));

            // Returns the int from the non-generic call. No linked rows come back from this
            // method.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Links_AddLinkForObject", plngLinkIDParam, plngObjectIDParam, peObjectTypeParam);
        }

        /// <summary>
        /// Reads the links for one object, given the same ID and type pair used when adding a link.
        /// </summary>
        public virtual ObjectResult<usp_Links_GetLinksForObject_Result> usp_Links_GetLinksForObject(Nullable<int> plngObjectID, Nullable<byte> peObjectType)
        {
            var plngObjectIDParam = plngObjectID.HasValue ?
                new ObjectParameter("plngObjectID", plngObjectID) :
                new ObjectParameter("plngObjectID", typeof(int));

            var peObjectTypeParam = peObjectType.HasValue ?
                new ObjectParameter("peObjectType", peObjectType) :
                new ObjectParameter("peObjectType", typeof(byte));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Links_GetLinksForObject_Result>("usp_Links_GetLinksForObject", plngObjectIDParam, peObjectTypeParam);
        }

        /// <summary>
        /// Takes exactly the same inputs as usp_Links_GetLinksForObject but maps rows to a separate
        /// Extended result type. The two stay separate methods so each keeps its own column
        /// mapping.
        /// </summary>
        public virtual ObjectResult<usp_Links_GetLinksForObjectExtended_Result> usp_Links_GetLinksForObjectExtended(Nullable<int> plngObjectID, Nullable<byte> peObjectType)
        {
            var plngObjectIDParam = plngObjectID.HasValue ?
                new ObjectParameter("plngObjectID", plngObjectID) :
                new ObjectParameter("plngObjectID", typeof(int));

            var peObjectTypeParam = peObjectType.HasValue ?
                new ObjectParameter("peObjectType", peObjectType) :
                new ObjectParameter("peObjectType", typeof(byte));

            // Like the other row-returning calls, this result is single-pass and must be
            // enumerated before the context is disposed.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Links_GetLinksForObjectExtended_Result>("usp_Links_GetLinksForObjectExtended", plngObjectIDParam, peObjectTypeParam);
        }

        /// <summary>
        /// Here the culture parameter is named sCultureName, while the list methods below use
        /// psCulture. Each string has to match its own procedure's parameter name.
        /// </summary>
        public virtual ObjectResult<usp_Lists_CoreObjects_Result> usp_Lists_CoreObjects(string sCultureName)
        {
            var sCultureNameParam = sCultureName != null ?
                new ObjectParameter("sCultureName", sCultureName) :
                new ObjectParameter("sCultureName", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Lists_CoreObjects_Result>("usp_Lists_CoreObjects", sCultureNameParam);
        }

        /// <summary>
        /// Gets last-modified timestamps for a list type, culture and object. The element type is
        /// DateTime?, so a row may hold null, and an empty result means no row came back.
        /// </summary>
        public virtual ObjectResult<Nullable<System.DateTime>> usp_Lists_LastModified(Nullable<int> lListType, string psCulture, Nullable<int> lObjectID)
        {
            var lListTypeParam = lListType.HasValue ?
                new ObjectParameter("lListType", lListType) :
                new ObjectParameter("lListType", typeof(int));

            var psCultureParam = psCulture != null ?
                new ObjectParameter("psCulture", psCulture) :
                new ObjectParameter("psCulture", typeof(string));

            var lObjectIDParam = lObjectID.HasValue ?
                new ObjectParameter("lObjectID", lObjectID) :
                new ObjectParameter("lObjectID", typeof(int));

            // ExecuteFunction<DateTime?> maps a scalar column rather than an entity. Callers
            // usually take only the first element of the result.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.DateTime>>("usp_Lists_LastModified", lListTypeParam, psCultureParam, lObjectIDParam);
        }

        /// <summary>
        /// The culture string is the only filter. A null culture reaches the procedure as NULL, and
        /// any fallback to a default culture happens in the procedure.
        /// </summary>
        public virtual ObjectResult<usp_Lists_SamplePoints_Result> usp_Lists_SamplePoints(string psCulture)
        {
            var psCultureParam = psCulture != null ?
                new ObjectParameter("psCulture", psCulture) :
                new ObjectParameter("psCulture", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Lists_SamplePoints_Result>("usp_Lists_SamplePoints", psCultureParam);
        }

        /// <summary>
        /// Same shape as the sample-point list: one culture string in, typed rows out.
        /// </summary>
        public virtual ObjectResult<usp_Lists_SampleTypes_Result> usp_Lists_SampleTypes(string psCulture)
        {
            var psCultureParam = psCulture != null ?
                new ObjectParameter("psCulture", psCulture) :
                new ObjectParameter("psCulture", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Lists_SampleTypes_Result>("usp_Lists_SampleTypes", psCultureParam);
        }

        /// <summary>
        /// Lists sites for a culture. A null culture is passed as a typed NULL string.
        /// </summary>
        public virtual ObjectResult<usp_Lists_Sites_Result> usp_Lists_Sites(string psCulture)
        {
            var psCultureParam = psCulture != null ?
                new ObjectParameter("psCulture", psCulture) :
                new ObjectParameter("psCulture", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Lists_Sites_Result>("usp_Lists_Sites", psCultureParam);
        }

        /// <summary>
        /// Lists sources for a culture, with the same null handling as the other list methods.
        /// </summary>
        public virtual ObjectResult<usp_Lists_Sources_Result> usp_Lists_Sources(string psCulture)
        {
            var psCultureParam = psCulture != null ?
                new ObjectParameter("psCulture", psCulture) :
                new ObjectParameter("psCulture", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Lists_Sources_Result>("usp_Lists_Sources", psCultureParam);
        }

        /// <summary>
        /// Lists units for a culture. The rows map to usp_Lists_Units_Result.
        /// </summary>
        public virtual ObjectResult<usp_Lists_Units_Result> usp_Lists_Units(string psCulture)
        {
            var psCultureParam = psCulture != null ?
                new ObjectParameter("psCulture", psCulture) :
                new ObjectParameter("psCulture", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Lists_Units_Result>("usp_Lists_Units", psCultureParam);
        }

        /// <summary>
        /// Lists variables for a culture. It follows the same single-pass ObjectResult rules as the
        /// other list methods.
        /// </summary>
        public virtual ObjectResult<usp_Lists_Variables_Result> usp_Lists_Variables(string psCulture)
        {
            var psCultureParam = psCulture != null ?
                new ObjectParameter("psCulture", psCulture) :
                new ObjectParameter("psCulture", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Lists_Variables_Result>("usp_Lists_Variables", psCultureParam);
        }

        /// <summary>
        /// Lists monitoring schedules filtered by an obligation filter ID and a culture. Note that
        /// the culture parameter is named sCulture here, not psCulture.
        /// </summary>
        public virtual ObjectResult<usp_MonitoringSchedule_List_Result> usp_MonitoringSchedule_List(Nullable<int> plObligationFilterID, string sCulture)
        {
            var plObligationFilterIDParam = plObligationFilterID.HasValue ?
                new ObjectParameter("plObligationFilterID", plObligationFilterID) :
                new ObjectParameter("plObligationFilterID", typeof(int));

            var sCultureParam = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_MonitoringSchedule_List_Result>("usp_MonitoringSchedule_List", plObligationFilterIDParam, sCultureParam);
        }

        /// <summary>
        /// Same as usp_MonitoringSchedule_List, but the rows are chosen by a selection ID instead
        /// of an obligation filter.
        /// </summary>
        public virtual ObjectResult<usp_MonitoringSchedule_ListBySelection_Result> usp_MonitoringSchedule_ListBySelection(Nullable<int> plSelectionID, string sCulture)
        {
            var plSelectionIDParam = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            var sCultureParam = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_MonitoringSchedule_ListBySelection_Result>("usp_MonitoringSchedule_ListBySelection", plSelectionIDParam, sCultureParam);
        }

        /// <summary>
        /// Lists deleted sample points by status byte, mirroring usp_Group_ListDeleted with its own
        /// result type.
        /// </summary>
        public virtual ObjectResult<usp_SamplePoint_ListDeleted_Result> usp_SamplePoint_ListDeleted(Nullable<byte> plStatusID)
        {
            var pLStatusIDParam = plStatusID.HasValue ?
                new ObjectParameter("plStatusID", plStatusID) :
                new ObjectParameter("plStatusID", typeof(byte));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_SamplePoint_ListDeleted_Result>("usp_SamplePoint_ListDeleted", pLStatusIDParam);
        }

        /// <summary>
        /// This is the only procedure here that takes no arguments, so ExecuteFunction gets just
        /// the function name.
        /// </summary>
        public virtual ObjectResult<usp_SampleType_List_Result> usp_SampleType_List()
        {
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_SampleType_List_Result>("usp_SampleType_List");
        }

        /// <summary>
        /// Saves an option value as three strings. Each null string is sent as NULL independently,
        /// so any mix of present and absent values is possible.
        /// </summary>
        public virtual int usp_SaveOptionValue(string psDefault, string psLocal, string psPlural)
        {
            var psDefaultParam = psDefault != null ?
                new ObjectParameter("psDefault", psDefault) :
                new ObjectParameter("psDefault", typeof(string));

            var psLocalParam = psLocal != null ?
                new ObjectParameter("psLocal", psLocal) :
                new ObjectParameter("psLocal", typeof(string));

            var psPluralParam = psPlural != null ?
                new ObjectParameter("psPlural", psPlural) :
                new ObjectParameter("psPlural", typeof(string));

            // Returns the int from the non-generic call. Nothing here reports whether the value
            // was inserted or updated.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_SaveOptionValue", psDefaultParam, psLocalParam, psPluralParam);
        }

        /// <summary>
        /// Lists scheduled tasks by obligation filter and culture, matching the parameter pair of
        /// usp_MonitoringSchedule_List.
        /// </summary>
        public virtual ObjectResult<usp_ScheduledTask_List_Result> usp_ScheduledTask_List(Nullable<int> plObligationFilterID, string sCulture)
        {
            var plObligationFilterIDParam = plObligationFilterID.HasValue ?
                new ObjectParameter("plObligationFilterID", plObligationFilterID) :
                new ObjectParameter("plObligationFilterID", typeof(int));

            var sCultureParam = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ScheduledTask_List_Result>("usp_ScheduledTask_List", plObligationFilterIDParam, sCultureParam);
        }

        /// <summary>
        /// Lists scheduled tasks for a selection ID, paralleling
        /// usp_MonitoringSchedule_ListBySelection.
        /// </summary>
        public virtual ObjectResult<usp_ScheduledTask_ListBySelection_Result> usp_ScheduledTask_ListBySelection(Nullable<int> plSelectionID, string sCulture)
        {
            var plSelectionIDParam = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            var sCultureParam = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_ScheduledTask_ListBySelection_Result>("usp_ScheduledTask_ListBySelection", plSelectionIDParam, sCultureParam);
        }

        /// <summary>
        /// Gets detail rows for one selection. A null ID is sent as a NULL int rather than
        /// rejected.
        /// </summary>
        public virtual ObjectResult<usp_Selection_Details_Result> usp_Selection_Details(Nullable<int> plSelectionID)
        {
            var plSelectionIDParam = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Selection_Details_Result>("usp_Selection_Details", plSelectionIDParam);
        }

        /// <summary>
        /// Checks one selection against a user's name, role names and group names, an access-type
        /// byte and a gateway Guid. The answer comes back as rows of bool?, so an empty result or a
        /// null element are both possible and distinct from false.
        /// </summary>
        public virtual ObjectResult<Nullable<bool>> usp_Selection_DoesUserHaveSelection(string sUserName, string sRolesNames, string sUserGroups, string sCulture, Nullable<byte> iAccessType, Nullable<System.Guid> gatewayUserID, Nullable<int> selectionID, Nullable<bool> roleAndGroupsOnly)
        {
            var sUserNameParam = sUserName != null ?
                new ObjectParameter("sUserName", sUserName) :
                new ObjectParameter("sUserName", typeof(string));

            var sRolesNamesParam = sRolesNames != null ?
                new ObjectParameter("sRolesNames", sRolesNames) :
                new ObjectParameter("sRolesNames", typeof(string));

            var sUserGroupsParam = sUserGroups != null ?
                new ObjectParameter("sUserGroups", sUserGroups) :
                new ObjectParameter("sUserGroups", typeof(string));

            var sCultureParam = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));

            var iAccessTypeParam = iAccessType.HasValue ?
                new ObjectParameter("iAccessType", iAccessType) :
                new ObjectParameter("iAccessType", typeof(byte));

            // The parameter name here is "GatewayUserID" with a capital G, unlike the camel-case
            // C# argument. Only the string's spelling is matched to the procedure.
            var gatewayUserIDParam = gatewayUserID.HasValue ?
                new ObjectParameter("GatewayUserID", gatewayUserID) :
                new ObjectParameter("GatewayUserID", typeof(System.Guid));

            var selectionIDParam = selectionID.HasValue ?
                new ObjectParameter("SelectionID", selectionID) :
                new ObjectParameter("SelectionID", typeof(int));

            // RoleAndGroupsOnly is a nullable bool. When it is null, the procedure receives NULL,
            // not false.
            var roleAndGroupsOnlyParam = roleAndGroupsOnly.HasValue ?
                new ObjectParameter("RoleAndGroupsOnly", roleAndGroupsOnly) :
                new ObjectParameter("RoleAndGroupsOnly", typeof(bool));

            // All eight parameters are passed on every call, including the typed NULLs, so the
            // procedure always sees its full parameter list.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<bool>>("usp_Selection_DoesUserHaveSelection", sUserNameParam, sRolesNamesParam, sUserGroupsParam, sCultureParam, iAccessTypeParam, gatewayUserIDParam, selectionIDParam, roleAndGroupsOnlyParam);
        }

        /// <summary>
        /// Gets the single items that make up one selection ID, as typed rows.
        /// </summary>
        public virtual ObjectResult<usp_Selection_GetSingleItems_Result> usp_Selection_GetSingleItems(Nullable<int> plSelectionID)
        {
            var plSelectionIDParam = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Selection_GetSingleItems_Result>("usp_Selection_GetSingleItems", plSelectionIDParam);
        }

        /// <summary>
        /// Lists the selections visible to a user, using the same identity inputs as
        /// usp_Selection_DoesUserHaveSelection. A FolderID replaces the SelectionID, so the listing
        /// can be narrowed to one folder.
        /// </summary>
        public virtual ObjectResult<usp_Selection_ListForUser_Result> usp_Selection_ListForUser(string sUserName, string sRolesNames, string sUserGroups, string sCulture, Nullable<byte> iAccessType, Nullable<System.Guid> gatewayUserID, Nullable<int> folderID, Nullable<bool> roleAndGroupsOnly)
        {
            var sUserNameParam = sUserName != null ?
                new ObjectParameter("sUserName", sUserName) :
                new ObjectParameter("sUserName", typeof(string));

            var sRolesNamesParam = sRolesNames != null ?
                new ObjectParameter("sRolesNames", sRolesNames) :
                new ObjectParameter("sRolesNames", typeof(string));

            var sUserGroupsParam = sUserGroups != null ?
                new ObjectParameter("sUserGroups", sUserGroups) :
                new ObjectParameter("sUserGroups", typeof(string));

            var sCultureParam = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));

            var iAccessTypeParam = iAccessType.HasValue ?
                new ObjectParameter("iAccessType", iAccessType) :
                new ObjectParameter("iAccessType", typeof(byte));

            var gatewayUserIDParam = gatewayUserID.HasValue ?
                new ObjectParameter("GatewayUserID", gatewayUserID) :
                new ObjectParameter("GatewayUserID", typeof(System.Guid));

            // A null folder ID is sent as a NULL int. How NULL is treated, whether as all folders
            // or none, is decided by the procedure.
            var folderIDParam = folderID.HasValue ?
                new ObjectParameter("FolderID", folderID) :
                new ObjectParameter("FolderID", typeof(int));

            var roleAndGroupsOnlyParam = roleAndGroupsOnly.HasValue ?
                new ObjectParameter("RoleAndGroupsOnly", roleAndGroupsOnly) :
                new ObjectParameter("RoleAndGroupsOnly", typeof(bool));

            // Each call returns a single-pass result, so paging or re-reading the list needs a
            // fresh call or a copy held in memory.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Selection_ListForUser_Result>("usp_Selection_ListForUser", sUserNameParam, sRolesNamesParam, sUserGroupsParam, sCultureParam, iAccessTypeParam, gatewayUserIDParam, folderIDParam, roleAndGroupsOnlyParam);
        }

        /// <summary>
        /// Lists a user's selection folders. It takes the identity inputs of
        /// usp_Selection_ListForUser but has no folder or selection ID.
        /// </summary>
        public virtual ObjectResult<usp_SelectionFolders_ListForUser_Result> usp_SelectionFolders_ListForUser(string sUserName, string sRolesNames, string sUserGroups, string sCulture, Nullable<byte> iAccessType, Nullable<System.Guid> gatewayUserID, Nullable<bool> roleAndGroupsOnly)
        {
            var sUserNameParam = sUserName != null ?
                new ObjectParameter("sUserName", sUserName) :
                new ObjectParameter("sUserName", typeof(string));

            var sRolesNamesParam = sRolesNames != null ?
                new ObjectParameter("sRolesNames", sRolesNames) :
                new ObjectParameter("sRolesNames", typeof(string));

            var sUserGroupsParam = sUserGroups != null ?
                new ObjectParameter("sUserGroups", sUserGroups) :
                new ObjectParameter("sUserGroups", typeof(string));

            var sCultureParam = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));

            var iAccessTypeParam = iAccessType.HasValue ?
                new ObjectParameter("iAccessType", iAccessType) :
                new ObjectParameter("iAccessType", typeof(byte));

            var gatewayUserIDParam = gatewayUserID.HasValue ?
                new ObjectParameter("GatewayUserID", gatewayUserID) :
                new ObjectParameter("GatewayUserID", typeof(System.Guid));

            var roleAndGroupsOnlyParam = roleAndGroupsOnly.HasValue ?
                new ObjectParameter("RoleAndGroupsOnly", roleAndGroupsOnly) :
                new ObjectParameter("RoleAndGroupsOnly", typeof(bool));

            // This passes seven parameters, one fewer than the two selection calls, because there
            // is no ID filter.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_SelectionFolders_ListForUser_Result>("usp_SelectionFolders_ListForUser", sUserNameParam, sRolesNamesParam, sUserGroupsParam, sCultureParam, iAccessTypeParam, gatewayUserIDParam, roleAndGroupsOnlyParam);
        }

        /// <summary>
        /// Lists deleted sites by status byte, in the same pattern as the group and sample-point
        /// ListDeleted methods.
        /// </summary>
        public virtual ObjectResult<usp_Site_ListDeleted_Result> usp_Site_ListDeleted(Nullable<byte> plStatusID)
        {
            var pLStatusIDParam = plStatusID.HasValue ?
                new ObjectParameter("plStatusID", plStatusID) :
                new ObjectParameter("plStatusID", typeof(byte));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Site_ListDeleted_Result>("usp_Site_ListDeleted", pLStatusIDParam);
        }

        /// <summary>
        /// Adds a site to a site group, given two IDs. Either ID may be null and is then sent as a
        /// NULL int.
        /// </summary>
        public virtual int usp_SiteGroup_AddSite(Nullable<int> plSiteID, Nullable<int> plSiteGroupID)
        {
            var plSiteIDParam = plSiteID.HasValue ?
                new ObjectParameter("plSiteID", plSiteID) :
                new ObjectParameter("plSiteID", typeof(int));

            var plSiteGroupIDParam = plSiteGroupID.HasValue ?
                new ObjectParameter("plSiteGroupID", plSiteGroupID) :
                new ObjectParameter("plSiteGroupID", typeof(int));

            // Returns the int from the non-generic call. Whether adding a site already in the
            // group fails or is ignored is decided by the procedure.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_SiteGroup_AddSite", plSiteIDParam, plSiteGroupIDParam);
        }

        #endregion
    }
}
