namespace RENBEBEX.PrinoNex.App_GlobalResources {
    using System;
    
    
    public partial class String {
        
        public static string NextWeek {
            get {
                return ResourceManager.GetString("NextWeek", resourceCulture);
            }
        }
        
        public static string NextYear {
            get {
                return ResourceManager.GetString("NextYear", resourceCulture);
            }
        }

        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        public static string NoAccess {
            get {
                return ResourceManager.GetString("NoAccess", resourceCulture);
            }
        }
        
        public static string NoAccessMpDesktop {
            get {
                return ResourceManager.GetString("NoAccessMpDesktop", resourceCulture);
            }
        }
        
        public static string NoAccessToData {
            get {
                return ResourceManager.GetString("NoAccessToData", resourceCulture);
            }
        }
        
        public static string NoAccessToDatabases {
            get {
                return ResourceManager.GetString("NoAccessToDatabases", resourceCulture);
            }
        }
        
        public static string NoAccessToDatabasesAdmin {
            get {
                return ResourceManager.GetString("NoAccessToDatabasesAdmin", resourceCulture);
            }
        }
        
        public static string NoAccessToItem {
            get {
                return ResourceManager.GetString("NoAccessToItem", resourceCulture);
            }
        }
        
        public static string NoAccessToReportDatabase {
            get {
                return ResourceManager.GetString("NoAccessToReportDatabase", resourceCulture);
            }
        }
        
        public static string NoActionPlansAvailableToAdd {
            get {
                return ResourceManager.GetString("NoActionPlansAvailableToAdd", resourceCulture);
            }
        }
        
        public static string NoActiveSampleTemplates {
            get {
                return ResourceManager.GetString("NoActiveSampleTemplates", resourceCulture);
            }
        }
        
        public static string NoActiveScheduledTasks {
            get {
                return ResourceManager.GetString("NoActiveScheduledTasks", resourceCulture);
            }
        }
        
        public static string NoActiveThresholds {
            get {
                return ResourceManager.GetString("NoActiveThresholds", resourceCulture);
            }
        }
        
        public static string NoAdHocSchedules {
            get {
                return ResourceManager.GetString("NoAdHocSchedules", resourceCulture);
            }
        }
        
        public static string NoAggregates {
            get {
                return ResourceManager.GetString("NoAggregates", resourceCulture);
            }
        }
        
        public static string NoAppPermissions {
            get {
                return ResourceManager.GetString("NoAppPermissions", resourceCulture);
            }
        }
        
        public static string NoArchivedSampleTemplates {
            get {
                return ResourceManager.GetString("NoArchivedSampleTemplates", resourceCulture);
            }
        }
        
        public static string NoArchivedScheduledTasks {
            get {
                return ResourceManager.GetString("NoArchivedScheduledTasks", resourceCulture);
            }
        }
        
        public static string NoAssigned {
            get {
                return ResourceManager.GetString("NoAssigned", resourceCulture);
            }
        }
        
        public static string NoAvailableDatabasesForRole {
            get {
                return ResourceManager.GetString("NoAvailableDatabasesForRole", resourceCulture);
            }
        }
        
        public static string NoAvailableDatabasesForUser {
            get {
                return ResourceManager.GetString("NoAvailableDatabasesForUser", resourceCulture);
            }
        }
        
        public static string NoCalculations {
            get {
                return ResourceManager.GetString("NoCalculations", resourceCulture);
            }
        }
        
        public static string NoCalculationsOrAggregatesSelected {
            get {
                return ResourceManager.GetString("NoCalculationsOrAggregatesSelected", resourceCulture);
            }
        }
        
        public static string NoCalculationSuites {
            get {
                return ResourceManager.GetString("NoCalculationSuites", resourceCulture);
            }
        }
        
        public static string NoCompletenessCheckersAvailableToAdd {
            get {
                return ResourceManager.GetString("NoCompletenessCheckersAvailableToAdd", resourceCulture);
            }
        }
        
        public static string NoComplianceWithSummarise {
            get {
                return ResourceManager.GetString("NoComplianceWithSummarise", resourceCulture);
            }
        }
        
        public static string NoConditions {
            get {
                return ResourceManager.GetString("NoConditions", resourceCulture);
            }
        }
        
        public static string NoConditionTypesFound {
            get {
                return ResourceManager.GetString("NoConditionTypesFound", resourceCulture);
            }
        }
        
        public static string NoConnectionDatabaseNotice {
            get {
                return ResourceManager.GetString("NoConnectionDatabaseNotice", resourceCulture);
            }
        }
        
        public static string NoConnectionDatabaseNoticeUpdating {
            get {
                return ResourceManager.GetString("NoConnectionDatabaseNoticeUpdating", resourceCulture);
            }
        }
        
        public static string NoConnectionsAdminLink {
            get {
                return ResourceManager.GetString("NoConnectionsAdminLink", resourceCulture);
            }
        }
        
        public static string NoConnectionsAdminMessage {
            get {
                return ResourceManager.GetString("NoConnectionsAdminMessage", resourceCulture);
            }
        }
        
        public static string NoConnectionsLoginAsAdmin {
            get {
                return ResourceManager.GetString("NoConnectionsLoginAsAdmin", resourceCulture);
            }
        }
        
        public static string NoDashboardFoundWithThatID {
            get {
                return ResourceManager.GetString("NoDashboardFoundWithThatID", resourceCulture);
            }
        }
        
        public static string NoDashboards {
            get {
                return ResourceManager.GetString("NoDashboards", resourceCulture);
            }
        }
        
        public static string NoDashboardsDescription {
            get {
                return ResourceManager.GetString("NoDashboardsDescription", resourceCulture);
            }
        }
        
        public static string NoDashboardsDescriptionLine2 {
            get {
                return ResourceManager.GetString("NoDashboardsDescriptionLine2", resourceCulture);
            }
        }
        
        public static string NoDashboardsDescriptionLine3 {
            get {
                return ResourceManager.GetString("NoDashboardsDescriptionLine3", resourceCulture);
            }
        }
        
        public static string NoDashboardsTitle {
            get {
                return ResourceManager.GetString("NoDashboardsTitle", resourceCulture);
            }
        }
        
        public static string NoDashboardsTitleNotOwner {
            get {
                return ResourceManager.GetString("NoDashboardsTitleNotOwner", resourceCulture);
            }
        }
        
        public static string NoDataAssociatedToPin {
            get {
                return ResourceManager.GetString("NoDataAssociatedToPin", resourceCulture);
            }
        }
        
        public static string NoDatabaseFound {
            get {
                return ResourceManager.GetString("NoDatabaseFound", resourceCulture);
            }
        }
        
        public static string NoDatabases {
            get {
                return ResourceManager.GetString("NoDatabases", resourceCulture);
            }
        }
        
        public static string NoDatabasesForRole {
            get {
                return ResourceManager.GetString("NoDatabasesForRole", resourceCulture);
            }
        }
        
        public static string NoDatabasesForUser {
            get {
                return ResourceManager.GetString("NoDatabasesForUser", resourceCulture);
            }
        }
        
        public static string NoDataFound {
            get {
                return ResourceManager.GetString("NoDataFound", resourceCulture);
            }
        }
        
        public static string NoDataFoundFor {
            get {
                return ResourceManager.GetString("NoDataFoundFor", resourceCulture);
            }
        }
        
        public static string NoDataQualifier {
            get {
                return ResourceManager.GetString("NoDataQualifier", resourceCulture);
            }
        }
        
        public static string NoDataQualifierSet {
            get {
                return ResourceManager.GetString("NoDataQualifierSet", resourceCulture);
            }
        }
        
        public static string NoDate {
            get {
                return ResourceManager.GetString("NoDate", resourceCulture);
            }
        }
        
        public static string NoDeletedAggregates {
            get {
                return ResourceManager.GetString("NoDeletedAggregates", resourceCulture);
            }
        }
        
        public static string NoDeletedCalculations {
            get {
                return ResourceManager.GetString("NoDeletedCalculations", resourceCulture);
            }
        }
        
        public static string NoDeletedCalculationSuites {
            get {
                return ResourceManager.GetString("NoDeletedCalculationSuites", resourceCulture);
            }
        }
        
        public static string NoDeletedMonitoringSchedules {
            get {
                return ResourceManager.GetString("NoDeletedMonitoringSchedules", resourceCulture);
            }
        }
        
        public static string NoDeletedSampleTemplates {
            get {
                return ResourceManager.GetString("NoDeletedSampleTemplates", resourceCulture);
            }
        }
        
        public static string NoDeletedScheduledTasks {
            get {
                return ResourceManager.GetString("NoDeletedScheduledTasks", resourceCulture);
            }
        }
        
        public static string NoDeletedThresholdRules {
            get {
                return ResourceManager.GetString("NoDeletedThresholdRules", resourceCulture);
            }
        }
        
        public static string NoDeletedThresholds {
            get {
                return ResourceManager.GetString("NoDeletedThresholds", resourceCulture);
            }
        }
        
        public static string NoEmailLogsFound {
            get {
                return ResourceManager.GetString("NoEmailLogsFound", resourceCulture);
            }
        }
        
        public static string NoEmailsFound {
            get {
                return ResourceManager.GetString("NoEmailsFound", resourceCulture);
            }
        }
        
        public static string NoFavouritesDescription {
            get {
                return ResourceManager.GetString("NoFavouritesDescription", resourceCulture);
            }
        }
        
        public static string NoFavouritesTitle {
            get {
                return ResourceManager.GetString("NoFavouritesTitle", resourceCulture);
            }
        }
        
        public static string NoFeaturesAllowed {
            get {
                return ResourceManager.GetString("NoFeaturesAllowed", resourceCulture);
            }
        }
        
        public static string NoFields {
            get {
                return ResourceManager.GetString("NoFields", resourceCulture);
            }
        }
        
        public static string NoFreeConditionTypes {
            get {
                return ResourceManager.GetString("NoFreeConditionTypes", resourceCulture);
            }
        }
        
        public static string NoFreeLicences {
            get {
                return ResourceManager.GetString("NoFreeLicences", resourceCulture);
            }
        }
        
        public static string NoImage {
            get {
                return ResourceManager.GetString("NoImage", resourceCulture);
            }
        }
        
        public static string NoImageMatchingSettings {
            get {
                return ResourceManager.GetString("NoImageMatchingSettings", resourceCulture);
            }
        }
        
        public static string NoInactiveMonitoringSchedules {
            get {
                return ResourceManager.GetString("NoInactiveMonitoringSchedules", resourceCulture);
            }
        }
        
        public static string NoIncompleteHistoricVisits {
            get {
                return ResourceManager.GetString("NoIncompleteHistoricVisits", resourceCulture);
            }
        }
        
        public static string NoInterpolation {
            get {
                return ResourceManager.GetString("NoInterpolation", resourceCulture);
            }
        }
        
        public static string NoIssuingAuthoritiesFound {
            get {
                return ResourceManager.GetString("NoIssuingAuthoritiesFound", resourceCulture);
            }
        }
        
        public static string NoItemsAvailable {
            get {
                return ResourceManager.GetString("NoItemsAvailable", resourceCulture);
            }
        }
        
        public static string NoLocationData {
            get {
                return ResourceManager.GetString("NoLocationData", resourceCulture);
            }
        }
        
        public static string NoMatchFound {
            get {
                return ResourceManager.GetString("NoMatchFound", resourceCulture);
            }
        }
        
        public static string NoMonitoringSchedules {
            get {
                return ResourceManager.GetString("NoMonitoringSchedules", resourceCulture);
            }
        }
        
        public static string NoMonitoringSchedulesAvailableToAdd {
            get {
                return ResourceManager.GetString("NoMonitoringSchedulesAvailableToAdd", resourceCulture);
            }
        }
        
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        public static string NoneAvailable {
            get {
                return ResourceManager.GetString("NoneAvailable", resourceCulture);
            }
        }
        
        public static string NoneClear {
            get {
                return ResourceManager.GetString("NoneClear", resourceCulture);
            }
        }
        
        public static string NoneFound {
            get {
                return ResourceManager.GetString("NoneFound", resourceCulture);
            }
        }
        
        public static string NoneSelected {
            get {
                return ResourceManager.GetString("NoneSelected", resourceCulture);
            }
        }
        
        public static string NonNumericProcessing {
            get {
                return ResourceManager.GetString("NonNumericProcessing", resourceCulture);
            }
        }
        
        public static string NoObligationConditions {
            get {
                return ResourceManager.GetString("NoObligationConditions", resourceCulture);
            }
        }
        
        public static string NoObligationForGroup {
            get {
                return ResourceManager.GetString("NoObligationForGroup", resourceCulture);
            }
        }
        
        public static string NoObligationGroups {
            get {
                return ResourceManager.GetString("NoObligationGroups", resourceCulture);
            }
        }
        
        public static string NoObligations {
            get {
                return ResourceManager.GetString("NoObligations", resourceCulture);
            }
        }
        
        public static string NoObligationsHaveBeenFound {
            get {
                return ResourceManager.GetString("NoObligationsHaveBeenFound", resourceCulture);
            }
        }
        
        public static string NoObligationsInGroup {
            get {
                return ResourceManager.GetString("NoObligationsInGroup", resourceCulture);
            }
        }
        
        public static string NoObligationTypesFound {
            get {
                return ResourceManager.GetString("NoObligationTypesFound", resourceCulture);
            }
        }
        
        public static string Noon {
            get {
                return ResourceManager.GetString("Noon", resourceCulture);
            }
        }
        
        public static string NoOtherReadingsFound {
            get {
                return ResourceManager.GetString("NoOtherReadingsFound", resourceCulture);
            }
        }
        
        public static string NoPermissionToViewDashboard {
            get {
                return ResourceManager.GetString("NoPermissionToViewDashboard", resourceCulture);
            }
        }
        
        public static string NoPermissionToViewDataset {
            get {
                return ResourceManager.GetString("NoPermissionToViewDataset", resourceCulture);
            }
        }
        
        public static string NoPermissionToViewItem {
            get {
                return ResourceManager.GetString("NoPermissionToViewItem", resourceCulture);
            }
        }
        
        public static string NoPermissionUpdateSelection {
            get {
                return ResourceManager.GetString("NoPermissionUpdateSelection", resourceCulture);
            }
        }
        
        public static string NoPoliciesAdminLink {
            get {
                return ResourceManager.GetString("NoPoliciesAdminLink", resourceCulture);
            }
        }
        
        public static string NoPolicyConditions {
            get {
                return ResourceManager.GetString("NoPolicyConditions", resourceCulture);
            }
        }
        
        public static string NoPreview {
            get {
                return ResourceManager.GetString("NoPreview", resourceCulture);
            }
        }
        
        public static string NoReport {
            get {
                return ResourceManager.GetString("NoReport", resourceCulture);
            }
        }
        
        public static string NoReportAvailable {
            get {
                return ResourceManager.GetString("NoReportAvailable", resourceCulture);
            }
        }
        
        public static string NoReportsConfigured {
            get {
                return ResourceManager.GetString("NoReportsConfigured", resourceCulture);
            }
        }
        
        public static string NoResult {
            get {
                return ResourceManager.GetString("NoResult", resourceCulture);
            }
        }
        
        public static string NoResultsFound {
            get {
                return ResourceManager.GetString("NoResultsFound", resourceCulture);
            }
        }
        
        public static string NormalMode {
            get {
                return ResourceManager.GetString("NormalMode", resourceCulture);
            }
        }
        
        public static string NoRowsToShow {
            get {
                return ResourceManager.GetString("NoRowsToShow", resourceCulture);
            }
        }
        
        public static string NoRules {
            get {
                return ResourceManager.GetString("NoRules", resourceCulture);
            }
        }
        
        public static string NoSamplePointGroup {
            get {
                return ResourceManager.GetString("NoSamplePointGroup", resourceCulture);
            }
        }
        
        public static string NoSamplepointsavailable {
            get {
                return ResourceManager.GetString("NoSamplepointsavailable", resourceCulture);
            }
        }
        
        public static string NoSamplePointsHasBeenSetForThisSelection {
            get {
                return ResourceManager.GetString("NoSamplePointsHasBeenSetForThisSelection", resourceCulture);
            }
        }
        
        public static string NoSamplePointsHaveBeenSetForThisSelection {
            get {
                return ResourceManager.GetString("NoSamplePointsHaveBeenSetForThisSelection", resourceCulture);
            }
        }
        
        public static string NoSamplePointsSelected {
            get {
                return ResourceManager.GetString("NoSamplePointsSelected", resourceCulture);
            }
        }
        
        public static string NoSampleType {
            get {
                return ResourceManager.GetString("NoSampleType", resourceCulture);
            }
        }
        
        public static string NoScheduledTasksAvailableToAdd {
            get {
                return ResourceManager.GetString("NoScheduledTasksAvailableToAdd", resourceCulture);
            }
        }
        
        public static string NoSelectionAdmin {
            get {
                return ResourceManager.GetString("NoSelectionAdmin", resourceCulture);
            }
        }
        
        public static string NoSelectionAssignedNoAdmin {
            get {
                return ResourceManager.GetString("NoSelectionAssignedNoAdmin", resourceCulture);
            }
        }
        
        public static string NoSelections {
            get {
                return ResourceManager.GetString("NoSelections", resourceCulture);
            }
        }
        
        public static string NoSelectionsChangeDatabase {
            get {
                return ResourceManager.GetString("NoSelectionsChangeDatabase", resourceCulture);
            }
        }
        
        public static string NoSelectionsForCustomForm {
            get {
                return ResourceManager.GetString("NoSelectionsForCustomForm", resourceCulture);
            }
        }
        
        public static string NoSelectionsGranted {
            get {
                return ResourceManager.GetString("NoSelectionsGranted", resourceCulture);
            }
        }
        
        public static string NoSelectionsNoAdmin {
            get {
                return ResourceManager.GetString("NoSelectionsNoAdmin", resourceCulture);
            }
        }
        
        public static string NoSitesavailable {
            get {
                return ResourceManager.GetString("NoSitesavailable", resourceCulture);
            }
        }
        
        public static string NoSitesSelected {
            get {
                return ResourceManager.GetString("NoSitesSelected", resourceCulture);
            }
        }
        
        public static string NoSummariseWithCompliance {
            get {
                return ResourceManager.GetString("NoSummariseWithCompliance", resourceCulture);
            }
        }
        
        public static string Not_Set {
            get {
                return ResourceManager.GetString("Not_Set", resourceCulture);
            }
        }
        
        public static string NotApplicable {
            get {
                return ResourceManager.GetString("NotApplicable", resourceCulture);
            }
        }
        
        public static string NotAssigned {
            get {
                return ResourceManager.GetString("NotAssigned", resourceCulture);
            }
        }
        
        public static string NotAvailableInWinAuth {
            get {
                return ResourceManager.GetString("NotAvailableInWinAuth", resourceCulture);
            }
        }
        
        public static string NotBlank {
            get {
                return ResourceManager.GetString("NotBlank", resourceCulture);
            }
        }
        
        public static string NotChartingData {
            get {
                return ResourceManager.GetString("NotChartingData", resourceCulture);
            }
        }
        
        public static string NotCompliant {
            get {
                return ResourceManager.GetString("NotCompliant", resourceCulture);
            }
        }
        
        public static string NotCompliantButNotSignificant {
            get {
                return ResourceManager.GetString("NotCompliantButNotSignificant", resourceCulture);
            }
        }
        
        public static string NotContains {
            get {
                return ResourceManager.GetString("NotContains", resourceCulture);
            }
        }
        
        public static string NotEqual {
            get {
                return ResourceManager.GetString("NotEqual", resourceCulture);
            }
        }
        
        public static string NotEquals {
            get {
                return ResourceManager.GetString("NotEquals", resourceCulture);
            }
        }
        
        public static string NothingFound {
            get {
                return ResourceManager.GetString("NothingFound", resourceCulture);
            }
        }
        
        public static string NothingToResolve {
            get {
                return ResourceManager.GetString("NothingToResolve", resourceCulture);
            }
        }
        
        public static string NothingWasFound {
            get {
                return ResourceManager.GetString("NothingWasFound", resourceCulture);
            }
        }
        
        public static string NoThirdPartyContentPrinted {
            get {
                return ResourceManager.GetString("NoThirdPartyContentPrinted", resourceCulture);
            }
        }
        
        public static string NotLinked {
            get {
                return ResourceManager.GetString("NotLinked", resourceCulture);
            }
        }

        public static string NotLockedOut {
            get {
                return ResourceManager.GetString("NotLockedOut", resourceCulture);
            }
        }
        
        public static string NotLoggedIn {
            get {
                return ResourceManager.GetString("NotLoggedIn", resourceCulture);
            }
        }
        
        public static string NotLongEnough {
            get {
                return ResourceManager.GetString("NotLongEnough", resourceCulture);
            }
        }
        
        public static string NotOwner {
            get {
                return ResourceManager.GetString("NotOwner", resourceCulture);
            }
        }
        
        public static string NotProcessed {
            get {
                return ResourceManager.GetString("NotProcessed", resourceCulture);
            }
        }
        
        public static string NotSelected {
            get {
                return ResourceManager.GetString("NotSelected", resourceCulture);
            }
        }
        
        public static string NotSet {
            get {
                return ResourceManager.GetString("NotSet", resourceCulture);
            }
        }
        
        public static string NotSetUpYet {
            get {
                return ResourceManager.GetString("NotSetUpYet", resourceCulture);
            }
        }
        
        public static string NotStarted {
            get {
                return ResourceManager.GetString("NotStarted", resourceCulture);
            }
        }
        
        public static string NotSupportedInWeb {
            get {
                return ResourceManager.GetString("NotSupportedInWeb", resourceCulture);
            }
        }
        
        public static string NoUnassignedSelectionsForCustomForm {
            get {
                return ResourceManager.GetString("NoUnassignedSelectionsForCustomForm", resourceCulture);
            }
        }
        
        public static string NoUserDefinedFieldForGroup {
            get {
                return ResourceManager.GetString("NoUserDefinedFieldForGroup", resourceCulture);
            }
        }
        
        public static string NoUserDefinedFieldOrGroup {
            get {
                return ResourceManager.GetString("NoUserDefinedFieldOrGroup", resourceCulture);
            }
        }
        
        public static string NoUserDefinedFields {
            get {
                return ResourceManager.GetString("NoUserDefinedFields", resourceCulture);
            }
        }
        
        public static string NoVariablesavailable {
            get {
                return ResourceManager.GetString("NoVariablesavailable", resourceCulture);
            }
        }
        
        public static string NoVariablesSelected {
            get {
                return ResourceManager.GetString("NoVariablesSelected", resourceCulture);
            }
        }
        
        public static string November {
            get {
                return ResourceManager.GetString("November", resourceCulture);
            }
        }
        
        public static string Now {
            get {
                return ResourceManager.GetString("Now", resourceCulture);
            }
        }
        
        public static string Nuclear_Power_Plant {
            get {
                return ResourceManager.GetString("Nuclear-Power-Plant", resourceCulture);
            }
        }
        
        public static string NumberOfExceedances {
            get {
                return ResourceManager.GetString("NumberOfExceedances", resourceCulture);
            }
        }
        
        public static string NumberOfSDs {
            get {
                return ResourceManager.GetString("NumberOfSDs", resourceCulture);
            }
        }
        
        public static string NumberOfSegments {
            get {
                return ResourceManager.GetString("NumberOfSegments", resourceCulture);
            }
        }
        
        public static string NumberRequired {
            get {
                return ResourceManager.GetString("NumberRequired", resourceCulture);
            }
        }
        
        public static string NumericCount {
            get {
                return ResourceManager.GetString("NumericCount", resourceCulture);
            }
        }
        
        public static string NumericMatchingOptions {
            get {
                return ResourceManager.GetString("NumericMatchingOptions", resourceCulture);
            }
        }
        
        public static string NumericValue {
            get {
                return ResourceManager.GetString("NumericValue", resourceCulture);
            }
        }
        
        public static string NumerOfExceedances {
            get {
                return ResourceManager.GetString("NumerOfExceedances", resourceCulture);
            }
        }
        
        public static string OBC_Comment {
            get {
                return ResourceManager.GetString("OBC_Comment", resourceCulture);
            }
        }
        
        public static string OBC_ConditionStatus {
            get {
                return ResourceManager.GetString("OBC_ConditionStatus", resourceCulture);
            }
        }
        
        public static string OBC_Dashboard {
            get {
                return ResourceManager.GetString("OBC_Dashboard", resourceCulture);
            }
        }
        
        public static string OBC_Name {
            get {
                return ResourceManager.GetString("OBC_Name", resourceCulture);
            }
        }
        
        public static string OBC_NoConditions {
            get {
                return ResourceManager.GetString("OBC_NoConditions", resourceCulture);
            }
        }
        
        public static string OBC_ResponsibleContact {
            get {
                return ResourceManager.GetString("OBC_ResponsibleContact", resourceCulture);
            }
        }
        
        public static string OBC_S1UDF1 {
            get {
                return ResourceManager.GetString("OBC_S1UDF1", resourceCulture);
            }
        }
        
        public static string OBC_S1UDF2 {
            get {
                return ResourceManager.GetString("OBC_S1UDF2", resourceCulture);
            }
        }
        
        public static string OBC_S1UDF3 {
            get {
                return ResourceManager.GetString("OBC_S1UDF3", resourceCulture);
            }
        }
        
        public static string OBC_S1UDF4 {
            get {
                return ResourceManager.GetString("OBC_S1UDF4", resourceCulture);
            }
        }
        
        public static string OBC_S1UDF5 {
            get {
                return ResourceManager.GetString("OBC_S1UDF5", resourceCulture);
            }
        }
        
        public static string OBC_S2UDF1 {
            get {
                return ResourceManager.GetString("OBC_S2UDF1", resourceCulture);
            }
        }
        
        public static string OBC_S2UDF2 {
            get {
                return ResourceManager.GetString("OBC_S2UDF2", resourceCulture);
            }
        }
        
        public static string OBC_S2UDF3 {
            get {
                return ResourceManager.GetString("OBC_S2UDF3", resourceCulture);
            }
        }
        
        public static string OBC_S2UDF4 {
            get {
                return ResourceManager.GetString("OBC_S2UDF4", resourceCulture);
            }
        }
        
        public static string OBC_S2UDF5 {
            get {
                return ResourceManager.GetString("OBC_S2UDF5", resourceCulture);
            }
        }
        
        public static string OBC_Selection {
            get {
                return ResourceManager.GetString("OBC_Selection", resourceCulture);
            }
        }
        
        public static string OBC_Type {
            get {
                return ResourceManager.GetString("OBC_Type", resourceCulture);
            }
        }
        
        public static string OBC_UDF_ConditionStatus_Option1 {
            get {
                return ResourceManager.GetString("OBC_UDF_ConditionStatus_Option1", resourceCulture);
            }
        }
        
        public static string OBC_UDF_ConditionStatus_Option2 {
            get {
                return ResourceManager.GetString("OBC_UDF_ConditionStatus_Option2", resourceCulture);
            }
        }
        
        public static string OBC_UDF1 {
            get {
                return ResourceManager.GetString("OBC_UDF1", resourceCulture);
            }
        }
        
        public static string OBC_UDF2 {
            get {
                return ResourceManager.GetString("OBC_UDF2", resourceCulture);
            }
        }
        
        public static string OBC_UDF3 {
            get {
                return ResourceManager.GetString("OBC_UDF3", resourceCulture);
            }
        }
        
        public static string OBC_UDF4 {
            get {
                return ResourceManager.GetString("OBC_UDF4", resourceCulture);
            }
        }
        
        public static string OBC_UDF5 {
            get {
                return ResourceManager.GetString("OBC_UDF5", resourceCulture);
            }
        }
        
        public static string Object {
            get {
                return ResourceManager.GetString("Object", resourceCulture);
            }
        }
        
        public static string ObjectAccess {
            get {
                return ResourceManager.GetString("ObjectAccess", resourceCulture);
            }
        }
        
        public static string ObjectAccessOptionsSaved {
            get {
                return ResourceManager.GetString("ObjectAccessOptionsSaved", resourceCulture);
            }
        }
        
        public static string ObjectAudit {
            get {
                return ResourceManager.GetString("ObjectAudit", resourceCulture);
            }
        }
        
        public static string ObjectImportConfirmUpdateSelectionsQuestion {
            get {
                return ResourceManager.GetString("ObjectImportConfirmUpdateSelectionsQuestion", resourceCulture);
            }
        }
        
        public static string ObjectImporter {
            get {
                return ResourceManager.GetString("ObjectImporter", resourceCulture);
            }
        }
        
        public static string ObjectImporterSamplePointNotesHeading {
            get {
                return ResourceManager.GetString("ObjectImporterSamplePointNotesHeading", resourceCulture);
            }
        }
        
        public static string ObjectImporterSystemCulture {
            get {
                return ResourceManager.GetString("ObjectImporterSystemCulture", resourceCulture);
            }
        }
        
        public static string ObjectImporterUserCultureNote {
            get {
                return ResourceManager.GetString("ObjectImporterUserCultureNote", resourceCulture);
            }
        }
        
        public static string ObjectImporterVariableColourFormatNote {
            get {
                return ResourceManager.GetString("ObjectImporterVariableColourFormatNote", resourceCulture);
            }
        }
        
        public static string ObjectImporterVariableNotesHeading {
            get {
                return ResourceManager.GetString("ObjectImporterVariableNotesHeading", resourceCulture);
            }
        }
        
        public static string ObjectImporterVariableTypeMustBeOneOfTheFollowing {
            get {
                return ResourceManager.GetString("ObjectImporterVariableTypeMustBeOneOfTheFollowing", resourceCulture);
            }
        }
        
        public static string ObjectImportLog {
            get {
                return ResourceManager.GetString("ObjectImportLog", resourceCulture);
            }
        }
        
        public static string ObjectManagement {
            get {
                return ResourceManager.GetString("ObjectManagement", resourceCulture);
            }
        }
        
        public static string ObjectName {
            get {
                return ResourceManager.GetString("ObjectName", resourceCulture);
            }
        }
        
        public static string ObjectOptions {
            get {
                return ResourceManager.GetString("ObjectOptions", resourceCulture);
            }
        }
        
        public static string ObjectOptionsSaved {
            get {
                return ResourceManager.GetString("ObjectOptionsSaved", resourceCulture);
            }
        }
        
        public static string ObjectRequired {
            get {
                return ResourceManager.GetString("ObjectRequired", resourceCulture);
            }
        }
        
        public static string ObjectType {
            get {
                return ResourceManager.GetString("ObjectType", resourceCulture);
            }
        }
        
        public static string ObjectTypeRequired {
            get {
                return ResourceManager.GetString("ObjectTypeRequired", resourceCulture);
            }
        }
        
        public static string Obligation {
            get {
                return ResourceManager.GetString("Obligation", resourceCulture);
            }
        }
        
        public static string ObligationAccess {
            get {
                return ResourceManager.GetString("ObligationAccess", resourceCulture);
            }
        }
        
        public static string ObligationAdmin {
            get {
                return ResourceManager.GetString("ObligationAdmin", resourceCulture);
            }
        }
        
        public static string ObligationAuthorityRequired {
            get {
                return ResourceManager.GetString("ObligationAuthorityRequired", resourceCulture);
            }
        }
        
        public static string ObligationComplianceActionPlanReport {
            get {
                return ResourceManager.GetString("ObligationComplianceActionPlanReport", resourceCulture);
            }
        }
        
        public static string ObligationComplianceActionPlanReport2monthspastandFuture {
            get {
                return ResourceManager.GetString("ObligationComplianceActionPlanReport2monthspastandFuture", resourceCulture);
            }
        }
        
        public static string ObligationCondition {
            get {
                return ResourceManager.GetString("ObligationCondition", resourceCulture);
            }
        }
        
        public static string ObligationConditionName {
            get {
                return ResourceManager.GetString("ObligationConditionName", resourceCulture);
            }
        }
        
        public static string ObligationConditions {
            get {
                return ResourceManager.GetString("ObligationConditions", resourceCulture);
            }
        }
        
        public static string ObligationConditionType {
            get {
                return ResourceManager.GetString("ObligationConditionType", resourceCulture);
            }
        }
        
        public static string ObligationConditionTypes {
            get {
                return ResourceManager.GetString("ObligationConditionTypes", resourceCulture);
            }
        }
        
        public static string ObligationConditionTypeTree {
            get {
                return ResourceManager.GetString("ObligationConditionTypeTree", resourceCulture);
            }
        }
        
        public static string ObligationConditionUserDefinedFields {
            get {
                return ResourceManager.GetString("ObligationConditionUserDefinedFields", resourceCulture);
            }
        }
        
        public static string ObligationGroup {
            get {
                return ResourceManager.GetString("ObligationGroup", resourceCulture);
            }
        }
        
        public static string ObligationGroupDetails {
            get {
                return ResourceManager.GetString("ObligationGroupDetails", resourceCulture);
            }
        }
    }
}
