namespace RENBEBEX.PrinoNex.App_GlobalResources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class String {
        
        public static string EmailPlaceholderIntendedRunDate {
            get {
                return ResourceManager.GetString("EmailPlaceholderIntendedRunDate", resourceCulture);
            }
        }
        
        public static string EmailPlaceholderLabReceivedDate {
            get {
                return ResourceManager.GetString("EmailPlaceholderLabReceivedDate", resourceCulture);
            }
        }
        
        public static string EmailPlaceholderMonitoringScheduleSite {
            get {
                return ResourceManager.GetString("EmailPlaceholderMonitoringScheduleSite", resourceCulture);
            }
        }
        
        public static string EmailPlaceholderOriginalPlannedDate {
            get {
                return ResourceManager.GetString("EmailPlaceholderOriginalPlannedDate", resourceCulture);
            }
        }
        
        public static string EmailPlaceholderPercentComplete {
            get {
                return ResourceManager.GetString("EmailPlaceholderPercentComplete", resourceCulture);
            }
        }
        
        public static string EmailPlaceholderPlannedDate {
            get {
                return ResourceManager.GetString("EmailPlaceholderPlannedDate", resourceCulture);
            }
        }
        
        public static string EmailPlaceholderResultsDue {
            get {
                return ResourceManager.GetString("EmailPlaceholderResultsDue", resourceCulture);
            }
        }
        
        public static string EmailPlaceholderSamplePointList {
            get {
                return ResourceManager.GetString("EmailPlaceholderSamplePointList", resourceCulture);
            }
        }
        
        public static string EmailPlaceholderSamplesDue {
            get {
                return ResourceManager.GetString("EmailPlaceholderSamplesDue", resourceCulture);
            }
        }
        
        public static string EmailPlaceholderScheduleName {
            get {
                return ResourceManager.GetString("EmailPlaceholderScheduleName", resourceCulture);
            }
        }
        
        public static string EmailPlaceholderScope {
            get {
                return ResourceManager.GetString("EmailPlaceholderScope", resourceCulture);
            }
        }
        
        public static string EmailPlaceholderSite {
            get {
                return ResourceManager.GetString("EmailPlaceholderSite", resourceCulture);
            }
        }
        
        public static string EmailPlaceholderSource {
            get {
                return ResourceManager.GetString("EmailPlaceholderSource", resourceCulture);
            }
        }
        
        public static string EmailPlaceholderStartDate {
            get {
                return ResourceManager.GetString("EmailPlaceholderStartDate", resourceCulture);
            }
        }
        
        public static string EmailPlaceholderStatus {
            get {
                return ResourceManager.GetString("EmailPlaceholderStatus", resourceCulture);
            }
        }
        
        public static string EmailPlaceholderSubset {
            get {
                return ResourceManager.GetString("EmailPlaceholderSubset", resourceCulture);
            }
        }
        
        public static string EmailPlaceholderTaskName {
            get {
                return ResourceManager.GetString("EmailPlaceholderTaskName", resourceCulture);
            }
        }
        
        public static string EmailPlaceholderTaskRunDate {
            get {
                return ResourceManager.GetString("EmailPlaceholderTaskRunDate", resourceCulture);
            }
        }
        
        public static string EmailPlaceholderTime {
            get {
                return ResourceManager.GetString("EmailPlaceholderTime", resourceCulture);
            }
        }
        
        public static string EmailPlaceholderTimeToComplete {
            get {
                return ResourceManager.GetString("EmailPlaceholderTimeToComplete", resourceCulture);
            }
        }
        
        public static string EmailPlaceholderVisitRef {
            get {
                return ResourceManager.GetString("EmailPlaceholderVisitRef", resourceCulture);
            }
        }
        
        public static string EmailPleaseAddAtLeastOneFilter {
            get {
                return ResourceManager.GetString("EmailPleaseAddAtLeastOneFilter", resourceCulture);
            }
        }
        
        public static string EmailProcessor {
            get {
                return ResourceManager.GetString("EmailProcessor", resourceCulture);
            }
        }
        
        public static string EmailProcessor_ErrrorAdminSendingEmail {
            get {
                return ResourceManager.GetString("EmailProcessor_ErrrorAdminSendingEmail", resourceCulture);
            }
        }
        
        public static string EmailProcessorAccountSettings {
            get {
                return ResourceManager.GetString("EmailProcessorAccountSettings", resourceCulture);
            }
        }
        
        public static string EmailProcessorAlerts {
            get {
                return ResourceManager.GetString("EmailProcessorAlerts", resourceCulture);
            }
        }
        
        public static string EmailProcessorLastRan {
            get {
                return ResourceManager.GetString("EmailProcessorLastRan", resourceCulture);
            }
        }
        
        public static string EmailProcessorNeverRan {
            get {
                return ResourceManager.GetString("EmailProcessorNeverRan", resourceCulture);
            }
        }
        
        public static string EmailProcessorSettings {
            get {
                return ResourceManager.GetString("EmailProcessorSettings", resourceCulture);
            }
        }
        
        public static string EmailRemoveFromServer {
            get {
                return ResourceManager.GetString("EmailRemoveFromServer", resourceCulture);
            }
        }
        
        public static string EmailRule {
            get {
                return ResourceManager.GetString("EmailRule", resourceCulture);
            }
        }
        
        public static string EmailRuleNameIsRequired {
            get {
                return ResourceManager.GetString("EmailRuleNameIsRequired", resourceCulture);
            }
        }
        
        public static string EmailRules {
            get {
                return ResourceManager.GetString("EmailRules", resourceCulture);
            }
        }
        
        public static string Emails {
            get {
                return ResourceManager.GetString("Emails", resourceCulture);
            }
        }
        
        public static string Emails_Didntmatcharule {
            get {
                return ResourceManager.GetString("Emails_Didntmatcharule", resourceCulture);
            }
        }
        
        public static string Emails_FailedRule {
            get {
                return ResourceManager.GetString("Emails_FailedRule", resourceCulture);
            }
        }
        
        public static string Emails_Legend {
            get {
                return ResourceManager.GetString("Emails_Legend", resourceCulture);
            }
        }
        
        public static string Emails_Notyetprocessed {
            get {
                return ResourceManager.GetString("Emails_Notyetprocessed", resourceCulture);
            }
        }
        
        public static string Emails_Successful {
            get {
                return ResourceManager.GetString("Emails_Successful", resourceCulture);
            }
        }
        
        public static string EmailSettingsMissing {
            get {
                return ResourceManager.GetString("EmailSettingsMissing", resourceCulture);
            }
        }
        
        public static string EmailSettingsMissingDetails {
            get {
                return ResourceManager.GetString("EmailSettingsMissingDetails", resourceCulture);
            }
        }
        
        public static string EmailSettingsReceiveError {
            get {
                return ResourceManager.GetString("EmailSettingsReceiveError", resourceCulture);
            }
        }
        
        public static string EmailSettingsSendError {
            get {
                return ResourceManager.GetString("EmailSettingsSendError", resourceCulture);
            }
        }
        
        public static string EmailSettingsTestIncomingServerConnectionResult {
            get {
                return ResourceManager.GetString("EmailSettingsTestIncomingServerConnectionResult", resourceCulture);
            }
        }
        
        public static string EmailSettingsTestOutgoingServerConnectionResult {
            get {
                return ResourceManager.GetString("EmailSettingsTestOutgoingServerConnectionResult", resourceCulture);
            }
        }
        
        public static string EmailSettingsTestSMTPFootnote {
            get {
                return ResourceManager.GetString("EmailSettingsTestSMTPFootnote", resourceCulture);
            }
        }
        
        public static string EmailSMTPServer {
            get {
                return ResourceManager.GetString("EmailSMTPServer", resourceCulture);
            }
        }
        
        public static string EmailsNoAlertRecipients {
            get {
                return ResourceManager.GetString("EmailsNoAlertRecipients", resourceCulture);
            }
        }
        
        public static string EmailsReceived {
            get {
                return ResourceManager.GetString("EmailsReceived", resourceCulture);
            }
        }
        
        public static string EmailSubject {
            get {
                return ResourceManager.GetString("EmailSubject", resourceCulture);
            }
        }
        
        public static string EmailTest {
            get {
                return ResourceManager.GetString("EmailTest", resourceCulture);
            }
        }
        
        public static string EmailTestSettings {
            get {
                return ResourceManager.GetString("EmailTestSettings", resourceCulture);
            }
        }
        
        public static string EmailTestSMTPBody {
            get {
                return ResourceManager.GetString("EmailTestSMTPBody", resourceCulture);
            }
        }
        
        public static string EmailTestSMTPSubject {
            get {
                return ResourceManager.GetString("EmailTestSMTPSubject", resourceCulture);
            }
        }
        
        public static string EmbeddedFile {
            get {
                return ResourceManager.GetString("EmbeddedFile", resourceCulture);
            }
        }
        
        public static string EmbedFiles {
            get {
                return ResourceManager.GetString("EmbedFiles", resourceCulture);
            }
        }
        
        public static string EnableAdhocQaQc {
            get {
                return ResourceManager.GetString("EnableAdhocQaQc", resourceCulture);
            }
        }
        
        public static string EnableAdhocQaQcDescription {
            get {
                return ResourceManager.GetString("EnableAdhocQaQcDescription", resourceCulture);
            }
        }
        
        public static string EnableAdhocSampling {
            get {
                return ResourceManager.GetString("EnableAdhocSampling", resourceCulture);
            }
        }
        
        public static string EnableAdhocSamplingDescription {
            get {
                return ResourceManager.GetString("EnableAdhocSamplingDescription", resourceCulture);
            }
        }
        
        public static string EnableAutoComplete {
            get {
                return ResourceManager.GetString("EnableAutoComplete", resourceCulture);
            }
        }
        
        public static string EnableEndDate {
            get {
                return ResourceManager.GetString("EnableEndDate", resourceCulture);
            }
        }
        
        public static string EnableJS {
            get {
                return ResourceManager.GetString("EnableJS", resourceCulture);
            }
        }
        
        public static string Encrypt {
            get {
                return ResourceManager.GetString("Encrypt", resourceCulture);
            }
        }
        
        public static string EncryptionTypeNone {
            get {
                return ResourceManager.GetString("EncryptionTypeNone", resourceCulture);
            }
        }
        
        public static string EncryptionTypeSSL {
            get {
                return ResourceManager.GetString("EncryptionTypeSSL", resourceCulture);
            }
        }
        
        public static string EncryptionTypeTLS {
            get {
                return ResourceManager.GetString("EncryptionTypeTLS", resourceCulture);
            }
        }
        
        public static string EndDate {
            get {
                return ResourceManager.GetString("EndDate", resourceCulture);
            }
        }
        
        public static string EndDateTime {
            get {
                return ResourceManager.GetString("EndDateTime", resourceCulture);
            }
        }
        
        public static string EndMonth {
            get {
                return ResourceManager.GetString("EndMonth", resourceCulture);
            }
        }
        
        public static string EndOfLast7Days {
            get {
                return ResourceManager.GetString("EndOfLast7Days", resourceCulture);
            }
        }
        
        public static string EndOfLastMonth {
            get {
                return ResourceManager.GetString("EndOfLastMonth", resourceCulture);
            }
        }
        
        public static string EndOfLastQuarter {
            get {
                return ResourceManager.GetString("EndOfLastQuarter", resourceCulture);
            }
        }
        
        public static string EndOfLastWeek {
            get {
                return ResourceManager.GetString("EndOfLastWeek", resourceCulture);
            }
        }
        
        public static string EndOfLastYear {
            get {
                return ResourceManager.GetString("EndOfLastYear", resourceCulture);
            }
        }
        
        public static string EndOfThisMonth {
            get {
                return ResourceManager.GetString("EndOfThisMonth", resourceCulture);
            }
        }
        
        public static string EndOfThisQuarter {
            get {
                return ResourceManager.GetString("EndOfThisQuarter", resourceCulture);
            }
        }
        
        public static string EndOfThisWeek {
            get {
                return ResourceManager.GetString("EndOfThisWeek", resourceCulture);
            }
        }
        
        public static string EndOfThisYear {
            get {
                return ResourceManager.GetString("EndOfThisYear", resourceCulture);
            }
        }
        
        public static string EndOfToday {
            get {
                return ResourceManager.GetString("EndOfToday", resourceCulture);
            }
        }
        
        public static string EndOfYesterday {
            get {
                return ResourceManager.GetString("EndOfYesterday", resourceCulture);
            }
        }
        
        public static string EndsWith {
            get {
                return ResourceManager.GetString("EndsWith", resourceCulture);
            }
        }
        
        public static string EndTime {
            get {
                return ResourceManager.GetString("EndTime", resourceCulture);
            }
        }
        
        public static string EnterAFirstname {
            get {
                return ResourceManager.GetString("EnterAFirstname", resourceCulture);
            }
        }
        
        public static string EnterALastname {
            get {
                return ResourceManager.GetString("EnterALastname", resourceCulture);
            }
        }
        
        public static string EnterAnEmail {
            get {
                return ResourceManager.GetString("EnterAnEmail", resourceCulture);
            }
        }
        
        public static string EnterAPassword {
            get {
                return ResourceManager.GetString("EnterAPassword", resourceCulture);
            }
        }
        
        public static string EnterAreaName {
            get {
                return ResourceManager.GetString("EnterAreaName", resourceCulture);
            }
        }
        
        public static string EnterAUsername {
            get {
                return ResourceManager.GetString("EnterAUsername", resourceCulture);
            }
        }
        
        public static string EnterCompanyCode {
            get {
                return ResourceManager.GetString("EnterCompanyCode", resourceCulture);
            }
        }
        
        public static string EnterFeatureAccessKey {
            get {
                return ResourceManager.GetString("EnterFeatureAccessKey", resourceCulture);
            }
        }
        
        public static string EnterSourceValue {
            get {
                return ResourceManager.GetString("EnterSourceValue", resourceCulture);
            }
        }
        
        public static string EnterTargetValue {
            get {
                return ResourceManager.GetString("EnterTargetValue", resourceCulture);
            }
        }
        
        public static string EnterTime {
            get {
                return ResourceManager.GetString("EnterTime", resourceCulture);
            }
        }
        
        public static string EnterUrl {
            get {
                return ResourceManager.GetString("EnterUrl", resourceCulture);
            }
        }
        
        public static string EnterValidTime {
            get {
                return ResourceManager.GetString("EnterValidTime", resourceCulture);
            }
        }
        
        public static string EnterValue {
            get {
                return ResourceManager.GetString("EnterValue", resourceCulture);
            }
        }
        
        public static string Entry {
            get {
                return ResourceManager.GetString("Entry", resourceCulture);
            }
        }
        
        public static string EntryType {
            get {
                return ResourceManager.GetString("EntryType", resourceCulture);
            }
        }
        
        public static string EntryWithNameAlreadyExists {
            get {
                return ResourceManager.GetString("EntryWithNameAlreadyExists", resourceCulture);
            }
        }
        
        public static string Equal {
            get {
                return ResourceManager.GetString("Equal", resourceCulture);
            }
        }
        
        public static string Equality {
            get {
                return ResourceManager.GetString("Equality", resourceCulture);
            }
        }
        
        public static string EqualsString {
            get {
                return ResourceManager.GetString("EqualsString", resourceCulture);
            }
        }
        
        public static string EQuoteCode {
            get {
                return ResourceManager.GetString("EQuoteCode", resourceCulture);
            }
        }
        
        public static string EQuoteImport {
            get {
                return ResourceManager.GetString("EQuoteImport", resourceCulture);
            }
        }
        
        public static string EQuoteNumber {
            get {
                return ResourceManager.GetString("EQuoteNumber", resourceCulture);
            }
        }
        
        public static string errAnonAddInUse {
            get {
                return ResourceManager.GetString("errAnonAddInUse", resourceCulture);
            }
        }
        
        public static string errAnonAddInvalidCode {
            get {
                return ResourceManager.GetString("errAnonAddInvalidCode", resourceCulture);
            }
        }
        
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        public static string ErrorAddingMap {
            get {
                return ResourceManager.GetString("ErrorAddingMap", resourceCulture);
            }
        }
        
        public static string ErrorAjaxCallNotSuccess {
            get {
                return ResourceManager.GetString("ErrorAjaxCallNotSuccess", resourceCulture);
            }
        }
        
        public static string ErrorCreatingUser {
            get {
                return ResourceManager.GetString("ErrorCreatingUser", resourceCulture);
            }
        }
        
        public static string ErrorDeletingWidget {
            get {
                return ResourceManager.GetString("ErrorDeletingWidget", resourceCulture);
            }
        }
        
        public static string ErrorDescription {
            get {
                return ResourceManager.GetString("ErrorDescription", resourceCulture);
            }
        }
        
        public static string ErrorDLengthNotValid {
            get {
                return ResourceManager.GetString("ErrorDLengthNotValid", resourceCulture);
            }
        }
        
        public static string ErrorDownloadingLinkedObjects {
            get {
                return ResourceManager.GetString("ErrorDownloadingLinkedObjects", resourceCulture);
            }
        }
        
        public static string ErrorDuplicateName {
            get {
                return ResourceManager.GetString("ErrorDuplicateName", resourceCulture);
            }
        }
        
        public static string ErrorDuplicateNameChooseAnother {
            get {
                return ResourceManager.GetString("ErrorDuplicateNameChooseAnother", resourceCulture);
            }
        }
        
        public static string ErrorDuringCopyMove {
            get {
                return ResourceManager.GetString("ErrorDuringCopyMove", resourceCulture);
            }
        }
        
        public static string ErrorLog {
            get {
                return ResourceManager.GetString("ErrorLog", resourceCulture);
            }
        }
        
        public static string ErrorMessage {
            get {
                return ResourceManager.GetString("ErrorMessage", resourceCulture);
            }
        }
        
        public static string ErrorMethodRetunsNoValidDimension {
            get {
                return ResourceManager.GetString("ErrorMethodRetunsNoValidDimension", resourceCulture);
            }
        }
        
        public static string ErrorNoPropertyD {
            get {
                return ResourceManager.GetString("ErrorNoPropertyD", resourceCulture);
            }
        }
        
        public static string ErrorNumber {
            get {
                return ResourceManager.GetString("ErrorNumber", resourceCulture);
            }
        }
        
        public static string ErrorSaving {
            get {
                return ResourceManager.GetString("ErrorSaving", resourceCulture);
            }
        }
        
        public static string ErrorValueHasNotBeenSaved {
            get {
                return ResourceManager.GetString("ErrorValueHasNotBeenSaved", resourceCulture);
            }
        }
        
        public static string ErrorWhileUpdating {
            get {
                return ResourceManager.GetString("ErrorWhileUpdating", resourceCulture);
            }
        }
        
        public static string ErrorWrongInputParameters {
            get {
                return ResourceManager.GetString("ErrorWrongInputParameters", resourceCulture);
            }
        }
        
        public static string EscalationContact {
            get {
                return ResourceManager.GetString("EscalationContact", resourceCulture);
            }
        }
        
        public static string EscalationEmail {
            get {
                return ResourceManager.GetString("EscalationEmail", resourceCulture);
            }
        }
        
        public static string EscalationEmailDefaultMessage1 {
            get {
                return ResourceManager.GetString("EscalationEmailDefaultMessage1", resourceCulture);
            }
        }
        
        public static string EscalationEmailDefaultMessage2 {
            get {
                return ResourceManager.GetString("EscalationEmailDefaultMessage2", resourceCulture);
            }
        }
        
        public static string EscalationEmailDefaultMessage3 {
            get {
                return ResourceManager.GetString("EscalationEmailDefaultMessage3", resourceCulture);
            }
        }
        
        public static string EventDetails {
            get {
                return ResourceManager.GetString("EventDetails", resourceCulture);
            }
        }
        
        public static string Events {
            get {
                return ResourceManager.GetString("Events", resourceCulture);
            }
        }
        
        public static string EventType {
            get {
                return ResourceManager.GetString("EventType", resourceCulture);
            }
        }
        
        public static string Every12Hours {
            get {
                return ResourceManager.GetString("Every12Hours", resourceCulture);
            }
        }
        
        public static string Every2Hours {
            get {
                return ResourceManager.GetString("Every2Hours", resourceCulture);
            }
        }
        
        public static string Every2Months {
            get {
                return ResourceManager.GetString("Every2Months", resourceCulture);
            }
        }
        
        public static string Every3Hours {
            get {
                return ResourceManager.GetString("Every3Hours", resourceCulture);
            }
        }
        
        public static string Every3Months {
            get {
                return ResourceManager.GetString("Every3Months", resourceCulture);
            }
        }
        
        public static string Every4Hours {
            get {
                return ResourceManager.GetString("Every4Hours", resourceCulture);
            }
        }
        
        public static string Every4Months {
            get {
                return ResourceManager.GetString("Every4Months", resourceCulture);
            }
        }
        
        public static string Every6Hours {
            get {
                return ResourceManager.GetString("Every6Hours", resourceCulture);
            }
        }
        
        public static string Every6Months {
            get {
                return ResourceManager.GetString("Every6Months", resourceCulture);
            }
        }
        
        public static string Every8Hours {
            get {
                return ResourceManager.GetString("Every8Hours", resourceCulture);
            }
        }
        
        public static string EveryDay {
            get {
                return ResourceManager.GetString("EveryDay", resourceCulture);
            }
        }
        
        public static string EveryExceedance {
            get {
                return ResourceManager.GetString("EveryExceedance", resourceCulture);
            }
        }
        
        public static string EveryHour {
            get {
                return ResourceManager.GetString("EveryHour", resourceCulture);
            }
        }
        
        public static string EveryMonth {
            get {
                return ResourceManager.GetString("EveryMonth", resourceCulture);
            }
        }
        
        public static string EveryRowMustHaveAUniqueSourceValue {
            get {
                return ResourceManager.GetString("EveryRowMustHaveAUniqueSourceValue", resourceCulture);
            }
        }
        
        public static string EveryWeek {
            get {
                return ResourceManager.GetString("EveryWeek", resourceCulture);
            }
        }
        
        public static string ExactTextMatchesOnly {
            get {
                return ResourceManager.GetString("ExactTextMatchesOnly", resourceCulture);
            }
        }
        
        public static string ExampleInputControl {
            get {
                return ResourceManager.GetString("ExampleInputControl", resourceCulture);
            }
        }
        
        public static string Exceedance {
            get {
                return ResourceManager.GetString("Exceedance", resourceCulture);
            }
        }
        
        public static string ExceedanceCount {
            get {
                return ResourceManager.GetString("ExceedanceCount", resourceCulture);
            }
        }
        
        public static string ExceedanceMode {
            get {
                return ResourceManager.GetString("ExceedanceMode", resourceCulture);
            }
        }
        
        public static string ExceedancePeriod {
            get {
                return ResourceManager.GetString("ExceedancePeriod", resourceCulture);
            }
        }
        
        public static string ExceedsPhysicalMaximum {
            get {
                return ResourceManager.GetString("ExceedsPhysicalMaximum", resourceCulture);
            }
        }
        
        public static string ExcelTemplates {
            get {
                return ResourceManager.GetString("ExcelTemplates", resourceCulture);
            }
        }
        
        public static string ExchangeOnline_CertificateThumbprint {
            get {
                return ResourceManager.GetString("ExchangeOnline_CertificateThumbprint", resourceCulture);
            }
        }
        
        public static string ExchangeOnline_ClientId {
            get {
                return ResourceManager.GetString("ExchangeOnline_ClientId", resourceCulture);
            }
        }
        
        public static string ExchangeOnline_ClientIdInvalid {
            get {
                return ResourceManager.GetString("ExchangeOnline_ClientIdInvalid", resourceCulture);
            }
        }
        
        public static string ExchangeOnline_ClientIdRequired {
            get {
                return ResourceManager.GetString("ExchangeOnline_ClientIdRequired", resourceCulture);
            }
        }
        
        public static string ExchangeOnline_InstanceId {
            get {
                return ResourceManager.GetString("ExchangeOnline_InstanceId", resourceCulture);
            }
        }
        
        public static string ExchangeOnline_InstanceIdInvalid {
            get {
                return ResourceManager.GetString("ExchangeOnline_InstanceIdInvalid", resourceCulture);
            }
        }
        
        public static string ExchangeOnline_InstanceIdRequired {
            get {
                return ResourceManager.GetString("ExchangeOnline_InstanceIdRequired", resourceCulture);
            }
        }
        
        public static string ExchangeOnline_UserId {
            get {
                return ResourceManager.GetString("ExchangeOnline_UserId", resourceCulture);
            }
        }
        
        public static string ExchangeOnline_UserIdInvalid {
            get {
                return ResourceManager.GetString("ExchangeOnline_UserIdInvalid", resourceCulture);
            }
        }
        
        public static string ExchangeOnline_UserIdRequired {
            get {
                return ResourceManager.GetString("ExchangeOnline_UserIdRequired", resourceCulture);
            }
        }
        
        public static string ExcludedAssociation {
            get {
                return ResourceManager.GetString("ExcludedAssociation", resourceCulture);
            }
        }
        
        public static string ExclusionGrid {
            get {
                return ResourceManager.GetString("ExclusionGrid", resourceCulture);
            }
        }
        
        public static string ExistingContactUser {
            get {
                return ResourceManager.GetString("ExistingContactUser", resourceCulture);
            }
        }
        
        public static string ExistingPlan {
            get {
                return ResourceManager.GetString("ExistingPlan", resourceCulture);
            }
        }
        
        public static string ExistingVisitRecordsWillBeDeleted {
            get {
                return ResourceManager.GetString("ExistingVisitRecordsWillBeDeleted", resourceCulture);
            }
        }
        
        public static string ExistingVisitRecordsWillBeDeletedAcrossHierarchy {
            get {
                return ResourceManager.GetString("ExistingVisitRecordsWillBeDeletedAcrossHierarchy", resourceCulture);
            }
        }
        
        public static string ExpectAllSampleTypes {
            get {
                return ResourceManager.GetString("ExpectAllSampleTypes", resourceCulture);
            }
        }
        
        public static string ExpectedMaxValue {
            get {
                return ResourceManager.GetString("ExpectedMaxValue", resourceCulture);
            }
        }
        
        public static string ExpectedMinValue {
            get {
                return ResourceManager.GetString("ExpectedMinValue", resourceCulture);
            }
        }
        
        public static string ExpectedRecords {
            get {
                return ResourceManager.GetString("ExpectedRecords", resourceCulture);
            }
        }
        
        public static string ExpectedSampleReference {
            get {
                return ResourceManager.GetString("ExpectedSampleReference", resourceCulture);
            }
        }
        
        public static string ExpectingValueToBeGreaterThan {
            get {
                return ResourceManager.GetString("ExpectingValueToBeGreaterThan", resourceCulture);
            }
        }
        
        public static string ExpectingValueToBeLessThan {
            get {
                return ResourceManager.GetString("ExpectingValueToBeLessThan", resourceCulture);
            }
        }
        
        public static string ExponentialFunction {
            get {
                return ResourceManager.GetString("ExponentialFunction", resourceCulture);
            }
        }
        
        public static string Export {
            get {
                return ResourceManager.GetString("Export", resourceCulture);
            }
        }
        
        public static string ExportData {
            get {
                return ResourceManager.GetString("ExportData", resourceCulture);
            }
        }
        
        public static string ExportDataCompliance {
            get {
                return ResourceManager.GetString("ExportDataCompliance", resourceCulture);
            }
        }
        
        public static string ExportDataExceptions {
            get {
                return ResourceManager.GetString("ExportDataExceptions", resourceCulture);
            }
        }
        
        public static string ExportDataExtendedInformationCSV {
            get {
                return ResourceManager.GetString("ExportDataExtendedInformationCSV", resourceCulture);
            }
        }
        
        public static string ExportDataGridAggregatedSourceCSV {
            get {
                return ResourceManager.GetString("ExportDataGridAggregatedSourceCSV", resourceCulture);
            }
        }
        
        public static string ExportDataGridCSV {
            get {
                return ResourceManager.GetString("ExportDataGridCSV", resourceCulture);
            }
        }
        
        public static string ExportDataGridDataEntryCSV {
            get {
                return ResourceManager.GetString("ExportDataGridDataEntryCSV", resourceCulture);
            }
        }
        
        public static string ExportDataGridDatawithCoordinatesCSV {
            get {
                return ResourceManager.GetString("ExportDataGridDatawithCoordinatesCSV", resourceCulture);
            }
        }
        
        public static string ExportDataListCSV {
            get {
                return ResourceManager.GetString("ExportDataListCSV", resourceCulture);
            }
        }
        
        public static string ExportDataMPR {
            get {
                return ResourceManager.GetString("ExportDataMPR", resourceCulture);
            }
        }
        
        public static string ExportFileName {
            get {
                return ResourceManager.GetString("ExportFileName", resourceCulture);
            }
        }
        
        public static string ExportFormat {
            get {
                return ResourceManager.GetString("ExportFormat", resourceCulture);
            }
        }
        
        public static string ExportGridDisabledWhenNoDates {
            get {
                return ResourceManager.GetString("ExportGridDisabledWhenNoDates", resourceCulture);
            }
        }
        
        public static string ExportLanguage {
            get {
                return ResourceManager.GetString("ExportLanguage", resourceCulture);
            }
        }
        
        public static string ExportLog {
            get {
                return ResourceManager.GetString("ExportLog", resourceCulture);
            }
        }
        
        public static string ExportObjectTranslations {
            get {
                return ResourceManager.GetString("ExportObjectTranslations", resourceCulture);
            }
        }
        
        public static string ExportPlan {
            get {
                return ResourceManager.GetString("ExportPlan", resourceCulture);
            }
        }
        
        public static string Exports {
            get {
                return ResourceManager.GetString("Exports", resourceCulture);
            }
        }
        
        public static string ExportSelectedSamplePointDetailsExcel {
            get {
                return ResourceManager.GetString("ExportSelectedSamplePointDetailsExcel", resourceCulture);
            }
        }
        
        public static string ExportStringDelimiter {
            get {
                return ResourceManager.GetString("ExportStringDelimiter", resourceCulture);
            }
        }
        
        public static string ExportStringDelimiterDescription {
            get {
                return ResourceManager.GetString("ExportStringDelimiterDescription", resourceCulture);
            }
        }
        
        public static string ExportToCSV {
            get {
                return ResourceManager.GetString("ExportToCSV", resourceCulture);
            }
        }
        
        public static string ExportToExcel {
            get {
                return ResourceManager.GetString("ExportToExcel", resourceCulture);
            }
        }
        
        public static string ExportVisitsForTheNext {
            get {
                return ResourceManager.GetString("ExportVisitsForTheNext", resourceCulture);
            }
        }
        
        public static string Factor {
            get {
                return ResourceManager.GetString("Factor", resourceCulture);
            }
        }
        
        public static string FactorGrid {
            get {
                return ResourceManager.GetString("FactorGrid", resourceCulture);
            }
        }
        
        public static string FactorGridImportNoMergedCells {
            get {
                return ResourceManager.GetString("FactorGridImportNoMergedCells", resourceCulture);
            }
        }
        
        public static string FactorGridImportUnexpectedLocation {
            get {
                return ResourceManager.GetString("FactorGridImportUnexpectedLocation", resourceCulture);
            }
        }
        
        public static string FactorGridImportUnexpectedNumberOfDateColumns {
            get {
                return ResourceManager.GetString("FactorGridImportUnexpectedNumberOfDateColumns", resourceCulture);
            }
        }
        
        public static string FactorGridImportValueMustBeNumeric {
            get {
                return ResourceManager.GetString("FactorGridImportValueMustBeNumeric", resourceCulture);
            }
        }
        
        public static string Factors {
            get {
                return ResourceManager.GetString("Factors", resourceCulture);
            }
        }
        
        public static string Factory {
            get {
                return ResourceManager.GetString("Factory", resourceCulture);
            }
        }
        
        public static string Fail {
            get {
                return ResourceManager.GetString("Fail", resourceCulture);
            }
        }
        
        public static string Failed {
            get {
                return ResourceManager.GetString("Failed", resourceCulture);
            }
        }
        
        public static string FailedDuplicates {
            get {
                return ResourceManager.GetString("FailedDuplicates", resourceCulture);
            }
        }
        
        public static string FailedErrorUnknownAtHeaderSearch {
            get {
                return ResourceManager.GetString("FailedErrorUnknownAtHeaderSearch", resourceCulture);
            }
        }
        
        public static string FailedImporterTypeNotSupported {
            get {
                return ResourceManager.GetString("FailedImporterTypeNotSupported", resourceCulture);
            }
        }
        
        public static string FailedIncorrectStructure {
            get {
                return ResourceManager.GetString("FailedIncorrectStructure", resourceCulture);
            }
        }
        
        public static string FailedInvalidRecords {
            get {
                return ResourceManager.GetString("FailedInvalidRecords", resourceCulture);
            }
        }
        
        public static string FailedToApplyHeaderAliases {
            get {
                return ResourceManager.GetString("FailedToApplyHeaderAliases", resourceCulture);
            }
        }
    }
}
