/*
 * Adds stored-procedure calls to the MPEntities Entity Framework context, one public method per
 * database procedure. Each method turns its arguments into named ObjectParameter objects, sending
 * a typed database NULL for any argument that is null, and passes them to the underlying
 * ObjectContext obtained through IObjectContextAdapter. Methods that read return an ObjectResult
 * of a result type or scalar, while methods that write return the int from the non-generic
 * ExecuteFunction. The methods share no state beyond the context itself, so they can be called in
 * any order. XML documentation warning 1591 is disabled for the file and restored at its end.
 */
#pragma warning disable 1591

namespace RENBEBEX.DAL {
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;

    public partial class MPEntities : DbContext
    {
        #region Functions

        /// <summary>
        /// Runs sp_DeleteAutoImport and returns the int from the non-generic ExecuteFunction, which
        /// is the provider's count of affected rows rather than a value selected by the procedure;
        /// being virtual, a subclass can override it.
        /// </summary>
        public virtual int sp_DeleteAutoImport(Nullable<int> plAutoImportID, Nullable<int> plUpdateUserID, Nullable<byte> plStatusID)
        {
            // A null argument becomes a parameter built from a type only, whose Value stays null
            // and is sent as a typed database NULL; for example plAutoImportID = null gives an int
            // parameter with no value, while 0 is sent as the value 0.
            ObjectParameter plAutoImportIDParameter = plAutoImportID.HasValue ?
                new ObjectParameter("plAutoImportID", plAutoImportID) :
                new ObjectParameter("plAutoImportID", typeof(int));
    
            ObjectParameter plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new ObjectParameter("plUpdateUserID", typeof(int));
    
            ObjectParameter plStatusIDParameter = plStatusID.HasValue ?
                new ObjectParameter("plStatusID", plStatusID) :
                new ObjectParameter("plStatusID", typeof(byte));

            // The function name and the three parameter name strings must match the function
            // import in the context's model exactly, including case, or EF cannot bind the call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_DeleteAutoImport", plAutoImportIDParameter, plUpdateUserIDParameter, plStatusIDParameter);
        }

        /// <summary>
        /// The procedure runs during this call, and the returned ObjectResult can be enumerated
        /// only once, so a caller that needs the rows twice must copy them, for example with
        /// ToList, before the context is disposed.
        /// </summary>
        public virtual ObjectResult<usp_AutoImport_ListDeleted_Result> usp_AutoImport_ListDeleted(Nullable<byte> plStatusID)
        {
            ObjectParameter plStatusIDParameter = plStatusID.HasValue ?
                new ObjectParameter("plStatusID", plStatusID) :
                new ObjectParameter("plStatusID", typeof(byte));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_AutoImport_ListDeleted_Result>("usp_AutoImport_ListDeleted", plStatusIDParameter);
        }

        /// <summary>
        /// The deleted flag is a nullable byte rather than a bool, so any byte from 0 to 255, or
        /// NULL, reaches the procedure unchanged; nothing here checks its range.
        /// </summary>
        public virtual ObjectResult<usp_AutoImport_ListFullDetailsForID_Result> usp_AutoImport_ListFullDetailsForID(Nullable<int> autoImportID, Nullable<byte> deleted)
        {
            ObjectParameter autoImportIDParameter = autoImportID.HasValue ?
                new ObjectParameter("autoImportID", autoImportID) :
                new ObjectParameter("autoImportID", typeof(int));

            ObjectParameter deletedParameter = deleted.HasValue ?
                new ObjectParameter("deleted", deleted) :
                new ObjectParameter("deleted", typeof(byte));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_AutoImport_ListFullDetailsForID_Result>("usp_AutoImport_ListFullDetailsForID", autoImportIDParameter, deletedParameter);
        }

        public virtual ObjectResult<sproc_WEB_Selection_List_Source_Result> sproc_WEB_Selection_List_Source(Nullable<int> plSelectionID, string sCulture)
        {
            ObjectParameter plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            // Strings use a null check instead of HasValue: only null becomes a database NULL, so
            // an empty string is sent as an empty value, and the procedure may treat the two
            // differently.
            ObjectParameter sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Selection_List_Source_Result>("sproc_WEB_Selection_List_Source", plSelectionIDParameter, sCultureParameter);
        }

        /// <summary>
        /// Builds five parameters, each independently NULL when its argument is absent; for example
        /// dtDate = null with bForceAllVariables = true sends a NULL DateTime and a true bool.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_Selection_Variable_ListBySamplePointAndDate_Result> sproc_WEB_Selection_Variable_ListBySamplePointAndDate(Nullable<int> plSelectionID, string sCulture, Nullable<int> samplePoinID, Nullable<System.DateTime> dtDate, Nullable<bool> bForceAllVariables)
        {
            ObjectParameter plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            ObjectParameter sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));

            // This name string must stay identical to the model's parameter name as written, since
            // ExecuteFunction matches parameters by name, not by position.
            ObjectParameter samplePoinIDParameter = samplePoinID.HasValue ?
                new ObjectParameter("SamplePoinID", samplePoinID) :
                new ObjectParameter("SamplePoinID", typeof(int));

            // DateTime values are forwarded as they are, with no change of Kind or time zone in
            // this method.
            ObjectParameter dtDateParameter = dtDate.HasValue ?
                new ObjectParameter("dtDate", dtDate) :
                new ObjectParameter("dtDate", typeof(System.DateTime));

            ObjectParameter bForceAllVariablesParameter = bForceAllVariables.HasValue ?
                new ObjectParameter("bForceAllVariables", bForceAllVariables) :
                new ObjectParameter("bForceAllVariables", typeof(bool));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Selection_Variable_ListBySamplePointAndDate_Result>("sproc_WEB_Selection_Variable_ListBySamplePointAndDate", plSelectionIDParameter, sCultureParameter, samplePoinIDParameter, dtDateParameter, bForceAllVariablesParameter);
        }

        /// <summary>
        /// A null lVariableID still sends the parameter, as a NULL int, so the procedure always
        /// receives its one argument.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_MDE_VariableOptions_List_Result> sproc_WEB_MDE_VariableOptions_List(Nullable<int> lVariableID)
        {
            ObjectParameter lVariableIDParameter = lVariableID.HasValue ?
                new ObjectParameter("lVariableID", lVariableID) :
                new ObjectParameter("lVariableID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_MDE_VariableOptions_List_Result>("sproc_WEB_MDE_VariableOptions_List", lVariableIDParameter);
        }

        /// <summary>
        /// User name, role names and group names each arrive as a single string and are forwarded
        /// unchanged; any joining of several names into one string happens in the caller, not here.
        /// </summary>
        public virtual ObjectResult<usp_Selection_CountForUser_Result> usp_Selection_CountForUser(string sUserName, string sRolesNames, string sUserGroups, string sCulture, Nullable<byte> iAccessType, Nullable<System.Guid> gatewayUserID, Nullable<bool> roleAndGroupsOnly)
        {
            ObjectParameter sUserNameParameter = sUserName != null ?
                new ObjectParameter("sUserName", sUserName) :
                new ObjectParameter("sUserName", typeof(string));

            ObjectParameter sRolesNamesParameter = sRolesNames != null ?
                new ObjectParameter("sRolesNames", sRolesNames) :
                new ObjectParameter("sRolesNames", typeof(string));

            ObjectParameter sUserGroupsParameter = sUserGroups != null ?
                new ObjectParameter("sUserGroups", sUserGroups) :
                new ObjectParameter("sUserGroups", typeof(string));

            ObjectParameter sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));

            ObjectParameter iAccessTypeParameter = iAccessType.HasValue ?
                new ObjectParameter("iAccessType", iAccessType) :
                new ObjectParameter("iAccessType", typeof(byte));

            // A missing GatewayUserID is sent as a NULL of type Guid, never as Guid.Empty, so the
            // procedure can tell no user apart from an all-zero ID.
            ObjectParameter gatewayUserIDParameter = gatewayUserID.HasValue ?
                new ObjectParameter("GatewayUserID", gatewayUserID) :
                new ObjectParameter("GatewayUserID", typeof(System.Guid));

            ObjectParameter roleAndGroupsOnlyParameter = roleAndGroupsOnly.HasValue ?
                new ObjectParameter("RoleAndGroupsOnly", roleAndGroupsOnly) :
                new ObjectParameter("RoleAndGroupsOnly", typeof(bool));

            // Returns rows of usp_Selection_CountForUser_Result rather than a scalar; callers read
            // values from that type's properties after enumerating the result.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Selection_CountForUser_Result>("usp_Selection_CountForUser", sUserNameParameter, sRolesNamesParameter, sUserGroupsParameter, sCultureParameter, iAccessTypeParameter, gatewayUserIDParameter, roleAndGroupsOnlyParameter);
        }

        /// <summary>
        /// The sample point, variable, source and sample type filters arrive as single strings and
        /// are forwarded unparsed; a null filter reaches the procedure as NULL, not as an empty
        /// string.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_Graphing_FilteredDataPoints_Json_Result> sproc_WEB_Graphing_FilteredDataPoints_Json(Nullable<int> selectionID, Nullable<System.DateTime> dtFrom, Nullable<System.DateTime> dtTo, string sSamplePointIDs, string sVariableIDs, string sSourceIDs, string sSampleTypeIDs)
        {
            ObjectParameter selectionIDParameter = selectionID.HasValue ?
                new ObjectParameter("SelectionID", selectionID) :
                new ObjectParameter("SelectionID", typeof(int));

            // dtFrom and dtTo are sent independently, so either bound can be NULL while the other
            // holds a value, and nothing here checks that dtFrom precedes dtTo.
            ObjectParameter dtFromParameter = dtFrom.HasValue ?
                new ObjectParameter("dtFrom", dtFrom) :
                new ObjectParameter("dtFrom", typeof(System.DateTime));

            ObjectParameter dtToParameter = dtTo.HasValue ?
                new ObjectParameter("dtTo", dtTo) :
                new ObjectParameter("dtTo", typeof(System.DateTime));

            ObjectParameter sSamplePointIDsParameter = sSamplePointIDs != null ?
                new ObjectParameter("sSamplePointIDs", sSamplePointIDs) :
                new ObjectParameter("sSamplePointIDs", typeof(string));

            ObjectParameter sVariableIDsParameter = sVariableIDs != null ?
                new ObjectParameter("sVariableIDs", sVariableIDs) :
                new ObjectParameter("sVariableIDs", typeof(string));

            ObjectParameter sSourceIDsParameter = sSourceIDs != null ?
                new ObjectParameter("sSourceIDs", sSourceIDs) :
                new ObjectParameter("sSourceIDs", typeof(string));

            ObjectParameter sSampleTypeIDsParameter = sSampleTypeIDs != null ?
                new ObjectParameter("sSampleTypeIDs", sSampleTypeIDs) :
                new ObjectParameter("sSampleTypeIDs", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Graphing_FilteredDataPoints_Json_Result>("sproc_WEB_Graphing_FilteredDataPoints_Json", selectionIDParameter, dtFromParameter, dtToParameter, sSamplePointIDsParameter, sVariableIDsParameter, sSourceIDsParameter, sSampleTypeIDsParameter);
        }

        /// <summary>
        /// Returns ObjectResult&lt;string&gt;, a sequence of plain strings rather than entities; to
        /// get one display name, read the first element, and an empty sequence means the procedure
        /// returned no row.
        /// </summary>
        public virtual ObjectResult<string> sproc_WEB_Globalisation_CoreObjectDisplayName(string coreObjectName, string sCulture)
        {
            ObjectParameter coreObjectNameParameter = coreObjectName != null ?
                new ObjectParameter("CoreObjectName", coreObjectName) :
                new ObjectParameter("CoreObjectName", typeof(string));

            ObjectParameter sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("sproc_WEB_Globalisation_CoreObjectDisplayName", coreObjectNameParameter, sCultureParameter);
        }

        /// <summary>
        /// Culture is given here as the numeric lCultureID, while other methods take the string
        /// sCulture; this file does not convert between the two.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_Globalisation_DisplayNames_Result> sproc_WEB_Globalisation_DisplayNames(Nullable<int> lObjectTypeID, Nullable<int> lCultureID)
        {
            ObjectParameter lObjectTypeIDParameter = lObjectTypeID.HasValue ?
                new ObjectParameter("lObjectTypeID", lObjectTypeID) :
                new ObjectParameter("lObjectTypeID", typeof(int));

            ObjectParameter lCultureIDParameter = lCultureID.HasValue ?
                new ObjectParameter("lCultureID", lCultureID) :
                new ObjectParameter("lCultureID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Globalisation_DisplayNames_Result>("sproc_WEB_Globalisation_DisplayNames", lObjectTypeIDParameter, lCultureIDParameter);
        }

        /// <summary>
        /// Takes no arguments, so ExecuteFunction gets no parameters and the procedure runs with
        /// none; the same holds for the other parameterless readers below.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_Globalisation_ListCoreObjects_Result> sproc_WEB_Globalisation_ListCoreObjects()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Globalisation_ListCoreObjects_Result>("sproc_WEB_Globalisation_ListCoreObjects");
        }

        public virtual ObjectResult<sproc_WEB_Globalisation_ListObjectTypes_Result> sproc_WEB_Globalisation_ListObjectTypes()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Globalisation_ListObjectTypes_Result>("sproc_WEB_Globalisation_ListObjectTypes");
        }

        /// <summary>
        /// Writes a display name; a null sDisplayName is sent as NULL, while an empty string is
        /// sent as an empty value, and the int result is the affected-row count.
        /// </summary>
        public virtual int sproc_WEB_Globalisation_SaveDisplayName(Nullable<int> lObjectTypeID, Nullable<int> lObjectID, Nullable<int> lCultureID, string sDisplayName)
        {
            ObjectParameter lObjectTypeIDParameter = lObjectTypeID.HasValue ?
                new ObjectParameter("lObjectTypeID", lObjectTypeID) :
                new ObjectParameter("lObjectTypeID", typeof(int));

            ObjectParameter lObjectIDParameter = lObjectID.HasValue ?
                new ObjectParameter("lObjectID", lObjectID) :
                new ObjectParameter("lObjectID", typeof(int));

            ObjectParameter lCultureIDParameter = lCultureID.HasValue ?
                new ObjectParameter("lCultureID", lCultureID) :
                new ObjectParameter("lCultureID", typeof(int));

            ObjectParameter sDisplayNameParameter = sDisplayName != null ?
                new ObjectParameter("sDisplayName", sDisplayName) :
                new ObjectParameter("sDisplayName", typeof(string));

            // This overload runs the procedure to completion before returning, so there is no
            // ObjectResult to enumerate and no reader left open.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_Globalisation_SaveDisplayName", lObjectTypeIDParameter, lObjectIDParameter, lCultureIDParameter, sDisplayNameParameter);
        }

        /// <summary>
        /// psMatchString is forwarded without trimming or any other change, so any matching rules
        /// belong to the procedure.
        /// </summary>
        public virtual ObjectResult<usp_Search_NamesOnly_Result> usp_Search_NamesOnly(string psMatchString, Nullable<int> plUserID, Nullable<bool> bFromDesktop, Nullable<int> lFilterObjectTypeId)
        {
            ObjectParameter psMatchStringParameter = psMatchString != null ?
                new ObjectParameter("psMatchString", psMatchString) :
                new ObjectParameter("psMatchString", typeof(string));

            ObjectParameter plUserIDParameter = plUserID.HasValue ?
                new ObjectParameter("plUserID", plUserID) :
                new ObjectParameter("plUserID", typeof(int));

            ObjectParameter bFromDesktopParameter = bFromDesktop.HasValue ?
                new ObjectParameter("bFromDesktop", bFromDesktop) :
                new ObjectParameter("bFromDesktop", typeof(bool));

            // Leaving lFilterObjectTypeId null sends a NULL int, which the procedure receives as
            // distinct from 0.
            ObjectParameter lFilterObjectTypeIdParameter = lFilterObjectTypeId.HasValue ?
                new ObjectParameter("lFilterObjectTypeId", lFilterObjectTypeId) :
                new ObjectParameter("lFilterObjectTypeId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Search_NamesOnly_Result>("usp_Search_NamesOnly", psMatchStringParameter, plUserIDParameter, bFromDesktopParameter, lFilterObjectTypeIdParameter);
        }
        
        /// <summary>
        /// The element type is Nullable&lt;int&gt; because the single column can be NULL; with
        /// FirstOrDefault, both a NULL value and an empty result give null, so a caller cannot tell
        /// them apart that way.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> sproc_WEB_Selection_Count(Nullable<int> plSelectionID)
        {
            ObjectParameter plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("sproc_WEB_Selection_Count", plSelectionIDParameter);
        }
        
        /// <summary>
        /// Rows stream from an open data reader, so enumerate them while the context is still
        /// alive.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_Selection_Summary_Fast_Result> sproc_WEB_Selection_Summary_Fast(Nullable<int> plSelectionID)
        {
            ObjectParameter plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Selection_Summary_Fast_Result>("sproc_WEB_Selection_Summary_Fast", plSelectionIDParameter);
        }
        
        /// <summary>
        /// Three parameters, each NULL when absent; plSamplePointID = null with a valid
        /// plSelectionID still sends both parameters, the second as NULL.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_Selection_VariableBySPWithData_List_Result> sproc_WEB_Selection_VariableBySPWithData_List(Nullable<int> plSelectionID, Nullable<int> plSamplePointID, string sCulture)
        {
            ObjectParameter plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            ObjectParameter plSamplePointIDParameter = plSamplePointID.HasValue ?
                new ObjectParameter("plSamplePointID", plSamplePointID) :
                new ObjectParameter("plSamplePointID", typeof(int));

            ObjectParameter sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Selection_VariableBySPWithData_List_Result>("sproc_WEB_Selection_VariableBySPWithData_List", plSelectionIDParameter, plSamplePointIDParameter, sCultureParameter);
        }
        
        /// <summary>
        /// Paging and sorting values are forwarded unchanged; for example piStartRow = 0, piMaxRows
        /// = 50 and psSortExpression = null become two int values and a NULL string, and nothing
        /// here checks that piMaxRows is positive.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_Selection_Data_Paged_Result> sproc_WEB_Selection_Data_Paged(Nullable<int> piSelectionID, Nullable<int> piStartRow, Nullable<int> piMaxRows, string psSortExpression, string sCulture)
        {
            ObjectParameter piSelectionIDParameter = piSelectionID.HasValue ?
                new ObjectParameter("piSelectionID", piSelectionID) :
                new ObjectParameter("piSelectionID", typeof(int));

            ObjectParameter piStartRowParameter = piStartRow.HasValue ?
                new ObjectParameter("piStartRow", piStartRow) :
                new ObjectParameter("piStartRow", typeof(int));

            ObjectParameter piMaxRowsParameter = piMaxRows.HasValue ?
                new ObjectParameter("piMaxRows", piMaxRows) :
                new ObjectParameter("piMaxRows", typeof(int));

            ObjectParameter psSortExpressionParameter = psSortExpression != null ?
                new ObjectParameter("psSortExpression", psSortExpression) :
                new ObjectParameter("psSortExpression", typeof(string));

            ObjectParameter sCultureParameter = sCulture != null ?
                new ObjectParameter("sCulture", sCulture) :
                new ObjectParameter("sCulture", typeof(string));

            // psSortExpression is sent as a parameter value and is not joined into SQL text by
            // this method; any use of it is up to the procedure.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Selection_Data_Paged_Result>("sproc_WEB_Selection_Data_Paged", piSelectionIDParameter, piStartRowParameter, piMaxRowsParameter, psSortExpressionParameter, sCultureParameter);
        }
        
        /// <summary>
        /// Uses the parameter name plCurrentSelectionID, not plSelectionID as elsewhere, so the two
        /// name strings must not be swapped when editing.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_Selection_CurrentSelectionRow_Result> sproc_WEB_Selection_CurrentSelectionRow(Nullable<int> plCurrentSelectionID)
        {
            ObjectParameter plCurrentSelectionIDParameter = plCurrentSelectionID.HasValue ?
                new ObjectParameter("plCurrentSelectionID", plCurrentSelectionID) :
                new ObjectParameter("plCurrentSelectionID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Selection_CurrentSelectionRow_Result>("sproc_WEB_Selection_CurrentSelectionRow", plCurrentSelectionIDParameter);
        }
        
        /// <summary>
        /// Same single-parameter pattern as the other selection readers: a null plSelectionID is
        /// sent as a NULL int.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_Selection_Site_List_WithData_Result> sproc_WEB_Selection_Site_List_WithData(Nullable<int> plSelectionID)
        {
            ObjectParameter plSelectionIDParameter = plSelectionID.HasValue ?
                new ObjectParameter("plSelectionID", plSelectionID) :
                new ObjectParameter("plSelectionID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Selection_Site_List_WithData_Result>("sproc_WEB_Selection_Site_List_WithData", plSelectionIDParameter);
        }
        
        /// <summary>
        /// Parameterless reader; the result maps to sproc_WEB_ThresholdLevelType_Select_Result and
        /// streams once like the others.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_ThresholdLevelType_Select_Result> sproc_WEB_ThresholdLevelType_Select()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_ThresholdLevelType_Select_Result>("sproc_WEB_ThresholdLevelType_Select");
        }
        
        public virtual ObjectResult<sproc_WEB_Variable_ListAll_Result> sproc_WEB_Variable_ListAll()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Variable_ListAll_Result>("sproc_WEB_Variable_ListAll");
        }
        
        /// <summary>
        /// Shares the GroupID parameter with sproc_WEB_GroupSuite_ListFree; the two differ only in
        /// the procedure they run and the result type they map to.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_GroupSuite_List_Result> sproc_WEB_GroupSuite_List(Nullable<int> groupID)
        {
            ObjectParameter groupIDParameter = groupID.HasValue ?
                new ObjectParameter("GroupID", groupID) :
                new ObjectParameter("GroupID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_GroupSuite_List_Result>("sproc_WEB_GroupSuite_List", groupIDParameter);
        }
        
        public virtual ObjectResult<sproc_WEB_GroupSuite_ListFree_Result> sproc_WEB_GroupSuite_ListFree(Nullable<int> groupID)
        {
            ObjectParameter groupIDParameter = groupID.HasValue ?
                new ObjectParameter("GroupID", groupID) :
                new ObjectParameter("GroupID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_GroupSuite_ListFree_Result>("sproc_WEB_GroupSuite_ListFree", groupIDParameter);
        }
        
        public virtual ObjectResult<sproc_WEB_Group_List_Result> sproc_WEB_Group_List()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Group_List_Result>("sproc_WEB_Group_List");
        }
        
        /// <summary>
        /// Returns the int from the non-generic ExecuteFunction rather than rows; either ID left
        /// null reaches the procedure as a NULL int.
        /// </summary>
        public virtual int sproc_WEB_GroupSuite_Add(Nullable<int> groupID, Nullable<int> suiteID)
        {
            ObjectParameter groupIDParameter = groupID.HasValue ?
                new ObjectParameter("GroupID", groupID) :
                new ObjectParameter("GroupID", typeof(int));

            ObjectParameter suiteIDParameter = suiteID.HasValue ?
                new ObjectParameter("SuiteID", suiteID) :
                new ObjectParameter("SuiteID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_GroupSuite_Add", groupIDParameter, suiteIDParameter);
        }
        
        /// <summary>
        /// Counterpart of sproc_WEB_GroupSuite_Add with the same two parameters; nothing in this
        /// method checks whether the pair was added before.
        /// </summary>
        public virtual int sproc_WEB_GroupSuite_Remove(Nullable<int> groupID, Nullable<int> suiteID)
        {
            ObjectParameter groupIDParameter = groupID.HasValue ?
                new ObjectParameter("GroupID", groupID) :
                new ObjectParameter("GroupID", typeof(int));

            ObjectParameter suiteIDParameter = suiteID.HasValue ?
                new ObjectParameter("SuiteID", suiteID) :
                new ObjectParameter("SuiteID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_GroupSuite_Remove", groupIDParameter, suiteIDParameter);
        }
        
        /// <summary>
        /// Links a Guid user ID to an int selection ID; a null webUserID is sent as a NULL Guid,
        /// not Guid.Empty, and the result is the affected-row count.
        /// </summary>
        public virtual int sproc_WEB_User_AddSelection(Nullable<System.Guid> webUserID, Nullable<int> lSelectionID)
        {
            ObjectParameter webUserIDParameter = webUserID.HasValue ?
                new ObjectParameter("WebUserID", webUserID) :
                new ObjectParameter("WebUserID", typeof(System.Guid));

            ObjectParameter lSelectionIDParameter = lSelectionID.HasValue ?
                new ObjectParameter("lSelectionID", lSelectionID) :
                new ObjectParameter("lSelectionID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_User_AddSelection", webUserIDParameter, lSelectionIDParameter);
        }

        #endregion

    }
}
#pragma warning restore 1591
