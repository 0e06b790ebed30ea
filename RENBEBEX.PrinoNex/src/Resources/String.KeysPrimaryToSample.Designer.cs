namespace Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class String {
        
        /// <summary>
        ///   Looks up a localized string similar to Primary Contact.
        /// </summary>
        internal static string PrimaryContact {
            get {
                return ResourceManager.GetString("PrimaryContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Primary Coordinates.
        /// </summary>
        internal static string PrimaryMapCoords {
            get {
                return ResourceManager.GetString("PrimaryMapCoords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print.
        /// </summary>
        internal static string Print {
            get {
                return ResourceManager.GetString("Print", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Printable Graphs.
        /// </summary>
        internal static string PrintableGraphs {
            get {
                return ResourceManager.GetString("PrintableGraphs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print All Graphs.
        /// </summary>
        internal static string PrintAllGraph {
            get {
                return ResourceManager.GetString("PrintAllGraph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print Graphs.
        /// </summary>
        internal static string PrintGraphs {
            get {
                return ResourceManager.GetString("PrintGraphs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print Preview.
        /// </summary>
        internal static string PrintPreview {
            get {
                return ResourceManager.GetString("PrintPreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print Widget.
        /// </summary>
        internal static string PrintWidget {
            get {
                return ResourceManager.GetString("PrintWidget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prior Replicate.
        /// </summary>
        internal static string PriorReplicate {
            get {
                return ResourceManager.GetString("PriorReplicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was a problem handling your request..
        /// </summary>
        internal static string ProblemWhileHandlingYourRequest {
            get {
                return ResourceManager.GetString("ProblemWhileHandlingYourRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing Batch....
        /// </summary>
        internal static string ProcessingBatch {
            get {
                return ResourceManager.GetString("ProcessingBatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Profile.
        /// </summary>
        internal static string Profile {
            get {
                return ResourceManager.GetString("Profile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Programmed Errors.
        /// </summary>
        internal static string Programerrors {
            get {
                return ResourceManager.GetString("Programerrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Progress.
        /// </summary>
        internal static string Progress {
            get {
                return ResourceManager.GetString("Progress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Projection.
        /// </summary>
        internal static string Projection {
            get {
                return ResourceManager.GetString("Projection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Number.
        /// </summary>
        internal static string ProjectNumber {
            get {
                return ResourceManager.GetString("ProjectNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide a Base Location..
        /// </summary>
        internal static string ProvideABaseLocation {
            get {
                return ResourceManager.GetString("ProvideABaseLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide a Container..
        /// </summary>
        internal static string ProvideAContainer {
            get {
                return ResourceManager.GetString("ProvideAContainer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide a Container Type..
        /// </summary>
        internal static string ProvideAContainerType {
            get {
                return ResourceManager.GetString("ProvideAContainerType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide a Cost..
        /// </summary>
        internal static string ProvideACost {
            get {
                return ResourceManager.GetString("ProvideACost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide a Custom Frequency..
        /// </summary>
        internal static string ProvideACustomFrequency {
            get {
                return ResourceManager.GetString("ProvideACustomFrequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide One or More Data Streams..
        /// </summary>
        internal static string ProvideADataStream {
            get {
                return ResourceManager.GetString("ProvideADataStream", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide a Date..
        /// </summary>
        internal static string ProvideADate {
            get {
                return ResourceManager.GetString("ProvideADate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide a Description..
        /// </summary>
        internal static string ProvideADescription {
            get {
                return ResourceManager.GetString("ProvideADescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide a Destination..
        /// </summary>
        internal static string ProvideADestination {
            get {
                return ResourceManager.GetString("ProvideADestination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide a File or Web Address..
        /// </summary>
        internal static string ProvideAFileOrWebAddress {
            get {
                return ResourceManager.GetString("ProvideAFileOrWebAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide a Frequency..
        /// </summary>
        internal static string ProvideAFrequency {
            get {
                return ResourceManager.GetString("ProvideAFrequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide an Analysis Period..
        /// </summary>
        internal static string ProvideAnAnalysisPeriod {
            get {
                return ResourceManager.GetString("ProvideAnAnalysisPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide an Assigned Contact..
        /// </summary>
        internal static string ProvideAnAssignedContact {
            get {
                return ResourceManager.GetString("ProvideAnAssignedContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide an Autocomplete.
        /// </summary>
        internal static string ProvideAnAutocomplete {
            get {
                return ResourceManager.GetString("ProvideAnAutocomplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide an Email Body..
        /// </summary>
        internal static string ProvideAnEmailBody {
            get {
                return ResourceManager.GetString("ProvideAnEmailBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide an Email Recipient..
        /// </summary>
        internal static string ProvideAnEmailRecipient {
            get {
                return ResourceManager.GetString("ProvideAnEmailRecipient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide an Email Subject..
        /// </summary>
        internal static string ProvideAnEmailSubject {
            get {
                return ResourceManager.GetString("ProvideAnEmailSubject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide an End Date..
        /// </summary>
        internal static string ProvideAnEndDate {
            get {
                return ResourceManager.GetString("ProvideAnEndDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide An Event..
        /// </summary>
        internal static string ProvideAnEvent {
            get {
                return ResourceManager.GetString("ProvideAnEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide An Export..
        /// </summary>
        internal static string ProvideAnExport {
            get {
                return ResourceManager.GetString("ProvideAnExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide An Export Filename..
        /// </summary>
        internal static string ProvideAnExportFileName {
            get {
                return ResourceManager.GetString("ProvideAnExportFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide an Overwrite Mode..
        /// </summary>
        internal static string ProvideAnOverwriteMode {
            get {
                return ResourceManager.GetString("ProvideAnOverwriteMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide a Preservative..
        /// </summary>
        internal static string ProvideAPreservative {
            get {
                return ResourceManager.GetString("ProvideAPreservative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide A Quantity..
        /// </summary>
        internal static string ProvideAQuantity {
            get {
                return ResourceManager.GetString("ProvideAQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide A Report..
        /// </summary>
        internal static string ProvideAReport {
            get {
                return ResourceManager.GetString("ProvideAReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide A Sampling Period..
        /// </summary>
        internal static string ProvideASamplingPeriod {
            get {
                return ResourceManager.GetString("ProvideASamplingPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide a Selection..
        /// </summary>
        internal static string ProvideASelection {
            get {
                return ResourceManager.GetString("ProvideASelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide a Source..
        /// </summary>
        internal static string ProvideASource {
            get {
                return ResourceManager.GetString("ProvideASource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide A Start Date..
        /// </summary>
        internal static string ProvideAStartDate {
            get {
                return ResourceManager.GetString("ProvideAStartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Provide Device Name..
        /// </summary>
        internal static string ProvideDeviceName {
            get {
                return ResourceManager.GetString("ProvideDeviceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Public Filter.
        /// </summary>
        internal static string PublicFilter {
            get {
                return ResourceManager.GetString("PublicFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Public/Private folder missing or invalid.
        /// </summary>
        internal static string PublicPrivateFolderInvalid {
            get {
                return ResourceManager.GetString("PublicPrivateFolderInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to QA/QC.
        /// </summary>
        internal static string QAQC {
            get {
                return ResourceManager.GetString("QAQC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Qualifier.
        /// </summary>
        internal static string Qualifier {
            get {
                return ResourceManager.GetString("Qualifier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quantity.
        /// </summary>
        internal static string Quantity {
            get {
                return ResourceManager.GetString("Quantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quarters.
        /// </summary>
        internal static string Quarters {
            get {
                return ResourceManager.GetString("Quarters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quickoptions.
        /// </summary>
        internal static string Quickoptions {
            get {
                return ResourceManager.GetString("Quickoptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Radio-Active.
        /// </summary>
        internal static string Radio_Active {
            get {
                return ResourceManager.GetString("Radio-Active", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RawFileCaptured.
        /// </summary>
        internal static string RawFileCaptured {
            get {
                return ResourceManager.GetString("RawFileCaptured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReadOnlyLogin.
        /// </summary>
        internal static string ReadOnlyLogin {
            get {
                return ResourceManager.GetString("ReadOnlyLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Received At Lab.
        /// </summary>
        internal static string ReceivedAtLab {
            get {
                return ResourceManager.GetString("ReceivedAtLab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Received Date is required..
        /// </summary>
        internal static string ReceivedDateRequired {
            get {
                return ResourceManager.GetString("ReceivedDateRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set alerts when new breaches are added to this compliance grid.
        /// </summary>
        internal static string ReceiveNotificationsForThisComplianceGrid {
            get {
                return ResourceManager.GetString("ReceiveNotificationsForThisComplianceGrid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recent.
        /// </summary>
        internal static string Recent {
            get {
                return ResourceManager.GetString("Recent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recent Activity.
        /// </summary>
        internal static string RecentActivity {
            get {
                return ResourceManager.GetString("RecentActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recheck.
        /// </summary>
        internal static string Recheck {
            get {
                return ResourceManager.GetString("Recheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recheck Complete.
        /// </summary>
        internal static string RecheckComplete {
            get {
                return ResourceManager.GetString("RecheckComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recheck process completed.
        /// </summary>
        internal static string RecheckProcessCompleted {
            get {
                return ResourceManager.GetString("RecheckProcessCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recheck process started.
        /// </summary>
        internal static string RecheckProcessStarted {
            get {
                return ResourceManager.GetString("RecheckProcessStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recipient.
        /// </summary>
        internal static string Recipient {
            get {
                return ResourceManager.GetString("Recipient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recipients.
        /// </summary>
        internal static string Recipients {
            get {
                return ResourceManager.GetString("Recipients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record Comment.
        /// </summary>
        internal static string RecordComment {
            get {
                return ResourceManager.GetString("RecordComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Records.
        /// </summary>
        internal static string Records {
            get {
                return ResourceManager.GetString("Records", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The {0} {1} has been imported into the {2} batch..
        /// </summary>
        internal static string RecordsImported {
            get {
                return ResourceManager.GetString("RecordsImported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected records could not be updated with the {0} batch because they already exist in a different batch..
        /// </summary>
        internal static string RecordsInDifferentBatch {
            get {
                return ResourceManager.GetString("RecordsInDifferentBatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Records could not be processed with these settings and have been rejected..
        /// </summary>
        internal static string RecordsRejected {
            get {
                return ResourceManager.GetString("RecordsRejected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Records have been successfully saved and are waiting to be committed..
        /// </summary>
        internal static string RecordsSaved {
            get {
                return ResourceManager.GetString("RecordsSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A batch has been created with {0} Records to be processed..
        /// </summary>
        internal static string RecordsToBeProcessed {
            get {
                return ResourceManager.GetString("RecordsToBeProcessed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recurring.
        /// </summary>
        internal static string Recurring {
            get {
                return ResourceManager.GetString("Recurring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recycle-Sign.
        /// </summary>
        internal static string Recycle_Sign {
            get {
                return ResourceManager.GetString("Recycle-Sign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference Number.
        /// </summary>
        internal static string ReferenceNumber {
            get {
                return ResourceManager.GetString("ReferenceNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refine Dataset.
        /// </summary>
        internal static string RefineDataSet {
            get {
                return ResourceManager.GetString("RefineDataSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ref #.
        /// </summary>
        internal static string RefNumber {
            get {
                return ResourceManager.GetString("RefNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refresh.
        /// </summary>
        internal static string Refresh {
            get {
                return ResourceManager.GetString("Refresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regulatory Body.
        /// </summary>
        internal static string RegBody {
            get {
                return ResourceManager.GetString("RegBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regulatory Body.
        /// </summary>
        internal static string RegulatoryBody {
            get {
                return ResourceManager.GetString("RegulatoryBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reject.
        /// </summary>
        internal static string Reject {
            get {
                return ResourceManager.GetString("Reject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reject All.
        /// </summary>
        internal static string RejectAll {
            get {
                return ResourceManager.GetString("RejectAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record Has Been Rejected Due to Filter..
        /// </summary>
        internal static string RejectedDueToFilter {
            get {
                return ResourceManager.GetString("RejectedDueToFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reject records.
        /// </summary>
        internal static string RejectRecordsTitle {
            get {
                return ResourceManager.GetString("RejectRecordsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reject Uncommitted Records.
        /// </summary>
        internal static string RejectUncommittedRecords {
            get {
                return ResourceManager.GetString("RejectUncommittedRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All uncommitted records for the current suites and sample points will be deleted. Are you sure you want to continue?.
        /// </summary>
        internal static string RejectUncommittedRecordsQuestion {
            get {
                return ResourceManager.GetString("RejectUncommittedRecordsQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relative Selections.
        /// </summary>
        internal static string RelatedSelections {
            get {
                return ResourceManager.GetString("RelatedSelections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Related Suites.
        /// </summary>
        internal static string RelatedSuites {
            get {
                return ResourceManager.GetString("RelatedSuites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relate Suites To Groups.
        /// </summary>
        internal static string RelateSuitesToGroups {
            get {
                return ResourceManager.GetString("RelateSuitesToGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relative Percentage Difference Report.
        /// </summary>
        internal static string RelativePercentageDifferenceReport {
            get {
                return ResourceManager.GetString("RelativePercentageDifferenceReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relative Percentage Difference Report (QA/QC).
        /// </summary>
        internal static string RelativePercentageDifferenceReportQAQC {
            get {
                return ResourceManager.GetString("RelativePercentageDifferenceReportQAQC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reload.
        /// </summary>
        internal static string Reload {
            get {
                return ResourceManager.GetString("Reload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reloading.
        /// </summary>
        internal static string Reloading {
            get {
                return ResourceManager.GetString("Reloading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reminder.
        /// </summary>
        internal static string Reminder {
            get {
                return ResourceManager.GetString("Reminder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reminder Details.
        /// </summary>
        internal static string ReminderDetails {
            get {
                return ResourceManager.GetString("ReminderDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reminder Email &lt;span id=&quot;reminderEmailDone&quot; runat=&quot;server&quot;&gt;Done&lt;/span&gt;.
        /// </summary>
        internal static string ReminderEmailDone {
            get {
                return ResourceManager.GetString("ReminderEmailDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reminder email off.
        /// </summary>
        internal static string ReminderEmailOff {
            get {
                return ResourceManager.GetString("ReminderEmailOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reminder Email Pending.
        /// </summary>
        internal static string ReminderEmailPending {
            get {
                return ResourceManager.GetString("ReminderEmailPending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reminder Report.
        /// </summary>
        internal static string ReminderReport {
            get {
                return ResourceManager.GetString("ReminderReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reminder Text.
        /// </summary>
        internal static string ReminderText {
            get {
                return ResourceManager.GetString("ReminderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove.
        /// </summary>
        internal static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Committed Records.
        /// </summary>
        internal static string RemoveCommittedRecords {
            get {
                return ResourceManager.GetString("RemoveCommittedRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Condition Type.
        /// </summary>
        internal static string RemoveConditionType {
            get {
                return ResourceManager.GetString("RemoveConditionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removed.
        /// </summary>
        internal static string Removed {
            get {
                return ResourceManager.GetString("Removed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Database.
        /// </summary>
        internal static string RemoveDatabase {
            get {
                return ResourceManager.GetString("RemoveDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The following visits or visit summaries have been removed or replaced and are no longer present in the system:.
        /// </summary>
        internal static string RemovedOrReplacedVisitOrSummary {
            get {
                return ResourceManager.GetString("RemovedOrReplacedVisitOrSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove From Dashboard.
        /// </summary>
        internal static string RemoveFromDashboard {
            get {
                return ResourceManager.GetString("RemoveFromDashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove From Form.
        /// </summary>
        internal static string RemoveFromForm {
            get {
                return ResourceManager.GetString("RemoveFromForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove From Group.
        /// </summary>
        internal static string RemoveFromGroup {
            get {
                return ResourceManager.GetString("RemoveFromGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove From Role.
        /// </summary>
        internal static string RemoveFromRole {
            get {
                return ResourceManager.GetString("RemoveFromRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove From User.
        /// </summary>
        internal static string RemoveFromUser {
            get {
                return ResourceManager.GetString("RemoveFromUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove From Widget.
        /// </summary>
        internal static string RemoveFromWidget {
            get {
                return ResourceManager.GetString("RemoveFromWidget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Item.
        /// </summary>
        internal static string RemoveItem {
            get {
                return ResourceManager.GetString("RemoveItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Selected Breaches.
        /// </summary>
        internal static string RemoveSelectedBreaches {
            get {
                return ResourceManager.GetString("RemoveSelectedBreaches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reoccurring.
        /// </summary>
        internal static string Reoccurring {
            get {
                return ResourceManager.GetString("Reoccurring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Replicate.
        /// </summary>
        internal static string Replicate {
            get {
                return ResourceManager.GetString("Replicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Replicate is already in use for this Sample Point. Choose another one..
        /// </summary>
        internal static string ReplicateAlreadyInUse {
            get {
                return ResourceManager.GetString("ReplicateAlreadyInUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Replicate Sample Points.
        /// </summary>
        internal static string ReplicatedSamplePoints {
            get {
                return ResourceManager.GetString("ReplicatedSamplePoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Replicate gaps in the numbering will be created to account for missing Replicate Codes on related Sample Points. Would you like to continue?.
        /// </summary>
        internal static string ReplicateGapsCreated {
            get {
                return ResourceManager.GetString("ReplicateGapsCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Replicate Type.
        /// </summary>
        internal static string ReplicateType {
            get {
                return ResourceManager.GetString("ReplicateType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report.
        /// </summary>
        internal static string Report {
            get {
                return ResourceManager.GetString("Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report File.
        /// </summary>
        internal static string ReportFile {
            get {
                return ResourceManager.GetString("ReportFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Format.
        /// </summary>
        internal static string ReportFormat {
            get {
                return ResourceManager.GetString("ReportFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reporting.
        /// </summary>
        internal static string Reporting {
            get {
                return ResourceManager.GetString("Reporting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reporting options saved.
        /// </summary>
        internal static string ReportingOptionsSaved {
            get {
                return ResourceManager.GetString("ReportingOptionsSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Path can&apos;t be empty.
        /// </summary>
        internal static string ReportPathCantBeEmpty {
            get {
                return ResourceManager.GetString("ReportPathCantBeEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was a problem with the Path. Please check the information is correct and try again..
        /// </summary>
        internal static string ReportPathInvalid {
            get {
                return ResourceManager.GetString("ReportPathInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Path could not be saved.
        /// </summary>
        internal static string ReportPathSaveProblems {
            get {
                return ResourceManager.GetString("ReportPathSaveProblems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reports.
        /// </summary>
        internal static string Reports {
            get {
                return ResourceManager.GetString("Reports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reports for this folder.
        /// </summary>
        internal static string ReportsCount {
            get {
                return ResourceManager.GetString("ReportsCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Selection.
        /// </summary>
        internal static string ReportSelection {
            get {
                return ResourceManager.GetString("ReportSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reports Folder.
        /// </summary>
        internal static string ReportsFolder {
            get {
                return ResourceManager.GetString("ReportsFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Shortcuts.
        /// </summary>
        internal static string ReportShortcuts {
            get {
                return ResourceManager.GetString("ReportShortcuts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Shortcuts for Widget:.
        /// </summary>
        internal static string ReportShortcutsForWidget {
            get {
                return ResourceManager.GetString("ReportShortcutsForWidget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Templates.
        /// </summary>
        internal static string ReportTemplates {
            get {
                return ResourceManager.GetString("ReportTemplates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Unavailable.
        /// </summary>
        internal static string ReportUnavailable {
            get {
                return ResourceManager.GetString("ReportUnavailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Unavailable for Preview In Folder.
        /// </summary>
        internal static string ReportUnavailableForPreviewInFolder {
            get {
                return ResourceManager.GetString("ReportUnavailableForPreviewInFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Unavailable for Preview Until Saved.
        /// </summary>
        internal static string ReportUnavailableForPreviewUntilSaved {
            get {
                return ResourceManager.GetString("ReportUnavailableForPreviewUntilSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Data.
        /// </summary>
        internal static string ReportWidget_NoData {
            get {
                return ResourceManager.GetString("ReportWidget_NoData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Data &lt;BR/&gt; prepare your database first!.
        /// </summary>
        internal static string Report_NoDataset {
            get {
                return ResourceManager.GetString("Report_NoDataset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Report No Data.
        /// </summary>
        internal static string Report_NoReport {
            get {
                return ResourceManager.GetString("Report_NoReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Requested grid view.
        /// </summary>
        internal static string RequestedGridView {
            get {
                return ResourceManager.GetString("RequestedGridView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Requested list view.
        /// </summary>
        internal static string RequestedListView {
            get {
                return ResourceManager.GetString("RequestedListView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Requested Mapping Link.
        /// </summary>
        internal static string RequestedMappingLink {
            get {
                return ResourceManager.GetString("RequestedMappingLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Links Found.
        /// </summary>
        internal static string RequestedMappingLinkNoLinks {
            get {
                return ResourceManager.GetString("RequestedMappingLinkNoLinks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to required.
        /// </summary>
        internal static string Required {
            get {
                return ResourceManager.GetString("Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Require Data Edit Comment.
        /// </summary>
        internal static string RequireDataEditComment {
            get {
                return ResourceManager.GetString("RequireDataEditComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Require a comment explaining why each result has been edited to be entered when saving Edit Results.
        /// </summary>
        internal static string RequireDataEditCommentDescription {
            get {
                return ResourceManager.GetString("RequireDataEditCommentDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Required Field.
        /// </summary>
        internal static string RequiredField {
            get {
                return ResourceManager.GetString("RequiredField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Require Sample Reference Grouped By Sample Point.
        /// </summary>
        internal static string RequireSampleReference {
            get {
                return ResourceManager.GetString("RequireSampleReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resend.
        /// </summary>
        internal static string Resend {
            get {
                return ResourceManager.GetString("Resend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset.
        /// </summary>
        internal static string Reset {
            get {
                return ResourceManager.GetString("Reset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resize.
        /// </summary>
        internal static string Resize {
            get {
                return ResourceManager.GetString("Resize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resolution issues.
        /// </summary>
        internal static string Resolutionissues {
            get {
                return ResourceManager.GetString("Resolutionissues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resolution Management.
        /// </summary>
        internal static string ResolutionManagement {
            get {
                return ResourceManager.GetString("ResolutionManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resolve Datum.
        /// </summary>
        internal static string ResolveDatum {
            get {
                return ResourceManager.GetString("ResolveDatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resources.
        /// </summary>
        internal static string Resources {
            get {
                return ResourceManager.GetString("Resources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Response to Sender.
        /// </summary>
        internal static string ResponseToSender {
            get {
                return ResourceManager.GetString("ResponseToSender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Responsibilities.
        /// </summary>
        internal static string Responsibilities {
            get {
                return ResourceManager.GetString("Responsibilities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restore.
        /// </summary>
        internal static string Restore {
            get {
                return ResourceManager.GetString("Restore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restore Data Source.
        /// </summary>
        internal static string RestoreDataSource {
            get {
                return ResourceManager.GetString("RestoreDataSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restore Object.
        /// </summary>
        internal static string RestoreObject {
            get {
                return ResourceManager.GetString("RestoreObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to restore the &lt;localised object names&gt;?.
        /// </summary>
        internal static string RestoreObjectQuestion {
            get {
                return ResourceManager.GetString("RestoreObjectQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The &lt;localised object name&gt; was restored successfully..
        /// </summary>
        internal static string RestoreObjectSuccess {
            get {
                return ResourceManager.GetString("RestoreObjectSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restore Object.
        /// </summary>
        internal static string RestoreObjectTypeTitle {
            get {
                return ResourceManager.GetString("RestoreObjectTypeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No objects were restored, please refresh the page..
        /// </summary>
        internal static string RestoreObjectValidation {
            get {
                return ResourceManager.GetString("RestoreObjectValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restore Obligation.
        /// </summary>
        internal static string RestoreObligation {
            get {
                return ResourceManager.GetString("RestoreObligation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Result.
        /// </summary>
        internal static string Result {
            get {
                return ResourceManager.GetString("Result", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Results Due.
        /// </summary>
        internal static string ResultsDue {
            get {
                return ResourceManager.GetString("ResultsDue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Results Overdue.
        /// </summary>
        internal static string ResultsOverdue {
            get {
                return ResourceManager.GetString("ResultsOverdue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resume.
        /// </summary>
        internal static string Resume {
            get {
                return ResourceManager.GetString("Resume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retry.
        /// </summary>
        internal static string Retry {
            get {
                return ResourceManager.GetString("Retry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revert to Automatic Scheduling.
        /// </summary>
        internal static string RevertToAutomaticScheduling {
            get {
                return ResourceManager.GetString("RevertToAutomaticScheduling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Review Date.
        /// </summary>
        internal static string ReviewDate {
            get {
                return ResourceManager.GetString("ReviewDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revoke.
        /// </summary>
        internal static string Revoke {
            get {
                return ResourceManager.GetString("Revoke", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ribbon.
        /// </summary>
        internal static string Ribbon {
            get {
                return ResourceManager.GetString("Ribbon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To save as an image, right-click on image and select &apos;Save Image As&apos;. &lt;br /&gt; To view in a new tab, right-click on link and select &apos;Open in new tab&apos;. &lt;br /&gt; To directly print this document, right-click on link and select &apos;Print Target&apos;. &lt;br /&gt; NOTE: For the best viewing experience, use a PDF viewer..
        /// </summary>
        internal static string RightClickSaveImageNewTabPrinting {
            get {
                return ResourceManager.GetString("RightClickSaveImageNewTabPrinting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Role.
        /// </summary>
        internal static string Role {
            get {
                return ResourceManager.GetString("Role", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete this role?.
        /// </summary>
        internal static string RoleConfirmDelete {
            get {
                return ResourceManager.GetString("RoleConfirmDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Role Databases.
        /// </summary>
        internal static string RoleDatabases {
            get {
                return ResourceManager.GetString("RoleDatabases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Role Details.
        /// </summary>
        internal static string RoleDetails {
            get {
                return ResourceManager.GetString("RoleDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Role already exists.
        /// </summary>
        internal static string RoleExists {
            get {
                return ResourceManager.GetString("RoleExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Role Manager.
        /// </summary>
        internal static string RoleManager {
            get {
                return ResourceManager.GetString("RoleManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Role No Databases.
        /// </summary>
        internal static string RoleNoDatabases {
            get {
                return ResourceManager.GetString("RoleNoDatabases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Roles.
        /// </summary>
        internal static string Roles {
            get {
                return ResourceManager.GetString("Roles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Administrator.
        /// </summary>
        internal static string role_admin {
            get {
                return ResourceManager.GetString("role_admin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMS Administrator.
        /// </summary>
        internal static string role_imsadmin {
            get {
                return ResourceManager.GetString("role_imsadmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMS User.
        /// </summary>
        internal static string role_imsuser {
            get {
                return ResourceManager.GetString("role_imsuser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manager.
        /// </summary>
        internal static string role_manager {
            get {
                return ResourceManager.GetString("role_manager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Read Only User.
        /// </summary>
        internal static string role_readonlyuser {
            get {
                return ResourceManager.GetString("role_readonlyuser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standard User.
        /// </summary>
        internal static string role_standarduser {
            get {
                return ResourceManager.GetString("role_standarduser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supervisor.
        /// </summary>
        internal static string Role_supervisor {
            get {
                return ResourceManager.GetString("Role_supervisor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Root Data Points.
        /// </summary>
        internal static string RootDataPoints {
            get {
                return ResourceManager.GetString("RootDataPoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to rows.
        /// </summary>
        internal static string rows {
            get {
                return ResourceManager.GetString("rows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rule.
        /// </summary>
        internal static string Rule {
            get {
                return ResourceManager.GetString("Rule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rule Name.
        /// </summary>
        internal static string RuleName {
            get {
                return ResourceManager.GetString("RuleName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run Every.
        /// </summary>
        internal static string RunEvery {
            get {
                return ResourceManager.GetString("RunEvery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run Report.
        /// </summary>
        internal static string RunReport {
            get {
                return ResourceManager.GetString("RunReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Same as Incoming.
        /// </summary>
        internal static string SameAsIncoming {
            get {
                return ResourceManager.GetString("SameAsIncoming", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Same Location to be used for All.
        /// </summary>
        internal static string SameReferenceLocationForAll {
            get {
                return ResourceManager.GetString("SameReferenceLocationForAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Blank.
        /// </summary>
        internal static string SampleBlank {
            get {
                return ResourceManager.GetString("SampleBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Blank Rule.
        /// </summary>
        internal static string SampleBlankRule {
            get {
                return ResourceManager.GetString("SampleBlankRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Comments.
        /// </summary>
        internal static string SampleComments {
            get {
                return ResourceManager.GetString("SampleComments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Created.
        /// </summary>
        internal static string SampleCreated {
            get {
                return ResourceManager.GetString("SampleCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sampled Date.
        /// </summary>
        internal static string SampledDate {
            get {
                return ResourceManager.GetString("SampledDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GroupBy Delay is bigger than the Window..
        /// </summary>
        internal static string SampleDelayBiggerThanWindow {
            get {
                return ResourceManager.GetString("SampleDelayBiggerThanWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Has Been Analysed.
        /// </summary>
        internal static string SampleHasBeenAnalysed {
            get {
                return ResourceManager.GetString("SampleHasBeenAnalysed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Has Been Received.
        /// </summary>
        internal static string SampleHasBeenReceived {
            get {
                return ResourceManager.GetString("SampleHasBeenReceived", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Has Been Reported.
        /// </summary>
        internal static string SampleHasBeenReported {
            get {
                return ResourceManager.GetString("SampleHasBeenReported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Has Been Taken.
        /// </summary>
        internal static string SampleHasBeenTaken {
            get {
                return ResourceManager.GetString("SampleHasBeenTaken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Matrix.
        /// </summary>
        internal static string SampleMatrix {
            get {
                return ResourceManager.GetString("SampleMatrix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Not Required.
        /// </summary>
        internal static string SampleNotRequired {
            get {
                return ResourceManager.GetString("SampleNotRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Not Taken.
        /// </summary>
        internal static string SampleNotTaken {
            get {
                return ResourceManager.GetString("SampleNotTaken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Sample Point....
        /// </summary>
        internal static string SamplePointAdd {
            get {
                return ResourceManager.GetString("SamplePointAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Point Category.
        /// </summary>
        internal static string SamplePointCategory {
            get {
                return ResourceManager.GetString("SamplePointCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Point Construction Export Filename.
        /// </summary>
        internal static string SamplePointConstructionExportFilename {
            get {
                return ResourceManager.GetString("SamplePointConstructionExportFilename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Point Created.
        /// </summary>
        internal static string SamplePointCreated {
            get {
                return ResourceManager.GetString("SamplePointCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Point Embedded Image Report.
        /// </summary>
        internal static string SamplePointEmbeddedImageReport {
            get {
                return ResourceManager.GetString("SamplePointEmbeddedImageReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Point Fill Export Filename.
        /// </summary>
        internal static string SamplePointFillExportFilename {
            get {
                return ResourceManager.GetString("SamplePointFillExportFilename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Point Filter.
        /// </summary>
        internal static string SamplePointFilter {
            get {
                return ResourceManager.GetString("SamplePointFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Any replaced combinations will lose any results already stored. Are you sure you want to continue?.
        /// </summary>
        internal static string SamplePointGroupConfirmUpdateSelectionsQuestion {
            get {
                return ResourceManager.GetString("SamplePointGroupConfirmUpdateSelectionsQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Point Group Udf.
        /// </summary>
        internal static string SamplePointGroupUdf {
            get {
                return ResourceManager.GetString("SamplePointGroupUdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Point List.
        /// </summary>
        internal static string SamplePointList {
            get {
                return ResourceManager.GetString("SamplePointList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Point Lithology Export Filename.
        /// </summary>
        internal static string SamplePointLithologyExportFilename {
            get {
                return ResourceManager.GetString("SamplePointLithologyExportFilename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Point Log Import Error.
        /// </summary>
        internal static string SamplePointLogImportError {
            get {
                return ResourceManager.GetString("SamplePointLogImportError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Point Management.
        /// </summary>
        internal static string SamplePointManagement {
            get {
                return ResourceManager.GetString("SamplePointManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Used on the detail screen in map and in reports by default.
        /// </summary>
        internal static string SamplePointPrimaryCoordinatesDescription {
            get {
                return ResourceManager.GetString("SamplePointPrimaryCoordinatesDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Point Properties.
        /// </summary>
        internal static string SamplePointProperties {
            get {
                return ResourceManager.GetString("SamplePointProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Place Required.
        /// </summary>
        internal static string SamplePointRequired {
            get {
                return ResourceManager.GetString("SamplePointRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Secondary map coordinates are available for advanced searches and reports.
        /// </summary>
        internal static string SamplePointSecondaryCoordinatesDescription {
            get {
                return ResourceManager.GetString("SamplePointSecondaryCoordinatesDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample points layer.
        /// </summary>
        internal static string SamplePointsLayer {
            get {
                return ResourceManager.GetString("SamplePointsLayer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Point Udf.
        /// </summary>
        internal static string SamplePointUdf {
            get {
                return ResourceManager.GetString("SamplePointUdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Site Location not defined..
        /// </summary>
        internal static string samplepointwronglatlong {
            get {
                return ResourceManager.GetString("samplepointwronglatlong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Reference.
        /// </summary>
        internal static string SampleRef {
            get {
                return ResourceManager.GetString("SampleRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Reference.
        /// </summary>
        internal static string SampleReference {
            get {
                return ResourceManager.GetString("SampleReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Reference Required.
        /// </summary>
        internal static string SampleReferenceRequired {
            get {
                return ResourceManager.GetString("SampleReferenceRequired", resourceCulture);
            }
        }
    }
}
