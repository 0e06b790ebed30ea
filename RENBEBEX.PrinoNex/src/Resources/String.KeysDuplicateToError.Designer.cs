#pragma warning disable 1591

namespace Resources {
    
    
    internal partial class String {
        
        internal static string Duplicate {
            get {
                return ResourceManager.GetString("Duplicate", resourceCulture);
            }
        }
        
        internal static string DuplicateAlias {
            get {
                return ResourceManager.GetString("DuplicateAlias", resourceCulture);
            }
        }
        
        internal static string DuplicateAreaName {
            get {
                return ResourceManager.GetString("DuplicateAreaName", resourceCulture);
            }
        }
        
        internal static string DuplicateDashboardName {
            get {
                return ResourceManager.GetString("DuplicateDashboardName", resourceCulture);
            }
        }
        
        internal static string DuplicateImporterName {
            get {
                return ResourceManager.GetString("DuplicateImporterName", resourceCulture);
            }
        }
        
        internal static string DuplicateOfPreviousFile {
            get {
                return ResourceManager.GetString("DuplicateOfPreviousFile", resourceCulture);
            }
        }
        
        internal static string DuplicateSampleDateTimeWarning {
            get {
                return ResourceManager.GetString("DuplicateSampleDateTimeWarning", resourceCulture);
            }
        }
        
        internal static string DuplicateValues {
            get {
                return ResourceManager.GetString("DuplicateValues", resourceCulture);
            }
        }
        
        internal static string DynamicDateRange {
            get {
                return ResourceManager.GetString("DynamicDateRange", resourceCulture);
            }
        }
        
        internal static string DynamicFilter {
            get {
                return ResourceManager.GetString("DynamicFilter", resourceCulture);
            }
        }
        
        internal static string EarliestPoint {
            get {
                return ResourceManager.GetString("EarliestPoint", resourceCulture);
            }
        }
        
        internal static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        internal static string EditBusinessArea {
            get {
                return ResourceManager.GetString("EditBusinessArea", resourceCulture);
            }
        }
        
        internal static string EditColumnTooltip {
            get {
                return ResourceManager.GetString("EditColumnTooltip", resourceCulture);
            }
        }
        
        internal static string EditConstruction {
            get {
                return ResourceManager.GetString("EditConstruction", resourceCulture);
            }
        }
        
        internal static string EditContact {
            get {
                return ResourceManager.GetString("EditContact", resourceCulture);
            }
        }
        
        internal static string EditContainerType {
            get {
                return ResourceManager.GetString("EditContainerType", resourceCulture);
            }
        }
        
        internal static string EditCoordinates {
            get {
                return ResourceManager.GetString("EditCoordinates", resourceCulture);
            }
        }
        
        internal static string EditData {
            get {
                return ResourceManager.GetString("EditData", resourceCulture);
            }
        }
        
        internal static string EditDatabase {
            get {
                return ResourceManager.GetString("EditDatabase", resourceCulture);
            }
        }
        
        internal static string EditDatabaseList {
            get {
                return ResourceManager.GetString("EditDatabaseList", resourceCulture);
            }
        }
        
        internal static string EditDataSource {
            get {
                return ResourceManager.GetString("EditDataSource", resourceCulture);
            }
        }
        
        internal static string EditDataSourceFamily {
            get {
                return ResourceManager.GetString("EditDataSourceFamily", resourceCulture);
            }
        }
        
        internal static string EditDataSourceSuite {
            get {
                return ResourceManager.GetString("EditDataSourceSuite", resourceCulture);
            }
        }
        
        internal static string EditDocument {
            get {
                return ResourceManager.GetString("EditDocument", resourceCulture);
            }
        }
        
        internal static string Edited {
            get {
                return ResourceManager.GetString("Edited", resourceCulture);
            }
        }
        
        internal static string EditEmailAlertRecipient {
            get {
                return ResourceManager.GetString("EditEmailAlertRecipient", resourceCulture);
            }
        }
        
        internal static string EditEscalationEmail {
            get {
                return ResourceManager.GetString("EditEscalationEmail", resourceCulture);
            }
        }
        
        internal static string EditFill {
            get {
                return ResourceManager.GetString("EditFill", resourceCulture);
            }
        }
        
        internal static string EditFilter {
            get {
                return ResourceManager.GetString("EditFilter", resourceCulture);
            }
        }
        
        internal static string EditItem {
            get {
                return ResourceManager.GetString("EditItem", resourceCulture);
            }
        }
        
        internal static string EditLithology {
            get {
                return ResourceManager.GetString("EditLithology", resourceCulture);
            }
        }
        
        internal static string EditMDEGrid {
            get {
                return ResourceManager.GetString("EditMDEGrid", resourceCulture);
            }
        }
        
        internal static string EditMonitoringScheduleFolder {
            get {
                return ResourceManager.GetString("EditMonitoringScheduleFolder", resourceCulture);
            }
        }
        
        internal static string EditObligation {
            get {
                return ResourceManager.GetString("EditObligation", resourceCulture);
            }
        }
        
        internal static string EditObligationCondition {
            get {
                return ResourceManager.GetString("EditObligationCondition", resourceCulture);
            }
        }
        
        internal static string EditObligationGroup {
            get {
                return ResourceManager.GetString("EditObligationGroup", resourceCulture);
            }
        }
        
        internal static string EditPolicy {
            get {
                return ResourceManager.GetString("EditPolicy", resourceCulture);
            }
        }
        
        internal static string EditPreservative {
            get {
                return ResourceManager.GetString("EditPreservative", resourceCulture);
            }
        }
        
        internal static string EditSamplePoint {
            get {
                return ResourceManager.GetString("EditSamplePoint", resourceCulture);
            }
        }
        
        internal static string EditSamplePointGroup {
            get {
                return ResourceManager.GetString("EditSamplePointGroup", resourceCulture);
            }
        }
        
        internal static string EditSampleTemplateFolder {
            get {
                return ResourceManager.GetString("EditSampleTemplateFolder", resourceCulture);
            }
        }
        
        internal static string EditSampleType {
            get {
                return ResourceManager.GetString("EditSampleType", resourceCulture);
            }
        }
        
        internal static string EditScheduledTaskFolder {
            get {
                return ResourceManager.GetString("EditScheduledTaskFolder", resourceCulture);
            }
        }
        
        internal static string EditSelectionFolder {
            get {
                return ResourceManager.GetString("EditSelectionFolder", resourceCulture);
            }
        }
        
        internal static string EditSite {
            get {
                return ResourceManager.GetString("EditSite", resourceCulture);
            }
        }
        
        internal static string EditSiteGroup {
            get {
                return ResourceManager.GetString("EditSiteGroup", resourceCulture);
            }
        }
        
        internal static string EditTaskRecord {
            get {
                return ResourceManager.GetString("EditTaskRecord", resourceCulture);
            }
        }
        
        internal static string EditTheObligation {
            get {
                return ResourceManager.GetString("EditTheObligation", resourceCulture);
            }
        }
        
        internal static string EditUser {
            get {
                return ResourceManager.GetString("EditUser", resourceCulture);
            }
        }
        
        internal static string EditUserCannotDeletePopuContent {
            get {
                return ResourceManager.GetString("EditUserCannotDeletePopuContent", resourceCulture);
            }
        }
        
        internal static string EditUserCannotDeleteThisUser {
            get {
                return ResourceManager.GetString("EditUserCannotDeleteThisUser", resourceCulture);
            }
        }
        
        internal static string EditUserDefinedField {
            get {
                return ResourceManager.GetString("EditUserDefinedField", resourceCulture);
            }
        }
        
        internal static string EditUserDefinedFieldGroup {
            get {
                return ResourceManager.GetString("EditUserDefinedFieldGroup", resourceCulture);
            }
        }
        
        internal static string EditUserInfo {
            get {
                return ResourceManager.GetString("EditUserInfo", resourceCulture);
            }
        }
        
        internal static string EditVariable {
            get {
                return ResourceManager.GetString("EditVariable", resourceCulture);
            }
        }
        
        internal static string EditVariableSuite {
            get {
                return ResourceManager.GetString("EditVariableSuite", resourceCulture);
            }
        }
        
        internal static string EditVisitRecord {
            get {
                return ResourceManager.GetString("EditVisitRecord", resourceCulture);
            }
        }
        
        internal static string EditWidget {
            get {
                return ResourceManager.GetString("EditWidget", resourceCulture);
            }
        }
        
        internal static string Electrical_Threshold {
            get {
                return ResourceManager.GetString("Electrical-Threshold", resourceCulture);
            }
        }
        
        internal static string Electricity {
            get {
                return ResourceManager.GetString("Electricity", resourceCulture);
            }
        }
        
        internal static string Elevation {
            get {
                return ResourceManager.GetString("Elevation", resourceCulture);
            }
        }
        
        internal static string Email {
            get {
                return ResourceManager.GetString("Email", resourceCulture);
            }
        }
        
        internal static string EmailAccount {
            get {
                return ResourceManager.GetString("EmailAccount", resourceCulture);
            }
        }
        
        internal static string EmailAccountName {
            get {
                return ResourceManager.GetString("EmailAccountName", resourceCulture);
            }
        }
        
        internal static string EmailAccountOptionsSaved {
            get {
                return ResourceManager.GetString("EmailAccountOptionsSaved", resourceCulture);
            }
        }
        
        internal static string EmailAccountOptionsTestEmail {
            get {
                return ResourceManager.GetString("EmailAccountOptionsTestEmail", resourceCulture);
            }
        }
        
        internal static string EmailAccountOptionsTestEmailBody {
            get {
                return ResourceManager.GetString("EmailAccountOptionsTestEmailBody", resourceCulture);
            }
        }
        
        internal static string EmailAccountOptionsTestEmailSubject {
            get {
                return ResourceManager.GetString("EmailAccountOptionsTestEmailSubject", resourceCulture);
            }
        }
        
        internal static string EmailAccountSettings {
            get {
                return ResourceManager.GetString("EmailAccountSettings", resourceCulture);
            }
        }
        
        internal static string EmailAddress {
            get {
                return ResourceManager.GetString("EmailAddress", resourceCulture);
            }
        }
        
        internal static string EmailAddressDescription {
            get {
                return ResourceManager.GetString("EmailAddressDescription", resourceCulture);
            }
        }
        
        internal static string EmailAddressNotValid {
            get {
                return ResourceManager.GetString("EmailAddressNotValid", resourceCulture);
            }
        }
        
        internal static string EmailAddressRequired {
            get {
                return ResourceManager.GetString("EmailAddressRequired", resourceCulture);
            }
        }
        
        internal static string EmailAgentName {
            get {
                return ResourceManager.GetString("EmailAgentName", resourceCulture);
            }
        }
        
        internal static string EmailAlert {
            get {
                return ResourceManager.GetString("EmailAlert", resourceCulture);
            }
        }
        
        internal static string EmailAlertIfIssuesOccur {
            get {
                return ResourceManager.GetString("EmailAlertIfIssuesOccur", resourceCulture);
            }
        }
        
        internal static string EmailAlertOptionsSaved {
            get {
                return ResourceManager.GetString("EmailAlertOptionsSaved", resourceCulture);
            }
        }
        
        internal static string EmailAlertRecipient {
            get {
                return ResourceManager.GetString("EmailAlertRecipient", resourceCulture);
            }
        }
        
        internal static string EmailAlertRecipientInfo {
            get {
                return ResourceManager.GetString("EmailAlertRecipientInfo", resourceCulture);
            }
        }
        
        internal static string EmailAlertRecipients {
            get {
                return ResourceManager.GetString("EmailAlertRecipients", resourceCulture);
            }
        }
        
        internal static string EmailAlerts {
            get {
                return ResourceManager.GetString("EmailAlerts", resourceCulture);
            }
        }
        
        internal static string EmailAlertSelectionFilteringNote {
            get {
                return ResourceManager.GetString("EmailAlertSelectionFilteringNote", resourceCulture);
            }
        }
        
        internal static string EmailAlertToAnyInImportFile {
            get {
                return ResourceManager.GetString("EmailAlertToAnyInImportFile", resourceCulture);
            }
        }
        
        internal static string EmailAlertToPrimaryInSiteProperties {
            get {
                return ResourceManager.GetString("EmailAlertToPrimaryInSiteProperties", resourceCulture);
            }
        }
        
        internal static string EmailAlertToSecondaryInSiteProperties {
            get {
                return ResourceManager.GetString("EmailAlertToSecondaryInSiteProperties", resourceCulture);
            }
        }
        
        internal static string EmailAlertToTertiaryInSiteProperties {
            get {
                return ResourceManager.GetString("EmailAlertToTertiaryInSiteProperties", resourceCulture);
            }
        }
        
        internal static string EmailAuthentication {
            get {
                return ResourceManager.GetString("EmailAuthentication", resourceCulture);
            }
        }
        
        internal static string EmailAutoImportRequired {
            get {
                return ResourceManager.GetString("EmailAutoImportRequired", resourceCulture);
            }
        }
        
        internal static string EmailBody {
            get {
                return ResourceManager.GetString("EmailBody", resourceCulture);
            }
        }
        
        internal static string EmailCcContactDescription {
            get {
                return ResourceManager.GetString("EmailCcContactDescription", resourceCulture);
            }
        }
        
        internal static string EmailDatabaseRequired {
            get {
                return ResourceManager.GetString("EmailDatabaseRequired", resourceCulture);
            }
        }
        
        internal static string EmailDate {
            get {
                return ResourceManager.GetString("EmailDate", resourceCulture);
            }
        }
        
        internal static string EmailDetails {
            get {
                return ResourceManager.GetString("EmailDetails", resourceCulture);
            }
        }
        
        internal static string EmailEditRule {
            get {
                return ResourceManager.GetString("EmailEditRule", resourceCulture);
            }
        }
        
        internal static string EmailEditSettings {
            get {
                return ResourceManager.GetString("EmailEditSettings", resourceCulture);
            }
        }
        
        internal static string EmailEmailAddress {
            get {
                return ResourceManager.GetString("EmailEmailAddress", resourceCulture);
            }
        }
        
        internal static string EmailEncryption {
            get {
                return ResourceManager.GetString("EmailEncryption", resourceCulture);
            }
        }
        
        internal static string EmailEnterEmailToTest {
            get {
                return ResourceManager.GetString("EmailEnterEmailToTest", resourceCulture);
            }
        }
        
        internal static string EmailEnterEmailWarning {
            get {
                return ResourceManager.GetString("EmailEnterEmailWarning", resourceCulture);
            }
        }
        
        internal static string EmailFooter {
            get {
                return ResourceManager.GetString("EmailFooter", resourceCulture);
            }
        }
        
        internal static string EmailGeneralSettings {
            get {
                return ResourceManager.GetString("EmailGeneralSettings", resourceCulture);
            }
        }
        
        internal static string EmailImporter {
            get {
                return ResourceManager.GetString("EmailImporter", resourceCulture);
            }
        }
        
        internal static string EmailImporter_theemailwillnowbereprocessed {
            get {
                return ResourceManager.GetString("EmailImporter_theemailwillnowbereprocessed", resourceCulture);
            }
        }
        
        internal static string EmailIncomingPort {
            get {
                return ResourceManager.GetString("EmailIncomingPort", resourceCulture);
            }
        }
        
        internal static string EmailIncomingProtocol {
            get {
                return ResourceManager.GetString("EmailIncomingProtocol", resourceCulture);
            }
        }
        
        internal static string EmailIncomingServer {
            get {
                return ResourceManager.GetString("EmailIncomingServer", resourceCulture);
            }
        }
        
        internal static string EmailIncomingServerSettings {
            get {
                return ResourceManager.GetString("EmailIncomingServerSettings", resourceCulture);
            }
        }
        
        internal static string EmailLog {
            get {
                return ResourceManager.GetString("EmailLog", resourceCulture);
            }
        }
        
        internal static string EmailLogs {
            get {
                return ResourceManager.GetString("EmailLogs", resourceCulture);
            }
        }
        
        internal static string EmailOptionsTestErrorPrefix {
            get {
                return ResourceManager.GetString("EmailOptionsTestErrorPrefix", resourceCulture);
            }
        }
        
        internal static string EmailOutgoingPort {
            get {
                return ResourceManager.GetString("EmailOutgoingPort", resourceCulture);
            }
        }
        
        internal static string EmailOutgoingServerSettings {
            get {
                return ResourceManager.GetString("EmailOutgoingServerSettings", resourceCulture);
            }
        }
        
        internal static string EmailOutgoingServerSettingsNote {
            get {
                return ResourceManager.GetString("EmailOutgoingServerSettingsNote", resourceCulture);
            }
        }
        
        internal static string EmailPassword {
            get {
                return ResourceManager.GetString("EmailPassword", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderActualDate {
            get {
                return ResourceManager.GetString("EmailPlaceholderActualDate", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderAsnContact {
            get {
                return ResourceManager.GetString("EmailPlaceholderAsnContact", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderCompletedDate {
            get {
                return ResourceManager.GetString("EmailPlaceholderCompletedDate", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderContact {
            get {
                return ResourceManager.GetString("EmailPlaceholderContact", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderDate {
            get {
                return ResourceManager.GetString("EmailPlaceholderDate", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderDateTime {
            get {
                return ResourceManager.GetString("EmailPlaceholderDateTime", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderEndDate {
            get {
                return ResourceManager.GetString("EmailPlaceholderEndDate", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderEscContact {
            get {
                return ResourceManager.GetString("EmailPlaceholderEscContact", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderLabReceivedDate {
            get {
                return ResourceManager.GetString("EmailPlaceholderLabReceivedDate", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderMonitoringScheduleSite {
            get {
                return ResourceManager.GetString("EmailPlaceholderMonitoringScheduleSite", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderOriginalPlannedDate {
            get {
                return ResourceManager.GetString("EmailPlaceholderOriginalPlannedDate", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderPercentComplete {
            get {
                return ResourceManager.GetString("EmailPlaceholderPercentComplete", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderPlannedDate {
            get {
                return ResourceManager.GetString("EmailPlaceholderPlannedDate", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderResultsDue {
            get {
                return ResourceManager.GetString("EmailPlaceholderResultsDue", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderSamplePointList {
            get {
                return ResourceManager.GetString("EmailPlaceholderSamplePointList", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderSamplesDue {
            get {
                return ResourceManager.GetString("EmailPlaceholderSamplesDue", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderScheduleName {
            get {
                return ResourceManager.GetString("EmailPlaceholderScheduleName", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderScope {
            get {
                return ResourceManager.GetString("EmailPlaceholderScope", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderSite {
            get {
                return ResourceManager.GetString("EmailPlaceholderSite", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderSource {
            get {
                return ResourceManager.GetString("EmailPlaceholderSource", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderStartDate {
            get {
                return ResourceManager.GetString("EmailPlaceholderStartDate", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderStatus {
            get {
                return ResourceManager.GetString("EmailPlaceholderStatus", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderSubset {
            get {
                return ResourceManager.GetString("EmailPlaceholderSubset", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderTaskName {
            get {
                return ResourceManager.GetString("EmailPlaceholderTaskName", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderTime {
            get {
                return ResourceManager.GetString("EmailPlaceholderTime", resourceCulture);
            }
        }
        
        internal static string EmailPlaceholderVisitRef {
            get {
                return ResourceManager.GetString("EmailPlaceholderVisitRef", resourceCulture);
            }
        }
        
        internal static string EmailPleaseAddAtLeastOneFilter {
            get {
                return ResourceManager.GetString("EmailPleaseAddAtLeastOneFilter", resourceCulture);
            }
        }
        
        internal static string EmailProcessor {
            get {
                return ResourceManager.GetString("EmailProcessor", resourceCulture);
            }
        }
        
        internal static string EmailProcessorAccountSettings {
            get {
                return ResourceManager.GetString("EmailProcessorAccountSettings", resourceCulture);
            }
        }
        
        internal static string EmailProcessorAlerts {
            get {
                return ResourceManager.GetString("EmailProcessorAlerts", resourceCulture);
            }
        }
        
        internal static string EmailProcessorLastRan {
            get {
                return ResourceManager.GetString("EmailProcessorLastRan", resourceCulture);
            }
        }
        
        internal static string EmailProcessorNeverRan {
            get {
                return ResourceManager.GetString("EmailProcessorNeverRan", resourceCulture);
            }
        }
        
        internal static string EmailProcessorSettings {
            get {
                return ResourceManager.GetString("EmailProcessorSettings", resourceCulture);
            }
        }
        
        internal static string EmailProcessor_ErrrorAdminSendingEmail {
            get {
                return ResourceManager.GetString("EmailProcessor_ErrrorAdminSendingEmail", resourceCulture);
            }
        }
        
        internal static string EmailRemoveFromServer {
            get {
                return ResourceManager.GetString("EmailRemoveFromServer", resourceCulture);
            }
        }
        
        internal static string EmailRule {
            get {
                return ResourceManager.GetString("EmailRule", resourceCulture);
            }
        }
        
        internal static string EmailRuleNameIsRequried {
            get {
                return ResourceManager.GetString("EmailRuleNameIsRequried", resourceCulture);
            }
        }
        
        internal static string EmailRules {
            get {
                return ResourceManager.GetString("EmailRules", resourceCulture);
            }
        }
        
        internal static string Emails {
            get {
                return ResourceManager.GetString("Emails", resourceCulture);
            }
        }
        
        internal static string EmailSettingsMissing {
            get {
                return ResourceManager.GetString("EmailSettingsMissing", resourceCulture);
            }
        }
        
        internal static string EmailSettingsMissingDetails {
            get {
                return ResourceManager.GetString("EmailSettingsMissingDetails", resourceCulture);
            }
        }
        
        internal static string EmailSettingsReceiveError {
            get {
                return ResourceManager.GetString("EmailSettingsReceiveError", resourceCulture);
            }
        }
        
        internal static string EmailSettingsSendError {
            get {
                return ResourceManager.GetString("EmailSettingsSendError", resourceCulture);
            }
        }
        
        internal static string EmailSettingsTestIncomingServerConnectionResult {
            get {
                return ResourceManager.GetString("EmailSettingsTestIncomingServerConnectionResult", resourceCulture);
            }
        }
        
        internal static string EmailSettingsTestOutgoingServerConnectionResult {
            get {
                return ResourceManager.GetString("EmailSettingsTestOutgoingServerConnectionResult", resourceCulture);
            }
        }
        
        internal static string EmailSettingsTestSMTPFootnote {
            get {
                return ResourceManager.GetString("EmailSettingsTestSMTPFootnote", resourceCulture);
            }
        }
        
        internal static string EmailSMTPServer {
            get {
                return ResourceManager.GetString("EmailSMTPServer", resourceCulture);
            }
        }
        
        internal static string EmailsNoAlertRecipients {
            get {
                return ResourceManager.GetString("EmailsNoAlertRecipients", resourceCulture);
            }
        }
        
        internal static string EmailSubject {
            get {
                return ResourceManager.GetString("EmailSubject", resourceCulture);
            }
        }
        
        internal static string Emails_Didntmatcharule {
            get {
                return ResourceManager.GetString("Emails_Didntmatcharule", resourceCulture);
            }
        }
        
        internal static string Emails_FailedRule {
            get {
                return ResourceManager.GetString("Emails_FailedRule", resourceCulture);
            }
        }
        
        internal static string Emails_Legend {
            get {
                return ResourceManager.GetString("Emails_Legend", resourceCulture);
            }
        }
        
        internal static string Emails_Notyetprocessed {
            get {
                return ResourceManager.GetString("Emails_Notyetprocessed", resourceCulture);
            }
        }
        
        internal static string Emails_Successful {
            get {
                return ResourceManager.GetString("Emails_Successful", resourceCulture);
            }
        }
        
        internal static string EmailTest {
            get {
                return ResourceManager.GetString("EmailTest", resourceCulture);
            }
        }
        
        internal static string EmailTestSettings {
            get {
                return ResourceManager.GetString("EmailTestSettings", resourceCulture);
            }
        }
        
        internal static string EmailTestSMTPBody {
            get {
                return ResourceManager.GetString("EmailTestSMTPBody", resourceCulture);
            }
        }
        
        internal static string EmailTestSMTPSubject {
            get {
                return ResourceManager.GetString("EmailTestSMTPSubject", resourceCulture);
            }
        }
        
        internal static string EmbeddedFile {
            get {
                return ResourceManager.GetString("EmbeddedFile", resourceCulture);
            }
        }
        
        internal static string EmbedFiles {
            get {
                return ResourceManager.GetString("EmbedFiles", resourceCulture);
            }
        }
        
        internal static string EnableAdhocQaQc {
            get {
                return ResourceManager.GetString("EnableAdhocQaQc", resourceCulture);
            }
        }
        
        internal static string EnableAdhocQaQcDescription {
            get {
                return ResourceManager.GetString("EnableAdhocQaQcDescription", resourceCulture);
            }
        }
        
        internal static string EnableAdhocSampling {
            get {
                return ResourceManager.GetString("EnableAdhocSampling", resourceCulture);
            }
        }
        
        internal static string EnableAdhocSamplingDescription {
            get {
                return ResourceManager.GetString("EnableAdhocSamplingDescription", resourceCulture);
            }
        }
        
        internal static string EnableEndDate {
            get {
                return ResourceManager.GetString("EnableEndDate", resourceCulture);
            }
        }
        
        internal static string EnableJS {
            get {
                return ResourceManager.GetString("EnableJS", resourceCulture);
            }
        }
        
        internal static string Encrypt {
            get {
                return ResourceManager.GetString("Encrypt", resourceCulture);
            }
        }
        
        internal static string EncryptionTypeNone {
            get {
                return ResourceManager.GetString("EncryptionTypeNone", resourceCulture);
            }
        }
        
        internal static string EncryptionTypeSSL {
            get {
                return ResourceManager.GetString("EncryptionTypeSSL", resourceCulture);
            }
        }
        
        internal static string EncryptionTypeTLS {
            get {
                return ResourceManager.GetString("EncryptionTypeTLS", resourceCulture);
            }
        }
        
        internal static string EndDate {
            get {
                return ResourceManager.GetString("EndDate", resourceCulture);
            }
        }
        
        internal static string EndMonth {
            get {
                return ResourceManager.GetString("EndMonth", resourceCulture);
            }
        }
        
        internal static string EndsWith {
            get {
                return ResourceManager.GetString("EndsWith", resourceCulture);
            }
        }
        
        internal static string EndTime {
            get {
                return ResourceManager.GetString("EndTime", resourceCulture);
            }
        }
        
        internal static string EnterAFirstname {
            get {
                return ResourceManager.GetString("EnterAFirstname", resourceCulture);
            }
        }
        
        internal static string EnterALastname {
            get {
                return ResourceManager.GetString("EnterALastname", resourceCulture);
            }
        }
        
        internal static string EnterAnEmail {
            get {
                return ResourceManager.GetString("EnterAnEmail", resourceCulture);
            }
        }
        
        internal static string EnterAnonCode {
            get {
                return ResourceManager.GetString("EnterAnonCode", resourceCulture);
            }
        }
        
        internal static string EnterAPassword {
            get {
                return ResourceManager.GetString("EnterAPassword", resourceCulture);
            }
        }
        
        internal static string EnterAreaName {
            get {
                return ResourceManager.GetString("EnterAreaName", resourceCulture);
            }
        }
        
        internal static string EnterAUsername {
            get {
                return ResourceManager.GetString("EnterAUsername", resourceCulture);
            }
        }
        
        internal static string EnterCompanyCode {
            get {
                return ResourceManager.GetString("EnterCompanyCode", resourceCulture);
            }
        }
        
        internal static string EnterFeatureAccessKey {
            get {
                return ResourceManager.GetString("EnterFeatureAccessKey", resourceCulture);
            }
        }
        
        internal static string EnterTime {
            get {
                return ResourceManager.GetString("EnterTime", resourceCulture);
            }
        }
        
        internal static string EnterValidTime {
            get {
                return ResourceManager.GetString("EnterValidTime", resourceCulture);
            }
        }
        
        internal static string EnterValue {
            get {
                return ResourceManager.GetString("EnterValue", resourceCulture);
            }
        }
        
        internal static string EntryWithNameAlreadyExists {
            get {
                return ResourceManager.GetString("EntryWithNameAlreadyExists", resourceCulture);
            }
        }
        
        internal static string Equal {
            get {
                return ResourceManager.GetString("Equal", resourceCulture);
            }
        }
        
        internal static string EqualsString {
            get {
                return ResourceManager.GetString("EqualsString", resourceCulture);
            }
        }
        
        internal static string errAnonAddInUse {
            get {
                return ResourceManager.GetString("errAnonAddInUse", resourceCulture);
            }
        }
        
        internal static string errAnonAddInvalidCode {
            get {
                return ResourceManager.GetString("errAnonAddInvalidCode", resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static string ErrorAddingMap {
            get {
                return ResourceManager.GetString("ErrorAddingMap", resourceCulture);
            }
        }
        
        internal static string ErrorAjaxCallNotSuccess {
            get {
                return ResourceManager.GetString("ErrorAjaxCallNotSuccess", resourceCulture);
            }
        }
        
        internal static string ErrorDeletingWidget {
            get {
                return ResourceManager.GetString("ErrorDeletingWidget", resourceCulture);
            }
        }
        
        internal static string ErrorDescription {
            get {
                return ResourceManager.GetString("ErrorDescription", resourceCulture);
            }
        }
        
        internal static string ErrorDLengthNotValid {
            get {
                return ResourceManager.GetString("ErrorDLengthNotValid", resourceCulture);
            }
        }
        
        internal static string ErrorDownloadingLinkedObjects {
            get {
                return ResourceManager.GetString("ErrorDownloadingLinkedObjects", resourceCulture);
            }
        }
        
        internal static string ErrorDuplicateName {
            get {
                return ResourceManager.GetString("ErrorDuplicateName", resourceCulture);
            }
        }
        
        internal static string ErrorDuplicateNameChooseAnother {
            get {
                return ResourceManager.GetString("ErrorDuplicateNameChooseAnother", resourceCulture);
            }
        }
        
        internal static string ErrorDuringCopyMove {
            get {
                return ResourceManager.GetString("ErrorDuringCopyMove", resourceCulture);
            }
        }
        
        internal static string ErrorMessage {
            get {
                return ResourceManager.GetString("ErrorMessage", resourceCulture);
            }
        }
        
        internal static string ErrorMethodRetunsNoValidDimension {
            get {
                return ResourceManager.GetString("ErrorMethodRetunsNoValidDimension", resourceCulture);
            }
        }
        
        internal static string ErrorNoPropertyD {
            get {
                return ResourceManager.GetString("ErrorNoPropertyD", resourceCulture);
            }
        }
        
        internal static string ErrorNumber {
            get {
                return ResourceManager.GetString("ErrorNumber", resourceCulture);
            }
        }
        
        internal static string ErrorSaving {
            get {
                return ResourceManager.GetString("ErrorSaving", resourceCulture);
            }
        }
        
        internal static string ErrorValueHasNotBeenSaved {
            get {
                return ResourceManager.GetString("ErrorValueHasNotBeenSaved", resourceCulture);
            }
        }
        
        internal static string ErrorWhileUpdating {
            get {
                return ResourceManager.GetString("ErrorWhileUpdating", resourceCulture);
            }
        }
        
        internal static string ErrorWrongInputParameters {
            get {
                return ResourceManager.GetString("ErrorWrongInputParameters", resourceCulture);
            }
        }
    }
}
