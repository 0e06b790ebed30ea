/*
 * Exposes the gateway database through one Entity Framework 6 context: typed DbSet properties for
 * its tables and views, plus one method per mapped stored procedure. The model can only come from
 * the metadata named in the connection string, because Code First model building is made to throw.
 * Each procedure method turns its .NET arguments into ObjectParameter objects, sending a typed
 * NULL when an argument is null, and runs the function import through the ObjectContext that sits
 * under the DbContext. Methods returning int give the affected-row count the database reports. The
 * others return an ObjectResult that streams rows and can be read once.
 */
namespace RENBEBEX.DAL.Gateway
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    /// <summary>
    /// Derives from DbContext, so one instance owns a database connection and a change tracker
    /// shared by its DbSet queries and its procedure calls. Procedure calls run at once and do not
    /// save pending tracked changes first, so call SaveChanges before a procedure that must see
    /// rows added or edited through the sets. DbContext is not thread-safe, so share no instance
    /// across threads, and dispose it when the unit of work ends.
    /// </summary>
    public class GatewayEntities : DbContext
    {
        /// <summary>
        /// Hands the string straight to DbContext, which accepts either a full connection string or
        /// the name=Key form. Because OnModelCreating below throws, this must be an EntityClient
        /// string that names the model metadata, or a name= key that points at one. A plain
        /// provider connection string makes DbContext try to build a Code First model, which fails
        /// with UnintentionalCodeFirstException.
        /// </summary>
        public GatewayEntities(string connectionString)
            : base(connectionString)
        {
        }

        /// <summary>
        /// Looks up the connection string stored under the key GatewayEntities in the application's
        /// configuration file, and DbContext throws if that key is missing. The entry must carry
        /// the model metadata, for the reason given on the other constructor.
        /// </summary>
        public GatewayEntities()
            : base("name=GatewayEntities")
        {
        }
    
        /// <summary>
        /// Entity Framework calls this only when it builds a model by Code First conventions.
        /// Throwing here turns that path into an error, so the mapping can only come from the
        /// metadata in the connection string. Fluent configuration placed in this method therefore
        /// cannot change the mapping; mapping changes belong in the model metadata.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // UnintentionalCodeFirstException is the exception type Entity Framework provides for
            // a context whose model is meant to come from metadata rather than from Code First.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Every DbSet property here is public with a setter, so the DbContext constructor finds
        /// each one and assigns a set for its entity type; none needs to be initialised by hand.
        /// Each property must match an entity set in the model metadata. They are virtual, so a
        /// derived class or a test double can override them. A query on a set runs against the
        /// database only when it is enumerated.
        /// </summary>
        public virtual DbSet<aspnet_Applications> aspnet_Applications { get; set; }
        public virtual DbSet<aspnet_Membership> aspnet_Membership { get; set; }
        public virtual DbSet<aspnet_Paths> aspnet_Paths { get; set; }
        public virtual DbSet<aspnet_PersonalizationAllUsers> aspnet_PersonalizationAllUsers { get; set; }
        public virtual DbSet<aspnet_PersonalizationPerUser> aspnet_PersonalizationPerUser { get; set; }
        public virtual DbSet<aspnet_Profile> aspnet_Profile { get; set; }
        public virtual DbSet<aspnet_Roles> aspnet_Roles { get; set; }
        public virtual DbSet<aspnet_SchemaVersions> aspnet_SchemaVersions { get; set; }
        public virtual DbSet<aspnet_Users> aspnet_Users { get; set; }
        public virtual DbSet<aspnet_WebEvent_Events> aspnet_WebEvent_Events { get; set; }
        /// <summary>
        /// The aspnet_ and vw_aspnet_ sets above cover the ASP.NET membership, roles, profile and
        /// personalization schema. The tbl and tlkp sets from here on hold the application's own
        /// data.
        /// </summary>
        public virtual DbSet<tblActivation> tblActivations { get; set; }
        public virtual DbSet<tblFeature> tblFeatures { get; set; }
        public virtual DbSet<tblGlobalLanguage> tblGlobalLanguages { get; set; }
        public virtual DbSet<tblPermission> tblPermissions { get; set; }
        public virtual DbSet<tblReportPath> tblReportPaths { get; set; }
        public virtual DbSet<tblRoleDatabaseAccess> tblRoleDatabaseAccesses { get; set; }
        public virtual DbSet<tblUserDatabaseAccess> tblUserDatabaseAccesses { get; set; }
        public virtual DbSet<tblUserGroup> tblUserGroups { get; set; }
        public virtual DbSet<tblUserHomepageFavourite> tblUserHomepageFavourites { get; set; }
        public virtual DbSet<vw_aspnet_Applications> vw_aspnet_Applications { get; set; }
        public virtual DbSet<vw_aspnet_MembershipUsers> vw_aspnet_MembershipUsers { get; set; }
        public virtual DbSet<vw_aspnet_Profiles> vw_aspnet_Profiles { get; set; }
        public virtual DbSet<vw_aspnet_Roles> vw_aspnet_Roles { get; set; }
        public virtual DbSet<vw_aspnet_Users> vw_aspnet_Users { get; set; }
        public virtual DbSet<vw_aspnet_UsersInRoles> vw_aspnet_UsersInRoles { get; set; }
        public virtual DbSet<vw_aspnet_WebPartState_Paths> vw_aspnet_WebPartState_Paths { get; set; }
        public virtual DbSet<vw_aspnet_WebPartState_Shared> vw_aspnet_WebPartState_Shared { get; set; }
        public virtual DbSet<vw_aspnet_WebPartState_User> vw_aspnet_WebPartState_User { get; set; }
        public virtual DbSet<tblDashboard> tblDashboards { get; set; }
        public virtual DbSet<tblDatabaseUpdateFlag> tblDatabaseUpdateFlags { get; set; }
        public virtual DbSet<tblGatewayFlag> tblGatewayFlags { get; set; }
        public virtual DbSet<tblSiteCustomisationSetting> tblSiteCustomisationSettings { get; set; }
        public virtual DbSet<tblEmailAccountSetting> tblEmailAccountSettings { get; set; }
        public virtual DbSet<tblEmailEncryptionType> tblEmailEncryptionTypes { get; set; }
        public virtual DbSet<tblEmailProcessorAction> tblEmailProcessorActions { get; set; }
        public virtual DbSet<tblEmailProcessorLog> tblEmailProcessorLogs { get; set; }
        public virtual DbSet<tblEmailRuleMatch> tblEmailRuleMatches { get; set; }
        public virtual DbSet<tblEmbeddedFile> tblEmbeddedFiles { get; set; }
        public virtual DbSet<tblEmbeddedFileHistory> tblEmbeddedFileHistories { get; set; }
        public virtual DbSet<tblIncomingEmail> tblIncomingEmails { get; set; }
        public virtual DbSet<tblIncomingEmailAttachment> tblIncomingEmailAttachments { get; set; }
        public virtual DbSet<tblIncomingProtocol> tblIncomingProtocols { get; set; }
        public virtual DbSet<tblEmailRule> tblEmailRules { get; set; }
        public virtual DbSet<tblEmailAlertRecipient> tblEmailAlertRecipients { get; set; }
        public virtual DbSet<tblDBLogApplication> tblDBLogApplications { get; set; }
        public virtual DbSet<tblDBLogLatestActivity> tblDBLogLatestActivities { get; set; }
        public virtual DbSet<tblDBLogMessage> tblDBLogMessages { get; set; }
        public virtual DbSet<tblDashboardGroup> tblDashboardGroups { get; set; }
        public virtual DbSet<tblDashboardRole> tblDashboardRoles { get; set; }
        public virtual DbSet<tblDashboardUser> tblDashboardUsers { get; set; }
        public virtual DbSet<tblImpersonateUser> tblImpersonateUsers { get; set; }
        public virtual DbSet<aspnet_UsersType> aspnet_UsersType { get; set; }
        public virtual DbSet<tblEmailProcessorAlwaysNotify> tblEmailProcessorAlwaysNotifies { get; set; }
        public virtual DbSet<tblEmailProcessorResponseWhitelist> tblEmailProcessorResponseWhitelists { get; set; }
        public virtual DbSet<tblOption> tblOptions { get; set; }
        public virtual DbSet<tblHelpLink> tblHelpLinks { get; set; }
        public virtual DbSet<tblLanguage> tblLanguages { get; set; }
        public virtual DbSet<tblWidgetType> tblWidgetTypes { get; set; }
        public virtual DbSet<tblDatabase> tblDatabases { get; set; }
        public virtual DbSet<tblUserPersonalSetting> tblUserPersonalSettings { get; set; }
        public virtual DbSet<tlkpHomePage> tlkpHomePages { get; set; }
        public virtual DbSet<tblDashboardWidget> tblDashboardWidgets { get; set; }
        public virtual DbSet<tblWidgetShortcutData> tblWidgetShortcutDatas { get; set; }
    
        /// <summary>
        /// Calls the sp_GlobalLanguage_Save function import with three strings and returns the
        /// affected-row count. Each method below that takes arguments follows the same steps: build
        /// one ObjectParameter per argument under the name the import declares, then pass them all
        /// to ObjectContext.ExecuteFunction. Example: ("en", "Title", "Welcome") sends
        /// LanguageValue, KeyValue and DisplayValue with those values, while ("en", null,
        /// "Welcome") sends KeyValue as a NULL string.
        /// </summary>
        public virtual int sp_GlobalLanguage_Save(string languageValue, string keyValue, string displayValue)
        {
            // The value constructor of ObjectParameter needs a non-null value to take its type
            // from. So for null, the (name, Type) constructor declares the parameter as a string
            // with no value, and the procedure receives NULL. The name must match the function
            // import's parameter, or Entity Framework rejects the call.
            var languageValueParameter = languageValue != null ?
                new ObjectParameter("LanguageValue", languageValue) :
                new ObjectParameter("LanguageValue", typeof(string));
    
            var keyValueParameter = keyValue != null ?
                new ObjectParameter("KeyValue", keyValue) :
                new ObjectParameter("KeyValue", typeof(string));
    
            var displayValueParameter = displayValue != null ?
                new ObjectParameter("DisplayValue", displayValue) :
                new ObjectParameter("DisplayValue", typeof(string));
    
            // DbContext implements IObjectContextAdapter explicitly, so this cast is how the code
            // reaches the ObjectContext underneath. The non-generic ExecuteFunction runs the
            // procedure immediately as a command and returns the number of affected rows the
            // database reports. That number can be -1 when the procedure does not report counts.
            // It does not refresh entities this context has already loaded.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_GlobalLanguage_Save", languageValueParameter, keyValueParameter, displayValueParameter);
        }
    
        /// <summary>
        /// Adds a favourite through sproc_AddFavouritesForUser. The user is identified by a Guid
        /// and the target by the two integer ids. The remaining six strings are passed through
        /// unchanged, so any length or format limits are enforced by the procedure or its columns,
        /// not here. Returns the affected-row count described for sp_GlobalLanguage_Save.
        /// </summary>
        public virtual int sproc_AddFavouritesForUser(Nullable<System.Guid> userId, Nullable<int> lDatabaseID, Nullable<int> lSelectionID, string sSelectionDisplayName, string sDatabaseName, string sBackgroundColor, string sDescription, string sIcon, string sWidth)
        {
            // Nullable value arguments use HasValue instead of a null check. userId = null yields
            // a UserId parameter typed as Guid with no value, which the procedure receives as
            // NULL.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(System.Guid));
    
            // HasValue, not the number, decides the branch. lDatabaseID = 0 is sent as 0, and only
            // null is sent as NULL, so callers pass null, not 0, when they mean no value.
            var lDatabaseIDParameter = lDatabaseID.HasValue ?
                new ObjectParameter("lDatabaseID", lDatabaseID) :
                new ObjectParameter("lDatabaseID", typeof(int));
    
            var lSelectionIDParameter = lSelectionID.HasValue ?
                new ObjectParameter("lSelectionID", lSelectionID) :
                new ObjectParameter("lSelectionID", typeof(int));
    
            var sSelectionDisplayNameParameter = sSelectionDisplayName != null ?
                new ObjectParameter("sSelectionDisplayName", sSelectionDisplayName) :
                new ObjectParameter("sSelectionDisplayName", typeof(string));
    
            var sDatabaseNameParameter = sDatabaseName != null ?
                new ObjectParameter("sDatabaseName", sDatabaseName) :
                new ObjectParameter("sDatabaseName", typeof(string));
    
            var sBackgroundColorParameter = sBackgroundColor != null ?
                new ObjectParameter("sBackgroundColor", sBackgroundColor) :
                new ObjectParameter("sBackgroundColor", typeof(string));
    
            var sDescriptionParameter = sDescription != null ?
                new ObjectParameter("sDescription", sDescription) :
                new ObjectParameter("sDescription", typeof(string));
    
            var sIconParameter = sIcon != null ?
                new ObjectParameter("sIcon", sIcon) :
                new ObjectParameter("sIcon", typeof(string));
    
            var sWidthParameter = sWidth != null ?
                new ObjectParameter("sWidth", sWidth) :
                new ObjectParameter("sWidth", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_AddFavouritesForUser", userIdParameter, lDatabaseIDParameter, lSelectionIDParameter, sSelectionDisplayNameParameter, sDatabaseNameParameter, sBackgroundColorParameter, sDescriptionParameter, sIconParameter, sWidthParameter);
        }
    
        /// <summary>
        /// Removes favourites through sproc_DeleteFavouritesForUser, keyed by the user Guid and the
        /// two integer ids. What is removed when an argument is null is decided by the procedure;
        /// this method only sends NULL. The returned count shows whether anything was removed,
        /// unless the procedure reports -1.
        /// </summary>
        public virtual int sproc_DeleteFavouritesForUser(Nullable<System.Guid> userId, Nullable<int> lDatabaseID, Nullable<int> lSelectionID)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(System.Guid));
    
            var lDatabaseIDParameter = lDatabaseID.HasValue ?
                new ObjectParameter("lDatabaseID", lDatabaseID) :
                new ObjectParameter("lDatabaseID", typeof(int));
    
            var lSelectionIDParameter = lSelectionID.HasValue ?
                new ObjectParameter("lSelectionID", lSelectionID) :
                new ObjectParameter("lSelectionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_DeleteFavouritesForUser", userIdParameter, lDatabaseIDParameter, lSelectionIDParameter);
        }
    
        /// <summary>
        /// Runs sproc_GetDatabasesForCaller and materialises each row as a tblDatabase entity. With
        /// no MergeOption, Entity Framework uses AppendOnly: rows are attached to this context's
        /// tracker. A row whose key is already tracked comes back as the existing instance, keeping
        /// its in-memory values rather than the values just read. The ObjectResult can be
        /// enumerated only once, and a second enumeration throws.
        /// </summary>
        public virtual ObjectResult<tblDatabase> sproc_GetDatabasesForCaller()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblDatabase>("sproc_GetDatabasesForCaller");
        }
    
        /// <summary>
        /// Same call with an explicit MergeOption. NoTracking returns detached entities and suits
        /// read-only lists. OverwriteChanges replaces tracked values with the database's values.
        /// PreserveChanges updates only the properties that were not changed locally. Merge options
        /// apply to entity results; the _Result and scalar calls below have no such overload.
        /// </summary>
        public virtual ObjectResult<tblDatabase> sproc_GetDatabasesForCaller(MergeOption mergeOption)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblDatabase>("sproc_GetDatabasesForCaller", mergeOption);
        }
    
        /// <summary>
        /// Lists tblDatabase entities for a role name through sproc_GetDatabasesForRole, tracked
        /// with AppendOnly. A null roleName is sent as NULL, and what comes back then is up to the
        /// procedure.
        /// </summary>
        public virtual ObjectResult<tblDatabase> sproc_GetDatabasesForRole(string roleName)
        {
            var roleNameParameter = roleName != null ?
                new ObjectParameter("RoleName", roleName) :
                new ObjectParameter("RoleName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblDatabase>("sproc_GetDatabasesForRole", roleNameParameter);
        }
    
        /// <summary>
        /// Role variant with a caller-chosen MergeOption. ExecuteFunction takes the merge option
        /// before the parameter array, which is the reverse of this method's own signature.
        /// </summary>
        public virtual ObjectResult<tblDatabase> sproc_GetDatabasesForRole(string roleName, MergeOption mergeOption)
        {
            var roleNameParameter = roleName != null ?
                new ObjectParameter("RoleName", roleName) :
                new ObjectParameter("RoleName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblDatabase>("sproc_GetDatabasesForRole", mergeOption, roleNameParameter);
        }
    
        /// <summary>
        /// Unlike sproc_GetDatabasesUserAndRoleSQL below, which maps to tblDatabase, this call
        /// yields its own row type, sproc_GetDatabasesForUser_Result, and has no MergeOption
        /// overload. A null userName is sent as NULL.
        /// </summary>
        public virtual ObjectResult<sproc_GetDatabasesForUser_Result> sproc_GetDatabasesForUser(string userName)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_GetDatabasesForUser_Result>("sproc_GetDatabasesForUser", userNameParameter);
        }
    
        /// <summary>
        /// Runs sproc_GetDatabasesUserAndRoleSQL for a user name and maps the rows to tblDatabase
        /// entities with AppendOnly tracking. A key read here and also through
        /// sproc_GetDatabasesForCaller therefore resolves to one tracked instance within this
        /// context.
        /// </summary>
        public virtual ObjectResult<tblDatabase> sproc_GetDatabasesUserAndRoleSQL(string userName)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblDatabase>("sproc_GetDatabasesUserAndRoleSQL", userNameParameter);
        }
    
        /// <summary>
        /// MergeOption overload of the same call. Pass NoTracking when the list is only displayed,
        /// so repeated loads do not pile up entities in the tracker.
        /// </summary>
        public virtual ObjectResult<tblDatabase> sproc_GetDatabasesUserAndRoleSQL(string userName, MergeOption mergeOption)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tblDatabase>("sproc_GetDatabasesUserAndRoleSQL", mergeOption, userNameParameter);
        }
    
        /// <summary>
        /// Reads a user's favourites as sproc_GetFavouritesForUser_Result rows. The procedure runs
        /// when this method is called, and the returned ObjectResult then streams its rows.
        /// Enumerate it once, for example into a list, and dispose it or read it fully so the data
        /// reader is released.
        /// </summary>
        public virtual ObjectResult<sproc_GetFavouritesForUser_Result> sproc_GetFavouritesForUser(Nullable<System.Guid> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(System.Guid));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_GetFavouritesForUser_Result>("sproc_GetFavouritesForUser", userIdParameter);
        }
    
        /// <summary>
        /// Takes no arguments and returns sproc_GetReportPathPrinoNex_Result rows, which can be
        /// read once through the ObjectResult.
        /// </summary>
        public virtual ObjectResult<sproc_GetReportPathPrinoNex_Result> sproc_GetReportPathPrinoNex()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_GetReportPathPrinoNex_Result>("sproc_GetReportPathPrinoNex");
        }
    
        /// <summary>
        /// Materialises each row of sproc_GrantedFeatures_List as MP5Feature. It takes no arguments
        /// and has no MergeOption overload. Whether the objects are tracked depends on how
        /// MP5Feature is mapped in the model.
        /// </summary>
        public virtual ObjectResult<MP5Feature> sproc_GrantedFeatures_List()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<MP5Feature>("sproc_GrantedFeatures_List");
        }
    
        /// <summary>
        /// Passes one feature id and one code string to sproc_GrantedFeatures_Save and returns the
        /// affected-row count. plFeatureID = null is sent as NULL of type int, not as 0.
        /// </summary>
        public virtual int sproc_GrantedFeatures_Save(Nullable<int> plFeatureID, string psGrantedFeatureCode)
        {
            var plFeatureIDParameter = plFeatureID.HasValue ?
                new ObjectParameter("plFeatureID", plFeatureID) :
                new ObjectParameter("plFeatureID", typeof(int));
    
            var psGrantedFeatureCodeParameter = psGrantedFeatureCode != null ?
                new ObjectParameter("psGrantedFeatureCode", psGrantedFeatureCode) :
                new ObjectParameter("psGrantedFeatureCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_GrantedFeatures_Save", plFeatureIDParameter, psGrantedFeatureCodeParameter);
        }
    
        /// <summary>
        /// Sends psGrantedUsers as a single string for the feature id. This method neither splits
        /// nor validates it, so the list format is whatever the procedure parses.
        /// </summary>
        public virtual int sproc_GrantedFeatures_SaveUsers(Nullable<int> plFeatureID, string psGrantedUsers)
        {
            var plFeatureIDParameter = plFeatureID.HasValue ?
                new ObjectParameter("plFeatureID", plFeatureID) :
                new ObjectParameter("plFeatureID", typeof(int));
    
            var psGrantedUsersParameter = psGrantedUsers != null ?
                new ObjectParameter("psGrantedUsers", psGrantedUsers) :
                new ObjectParameter("psGrantedUsers", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_GrantedFeatures_SaveUsers", plFeatureIDParameter, psGrantedUsersParameter);
        }
    
        /// <summary>
        /// Updates a favourite through sproc_UpdateFavouritesForUser. It takes the same arguments
        /// as the add call except the database name, and its eight parameters keep the same names
        /// as there, so a caller can build both calls from the same values.
        /// </summary>
        public virtual int sproc_UpdateFavouritesForUser(Nullable<System.Guid> userId, Nullable<int> lDatabaseID, Nullable<int> lSelectionID, string sSelectionDisplayName, string sBackgroundColor, string sDescription, string sIcon, string sWidth)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(System.Guid));
    
            var lDatabaseIDParameter = lDatabaseID.HasValue ?
                new ObjectParameter("lDatabaseID", lDatabaseID) :
                new ObjectParameter("lDatabaseID", typeof(int));
    
            var lSelectionIDParameter = lSelectionID.HasValue ?
                new ObjectParameter("lSelectionID", lSelectionID) :
                new ObjectParameter("lSelectionID", typeof(int));
    
            var sSelectionDisplayNameParameter = sSelectionDisplayName != null ?
                new ObjectParameter("sSelectionDisplayName", sSelectionDisplayName) :
                new ObjectParameter("sSelectionDisplayName", typeof(string));
    
            var sBackgroundColorParameter = sBackgroundColor != null ?
                new ObjectParameter("sBackgroundColor", sBackgroundColor) :
                new ObjectParameter("sBackgroundColor", typeof(string));
    
            var sDescriptionParameter = sDescription != null ?
                new ObjectParameter("sDescription", sDescription) :
                new ObjectParameter("sDescription", typeof(string));
    
            var sIconParameter = sIcon != null ?
                new ObjectParameter("sIcon", sIcon) :
                new ObjectParameter("sIcon", typeof(string));
    
            var sWidthParameter = sWidth != null ?
                new ObjectParameter("sWidth", sWidth) :
                new ObjectParameter("sWidth", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_UpdateFavouritesForUser", userIdParameter, lDatabaseIDParameter, lSelectionIDParameter, sSelectionDisplayNameParameter, sBackgroundColorParameter, sDescriptionParameter, sIconParameter, sWidthParameter);
        }
    
        /// <summary>
        /// Passes lInsertOrUpdate as a plain nullable int. The values the procedure accepts, and
        /// what they mean, are defined in the procedure; this method does not check them. The other
        /// three arguments follow the usual null-to-NULL rule.
        /// </summary>
        public virtual int sproc_UpdateReportPathPrinoNex(Nullable<int> lInsertOrUpdate, Nullable<int> reportPathId, string sReportPathName, string sWhichFolderToUse)
        {
            var lInsertOrUpdateParameter = lInsertOrUpdate.HasValue ?
                new ObjectParameter("lInsertOrUpdate", lInsertOrUpdate) :
                new ObjectParameter("lInsertOrUpdate", typeof(int));
    
            var reportPathIdParameter = reportPathId.HasValue ?
                new ObjectParameter("reportPathId", reportPathId) :
                new ObjectParameter("reportPathId", typeof(int));
    
            var sReportPathNameParameter = sReportPathName != null ?
                new ObjectParameter("sReportPathName", sReportPathName) :
                new ObjectParameter("sReportPathName", typeof(string));
    
            var sWhichFolderToUseParameter = sWhichFolderToUse != null ?
                new ObjectParameter("sWhichFolderToUse", sWhichFolderToUse) :
                new ObjectParameter("sWhichFolderToUse", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_UpdateReportPathPrinoNex", lInsertOrUpdateParameter, reportPathIdParameter, sReportPathNameParameter, sWhichFolderToUseParameter);
        }
    
        /// <summary>
        /// Returns a scalar sequence: each row yields one nullable DateTime, which is null where
        /// the column is NULL. A caller wanting a single date would take FirstOrDefault(). That
        /// returns null both for an empty result and for a NULL row, so the two cases cannot be
        /// told apart that way.
        /// </summary>
        public virtual ObjectResult<Nullable<System.DateTime>> usp_Lists_LastModified(Nullable<int> lListType, string psCulture, Nullable<int> lObjectID)
        {
            var lListTypeParameter = lListType.HasValue ?
                new ObjectParameter("lListType", lListType) :
                new ObjectParameter("lListType", typeof(int));
    
            var psCultureParameter = psCulture != null ?
                new ObjectParameter("psCulture", psCulture) :
                new ObjectParameter("psCulture", typeof(string));
    
            var lObjectIDParameter = lObjectID.HasValue ?
                new ObjectParameter("lObjectID", lObjectID) :
                new ObjectParameter("lObjectID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.DateTime>>("usp_Lists_LastModified", lListTypeParameter, psCultureParameter, lObjectIDParameter);
        }
    
        /// <summary>
        /// Reads the date row for one user as usp_UserSettings_GetLatestNewsUpdateDate_Result. A
        /// null userId is sent as NULL.
        /// </summary>
        public virtual ObjectResult<usp_UserSettings_GetLatestNewsUpdateDate_Result> usp_UserSettings_GetLatestNewsUpdateDate(Nullable<System.Guid> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(System.Guid));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_UserSettings_GetLatestNewsUpdateDate_Result>("usp_UserSettings_GetLatestNewsUpdateDate", userIdParameter);
        }
    
        /// <summary>
        /// Stores a new date for the user through usp_UserSettings_UpdateLatestNewsUpdateDate.
        /// dtNewDate = null sends NULL typed as DateTime. A DateTime value is passed as it is, and
        /// its Kind (local or UTC) is not converted on the way.
        /// </summary>
        public virtual int usp_UserSettings_UpdateLatestNewsUpdateDate(Nullable<System.Guid> userId, Nullable<System.DateTime> dtNewDate)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(System.Guid));
    
            var dtNewDateParameter = dtNewDate.HasValue ?
                new ObjectParameter("dtNewDate", dtNewDate) :
                new ObjectParameter("dtNewDate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_UserSettings_UpdateLatestNewsUpdateDate", userIdParameter, dtNewDateParameter);
        }
    
        /// <summary>
        /// Lists sproc_WEB_Role_ListDatabase_Result rows for a role name.
        /// sproc_WEB_Role_ListFreeDatabase below takes the same argument but returns its own result
        /// type.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_Role_ListDatabase_Result> sproc_WEB_Role_ListDatabase(string roleName)
        {
            var roleNameParameter = roleName != null ?
                new ObjectParameter("RoleName", roleName) :
                new ObjectParameter("RoleName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Role_ListDatabase_Result>("sproc_WEB_Role_ListDatabase", roleNameParameter);
        }
    
        /// <summary>
        /// Reads dashboards for a user. showOwnedOnly is a nullable bool, so there are three
        /// possible inputs, not two: true, false and null. Null is sent as NULL, which the
        /// procedure may treat differently from false.
        /// </summary>
        public virtual ObjectResult<sproc_GetDashboardsForUser_Result> sproc_GetDashboardsForUser(Nullable<System.Guid> userId, Nullable<bool> showOwnedOnly)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(System.Guid));
    
            var showOwnedOnlyParameter = showOwnedOnly.HasValue ?
                new ObjectParameter("ShowOwnedOnly", showOwnedOnly) :
                new ObjectParameter("ShowOwnedOnly", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_GetDashboardsForUser_Result>("sproc_GetDashboardsForUser", userIdParameter, showOwnedOnlyParameter);
        }
    
        /// <summary>
        /// Passes a widget id, a target dashboard id and bDeleteSourceWidget to
        /// sproc_WEB_DashboardWidget_CopyMove. With null, the flag is sent as NULL rather than as
        /// false.
        /// </summary>
        public virtual int sproc_WEB_DashboardWidget_CopyMove(Nullable<int> lDashboardWidgetID, Nullable<int> lNewDashboardID, Nullable<bool> bDeleteSourceWidget)
        {
            var lDashboardWidgetIDParameter = lDashboardWidgetID.HasValue ?
                new ObjectParameter("lDashboardWidgetID", lDashboardWidgetID) :
                new ObjectParameter("lDashboardWidgetID", typeof(int));
    
            var lNewDashboardIDParameter = lNewDashboardID.HasValue ?
                new ObjectParameter("lNewDashboardID", lNewDashboardID) :
                new ObjectParameter("lNewDashboardID", typeof(int));
    
            var bDeleteSourceWidgetParameter = bDeleteSourceWidget.HasValue ?
                new ObjectParameter("bDeleteSourceWidget", bDeleteSourceWidget) :
                new ObjectParameter("bDeleteSourceWidget", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_DashboardWidget_CopyMove", lDashboardWidgetIDParameter, lNewDashboardIDParameter, bDeleteSourceWidgetParameter);
        }
    
        /// <summary>
        /// Takes no arguments and returns sproc_Dashboard_ListGlobal_Result rows. Like every
        /// ObjectResult here, the rows can be read only once.
        /// </summary>
        public virtual ObjectResult<sproc_Dashboard_ListGlobal_Result> sproc_Dashboard_ListGlobal()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_Dashboard_ListGlobal_Result>("sproc_Dashboard_ListGlobal");
        }
    
        /// <summary>
        /// Returns one nullable Guid per row, null for rows whose value is NULL. Callers that need
        /// plain Guids filter those out, for example results.Where(g =&gt; g.HasValue).Select(g
        /// =&gt; g.Value).
        /// </summary>
        public virtual ObjectResult<Nullable<System.Guid>> sproc_GetAllUsersWithAccessToDatabase(Nullable<int> databaseID)
        {
            var databaseIDParameter = databaseID.HasValue ?
                new ObjectParameter("databaseID", databaseID) :
                new ObjectParameter("databaseID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("sproc_GetAllUsersWithAccessToDatabase", databaseIDParameter);
        }
    
        /// <summary>
        /// Passes the three strings unchanged to sproc_GetUserIDsFromURGStrings and returns one
        /// nullable Guid per row. Any of the strings may be null and is then sent as NULL. How each
        /// string lists its items is decided by the procedure.
        /// </summary>
        public virtual ObjectResult<Nullable<System.Guid>> sproc_GetUserIDsFromURGStrings(string userIDs, string roleNames, string groupIDs)
        {
            var userIDsParameter = userIDs != null ?
                new ObjectParameter("userIDs", userIDs) :
                new ObjectParameter("userIDs", typeof(string));
    
            var roleNamesParameter = roleNames != null ?
                new ObjectParameter("roleNames", roleNames) :
                new ObjectParameter("roleNames", typeof(string));
    
            var groupIDsParameter = groupIDs != null ?
                new ObjectParameter("groupIDs", groupIDs) :
                new ObjectParameter("groupIDs", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("sproc_GetUserIDsFromURGStrings", userIDsParameter, roleNamesParameter, groupIDsParameter);
        }
    
        /// <summary>
        /// Loads rows as usp_Database_Load_Result, with no arguments and no tracking option.
        /// </summary>
        public virtual ObjectResult<usp_Database_Load_Result> usp_Database_Load()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Database_Load_Result>("usp_Database_Load");
        }
    
        /// <summary>
        /// Saves a database entry with twelve arguments through usp_Database_Save. Each value-type
        /// argument (ID, dtUpdate, bDeleted, IsPlainText, IsWinAuth) is nullable, so leaving one
        /// null sends NULL rather than a default such as 0 or false. The userName and password
        /// strings are passed exactly as given; this method performs no conversion on them.
        /// </summary>
        public virtual int usp_Database_Save(Nullable<int> iD, string description, string serverName, string databaseName, string adminEmail, string connectionOptions, Nullable<System.DateTime> dtUpdate, Nullable<bool> bDeleted, Nullable<bool> isPlainText, string userName, string password, Nullable<bool> isWinAuth)
        {
            var iDParameter = iD.HasValue ?
                new ObjectParameter("ID", iD) :
                new ObjectParameter("ID", typeof(int));
    
            var descriptionParameter = description != null ?
                new ObjectParameter("Description", description) :
                new ObjectParameter("Description", typeof(string));
    
            var serverNameParameter = serverName != null ?
                new ObjectParameter("ServerName", serverName) :
                new ObjectParameter("ServerName", typeof(string));
    
            var databaseNameParameter = databaseName != null ?
                new ObjectParameter("DatabaseName", databaseName) :
                new ObjectParameter("DatabaseName", typeof(string));
    
            var adminEmailParameter = adminEmail != null ?
                new ObjectParameter("AdminEmail", adminEmail) :
                new ObjectParameter("AdminEmail", typeof(string));
    
            var connectionOptionsParameter = connectionOptions != null ?
                new ObjectParameter("ConnectionOptions", connectionOptions) :
                new ObjectParameter("ConnectionOptions", typeof(string));
    
            var dtUpdateParameter = dtUpdate.HasValue ?
                new ObjectParameter("dtUpdate", dtUpdate) :
                new ObjectParameter("dtUpdate", typeof(System.DateTime));
    
            var bDeletedParameter = bDeleted.HasValue ?
                new ObjectParameter("bDeleted", bDeleted) :
                new ObjectParameter("bDeleted", typeof(bool));
    
            var isPlainTextParameter = isPlainText.HasValue ?
                new ObjectParameter("IsPlainText", isPlainText) :
                new ObjectParameter("IsPlainText", typeof(bool));
    
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            var passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));
    
            var isWinAuthParameter = isWinAuth.HasValue ?
                new ObjectParameter("IsWinAuth", isWinAuth) :
                new ObjectParameter("IsWinAuth", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Database_Save", iDParameter, descriptionParameter, serverNameParameter, databaseNameParameter, adminEmailParameter, connectionOptionsParameter, dtUpdateParameter, bDeletedParameter, isPlainTextParameter, userNameParameter, passwordParameter, isWinAuthParameter);
        }
    
        /// <summary>
        /// Sends one string to usp_Database_UpdateEncryptWithNewCompanyCode and returns the
        /// affected-row count. The method does no processing of the value itself.
        /// </summary>
        public virtual int usp_Database_UpdateEncryptWithNewCompanyCode(string newCompanyCode)
        {
            var newCompanyCodeParameter = newCompanyCode != null ?
                new ObjectParameter("NewCompanyCode", newCompanyCode) :
                new ObjectParameter("NewCompanyCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Database_UpdateEncryptWithNewCompanyCode", newCompanyCodeParameter);
        }
    
        /// <summary>
        /// Returns sproc_WEB_User_ListFreeDatabase_Result rows for a user name.
        /// sproc_WEB_User_ListDatabase below takes the same argument but returns its own result
        /// type.
        /// </summary>
        public virtual ObjectResult<sproc_WEB_User_ListFreeDatabase_Result> sproc_WEB_User_ListFreeDatabase(string userName)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_User_ListFreeDatabase_Result>("sproc_WEB_User_ListFreeDatabase", userNameParameter);
        }
    
        public virtual ObjectResult<sproc_WEB_User_ListDatabase_Result> sproc_WEB_User_ListDatabase(string userName)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_User_ListDatabase_Result>("sproc_WEB_User_ListDatabase", userNameParameter);
        }
    
        /// <summary>
        /// Reads usp_GetUserActivityLog_Result rows for one user. Each import has its own parameter
        /// name spelling, and this one uses UserID rather than the UserId of the other calls.
        /// </summary>
        public virtual ObjectResult<usp_GetUserActivityLog_Result> usp_GetUserActivityLog(Nullable<System.Guid> userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(System.Guid));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetUserActivityLog_Result>("usp_GetUserActivityLog", userIDParameter);
        }
    
        /// <summary>
        /// Passes the minute count as given. A zero or negative value is not rejected here and
        /// reaches the procedure unchanged; null is sent as NULL.
        /// </summary>
        public virtual ObjectResult<usp_GetCurrentActivityForOnlineUsers_Result> usp_GetCurrentActivityForOnlineUsers(Nullable<int> minutesSinceLastInactive)
        {
            var minutesSinceLastInactiveParameter = minutesSinceLastInactive.HasValue ?
                new ObjectParameter("MinutesSinceLastInactive", minutesSinceLastInactive) :
                new ObjectParameter("MinutesSinceLastInactive", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetCurrentActivityForOnlineUsers_Result>("usp_GetCurrentActivityForOnlineUsers", minutesSinceLastInactiveParameter);
        }
    
        public virtual ObjectResult<sproc_WEB_Role_ListFreeDatabase_Result> sproc_WEB_Role_ListFreeDatabase(string roleName)
        {
            var roleNameParameter = roleName != null ?
                new ObjectParameter("RoleName", roleName) :
                new ObjectParameter("RoleName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_WEB_Role_ListFreeDatabase_Result>("sproc_WEB_Role_ListFreeDatabase", roleNameParameter);
        }
    
        /// <summary>
        /// Writes one activity entry, made of a user Guid and three strings, through
        /// usp_LogUserActivity. activityParameters and pageUrl are passed as raw strings, with no
        /// encoding or truncation.
        /// </summary>
        public virtual int usp_LogUserActivity(Nullable<System.Guid> userId, string activity, string activityParameters, string pageUrl)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(System.Guid));
    
            var activityParameter = activity != null ?
                new ObjectParameter("Activity", activity) :
                new ObjectParameter("Activity", typeof(string));
    
            var activityParametersParameter = activityParameters != null ?
                new ObjectParameter("ActivityParameters", activityParameters) :
                new ObjectParameter("ActivityParameters", typeof(string));
    
            var pageUrlParameter = pageUrl != null ?
                new ObjectParameter("PageUrl", pageUrl) :
                new ObjectParameter("PageUrl", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_LogUserActivity", userIdParameter, activityParameter, activityParametersParameter, pageUrlParameter);
        }

        /// <summary>
        /// Allocates a database to a role using both a role name and a role Guid. Both values are
        /// sent, and this method does not check that they refer to the same role.
        /// </summary>
        public virtual int sproc_WEB_Role_AllocateDatabase(string sRoleName, Nullable<int> databaseID, Nullable<System.Guid> role_GUID)
        {
            var sRoleNameParameter = sRoleName != null ?
                new ObjectParameter("sRoleName", sRoleName) :
                new ObjectParameter("sRoleName", typeof(string));

            var databaseIDParameter = databaseID.HasValue ?
                new ObjectParameter("DatabaseID", databaseID) :
                new ObjectParameter("DatabaseID", typeof(int));

            var role_GUIDParameter = role_GUID.HasValue ?
                new ObjectParameter("Role_GUID", role_GUID) :
                new ObjectParameter("Role_GUID", typeof(System.Guid));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_Role_AllocateDatabase", sRoleNameParameter, databaseIDParameter, role_GUIDParameter);
        }

        /// <summary>
        /// Removes a database from a role, identified by role name and plDatabaseID. Each argument
        /// is sent as NULL when it is null.
        /// </summary>
        public virtual int sproc_WEB_Role_RemoveDatabase(string roleName, Nullable<int> plDatabaseID)
        {
            var roleNameParameter = roleName != null ?
                new ObjectParameter("RoleName", roleName) :
                new ObjectParameter("RoleName", typeof(string));

            var plDatabaseIDParameter = plDatabaseID.HasValue ?
                new ObjectParameter("plDatabaseID", plDatabaseID) :
                new ObjectParameter("plDatabaseID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_Role_RemoveDatabase", roleNameParameter, plDatabaseIDParameter);
        }

        /// <summary>
        /// User version of the allocate call: user name, database id and user Guid, each sent as
        /// NULL when null. The parameter names here are sUserName, DatabaseID and USER_GUID.
        /// </summary>
        public virtual int sproc_WEB_User_AllocateDatabase(string sUserName, Nullable<int> databaseID, Nullable<System.Guid> uSER_GUID)
        {
            var sUserNameParameter = sUserName != null ?
                new ObjectParameter("sUserName", sUserName) :
                new ObjectParameter("sUserName", typeof(string));

            var databaseIDParameter = databaseID.HasValue ?
                new ObjectParameter("DatabaseID", databaseID) :
                new ObjectParameter("DatabaseID", typeof(int));

            var uSER_GUIDParameter = uSER_GUID.HasValue ?
                new ObjectParameter("USER_GUID", uSER_GUID) :
                new ObjectParameter("USER_GUID", typeof(System.Guid));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_User_AllocateDatabase", sUserNameParameter, databaseIDParameter, uSER_GUIDParameter);
        }

        /// <summary>
        /// Passes only the user name to sproc_WEB_User_DeleteData. Which rows are removed, and the
        /// count returned, are both decided by the procedure.
        /// </summary>
        public virtual int sproc_WEB_User_DeleteData(string userName)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_User_DeleteData", userNameParameter);
        }

        /// <summary>
        /// Removes a database from a user, identified by user name and plDatabaseID, and returns
        /// the affected-row count.
        /// </summary>
        public virtual int sproc_WEB_User_RemoveDatabase(string userName, Nullable<int> plDatabaseID)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));

            var plDatabaseIDParameter = plDatabaseID.HasValue ?
                new ObjectParameter("plDatabaseID", plDatabaseID) :
                new ObjectParameter("plDatabaseID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_User_RemoveDatabase", userNameParameter, plDatabaseIDParameter);
        }

        /// <summary>
        /// Adds a database entry with seven strings through sproc_WEB_Database_AddNew. Unlike
        /// usp_Database_Save, it takes no ID, flags or date. Its argument order also differs, with
        /// userName and password coming before adminEmail, so positional calls must follow this
        /// signature.
        /// </summary>
        public virtual int sproc_WEB_Database_AddNew(string description, string serverName, string databaseName, string userName, string password, string adminEmail, string connectionOptions)
        {
            var descriptionParameter = description != null ?
                new ObjectParameter("Description", description) :
                new ObjectParameter("Description", typeof(string));

            var serverNameParameter = serverName != null ?
                new ObjectParameter("ServerName", serverName) :
                new ObjectParameter("ServerName", typeof(string));

            var databaseNameParameter = databaseName != null ?
                new ObjectParameter("DatabaseName", databaseName) :
                new ObjectParameter("DatabaseName", typeof(string));

            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));

            var passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));

            var adminEmailParameter = adminEmail != null ?
                new ObjectParameter("AdminEmail", adminEmail) :
                new ObjectParameter("AdminEmail", typeof(string));

            var connectionOptionsParameter = connectionOptions != null ?
                new ObjectParameter("ConnectionOptions", connectionOptions) :
                new ObjectParameter("ConnectionOptions", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_Database_AddNew", descriptionParameter, serverNameParameter, databaseNameParameter, userNameParameter, passwordParameter, adminEmailParameter, connectionOptionsParameter);
        }

        /// <summary>
        /// Deletes by DatabaseID. A null id is still sent, as NULL, so the procedure decides what
        /// happens in that case.
        /// </summary>
        public virtual int sproc_WEB_Database_Delete(Nullable<int> databaseID)
        {
            var databaseIDParameter = databaseID.HasValue ?
                new ObjectParameter("DatabaseID", databaseID) :
                new ObjectParameter("DatabaseID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sproc_WEB_Database_Delete", databaseIDParameter);
        }

        /// <summary>
        /// Fetches a dashboard for a user and reuses sproc_GetDashboardsForUser_Result as its row
        /// type, so code that reads sproc_GetDashboardsForUser results can read these as well. Any
        /// change to that type's columns affects both calls.
        /// </summary>
        public virtual ObjectResult<sproc_GetDashboardsForUser_Result> usp_tblDashboard_GetDashboardForUser(Nullable<int> dashboardId, Nullable<System.Guid> userId)
        {
            var dashboardIdParameter = dashboardId.HasValue ?
                new ObjectParameter("dashboardId", dashboardId) :
                new ObjectParameter("dashboardId", typeof(int));

            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(System.Guid));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sproc_GetDashboardsForUser_Result>("usp_tblDashboard_GetDashboardForUser", dashboardIdParameter, userIdParameter);
        }
    }
}
