/*
 * Typed C# wrappers over database stored procedures, declared on the Entity Framework context
 * class MPEntities. Every method follows the same path. Each argument becomes a named
 * ObjectParameter: it carries the value when one is supplied, or carries only a CLR type when the
 * argument is null, so the database receives a typed NULL. The method then reaches the underlying
 * ObjectContext through IObjectContextAdapter and calls ExecuteFunction with the procedure's name.
 * Methods without a result type return ExecuteFunction's int. The others return an ObjectResult of
 * rows. No state is kept between calls apart from the context itself.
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
        /// Saves one variable record through sp_SaveVariable. plVariableID is the only argument
        /// taken as a ready-made ObjectParameter, and it is handed to ExecuteFunction unchanged, so
        /// the caller creates it and reads its Value after the call for whatever the procedure
        /// writes back. The other eighteen arguments are wrapped below one by one, in the same
        /// order they are later passed to ExecuteFunction.
        /// </summary>
        public virtual int sp_SaveVariable(ObjectParameter plVariableID, string psLongName, string psShortName, Nullable<int> plUpdateUserID, Nullable<System.DateTime> pdtUpdate, Nullable<double> pdLessThanMultiplier, Nullable<double> pdPhysicalMin, Nullable<double> pdPhysicalMax, Nullable<int> plUnitID, Nullable<int> plDecimalPlaces, string psComment, string psCASNumber, string psUDF1, string psUDF2, string psUDF3, string psUDF4, string psUDF5, Nullable<bool> pbKey, Nullable<int> plVariableTypeID)
        {
            ObjectParameter psLongNameParameter;
            // The test is against null only, so an empty string is not treated as missing: "" is
            // sent as an empty string value and only null becomes a database NULL.
            if (psLongName != null)
            {
                psLongNameParameter = new ObjectParameter("psLongName", psLongName);
            }
            else
            {
                // This constructor gives the parameter a type but no value, so Value stays null
                // and a NULL of string type is sent. Passing null to the value constructor instead
                // would leave no type to infer from.
                psLongNameParameter = new ObjectParameter("psLongName", typeof(string));
            }
    
            ObjectParameter psShortNameParameter;
            if (psShortName != null)
            {
                psShortNameParameter = new ObjectParameter("psShortName", psShortName);
            }
            else
            {
                psShortNameParameter = new ObjectParameter("psShortName", typeof(string));
            }
    
            ObjectParameter plUpdateUserIDParameter;
            // For a Nullable<int> that has a value, boxing yields a plain boxed int. The
            // parameter's type is therefore int in both branches. For example, 7 gives an int
            // parameter holding 7, and null gives an int parameter with no value.
            if (plUpdateUserID.HasValue)
            {
                plUpdateUserIDParameter = new ObjectParameter("plUpdateUserID", plUpdateUserID);
            }
            else
            {
                plUpdateUserIDParameter = new ObjectParameter("plUpdateUserID", typeof(int));
            }
    
            // A null date reaches the procedure as a NULL of DateTime type. Neither branch
            // substitutes the current time.
            ObjectParameter pdtUpdateParameter;
            if (pdtUpdate.HasValue)
            {
                pdtUpdateParameter = new ObjectParameter("pdtUpdate", pdtUpdate);
            }
            else
            {
                pdtUpdateParameter = new ObjectParameter("pdtUpdate", typeof(System.DateTime));
            }
    
            // The three double arguments (multiplier, physical min and max) are forwarded as
            // given. No check here that pdPhysicalMin is below pdPhysicalMax or that either is
            // finite, so a NaN or reversed range reaches the procedure untouched.
            ObjectParameter pdLessThanMultiplierParameter;
            if (pdLessThanMultiplier.HasValue)
            {
                pdLessThanMultiplierParameter = new ObjectParameter("pdLessThanMultiplier", pdLessThanMultiplier);
            }
            else
            {
                pdLessThanMultiplierParameter = new ObjectParameter("pdLessThanMultiplier", typeof(double));
            }
    
            ObjectParameter pdPhysicalMinParameter;
            if (pdPhysicalMin.HasValue)
            {
                pdPhysicalMinParameter = new ObjectParameter("pdPhysicalMin", pdPhysicalMin);
            }
            else
            {
                pdPhysicalMinParameter = new ObjectParameter("pdPhysicalMin", typeof(double));
            }
    
            ObjectParameter pdPhysicalMaxParameter;
            if (pdPhysicalMax.HasValue)
            {
                pdPhysicalMaxParameter = new ObjectParameter("pdPhysicalMax", pdPhysicalMax);
            }
            else
            {
                pdPhysicalMaxParameter = new ObjectParameter("pdPhysicalMax", typeof(double));
            }
    
            ObjectParameter plUnitIDParameter;
            if (plUnitID.HasValue)
            {
                plUnitIDParameter = new ObjectParameter("plUnitID", plUnitID);
            }
            else
            {
                plUnitIDParameter = new ObjectParameter("plUnitID", typeof(int));
            }
    
            // plDecimalPlaces is passed without any range check: a negative count or null goes to
            // the procedure as is.
            ObjectParameter plDecimalPlacesParameter;
            if (plDecimalPlaces.HasValue)
            {
                plDecimalPlacesParameter = new ObjectParameter("plDecimalPlaces", plDecimalPlaces);
            }
            else
            {
                plDecimalPlacesParameter = new ObjectParameter("plDecimalPlaces", typeof(int));
            }
    
            ObjectParameter psCommentParameter;
            if (psComment != null)
            {
                psCommentParameter = new ObjectParameter("psComment", psComment);
            }
            else
            {
                psCommentParameter = new ObjectParameter("psComment", typeof(string));
            }
    
            // The CAS number is sent as free text with no format validation in this method.
            ObjectParameter psCASNumberParameter;
            if (psCASNumber != null)
            {
                psCASNumberParameter = new ObjectParameter("psCASNumber", psCASNumber);
            }
            else
            {
                psCASNumberParameter = new ObjectParameter("psCASNumber", typeof(string));
            }
    
            // The five UDF string arguments follow the identical null-to-typed-NULL rule. Each
            // keeps its own parameter name, so swapping two arguments at a call site silently
            // stores the values in the wrong slots.
            ObjectParameter psUDF1Parameter;
            if (psUDF1 != null)
            {
                psUDF1Parameter = new ObjectParameter("psUDF1", psUDF1);
            }
            else
            {
                psUDF1Parameter = new ObjectParameter("psUDF1", typeof(string));
            }
    
            ObjectParameter psUDF2Parameter;
            if (psUDF2 != null)
            {
                psUDF2Parameter = new ObjectParameter("psUDF2", psUDF2);
            }
            else
            {
                psUDF2Parameter = new ObjectParameter("psUDF2", typeof(string));
            }
    
            ObjectParameter psUDF3Parameter;
            if (psUDF3 != null)
            {
                psUDF3Parameter = new ObjectParameter("psUDF3", psUDF3);
            }
            else
            {
                psUDF3Parameter = new ObjectParameter("psUDF3", typeof(string));
            }
    
            ObjectParameter psUDF4Parameter;
            if (psUDF4 != null)
            {
                psUDF4Parameter = new ObjectParameter("psUDF4", psUDF4);
            }
            else
            {
                psUDF4Parameter = new ObjectParameter("psUDF4", typeof(string));
            }
    
            ObjectParameter psUDF5Parameter;
            if (psUDF5 != null)
            {
                psUDF5Parameter = new ObjectParameter("psUDF5", psUDF5);
            }
            else
            {
                psUDF5Parameter = new ObjectParameter("psUDF5", typeof(string));
            }
    
            // A null pbKey is sent as a NULL of bool type, which is distinct from false. Any
            // default for a missing flag is left to the procedure.
            ObjectParameter pbKeyParameter;
            if (pbKey.HasValue)
            {
                pbKeyParameter = new ObjectParameter("pbKey", pbKey);
            }
            else
            {
                pbKeyParameter = new ObjectParameter("pbKey", typeof(bool));
            }
    
            ObjectParameter plVariableTypeIDParameter;
            if (plVariableTypeID.HasValue)
            {
                plVariableTypeIDParameter = new ObjectParameter("plVariableTypeID", plVariableTypeID);
            }
            else
            {
                plVariableTypeIDParameter = new ObjectParameter("plVariableTypeID", typeof(int));
            }
    
            // The non-generic ExecuteFunction is used because no result rows are mapped, and its
            // int is returned directly. plVariableID heads the argument list ahead of the wrapped
            // parameters, matching its first position in the signature.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_SaveVariable", plVariableID, psLongNameParameter, psShortNameParameter, plUpdateUserIDParameter, pdtUpdateParameter, pdLessThanMultiplierParameter, pdPhysicalMinParameter, pdPhysicalMaxParameter, plUnitIDParameter, plDecimalPlacesParameter, psCommentParameter, psCASNumberParameter, psUDF1Parameter, psUDF2Parameter, psUDF3Parameter, psUDF4Parameter, psUDF5Parameter, pbKeyParameter, plVariableTypeIDParameter);
        }
    
        /// <summary>
        /// Takes no arguments, so ExecuteFunction receives only the procedure name. The
        /// ObjectResult streams rows of the mapped result type, and, as with any ObjectResult, it
        /// can be enumerated only once. Callers needing a second pass should copy it into a list.
        /// </summary>
        public virtual ObjectResult<sproc_Dashboard_ListGlobal_Result> sproc_Dashboard_ListGlobal()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_Dashboard_ListGlobal_Result>("sproc_Dashboard_ListGlobal");
        }
    
        /// <summary>
        /// Lists batch log rows filtered by date range, import, status group and data type. Every
        /// filter is optional here, and a null one is sent as a typed NULL. pdtDateRun is a
        /// caller-owned ObjectParameter passed straight through. Its Value is filled only once the
        /// returned ObjectResult has been fully read or disposed, so reading it before that sees no
        /// result.
        /// </summary>
        public virtual ObjectResult<sproc_LoadBatchLog_Result> sproc_LoadBatchLog(Nullable<System.DateTime> pdtDateFrom, Nullable<System.DateTime> pdtDateTo, Nullable<int> plAutoImportID, Nullable<int> plImportStatusGroupID, Nullable<System.DateTime> pdtOnlyUpdatesAfter, ObjectParameter pdtDateRun, Nullable<int> plDataTypeID)
        {
            ObjectParameter pdtDateFromParameter;
            if (pdtDateFrom.HasValue)
            {
                pdtDateFromParameter = new ObjectParameter("pdtDateFrom", pdtDateFrom);
            }
            else
            {
                pdtDateFromParameter = new ObjectParameter("pdtDateFrom", typeof(System.DateTime));
            }
    
            // The method does not check that pdtDateFrom precedes pdtDateTo. A reversed range is
            // forwarded as given.
            ObjectParameter pdtDateToParameter;
            if (pdtDateTo.HasValue)
            {
                pdtDateToParameter = new ObjectParameter("pdtDateTo", pdtDateTo);
            }
            else
            {
                pdtDateToParameter = new ObjectParameter("pdtDateTo", typeof(System.DateTime));
            }
    
            ObjectParameter plAutoImportIDParameter;
            if (plAutoImportID.HasValue)
            {
                plAutoImportIDParameter = new ObjectParameter("plAutoImportID", plAutoImportID);
            }
            else
            {
                plAutoImportIDParameter = new ObjectParameter("plAutoImportID", typeof(int));
            }
    
            ObjectParameter plImportStatusGroupIDParameter;
            if (plImportStatusGroupID.HasValue)
            {
                plImportStatusGroupIDParameter = new ObjectParameter("plImportStatusGroupID", plImportStatusGroupID);
            }
            else
            {
                plImportStatusGroupIDParameter = new ObjectParameter("plImportStatusGroupID", typeof(int));
            }
    
            // pdtOnlyUpdatesAfter is a separate optional date cutoff with the same typed-NULL
            // handling as the range bounds.
            ObjectParameter pdtOnlyUpdatesAfterParameter;
            if (pdtOnlyUpdatesAfter.HasValue)
            {
                pdtOnlyUpdatesAfterParameter = new ObjectParameter("pdtOnlyUpdatesAfter", pdtOnlyUpdatesAfter);
            }
            else
            {
                pdtOnlyUpdatesAfterParameter = new ObjectParameter("pdtOnlyUpdatesAfter", typeof(System.DateTime));
            }
    
            ObjectParameter plDataTypeIDParameter;
            if (plDataTypeID.HasValue)
            {
                plDataTypeIDParameter = new ObjectParameter("plDataTypeID", plDataTypeID);
            }
            else
            {
                plDataTypeIDParameter = new ObjectParameter("plDataTypeID", typeof(int));
            }
    
            // pdtDateRun sits between pdtOnlyUpdatesAfter and plDataTypeID here, mirroring its
            // place in the method signature. It is the one argument in the list not built inside
            // this method.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_LoadBatchLog_Result>("sproc_LoadBatchLog", pdtDateFromParameter, pdtDateToParameter, plAutoImportIDParameter, plImportStatusGroupIDParameter, pdtOnlyUpdatesAfterParameter, pdtDateRun, plDataTypeIDParameter);
        }
    
        /// <summary>
        /// Returns the import folder rows for the batch log view. Both arguments are optional, and
        /// a null pbIncludeDeleted is sent as a NULL of bool type rather than as false.
        /// </summary>
        public virtual ObjectResult<sproc_LoadBatchLog_ImportFolders_Result> sproc_LoadBatchLog_ImportFolders(Nullable<bool> pbIncludeDeleted, Nullable<int> plDataTypeID)
        {
            ObjectParameter pbIncludeDeletedParameter;
            if (pbIncludeDeleted.HasValue)
            {
                pbIncludeDeletedParameter = new ObjectParameter("pbIncludeDeleted", pbIncludeDeleted);
            }
            else
            {
                pbIncludeDeletedParameter = new ObjectParameter("pbIncludeDeleted", typeof(bool));
            }
    
            ObjectParameter plDataTypeIDParameter;
            if (plDataTypeID.HasValue)
            {
                plDataTypeIDParameter = new ObjectParameter("plDataTypeID", plDataTypeID);
            }
            else
            {
                plDataTypeIDParameter = new ObjectParameter("plDataTypeID", typeof(int));
            }
    
            // Both wrapped parameters go to ExecuteFunction, and the caller receives the row
            // stream without any materialising or filtering on this side.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_LoadBatchLog_ImportFolders_Result>("sproc_LoadBatchLog_ImportFolders", pbIncludeDeletedParameter, plDataTypeIDParameter);
        }
    
        /// <summary>
        /// Creates a user session and returns its identifier as a one-column result of nullable
        /// Guid. A caller typically takes the first element; an empty result or a NULL cell both
        /// leave no usable Guid. The role id is a byte, so only values 0 to 255 can be expressed at
        /// this layer.
        /// </summary>
        public virtual ObjectResult<Nullable<System.Guid>> sproc_PrinoNexLink_CreateUserSession(Nullable<int> plMP5UserID, Nullable<byte> plMP5RoleID, string psComputer)
        {
            ObjectParameter plMP5UserIDParameter;
            if (plMP5UserID.HasValue)
            {
                plMP5UserIDParameter = new ObjectParameter("plMP5UserID", plMP5UserID);
            }
            else
            {
                plMP5UserIDParameter = new ObjectParameter("plMP5UserID", typeof(int));
            }
    
            // The byte path follows the same rule: a boxed Nullable<byte> with a value becomes a
            // boxed byte, and null becomes a byte-typed NULL.
            ObjectParameter plMP5RoleIDParameter;
            if (plMP5RoleID.HasValue)
            {
                plMP5RoleIDParameter = new ObjectParameter("plMP5RoleID", plMP5RoleID);
            }
            else
            {
                plMP5RoleIDParameter = new ObjectParameter("plMP5RoleID", typeof(byte));
            }
    
            // psComputer is sent as given. Null becomes a string-typed NULL, and an empty string
            // stays empty.
            ObjectParameter psComputerParameter;
            if (psComputer != null)
            {
                psComputerParameter = new ObjectParameter("psComputer", psComputer);
            }
            else
            {
                psComputerParameter = new ObjectParameter("psComputer", typeof(string));
            }
    
            // The result element type is Nullable<Guid> rather than a mapped complex type, so each
            // row yields a single Guid? value.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("sproc_PrinoNexLink_CreateUserSession", plMP5UserIDParameter, plMP5RoleIDParameter, psComputerParameter);
        }
    
        /// <summary>
        /// The GUID is normally the value returned by sproc_PrinoNexLink_CreateUserSession.
        /// bClearEntry is forwarded as given, and any effect it has on the stored session is up to
        /// the procedure.
        /// </summary>
        public virtual ObjectResult<sproc_PrinoNexLink_GetUserSession_Result> sproc_PrinoNexLink_GetUserSession(Nullable<System.Guid> gGUID, Nullable<bool> bClearEntry)
        {
            // A null gGUID still produces a Guid-typed parameter with no value, so the call
            // proceeds and the procedure receives NULL instead of the call failing here.
            ObjectParameter gGUIDParameter;
            if (gGUID.HasValue)
            {
                gGUIDParameter = new ObjectParameter("gGUID", gGUID);
            }
            else
            {
                gGUIDParameter = new ObjectParameter("gGUID", typeof(System.Guid));
            }
    
            ObjectParameter bClearEntryParameter;
            if (bClearEntry.HasValue)
            {
                bClearEntryParameter = new ObjectParameter("bClearEntry", bClearEntry);
            }
            else
            {
                bClearEntryParameter = new ObjectParameter("bClearEntry", typeof(bool));
            }
    
            // The returned ObjectResult holds session rows of the mapped result type. As with the
            // other readers, enumerate it once or buffer it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_PrinoNexLink_GetUserSession_Result>("sproc_PrinoNexLink_GetUserSession", gGUIDParameter, bClearEntryParameter);
        }
    
        /// <summary>
        /// Adds a business area and returns the procedure's result rows. lPolicyParentID and
        /// sPolicyParentType are forwarded together but are not checked against each other here.
        /// One may be null while the other is set, and the procedure decides what that means.
        /// </summary>
        public virtual ObjectResult<sproc_Obligation_BusinessArea_AddNew_Result> sproc_Obligation_BusinessArea_AddNew(string sBusinessAreaName, string sBusinessAreaDescription, Nullable<int> lPolicyParentID, string sPolicyParentType)
        {
            ObjectParameter sBusinessAreaNameParameter;
            if (sBusinessAreaName != null)
            {
                sBusinessAreaNameParameter = new ObjectParameter("sBusinessAreaName", sBusinessAreaName);
            }
            else
            {
                sBusinessAreaNameParameter = new ObjectParameter("sBusinessAreaName", typeof(string));
            }
    
            ObjectParameter sBusinessAreaDescriptionParameter;
            if (sBusinessAreaDescription != null)
            {
                sBusinessAreaDescriptionParameter = new ObjectParameter("sBusinessAreaDescription", sBusinessAreaDescription);
            }
            else
            {
                sBusinessAreaDescriptionParameter = new ObjectParameter("sBusinessAreaDescription", typeof(string));
            }
    
            ObjectParameter lPolicyParentIDParameter;
            if (lPolicyParentID.HasValue)
            {
                lPolicyParentIDParameter = new ObjectParameter("lPolicyParentID", lPolicyParentID);
            }
            else
            {
                lPolicyParentIDParameter = new ObjectParameter("lPolicyParentID", typeof(int));
            }
    
            ObjectParameter sPolicyParentTypeParameter;
            if (sPolicyParentType != null)
            {
                sPolicyParentTypeParameter = new ObjectParameter("sPolicyParentType", sPolicyParentType);
            }
            else
            {
                sPolicyParentTypeParameter = new ObjectParameter("sPolicyParentType", typeof(string));
            }
    
            // The four parameters are passed in signature order to the generic ExecuteFunction,
            // which maps returned columns onto the result type.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_Obligation_BusinessArea_AddNew_Result>("sproc_Obligation_BusinessArea_AddNew", sBusinessAreaNameParameter, sBusinessAreaDescriptionParameter, lPolicyParentIDParameter, sPolicyParentTypeParameter);
        }
    
        /// <summary>
        /// Updates a business area's name and description by id. A null sName or sDescription is
        /// sent as NULL, not skipped, so whether NULL clears or keeps the stored value is decided
        /// by the procedure. The int comes from the non-generic ExecuteFunction.
        /// </summary>
        public virtual int sproc_Obligation_BusinessAreaUpdateDetails(Nullable<int> lBusinessAreaID, string sName, string sDescription)
        {
            ObjectParameter lBusinessAreaIDParameter;
            if (lBusinessAreaID.HasValue)
            {
                lBusinessAreaIDParameter = new ObjectParameter("lBusinessAreaID", lBusinessAreaID);
            }
            else
            {
                lBusinessAreaIDParameter = new ObjectParameter("lBusinessAreaID", typeof(int));
            }
    
            ObjectParameter sNameParameter;
            if (sName != null)
            {
                sNameParameter = new ObjectParameter("sName", sName);
            }
            else
            {
                sNameParameter = new ObjectParameter("sName", typeof(string));
            }
    
            ObjectParameter sDescriptionParameter;
            if (sDescription != null)
            {
                sDescriptionParameter = new ObjectParameter("sDescription", sDescription);
            }
            else
            {
                sDescriptionParameter = new ObjectParameter("sDescription", typeof(string));
            }
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_Obligation_BusinessAreaUpdateDetails", lBusinessAreaIDParameter, sNameParameter, sDescriptionParameter);
        }
    
        /// <summary>
        /// Lists the links for one condition. The parameter name string uses "plConditionId" with a
        /// lower-case d, and that string, not the C# identifier, is what the procedure receives, so
        /// any rename must keep it matching.
        /// </summary>
        public virtual ObjectResult<sproc_Obligation_Condition_ListLinks_Result> sproc_Obligation_Condition_ListLinks(Nullable<int> plConditionId, Nullable<bool> bShowDeleted)
        {
            ObjectParameter plConditionIdParameter;
            if (plConditionId.HasValue)
            {
                plConditionIdParameter = new ObjectParameter("plConditionId", plConditionId);
            }
            else
            {
                plConditionIdParameter = new ObjectParameter("plConditionId", typeof(int));
            }
    
            ObjectParameter bShowDeletedParameter;
            if (bShowDeleted.HasValue)
            {
                bShowDeletedParameter = new ObjectParameter("bShowDeleted", bShowDeleted);
            }
            else
            {
                bShowDeletedParameter = new ObjectParameter("bShowDeleted", typeof(bool));
            }
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_Obligation_Condition_ListLinks_Result>("sproc_Obligation_Condition_ListLinks", plConditionIdParameter, bShowDeletedParameter);
        }
    
        /// <summary>
        /// One optional flag wrapped and forwarded. A null bShowDeleted becomes a bool-typed NULL
        /// rather than defaulting to false in this method.
        /// </summary>
        public virtual ObjectResult<sproc_Obligation_Condition_Type_List_Result> sproc_Obligation_Condition_Type_List(Nullable<bool> bShowDeleted)
        {
            ObjectParameter bShowDeletedParameter;
            if (bShowDeleted.HasValue)
            {
                bShowDeletedParameter = new ObjectParameter("bShowDeleted", bShowDeleted);
            }
            else
            {
                bShowDeletedParameter = new ObjectParameter("bShowDeleted", typeof(bool));
            }
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_Obligation_Condition_Type_List_Result>("sproc_Obligation_Condition_Type_List", bShowDeletedParameter);
        }
    
        /// <summary>
        /// Lists conditions for one obligation id. A null id is forwarded as a typed NULL rather
        /// than rejected, so the outcome for a missing id depends on the procedure.
        /// </summary>
        public virtual ObjectResult<sproc_Obligation_Conditions_List_Result> sproc_Obligation_Conditions_List(Nullable<int> plObligationID, Nullable<bool> bShowDeleted)
        {
            ObjectParameter plObligationIDParameter;
            if (plObligationID.HasValue)
            {
                plObligationIDParameter = new ObjectParameter("plObligationID", plObligationID);
            }
            else
            {
                plObligationIDParameter = new ObjectParameter("plObligationID", typeof(int));
            }
    
            ObjectParameter bShowDeletedParameter;
            if (bShowDeleted.HasValue)
            {
                bShowDeletedParameter = new ObjectParameter("bShowDeleted", bShowDeleted);
            }
            else
            {
                bShowDeletedParameter = new ObjectParameter("bShowDeleted", typeof(bool));
            }
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_Obligation_Conditions_List_Result>("sproc_Obligation_Conditions_List", plObligationIDParameter, bShowDeletedParameter);
        }
    
        /// <summary>
        /// Same two-parameter shape as the obligation-based listing, keyed by condition type id
        /// instead.
        /// </summary>
        public virtual ObjectResult<sproc_Obligation_ConditionsByType_List_Result> sproc_Obligation_ConditionsByType_List(Nullable<int> plObligationConditionTypeID, Nullable<bool> bShowDeleted)
        {
            ObjectParameter plObligationConditionTypeIDParameter;
            if (plObligationConditionTypeID.HasValue)
            {
                plObligationConditionTypeIDParameter = new ObjectParameter("plObligationConditionTypeID", plObligationConditionTypeID);
            }
            else
            {
                plObligationConditionTypeIDParameter = new ObjectParameter("plObligationConditionTypeID", typeof(int));
            }
    
            ObjectParameter bShowDeletedParameter;
            if (bShowDeleted.HasValue)
            {
                bShowDeletedParameter = new ObjectParameter("bShowDeleted", bShowDeleted);
            }
            else
            {
                bShowDeletedParameter = new ObjectParameter("bShowDeleted", typeof(bool));
            }
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_Obligation_ConditionsByType_List_Result>("sproc_Obligation_ConditionsByType_List", plObligationConditionTypeIDParameter, bShowDeletedParameter);
        }
    
        /// <summary>
        /// Links a condition type to a business area and returns result rows. Calling it twice with
        /// the same pair sends the same two values twice; nothing here prevents a duplicate
        /// request.
        /// </summary>
        public virtual ObjectResult<sproc_Obligation_ConditionTypeAddToBusinessArea_Result> sproc_Obligation_ConditionTypeAddToBusinessArea(Nullable<int> lConditionTypeID, Nullable<int> lBusinessAreaID)
        {
            ObjectParameter lConditionTypeIDParameter;
            if (lConditionTypeID.HasValue)
            {
                lConditionTypeIDParameter = new ObjectParameter("lConditionTypeID", lConditionTypeID);
            }
            else
            {
                lConditionTypeIDParameter = new ObjectParameter("lConditionTypeID", typeof(int));
            }
    
            ObjectParameter lBusinessAreaIDParameter;
            if (lBusinessAreaID.HasValue)
            {
                lBusinessAreaIDParameter = new ObjectParameter("lBusinessAreaID", lBusinessAreaID);
            }
            else
            {
                lBusinessAreaIDParameter = new ObjectParameter("lBusinessAreaID", typeof(int));
            }
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_Obligation_ConditionTypeAddToBusinessArea_Result>("sproc_Obligation_ConditionTypeAddToBusinessArea", lConditionTypeIDParameter, lBusinessAreaIDParameter);
        }
    
        /// <summary>
        /// Takes no arguments and returns the rows produced by the procedure, streamed through a
        /// single-use ObjectResult.
        /// </summary>
        public virtual ObjectResult<sproc_Obligation_ConditionTypesNotInBusinessArea_Result> sproc_Obligation_ConditionTypesNotInBusinessArea()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_Obligation_ConditionTypesNotInBusinessArea_Result>("sproc_Obligation_ConditionTypesNotInBusinessArea");
        }
    
        /// <summary>
        /// Forwards one business area id and returns ExecuteFunction's int. The method builds no
        /// transaction of its own around the call.
        /// </summary>
        public virtual int sproc_Obligation_DeleteBusinessArea(Nullable<int> lBusinessAreaID)
        {
            ObjectParameter lBusinessAreaIDParameter;
            if (lBusinessAreaID.HasValue)
            {
                lBusinessAreaIDParameter = new ObjectParameter("lBusinessAreaID", lBusinessAreaID);
            }
            else
            {
                lBusinessAreaIDParameter = new ObjectParameter("lBusinessAreaID", typeof(int));
            }
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_Obligation_DeleteBusinessArea", lBusinessAreaIDParameter);
        }
    
        /// <summary>
        /// Same single-id shape as the business area delete, applied to a policy id.
        /// </summary>
        public virtual int sproc_Obligation_DeletePolicy(Nullable<int> lPolicyID)
        {
            ObjectParameter lPolicyIDParameter;
            if (lPolicyID.HasValue)
            {
                lPolicyIDParameter = new ObjectParameter("lPolicyID", lPolicyID);
            }
            else
            {
                lPolicyIDParameter = new ObjectParameter("lPolicyID", typeof(int));
            }
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_Obligation_DeletePolicy", lPolicyIDParameter);
        }
    
        /// <summary>
        /// Lists issue authorities. The only input is the optional show-deleted flag, wrapped with
        /// the usual typed-NULL rule.
        /// </summary>
        public virtual ObjectResult<sproc_Obligation_IssueAuthority_List_Result> sproc_Obligation_IssueAuthority_List(Nullable<bool> bShowDeleted)
        {
            ObjectParameter bShowDeletedParameter;
            if (bShowDeleted.HasValue)
            {
                bShowDeletedParameter = new ObjectParameter("bShowDeleted", bShowDeleted);
            }
            else
            {
                bShowDeletedParameter = new ObjectParameter("bShowDeleted", typeof(bool));
            }
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_Obligation_IssueAuthority_List_Result>("sproc_Obligation_IssueAuthority_List", bShowDeletedParameter);
        }
    
        /// <summary>
        /// Adds a policy from a name and description and returns the procedure's rows. Neither
        /// string is checked for emptiness here: an empty name is sent as an empty string.
        /// </summary>
        public virtual ObjectResult<sproc_Obligation_Policy_AddNew_Result> sproc_Obligation_Policy_AddNew(string sPolicyName, string sPolicyDescription)
        {
            ObjectParameter sPolicyNameParameter;
            if (sPolicyName != null)
            {
                sPolicyNameParameter = new ObjectParameter("sPolicyName", sPolicyName);
            }
            else
            {
                sPolicyNameParameter = new ObjectParameter("sPolicyName", typeof(string));
            }
    
            ObjectParameter sPolicyDescriptionParameter;
            if (sPolicyDescription != null)
            {
                sPolicyDescriptionParameter = new ObjectParameter("sPolicyDescription", sPolicyDescription);
            }
            else
            {
                sPolicyDescriptionParameter = new ObjectParameter("sPolicyDescription", typeof(string));
            }
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_Obligation_Policy_AddNew_Result>("sproc_Obligation_Policy_AddNew", sPolicyNameParameter, sPolicyDescriptionParameter);
        }
    
        /// <summary>
        /// Same shape as the business area update: a nullable id plus two strings, each null sent
        /// as a typed NULL, with the int result returned unchanged.
        /// </summary>
        public virtual int sproc_Obligation_PolicyUpdateDetails(Nullable<int> lPolicyID, string sName, string sDescription)
        {
            ObjectParameter lPolicyIDParameter;
            if (lPolicyID.HasValue)
            {
                lPolicyIDParameter = new ObjectParameter("lPolicyID", lPolicyID);
            }
            else
            {
                lPolicyIDParameter = new ObjectParameter("lPolicyID", typeof(int));
            }
    
            ObjectParameter sNameParameter;
            if (sName != null)
            {
                sNameParameter = new ObjectParameter("sName", sName);
            }
            else
            {
                sNameParameter = new ObjectParameter("sName", typeof(string));
            }
    
            ObjectParameter sDescriptionParameter;
            if (sDescription != null)
            {
                sDescriptionParameter = new ObjectParameter("sDescription", sDescription);
            }
            else
            {
                sDescriptionParameter = new ObjectParameter("sDescription", typeof(string));
            }
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_Obligation_PolicyUpdateDetails", lPolicyIDParameter, sNameParameter, sDescriptionParameter);
        }
    
        /// <summary>
        /// Obligation type listing with one optional flag, following the same shape as the other
        /// list calls.
        /// </summary>
        public virtual ObjectResult<sproc_Obligation_Type_List_Result> sproc_Obligation_Type_List(Nullable<bool> bShowDeleted)
        {
            ObjectParameter bShowDeletedParameter;
            if (bShowDeleted.HasValue)
            {
                bShowDeletedParameter = new ObjectParameter("bShowDeleted", bShowDeleted);
            }
            else
            {
                bShowDeletedParameter = new ObjectParameter("bShowDeleted", typeof(bool));
            }
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_Obligation_Type_List_Result>("sproc_Obligation_Type_List", bShowDeletedParameter);
        }
    
        /// <summary>
        /// Lists obligations. The flag's null, true and false cases reach the procedure as three
        /// distinct values.
        /// </summary>
        public virtual ObjectResult<sproc_Obligations_List_Result> sproc_Obligations_List(Nullable<bool> bShowDeleted)
        {
            ObjectParameter bShowDeletedParameter;
            if (bShowDeleted.HasValue)
            {
                bShowDeletedParameter = new ObjectParameter("bShowDeleted", bShowDeleted);
            }
            else
            {
                bShowDeletedParameter = new ObjectParameter("bShowDeleted", typeof(bool));
            }
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_Obligations_List_Result>("sproc_Obligations_List", bShowDeletedParameter);
        }
    
        /// <summary>
        /// Forwards one user id and returns the int from the non-generic ExecuteFunction. A null id
        /// produces an int-typed NULL, which the procedure receives as is.
        /// </summary>
        public virtual int sproc_Permissions_ClearTempSelection(Nullable<int> plMP5UserID)
        {
            ObjectParameter plMP5UserIDParameter;
            if (plMP5UserID.HasValue)
            {
                plMP5UserIDParameter = new ObjectParameter("plMP5UserID", plMP5UserID);
            }
            else
            {
                plMP5UserIDParameter = new ObjectParameter("plMP5UserID", typeof(int));
            }
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_Permissions_ClearTempSelection", plMP5UserIDParameter);
        }
    
        /// <summary>
        /// Fetches folder selections for a user. The user can be given by folder id, name, access
        /// type byte and web user Guid, all optional, each converted independently so any mix of
        /// nulls reaches the procedure.
        /// </summary>
        public virtual ObjectResult<sproc_Permissions_GetFolderSelectionsForUser_Result> sproc_Permissions_GetFolderSelectionsForUser(Nullable<int> plSelectionFolderID, string sUserName, Nullable<byte> iAccessType, Nullable<System.Guid> webUserID)
        {
            ObjectParameter plSelectionFolderIDParameter;
            if (plSelectionFolderID.HasValue)
            {
                plSelectionFolderIDParameter = new ObjectParameter("plSelectionFolderID", plSelectionFolderID);
            }
            else
            {
                plSelectionFolderIDParameter = new ObjectParameter("plSelectionFolderID", typeof(int));
            }
    
            ObjectParameter sUserNameParameter;
            if (sUserName != null)
            {
                sUserNameParameter = new ObjectParameter("sUserName", sUserName);
            }
            else
            {
                sUserNameParameter = new ObjectParameter("sUserName", typeof(string));
            }
    
            ObjectParameter iAccessTypeParameter;
            if (iAccessType.HasValue)
            {
                iAccessTypeParameter = new ObjectParameter("iAccessType", iAccessType);
            }
            else
            {
                iAccessTypeParameter = new ObjectParameter("iAccessType", typeof(byte));
            }
    
            // The parameter is named "WebUserID" with a capital W while the C# argument is
            // webUserID. The string is what binds to the procedure's parameter, so it must keep
            // the procedure's spelling.
            ObjectParameter webUserIDParameter;
            if (webUserID.HasValue)
            {
                webUserIDParameter = new ObjectParameter("WebUserID", webUserID);
            }
            else
            {
                webUserIDParameter = new ObjectParameter("WebUserID", typeof(System.Guid));
            }
    
            // The four parameters go to the generic ExecuteFunction in signature order, and the
            // resulting rows stream back to the caller as a single-use ObjectResult.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_Permissions_GetFolderSelectionsForUser_Result>("sproc_Permissions_GetFolderSelectionsForUser", plSelectionFolderIDParameter, sUserNameParameter, iAccessTypeParameter, webUserIDParameter);
        }
    }
}
