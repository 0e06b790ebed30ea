namespace Resources {
    using System;
    
    
    internal partial class String {
        
        internal static string SampleReferences {
            get {
                return ResourceManager.GetString("SampleReferences", resourceCulture);
            }
        }
        
        internal static string SampleRefRequiredWithBlanks {
            get {
                return ResourceManager.GetString("SampleRefRequiredWithBlanks", resourceCulture);
            }
        }
        
        internal static string SampleRequired {
            get {
                return ResourceManager.GetString("SampleRequired", resourceCulture);
            }
        }
        
        internal static string SamplesOverdue {
            get {
                return ResourceManager.GetString("SamplesOverdue", resourceCulture);
            }
        }
        
        internal static string SamplesPending {
            get {
                return ResourceManager.GetString("SamplesPending", resourceCulture);
            }
        }
        
        internal static string SampleTaken {
            get {
                return ResourceManager.GetString("SampleTaken", resourceCulture);
            }
        }
        
        internal static string SampleTakenAndCommentVariablesMustBeDifferent {
            get {
                return ResourceManager.GetString("SampleTakenAndCommentVariablesMustBeDifferent", resourceCulture);
            }
        }
        
        internal static string SampleTakenVariable {
            get {
                return ResourceManager.GetString("SampleTakenVariable", resourceCulture);
            }
        }
        
        internal static string SampleTakenVariableDescription {
            get {
                return ResourceManager.GetString("SampleTakenVariableDescription", resourceCulture);
            }
        }
        
        internal static string SampleTemplate {
            get {
                return ResourceManager.GetString("SampleTemplate", resourceCulture);
            }
        }
        
        internal static string SampleTemplateFolder {
            get {
                return ResourceManager.GetString("SampleTemplateFolder", resourceCulture);
            }
        }
        
        internal static string SampleTemplateIsRequired {
            get {
                return ResourceManager.GetString("SampleTemplateIsRequired", resourceCulture);
            }
        }
        
        internal static string SampleTemplates {
            get {
                return ResourceManager.GetString("SampleTemplates", resourceCulture);
            }
        }
        
        internal static string SampleTemplateUdf {
            get {
                return ResourceManager.GetString("SampleTemplateUdf", resourceCulture);
            }
        }
        
        internal static string sampleTypeAdd {
            get {
                return ResourceManager.GetString("sampleTypeAdd", resourceCulture);
            }
        }
        
        internal static string SampleTypeFilter {
            get {
                return ResourceManager.GetString("SampleTypeFilter", resourceCulture);
            }
        }
        
        internal static string SampleTypeRequired {
            get {
                return ResourceManager.GetString("SampleTypeRequired", resourceCulture);
            }
        }
        
        internal static string SampleUdf {
            get {
                return ResourceManager.GetString("SampleUdf", resourceCulture);
            }
        }
        
        internal static string SamplingComplete {
            get {
                return ResourceManager.GetString("SamplingComplete", resourceCulture);
            }
        }
        
        internal static string SamplingCompleteDetails {
            get {
                return ResourceManager.GetString("SamplingCompleteDetails", resourceCulture);
            }
        }
        
        internal static string SamplingCompleteEmailDone {
            get {
                return ResourceManager.GetString("SamplingCompleteEmailDone", resourceCulture);
            }
        }
        
        internal static string SamplingCompleteEmailOff {
            get {
                return ResourceManager.GetString("SamplingCompleteEmailOff", resourceCulture);
            }
        }
        
        internal static string SamplingCompleteEmailPending {
            get {
                return ResourceManager.GetString("SamplingCompleteEmailPending", resourceCulture);
            }
        }
        
        internal static string SamplingPeriod {
            get {
                return ResourceManager.GetString("SamplingPeriod", resourceCulture);
            }
        }
        
        internal static string Satellite {
            get {
                return ResourceManager.GetString("Satellite", resourceCulture);
            }
        }
        
        internal static string Saturday {
            get {
                return ResourceManager.GetString("Saturday", resourceCulture);
            }
        }
        
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        internal static string SaveAndContinue {
            get {
                return ResourceManager.GetString("SaveAndContinue", resourceCulture);
            }
        }
        
        internal static string SaveArea {
            get {
                return ResourceManager.GetString("SaveArea", resourceCulture);
            }
        }
        
        internal static string SaveAsNewDataSet {
            get {
                return ResourceManager.GetString("SaveAsNewDataSet", resourceCulture);
            }
        }
        
        internal static string SaveAsNewStoredDataSet {
            get {
                return ResourceManager.GetString("SaveAsNewStoredDataSet", resourceCulture);
            }
        }
        
        internal static string SaveAxisSettings {
            get {
                return ResourceManager.GetString("SaveAxisSettings", resourceCulture);
            }
        }
        
        internal static string SaveData {
            get {
                return ResourceManager.GetString("SaveData", resourceCulture);
            }
        }
        
        internal static string SaveDataSet {
            get {
                return ResourceManager.GetString("SaveDataSet", resourceCulture);
            }
        }
        
        internal static string SaveFilter {
            get {
                return ResourceManager.GetString("SaveFilter", resourceCulture);
            }
        }
        
        internal static string SaveOrdering {
            get {
                return ResourceManager.GetString("SaveOrdering", resourceCulture);
            }
        }
        
        internal static string SavePassword {
            get {
                return ResourceManager.GetString("SavePassword", resourceCulture);
            }
        }
        
        internal static string SaveSuccessful {
            get {
                return ResourceManager.GetString("SaveSuccessful", resourceCulture);
            }
        }
        
        internal static string SaveToCurrentDataSet {
            get {
                return ResourceManager.GetString("SaveToCurrentDataSet", resourceCulture);
            }
        }
        
        internal static string SaveToFile {
            get {
                return ResourceManager.GetString("SaveToFile", resourceCulture);
            }
        }
        
        internal static string Saving {
            get {
                return ResourceManager.GetString("Saving", resourceCulture);
            }
        }
        
        internal static string SavingDataSet {
            get {
                return ResourceManager.GetString("SavingDataSet", resourceCulture);
            }
        }
        
        internal static string Schedule {
            get {
                return ResourceManager.GetString("Schedule", resourceCulture);
            }
        }
        
        internal static string Scheduled {
            get {
                return ResourceManager.GetString("Scheduled", resourceCulture);
            }
        }
        
        internal static string ScheduledTaskBaseLocationNote {
            get {
                return ResourceManager.GetString("ScheduledTaskBaseLocationNote", resourceCulture);
            }
        }
        
        internal static string ScheduledTaskDetails {
            get {
                return ResourceManager.GetString("ScheduledTaskDetails", resourceCulture);
            }
        }
        
        internal static string ScheduledTaskEndDateLessThanStart {
            get {
                return ResourceManager.GetString("ScheduledTaskEndDateLessThanStart", resourceCulture);
            }
        }
        
        internal static string ScheduledTaskExistingFileChoice {
            get {
                return ResourceManager.GetString("ScheduledTaskExistingFileChoice", resourceCulture);
            }
        }
        
        internal static string ScheduledTaskExistingFileChoiceAddNumericTag {
            get {
                return ResourceManager.GetString("ScheduledTaskExistingFileChoiceAddNumericTag", resourceCulture);
            }
        }
        
        internal static string ScheduledTaskExistingFileChoiceAddTimestamp {
            get {
                return ResourceManager.GetString("ScheduledTaskExistingFileChoiceAddTimestamp", resourceCulture);
            }
        }
        
        internal static string ScheduledTaskExistingFileChoiceOverwriteFile {
            get {
                return ResourceManager.GetString("ScheduledTaskExistingFileChoiceOverwriteFile", resourceCulture);
            }
        }
        
        internal static string ScheduledTaskFolder {
            get {
                return ResourceManager.GetString("ScheduledTaskFolder", resourceCulture);
            }
        }
        
        internal static string ScheduledTaskFolders {
            get {
                return ResourceManager.GetString("ScheduledTaskFolders", resourceCulture);
            }
        }
        
        internal static string ScheduledTaskFormatTabDisabledTooltip {
            get {
                return ResourceManager.GetString("ScheduledTaskFormatTabDisabledTooltip", resourceCulture);
            }
        }
        
        internal static string ScheduledTaskName {
            get {
                return ResourceManager.GetString("ScheduledTaskName", resourceCulture);
            }
        }
        
        internal static string ScheduledTaskRunIndefinitely {
            get {
                return ResourceManager.GetString("ScheduledTaskRunIndefinitely", resourceCulture);
            }
        }
        
        internal static string ScheduledTaskSelection {
            get {
                return ResourceManager.GetString("ScheduledTaskSelection", resourceCulture);
            }
        }
        
        internal static string ScheduledTaskSelectionDisabled {
            get {
                return ResourceManager.GetString("ScheduledTaskSelectionDisabled", resourceCulture);
            }
        }
        
        internal static string ScheduledTaskSelectionSkipNoBreach {
            get {
                return ResourceManager.GetString("ScheduledTaskSelectionSkipNoBreach", resourceCulture);
            }
        }
        
        internal static string ScheduledTaskSelectionSkipNoData {
            get {
                return ResourceManager.GetString("ScheduledTaskSelectionSkipNoData", resourceCulture);
            }
        }
        
        internal static string ScheduledTaskSelectionSkipNoNewData {
            get {
                return ResourceManager.GetString("ScheduledTaskSelectionSkipNoNewData", resourceCulture);
            }
        }
        
        internal static string ScheduledTasksHasBeenPaused {
            get {
                return ResourceManager.GetString("ScheduledTasksHasBeenPaused", resourceCulture);
            }
        }
        
        internal static string ScheduledTasksHasBeenResumed {
            get {
                return ResourceManager.GetString("ScheduledTasksHasBeenResumed", resourceCulture);
            }
        }
        
        internal static string ScheduledTaskStartDateInPast {
            get {
                return ResourceManager.GetString("ScheduledTaskStartDateInPast", resourceCulture);
            }
        }
        
        internal static string ScheduledTaskStartDateInPastMessage {
            get {
                return ResourceManager.GetString("ScheduledTaskStartDateInPastMessage", resourceCulture);
            }
        }
        
        internal static string ScheduleEnd {
            get {
                return ResourceManager.GetString("ScheduleEnd", resourceCulture);
            }
        }
        
        internal static string ScheduleName {
            get {
                return ResourceManager.GetString("ScheduleName", resourceCulture);
            }
        }
        
        internal static string Schedules {
            get {
                return ResourceManager.GetString("Schedules", resourceCulture);
            }
        }
        
        internal static string ScheduleStart {
            get {
                return ResourceManager.GetString("ScheduleStart", resourceCulture);
            }
        }
        
        internal static string ScheduleTaskEndDate {
            get {
                return ResourceManager.GetString("ScheduleTaskEndDate", resourceCulture);
            }
        }
        
        internal static string ScheduleTaskRecurring {
            get {
                return ResourceManager.GetString("ScheduleTaskRecurring", resourceCulture);
            }
        }
        
        internal static string ScheduleTaskStartCurrent {
            get {
                return ResourceManager.GetString("ScheduleTaskStartCurrent", resourceCulture);
            }
        }
        
        internal static string ScheduleTaskStartDate {
            get {
                return ResourceManager.GetString("ScheduleTaskStartDate", resourceCulture);
            }
        }
        
        internal static string ScheduleTaskTracking {
            get {
                return ResourceManager.GetString("ScheduleTaskTracking", resourceCulture);
            }
        }
        
        internal static string Scope {
            get {
                return ResourceManager.GetString("Scope", resourceCulture);
            }
        }
        
        internal static string sDate {
            get {
                return ResourceManager.GetString("sDate", resourceCulture);
            }
        }
        
        internal static string sDateTime {
            get {
                return ResourceManager.GetString("sDateTime", resourceCulture);
            }
        }
        
        internal static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }
        
        internal static string SearchPlaceholder {
            get {
                return ResourceManager.GetString("SearchPlaceholder", resourceCulture);
            }
        }
        
        internal static string Secondary {
            get {
                return ResourceManager.GetString("Secondary", resourceCulture);
            }
        }
        
        internal static string SecondaryAxis {
            get {
                return ResourceManager.GetString("SecondaryAxis", resourceCulture);
            }
        }
        
        internal static string SecondaryContact {
            get {
                return ResourceManager.GetString("SecondaryContact", resourceCulture);
            }
        }
        
        internal static string secondarymapcoord {
            get {
                return ResourceManager.GetString("secondarymapcoord", resourceCulture);
            }
        }
        
        internal static string SecondaryMapCoords {
            get {
                return ResourceManager.GetString("SecondaryMapCoords", resourceCulture);
            }
        }
        
        internal static string Seconds {
            get {
                return ResourceManager.GetString("Seconds", resourceCulture);
            }
        }
        
        internal static string SeeComment {
            get {
                return ResourceManager.GetString("SeeComment", resourceCulture);
            }
        }
        
        internal static string Select {
            get {
                return ResourceManager.GetString("Select", resourceCulture);
            }
        }
        
        internal static string SelectACellToPopulate {
            get {
                return ResourceManager.GetString("SelectACellToPopulate", resourceCulture);
            }
        }
        
        internal static string SelectAContact {
            get {
                return ResourceManager.GetString("SelectAContact", resourceCulture);
            }
        }
        
        internal static string SelectAggregate {
            get {
                return ResourceManager.GetString("SelectAggregate", resourceCulture);
            }
        }
        
        internal static string SelectAll {
            get {
                return ResourceManager.GetString("SelectAll", resourceCulture);
            }
        }
        
        internal static string SelectAllBreachesConfirm {
            get {
                return ResourceManager.GetString("SelectAllBreachesConfirm", resourceCulture);
            }
        }
        
        internal static string SelectAllTasksConfirm {
            get {
                return ResourceManager.GetString("SelectAllTasksConfirm", resourceCulture);
            }
        }
        
        internal static string SelectAnOption {
            get {
                return ResourceManager.GetString("SelectAnOption", resourceCulture);
            }
        }
        
        internal static string SelectASamplePoint {
            get {
                return ResourceManager.GetString("SelectASamplePoint", resourceCulture);
            }
        }
        
        internal static string SelectASampleType {
            get {
                return ResourceManager.GetString("SelectASampleType", resourceCulture);
            }
        }
        
        internal static string SelectASelectionAsAFilter {
            get {
                return ResourceManager.GetString("SelectASelectionAsAFilter", resourceCulture);
            }
        }
        
        internal static string SelectASite {
            get {
                return ResourceManager.GetString("SelectASite", resourceCulture);
            }
        }
        
        internal static string SelectCalculation {
            get {
                return ResourceManager.GetString("SelectCalculation", resourceCulture);
            }
        }
        
        internal static string SelectConditionType {
            get {
                return ResourceManager.GetString("SelectConditionType", resourceCulture);
            }
        }
        
        internal static string SelectCrystalReportForAlert {
            get {
                return ResourceManager.GetString("SelectCrystalReportForAlert", resourceCulture);
            }
        }
        
        internal static string SelectDataAcrossAllDates {
            get {
                return ResourceManager.GetString("SelectDataAcrossAllDates", resourceCulture);
            }
        }
        
        internal static string SelectDatabase {
            get {
                return ResourceManager.GetString("SelectDatabase", resourceCulture);
            }
        }
        
        internal static string SelectDatabaseFirst {
            get {
                return ResourceManager.GetString("SelectDatabaseFirst", resourceCulture);
            }
        }
        
        internal static string SelectDatastreamsForAlert {
            get {
                return ResourceManager.GetString("SelectDatastreamsForAlert", resourceCulture);
            }
        }
        
        internal static string Selected {
            get {
                return ResourceManager.GetString("Selected", resourceCulture);
            }
        }
        
        internal static string SelectedApplyFilter {
            get {
                return ResourceManager.GetString("SelectedApplyFilter", resourceCulture);
            }
        }
        
        internal static string SelectedDataQualifiers {
            get {
                return ResourceManager.GetString("SelectedDataQualifiers", resourceCulture);
            }
        }
        
        internal static string SelectedDataSources {
            get {
                return ResourceManager.GetString("SelectedDataSources", resourceCulture);
            }
        }
        
        internal static string SelectedExportToCSV {
            get {
                return ResourceManager.GetString("SelectedExportToCSV", resourceCulture);
            }
        }
        
        internal static string SelectedExportToExcel {
            get {
                return ResourceManager.GetString("SelectedExportToExcel", resourceCulture);
            }
        }
        
        internal static string SelectedObligations {
            get {
                return ResourceManager.GetString("SelectedObligations", resourceCulture);
            }
        }
        
        internal static string SelectedSamplePointGroups {
            get {
                return ResourceManager.GetString("SelectedSamplePointGroups", resourceCulture);
            }
        }
        
        internal static string SelectedSamplePoints {
            get {
                return ResourceManager.GetString("SelectedSamplePoints", resourceCulture);
            }
        }
        
        internal static string SelectedSampleTypes {
            get {
                return ResourceManager.GetString("SelectedSampleTypes", resourceCulture);
            }
        }
        
        internal static string SelectedSelections {
            get {
                return ResourceManager.GetString("SelectedSelections", resourceCulture);
            }
        }
        
        internal static string SelectedSourceFamilies {
            get {
                return ResourceManager.GetString("SelectedSourceFamilies", resourceCulture);
            }
        }
        
        internal static string SelectedSources {
            get {
                return ResourceManager.GetString("SelectedSources", resourceCulture);
            }
        }
        
        internal static string SelectedVariables {
            get {
                return ResourceManager.GetString("SelectedVariables", resourceCulture);
            }
        }
        
        internal static string SelectedVariableSuites {
            get {
                return ResourceManager.GetString("SelectedVariableSuites", resourceCulture);
            }
        }
        
        internal static string SelectEventsForEmailAlert {
            get {
                return ResourceManager.GetString("SelectEventsForEmailAlert", resourceCulture);
            }
        }
        
        internal static string SelectExistingArea {
            get {
                return ResourceManager.GetString("SelectExistingArea", resourceCulture);
            }
        }
        
        internal static string SelectExportType {
            get {
                return ResourceManager.GetString("SelectExportType", resourceCulture);
            }
        }
        
        internal static string SelectGroup {
            get {
                return ResourceManager.GetString("SelectGroup", resourceCulture);
            }
        }
        
        internal static string SelectHomePage {
            get {
                return ResourceManager.GetString("SelectHomePage", resourceCulture);
            }
        }
        
        internal static string SelectImage {
            get {
                return ResourceManager.GetString("SelectImage", resourceCulture);
            }
        }
        
        internal static string SelectionDate {
            get {
                return ResourceManager.GetString("SelectionDate", resourceCulture);
            }
        }
        
        internal static string SelectionDelete {
            get {
                return ResourceManager.GetString("SelectionDelete", resourceCulture);
            }
        }
        
        internal static string SelectionDeleteCaribouSurveyForm {
            get {
                return ResourceManager.GetString("SelectionDeleteCaribouSurveyForm", resourceCulture);
            }
        }
        
        internal static string SelectionDeleteContact {
            get {
                return ResourceManager.GetString("SelectionDeleteContact", resourceCulture);
            }
        }
        
        internal static string SelectionDeleteContactGroup {
            get {
                return ResourceManager.GetString("SelectionDeleteContactGroup", resourceCulture);
            }
        }
        
        internal static string SelectionDeleteDashboard {
            get {
                return ResourceManager.GetString("SelectionDeleteDashboard", resourceCulture);
            }
        }
        
        internal static string SelectionDeleteDataType {
            get {
                return ResourceManager.GetString("SelectionDeleteDataType", resourceCulture);
            }
        }
        
        internal static string SelectionDeleteEmailAlert {
            get {
                return ResourceManager.GetString("SelectionDeleteEmailAlert", resourceCulture);
            }
        }
        
        internal static string SelectionDeleteObligationCondition {
            get {
                return ResourceManager.GetString("SelectionDeleteObligationCondition", resourceCulture);
            }
        }
        
        internal static string SelectionDeleteWebRoleDataset {
            get {
                return ResourceManager.GetString("SelectionDeleteWebRoleDataset", resourceCulture);
            }
        }
        
        internal static string SelectionDeleteWebUserDataset {
            get {
                return ResourceManager.GetString("SelectionDeleteWebUserDataset", resourceCulture);
            }
        }
        
        internal static string SelectionDeleteWebUserGroupDataset {
            get {
                return ResourceManager.GetString("SelectionDeleteWebUserGroupDataset", resourceCulture);
            }
        }
        
        internal static string SelectionDestinationType {
            get {
                return ResourceManager.GetString("SelectionDestinationType", resourceCulture);
            }
        }
        
        internal static string SelectionDetailReport {
            get {
                return ResourceManager.GetString("SelectionDetailReport", resourceCulture);
            }
        }
        
        internal static string SelectionEnd {
            get {
                return ResourceManager.GetString("SelectionEnd", resourceCulture);
            }
        }
        
        internal static string SelectionFolder {
            get {
                return ResourceManager.GetString("SelectionFolder", resourceCulture);
            }
        }
        
        internal static string SelectionFolderName {
            get {
                return ResourceManager.GetString("SelectionFolderName", resourceCulture);
            }
        }
        
        internal static string SelectionFolders {
            get {
                return ResourceManager.GetString("SelectionFolders", resourceCulture);
            }
        }
        
        internal static string SelectionHasNoSources {
            get {
                return ResourceManager.GetString("SelectionHasNoSources", resourceCulture);
            }
        }
        
        internal static string SelectionIDNumbers {
            get {
                return ResourceManager.GetString("SelectionIDNumbers", resourceCulture);
            }
        }
        
        internal static string SelectionName {
            get {
                return ResourceManager.GetString("SelectionName", resourceCulture);
            }
        }
        
        internal static string SelectionStart {
            get {
                return ResourceManager.GetString("SelectionStart", resourceCulture);
            }
        }
        
        internal static string SelectionSummaryReport {
            get {
                return ResourceManager.GetString("SelectionSummaryReport", resourceCulture);
            }
        }
        
        internal static string SelectionTaskReport {
            get {
                return ResourceManager.GetString("SelectionTaskReport", resourceCulture);
            }
        }
        
        internal static string SelectionUserDefinedFields {
            get {
                return ResourceManager.GetString("SelectionUserDefinedFields", resourceCulture);
            }
        }
        
        internal static string SelectLayer {
            get {
                return ResourceManager.GetString("SelectLayer", resourceCulture);
            }
        }
        
        internal static string SelectLocation {
            get {
                return ResourceManager.GetString("SelectLocation", resourceCulture);
            }
        }
        
        internal static string SelectMultipleSites {
            get {
                return ResourceManager.GetString("SelectMultipleSites", resourceCulture);
            }
        }
        
        internal static string SelectNewImage {
            get {
                return ResourceManager.GetString("SelectNewImage", resourceCulture);
            }
        }
        
        internal static string SelectObject {
            get {
                return ResourceManager.GetString("SelectObject", resourceCulture);
            }
        }
        
        internal static string SelectObligationForGroup {
            get {
                return ResourceManager.GetString("SelectObligationForGroup", resourceCulture);
            }
        }
        
        internal static string SelectObligationIssuingAuthority {
            get {
                return ResourceManager.GetString("SelectObligationIssuingAuthority", resourceCulture);
            }
        }
        
        internal static string SelectObligationType {
            get {
                return ResourceManager.GetString("SelectObligationType", resourceCulture);
            }
        }
        
        internal static string SelectOne {
            get {
                return ResourceManager.GetString("SelectOne", resourceCulture);
            }
        }
        
        internal static string SelectReport {
            get {
                return ResourceManager.GetString("SelectReport", resourceCulture);
            }
        }
        
        internal static string SelectReportFile {
            get {
                return ResourceManager.GetString("SelectReportFile", resourceCulture);
            }
        }
        
        internal static string SelectReportHelpText {
            get {
                return ResourceManager.GetString("SelectReportHelpText", resourceCulture);
            }
        }
        
        internal static string SelectSamplePoint {
            get {
                return ResourceManager.GetString("SelectSamplePoint", resourceCulture);
            }
        }
        
        internal static string SelectSampleTemplates {
            get {
                return ResourceManager.GetString("SelectSampleTemplates", resourceCulture);
            }
        }
        
        internal static string SelectSiteFirst {
            get {
                return ResourceManager.GetString("SelectSiteFirst", resourceCulture);
            }
        }
        
        internal static string SelectSomeOptions {
            get {
                return ResourceManager.GetString("SelectSomeOptions", resourceCulture);
            }
        }
        
        internal static string SelectSource {
            get {
                return ResourceManager.GetString("SelectSource", resourceCulture);
            }
        }
        
        internal static string SelectSourceBelow {
            get {
                return ResourceManager.GetString("SelectSourceBelow", resourceCulture);
            }
        }
        
        internal static string SelectStoredSelectionAsComplianceBase {
            get {
                return ResourceManager.GetString("SelectStoredSelectionAsComplianceBase", resourceCulture);
            }
        }
        
        internal static string SelectString {
            get {
                return ResourceManager.GetString("SelectString", resourceCulture);
            }
        }
        
        internal static string SelectTask {
            get {
                return ResourceManager.GetString("SelectTask", resourceCulture);
            }
        }
        
        internal static string SelectThresholdLevelType {
            get {
                return ResourceManager.GetString("SelectThresholdLevelType", resourceCulture);
            }
        }
        
        internal static string SelectThresholdRules {
            get {
                return ResourceManager.GetString("SelectThresholdRules", resourceCulture);
            }
        }
        
        internal static string SelectTranslation {
            get {
                return ResourceManager.GetString("SelectTranslation", resourceCulture);
            }
        }
        
        internal static string SelectType {
            get {
                return ResourceManager.GetString("SelectType", resourceCulture);
            }
        }
        
        internal static string SelectUser {
            get {
                return ResourceManager.GetString("SelectUser", resourceCulture);
            }
        }
        
        internal static string SelectUserDefinedGroup {
            get {
                return ResourceManager.GetString("SelectUserDefinedGroup", resourceCulture);
            }
        }
        
        internal static string SelectVariable {
            get {
                return ResourceManager.GetString("SelectVariable", resourceCulture);
            }
        }
        
        internal static string SelectVariableBeforeClicking {
            get {
                return ResourceManager.GetString("SelectVariableBeforeClicking", resourceCulture);
            }
        }
        
        internal static string Semicolon {
            get {
                return ResourceManager.GetString("Semicolon", resourceCulture);
            }
        }
        
        internal static string Send {
            get {
                return ResourceManager.GetString("Send", resourceCulture);
            }
        }
        
        internal static string SendAlertForFileImported {
            get {
                return ResourceManager.GetString("SendAlertForFileImported", resourceCulture);
            }
        }
        
        internal static string Sender {
            get {
                return ResourceManager.GetString("Sender", resourceCulture);
            }
        }
        
        internal static string Senders {
            get {
                return ResourceManager.GetString("Senders", resourceCulture);
            }
        }
        
        internal static string SendSMS {
            get {
                return ResourceManager.GetString("SendSMS", resourceCulture);
            }
        }
        
        internal static string SentForProcessing {
            get {
                return ResourceManager.GetString("SentForProcessing", resourceCulture);
            }
        }
        
        internal static string September {
            get {
                return ResourceManager.GetString("September", resourceCulture);
            }
        }
        
        internal static string ServerEncryptionType {
            get {
                return ResourceManager.GetString("ServerEncryptionType", resourceCulture);
            }
        }
        
        internal static string ServerEncryptionTypeDescription {
            get {
                return ResourceManager.GetString("ServerEncryptionTypeDescription", resourceCulture);
            }
        }
        
        internal static string ServerInformation {
            get {
                return ResourceManager.GetString("ServerInformation", resourceCulture);
            }
        }
        
        internal static string ServerName {
            get {
                return ResourceManager.GetString("ServerName", resourceCulture);
            }
        }
        
        internal static string ServerReportsFolder {
            get {
                return ResourceManager.GetString("ServerReportsFolder", resourceCulture);
            }
        }
        
        internal static string ServerReportsFolderDescription {
            get {
                return ResourceManager.GetString("ServerReportsFolderDescription", resourceCulture);
            }
        }
        
        internal static string ServerReportsLocation {
            get {
                return ResourceManager.GetString("ServerReportsLocation", resourceCulture);
            }
        }
        
        internal static string ServerRequiresAuthentication {
            get {
                return ResourceManager.GetString("ServerRequiresAuthentication", resourceCulture);
            }
        }
        
        internal static string ServerRequiresAuthenticationBySpaOrNtlm {
            get {
                return ResourceManager.GetString("ServerRequiresAuthenticationBySpaOrNtlm", resourceCulture);
            }
        }
        
        internal static string ServerRequiresAuthenticationBySpaOrNtlmDescription {
            get {
                return ResourceManager.GetString("ServerRequiresAuthenticationBySpaOrNtlmDescription", resourceCulture);
            }
        }
        
        internal static string ServerRequiresAuthenticationDescription {
            get {
                return ResourceManager.GetString("ServerRequiresAuthenticationDescription", resourceCulture);
            }
        }
        
        internal static string ServerTimeout {
            get {
                return ResourceManager.GetString("ServerTimeout", resourceCulture);
            }
        }
        
        internal static string ServiceNotRanInterval {
            get {
                return ResourceManager.GetString("ServiceNotRanInterval", resourceCulture);
            }
        }
        
        internal static string ServiceStatus {
            get {
                return ResourceManager.GetString("ServiceStatus", resourceCulture);
            }
        }
        
        internal static string SessionExpired {
            get {
                return ResourceManager.GetString("SessionExpired", resourceCulture);
            }
        }
        
        internal static string SessionTimeout_AboutToExpire {
            get {
                return ResourceManager.GetString("SessionTimeout_AboutToExpire", resourceCulture);
            }
        }
        
        internal static string SessionTimeout_StaySignedIn {
            get {
                return ResourceManager.GetString("SessionTimeout_StaySignedIn", resourceCulture);
            }
        }
        
        internal static string SessionTimeout_StaySignedIn_No {
            get {
                return ResourceManager.GetString("SessionTimeout_StaySignedIn_No", resourceCulture);
            }
        }
        
        internal static string SessionTimeout_StaySignedIn_Yes {
            get {
                return ResourceManager.GetString("SessionTimeout_StaySignedIn_Yes", resourceCulture);
            }
        }
        
        internal static string SessionTimeout_YouWillBeSignedOutIn {
            get {
                return ResourceManager.GetString("SessionTimeout_YouWillBeSignedOutIn", resourceCulture);
            }
        }
        
        internal static string Set {
            get {
                return ResourceManager.GetString("Set", resourceCulture);
            }
        }
        
        internal static string SetAsDefaultAlertEmailTemplate {
            get {
                return ResourceManager.GetString("SetAsDefaultAlertEmailTemplate", resourceCulture);
            }
        }
        
        internal static string SetAsDefaultEscalationEmailTemplate {
            get {
                return ResourceManager.GetString("SetAsDefaultEscalationEmailTemplate", resourceCulture);
            }
        }
        
        internal static string SetDeviceName {
            get {
                return ResourceManager.GetString("SetDeviceName", resourceCulture);
            }
        }
        
        internal static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        
        internal static string SettingTranslation {
            get {
                return ResourceManager.GetString("SettingTranslation", resourceCulture);
            }
        }
        
        internal static string SetupQAQCBlanks {
            get {
                return ResourceManager.GetString("SetupQAQCBlanks", resourceCulture);
            }
        }
        
        internal static string Severity {
            get {
                return ResourceManager.GetString("Severity", resourceCulture);
            }
        }
        
        internal static string Share {
            get {
                return ResourceManager.GetString("Share", resourceCulture);
            }
        }
        
        internal static string ShareDashboard {
            get {
                return ResourceManager.GetString("ShareDashboard", resourceCulture);
            }
        }
        
        internal static string ShareFavourite {
            get {
                return ResourceManager.GetString("ShareFavourite", resourceCulture);
            }
        }
        
        internal static string ShareFavouriteInstructions {
            get {
                return ResourceManager.GetString("ShareFavouriteInstructions", resourceCulture);
            }
        }
        
        internal static string SHELL_OPEN_PATH_BEAM_A_IMPORT {
            get {
                return ResourceManager.GetString("SHELL_OPEN_PATH_BEAM_A_IMPORT", resourceCulture);
            }
        }
        
        internal static string ShortName {
            get {
                return ResourceManager.GetString("ShortName", resourceCulture);
            }
        }
        
        internal static string ShowAdditionalSettings {
            get {
                return ResourceManager.GetString("ShowAdditionalSettings", resourceCulture);
            }
        }
        
        internal static string ShowAdvancedOptions {
            get {
                return ResourceManager.GetString("ShowAdvancedOptions", resourceCulture);
            }
        }
        
        internal static string ShowAll {
            get {
                return ResourceManager.GetString("ShowAll", resourceCulture);
            }
        }
        
        internal static string ShowArea {
            get {
                return ResourceManager.GetString("ShowArea", resourceCulture);
            }
        }
    }
}
