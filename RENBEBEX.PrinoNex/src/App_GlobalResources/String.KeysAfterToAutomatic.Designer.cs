namespace RENBEBEX.PrinoNex.App_GlobalResources {
    using System;
    
    
    public partial class String {
        
        public static string AfterLinkedTask {
            get {
                return ResourceManager.GetString("AfterLinkedTask", resourceCulture);
            }
        }
        
        public static string AfterLinkedTaskCompletion {
            get {
                return ResourceManager.GetString("AfterLinkedTaskCompletion", resourceCulture);
            }
        }
        
        public static string AfterScheduledDate {
            get {
                return ResourceManager.GetString("AfterScheduledDate", resourceCulture);
            }
        }
        
        public static string AgentDetails {
            get {
                return ResourceManager.GetString("AgentDetails", resourceCulture);
            }
        }
        
        public static string Aggregate {
            get {
                return ResourceManager.GetString("Aggregate", resourceCulture);
            }
        }
        
        public static string AggregateAcrossCycles {
            get {
                return ResourceManager.GetString("AggregateAcrossCycles", resourceCulture);
            }
        }
        
        public static string Aggregated {
            get {
                return ResourceManager.GetString("Aggregated", resourceCulture);
            }
        }
        
        public static string AggregateRequired {
            get {
                return ResourceManager.GetString("AggregateRequired", resourceCulture);
            }
        }
        
        public static string Aggregates {
            get {
                return ResourceManager.GetString("Aggregates", resourceCulture);
            }
        }
        
        public static string AggregateSourceAndRefs {
            get {
                return ResourceManager.GetString("AggregateSourceAndRefs", resourceCulture);
            }
        }
        
        public static string AJAXErrorOccurred {
            get {
                return ResourceManager.GetString("AJAXErrorOccurred", resourceCulture);
            }
        }
        
        public static string Alert {
            get {
                return ResourceManager.GetString("Alert", resourceCulture);
            }
        }
        
        public static string Alert_MultipleSignIns {
            get {
                return ResourceManager.GetString("Alert_MultipleSignIns", resourceCulture);
            }
        }
        
        public static string Alert_MultipleSignInsLink {
            get {
                return ResourceManager.GetString("Alert_MultipleSignInsLink", resourceCulture);
            }
        }
        
        public static string Alert_NotAvailableInWinAuth {
            get {
                return ResourceManager.GetString("Alert_NotAvailableInWinAuth", resourceCulture);
            }
        }
        
        public static string Alert_NotFound {
            get {
                return ResourceManager.GetString("Alert_NotFound", resourceCulture);
            }
        }
        
        public static string Alert_SessionExpired {
            get {
                return ResourceManager.GetString("Alert_SessionExpired", resourceCulture);
            }
        }
        
        public static string Alert_YouDoNotHaveThisFeatureEnabled {
            get {
                return ResourceManager.GetString("Alert_YouDoNotHaveThisFeatureEnabled", resourceCulture);
            }
        }
        
        public static string AlertName {
            get {
                return ResourceManager.GetString("AlertName", resourceCulture);
            }
        }
        
        public static string AlertRecipientLog {
            get {
                return ResourceManager.GetString("AlertRecipientLog", resourceCulture);
            }
        }
        
        public static string Alerts {
            get {
                return ResourceManager.GetString("Alerts", resourceCulture);
            }
        }
        
        public static string Alias {
            get {
                return ResourceManager.GetString("Alias", resourceCulture);
            }
        }
        
        public static string Aliases {
            get {
                return ResourceManager.GetString("Aliases", resourceCulture);
            }
        }
        
        public static string AliasObjectAliasMatch {
            get {
                return ResourceManager.GetString("AliasObjectAliasMatch", resourceCulture);
            }
        }
        
        public static string AliasObjectMatch {
            get {
                return ResourceManager.GetString("AliasObjectMatch", resourceCulture);
            }
        }
        
        public static string AliasObjectMultiColumnHeader {
            get {
                return ResourceManager.GetString("AliasObjectMultiColumnHeader", resourceCulture);
            }
        }
        
        public static string AliasRequired {
            get {
                return ResourceManager.GetString("AliasRequired", resourceCulture);
            }
        }
        
        public static string AlignCentre {
            get {
                return ResourceManager.GetString("AlignCentre", resourceCulture);
            }
        }
        
        public static string AlignJustify {
            get {
                return ResourceManager.GetString("AlignJustify", resourceCulture);
            }
        }
        
        public static string AlignLeft {
            get {
                return ResourceManager.GetString("AlignLeft", resourceCulture);
            }
        }
        
        public static string AlignRight {
            get {
                return ResourceManager.GetString("AlignRight", resourceCulture);
            }
        }
        
        public static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        public static string AllActionPlansBreaches {
            get {
                return ResourceManager.GetString("AllActionPlansBreaches", resourceCulture);
            }
        }
        
        public static string AllActionPlansNonDatabound {
            get {
                return ResourceManager.GetString("AllActionPlansNonDatabound", resourceCulture);
            }
        }
        
        public static string AllAdhocVisitRecords {
            get {
                return ResourceManager.GetString("AllAdhocVisitRecords", resourceCulture);
            }
        }
        
        public static string AllConditionTypes {
            get {
                return ResourceManager.GetString("AllConditionTypes", resourceCulture);
            }
        }
        
        public static string AllDataQualifiers {
            get {
                return ResourceManager.GetString("AllDataQualifiers", resourceCulture);
            }
        }
        
        public static string AllDataSources {
            get {
                return ResourceManager.GetString("AllDataSources", resourceCulture);
            }
        }
        
        public static string AllDates {
            get {
                return ResourceManager.GetString("AllDates", resourceCulture);
            }
        }
        
        public static string AllFastTrackVisitRecords {
            get {
                return ResourceManager.GetString("AllFastTrackVisitRecords", resourceCulture);
            }
        }
        
        public static string AllFieldsRequired {
            get {
                return ResourceManager.GetString("AllFieldsRequired", resourceCulture);
            }
        }
        
        public static string AllHeaderNames {
            get {
                return ResourceManager.GetString("AllHeaderNames", resourceCulture);
            }
        }
        
        public static string AllHighFrequencyVisitRecords {
            get {
                return ResourceManager.GetString("AllHighFrequencyVisitRecords", resourceCulture);
            }
        }
        
        public static string AllImporters {
            get {
                return ResourceManager.GetString("AllImporters", resourceCulture);
            }
        }
        
        public static string AllImportFolders {
            get {
                return ResourceManager.GetString("AllImportFolders", resourceCulture);
            }
        }
        
        public static string AllLocations {
            get {
                return ResourceManager.GetString("AllLocations", resourceCulture);
            }
        }
        
        public static string AllLowFrequencyVisitRecords {
            get {
                return ResourceManager.GetString("AllLowFrequencyVisitRecords", resourceCulture);
            }
        }
        
        public static string AllMonitoringSchedules {
            get {
                return ResourceManager.GetString("AllMonitoringSchedules", resourceCulture);
            }
        }
        
        public static string AllObligations {
            get {
                return ResourceManager.GetString("AllObligations", resourceCulture);
            }
        }
        
        public static string AllObligationsReport {
            get {
                return ResourceManager.GetString("AllObligationsReport", resourceCulture);
            }
        }
        
        public static string AllocatedDatabases {
            get {
                return ResourceManager.GetString("AllocatedDatabases", resourceCulture);
            }
        }
        
        public static string AllowManagerTo {
            get {
                return ResourceManager.GetString("AllowManagerTo", resourceCulture);
            }
        }
        
        public static string AllRecordsImported {
            get {
                return ResourceManager.GetString("AllRecordsImported", resourceCulture);
            }
        }
        
        public static string AllRowsAreDuplicates {
            get {
                return ResourceManager.GetString("AllRowsAreDuplicates", resourceCulture);
            }
        }
        
        public static string AllSamplePoints {
            get {
                return ResourceManager.GetString("AllSamplePoints", resourceCulture);
            }
        }
        
        public static string AllSampleTemplates {
            get {
                return ResourceManager.GetString("AllSampleTemplates", resourceCulture);
            }
        }
        
        public static string AllSampleTypes {
            get {
                return ResourceManager.GetString("AllSampleTypes", resourceCulture);
            }
        }
        
        public static string AllSampleTypesAndFuture {
            get {
                return ResourceManager.GetString("AllSampleTypesAndFuture", resourceCulture);
            }
        }
        
        public static string AllScheduledTasks {
            get {
                return ResourceManager.GetString("AllScheduledTasks", resourceCulture);
            }
        }
        
        public static string AllServicesFailedComplete {
            get {
                return ResourceManager.GetString("AllServicesFailedComplete", resourceCulture);
            }
        }
        
        public static string AllServicesFailedToRun {
            get {
                return ResourceManager.GetString("AllServicesFailedToRun", resourceCulture);
            }
        }
        
        public static string AllSites {
            get {
                return ResourceManager.GetString("AllSites", resourceCulture);
            }
        }
        
        public static string AllTasksComplete {
            get {
                return ResourceManager.GetString("AllTasksComplete", resourceCulture);
            }
        }
        
        public static string Allthresholdbreaches {
            get {
                return ResourceManager.GetString("Allthresholdbreaches", resourceCulture);
            }
        }
        
        public static string AllThresholds {
            get {
                return ResourceManager.GetString("AllThresholds", resourceCulture);
            }
        }
        
        public static string AllVariables {
            get {
                return ResourceManager.GetString("AllVariables", resourceCulture);
            }
        }
        
        public static string Alpha {
            get {
                return ResourceManager.GetString("Alpha", resourceCulture);
            }
        }
        
        public static string AlteredBy {
            get {
                return ResourceManager.GetString("AlteredBy", resourceCulture);
            }
        }
        
        public static string Always {
            get {
                return ResourceManager.GetString("Always", resourceCulture);
            }
        }
        
        public static string AlwaysChange {
            get {
                return ResourceManager.GetString("AlwaysChange", resourceCulture);
            }
        }
        
        public static string AlwaysInterpolateNext {
            get {
                return ResourceManager.GetString("AlwaysInterpolateNext", resourceCulture);
            }
        }
        
        public static string AlwaysInterpolatePrevious {
            get {
                return ResourceManager.GetString("AlwaysInterpolatePrevious", resourceCulture);
            }
        }
        
        public static string AlwaysNotify {
            get {
                return ResourceManager.GetString("AlwaysNotify", resourceCulture);
            }
        }
        
        public static string AlwaysRespondToSender {
            get {
                return ResourceManager.GetString("AlwaysRespondToSender", resourceCulture);
            }
        }
        
        public static string AlwaysSendConfirmationEmailTo {
            get {
                return ResourceManager.GetString("AlwaysSendConfirmationEmailTo", resourceCulture);
            }
        }
        
        public static string AMultiColumnAliasWithThisNameAndImporterExists {
            get {
                return ResourceManager.GetString("AMultiColumnAliasWithThisNameAndImporterExists", resourceCulture);
            }
        }
        
        public static string Analyse {
            get {
                return ResourceManager.GetString("Analyse", resourceCulture);
            }
        }
        
        public static string AnalysedDateRequired {
            get {
                return ResourceManager.GetString("AnalysedDateRequired", resourceCulture);
            }
        }
        
        public static string Analysis {
            get {
                return ResourceManager.GetString("Analysis", resourceCulture);
            }
        }
        
        public static string AnalysisDate {
            get {
                return ResourceManager.GetString("AnalysisDate", resourceCulture);
            }
        }
        
        public static string AnalysisPeriod {
            get {
                return ResourceManager.GetString("AnalysisPeriod", resourceCulture);
            }
        }
        
        public static string And {
            get {
                return ResourceManager.GetString("And", resourceCulture);
            }
        }
        
        public static string AndCondition {
            get {
                return ResourceManager.GetString("AndCondition", resourceCulture);
            }
        }
        
        public static string AndOthers {
            get {
                return ResourceManager.GetString("AndOthers", resourceCulture);
            }
        }
        
        public static string ANDOVER_CONTROLS_A_IMPORT {
            get {
                return ResourceManager.GetString("ANDOVER_CONTROLS_A_IMPORT", resourceCulture);
            }
        }
        
        public static string AndString {
            get {
                return ResourceManager.GetString("AndString", resourceCulture);
            }
        }
        
        public static string AnEmailAlert {
            get {
                return ResourceManager.GetString("AnEmailAlert", resourceCulture);
            }
        }
        
        public static string AnErrorOccurred {
            get {
                return ResourceManager.GetString("AnErrorOccurred", resourceCulture);
            }
        }
        
        public static string AnErrorOccurredTitle {
            get {
                return ResourceManager.GetString("AnErrorOccurredTitle", resourceCulture);
            }
        }
        
        public static string AnErrorOccurredWithFilter {
            get {
                return ResourceManager.GetString("AnErrorOccurredWithFilter", resourceCulture);
            }
        }
        
        public static string Annotations {
            get {
                return ResourceManager.GetString("Annotations", resourceCulture);
            }
        }
        
        public static string Annual {
            get {
                return ResourceManager.GetString("Annual", resourceCulture);
            }
        }
        
        public static string AnonLoginError {
            get {
                return ResourceManager.GetString("AnonLoginError", resourceCulture);
            }
        }
        
        public static string AnonLoginText {
            get {
                return ResourceManager.GetString("AnonLoginText", resourceCulture);
            }
        }
        
        public static string AnonManager {
            get {
                return ResourceManager.GetString("AnonManager", resourceCulture);
            }
        }
        
        public static string AnonymousLogin {
            get {
                return ResourceManager.GetString("AnonymousLogin", resourceCulture);
            }
        }
        
        public static string AnyAggregate {
            get {
                return ResourceManager.GetString("AnyAggregate", resourceCulture);
            }
        }
        
        public static string AnyCalculation {
            get {
                return ResourceManager.GetString("AnyCalculation", resourceCulture);
            }
        }
        
        public static string AnyDataSource {
            get {
                return ResourceManager.GetString("AnyDataSource", resourceCulture);
            }
        }
        
        public static string AnyDate {
            get {
                return ResourceManager.GetString("AnyDate", resourceCulture);
            }
        }
        
        public static string AnyDetectableValue {
            get {
                return ResourceManager.GetString("AnyDetectableValue", resourceCulture);
            }
        }
        
        public static string AnyEntryType {
            get {
                return ResourceManager.GetString("AnyEntryType", resourceCulture);
            }
        }
        
        public static string AnyObjectType {
            get {
                return ResourceManager.GetString("AnyObjectType", resourceCulture);
            }
        }
        
        public static string AnyPermitted {
            get {
                return ResourceManager.GetString("AnyPermitted", resourceCulture);
            }
        }
        
        public static string AnySampleType {
            get {
                return ResourceManager.GetString("AnySampleType", resourceCulture);
            }
        }
        
        public static string AnyTranslationGrid {
            get {
                return ResourceManager.GetString("AnyTranslationGrid", resourceCulture);
            }
        }
        
        public static string AnyType {
            get {
                return ResourceManager.GetString("AnyType", resourceCulture);
            }
        }
        
        public static string AnyUser {
            get {
                return ResourceManager.GetString("AnyUser", resourceCulture);
            }
        }
        
        public static string APIToken {
            get {
                return ResourceManager.GetString("APIToken", resourceCulture);
            }
        }
        
        public static string APITokenActiveError {
            get {
                return ResourceManager.GetString("APITokenActiveError", resourceCulture);
            }
        }
        
        public static string APITokenInformation {
            get {
                return ResourceManager.GetString("APITokenInformation", resourceCulture);
            }
        }
        
        public static string APITokenRevokeConfirm {
            get {
                return ResourceManager.GetString("APITokenRevokeConfirm", resourceCulture);
            }
        }
        
        public static string Apostrophe {
            get {
                return ResourceManager.GetString("Apostrophe", resourceCulture);
            }
        }
        
        public static string ApplicationName {
            get {
                return ResourceManager.GetString("ApplicationName", resourceCulture);
            }
        }
        
        public static string ApplicationStatus {
            get {
                return ResourceManager.GetString("ApplicationStatus", resourceCulture);
            }
        }
        
        public static string Applied {
            get {
                return ResourceManager.GetString("Applied", resourceCulture);
            }
        }
        
        public static string AppliesTo {
            get {
                return ResourceManager.GetString("AppliesTo", resourceCulture);
            }
        }
        
        public static string Apply {
            get {
                return ResourceManager.GetString("Apply", resourceCulture);
            }
        }
        
        public static string ApplyCalculationTo {
            get {
                return ResourceManager.GetString("ApplyCalculationTo", resourceCulture);
            }
        }
        
        public static string ApplyFilter {
            get {
                return ResourceManager.GetString("ApplyFilter", resourceCulture);
            }
        }
        
        public static string ApplyFromStart {
            get {
                return ResourceManager.GetString("ApplyFromStart", resourceCulture);
            }
        }
        
        public static string ApplyingUpdates {
            get {
                return ResourceManager.GetString("ApplyingUpdates", resourceCulture);
            }
        }
        
        public static string ApplyingUpdatesMessage {
            get {
                return ResourceManager.GetString("ApplyingUpdatesMessage", resourceCulture);
            }
        }
        
        public static string ApplySampleReconciliation {
            get {
                return ResourceManager.GetString("ApplySampleReconciliation", resourceCulture);
            }
        }
        
        public static string ApplyToFutureVisitRecords {
            get {
                return ResourceManager.GetString("ApplyToFutureVisitRecords", resourceCulture);
            }
        }
        
        public static string ApplyToVisitRecordsFrom {
            get {
                return ResourceManager.GetString("ApplyToVisitRecordsFrom", resourceCulture);
            }
        }
        
        public static string ApplyToVisitRecordsFromDate {
            get {
                return ResourceManager.GetString("ApplyToVisitRecordsFromDate", resourceCulture);
            }
        }
        
        public static string ApplyToWholeColumn {
            get {
                return ResourceManager.GetString("ApplyToWholeColumn", resourceCulture);
            }
        }
        
        public static string ApproveActive {
            get {
                return ResourceManager.GetString("ApproveActive", resourceCulture);
            }
        }
        
        public static string ApproveAll {
            get {
                return ResourceManager.GetString("ApproveAll", resourceCulture);
            }
        }
        
        public static string Approved {
            get {
                return ResourceManager.GetString("Approved", resourceCulture);
            }
        }
        
        public static string AppStatus {
            get {
                return ResourceManager.GetString("AppStatus", resourceCulture);
            }
        }
        
        public static string April {
            get {
                return ResourceManager.GetString("April", resourceCulture);
            }
        }
        
        public static string ArcCoSine {
            get {
                return ResourceManager.GetString("ArcCoSine", resourceCulture);
            }
        }
        
        public static string Archive {
            get {
                return ResourceManager.GetString("Archive", resourceCulture);
            }
        }
        
        public static string Archived {
            get {
                return ResourceManager.GetString("Archived", resourceCulture);
            }
        }
        
        public static string ArchiveDataSource {
            get {
                return ResourceManager.GetString("ArchiveDataSource", resourceCulture);
            }
        }
        
        public static string ArchiveObjectQuestion {
            get {
                return ResourceManager.GetString("ArchiveObjectQuestion", resourceCulture);
            }
        }
        
        public static string ArchiveObjectSuccess {
            get {
                return ResourceManager.GetString("ArchiveObjectSuccess", resourceCulture);
            }
        }
        
        public static string ArchiveObjectTypeTitle {
            get {
                return ResourceManager.GetString("ArchiveObjectTypeTitle", resourceCulture);
            }
        }
        
        public static string ArchiveObligationCondition {
            get {
                return ResourceManager.GetString("ArchiveObligationCondition", resourceCulture);
            }
        }
        
        public static string ArchiveSamplePoint {
            get {
                return ResourceManager.GetString("ArchiveSamplePoint", resourceCulture);
            }
        }
        
        public static string ArchiveThisItem {
            get {
                return ResourceManager.GetString("ArchiveThisItem", resourceCulture);
            }
        }
        
        public static string ArcSine {
            get {
                return ResourceManager.GetString("ArcSine", resourceCulture);
            }
        }
        
        public static string ArcTangent {
            get {
                return ResourceManager.GetString("ArcTangent", resourceCulture);
            }
        }
        
        public static string AreaDetails {
            get {
                return ResourceManager.GetString("AreaDetails", resourceCulture);
            }
        }
        
        public static string AreaIsRequired {
            get {
                return ResourceManager.GetString("AreaIsRequired", resourceCulture);
            }
        }
        
        public static string AreaName {
            get {
                return ResourceManager.GetString("AreaName", resourceCulture);
            }
        }
        
        public static string AreaProperties {
            get {
                return ResourceManager.GetString("AreaProperties", resourceCulture);
            }
        }
        
        public static string AreaRemoved {
            get {
                return ResourceManager.GetString("AreaRemoved", resourceCulture);
            }
        }
        
        public static string AreaRemovedSuccess {
            get {
                return ResourceManager.GetString("AreaRemovedSuccess", resourceCulture);
            }
        }
        
        public static string AreaSavedSuccess {
            get {
                return ResourceManager.GetString("AreaSavedSuccess", resourceCulture);
            }
        }
        
        public static string AreaSize {
            get {
                return ResourceManager.GetString("AreaSize", resourceCulture);
            }
        }
        
        public static string AreaUpdateSuccess {
            get {
                return ResourceManager.GetString("AreaUpdateSuccess", resourceCulture);
            }
        }
        
        public static string AreYouSure {
            get {
                return ResourceManager.GetString("AreYouSure", resourceCulture);
            }
        }
        
        public static string AreYouSureWishToRemove {
            get {
                return ResourceManager.GetString("AreYouSureWishToRemove", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToDeleteDataFromDatabase {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteDataFromDatabase", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToDeleteThisDatabase {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteThisDatabase", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToDeleteThisFolder {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteThisFolder", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToDeleteThisRule {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteThisRule", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToLeave {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToLeave", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToRemoveUser {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveUser", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWishToDelete {
            get {
                return ResourceManager.GetString("AreYouSureYouWishToDelete", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWishToDeleteThisItem {
            get {
                return ResourceManager.GetString("AreYouSureYouWishToDeleteThisItem", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWishToGoBack {
            get {
                return ResourceManager.GetString("AreYouSureYouWishToGoBack", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWishToRemoveThisDatabase {
            get {
                return ResourceManager.GetString("AreYouSureYouWishToRemoveThisDatabase", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWishToRemoveThisItem {
            get {
                return ResourceManager.GetString("AreYouSureYouWishToRemoveThisItem", resourceCulture);
            }
        }
        
        public static string Aselectionofthatnamealreadyexists {
            get {
                return ResourceManager.GetString("Aselectionofthatnamealreadyexists", resourceCulture);
            }
        }
        
        public static string AskEachTime {
            get {
                return ResourceManager.GetString("AskEachTime", resourceCulture);
            }
        }
        
        public static string AssignASamplePointInMappingToEnable {
            get {
                return ResourceManager.GetString("AssignASamplePointInMappingToEnable", resourceCulture);
            }
        }
        
        public static string Assigned {
            get {
                return ResourceManager.GetString("Assigned", resourceCulture);
            }
        }
        
        public static string AssignedAndEscalationCannotMatch {
            get {
                return ResourceManager.GetString("AssignedAndEscalationCannotMatch", resourceCulture);
            }
        }
        
        public static string AssignedContact {
            get {
                return ResourceManager.GetString("AssignedContact", resourceCulture);
            }
        }
        
        public static string AssignedDatabases {
            get {
                return ResourceManager.GetString("AssignedDatabases", resourceCulture);
            }
        }
        
        public static string AssignedDataSets {
            get {
                return ResourceManager.GetString("AssignedDataSets", resourceCulture);
            }
        }
        
        public static string AssignedDate {
            get {
                return ResourceManager.GetString("AssignedDate", resourceCulture);
            }
        }
        
        public static string AssignedDatesError {
            get {
                return ResourceManager.GetString("AssignedDatesError", resourceCulture);
            }
        }
        
        public static string AssignedTo {
            get {
                return ResourceManager.GetString("AssignedTo", resourceCulture);
            }
        }
        
        public static string AssignedToMe {
            get {
                return ResourceManager.GetString("AssignedToMe", resourceCulture);
            }
        }
        
        public static string AssignedUser {
            get {
                return ResourceManager.GetString("AssignedUser", resourceCulture);
            }
        }
        
        public static string AssignedUsers {
            get {
                return ResourceManager.GetString("AssignedUsers", resourceCulture);
            }
        }
        
        public static string AssignReplicatesAsPercentage {
            get {
                return ResourceManager.GetString("AssignReplicatesAsPercentage", resourceCulture);
            }
        }
        
        public static string AssignTo {
            get {
                return ResourceManager.GetString("AssignTo", resourceCulture);
            }
        }
        
        public static string AssociatedContact {
            get {
                return ResourceManager.GetString("AssociatedContact", resourceCulture);
            }
        }
        
        public static string AssociationCreated {
            get {
                return ResourceManager.GetString("AssociationCreated", resourceCulture);
            }
        }
        
        public static string AssociationDeleted {
            get {
                return ResourceManager.GetString("AssociationDeleted", resourceCulture);
            }
        }
        
        public static string Associations {
            get {
                return ResourceManager.GetString("Associations", resourceCulture);
            }
        }
        
        public static string at {
            get {
                return ResourceManager.GetString("at", resourceCulture);
            }
        }
        
        public static string AtLeastOneColumnOfRequired {
            get {
                return ResourceManager.GetString("AtLeastOneColumnOfRequired", resourceCulture);
            }
        }
        
        public static string AtLeastOneDatabaseIsRequired {
            get {
                return ResourceManager.GetString("AtLeastOneDatabaseIsRequired", resourceCulture);
            }
        }
        
        public static string AtLeastOneDataQualifierMustBeSelected {
            get {
                return ResourceManager.GetString("AtLeastOneDataQualifierMustBeSelected", resourceCulture);
            }
        }
        
        public static string AtLeastOneDataSourceMustBeSelected {
            get {
                return ResourceManager.GetString("AtLeastOneDataSourceMustBeSelected", resourceCulture);
            }
        }
        
        public static string AtLeastOneRecordTypeMustBeSelected {
            get {
                return ResourceManager.GetString("AtLeastOneRecordTypeMustBeSelected", resourceCulture);
            }
        }
        
        public static string AtLeastOneReportMustBeSelected {
            get {
                return ResourceManager.GetString("AtLeastOneReportMustBeSelected", resourceCulture);
            }
        }
        
        public static string AtLeastOneSamplePointGroupMustBeSelected {
            get {
                return ResourceManager.GetString("AtLeastOneSamplePointGroupMustBeSelected", resourceCulture);
            }
        }
        
        public static string AtLeastOneSamplePointMustBeSelected {
            get {
                return ResourceManager.GetString("AtLeastOneSamplePointMustBeSelected", resourceCulture);
            }
        }
        
        public static string AtLeastOneSamplePointOrCalcGroupMustBeSelected {
            get {
                return ResourceManager.GetString("AtLeastOneSamplePointOrCalcGroupMustBeSelected", resourceCulture);
            }
        }
        
        public static string AtLeastOneSampleTypeMustBeSelected {
            get {
                return ResourceManager.GetString("AtLeastOneSampleTypeMustBeSelected", resourceCulture);
            }
        }
        
        public static string AtLeastOneSelectionRequired {
            get {
                return ResourceManager.GetString("AtLeastOneSelectionRequired", resourceCulture);
            }
        }
        
        public static string AtLeastOneSiteMustBeSelected {
            get {
                return ResourceManager.GetString("AtLeastOneSiteMustBeSelected", resourceCulture);
            }
        }
        
        public static string AtLeastOneVariableMustBeSelected {
            get {
                return ResourceManager.GetString("AtLeastOneVariableMustBeSelected", resourceCulture);
            }
        }
        
        public static string AtLeastOneVariableOrVariableSuiteMustBeSelected {
            get {
                return ResourceManager.GetString("AtLeastOneVariableOrVariableSuiteMustBeSelected", resourceCulture);
            }
        }
        
        public static string AtLeastTwoObjectsMustBeSelected {
            get {
                return ResourceManager.GetString("AtLeastTwoObjectsMustBeSelected", resourceCulture);
            }
        }
        
        public static string AttachmentName {
            get {
                return ResourceManager.GetString("AttachmentName", resourceCulture);
            }
        }
        
        public static string Attachments {
            get {
                return ResourceManager.GetString("Attachments", resourceCulture);
            }
        }
        
        public static string Attempts {
            get {
                return ResourceManager.GetString("Attempts", resourceCulture);
            }
        }
        
        public static string Attributions {
            get {
                return ResourceManager.GetString("Attributions", resourceCulture);
            }
        }
        
        public static string Audit {
            get {
                return ResourceManager.GetString("Audit", resourceCulture);
            }
        }
        
        public static string AuditLog {
            get {
                return ResourceManager.GetString("AuditLog", resourceCulture);
            }
        }
        
        public static string AuditTrailSamplePoint {
            get {
                return ResourceManager.GetString("AuditTrailSamplePoint", resourceCulture);
            }
        }
        
        public static string AuditTrailVariables {
            get {
                return ResourceManager.GetString("AuditTrailVariables", resourceCulture);
            }
        }
        
        public static string August {
            get {
                return ResourceManager.GetString("August", resourceCulture);
            }
        }
        
        public static string Author {
            get {
                return ResourceManager.GetString("Author", resourceCulture);
            }
        }
        
        public static string Autocomplete {
            get {
                return ResourceManager.GetString("Autocomplete", resourceCulture);
            }
        }
        
        public static string AutoGeneratedReferencesWillBeRemovedFromVisit {
            get {
                return ResourceManager.GetString("AutoGeneratedReferencesWillBeRemovedFromVisit", resourceCulture);
            }
        }
        
        public static string AutoGenerateSampleReferences {
            get {
                return ResourceManager.GetString("AutoGenerateSampleReferences", resourceCulture);
            }
        }
        
        public static string AutoImportSettings {
            get {
                return ResourceManager.GetString("AutoImportSettings", resourceCulture);
            }
        }
        
        public static string AutoIncludeThresholdRules {
            get {
                return ResourceManager.GetString("AutoIncludeThresholdRules", resourceCulture);
            }
        }
        
        public static string AutomatedExport {
            get {
                return ResourceManager.GetString("AutomatedExport", resourceCulture);
            }
        }
        
        public static string AutomatedLabExport {
            get {
                return ResourceManager.GetString("AutomatedLabExport", resourceCulture);
            }
        }
        
        public static string AutomatedReport {
            get {
                return ResourceManager.GetString("AutomatedReport", resourceCulture);
            }
        }
        
        public static string AutomaticallyApproveMPFieldDataEntry {
            get {
                return ResourceManager.GetString("AutomaticallyApproveMPFieldDataEntry", resourceCulture);
            }
        }
        
        public static string AutomaticallyApproveMPFieldDataEntryDescription {
            get {
                return ResourceManager.GetString("AutomaticallyApproveMPFieldDataEntryDescription", resourceCulture);
            }
        }
        
        public static string AutomaticallyApprovePrinoNexDataEntry {
            get {
                return ResourceManager.GetString("AutomaticallyApprovePrinoNexDataEntry", resourceCulture);
            }
        }
        
        public static string AutomaticallyApprovePrinoNexDataEntryDescription {
            get {
                return ResourceManager.GetString("AutomaticallyApprovePrinoNexDataEntryDescription", resourceCulture);
            }
        }
        
        public static string AutomaticallyGenerateSampleReference {
            get {
                return ResourceManager.GetString("AutomaticallyGenerateSampleReference", resourceCulture);
            }
        }
        
        public static string AutomaticSampleRef {
            get {
                return ResourceManager.GetString("AutomaticSampleRef", resourceCulture);
            }
        }
        
        public static string AutomaticSampleRefDescription {
            get {
                return ResourceManager.GetString("AutomaticSampleRefDescription", resourceCulture);
            }
        }
        
        public static string AutomaticVisitRef {
            get {
                return ResourceManager.GetString("AutomaticVisitRef", resourceCulture);
            }
        }
    }
}
