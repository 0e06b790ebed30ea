namespace RENBEBEX.PrinoNex.App_GlobalResources {
    using System;
    
    
    public partial class String {
        
        /// <summary>
        ///   Looks up a localized string similar to Update failed on the database..
        /// </summary>
        public static string UpdateObjectFailed {
            get {
                return ResourceManager.GetString("UpdateObjectFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object update successful..
        /// </summary>
        public static string UpdateObjectSuccess {
            get {
                return ResourceManager.GetString("UpdateObjectSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Status.
        /// </summary>
        public static string UpdateStatus {
            get {
                return ResourceManager.GetString("UpdateStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update stored selection false.
        /// </summary>
        public static string UpdateStoredSelection {
            get {
                return ResourceManager.GetString("UpdateStoredSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Successful.
        /// </summary>
        public static string UpdateSuccess {
            get {
                return ResourceManager.GetString("UpdateSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update successful..
        /// </summary>
        public static string UpdateSuccessful {
            get {
                return ResourceManager.GetString("UpdateSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update user rights.
        /// </summary>
        public static string UpdateUser {
            get {
                return ResourceManager.GetString("UpdateUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object update failed..
        /// </summary>
        public static string UpdateWidgetFailed {
            get {
                return ResourceManager.GetString("UpdateWidgetFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating.
        /// </summary>
        public static string Updating {
            get {
                return ResourceManager.GetString("Updating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating calculated data may result in duplicates.
        /// </summary>
        public static string UpdatingCalculatedDataMayResultInDuplicate {
            get {
                return ResourceManager.GetString("UpdatingCalculatedDataMayResultInDuplicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload.
        /// </summary>
        public static string Upload {
            get {
                return ResourceManager.GetString("Upload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload complete.
        /// </summary>
        public static string UploadComplete {
            get {
                return ResourceManager.GetString("UploadComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uploaded.
        /// </summary>
        public static string Uploaded {
            get {
                return ResourceManager.GetString("Uploaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uploaded on.
        /// </summary>
        public static string UploadedOn {
            get {
                return ResourceManager.GetString("UploadedOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot import the current file..
        /// </summary>
        public static string UploadFile_FailedToImportFile {
            get {
                return ResourceManager.GetString("UploadFile_FailedToImportFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File cannot be empty..
        /// </summary>
        public static string UploadFile_FileEmpty {
            get {
                return ResourceManager.GetString("UploadFile_FileEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current file type is not supported..
        /// </summary>
        public static string UploadFile_FileTypeNotSupported {
            get {
                return ResourceManager.GetString("UploadFile_FileTypeNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UploadingVisit.
        /// </summary>
        public static string UploadingVisit {
            get {
                return ResourceManager.GetString("UploadingVisit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to upload visit.
        /// </summary>
        public static string UploadingVisitFailed {
            get {
                return ResourceManager.GetString("UploadingVisitFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This data set is used to create a custom logo content within the MPDesktop.
        /// </summary>
        public static string UploadLogoDescription {
            get {
                return ResourceManager.GetString("UploadLogoDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload completed and data records are created in MPDesktop.
        /// </summary>
        public static string UploadProcessingFinishedMPDesktop {
            get {
                return ResourceManager.GetString("UploadProcessingFinishedMPDesktop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uploading of file has started.
        /// </summary>
        public static string UploadProcessingStarted {
            get {
                return ResourceManager.GetString("UploadProcessingStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The upload completed successfully and data records have been created in RENBEBEX Online Database.
        /// </summary>
        public static string UploadSuccessful {
            get {
                return ResourceManager.GetString("UploadSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload visit.
        /// </summary>
        public static string UploadVisit {
            get {
                return ResourceManager.GetString("UploadVisit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upper.
        /// </summary>
        public static string Upper {
            get {
                return ResourceManager.GetString("Upper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upper Limit.
        /// </summary>
        public static string UpperLimit {
            get {
                return ResourceManager.GetString("UpperLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upper-case values will be lost.
        /// </summary>
        public static string UpperValuesWillBeLost {
            get {
                return ResourceManager.GetString("UpperValuesWillBeLost", resourceCulture);
            }
        }

        public static string UseAllDataQualifiersFromThreshold {
            get {
                return ResourceManager.GetString("UseAllDataQualifiersFromThreshold", resourceCulture);
            }
        }

        public static string UseAllDataQualifiersIncludingFuture {
            get {
                return ResourceManager.GetString("UseAllDataQualifiersIncludingFuture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use all Data Sources from threshold.
        /// </summary>
        public static string UseAllDataSourcesFromThreshold { 
            get {
                return ResourceManager.GetString("UseAllDataSourcesFromThreshold", resourceCulture);
            }
        }

        public static string UseAllSamplePointsFromThreshold {
            get {
                return ResourceManager.GetString("UseAllSamplePointsFromThreshold", resourceCulture);
            }
        }

        public static string UseAllSamplePointsIncludingFuture {
            get {
                return ResourceManager.GetString("UseAllSamplePointsIncludingFuture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use all Sample Types from threshold.
        /// </summary>
        public static string UseAllSampleTypesFromThreshold { 
            get {
                return ResourceManager.GetString("UseAllSampleTypesFromThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use all Sample Types including future ones.
        /// </summary>
        public static string UseAllSampleTypesIncludingFuture {
            get {
                return ResourceManager.GetString("UseAllSampleTypesIncludingFuture", resourceCulture);
            }
        }

        public static string UseAllSitesAndSamplePointsIncludingFuture {
            get {
                return ResourceManager.GetString("UseAllSitesAndSamplePointsIncludingFuture", resourceCulture);
            }
        }

        public static string UseAllSitesIncludingFuture {
            get {
                return ResourceManager.GetString("UseAllSitesIncludingFuture", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Use all Data Sources including future ones.
        /// </summary>
        public static string UseAllSourcesIncludingFuture {
            get {
                return ResourceManager.GetString("UseAllSourcesIncludingFuture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use all Variable from threshold.
        /// </summary>
        public static string UseAllVariablesFromThreshold { 
            get {
                return ResourceManager.GetString("UseAllVariablesFromThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use all Variables including future ones.
        /// </summary>
        public static string UseAllVariablesIncludingFuture {
            get {
                return ResourceManager.GetString("UseAllVariablesIncludingFuture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use database name for this database only.
        /// </summary>
        public static string UseDbName {
            get {
                return ResourceManager.GetString("UseDbName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Used licences.
        /// </summary>
        public static string UsedLicences {
            get {
                return ResourceManager.GetString("UsedLicences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Used to calculate the following data.
        /// </summary>
        public static string UsedToCalculateTheFollowingData {
            get {
                return ResourceManager.GetString("UsedToCalculateTheFollowingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use file name for this database only.
        /// </summary>
        public static string UseFilename {
            get {
                return ResourceManager.GetString("UseFilename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use primary coordinate system.
        /// </summary>
        public static string UsePrimaryCoordSys {
            get {
                return ResourceManager.GetString("UsePrimaryCoordSys", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User.
        /// </summary>
        public static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User access.
        /// </summary>
        public static string UserAccess {
            get {
                return ResourceManager.GetString("UserAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activate selected users.
        /// </summary>
        public static string UserActivate {
            get {
                return ResourceManager.GetString("UserActivate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User account has been blocked, please contact administrator for unblocking the account..
        /// </summary>
        public static string UserBlocked {
            get {
                return ResourceManager.GetString("UserBlocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Created Successfully..
        /// </summary>
        public static string UserCreatedSuccessfully {
            get {
                return ResourceManager.GetString("UserCreatedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deactivate selected users.
        /// </summary>
        public static string UserDeactivate {
            get {
                return ResourceManager.GetString("UserDeactivate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User account has been deactivated..
        /// </summary>
        public static string UserDeactivated {
            get {
                return ResourceManager.GetString("UserDeactivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User defined field.
        /// </summary>
        public static string UserDefinedField {
            get {
                return ResourceManager.GetString("UserDefinedField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Defined Data Sources.
        /// </summary>
        public static string UserDefinedFieldGroup {
            get {
                return ResourceManager.GetString("UserDefinedFieldGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Defined Data Sources.
        /// </summary>
        public static string UserDefinedFieldGroupMapArea {
            get {
                return ResourceManager.GetString("UserDefinedFieldGroupMapArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Defined Sample Type Obligations.
        /// </summary>
        public static string UserDefinedFieldGroupObligation {
            get {
                return ResourceManager.GetString("UserDefinedFieldGroupObligation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Defined Sample Type Obligations Conditions.
        /// </summary>
        public static string UserDefinedFieldGroupObligationCondition {
            get {
                return ResourceManager.GetString("UserDefinedFieldGroupObligationCondition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User defined field groups.
        /// </summary>
        public static string UserDefinedFieldGroups {
            get {
                return ResourceManager.GetString("UserDefinedFieldGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Defined Field Maps.
        /// </summary>
        public static string UserDefinedFieldMaps {
            get {
                return ResourceManager.GetString("UserDefinedFieldMaps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Defined Field Name.
        /// </summary>
        public static string UserDefinedFieldName {
            get {
                return ResourceManager.GetString("UserDefinedFieldName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Defined Field Obligations.
        /// </summary>
        public static string UserDefinedFieldObligations {
            get {
                return ResourceManager.GetString("UserDefinedFieldObligations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Defined Field Obligations Conditions.
        /// </summary>
        public static string UserDefinedFieldObligationsConditions {
            get {
                return ResourceManager.GetString("UserDefinedFieldObligationsConditions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Defined Fields.
        /// </summary>
        public static string UserDefinedFields {
            get {
                return ResourceManager.GetString("UserDefinedFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use replacement column.
        /// </summary>
        public static string UseReplacementValue {
            get {
                return ResourceManager.GetString("UseReplacementValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use single reporting folder for this database.
        /// </summary>
        public static string UseReportingFolderForThisDatabaseOnly {
            get {
                return ResourceManager.GetString("UseReportingFolderForThisDatabaseOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User group.
        /// </summary>
        public static string UserGroup {
            get {
                return ResourceManager.GetString("UserGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Group Assignment : Roles.
        /// </summary>
        public static string UserGroup_AssignTheRole {
            get {
                return ResourceManager.GetString("UserGroup_AssignTheRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To Databases : choose one or more databases.
        /// </summary>
        public static string UserGroup_ChooseOneOrMoreDatabases {
            get {
                return ResourceManager.GetString("UserGroup_ChooseOneOrMoreDatabases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To Users : choose one or more users.
        /// </summary>
        public static string UserGroup_ChooseOneOrMoreUsers {
            get {
                return ResourceManager.GetString("UserGroup_ChooseOneOrMoreUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Group Assignment : For Database(s).
        /// </summary>
        public static string UserGroup_ForDatabases {
            get {
                return ResourceManager.GetString("UserGroup_ForDatabases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Users to Assign to Group.
        /// </summary>
        public static string UserGroup_ToUsers {
            get {
                return ResourceManager.GetString("UserGroup_ToUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User group manager.
        /// </summary>
        public static string UserGroupManager {
            get {
                return ResourceManager.GetString("UserGroupManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At least one database must be setup before a user group can be created..
        /// </summary>
        public static string UserGroupNoDatabases {
            get {
                return ResourceManager.GetString("UserGroupNoDatabases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group owner.
        /// </summary>
        public static string UserGroupOwners {
            get {
                return ResourceManager.GetString("UserGroupOwners", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User groups.
        /// </summary>
        public static string UserGroups {
            get {
                return ResourceManager.GetString("UserGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation Treeviews.
        /// </summary>
        public static string UserGroupValidationTreeviews {
            get {
                return ResourceManager.GetString("UserGroupValidationTreeviews", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User manual.
        /// </summary>
        public static string UserGuide {
            get {
                return ResourceManager.GetString("UserGuide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Information.
        /// </summary>
        public static string UserInformation {
            get {
                return ResourceManager.GetString("UserInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This user is in use : editing is disabled..
        /// </summary>
        public static string UserInUse {
            get {
                return ResourceManager.GetString("UserInUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User licences.
        /// </summary>
        public static string UserLicences {
            get {
                return ResourceManager.GetString("UserLicences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User list.
        /// </summary>
        public static string UserList {
            get {
                return ResourceManager.GetString("UserList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User [{0}] is currently locked..
        /// </summary>
        public static string UserLocked {
            get {
                return ResourceManager.GetString("UserLocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User [{0}] account is locked..
        /// </summary>
        public static string UserLockedOut {
            get {
                return ResourceManager.GetString("UserLockedOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User name.
        /// </summary>
        public static string UserName {
            get {
                return ResourceManager.GetString("UserName", resourceCulture);
            }
        }

        public static string UsernameIsRequired {
            get {
                return ResourceManager.GetString("UsernameIsRequired", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to txtUserName must be at least 3 characters in length and consist of letters or numbers..
        /// </summary>
        public static string UserNamePattern {
            get {
                return ResourceManager.GetString("UserNamePattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User name is required.
        /// </summary>
        public static string UsernameRequired {
            get {
                return ResourceManager.GetString("UsernameRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No databases are setup..
        /// </summary>
        public static string UserNoDatabases {
            get {
                return ResourceManager.GetString("UserNoDatabases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User not found in the system..If you have forgotten your username, please contact your Administrator..
        /// </summary>
        public static string UserNotInTheSystem {
            get {
                return ResourceManager.GetString("UserNotInTheSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User online.
        /// </summary>
        public static string UserOnline {
            get {
                return ResourceManager.GetString("UserOnline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Options.
        /// </summary>
        public static string UserOptions {
            get {
                return ResourceManager.GetString("UserOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Users.
        /// </summary>
        public static string Users {
            get {
                return ResourceManager.GetString("Users", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Users are automatically granted standard permissions to new tables..
        /// </summary>
        public static string UsersAreAutomaticallyGrantedStandardPermissions {
            get {
                return ResourceManager.GetString("UsersAreAutomaticallyGrantedStandardPermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Users by Name.
        /// </summary>
        public static string UsersByName {
            get {
                return ResourceManager.GetString("UsersByName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Users by Role.
        /// </summary>
        public static string UsersByRole {
            get {
                return ResourceManager.GetString("UsersByRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Users (MPDesktop Only).
        /// </summary>
        public static string UsersDesktopOnly {
            get {
                return ResourceManager.GetString("UsersDesktopOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User sign ins.
        /// </summary>
        public static string UserSignIns {
            get {
                return ResourceManager.GetString("UserSignIns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User site.
        /// </summary>
        public static string UserSite {
            get {
                return ResourceManager.GetString("UserSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Users' Tables.
        /// </summary>
        public static string UsersTables {
            get {
                return ResourceManager.GetString("UsersTables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User summary.
        /// </summary>
        public static string UserSummary {
            get {
                return ResourceManager.GetString("UserSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Users who have been granted the feature :.
        /// </summary>
        public static string UsersWhoHaveBeenGrantedFeature {
            get {
                return ResourceManager.GetString("UsersWhoHaveBeenGrantedFeature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User unknown..
        /// </summary>
        public static string UserUnknown {
            get {
                return ResourceManager.GetString("UserUnknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Updated Successfully..
        /// </summary>
        public static string UserUpdatedSuccessfully {
            get {
                return ResourceManager.GetString("UserUpdatedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Sample Point long names.
        /// </summary>
        public static string UseSamplePointLongNames {
            get {
                return ResourceManager.GetString("UseSamplePointLongNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use sample point long names if available.
        /// </summary>
        public static string UseSamplePointLongNamesDescription {
            get {
                return ResourceManager.GetString("UseSamplePointLongNamesDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use secondary coordinate system to display latitude and longitude.
        /// </summary>
        public static string UseSecondaryCoordinateSystemDescription {
            get {
                return ResourceManager.GetString("UseSecondaryCoordinateSystemDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use single reporting for all databases.
        /// </summary>
        public static string UseSingleReportingFolderForAllDatabases {
            get {
                return ResourceManager.GetString("UseSingleReportingFolderForAllDatabases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use sample point long names if available.
        /// </summary>
        public static string UseSPLongNameDescription {
            get {
                return ResourceManager.GetString("UseSPLongNameDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Use Sample Point Long Name.
        /// </summary>
        public static string UseSPLongNameGraph {
            get {
                return ResourceManager.GetString("UseSPLongNameGraph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use sample point long names if available.
        /// </summary>
        public static string UseSPLongNameMDE {
            get {
                return ResourceManager.GetString("UseSPLongNameMDE", resourceCulture);
            }
        }

        public static string UseSPLongNameMDEDescription {
            get {
                return ResourceManager.GetString("UseSPLongNameMDEDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Variable Long Name.
        /// </summary>
        public static string UseVariableLongNameGraph {
            get {
                return ResourceManager.GetString("UseVariableLongNameGraph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Variable Long Name.
        /// </summary>
        public static string UseVariableLongNameGraphDescription {
            get {
                return ResourceManager.GetString("UseVariableLongNameGraphDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use variable long names.
        /// </summary>
        public static string UseVariablelongnames {
            get {
                return ResourceManager.GetString("UseVariablelongnames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use variable long names instead of the variable short names shown on the graph..
        /// </summary>
        public static string UseVariableLongNamesDescription {
            get {
                return ResourceManager.GetString("UseVariableLongNamesDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Using.
        /// </summary>
        public static string Using {
            get {
                return ResourceManager.GetString("Using", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validated.
        /// </summary>
        public static string Validated {
            get {
                return ResourceManager.GetString("Validated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation.
        /// </summary>
        public static string Validation {
            get {
                return ResourceManager.GetString("Validation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;strong&gt;Validation errors preventing Save&lt;/strong&gt;.
        /// </summary>
        public static string ValidationErrorsPreventingSave {
            get {
                return ResourceManager.GetString("ValidationErrorsPreventingSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failure.
        /// </summary>
        public static string ValidationFailure {
            get {
                return ResourceManager.GetString("ValidationFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        public static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value is above maximum value allowed in the field..
        /// </summary>
        public static string ValueAboveMax {
            get {
                return ResourceManager.GetString("ValueAboveMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value is below minimum value allowed in the field..
        /// </summary>
        public static string ValueBelowMin {
            get {
                return ResourceManager.GetString("ValueBelowMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value must be between the limits set..
        /// </summary>
        public static string ValueBetweenLimits {
            get {
                return ResourceManager.GetString("ValueBetweenLimits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current value is below the set limit..
        /// </summary>
        public static string ValueGreaterThanEqualError {
            get {
                return ResourceManager.GetString("ValueGreaterThanEqualError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current value is below or equal to the set limit..
        /// </summary>
        public static string ValueGreaterThanError {
            get {
                return ResourceManager.GetString("ValueGreaterThanError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value must be greater than limit set..
        /// </summary>
        public static string ValueGreaterThanLimit {
            get {
                return ResourceManager.GetString("ValueGreaterThanLimit", resourceCulture);
            }
        }

        public static string ValueIsNotValidForTheVariableType {
            get {
                return ResourceManager.GetString("ValueIsNotValidForTheVariableType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value is required..
        /// </summary>
        public static string ValueIsRequired {
            get {
                return ResourceManager.GetString("ValueIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current value is above the set limit..
        /// </summary>
        public static string ValueLessThanEqualError {
            get {
                return ResourceManager.GetString("ValueLessThanEqualError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current value is below or equal to the set limit..
        /// </summary>
        public static string ValueLessThanError {
            get {
                return ResourceManager.GetString("ValueLessThanError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value must be less than limit set..
        /// </summary>
        public static string ValueLessThanLimit {
            get {
                return ResourceManager.GetString("ValueLessThanLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value must be at least zero for log scales..
        /// </summary>
        public static string ValueMustBeAtLeastZeroForLogScale {
            get {
                return ResourceManager.GetString("ValueMustBeAtLeastZeroForLogScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value required.
        /// </summary>
        public static string ValueRequired {
            get {
                return ResourceManager.GetString("ValueRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Values.
        /// </summary>
        public static string Values {
            get {
                return ResourceManager.GetString("Values", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Values per Sample Point.
        /// </summary>
        public static string ValuesPerSamplePoint {
            get {
                return ResourceManager.GetString("ValuesPerSamplePoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Values per sample point/group.
        /// </summary>
        public static string ValuesPerSamplePointGroup {
            get {
                return ResourceManager.GetString("ValuesPerSamplePointGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Values per Site.
        /// </summary>
        public static string ValuesPerSite {
            get {
                return ResourceManager.GetString("ValuesPerSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Values will be lost.
        /// </summary>
        public static string ValuesWillBeLost {
            get {
                return ResourceManager.GetString("ValuesWillBeLost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable and direction should be different..
        /// </summary>
        public static string VariableAndDirectionShouldBeDifferent {
            get {
                return ResourceManager.GetString("VariableAndDirectionShouldBeDifferent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VariableBase Daily Summary Table.
        /// </summary>
        public static string VariableBaseDailySummaryTable {
            get {
                return ResourceManager.GetString("VariableBaseDailySummaryTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VariableBase Hourly Summary Table.
        /// </summary>
        public static string VariableBaseHourlySummaryTable {
            get {
                return ResourceManager.GetString("VariableBaseHourlySummaryTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable Base List Table.
        /// </summary>
        public static string VariableBaseListTable {
            get {
                return ResourceManager.GetString("VariableBaseListTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable Base Monthly Summary Table.
        /// </summary>
        public static string VariableBaseMonthlySummaryTable {
            get {
                return ResourceManager.GetString("VariableBaseMonthlySummaryTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable Base Summary Table.
        /// </summary>
        public static string VariableBaseSummaryTable {
            get {
                return ResourceManager.GetString("VariableBaseSummaryTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable Base Weekly Summary Table.
        /// </summary>
        public static string VariableBaseWeeklySummaryTable {
            get {
                return ResourceManager.GetString("VariableBaseWeeklySummaryTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VariableBase Yearly Summary Table.
        /// </summary>
        public static string VariableBaseYearlySummaryTable {
            get {
                return ResourceManager.GetString("VariableBaseYearlySummaryTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable dropdowns.
        /// </summary>
        public static string VariableDropdowns {
            get {
                return ResourceManager.GetString("VariableDropdowns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable exclusion.
        /// </summary>
        public static string VariableExclusion {
            get {
                return ResourceManager.GetString("VariableExclusion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable filter.
        /// </summary>
        public static string VariableFilter {
            get {
                return ResourceManager.GetString("VariableFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable Graphical Report.
        /// </summary>
        public static string VariableGraphicalReport {
            get {
                return ResourceManager.GetString("VariableGraphicalReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable interpolation always use next changes value to measured value at the beginning of the next day.
        /// </summary>
        public static string VariableInterpolationAlwaysUseNext {
            get {
                return ResourceManager.GetString("VariableInterpolationAlwaysUseNext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable interpolation always use previous use the previous valid measurement for all subsequent hours..
        /// </summary>
        public static string VariableInterpolationAlwaysUsePrevious {
            get {
                return ResourceManager.GetString("VariableInterpolationAlwaysUsePrevious", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable interpolation nearest uses the closest valid measurements by elapsed time (which may be before or after) to derive values for the hours..
        /// </summary>
        public static string VariableInterpolationNearest {
            get {
                return ResourceManager.GetString("VariableInterpolationNearest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable interpolation next creates a similar graph to the measured levels, but the step change occurs at the beginning of the next day instead of midday..
        /// </summary>
        public static string VariableInterpolationNext {
            get {
                return ResourceManager.GetString("VariableInterpolationNext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable interpolation none use measured values if they exist for the hours, and if not, ignore the hour..
        /// </summary>
        public static string VariableInterpolationNone {
            get {
                return ResourceManager.GetString("VariableInterpolationNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable interpolation presume zero use the previous valid measurement for all subsequent hours. If there is no previous measurement, presume the value is zero..
        /// </summary>
        public static string VariableInterpolationPresume0 {
            get {
                return ResourceManager.GetString("VariableInterpolationPresume0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable interpolation presume one use the previous valid measurement for all subsequent hours. If there is no previous measurement, presume the value is one..
        /// </summary>
        public static string VariableInterpolationPresume1 {
            get {
                return ResourceManager.GetString("VariableInterpolationPresume1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable interpolation previous use the previous measured value into future hours until the next value is measured..
        /// </summary>
        public static string VariableInterpolationPrevious {
            get {
                return ResourceManager.GetString("VariableInterpolationPrevious", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Variable Long Name.
        /// </summary>
        public static string VariableLongName {
            get {
                return ResourceManager.GetString("VariableLongName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable Long Name And Unit.
        /// </summary>
        public static string VariableLongNameAndUnit {
            get {
                return ResourceManager.GetString("VariableLongNameAndUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable management.
        /// </summary>
        public static string VariableManagement {
            get {
                return ResourceManager.GetString("VariableManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable not found..
        /// </summary>
        public static string VariableNotFound {
            get {
                return ResourceManager.GetString("VariableNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable properties.
        /// </summary>
        public static string VariableProperties {
            get {
                return ResourceManager.GetString("VariableProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable Range.
        /// </summary>
        public static string VariableRange {
            get {
                return ResourceManager.GetString("VariableRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable is required..
        /// </summary>
        public static string VariableRequired {
            get {
                return ResourceManager.GetString("VariableRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable Short Name.
        /// </summary>
        public static string VariableShortName {
            get {
                return ResourceManager.GetString("VariableShortName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable Short Name And Unit.
        /// </summary>
        public static string VariableShortNameAndUnit {
            get {
                return ResourceManager.GetString("VariableShortNameAndUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable suite.
        /// </summary>
        public static string VariableSuite {
            get {
                return ResourceManager.GetString("VariableSuite", resourceCulture);
            }
        }

        public static string VariableSuiteConfirmUpdateSelectionsQuestion {
            get {
                return ResourceManager.GetString("VariableSuiteConfirmUpdateSelectionsQuestion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Variable Suite Exclusion.
        /// </summary>
        public static string VariableSuiteExclusion {
            get {
                return ResourceManager.GetString("VariableSuiteExclusion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable suites.
        /// </summary>
        public static string VariableSuites {
            get {
                return ResourceManager.GetString("VariableSuites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable Suite UDF.
        /// </summary>
        public static string VariableSuiteUdf {
            get {
                return ResourceManager.GetString("VariableSuiteUdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable Type.
        /// </summary>
        public static string VariableType {
            get {
                return ResourceManager.GetString("VariableType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calendar.
        /// </summary>
        public static string VariableTypeCalendar {
            get {
                return ResourceManager.GetString("VariableTypeCalendar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dropdown List.
        /// </summary>
        public static string VariableTypeDropdownList {
            get {
                return ResourceManager.GetString("VariableTypeDropdownList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General.
        /// </summary>
        public static string VariableTypeGeneral {
            get {
                return ResourceManager.GetString("VariableTypeGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measure Backwards.
        /// </summary>
        public static string VariableTypeMeasureBackwards {
            get {
                return ResourceManager.GetString("VariableTypeMeasureBackwards", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measure Difference.
        /// </summary>
        public static string VariableTypeMeasureDifference {
            get {
                return ResourceManager.GetString("VariableTypeMeasureDifference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measure Nearest.
        /// </summary>
        public static string VariableTypeMeasureNearest {
            get {
                return ResourceManager.GetString("VariableTypeMeasureNearest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable Udf.
        /// </summary>
        public static string VariableUdf {
            get {
                return ResourceManager.GetString("VariableUdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variables with data.
        /// </summary>
        public static string VarsWithData {
            get {
                return ResourceManager.GetString("VarsWithData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calendar.
        /// </summary>
        public static string VarTypeCalendar {
            get {
                return ResourceManager.GetString("VarTypeCalendar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Provides a field for entering any format of date and/or time..
        /// </summary>
        public static string VarTypeCalendarDescription {
            get {
                return ResourceManager.GetString("VarTypeCalendarDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change On/Off.
        /// </summary>
        public static string VarTypeChangeOnOff {
            get {
                return ResourceManager.GetString("VarTypeChangeOnOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Provides a dropdown of On or Off.
        /// </summary>
        public static string VarTypeChangeOnOffDescription {
            get {
                return ResourceManager.GetString("VarTypeChangeOnOffDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change True/False.
        /// </summary>
        public static string VarTypeChangeTrueFalse {
            get {
                return ResourceManager.GetString("VarTypeChangeTrueFalse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Provides a dropdown of True or False..
        /// </summary>
        public static string VarTypeChangeTrueFalseDescription {
            get {
                return ResourceManager.GetString("VarTypeChangeTrueFalseDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change Yes/No.
        /// </summary>
        public static string VarTypeChangeYesNo {
            get {
                return ResourceManager.GetString("VarTypeChangeYesNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Provides a dropdown of Yes or No..
        /// </summary>
        public static string VarTypeChangeYesNoDescription {
            get {
                return ResourceManager.GetString("VarTypeChangeYesNoDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check On/Off.
        /// </summary>
        public static string VarTypeCheckOnOff {
            get {
                return ResourceManager.GetString("VarTypeCheckOnOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Provides a checkbox of On or Off.
        /// </summary>
        public static string VarTypeCheckOnOffDescription {
            get {
                return ResourceManager.GetString("VarTypeCheckOnOffDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check True/False.
        /// </summary>
        public static string VarTypeCheckTrueFalse {
            get {
                return ResourceManager.GetString("VarTypeCheckTrueFalse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Provides a checkbox of True or False..
        /// </summary>
        public static string VarTypeCheckTrueFalseDescription {
            get {
                return ResourceManager.GetString("VarTypeCheckTrueFalseDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check Yes/No.
        /// </summary>
        public static string VarTypeCheckYesNo {
            get {
                return ResourceManager.GetString("VarTypeCheckYesNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Provides a checkbox of Yes or No..
        /// </summary>
        public static string VarTypeCheckYesNoDescription {
            get {
                return ResourceManager.GetString("VarTypeCheckYesNoDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dropdown List.
        /// </summary>
        public static string VarTypeDropdown {
            get {
                return ResourceManager.GetString("VarTypeDropdown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Provides a list of items specified in Value List..
        /// </summary>
        public static string VarTypeDropdownDescription {
            get {
                return ResourceManager.GetString("VarTypeDropdownDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General.
        /// </summary>
        public static string VarTypeGeneral {
            get {
                return ResourceManager.GetString("VarTypeGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Provides a field for entering any type of value or text..
        /// </summary>
        public static string VarTypeGeneralDescription {
            get {
                return ResourceManager.GetString("VarTypeGeneralDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measure Backwards.
        /// </summary>
        public static string VarTypeMeasureBackwards {
            get {
                return ResourceManager.GetString("VarTypeMeasureBackwards", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measure the time between nominated variable and a selected date and time.
        /// </summary>
        public static string VarTypeMeasureBackwardsDescription {
            get {
                return ResourceManager.GetString("VarTypeMeasureBackwardsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measure Difference.
        /// </summary>
        public static string VarTypeMeasureDifference {
            get {
                return ResourceManager.GetString("VarTypeMeasureDifference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To measure the time between visit and level date..
        /// </summary>
        public static string VarTypeMeasureDifferenceDescription {
            get {
                return ResourceManager.GetString("VarTypeMeasureDifferenceDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measure Nearest.
        /// </summary>
        public static string VarTypeMeasureNearest {
            get {
                return ResourceManager.GetString("VarTypeMeasureNearest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To measure the time between nominated variable and a selected date and time..
        /// </summary>
        public static string VarTypeMeasureNearestDescription {
            get {
                return ResourceManager.GetString("VarTypeMeasureNearestDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance.
        /// </summary>
        public static string VarTypeMeter {
            get {
                return ResourceManager.GetString("VarTypeMeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Provides a field for measuring distance identified using GPS..
        /// </summary>
        public static string VarTypeMeterDescription {
            get {
                return ResourceManager.GetString("VarTypeMeterDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multi-Select.
        /// </summary>
        public static string VarTypeMultiSelect {
            get {
                return ResourceManager.GetString("VarTypeMultiSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Provides options for making more than one selection from a list of items specified in Value List..
        /// </summary>
        public static string VarTypeMultiSelectDescription {
            get {
                return ResourceManager.GetString("VarTypeMultiSelectDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Numeric.
        /// </summary>
        public static string VarTypeNumeric {
            get {
                return ResourceManager.GetString("VarTypeNumeric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Provides a numeric field with a set decimal place..
        /// </summary>
        public static string VarTypeNumericDescription {
            get {
                return ResourceManager.GetString("VarTypeNumericDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text.
        /// </summary>
        public static string VarTypeText {
            get {
                return ResourceManager.GetString("VarTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Provides a text field..
        /// </summary>
        public static string VarTypeTextDescription {
            get {
                return ResourceManager.GetString("VarTypeTextDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version.
        /// </summary>
        public static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version dated.
        /// </summary>
        public static string VersionDated {
            get {
                return ResourceManager.GetString("VersionDated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Very strong.
        /// </summary>
        public static string VeryStrong {
            get {
                return ResourceManager.GetString("VeryStrong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to via user groups.
        /// </summary>
        public static string ViaUserGroups {
            get {
                return ResourceManager.GetString("ViaUserGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to via user groups (full access).
        /// </summary>
        public static string ViaUserGroupsFull {
            get {
                return ResourceManager.GetString("ViaUserGroupsFull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View.
        /// </summary>
        public static string View {
            get {
                return ResourceManager.GetString("View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View data.
        /// </summary>
        public static string ViewData {
            get {
                return ResourceManager.GetString("ViewData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View data (&apos;Map/List’ view).
        /// </summary>
        public static string ViewDataPoint {
            get {
                return ResourceManager.GetString("ViewDataPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View details.
        /// </summary>
        public static string ViewDetails {
            get {
                return ResourceManager.GetString("ViewDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View document.
        /// </summary>
        public static string ViewDocument {
            get {
                return ResourceManager.GetString("ViewDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View / edit.
        /// </summary>
        public static string ViewEdit {
            get {
                return ResourceManager.GetString("ViewEdit", resourceCulture);
            }
        }
    }
}
