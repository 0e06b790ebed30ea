/*
 * Exposes stored procedures for folder permissions, web login, saving data values and web lookup
 * lists as typed methods on the MPEntities context. Every method follows one path: it wraps each
 * argument in an ObjectParameter, turns a null argument into a typed parameter that carries no
 * value, and hands the set to ObjectContext.ExecuteFunction under the procedure's name. Query
 * methods return an ObjectResult of mapped rows or scalars, which is read from the database as it
 * is enumerated. The other methods return the integer ExecuteFunction reports. The methods share
 * no state beyond the context, so they can be called in any order, but each result must be
 * enumerated while the context is still alive.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class MPEntities : DbContext
    {
    	/// <summary>
    	/// Runs the folder-selection procedure with role, folder, user, access-type and web user
    	/// filters, and returns its rows as
    	/// sproc_Permissions_GetFolderSelectionsForUserAndRoles_Result objects. The method is
    	/// virtual, so a subclass can override it. The returned ObjectResult can be enumerated only
    	/// once; a second enumeration throws InvalidOperationException. Callers that need the rows
    	/// twice should copy them first, for example with ToList.
    	/// </summary>
    	public virtual System.Data.Entity.Core.Objects.ObjectResult<sproc_Permissions_GetFolderSelectionsForUserAndRoles_Result> sproc_Permissions_GetFolderSelectionsForUserAndRoles(string rolesName, Nullable<int> plSelectionFolderID, string sUserName, Nullable<byte> iAccessType, Nullable<System.Guid> webUserID)
        {
            // A null string gives EF no type to infer, so the else branch builds the parameter
            // from typeof(string) with no value, and it reaches the procedure as a database null.
            // For example, rolesName = null still produces a RolesName parameter, so the procedure
            // always receives its full parameter set. An empty string is not null and is sent as
            // an empty string.
            var rolesNameParameter = rolesName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("RolesName", rolesName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("RolesName", typeof(string));
    
            // HasValue separates "no folder" from real IDs: plSelectionFolderID = 5 sends 5, an
            // empty Nullable sends an int-typed null, and 0 is a real value that is sent as 0, not
            // as null.
            var plSelectionFolderIDParameter = plSelectionFolderID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plSelectionFolderID", plSelectionFolderID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plSelectionFolderID", typeof(int));
    
            var sUserNameParameter = sUserName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("sUserName", sUserName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("sUserName", typeof(string));
    
            // A byte can only hold 0 to 255, so a caller's access-type code outside that range
            // fails when it is converted to byte, before this method is called. A missing value is
            // sent as a byte-typed null.
            var iAccessTypeParameter = iAccessType.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("iAccessType", iAccessType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("iAccessType", typeof(byte));
    
            // The Guid is passed through unchanged. Guid.Empty counts as a value and is sent as
            // the all-zero Guid. Only an empty Nullable is sent as null.
            var webUserIDParameter = webUserID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("WebUserID", webUserID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("WebUserID", typeof(System.Guid));
    
            // DbContext implements IObjectContextAdapter explicitly, so the cast is the only way
            // to reach ObjectContext here. ExecuteFunction looks up the function import by the
            // name string, and each ObjectParameter name must match that import's parameter name.
            // Renaming either side without the other breaks the call at run time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_Permissions_GetFolderSelectionsForUserAndRoles_Result>("sproc_Permissions_GetFolderSelectionsForUserAndRoles", rolesNameParameter, plSelectionFolderIDParameter, sUserNameParameter, iAccessTypeParameter, webUserIDParameter);
        }
    
        /// <summary>
        /// Runs the procedure that lists selection folders for one user, filtered by access type
        /// and web user ID, with no role filter. Each argument follows the same null-to-typed-null
        /// rule as the other methods.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<sproc_Permissions_GetSelectionFoldersForUser_Result> sproc_Permissions_GetSelectionFoldersForUser(string userName, Nullable<byte> iAccessType, Nullable<System.Guid> webUserID)
        {
            // The parameter name here is "UserName". The folder-selection method above uses
            // "sUserName" for a similar value, and each name must match its own procedure's
            // function import.
            var userNameParameter = userName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserName", userName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserName", typeof(string));
    
            var iAccessTypeParameter = iAccessType.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("iAccessType", iAccessType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("iAccessType", typeof(byte));
    
            var webUserIDParameter = webUserID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("WebUserID", webUserID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("WebUserID", typeof(System.Guid));
    
            // Returns rows mapped to sproc_Permissions_GetSelectionFoldersForUser_Result. The
            // query reads rows only as the ObjectResult is enumerated.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_Permissions_GetSelectionFoldersForUser_Result>("sproc_Permissions_GetSelectionFoldersForUser", userNameParameter, iAccessTypeParameter, webUserIDParameter);
        }
    
        /// <summary>
        /// Runs the role-aware version of the folder lookup. It takes both a roles string and a
        /// user name, and the method passes the roles string through as one value without splitting
        /// or checking it.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<sproc_Permissions_GetSelectionFoldersForUserAndRoles_Result> sproc_Permissions_GetSelectionFoldersForUserAndRoles(string rolesName, string userName, Nullable<byte> iAccessType, Nullable<System.Guid> webUserID)
        {
            // With rolesName = null the RolesName parameter carries a string-typed null, so the
            // procedure can still be called for a user with no roles string.
            var rolesNameParameter = rolesName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("RolesName", rolesName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("RolesName", typeof(string));
    
            var userNameParameter = userName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserName", userName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserName", typeof(string));
    
            var iAccessTypeParameter = iAccessType.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("iAccessType", iAccessType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("iAccessType", typeof(byte));
    
            var webUserIDParameter = webUserID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("WebUserID", webUserID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("WebUserID", typeof(System.Guid));
    
            // Four parameters are passed to the role-aware procedure, in the order they are
            // declared above. A missing value is sent as a typed null, never left out.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_Permissions_GetSelectionFoldersForUserAndRoles_Result>("sproc_Permissions_GetSelectionFoldersForUserAndRoles", rolesNameParameter, userNameParameter, iAccessTypeParameter, webUserIDParameter);
        }
    
        /// <summary>
        /// Runs a procedure that returns one column of nullable integers. Each row is an int?
        /// rather than an entity, so a database null in the result comes back as an empty Nullable
        /// and not as 0.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<int>> sproc_Permissions_GetTempSelectionForWebLogin(Nullable<int> plMP5UserID, string sName)
        {
            // plMP5UserID = 12 is sent as 12. An empty Nullable is sent as an int-typed null.
            var plMP5UserIDParameter = plMP5UserID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plMP5UserID", plMP5UserID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plMP5UserID", typeof(int));
    
            var sNameParameter = sName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("sName", sName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("sName", typeof(string));
    
            // The generic argument Nullable<int> maps a scalar result column, so the ObjectResult
            // yields int? values directly. A caller wanting one value usually takes the first
            // element; an empty result then gives no element at all.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("sproc_Permissions_GetTempSelectionForWebLogin", plMP5UserIDParameter, sNameParameter);
        }
    
        /// <summary>
        /// Looks up user rows for web login by user name and maps each row to the tblUser entity.
        /// This overload uses ExecuteFunction's default merge option, AppendOnly: returned users
        /// are tracked by the context, and if the context already tracks a user with the same key,
        /// the existing instance is returned unchanged.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<tblUser> sproc_Permissions_GetUserForWebLogin(string psUserName)
        {
            // A null psUserName is sent as a string-typed null rather than rejected, so the method
            // itself never throws for a missing user name. What comes back is up to the procedure.
            var psUserNameParameter = psUserName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUserName", psUserName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUserName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblUser>("sproc_Permissions_GetUserForWebLogin", psUserNameParameter);
        }
    
        /// <summary>
        /// Same call as the overload above, but the caller picks how returned tblUser rows merge
        /// with tracked entities. For example, MergeOption.NoTracking returns detached users, and
        /// OverwriteChanges refreshes already tracked users from the database values.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<tblUser> sproc_Permissions_GetUserForWebLogin(string psUserName, System.Data.Entity.Core.Objects.MergeOption mergeOption)
        {
            var psUserNameParameter = psUserName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUserName", psUserName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUserName", typeof(string));
    
            // mergeOption is placed between the function name and the parameters, as the
            // ExecuteFunction overload requires. The procedure name and parameter are identical to
            // the first overload.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblUser>("sproc_Permissions_GetUserForWebLogin", mergeOption, psUserNameParameter);
        }
    
        /// <summary>
        /// Saves one data value through the web save procedure, with 34 arguments covering
        /// identity, value, dates, location, references, quality fields and five UDF strings.
        /// plDataID is taken as a ready-made ObjectParameter instead of a value, so the caller owns
        /// that object and can read its Value after the call if the procedure writes back to it.
        /// The caller must name it "plDataID".
        /// </summary>
        public virtual int sproc_WEB_Data_Save(System.Data.Entity.Core.Objects.ObjectParameter plDataID, Nullable<int> plVariableID, Nullable<int> plSamplePointID, Nullable<int> plSourceID, Nullable<System.DateTime> pdtDate, string psText, Nullable<double> pdValue, string psTag, Nullable<int> plBatchID, Nullable<bool> pbChanged, string psComment, Nullable<int> plSampleTypeID, Nullable<int> plUpdateUserID, Nullable<System.DateTime> pdtUpdate, Nullable<double> pdLocationX, Nullable<double> pdLocationY, Nullable<double> pdLocationZ, Nullable<System.DateTime> pdtEndDate, Nullable<int> plOriginalUnitID, string psSampleRef, string psLabRef, Nullable<double> pdLessThanMultiplier, Nullable<int> pbUpdateIfDuplicate, Nullable<bool> pbAutoValidation, Nullable<System.DateTime> pdtAnalysis, Nullable<double> pdDetectionLimit, string psTestMethod, Nullable<double> pdUncertainty, string psDataQualifier, string psUDF1, string psUDF2, string psUDF3, string psUDF4, string psUDF5)
        {
            // Every argument after plDataID is wrapped the same way: a value becomes a parameter
            // holding it, and null becomes a parameter typed to the column's CLR type, so the
            // procedure always gets all 34 parameters.
            var plVariableIDParameter = plVariableID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plVariableID", plVariableID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plVariableID", typeof(int));
    
            var plSamplePointIDParameter = plSamplePointID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plSamplePointID", plSamplePointID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plSamplePointID", typeof(int));
    
            var plSourceIDParameter = plSourceID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plSourceID", plSourceID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plSourceID", typeof(int));
    
            // DateTime values are passed as given, with no time zone conversion. An empty pdtDate
            // is sent as a DateTime-typed null.
            var pdtDateParameter = pdtDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdtDate", pdtDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdtDate", typeof(System.DateTime));
    
            var psTextParameter = psText != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psText", psText) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psText", typeof(string));
    
            // pdValue holds the numeric reading and psText the text form. Both are optional here,
            // so a save may carry either, both or neither. Any check is up to the procedure.
            var pdValueParameter = pdValue.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdValue", pdValue) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdValue", typeof(double));
    
            var psTagParameter = psTag != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psTag", psTag) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psTag", typeof(string));
    
            var plBatchIDParameter = plBatchID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plBatchID", plBatchID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plBatchID", typeof(int));
    
            // pbChanged is a nullable bool, so three states reach the procedure: true, false and
            // null.
            var pbChangedParameter = pbChanged.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pbChanged", pbChanged) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pbChanged", typeof(bool));
    
            var psCommentParameter = psComment != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psComment", psComment) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psComment", typeof(string));
    
            var plSampleTypeIDParameter = plSampleTypeID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plSampleTypeID", plSampleTypeID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plSampleTypeID", typeof(int));
    
            // pdtUpdate and plUpdateUserID are supplied by the caller. This method fills in
            // neither the current time nor a user ID.
            var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plUpdateUserID", typeof(int));
    
            var pdtUpdateParameter = pdtUpdate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdtUpdate", pdtUpdate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdtUpdate", typeof(System.DateTime));
    
            // The three location coordinates are independent. Giving X and Y but no Z sends Z as a
            // double-typed null.
            var pdLocationXParameter = pdLocationX.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdLocationX", pdLocationX) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdLocationX", typeof(double));
    
            var pdLocationYParameter = pdLocationY.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdLocationY", pdLocationY) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdLocationY", typeof(double));
    
            var pdLocationZParameter = pdLocationZ.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdLocationZ", pdLocationZ) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdLocationZ", typeof(double));
    
            var pdtEndDateParameter = pdtEndDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdtEndDate", pdtEndDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdtEndDate", typeof(System.DateTime));
    
            var plOriginalUnitIDParameter = plOriginalUnitID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plOriginalUnitID", plOriginalUnitID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plOriginalUnitID", typeof(int));
    
            var psSampleRefParameter = psSampleRef != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psSampleRef", psSampleRef) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psSampleRef", typeof(string));
    
            var psLabRefParameter = psLabRef != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psLabRef", psLabRef) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psLabRef", typeof(string));
    
            // pdLessThanMultiplier is passed as given. The method does no arithmetic with it; for
            // example, 0.5 is sent as 0.5.
            var pdLessThanMultiplierParameter = pdLessThanMultiplier.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdLessThanMultiplier", pdLessThanMultiplier) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdLessThanMultiplier", typeof(double));
    
            // Unlike the bool flags around it, pbUpdateIfDuplicate is typed int, so its null
            // fallback is typeof(int). Changing its type here means changing the function import
            // too, or the parameter type will not match.
            var pbUpdateIfDuplicateParameter = pbUpdateIfDuplicate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pbUpdateIfDuplicate", pbUpdateIfDuplicate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pbUpdateIfDuplicate", typeof(int));
    
            // pbAutoValidation is a nullable bool like pbChanged and is sent as true, false or a
            // bool-typed null.
            var pbAutoValidationParameter = pbAutoValidation.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pbAutoValidation", pbAutoValidation) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pbAutoValidation", typeof(bool));
    
            var pdtAnalysisParameter = pdtAnalysis.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdtAnalysis", pdtAnalysis) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdtAnalysis", typeof(System.DateTime));
    
            // pdDetectionLimit and pdUncertainty are optional doubles with no range check here.
            // Negative or NaN values are passed through unchanged.
            var pdDetectionLimitParameter = pdDetectionLimit.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdDetectionLimit", pdDetectionLimit) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdDetectionLimit", typeof(double));
    
            var psTestMethodParameter = psTestMethod != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psTestMethod", psTestMethod) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psTestMethod", typeof(string));
    
            var pdUncertaintyParameter = pdUncertainty.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdUncertainty", pdUncertainty) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdUncertainty", typeof(double));
    
            var psDataQualifierParameter = psDataQualifier != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psDataQualifier", psDataQualifier) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psDataQualifier", typeof(string));
    
            // The five UDF strings are wrapped one by one in order 1 to 5. Each must keep its own
            // parameter name, because swapping two names would store values in the wrong fields
            // without raising any error.
            var psUDF1Parameter = psUDF1 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF1", psUDF1) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF1", typeof(string));
    
            var psUDF2Parameter = psUDF2 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF2", psUDF2) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF2", typeof(string));
    
            var psUDF3Parameter = psUDF3 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF3", psUDF3) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF3", typeof(string));
    
            var psUDF4Parameter = psUDF4 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF4", psUDF4) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF4", typeof(string));
    
            var psUDF5Parameter = psUDF5 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF5", psUDF5) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF5", typeof(string));
    
            // The non-generic ExecuteFunction returns an int, the rows-affected count the command
            // reports, not a saved ID. plDataID goes first, exactly as the caller built it, so any
            // output value lands on the caller's object.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_Data_Save", plDataID, plVariableIDParameter, plSamplePointIDParameter, plSourceIDParameter, pdtDateParameter, psTextParameter, pdValueParameter, psTagParameter, plBatchIDParameter, pbChangedParameter, psCommentParameter, plSampleTypeIDParameter, plUpdateUserIDParameter, pdtUpdateParameter, pdLocationXParameter, pdLocationYParameter, pdLocationZParameter, pdtEndDateParameter, plOriginalUnitIDParameter, psSampleRefParameter, psLabRefParameter, pdLessThanMultiplierParameter, pbUpdateIfDuplicateParameter, pbAutoValidationParameter, pdtAnalysisParameter, pdDetectionLimitParameter, psTestMethodParameter, pdUncertaintyParameter, psDataQualifierParameter, psUDF1Parameter, psUDF2Parameter, psUDF3Parameter, psUDF4Parameter, psUDF5Parameter);
        }
    
        /// <summary>
        /// Lists data types available to a web user. It takes the internal user ID, the web user
        /// Guid, a roles string and a culture name. The culture string is passed through as text,
        /// so a value such as "en-GB" is not checked against .NET cultures here.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<sproc_WEB_DataType_ListByUser_Result> sproc_WEB_DataType_ListByUser(Nullable<int> lMP5UserID, Nullable<System.Guid> webUserGUID, string roles, string sCulture)
        {
            var lMP5UserIDParameter = lMP5UserID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lMP5UserID", lMP5UserID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lMP5UserID", typeof(int));
    
            var webUserGUIDParameter = webUserGUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("WebUserGUID", webUserGUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("WebUserGUID", typeof(System.Guid));
    
            // The parameter name is "Roles" here, not "RolesName" as in the permission procedures,
            // matching this procedure's own function import.
            var rolesParameter = roles != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Roles", roles) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Roles", typeof(string));
    
            var sCultureParameter = sCulture != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("sCulture", sCulture) :
                new System.Data.Entity.Core.Objects.ObjectParameter("sCulture", typeof(string));
    
            // Four parameters are passed, and rows map to sproc_WEB_DataType_ListByUser_Result as
            // the ObjectResult is enumerated.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_DataType_ListByUser_Result>("sproc_WEB_DataType_ListByUser", lMP5UserIDParameter, webUserGUIDParameter, rolesParameter, sCultureParameter);
        }
    
        /// <summary>
        /// Takes no arguments, so ExecuteFunction gets only the procedure name. Each call runs a
        /// fresh query, and results are not cached by this method.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<sproc_WEB_GiveMeSampleTypeListForMDE_Result> sproc_WEB_GiveMeSampleTypeListForMDE()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_GiveMeSampleTypeListForMDE_Result>("sproc_WEB_GiveMeSampleTypeListForMDE");
        }
    
        /// <summary>
        /// The per-selection version of the sample type list. A null plSelectionID is sent as an
        /// int-typed null rather than calling the unfiltered method above.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<sproc_WEB_GiveMeSampleTypeListForMDEBySelection_Result> sproc_WEB_GiveMeSampleTypeListForMDEBySelection(Nullable<int> plSelectionID)
        {
            var plSelectionIDParameter = plSelectionID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plSelectionID", plSelectionID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_GiveMeSampleTypeListForMDEBySelection_Result>("sproc_WEB_GiveMeSampleTypeListForMDEBySelection", plSelectionIDParameter);
        }
    
        /// <summary>
        /// Fetches replacement-value rows for one variable ID. An empty plVariableID sends an
        /// int-typed null, and the result is whatever the procedure returns for it, possibly no
        /// rows.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<sproc_WEB_GiveMeStrReplacementValueForSingleVariable_Result> sproc_WEB_GiveMeStrReplacementValueForSingleVariable(Nullable<int> plVariableID)
        {
            var plVariableIDParameter = plVariableID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plVariableID", plVariableID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plVariableID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_GiveMeStrReplacementValueForSingleVariable_Result>("sproc_WEB_GiveMeStrReplacementValueForSingleVariable", plVariableIDParameter);
        }

        /// <summary>
        /// Loads alias rows for a variable. It takes six filters: variable ID, auto-import ID,
        /// alias key, alias type, and two replacement strings. Each is optional on the C# side, so
        /// any mix of nulls is sent.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<sproc_WEB_LoadAliasesForSingleVariable_Result> sproc_WEB_LoadAliasesForSingleVariable(Nullable<int> plVariableID, Nullable<int> plAutoImportID, string pstrAliasKey, string pstrAliasType, string psReplacement, string psAltReplacement)
        {
            var plVariableIDParameter = plVariableID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plVariableID", plVariableID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plVariableID", typeof(int));

            var plAutoImportIDParameter = plAutoImportID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plAutoImportID", plAutoImportID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plAutoImportID", typeof(int));

            // pstrAliasKey and pstrAliasType use a "pstr" prefix in their parameter names, unlike
            // the "ps" prefix of the replacement strings. The names must stay as the function
            // import declares them.
            var pstrAliasKeyParameter = pstrAliasKey != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pstrAliasKey", pstrAliasKey) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pstrAliasKey", typeof(string));

            var pstrAliasTypeParameter = pstrAliasType != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pstrAliasType", pstrAliasType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pstrAliasType", typeof(string));

            var psReplacementParameter = psReplacement != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psReplacement", psReplacement) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psReplacement", typeof(string));

            var psAltReplacementParameter = psAltReplacement != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psAltReplacement", psAltReplacement) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psAltReplacement", typeof(string));

            // Six parameters are passed, and rows map to
            // sproc_WEB_LoadAliasesForSingleVariable_Result.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_LoadAliasesForSingleVariable_Result>("sproc_WEB_LoadAliasesForSingleVariable", plVariableIDParameter, plAutoImportIDParameter, pstrAliasKeyParameter, pstrAliasTypeParameter, psReplacementParameter, psAltReplacementParameter);
        }

        /// <summary>
        /// Loads one data record by plDataID. The return type is still an ObjectResult, so the
        /// caller enumerates it and handles zero rows, for example when the ID does not exist.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<sproc_WEB_LoadData_Result> sproc_WEB_LoadData(Nullable<int> plDataID)
        {
            var plDataIDParameter = plDataID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plDataID", plDataID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plDataID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_LoadData_Result>("sproc_WEB_LoadData", plDataIDParameter);
        }
    
        /// <summary>
        /// Loads a data history entry by its own history ID, not by the data ID. Passing a plDataID
        /// value here would look up a different key.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<sproc_WEB_LoadDataHistory_Result> sproc_WEB_LoadDataHistory(Nullable<int> plDataHistoryID)
        {
            var plDataHistoryIDParameter = plDataHistoryID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plDataHistoryID", plDataHistoryID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plDataHistoryID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_LoadDataHistory_Result>("sproc_WEB_LoadDataHistory", plDataHistoryIDParameter);
        }
    
        /// <summary>
        /// Runs a procedure with no parameters and no mapped result. The int returned is the
        /// rows-affected count from ExecuteFunction, not a table or an ID.
        /// </summary>
        public virtual int sproc_WEB_MakeEmptyCopyTableVariable()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_MakeEmptyCopyTableVariable");
        }
    
        /// <summary>
        /// Returns every node row from the obligation tree procedure as flat rows. Any parent-child
        /// nesting must be built by the caller from the row fields.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<sproc_WEB_ObligationTreeFetchAllNodes_Result> sproc_WEB_ObligationTreeFetchAllNodes()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_ObligationTreeFetchAllNodes_Result>("sproc_WEB_ObligationTreeFetchAllNodes");
        }
        
        /// <summary>
        /// Runs a paged data query for graphing. It takes a selection ID, a start row and a page
        /// size, a sort expression, a culture, and a variable and site filter, and it passes every
        /// one through unchanged.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<sproc_WEB_Selection_Data_Paged_ForGraph_SamplePointsFSitesFVariable_Result> sproc_WEB_Selection_Data_Paged_ForGraph_SamplePointsFSitesFVariable(Nullable<int> piSelectionID, Nullable<int> piStartRow, Nullable<int> piMaxRows, string psSortExpression, string sCulture, Nullable<int> lVariableID, Nullable<int> lSiteID)
        {
            var piSelectionIDParameter = piSelectionID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("piSelectionID", piSelectionID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("piSelectionID", typeof(int));
    
            // piStartRow and piMaxRows are not validated here. For example, piStartRow = 21 with
            // piMaxRows = 20 is sent as exactly those numbers, and negative or zero values reach
            // the procedure as well.
            var piStartRowParameter = piStartRow.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("piStartRow", piStartRow) :
                new System.Data.Entity.Core.Objects.ObjectParameter("piStartRow", typeof(int));
    
            var piMaxRowsParameter = piMaxRows.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("piMaxRows", piMaxRows) :
                new System.Data.Entity.Core.Objects.ObjectParameter("piMaxRows", typeof(int));
    
            // psSortExpression is passed to the procedure as a plain string parameter, not spliced
            // into SQL by this method. How the procedure uses it is not shown here.
            var psSortExpressionParameter = psSortExpression != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psSortExpression", psSortExpression) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psSortExpression", typeof(string));
    
            var sCultureParameter = sCulture != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("sCulture", sCulture) :
                new System.Data.Entity.Core.Objects.ObjectParameter("sCulture", typeof(string));
    
            var lVariableIDParameter = lVariableID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lVariableID", lVariableID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lVariableID", typeof(int));
    
            var lSiteIDParameter = lSiteID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lSiteID", lSiteID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lSiteID", typeof(int));
    
            // Seven parameters are passed, and each row maps to
            // sproc_WEB_Selection_Data_Paged_ForGraph_SamplePointsFSitesFVariable_Result. Like
            // every ObjectResult here, it can be enumerated only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Selection_Data_Paged_ForGraph_SamplePointsFSitesFVariable_Result>("sproc_WEB_Selection_Data_Paged_ForGraph_SamplePointsFSitesFVariable", piSelectionIDParameter, piStartRowParameter, piMaxRowsParameter, psSortExpressionParameter, sCultureParameter, lVariableIDParameter, lSiteIDParameter);
        }
    }
}
