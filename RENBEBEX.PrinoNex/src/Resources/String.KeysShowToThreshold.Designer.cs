namespace Resources {
    using System;
    
    
    internal partial class String {
        
        internal static string ShowAreaName {
            get {
                return ResourceManager.GetString("ShowAreaName", resourceCulture);
            }
        }
        
        internal static string ShowGraph {
            get {
                return ResourceManager.GetString("ShowGraph", resourceCulture);
            }
        }
        
        internal static string ShowHideToolbar {
            get {
                return ResourceManager.GetString("ShowHideToolbar", resourceCulture);
            }
        }
        
        internal static string ShowInTable {
            get {
                return ResourceManager.GetString("ShowInTable", resourceCulture);
            }
        }
        
        internal static string ShowLegend {
            get {
                return ResourceManager.GetString("ShowLegend", resourceCulture);
            }
        }
        
        internal static string ShowMapTableTrendIndicator {
            get {
                return ResourceManager.GetString("ShowMapTableTrendIndicator", resourceCulture);
            }
        }
        
        internal static string ShowMDEGrid {
            get {
                return ResourceManager.GetString("ShowMDEGrid", resourceCulture);
            }
        }
        
        internal static string ShowSampleRef {
            get {
                return ResourceManager.GetString("ShowSampleRef", resourceCulture);
            }
        }
        
        internal static string ShowSampleType {
            get {
                return ResourceManager.GetString("ShowSampleType", resourceCulture);
            }
        }
        
        internal static string ShowThisInTheMPFieldDataEntrySystem {
            get {
                return ResourceManager.GetString("ShowThisInTheMPFieldDataEntrySystem", resourceCulture);
            }
        }
        
        internal static string ShowTime {
            get {
                return ResourceManager.GetString("ShowTime", resourceCulture);
            }
        }
        
        internal static string ShowVariablesDS {
            get {
                return ResourceManager.GetString("ShowVariablesDS", resourceCulture);
            }
        }
        
        internal static string Sigma {
            get {
                return ResourceManager.GetString("Sigma", resourceCulture);
            }
        }
        
        internal static string Significant {
            get {
                return ResourceManager.GetString("Significant", resourceCulture);
            }
        }
        
        internal static string SignificantIsRequired {
            get {
                return ResourceManager.GetString("SignificantIsRequired", resourceCulture);
            }
        }
        
        internal static string SignInMicrosoft {
            get {
                return ResourceManager.GetString("SignInMicrosoft", resourceCulture);
            }
        }
        
        internal static string SignOut {
            get {
                return ResourceManager.GetString("SignOut", resourceCulture);
            }
        }
        
        internal static string SingleFileImportWizard {
            get {
                return ResourceManager.GetString("SingleFileImportWizard", resourceCulture);
            }
        }
        
        internal static string SingleGraph {
            get {
                return ResourceManager.GetString("SingleGraph", resourceCulture);
            }
        }
        
        internal static string SingleGraphMultipleSamplePoints {
            get {
                return ResourceManager.GetString("SingleGraphMultipleSamplePoints", resourceCulture);
            }
        }
        
        internal static string SingleQuote {
            get {
                return ResourceManager.GetString("SingleQuote", resourceCulture);
            }
        }
        
        internal static string SingleReportingFolder {
            get {
                return ResourceManager.GetString("SingleReportingFolder", resourceCulture);
            }
        }
        
        internal static string SingleReportingFolderDescription {
            get {
                return ResourceManager.GetString("SingleReportingFolderDescription", resourceCulture);
            }
        }
        
        internal static string SINGLE_FILE_IMPORTER {
            get {
                return ResourceManager.GetString("SINGLE_FILE_IMPORTER", resourceCulture);
            }
        }
        
        internal static string SiteActionPlan {
            get {
                return ResourceManager.GetString("SiteActionPlan", resourceCulture);
            }
        }
        
        internal static string SiteActionPlan_PartA {
            get {
                return ResourceManager.GetString("SiteActionPlan_PartA", resourceCulture);
            }
        }
        
        internal static string SiteActionPlan_PartB {
            get {
                return ResourceManager.GetString("SiteActionPlan_PartB", resourceCulture);
            }
        }
        
        internal static string SiteAdd {
            get {
                return ResourceManager.GetString("SiteAdd", resourceCulture);
            }
        }
        
        internal static string SiteGroupUdf {
            get {
                return ResourceManager.GetString("SiteGroupUdf", resourceCulture);
            }
        }
        
        internal static string SiteManagement {
            get {
                return ResourceManager.GetString("SiteManagement", resourceCulture);
            }
        }
        
        internal static string SitesToMonitor {
            get {
                return ResourceManager.GetString("SitesToMonitor", resourceCulture);
            }
        }
        
        internal static string SiteToMonitor {
            get {
                return ResourceManager.GetString("SiteToMonitor", resourceCulture);
            }
        }
        
        internal static string SiteUdf {
            get {
                return ResourceManager.GetString("SiteUdf", resourceCulture);
            }
        }
        
        internal static string SixMonths {
            get {
                return ResourceManager.GetString("SixMonths", resourceCulture);
            }
        }
        
        internal static string Size {
            get {
                return ResourceManager.GetString("Size", resourceCulture);
            }
        }
        
        internal static string SizeKB {
            get {
                return ResourceManager.GetString("SizeKB", resourceCulture);
            }
        }
        
        internal static string Slices {
            get {
                return ResourceManager.GetString("Slices", resourceCulture);
            }
        }
        
        internal static string SmsProviderDomain {
            get {
                return ResourceManager.GetString("SmsProviderDomain", resourceCulture);
            }
        }
        
        internal static string SmsProviderDomainDescription {
            get {
                return ResourceManager.GetString("SmsProviderDomainDescription", resourceCulture);
            }
        }
        
        internal static string SOGRAISA_IMPORT {
            get {
                return ResourceManager.GetString("SOGRAISA_IMPORT", resourceCulture);
            }
        }
        
        internal static string SomeRecordsNotImported {
            get {
                return ResourceManager.GetString("SomeRecordsNotImported", resourceCulture);
            }
        }
        
        internal static string SomeRowsAreDuplicates {
            get {
                return ResourceManager.GetString("SomeRowsAreDuplicates", resourceCulture);
            }
        }
        
        internal static string SorryErrorOccurred {
            get {
                return ResourceManager.GetString("SorryErrorOccurred", resourceCulture);
            }
        }
        
        internal static string SorryErrorOccurred1 {
            get {
                return ResourceManager.GetString("SorryErrorOccurred1", resourceCulture);
            }
        }
        
        internal static string SorryErrorOccurred2 {
            get {
                return ResourceManager.GetString("SorryErrorOccurred2", resourceCulture);
            }
        }
        
        internal static string SorryErrorOccurred3 {
            get {
                return ResourceManager.GetString("SorryErrorOccurred3", resourceCulture);
            }
        }
        
        internal static string SorryYouHaveNoFreeLicencesLeftToAdd {
            get {
                return ResourceManager.GetString("SorryYouHaveNoFreeLicencesLeftToAdd", resourceCulture);
            }
        }
        
        internal static string SourceAdd {
            get {
                return ResourceManager.GetString("SourceAdd", resourceCulture);
            }
        }
        
        internal static string SourceFilter {
            get {
                return ResourceManager.GetString("SourceFilter", resourceCulture);
            }
        }
        
        internal static string Space {
            get {
                return ResourceManager.GetString("Space", resourceCulture);
            }
        }
        
        internal static string SpecialRule {
            get {
                return ResourceManager.GetString("SpecialRule", resourceCulture);
            }
        }
        
        internal static string SpsWithData {
            get {
                return ResourceManager.GetString("SpsWithData", resourceCulture);
            }
        }
        
        internal static string Stack {
            get {
                return ResourceManager.GetString("Stack", resourceCulture);
            }
        }
        
        internal static string StandardDeviation {
            get {
                return ResourceManager.GetString("StandardDeviation", resourceCulture);
            }
        }
        
        internal static string StandardExports {
            get {
                return ResourceManager.GetString("StandardExports", resourceCulture);
            }
        }
        
        internal static string Star {
            get {
                return ResourceManager.GetString("Star", resourceCulture);
            }
        }
        
        internal static string StartDate {
            get {
                return ResourceManager.GetString("StartDate", resourceCulture);
            }
        }
        
        internal static string StartFromBlank {
            get {
                return ResourceManager.GetString("StartFromBlank", resourceCulture);
            }
        }
        
        internal static string StartMonth {
            get {
                return ResourceManager.GetString("StartMonth", resourceCulture);
            }
        }
        
        internal static string StartsWith {
            get {
                return ResourceManager.GetString("StartsWith", resourceCulture);
            }
        }
        
        internal static string StartTime {
            get {
                return ResourceManager.GetString("StartTime", resourceCulture);
            }
        }
        
        internal static string StartVisitRecordOn {
            get {
                return ResourceManager.GetString("StartVisitRecordOn", resourceCulture);
            }
        }
        
        internal static string StartVisitRecordOnFixedDay {
            get {
                return ResourceManager.GetString("StartVisitRecordOnFixedDay", resourceCulture);
            }
        }
        
        internal static string StatisticalReport {
            get {
                return ResourceManager.GetString("StatisticalReport", resourceCulture);
            }
        }
        
        internal static string Statisticsbyvariable {
            get {
                return ResourceManager.GetString("Statisticsbyvariable", resourceCulture);
            }
        }
        
        internal static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        internal static string StatusDetail {
            get {
                return ResourceManager.GetString("StatusDetail", resourceCulture);
            }
        }
        
        internal static string StatusDetail_0 {
            get {
                return ResourceManager.GetString("StatusDetail_0", resourceCulture);
            }
        }
        
        internal static string StatusDetail_1 {
            get {
                return ResourceManager.GetString("StatusDetail_1", resourceCulture);
            }
        }
        
        internal static string StatusDetail_2 {
            get {
                return ResourceManager.GetString("StatusDetail_2", resourceCulture);
            }
        }
        
        internal static string StatusDetail_3 {
            get {
                return ResourceManager.GetString("StatusDetail_3", resourceCulture);
            }
        }
        
        internal static string StatusDetail_4 {
            get {
                return ResourceManager.GetString("StatusDetail_4", resourceCulture);
            }
        }
        
        internal static string StatusDetail_5 {
            get {
                return ResourceManager.GetString("StatusDetail_5", resourceCulture);
            }
        }
        
        internal static string StatusDetail_6 {
            get {
                return ResourceManager.GetString("StatusDetail_6", resourceCulture);
            }
        }
        
        internal static string StatusDetail_7 {
            get {
                return ResourceManager.GetString("StatusDetail_7", resourceCulture);
            }
        }
        
        internal static string StatusReport {
            get {
                return ResourceManager.GetString("StatusReport", resourceCulture);
            }
        }
        
        internal static string StatusReportDetails {
            get {
                return ResourceManager.GetString("StatusReportDetails", resourceCulture);
            }
        }
        
        internal static string StatusReportEmailDone {
            get {
                return ResourceManager.GetString("StatusReportEmailDone", resourceCulture);
            }
        }
        
        internal static string StatusReportEmailOff {
            get {
                return ResourceManager.GetString("StatusReportEmailOff", resourceCulture);
            }
        }
        
        internal static string StatusReportEmailPending {
            get {
                return ResourceManager.GetString("StatusReportEmailPending", resourceCulture);
            }
        }
        
        internal static string StatusRequired {
            get {
                return ResourceManager.GetString("StatusRequired", resourceCulture);
            }
        }
        
        internal static string StoreCalculationResultsAgainst {
            get {
                return ResourceManager.GetString("StoreCalculationResultsAgainst", resourceCulture);
            }
        }
        
        internal static string StoreCalculationResultsAgainstThisSamplePoint {
            get {
                return ResourceManager.GetString("StoreCalculationResultsAgainstThisSamplePoint", resourceCulture);
            }
        }
        
        internal static string Street {
            get {
                return ResourceManager.GetString("Street", resourceCulture);
            }
        }
        
        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        internal static string StringDelimiter {
            get {
                return ResourceManager.GetString("StringDelimiter", resourceCulture);
            }
        }
        
        internal static string Subject {
            get {
                return ResourceManager.GetString("Subject", resourceCulture);
            }
        }
        
        internal static string Submit {
            get {
                return ResourceManager.GetString("Submit", resourceCulture);
            }
        }
        
        internal static string Subset {
            get {
                return ResourceManager.GetString("Subset", resourceCulture);
            }
        }
        
        internal static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        internal static string SuccessAwaitingValidation {
            get {
                return ResourceManager.GetString("SuccessAwaitingValidation", resourceCulture);
            }
        }
        
        internal static string SuccessfullyCopiedTo {
            get {
                return ResourceManager.GetString("SuccessfullyCopiedTo", resourceCulture);
            }
        }
        
        internal static string SuccessfullyMovedToDashboard {
            get {
                return ResourceManager.GetString("SuccessfullyMovedToDashboard", resourceCulture);
            }
        }
        
        internal static string SuccessStatus {
            get {
                return ResourceManager.GetString("SuccessStatus", resourceCulture);
            }
        }
        
        internal static string Suggestion {
            get {
                return ResourceManager.GetString("Suggestion", resourceCulture);
            }
        }
        
        internal static string SuiteConfirmUpdateSelectionsQuestion {
            get {
                return ResourceManager.GetString("SuiteConfirmUpdateSelectionsQuestion", resourceCulture);
            }
        }
        
        internal static string Sum {
            get {
                return ResourceManager.GetString("Sum", resourceCulture);
            }
        }
        
        internal static string Summarisation {
            get {
                return ResourceManager.GetString("Summarisation", resourceCulture);
            }
        }
        
        internal static string Summarise {
            get {
                return ResourceManager.GetString("Summarise", resourceCulture);
            }
        }
        
        internal static string Summarised {
            get {
                return ResourceManager.GetString("Summarised", resourceCulture);
            }
        }
        
        internal static string SummariseLine {
            get {
                return ResourceManager.GetString("SummariseLine", resourceCulture);
            }
        }
        
        internal static string Summary {
            get {
                return ResourceManager.GetString("Summary", resourceCulture);
            }
        }
        
        internal static string Summarybyvariablereport {
            get {
                return ResourceManager.GetString("Summarybyvariablereport", resourceCulture);
            }
        }
        
        internal static string SummaryData {
            get {
                return ResourceManager.GetString("SummaryData", resourceCulture);
            }
        }
        
        internal static string SummaryFunction {
            get {
                return ResourceManager.GetString("SummaryFunction", resourceCulture);
            }
        }
        
        internal static string SummaryType {
            get {
                return ResourceManager.GetString("SummaryType", resourceCulture);
            }
        }
        
        internal static string sumTo {
            get {
                return ResourceManager.GetString("sumTo", resourceCulture);
            }
        }
        
        internal static string Sunday {
            get {
                return ResourceManager.GetString("Sunday", resourceCulture);
            }
        }
        
        internal static string SuppressColumns {
            get {
                return ResourceManager.GetString("SuppressColumns", resourceCulture);
            }
        }
        
        internal static string SurveyDate {
            get {
                return ResourceManager.GetString("SurveyDate", resourceCulture);
            }
        }
        
        internal static string Surveyor {
            get {
                return ResourceManager.GetString("Surveyor", resourceCulture);
            }
        }
        
        internal static string System {
            get {
                return ResourceManager.GetString("System", resourceCulture);
            }
        }
        
        internal static string SystemAdministration {
            get {
                return ResourceManager.GetString("SystemAdministration", resourceCulture);
            }
        }
        
        internal static string SystemAlerts {
            get {
                return ResourceManager.GetString("SystemAlerts", resourceCulture);
            }
        }
        
        internal static string SystemAlerts_NoResults {
            get {
                return ResourceManager.GetString("SystemAlerts_NoResults", resourceCulture);
            }
        }
        
        internal static string SystemAlerts_ServiceNotRunning {
            get {
                return ResourceManager.GetString("SystemAlerts_ServiceNotRunning", resourceCulture);
            }
        }
        
        internal static string Tab {
            get {
                return ResourceManager.GetString("Tab", resourceCulture);
            }
        }
        
        internal static string Table {
            get {
                return ResourceManager.GetString("Table", resourceCulture);
            }
        }
        
        internal static string TableRowLockLost {
            get {
                return ResourceManager.GetString("TableRowLockLost", resourceCulture);
            }
        }
        
        internal static string Tables {
            get {
                return ResourceManager.GetString("Tables", resourceCulture);
            }
        }
        
        internal static string TableTimeout {
            get {
                return ResourceManager.GetString("TableTimeout", resourceCulture);
            }
        }
        
        internal static string TakenDateRequired {
            get {
                return ResourceManager.GetString("TakenDateRequired", resourceCulture);
            }
        }
        
        internal static string Task {
            get {
                return ResourceManager.GetString("Task", resourceCulture);
            }
        }
        
        internal static string TaskCreated {
            get {
                return ResourceManager.GetString("TaskCreated", resourceCulture);
            }
        }
        
        internal static string TaskDueToday {
            get {
                return ResourceManager.GetString("TaskDueToday", resourceCulture);
            }
        }
        
        internal static string TaskFailedToCreateOrUpdateFile {
            get {
                return ResourceManager.GetString("TaskFailedToCreateOrUpdateFile", resourceCulture);
            }
        }
        
        internal static string TaskFailedToSendEmail {
            get {
                return ResourceManager.GetString("TaskFailedToSendEmail", resourceCulture);
            }
        }
        
        internal static string TaskFailedToSendEmailWithAttachment {
            get {
                return ResourceManager.GetString("TaskFailedToSendEmailWithAttachment", resourceCulture);
            }
        }
        
        internal static string TaskHappensAfterLinkedTask {
            get {
                return ResourceManager.GetString("TaskHappensAfterLinkedTask", resourceCulture);
            }
        }
        
        internal static string TaskHappensBeforeLinkedTask {
            get {
                return ResourceManager.GetString("TaskHappensBeforeLinkedTask", resourceCulture);
            }
        }
        
        internal static string TaskRanAndCreatedOrUpdatedFile {
            get {
                return ResourceManager.GetString("TaskRanAndCreatedOrUpdatedFile", resourceCulture);
            }
        }
        
        internal static string TaskRanAndSentEmail {
            get {
                return ResourceManager.GetString("TaskRanAndSentEmail", resourceCulture);
            }
        }
        
        internal static string TaskRanAndSentEmailWithAttachment {
            get {
                return ResourceManager.GetString("TaskRanAndSentEmailWithAttachment", resourceCulture);
            }
        }
        
        internal static string TaskRecord {
            get {
                return ResourceManager.GetString("TaskRecord", resourceCulture);
            }
        }
        
        internal static string TaskRecordDeleted {
            get {
                return ResourceManager.GetString("TaskRecordDeleted", resourceCulture);
            }
        }
        
        internal static string TaskRun {
            get {
                return ResourceManager.GetString("TaskRun", resourceCulture);
            }
        }
        
        internal static string Tasks {
            get {
                return ResourceManager.GetString("Tasks", resourceCulture);
            }
        }
        
        internal static string TasksCompleted {
            get {
                return ResourceManager.GetString("TasksCompleted", resourceCulture);
            }
        }
        
        internal static string TaskSkippedThisTimeDueToTaskSettings {
            get {
                return ResourceManager.GetString("TaskSkippedThisTimeDueToTaskSettings", resourceCulture);
            }
        }
        
        internal static string TasksRun {
            get {
                return ResourceManager.GetString("TasksRun", resourceCulture);
            }
        }
        
        internal static string TaskStatus {
            get {
                return ResourceManager.GetString("TaskStatus", resourceCulture);
            }
        }
        
        internal static string TaskTracking {
            get {
                return ResourceManager.GetString("TaskTracking", resourceCulture);
            }
        }
        
        internal static string tblEmailProcessorAction_adminemailwassent {
            get {
                return ResourceManager.GetString("tblEmailProcessorAction_adminemailwassent", resourceCulture);
            }
        }
        
        internal static string tblEmailProcessorAction_attachmentsavedtoimporter {
            get {
                return ResourceManager.GetString("tblEmailProcessorAction_attachmentsavedtoimporter", resourceCulture);
            }
        }
        
        internal static string tblEmailProcessorAction_autoimportfolderdoesnotexistindb {
            get {
                return ResourceManager.GetString("tblEmailProcessorAction_autoimportfolderdoesnotexistindb", resourceCulture);
            }
        }
        
        internal static string tblEmailProcessorAction_couldntsaveinrequestedlocationnopermission {
            get {
                return ResourceManager.GetString("tblEmailProcessorAction_couldntsaveinrequestedlocationnopermission", resourceCulture);
            }
        }
        
        internal static string tblEmailProcessorAction_couldntsaveinrequestedlocationnotfound {
            get {
                return ResourceManager.GetString("tblEmailProcessorAction_couldntsaveinrequestedlocationnotfound", resourceCulture);
            }
        }
        
        internal static string tblEmailProcessorAction_databasedoesnotexist {
            get {
                return ResourceManager.GetString("tblEmailProcessorAction_databasedoesnotexist", resourceCulture);
            }
        }
        
        internal static string tblEmailProcessorAction_emailfailedtomatchanyrule {
            get {
                return ResourceManager.GetString("tblEmailProcessorAction_emailfailedtomatchanyrule", resourceCulture);
            }
        }
        
        internal static string tblEmailProcessorAction_emailmatchedrule {
            get {
                return ResourceManager.GetString("tblEmailProcessorAction_emailmatchedrule", resourceCulture);
            }
        }
        
        internal static string tblEmailProcessorAction_emailprocessinghasstarted {
            get {
                return ResourceManager.GetString("tblEmailProcessorAction_emailprocessinghasstarted", resourceCulture);
            }
        }
        
        internal static string tblEmailProcessorAction_emailwasnotreceived {
            get {
                return ResourceManager.GetString("tblEmailProcessorAction_emailwasnotreceived", resourceCulture);
            }
        }
        
        internal static string tblEmailProcessorAction_emailwasreceived {
            get {
                return ResourceManager.GetString("tblEmailProcessorAction_emailwasreceived", resourceCulture);
            }
        }
        
        internal static string tblEmailProcessorAction_errorsendingadminemail {
            get {
                return ResourceManager.GetString("tblEmailProcessorAction_errorsendingadminemail", resourceCulture);
            }
        }
        
        internal static string tblEmailProcessorAction_failedtoconnecttomailserver {
            get {
                return ResourceManager.GetString("tblEmailProcessorAction_failedtoconnecttomailserver", resourceCulture);
            }
        }
        
        internal static string tblEmailProcessorAction_unknownerroroccured {
            get {
                return ResourceManager.GetString("tblEmailProcessorAction_unknownerroroccured", resourceCulture);
            }
        }
        
        internal static string TechnicianBlank {
            get {
                return ResourceManager.GetString("TechnicianBlank", resourceCulture);
            }
        }
        
        internal static string TechnicianBlankRule {
            get {
                return ResourceManager.GetString("TechnicianBlankRule", resourceCulture);
            }
        }
        
        internal static string Temperature {
            get {
                return ResourceManager.GetString("Temperature", resourceCulture);
            }
        }
        
        internal static string TenYears {
            get {
                return ResourceManager.GetString("TenYears", resourceCulture);
            }
        }
        
        internal static string TertiaryContact {
            get {
                return ResourceManager.GetString("TertiaryContact", resourceCulture);
            }
        }
        
        internal static string TestAccountOptions {
            get {
                return ResourceManager.GetString("TestAccountOptions", resourceCulture);
            }
        }
        
        internal static string TestAccountOptionsDescription {
            get {
                return ResourceManager.GetString("TestAccountOptionsDescription", resourceCulture);
            }
        }
        
        internal static string TestMethod {
            get {
                return ResourceManager.GetString("TestMethod", resourceCulture);
            }
        }
        
        internal static string TestOptions {
            get {
                return ResourceManager.GetString("TestOptions", resourceCulture);
            }
        }
        
        internal static string Test_Tube {
            get {
                return ResourceManager.GetString("Test-Tube", resourceCulture);
            }
        }
        
        internal static string TheGridContainsTooMuchSamplePointAndVariable {
            get {
                return ResourceManager.GetString("TheGridContainsTooMuchSamplePointAndVariable", resourceCulture);
            }
        }
        
        internal static string ThereAreNoBreachesForSelection {
            get {
                return ResourceManager.GetString("ThereAreNoBreachesForSelection", resourceCulture);
            }
        }
        
        internal static string ThereAreNoComplianceLevels {
            get {
                return ResourceManager.GetString("ThereAreNoComplianceLevels", resourceCulture);
            }
        }
        
        internal static string ThereAreNoConditionsForThisConditionType {
            get {
                return ResourceManager.GetString("ThereAreNoConditionsForThisConditionType", resourceCulture);
            }
        }
        
        internal static string ThereAreNoFreeSelections {
            get {
                return ResourceManager.GetString("ThereAreNoFreeSelections", resourceCulture);
            }
        }
        
        internal static string ThereAreNoFurtherUsersToAddToThisFeature {
            get {
                return ResourceManager.GetString("ThereAreNoFurtherUsersToAddToThisFeature", resourceCulture);
            }
        }
        
        internal static string ThereAreNoRelatedSelectionsForThisReport {
            get {
                return ResourceManager.GetString("ThereAreNoRelatedSelectionsForThisReport", resourceCulture);
            }
        }
        
        internal static string ThereAreNoRelatedSuitesForThisGroup {
            get {
                return ResourceManager.GetString("ThereAreNoRelatedSuitesForThisGroup", resourceCulture);
            }
        }
        
        internal static string ThereAreNoSelectionsForThisRole {
            get {
                return ResourceManager.GetString("ThereAreNoSelectionsForThisRole", resourceCulture);
            }
        }
        
        internal static string ThereAreNoSelectionsForThisUser {
            get {
                return ResourceManager.GetString("ThereAreNoSelectionsForThisUser", resourceCulture);
            }
        }
        
        internal static string ThereAreNoThresholdRules {
            get {
                return ResourceManager.GetString("ThereAreNoThresholdRules", resourceCulture);
            }
        }
        
        internal static string ThereAreNoUnrelatedSelectionsForThisReport {
            get {
                return ResourceManager.GetString("ThereAreNoUnrelatedSelectionsForThisReport", resourceCulture);
            }
        }
        
        internal static string ThereAreNoUnrelatedSuitesForThisGroup {
            get {
                return ResourceManager.GetString("ThereAreNoUnrelatedSuitesForThisGroup", resourceCulture);
            }
        }
        
        internal static string ThereAreObligationsRelatedToThisItem {
            get {
                return ResourceManager.GetString("ThereAreObligationsRelatedToThisItem", resourceCulture);
            }
        }
        
        internal static string ThereIsNoElementWithThisID {
            get {
                return ResourceManager.GetString("ThereIsNoElementWithThisID", resourceCulture);
            }
        }
        
        internal static string TheSecondValueMustBeGreaterThanTheFirst {
            get {
                return ResourceManager.GetString("TheSecondValueMustBeGreaterThanTheFirst", resourceCulture);
            }
        }
        
        internal static string TheseMustBeNumbers {
            get {
                return ResourceManager.GetString("TheseMustBeNumbers", resourceCulture);
            }
        }
        
        internal static string TheThresholdRuleIDIsNotValid {
            get {
                return ResourceManager.GetString("TheThresholdRuleIDIsNotValid", resourceCulture);
            }
        }
        
        internal static string TheWebServiceReturnedAWrongObject {
            get {
                return ResourceManager.GetString("TheWebServiceReturnedAWrongObject", resourceCulture);
            }
        }
        
        internal static string Thickness {
            get {
                return ResourceManager.GetString("Thickness", resourceCulture);
            }
        }
        
        internal static string ThisDashboard {
            get {
                return ResourceManager.GetString("ThisDashboard", resourceCulture);
            }
        }
        
        internal static string ThisDatasetIsAlreadyInYourFavourites {
            get {
                return ResourceManager.GetString("ThisDatasetIsAlreadyInYourFavourites", resourceCulture);
            }
        }
        
        internal static string ThisDatasetWasAddedToYourFavourites {
            get {
                return ResourceManager.GetString("ThisDatasetWasAddedToYourFavourites", resourceCulture);
            }
        }
        
        internal static string ThisFeatureHasNotBeenGrantedToAnybody {
            get {
                return ResourceManager.GetString("ThisFeatureHasNotBeenGrantedToAnybody", resourceCulture);
            }
        }
        
        internal static string ThisFile {
            get {
                return ResourceManager.GetString("ThisFile", resourceCulture);
            }
        }
        
        internal static string ThisItemDoesNotExistOrHasBeenRDOTIDNMAI {
            get {
                return ResourceManager.GetString("ThisItemDoesNotExistOrHasBeenRDOTIDNMAI", resourceCulture);
            }
        }
        
        internal static string ThisItemWillBeDeleted {
            get {
                return ResourceManager.GetString("ThisItemWillBeDeleted", resourceCulture);
            }
        }
        
        internal static string ThisItemWillBePermanentlyDeleted {
            get {
                return ResourceManager.GetString("ThisItemWillBePermanentlyDeleted", resourceCulture);
            }
        }
        
        internal static string ThisItemWillBeRemovedFromTheObligationCondition {
            get {
                return ResourceManager.GetString("ThisItemWillBeRemovedFromTheObligationCondition", resourceCulture);
            }
        }
        
        internal static string ThisLabReference {
            get {
                return ResourceManager.GetString("ThisLabReference", resourceCulture);
            }
        }
        
        internal static string ThisMonth {
            get {
                return ResourceManager.GetString("ThisMonth", resourceCulture);
            }
        }
        
        internal static string ThisMustBeNumber {
            get {
                return ResourceManager.GetString("ThisMustBeNumber", resourceCulture);
            }
        }
        
        internal static string ThisObligationConditionTypeNameAlreadyExists {
            get {
                return ResourceManager.GetString("ThisObligationConditionTypeNameAlreadyExists", resourceCulture);
            }
        }
        
        internal static string ThisObligationIssuingAuthorityNameAlreadyExists {
            get {
                return ResourceManager.GetString("ThisObligationIssuingAuthorityNameAlreadyExists", resourceCulture);
            }
        }
        
        internal static string ThisObligationTypeNameAlreadyExists {
            get {
                return ResourceManager.GetString("ThisObligationTypeNameAlreadyExists", resourceCulture);
            }
        }
        
        internal static string ThisQuarter {
            get {
                return ResourceManager.GetString("ThisQuarter", resourceCulture);
            }
        }
        
        internal static string ThisRecord {
            get {
                return ResourceManager.GetString("ThisRecord", resourceCulture);
            }
        }
        
        internal static string ThisRuleDoesNotHaveARelatedGrid {
            get {
                return ResourceManager.GetString("ThisRuleDoesNotHaveARelatedGrid", resourceCulture);
            }
        }
        
        internal static string ThisSamplePoint {
            get {
                return ResourceManager.GetString("ThisSamplePoint", resourceCulture);
            }
        }
        
        internal static string ThisSampleReference {
            get {
                return ResourceManager.GetString("ThisSampleReference", resourceCulture);
            }
        }
        
        internal static string ThisSelectionWillBeUsedToSetUpTheInitialLists {
            get {
                return ResourceManager.GetString("ThisSelectionWillBeUsedToSetUpTheInitialLists", resourceCulture);
            }
        }
        
        internal static string ThisWeek {
            get {
                return ResourceManager.GetString("ThisWeek", resourceCulture);
            }
        }
        
        internal static string ThisYear {
            get {
                return ResourceManager.GetString("ThisYear", resourceCulture);
            }
        }
        
        internal static string ThreeMonthly {
            get {
                return ResourceManager.GetString("ThreeMonthly", resourceCulture);
            }
        }
        
        internal static string ThreeMonths {
            get {
                return ResourceManager.GetString("ThreeMonths", resourceCulture);
            }
        }
        
        internal static string ThreeYears {
            get {
                return ResourceManager.GetString("ThreeYears", resourceCulture);
            }
        }
        
        internal static string ThresholdLowerLimitWarning {
            get {
                return ResourceManager.GetString("ThresholdLowerLimitWarning", resourceCulture);
            }
        }
        
        internal static string ThresholdName {
            get {
                return ResourceManager.GetString("ThresholdName", resourceCulture);
            }
        }
        
        internal static string ThresholdRule {
            get {
                return ResourceManager.GetString("ThresholdRule", resourceCulture);
            }
        }
        
        internal static string ThresholdRules {
            get {
                return ResourceManager.GetString("ThresholdRules", resourceCulture);
            }
        }
        
        internal static string ThresholdTooComplicated {
            get {
                return ResourceManager.GetString("ThresholdTooComplicated", resourceCulture);
            }
        }
        
        internal static string ThresholdUpperLimitWarning {
            get {
                return ResourceManager.GetString("ThresholdUpperLimitWarning", resourceCulture);
            }
        }
    }
}
