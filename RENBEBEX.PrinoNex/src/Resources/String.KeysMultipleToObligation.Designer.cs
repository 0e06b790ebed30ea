#pragma warning disable 1591

namespace Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class String {
        
        internal static string MultipleGroups {
            get {
                return ResourceManager.GetString("MultipleGroups", resourceCulture);
            }
        }
        
        internal static string Multiplier {
            get {
                return ResourceManager.GetString("Multiplier", resourceCulture);
            }
        }
        
        internal static string MultiplierRule {
            get {
                return ResourceManager.GetString("MultiplierRule", resourceCulture);
            }
        }
        
        internal static string MultiSiteSamplePointGroup {
            get {
                return ResourceManager.GetString("MultiSiteSamplePointGroup", resourceCulture);
            }
        }
        
        internal static string MultiSiteSamplePointGroups {
            get {
                return ResourceManager.GetString("MultiSiteSamplePointGroups", resourceCulture);
            }
        }
        
        internal static string MustBeAccessibleFromMPService {
            get {
                return ResourceManager.GetString("MustBeAccessibleFromMPService", resourceCulture);
            }
        }
        
        internal static string MustBeGreaterThanOrEqualToTheStartMonth {
            get {
                return ResourceManager.GetString("MustBeGreaterThanOrEqualToTheStartMonth", resourceCulture);
            }
        }
        
        internal static string MustBeLessThanOrEqualTotheEndMonth {
            get {
                return ResourceManager.GetString("MustBeLessThanOrEqualTotheEndMonth", resourceCulture);
            }
        }
        
        internal static string MustHaveAcessToAGroupToCreate {
            get {
                return ResourceManager.GetString("MustHaveAcessToAGroupToCreate", resourceCulture);
            }
        }
        
        internal static string MyFavourites {
            get {
                return ResourceManager.GetString("MyFavourites", resourceCulture);
            }
        }
        
        internal static string MyPrivateSelections {
            get {
                return ResourceManager.GetString("MyPrivateSelections", resourceCulture);
            }
        }
        
        internal static string MyProfile {
            get {
                return ResourceManager.GetString("MyProfile", resourceCulture);
            }
        }
        
        internal static string MyProfileIntroduction {
            get {
                return ResourceManager.GetString("MyProfileIntroduction", resourceCulture);
            }
        }
        
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        internal static string NameAlreadyExists {
            get {
                return ResourceManager.GetString("NameAlreadyExists", resourceCulture);
            }
        }
        
        internal static string NameAlreadyExistsRestore {
            get {
                return ResourceManager.GetString("NameAlreadyExistsRestore", resourceCulture);
            }
        }
        
        internal static string NameArea {
            get {
                return ResourceManager.GetString("NameArea", resourceCulture);
            }
        }
        
        internal static string NamedUserManager {
            get {
                return ResourceManager.GetString("NamedUserManager", resourceCulture);
            }
        }
        
        internal static string NameIsRequired {
            get {
                return ResourceManager.GetString("NameIsRequired", resourceCulture);
            }
        }
        
        internal static string NameRequired {
            get {
                return ResourceManager.GetString("NameRequired", resourceCulture);
            }
        }
        
        internal static string NavigateTo {
            get {
                return ResourceManager.GetString("NavigateTo", resourceCulture);
            }
        }
        
        internal static string Navigation {
            get {
                return ResourceManager.GetString("Navigation", resourceCulture);
            }
        }
        
        internal static string NETCEN_IMPORT {
            get {
                return ResourceManager.GetString("NETCEN_IMPORT", resourceCulture);
            }
        }
        
        internal static string NETCEN_POLLUTION_A_IMPORT {
            get {
                return ResourceManager.GetString("NETCEN_POLLUTION_A_IMPORT", resourceCulture);
            }
        }
        
        internal static string NeverChange {
            get {
                return ResourceManager.GetString("NeverChange", resourceCulture);
            }
        }
        
        internal static string NewBusinessAreaAdded {
            get {
                return ResourceManager.GetString("NewBusinessAreaAdded", resourceCulture);
            }
        }
        
        internal static string NewDataSet {
            get {
                return ResourceManager.GetString("NewDataSet", resourceCulture);
            }
        }
        
        internal static string NewDataSetEdit {
            get {
                return ResourceManager.GetString("NewDataSetEdit", resourceCulture);
            }
        }
        
        internal static string NewFilter {
            get {
                return ResourceManager.GetString("NewFilter", resourceCulture);
            }
        }
        
        internal static string Newobjectcreation {
            get {
                return ResourceManager.GetString("Newobjectcreation", resourceCulture);
            }
        }
        
        internal static string NewPassword {
            get {
                return ResourceManager.GetString("NewPassword", resourceCulture);
            }
        }
        
        internal static string NewPasswordRequired {
            get {
                return ResourceManager.GetString("NewPasswordRequired", resourceCulture);
            }
        }
        
        internal static string NewPlan {
            get {
                return ResourceManager.GetString("NewPlan", resourceCulture);
            }
        }
        
        internal static string NewSamplePointcreation {
            get {
                return ResourceManager.GetString("NewSamplePointcreation", resourceCulture);
            }
        }
        
        internal static string NewSitecreation {
            get {
                return ResourceManager.GetString("NewSitecreation", resourceCulture);
            }
        }
        
        internal static string NewSourcecreation {
            get {
                return ResourceManager.GetString("NewSourcecreation", resourceCulture);
            }
        }
        
        internal static string NewValue {
            get {
                return ResourceManager.GetString("NewValue", resourceCulture);
            }
        }
        
        internal static string NewVariablecreation {
            get {
                return ResourceManager.GetString("NewVariablecreation", resourceCulture);
            }
        }
        
        internal static string NewVersion {
            get {
                return ResourceManager.GetString("NewVersion", resourceCulture);
            }
        }
        
        internal static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }
        
        internal static string NextCheckOn {
            get {
                return ResourceManager.GetString("NextCheckOn", resourceCulture);
            }
        }
        
        internal static string NextItem {
            get {
                return ResourceManager.GetString("NextItem", resourceCulture);
            }
        }
        
        internal static string NextReadingTakenOn {
            get {
                return ResourceManager.GetString("NextReadingTakenOn", resourceCulture);
            }
        }
        
        internal static string NextRun {
            get {
                return ResourceManager.GetString("NextRun", resourceCulture);
            }
        }
        
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        internal static string NoAccess {
            get {
                return ResourceManager.GetString("NoAccess", resourceCulture);
            }
        }
        
        internal static string NoAccessMpDesktop {
            get {
                return ResourceManager.GetString("NoAccessMpDesktop", resourceCulture);
            }
        }
        
        internal static string NoAccessToData {
            get {
                return ResourceManager.GetString("NoAccessToData", resourceCulture);
            }
        }
        
        internal static string NoAccessToDatabases {
            get {
                return ResourceManager.GetString("NoAccessToDatabases", resourceCulture);
            }
        }
        
        internal static string NoAccessToDatabasesAdmin {
            get {
                return ResourceManager.GetString("NoAccessToDatabasesAdmin", resourceCulture);
            }
        }
        
        internal static string NoAccessToItem {
            get {
                return ResourceManager.GetString("NoAccessToItem", resourceCulture);
            }
        }
        
        internal static string NoAccessToReportDatabase {
            get {
                return ResourceManager.GetString("NoAccessToReportDatabase", resourceCulture);
            }
        }
        
        internal static string NoActionPlansAvailableToAdd {
            get {
                return ResourceManager.GetString("NoActionPlansAvailableToAdd", resourceCulture);
            }
        }
        
        internal static string NoActiveMonitoringSchedules {
            get {
                return ResourceManager.GetString("NoActiveMonitoringSchedules", resourceCulture);
            }
        }
        
        internal static string NoActiveSampleTemplates {
            get {
                return ResourceManager.GetString("NoActiveSampleTemplates", resourceCulture);
            }
        }
        
        internal static string NoActiveScheduledTasks {
            get {
                return ResourceManager.GetString("NoActiveScheduledTasks", resourceCulture);
            }
        }
        
        internal static string NoAppPermissions {
            get {
                return ResourceManager.GetString("NoAppPermissions", resourceCulture);
            }
        }
        
        internal static string NoArchivedSampleTemplates {
            get {
                return ResourceManager.GetString("NoArchivedSampleTemplates", resourceCulture);
            }
        }
        
        internal static string NoArchivedScheduledTasks {
            get {
                return ResourceManager.GetString("NoArchivedScheduledTasks", resourceCulture);
            }
        }
        
        internal static string NoAssigned {
            get {
                return ResourceManager.GetString("NoAssigned", resourceCulture);
            }
        }
        
        internal static string NoAvailableDatabasesForRole {
            get {
                return ResourceManager.GetString("NoAvailableDatabasesForRole", resourceCulture);
            }
        }
        
        internal static string NoAvailableDatabasesForUser {
            get {
                return ResourceManager.GetString("NoAvailableDatabasesForUser", resourceCulture);
            }
        }
        
        internal static string NoCompletenessCheckersAvailableToAdd {
            get {
                return ResourceManager.GetString("NoCompletenessCheckersAvailableToAdd", resourceCulture);
            }
        }
        
        internal static string NoComplianceWithSummarise {
            get {
                return ResourceManager.GetString("NoComplianceWithSummarise", resourceCulture);
            }
        }
        
        internal static string NoConditions {
            get {
                return ResourceManager.GetString("NoConditions", resourceCulture);
            }
        }
        
        internal static string NoConditionTypesFound {
            get {
                return ResourceManager.GetString("NoConditionTypesFound", resourceCulture);
            }
        }
        
        internal static string NoConnectionDatabaseNotice {
            get {
                return ResourceManager.GetString("NoConnectionDatabaseNotice", resourceCulture);
            }
        }
        
        internal static string NoConnectionDatabaseNoticeUpdating {
            get {
                return ResourceManager.GetString("NoConnectionDatabaseNoticeUpdating", resourceCulture);
            }
        }
        
        internal static string NoConnectionsAdminLink {
            get {
                return ResourceManager.GetString("NoConnectionsAdminLink", resourceCulture);
            }
        }
        
        internal static string NoConnectionsAdminMessage {
            get {
                return ResourceManager.GetString("NoConnectionsAdminMessage", resourceCulture);
            }
        }
        
        internal static string NoConnectionsLoginAsAdmin {
            get {
                return ResourceManager.GetString("NoConnectionsLoginAsAdmin", resourceCulture);
            }
        }
        
        internal static string NoDashboardFoundWithThatID {
            get {
                return ResourceManager.GetString("NoDashboardFoundWithThatID", resourceCulture);
            }
        }
        
        internal static string NoDashboards {
            get {
                return ResourceManager.GetString("NoDashboards", resourceCulture);
            }
        }
        
        internal static string NoDashboardsDescription {
            get {
                return ResourceManager.GetString("NoDashboardsDescription", resourceCulture);
            }
        }
        
        internal static string NoDashboardsDescriptionLine2 {
            get {
                return ResourceManager.GetString("NoDashboardsDescriptionLine2", resourceCulture);
            }
        }
        
        internal static string NoDashboardsDescriptionLine3 {
            get {
                return ResourceManager.GetString("NoDashboardsDescriptionLine3", resourceCulture);
            }
        }
        
        internal static string NoDashboardsTitle {
            get {
                return ResourceManager.GetString("NoDashboardsTitle", resourceCulture);
            }
        }
        
        internal static string NoDashboardsTitleNotOwner {
            get {
                return ResourceManager.GetString("NoDashboardsTitleNotOwner", resourceCulture);
            }
        }
        
        internal static string NoDataAssociatedToPin {
            get {
                return ResourceManager.GetString("NoDataAssociatedToPin", resourceCulture);
            }
        }
        
        internal static string NoDatabaseFound {
            get {
                return ResourceManager.GetString("NoDatabaseFound", resourceCulture);
            }
        }
        
        internal static string NoDatabaseObjectNames {
            get {
                return ResourceManager.GetString("NoDatabaseObjectNames", resourceCulture);
            }
        }
        
        internal static string NoDatabases {
            get {
                return ResourceManager.GetString("NoDatabases", resourceCulture);
            }
        }
        
        internal static string NoDatabasesForRole {
            get {
                return ResourceManager.GetString("NoDatabasesForRole", resourceCulture);
            }
        }
        
        internal static string NoDatabasesForUser {
            get {
                return ResourceManager.GetString("NoDatabasesForUser", resourceCulture);
            }
        }
        
        internal static string NoDataFound {
            get {
                return ResourceManager.GetString("NoDataFound", resourceCulture);
            }
        }
        
        internal static string NoDataFoundFor {
            get {
                return ResourceManager.GetString("NoDataFoundFor", resourceCulture);
            }
        }
        
        internal static string NoDataQualifierSet {
            get {
                return ResourceManager.GetString("NoDataQualifierSet", resourceCulture);
            }
        }
        
        internal static string NoDate {
            get {
                return ResourceManager.GetString("NoDate", resourceCulture);
            }
        }
        
        internal static string NoDeletedMonitoringSchedules {
            get {
                return ResourceManager.GetString("NoDeletedMonitoringSchedules", resourceCulture);
            }
        }
        
        internal static string NoDeletedSampleTemplates {
            get {
                return ResourceManager.GetString("NoDeletedSampleTemplates", resourceCulture);
            }
        }
        
        internal static string NoDeletedScheduledTasks {
            get {
                return ResourceManager.GetString("NoDeletedScheduledTasks", resourceCulture);
            }
        }
        
        internal static string NoEmailLogsFound {
            get {
                return ResourceManager.GetString("NoEmailLogsFound", resourceCulture);
            }
        }
        
        internal static string NoEmailsFound {
            get {
                return ResourceManager.GetString("NoEmailsFound", resourceCulture);
            }
        }
        
        internal static string NoFavouritesDescription {
            get {
                return ResourceManager.GetString("NoFavouritesDescription", resourceCulture);
            }
        }
        
        internal static string NoFavouritesTitle {
            get {
                return ResourceManager.GetString("NoFavouritesTitle", resourceCulture);
            }
        }
        
        internal static string NoFeaturesAllowed {
            get {
                return ResourceManager.GetString("NoFeaturesAllowed", resourceCulture);
            }
        }
        
        internal static string NoFields {
            get {
                return ResourceManager.GetString("NoFields", resourceCulture);
            }
        }
        
        internal static string NoFreeConditionTypes {
            get {
                return ResourceManager.GetString("NoFreeConditionTypes", resourceCulture);
            }
        }
        
        internal static string NoFreeLicences {
            get {
                return ResourceManager.GetString("NoFreeLicences", resourceCulture);
            }
        }
        
        internal static string NoImage {
            get {
                return ResourceManager.GetString("NoImage", resourceCulture);
            }
        }
        
        internal static string NoInactiveMonitoringSchedules {
            get {
                return ResourceManager.GetString("NoInactiveMonitoringSchedules", resourceCulture);
            }
        }
        
        internal static string NoInterpolation {
            get {
                return ResourceManager.GetString("NoInterpolation", resourceCulture);
            }
        }
        
        internal static string NoIssuingAuthoritiesFound {
            get {
                return ResourceManager.GetString("NoIssuingAuthoritiesFound", resourceCulture);
            }
        }
        
        internal static string NoItemsAvailable {
            get {
                return ResourceManager.GetString("NoItemsAvailable", resourceCulture);
            }
        }
        
        internal static string NoLocationData {
            get {
                return ResourceManager.GetString("NoLocationData", resourceCulture);
            }
        }
        
        internal static string NoMonitoringSchedulesAvailableToAdd {
            get {
                return ResourceManager.GetString("NoMonitoringSchedulesAvailableToAdd", resourceCulture);
            }
        }
        
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        internal static string NoneAvailable {
            get {
                return ResourceManager.GetString("NoneAvailable", resourceCulture);
            }
        }
        
        internal static string NoneFound {
            get {
                return ResourceManager.GetString("NoneFound", resourceCulture);
            }
        }
        
        internal static string NoneSelected {
            get {
                return ResourceManager.GetString("NoneSelected", resourceCulture);
            }
        }
        
        internal static string NoObligationConditions {
            get {
                return ResourceManager.GetString("NoObligationConditions", resourceCulture);
            }
        }
        
        internal static string NoObligationForGroup {
            get {
                return ResourceManager.GetString("NoObligationForGroup", resourceCulture);
            }
        }
        
        internal static string NoObligationGroups {
            get {
                return ResourceManager.GetString("NoObligationGroups", resourceCulture);
            }
        }
        
        internal static string NoObligations {
            get {
                return ResourceManager.GetString("NoObligations", resourceCulture);
            }
        }
        
        internal static string NoObligationsHaveBeenFound {
            get {
                return ResourceManager.GetString("NoObligationsHaveBeenFound", resourceCulture);
            }
        }
        
        internal static string NoObligationsInGroup {
            get {
                return ResourceManager.GetString("NoObligationsInGroup", resourceCulture);
            }
        }
        
        internal static string NoObligationTypesFound {
            get {
                return ResourceManager.GetString("NoObligationTypesFound", resourceCulture);
            }
        }
        
        internal static string NoOtherReadingsFound {
            get {
                return ResourceManager.GetString("NoOtherReadingsFound", resourceCulture);
            }
        }
        
        internal static string NoPermissionToViewDashboard {
            get {
                return ResourceManager.GetString("NoPermissionToViewDashboard", resourceCulture);
            }
        }
        
        internal static string NoPermissionToViewDataset {
            get {
                return ResourceManager.GetString("NoPermissionToViewDataset", resourceCulture);
            }
        }
        
        internal static string NoPermissionToViewItem {
            get {
                return ResourceManager.GetString("NoPermissionToViewItem", resourceCulture);
            }
        }
        
        internal static string NoPermissionUpdateSelection {
            get {
                return ResourceManager.GetString("NoPermissionUpdateSelection", resourceCulture);
            }
        }
        
        internal static string NoPoliciesAdminLink {
            get {
                return ResourceManager.GetString("NoPoliciesAdminLink", resourceCulture);
            }
        }
        
        internal static string NoPreview {
            get {
                return ResourceManager.GetString("NoPreview", resourceCulture);
            }
        }
        
        internal static string NoReport {
            get {
                return ResourceManager.GetString("NoReport", resourceCulture);
            }
        }
        
        internal static string NoReportAvailable {
            get {
                return ResourceManager.GetString("NoReportAvailable", resourceCulture);
            }
        }
        
        internal static string NoResultsFound {
            get {
                return ResourceManager.GetString("NoResultsFound", resourceCulture);
            }
        }
        
        internal static string NormalMode {
            get {
                return ResourceManager.GetString("NormalMode", resourceCulture);
            }
        }
        
        internal static string NoRowsToShow {
            get {
                return ResourceManager.GetString("NoRowsToShow", resourceCulture);
            }
        }
        
        internal static string NoRules {
            get {
                return ResourceManager.GetString("NoRules", resourceCulture);
            }
        }
        
        internal static string NoSamplePointGroup {
            get {
                return ResourceManager.GetString("NoSamplePointGroup", resourceCulture);
            }
        }
        
        internal static string NoSamplepointsavailable {
            get {
                return ResourceManager.GetString("NoSamplepointsavailable", resourceCulture);
            }
        }
        
        internal static string NoSamplePointsHasBeenSetForThisSelection {
            get {
                return ResourceManager.GetString("NoSamplePointsHasBeenSetForThisSelection", resourceCulture);
            }
        }
        
        internal static string NoSamplePointsHaveBeenSetForThisSelection {
            get {
                return ResourceManager.GetString("NoSamplePointsHaveBeenSetForThisSelection", resourceCulture);
            }
        }
        
        internal static string NoSampleType {
            get {
                return ResourceManager.GetString("NoSampleType", resourceCulture);
            }
        }
        
        internal static string NoScheduledTasksAvailableToAdd {
            get {
                return ResourceManager.GetString("NoScheduledTasksAvailableToAdd", resourceCulture);
            }
        }
        
        internal static string NoSelectionAdmin {
            get {
                return ResourceManager.GetString("NoSelectionAdmin", resourceCulture);
            }
        }
        
        internal static string NoSelectionAssignedNoAdmin {
            get {
                return ResourceManager.GetString("NoSelectionAssignedNoAdmin", resourceCulture);
            }
        }
        
        internal static string NoSelections {
            get {
                return ResourceManager.GetString("NoSelections", resourceCulture);
            }
        }
        
        internal static string NoSelectionsAdmin {
            get {
                return ResourceManager.GetString("NoSelectionsAdmin", resourceCulture);
            }
        }
        
        internal static string NoSelectionsChangeDatabase {
            get {
                return ResourceManager.GetString("NoSelectionsChangeDatabase", resourceCulture);
            }
        }
        
        internal static string NoSelectionsForCustomForm {
            get {
                return ResourceManager.GetString("NoSelectionsForCustomForm", resourceCulture);
            }
        }
        
        internal static string NoSelectionsGranted {
            get {
                return ResourceManager.GetString("NoSelectionsGranted", resourceCulture);
            }
        }
        
        internal static string NoSelectionsNoAdmin {
            get {
                return ResourceManager.GetString("NoSelectionsNoAdmin", resourceCulture);
            }
        }
        
        internal static string NoSitesavailable {
            get {
                return ResourceManager.GetString("NoSitesavailable", resourceCulture);
            }
        }
        
        internal static string NoSitesSelected {
            get {
                return ResourceManager.GetString("NoSitesSelected", resourceCulture);
            }
        }
        
        internal static string NoSummariseWithCompliance {
            get {
                return ResourceManager.GetString("NoSummariseWithCompliance", resourceCulture);
            }
        }
        
        internal static string NotApplicable {
            get {
                return ResourceManager.GetString("NotApplicable", resourceCulture);
            }
        }
        
        internal static string NotAssigned {
            get {
                return ResourceManager.GetString("NotAssigned", resourceCulture);
            }
        }
        
        internal static string NotChartingData {
            get {
                return ResourceManager.GetString("NotChartingData", resourceCulture);
            }
        }
        
        internal static string NotCompliant {
            get {
                return ResourceManager.GetString("NotCompliant", resourceCulture);
            }
        }
        
        internal static string NotCompliantButNotSignificant {
            get {
                return ResourceManager.GetString("NotCompliantButNotSignificant", resourceCulture);
            }
        }
        
        internal static string NotContains {
            get {
                return ResourceManager.GetString("NotContains", resourceCulture);
            }
        }
        
        internal static string NotEqual {
            get {
                return ResourceManager.GetString("NotEqual", resourceCulture);
            }
        }
        
        internal static string NotEquals {
            get {
                return ResourceManager.GetString("NotEquals", resourceCulture);
            }
        }
        
        internal static string NothingFound {
            get {
                return ResourceManager.GetString("NothingFound", resourceCulture);
            }
        }
        
        internal static string NothingWasFound {
            get {
                return ResourceManager.GetString("NothingWasFound", resourceCulture);
            }
        }
        
        internal static string NotLinked {
            get {
                return ResourceManager.GetString("NotLinked", resourceCulture);
            }
        }
        
        internal static string NotLockedOut {
            get {
                return ResourceManager.GetString("NotLockedOut", resourceCulture);
            }
        }
        
        internal static string NotLoggedIn {
            get {
                return ResourceManager.GetString("NotLoggedIn", resourceCulture);
            }
        }
        
        internal static string NotLongEnough {
            get {
                return ResourceManager.GetString("NotLongEnough", resourceCulture);
            }
        }
        
        internal static string NotOwner {
            get {
                return ResourceManager.GetString("NotOwner", resourceCulture);
            }
        }
        
        internal static string NotSelected {
            get {
                return ResourceManager.GetString("NotSelected", resourceCulture);
            }
        }
        
        internal static string NotSet {
            get {
                return ResourceManager.GetString("NotSet", resourceCulture);
            }
        }
        
        internal static string NotSetUpYet {
            get {
                return ResourceManager.GetString("NotSetUpYet", resourceCulture);
            }
        }
        
        internal static string NotStarted {
            get {
                return ResourceManager.GetString("NotStarted", resourceCulture);
            }
        }

        internal static string notsupportedfeature {
            get {
                return ResourceManager.GetString("notsupportedfeature", resourceCulture);
            }
        }
        
        internal static string NotSupportedInWeb {
            get {
                return ResourceManager.GetString("NotSupportedInWeb", resourceCulture);
            }
        }
        
        internal static string Not_Set {
            get {
                return ResourceManager.GetString("Not_Set", resourceCulture);
            }
        }
        
        internal static string NoUnassignedSelectionsForCustomForm {
            get {
                return ResourceManager.GetString("NoUnassignedSelectionsForCustomForm", resourceCulture);
            }
        }
        
        internal static string NoUserDefinedFieldForGroup {
            get {
                return ResourceManager.GetString("NoUserDefinedFieldForGroup", resourceCulture);
            }
        }
        
        internal static string NoUserDefinedFieldOrGroup {
            get {
                return ResourceManager.GetString("NoUserDefinedFieldOrGroup", resourceCulture);
            }
        }
        
        internal static string NoUserDefinedFieldsInGroup {
            get {
                return ResourceManager.GetString("NoUserDefinedFieldsInGroup", resourceCulture);
            }
        }
        
        internal static string NoVariablesavailable {
            get {
                return ResourceManager.GetString("NoVariablesavailable", resourceCulture);
            }
        }
        
        internal static string NoVariablesSelected {
            get {
                return ResourceManager.GetString("NoVariablesSelected", resourceCulture);
            }
        }
        
        internal static string November {
            get {
                return ResourceManager.GetString("November", resourceCulture);
            }
        }
        
        internal static string Nuclear_Power_Plant {
            get {
                return ResourceManager.GetString("Nuclear-Power-Plant", resourceCulture);
            }
        }
        
        internal static string NumberOfExceedances {
            get {
                return ResourceManager.GetString("NumberOfExceedances", resourceCulture);
            }
        }
        
        internal static string NumberOfSegments {
            get {
                return ResourceManager.GetString("NumberOfSegments", resourceCulture);
            }
        }
        
        internal static string OBC_Comment {
            get {
                return ResourceManager.GetString("OBC_Comment", resourceCulture);
            }
        }
        
        internal static string OBC_ConditionStatus {
            get {
                return ResourceManager.GetString("OBC_ConditionStatus", resourceCulture);
            }
        }
        
        internal static string OBC_Dashboard {
            get {
                return ResourceManager.GetString("OBC_Dashboard", resourceCulture);
            }
        }
        
        internal static string OBC_Name {
            get {
                return ResourceManager.GetString("OBC_Name", resourceCulture);
            }
        }
        
        internal static string OBC_NoConditions {
            get {
                return ResourceManager.GetString("OBC_NoConditions", resourceCulture);
            }
        }
        
        internal static string OBC_ResponsibleContact {
            get {
                return ResourceManager.GetString("OBC_ResponsibleContact", resourceCulture);
            }
        }
        
        internal static string OBC_S1UDF1 {
            get {
                return ResourceManager.GetString("OBC_S1UDF1", resourceCulture);
            }
        }
        
        internal static string OBC_S1UDF2 {
            get {
                return ResourceManager.GetString("OBC_S1UDF2", resourceCulture);
            }
        }
        
        internal static string OBC_S1UDF3 {
            get {
                return ResourceManager.GetString("OBC_S1UDF3", resourceCulture);
            }
        }
        
        internal static string OBC_S1UDF4 {
            get {
                return ResourceManager.GetString("OBC_S1UDF4", resourceCulture);
            }
        }
        
        internal static string OBC_S1UDF5 {
            get {
                return ResourceManager.GetString("OBC_S1UDF5", resourceCulture);
            }
        }
        
        internal static string OBC_S2UDF1 {
            get {
                return ResourceManager.GetString("OBC_S2UDF1", resourceCulture);
            }
        }
        
        internal static string OBC_S2UDF2 {
            get {
                return ResourceManager.GetString("OBC_S2UDF2", resourceCulture);
            }
        }
        
        internal static string OBC_S2UDF3 {
            get {
                return ResourceManager.GetString("OBC_S2UDF3", resourceCulture);
            }
        }
        
        internal static string OBC_S2UDF4 {
            get {
                return ResourceManager.GetString("OBC_S2UDF4", resourceCulture);
            }
        }
        
        internal static string OBC_S2UDF5 {
            get {
                return ResourceManager.GetString("OBC_S2UDF5", resourceCulture);
            }
        }
        
        internal static string OBC_Selection {
            get {
                return ResourceManager.GetString("OBC_Selection", resourceCulture);
            }
        }
        
        internal static string OBC_Type {
            get {
                return ResourceManager.GetString("OBC_Type", resourceCulture);
            }
        }
        
        internal static string OBC_UDF1 {
            get {
                return ResourceManager.GetString("OBC_UDF1", resourceCulture);
            }
        }
        
        internal static string OBC_UDF2 {
            get {
                return ResourceManager.GetString("OBC_UDF2", resourceCulture);
            }
        }
        
        internal static string OBC_UDF3 {
            get {
                return ResourceManager.GetString("OBC_UDF3", resourceCulture);
            }
        }
        
        internal static string OBC_UDF4 {
            get {
                return ResourceManager.GetString("OBC_UDF4", resourceCulture);
            }
        }
        
        internal static string OBC_UDF5 {
            get {
                return ResourceManager.GetString("OBC_UDF5", resourceCulture);
            }
        }
        
        internal static string OBC_UDF_ConditionStatus_Option1 {
            get {
                return ResourceManager.GetString("OBC_UDF_ConditionStatus_Option1", resourceCulture);
            }
        }
        
        internal static string OBC_UDF_ConditionStatus_Option2 {
            get {
                return ResourceManager.GetString("OBC_UDF_ConditionStatus_Option2", resourceCulture);
            }
        }
        
        internal static string Object {
            get {
                return ResourceManager.GetString("Object", resourceCulture);
            }
        }
        
        internal static string ObjectAccess {
            get {
                return ResourceManager.GetString("ObjectAccess", resourceCulture);
            }
        }
        
        internal static string ObjectAccessOptionsSaved {
            get {
                return ResourceManager.GetString("ObjectAccessOptionsSaved", resourceCulture);
            }
        }
        
        internal static string ObjectManagement {
            get {
                return ResourceManager.GetString("ObjectManagement", resourceCulture);
            }
        }
        
        internal static string ObjectOptions {
            get {
                return ResourceManager.GetString("ObjectOptions", resourceCulture);
            }
        }
        
        internal static string ObjectOptionsSaved {
            get {
                return ResourceManager.GetString("ObjectOptionsSaved", resourceCulture);
            }
        }
        
        internal static string ObjectType {
            get {
                return ResourceManager.GetString("ObjectType", resourceCulture);
            }
        }
        
        internal static string Obligation {
            get {
                return ResourceManager.GetString("Obligation", resourceCulture);
            }
        }
        
        internal static string ObligationAdmin {
            get {
                return ResourceManager.GetString("ObligationAdmin", resourceCulture);
            }
        }
        
        internal static string ObligationAuthorityRequired {
            get {
                return ResourceManager.GetString("ObligationAuthorityRequired", resourceCulture);
            }
        }
        
        internal static string ObligationComplianceActionPlanReport {
            get {
                return ResourceManager.GetString("ObligationComplianceActionPlanReport", resourceCulture);
            }
        }
        
        internal static string ObligationComplianceActionPlanReport2monthspastandFuture {
            get {
                return ResourceManager.GetString("ObligationComplianceActionPlanReport2monthspastandFuture", resourceCulture);
            }
        }
        
        internal static string ObligationCondition {
            get {
                return ResourceManager.GetString("ObligationCondition", resourceCulture);
            }
        }
        
        internal static string ObligationConditions {
            get {
                return ResourceManager.GetString("ObligationConditions", resourceCulture);
            }
        }
        
        internal static string ObligationConditionType {
            get {
                return ResourceManager.GetString("ObligationConditionType", resourceCulture);
            }
        }
        
        internal static string ObligationConditionTypes {
            get {
                return ResourceManager.GetString("ObligationConditionTypes", resourceCulture);
            }
        }
        
        internal static string ObligationConditionTypeTree {
            get {
                return ResourceManager.GetString("ObligationConditionTypeTree", resourceCulture);
            }
        }
        
        internal static string ObligationConditionUserDefinedFields {
            get {
                return ResourceManager.GetString("ObligationConditionUserDefinedFields", resourceCulture);
            }
        }
        
        internal static string ObligationGroup {
            get {
                return ResourceManager.GetString("ObligationGroup", resourceCulture);
            }
        }
        
        internal static string ObligationGroupDetails {
            get {
                return ResourceManager.GetString("ObligationGroupDetails", resourceCulture);
            }
        }
        
        internal static string ObligationGroupName {
            get {
                return ResourceManager.GetString("ObligationGroupName", resourceCulture);
            }
        }
        
        internal static string ObligationGroups {
            get {
                return ResourceManager.GetString("ObligationGroups", resourceCulture);
            }
        }
    }
}
