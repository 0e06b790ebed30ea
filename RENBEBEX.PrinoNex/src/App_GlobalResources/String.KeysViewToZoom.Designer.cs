namespace RENBEBEX.PrinoNex.App_GlobalResources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class String {
        
        /// <summary>
        ///   Looks up a localized string similar to Grid View With Edit.
        /// </summary>
        public static string ViewEditGrid {
            get {
                return ResourceManager.GetString("ViewEditGrid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Escalation Email.
        /// </summary>
        public static string ViewEscalationEmail {
            get {
                return ResourceManager.GetString("ViewEscalationEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid View.
        /// </summary>
        public static string ViewGrid {
            get {
                return ResourceManager.GetString("ViewGrid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List View.
        /// </summary>
        public static string ViewList {
            get {
                return ResourceManager.GetString("ViewList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Log.
        /// </summary>
        public static string ViewLog {
            get {
                return ResourceManager.GetString("ViewLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slider View.
        /// </summary>
        public static string ViewSlider {
            get {
                return ResourceManager.GetString("ViewSlider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Status.
        /// </summary>
        public static string ViewStatus {
            get {
                return ResourceManager.GetString("ViewStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table View.
        /// </summary>
        public static string ViewTables {
            get {
                return ResourceManager.GetString("ViewTables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View User Activity.
        /// </summary>
        public static string ViewUserActivity {
            get {
                return ResourceManager.GetString("ViewUserActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Visit Record.
        /// </summary>
        public static string ViewVisitRecord {
            get {
                return ResourceManager.GetString("ViewVisitRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View with Earth.
        /// </summary>
        public static string ViewWithEarth {
            get {
                return ResourceManager.GetString("ViewWithEarth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to visibility.
        /// </summary>
        public static string visibility {
            get {
                return ResourceManager.GetString("visibility", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit.
        /// </summary>
        public static string Visit {
            get {
                return ResourceManager.GetString("Visit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit Data Entry.
        /// </summary>
        public static string Visit_DataEntry {
            get {
                return ResourceManager.GetString("Visit_DataEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning: Currently no samples or results for this visit have been uploaded in the corresponding language and marked as &apos;Ready for Upload&apos;. This means data will not be made available on the Env AIMS dashboard if uploaded..
        /// </summary>
        public static string Visit_LanguageWarning {
            get {
                return ResourceManager.GetString("Visit_LanguageWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ready For Upload.
        /// </summary>
        public static string Visit_ReadyForUpload {
            get {
                return ResourceManager.GetString("Visit_ReadyForUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit available in the future: appears in Summary Calendar.
        /// </summary>
        public static string VisitAvailableInTheFuture {
            get {
                return ResourceManager.GetString("VisitAvailableInTheFuture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit Blank.
        /// </summary>
        public static string VisitBlank {
            get {
                return ResourceManager.GetString("VisitBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Available.
        /// </summary>
        public static string VisitBlankRule {
            get {
                return ResourceManager.GetString("VisitBlankRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The visit has been checked in.
        /// </summary>
        public static string VisitCheckInFailed {
            get {
                return ResourceManager.GetString("VisitCheckInFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to commit this visit? It cannot be undone..
        /// </summary>
        public static string VisitConfirmCommit {
            get {
                return ResourceManager.GetString("VisitConfirmCommit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete this Visit Record?.
        /// </summary>
        public static string VisitConfirmDelete {
            get {
                return ResourceManager.GetString("VisitConfirmDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete all the listed Visit Records?.
        /// </summary>
        public static string VisitConfirmDeleteAll {
            get {
                return ResourceManager.GetString("VisitConfirmDeleteAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit Cost Budgeting.
        /// </summary>
        public static string VisitCostBudgetingReport {
            get {
                return ResourceManager.GetString("VisitCostBudgetingReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit Cost Tracking.
        /// </summary>
        public static string VisitCostTrackingReport {
            get {
                return ResourceManager.GetString("VisitCostTrackingReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit Date.
        /// </summary>
        public static string VisitDate {
            get {
                return ResourceManager.GetString("VisitDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit Delete.
        /// </summary>
        public static string VisitDelete {
            get {
                return ResourceManager.GetString("VisitDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit deleted.
        /// </summary>
        public static string VisitDeleted {
            get {
                return ResourceManager.GetString("VisitDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit Deletion Failed.
        /// </summary>
        public static string VisitDeleteFailed {
            get {
                return ResourceManager.GetString("VisitDeleteFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit deletion failed..
        /// </summary>
        public static string VisitDeletion_Failed {
            get {
                return ResourceManager.GetString("VisitDeletion_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading Visits.
        /// </summary>
        public static string VisitDownloading {
            get {
                return ResourceManager.GetString("VisitDownloading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The visits could not be checked in.
        /// </summary>
        public static string VisitFailedToCheckIn {
            get {
                return ResourceManager.GetString("VisitFailedToCheckIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit Plan Grid.
        /// </summary>
        public static string VisitPlanGridReport {
            get {
                return ResourceManager.GetString("VisitPlanGridReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit record already exists.
        /// </summary>
        public static string VisitRecordAlreadyExists {
            get {
                return ResourceManager.GetString("VisitRecordAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancelled.
        /// </summary>
        public static string VisitRecordCancelled {
            get {
                return ResourceManager.GetString("VisitRecordCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Closed.
        /// </summary>
        public static string VisitRecordClosed {
            get {
                return ResourceManager.GetString("VisitRecordClosed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Complete.
        /// </summary>
        public static string VisitRecordComplete {
            get {
                return ResourceManager.GetString("VisitRecordComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit Date.
        /// </summary>
        public static string VisitRecordDate {
            get {
                return ResourceManager.GetString("VisitRecordDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date field is required..
        /// </summary>
        public static string VisitRecordDateRequired {
            get {
                return ResourceManager.GetString("VisitRecordDateRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are upcoming visit records. If you change the email recipients here, you will need to edit the monitoring schedule and re-run the server agent to regenerate records with {0} recipients.
        /// </summary>
        public static string VisitRecordEditEmailInMonitoringSchedule {
            get {
                return ResourceManager.GetString("VisitRecordEditEmailInMonitoringSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please note: Anyone who has already been issued with the Field Reports Required alert for this visit record will receive the alert again..
        /// </summary>
        public static string VisitRecordFieldReportAlertWillBeResent {
            get {
                return ResourceManager.GetString("VisitRecordFieldReportAlertWillBeResent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit Records.
        /// </summary>
        public static string VisitRecordListTable {
            get {
                return ResourceManager.GetString("VisitRecordListTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please note: Anyone who has already been issued with the Results Missing alert for this visit record will receive the alert again..
        /// </summary>
        public static string VisitRecordMissingResultsAlertWillBeResent {
            get {
                return ResourceManager.GetString("VisitRecordMissingResultsAlertWillBeResent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please note: Anyone who has already been issued with the Sampling Missing alert for this visit record will receive the alert again..
        /// </summary>
        public static string VisitRecordMissingSamplesAlertWillBeResent {
            get {
                return ResourceManager.GetString("VisitRecordMissingSamplesAlertWillBeResent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pending.
        /// </summary>
        public static string VisitRecordPending {
            get {
                return ResourceManager.GetString("VisitRecordPending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit Plan.
        /// </summary>
        public static string VisitRecordPlan {
            get {
                return ResourceManager.GetString("VisitRecordPlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please note: Anyone who has already been issued with the Visit Reminder alert for this visit record will receive the alert again..
        /// </summary>
        public static string VisitRecordReminderAlertWillBeResent {
            get {
                return ResourceManager.GetString("VisitRecordReminderAlertWillBeResent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit Record is required..
        /// </summary>
        public static string VisitRecordRequired {
            get {
                return ResourceManager.GetString("VisitRecordRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please note: Anyone who has already been issued with the Sampling Complete alert for this visit record will receive the alert again..
        /// </summary>
        public static string VisitRecordSamplingCompleteAlertWillBeResent {
            get {
                return ResourceManager.GetString("VisitRecordSamplingCompleteAlertWillBeResent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please note: Anyone who has already been issued with the Visit Status Report alert for this visit record will receive the alert again..
        /// </summary>
        public static string VisitRecordStatusReportAlertWillBeResent {
            get {
                return ResourceManager.GetString("VisitRecordStatusReportAlertWillBeResent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit Record Status.
        /// </summary>
        public static string VisitRecordStatusTable {
            get {
                return ResourceManager.GetString("VisitRecordStatusTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit emails not regenerated :- Email recipients have been updated, but this change is not reflected on future visit records. If you need to do this please edit the monitoring schedule and re-run the server agent..
        /// </summary>
        public static string VisitRecordsUpdatedAfterMonitoringScheduleServerAgent {
            get {
                return ResourceManager.GetString("VisitRecordsUpdatedAfterMonitoringScheduleServerAgent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit Ref.
        /// </summary>
        public static string VisitRef {
            get {
                return ResourceManager.GetString("VisitRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit Reference.
        /// </summary>
        public static string VisitReference {
            get {
                return ResourceManager.GetString("VisitReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit Reports for.
        /// </summary>
        public static string VisitReportsFor {
            get {
                return ResourceManager.GetString("VisitReportsFor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visits.
        /// </summary>
        public static string Visits_CurrentVisits {
            get {
                return ResourceManager.GetString("Visits_CurrentVisits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download Current Visits.
        /// </summary>
        public static string Visits_DownloadCurrentVisits {
            get {
                return ResourceManager.GetString("Visits_DownloadCurrentVisits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download Historic Visits.
        /// </summary>
        public static string Visits_DownloadHistoricVisits {
            get {
                return ResourceManager.GetString("Visits_DownloadHistoricVisits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The following users have visit downloading {0}.
        /// </summary>
        public static string Visits_FollowingUsersHaveVisitDownloaded {
            get {
                return ResourceManager.GetString("Visits_FollowingUsersHaveVisitDownloaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading offline visits.
        /// </summary>
        public static string Visits_LoadingOfflineVisits {
            get {
                return ResourceManager.GetString("Visits_LoadingOfflineVisits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No visits are downloaded at the moment..
        /// </summary>
        public static string VisitsNoneDownloaded {
            get {
                return ResourceManager.GetString("VisitsNoneDownloaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are some visits which have not been marked as visit complete. Are you sure you want to continue?.
        /// </summary>
        public static string VisitsNotMarked {
            get {
                return ResourceManager.GetString("VisitsNotMarked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status %.
        /// </summary>
        public static string VisitStatusPercent {
            get {
                return ResourceManager.GetString("VisitStatusPercent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit Status.
        /// </summary>
        public static string VisitStatusReport {
            get {
                return ResourceManager.GetString("VisitStatusReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uploading Visits.
        /// </summary>
        public static string VisitsUploading {
            get {
                return ResourceManager.GetString("VisitsUploading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit Upload.
        /// </summary>
        public static string VisitUpload {
            get {
                return ResourceManager.GetString("VisitUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uploading.
        /// </summary>
        public static string VisitUploading {
            get {
                return ResourceManager.GetString("VisitUploading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit Uploaded.
        /// </summary>
        public static string VisitUploadSuccess {
            get {
                return ResourceManager.GetString("VisitUploadSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value already entered..
        /// </summary>
        public static string VisitValueAlreadyEntered {
            get {
                return ResourceManager.GetString("VisitValueAlreadyEntered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volume.
        /// </summary>
        public static string Volume {
            get {
                return ResourceManager.GetString("Volume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The following process is not satisfactory.
        /// </summary>
        public static string WarningBreachedValueLower {
            get {
                return ResourceManager.GetString("WarningBreachedValueLower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning: Selected date should be within reporting date range..
        /// </summary>
        public static string WarningBreachedValueRange {
            get {
                return ResourceManager.GetString("WarningBreachedValueRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If you wish to continue, Please click below..
        /// </summary>
        public static string WarningBreachedValueUpper {
            get {
                return ResourceManager.GetString("WarningBreachedValueUpper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The rule is too complicated to show..
        /// </summary>
        public static string WarningBreachRuleTooComplicated {
            get {
                return ResourceManager.GetString("WarningBreachRuleTooComplicated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning: Selected date should be not to be greater than today.
        /// </summary>
        public static string WarningDateIsLaterThanToday {
            get {
                return ResourceManager.GetString("WarningDateIsLaterThanToday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ! Warning !.
        /// </summary>
        public static string WarningExclamation {
            get {
                return ResourceManager.GetString("WarningExclamation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning limits only.
        /// </summary>
        public static string Warninglimitsonly {
            get {
                return ResourceManager.GetString("Warninglimitsonly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Water.
        /// </summary>
        public static string Water {
            get {
                return ResourceManager.GetString("Water", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Water Body.
        /// </summary>
        public static string WaterBody {
            get {
                return ResourceManager.GetString("WaterBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Website address is not valid.
        /// </summary>
        public static string WebAddressNotValid {
            get {
                return ResourceManager.GetString("WebAddressNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to /src/renbebex/PrinoNex/Reports/.
        /// </summary>
        public static string WebReportsLocation {
            get {
                return ResourceManager.GetString("WebReportsLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web service has not been called with proper input parameters.
        /// </summary>
        public static string WebServiceHasNotBeenCalledWrongInputParameters {
            get {
                return ResourceManager.GetString("WebServiceHasNotBeenCalledWrongInputParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web service status is {0}. Please contact the system administrator..
        /// </summary>
        public static string WebServiceStatusIsFailure {
            get {
                return ResourceManager.GetString("WebServiceStatusIsFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wednesday.
        /// </summary>
        public static string Wednesday {
            get {
                return ResourceManager.GetString("Wednesday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Week.
        /// </summary>
        public static string Week {
            get {
                return ResourceManager.GetString("Week", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weekdays.
        /// </summary>
        public static string Weekdays {
            get {
                return ResourceManager.GetString("Weekdays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weekly.
        /// </summary>
        public static string Weekly {
            get {
                return ResourceManager.GetString("Weekly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Week offset.
        /// </summary>
        public static string WeekOffset {
            get {
                return ResourceManager.GetString("WeekOffset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weeks.
        /// </summary>
        public static string Weeks {
            get {
                return ResourceManager.GetString("Weeks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Welcome back.
        /// </summary>
        public static string Welcome {
            get {
                return ResourceManager.GetString("Welcome", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Welcome to MPExpress.
        /// </summary>
        public static string WelcomeToMPExpress {
            get {
                return ResourceManager.GetString("WelcomeToMPExpress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Welcome to PRINONEX!.
        /// </summary>
        public static string WelcomeToPRINONEX {
            get {
                return ResourceManager.GetString("WelcomeToPRINONEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to What our favicon will look like.
        /// </summary>
        public static string WhatFavWillLookLike {
            get {
                return ResourceManager.GetString("WhatFavWillLookLike", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to What type of calculation.
        /// </summary>
        public static string WhatTypeOfCalculation {
            get {
                return ResourceManager.GetString("WhatTypeOfCalculation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Widget.
        /// </summary>
        public static string Widget {
            get {
                return ResourceManager.GetString("Widget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Widget.
        /// </summary>
        public static string WidgetAdd {
            get {
                return ResourceManager.GetString("WidgetAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add another widget.
        /// </summary>
        public static string WidgetAddAnother {
            get {
                return ResourceManager.GetString("WidgetAddAnother", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Widget &apos;{0}&apos; added to your dashboard..
        /// </summary>
        public static string WidgetAddedDashboard {
            get {
                return ResourceManager.GetString("WidgetAddedDashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Settings.
        /// </summary>
        public static string WidgetEditSettings {
            get {
                return ResourceManager.GetString("WidgetEditSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit this widget&apos;s settings.
        /// </summary>
        public static string WidgetEditToolTip {
            get {
                return ResourceManager.GetString("WidgetEditToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Widget failed to load..
        /// </summary>
        public static string WidgetLoadFailed {
            get {
                return ResourceManager.GetString("WidgetLoadFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Widget &apos;{0}&apos; from &apos;{1}&apos; - {2} - Generated by PRINONEX.
        /// </summary>
        public static string WidgetPrintTitle {
            get {
                return ResourceManager.GetString("WidgetPrintTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string WidgetRenderErrorCancel {
            get {
                return ResourceManager.GetString("WidgetRenderErrorCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Widget Settings.
        /// </summary>
        public static string WidgetSettings {
            get {
                return ResourceManager.GetString("WidgetSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Widget Title.
        /// </summary>
        public static string WidgetTitle {
            get {
                return ResourceManager.GetString("WidgetTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This widget has no reports.
        /// </summary>
        public static string WidgetWithNoReports {
            get {
                return ResourceManager.GetString("WidgetWithNoReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Width.
        /// </summary>
        public static string Width {
            get {
                return ResourceManager.GetString("Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wind Turbine.
        /// </summary>
        public static string Wind_Turbine {
            get {
                return ResourceManager.GetString("Wind-Turbine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wind Direction.
        /// </summary>
        public static string WindDirection {
            get {
                return ResourceManager.GetString("WindDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wind Direction for Sample Point.
        /// </summary>
        public static string WindDirectionSamplePoint {
            get {
                return ResourceManager.GetString("WindDirectionSamplePoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wind Direction for Site.
        /// </summary>
        public static string WindDirectionSite {
            get {
                return ResourceManager.GetString("WindDirectionSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wind Direction Variable.
        /// </summary>
        public static string WindDirectionVariable {
            get {
                return ResourceManager.GetString("WindDirectionVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wind Direction Variable is required..
        /// </summary>
        public static string WindDirectionVariableRequired {
            get {
                return ResourceManager.GetString("WindDirectionVariableRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active Directory.
        /// </summary>
        public static string WindowAuthentication {
            get {
                return ResourceManager.GetString("WindowAuthentication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wire Globe.
        /// </summary>
        public static string WireGlobe {
            get {
                return ResourceManager.GetString("WireGlobe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to With.
        /// </summary>
        public static string With {
            get {
                return ResourceManager.GetString("With", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Within Interval.
        /// </summary>
        public static string WithinInterval {
            get {
                return ResourceManager.GetString("WithinInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Within Timeout.
        /// </summary>
        public static string WithinTimeout {
            get {
                return ResourceManager.GetString("WithinTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to with value.
        /// </summary>
        public static string withvalue {
            get {
                return ResourceManager.GetString("withvalue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to With value of.
        /// </summary>
        public static string WithValueOf {
            get {
                return ResourceManager.GetString("WithValueOf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Word Document.
        /// </summary>
        public static string WordDocument {
            get {
                return ResourceManager.GetString("WordDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unsupported version of {0}.
        /// </summary>
        public static string WrongGatewayVersionBanner {
            get {
                return ResourceManager.GetString("WrongGatewayVersionBanner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unsupported version of MPEXPRESS.
        /// </summary>
        public static string WrongVersionBanner {
            get {
                return ResourceManager.GetString("WrongVersionBanner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X-Axis.
        /// </summary>
        public static string XAxis {
            get {
                return ResourceManager.GetString("XAxis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X-Axis Filters.
        /// </summary>
        public static string XAxisFilters {
            get {
                return ResourceManager.GetString("XAxisFilters", resourceCulture);
            }
        }

        public static string XAxisGrouping {
            get {
                return ResourceManager.GetString("XAxisGrouping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X-Axis Grouping and Data Series should be different.
        /// </summary>
        public static string XAxisGroupingAndDataSeriesShouldBeDifferent {
            get {
                return ResourceManager.GetString("XAxisGroupingAndDataSeriesShouldBeDifferent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X-Axis Max.
        /// </summary>
        public static string XAxisMax {
            get {
                return ResourceManager.GetString("XAxisMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X-Axis Min.
        /// </summary>
        public static string XAxisMin {
            get {
                return ResourceManager.GetString("XAxisMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X-Axis Title.
        /// </summary>
        public static string XAxisTitle {
            get {
                return ResourceManager.GetString("XAxisTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X-Axis Variable.
        /// </summary>
        public static string XAxisVariable {
            get {
                return ResourceManager.GetString("XAxisVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X Location.
        /// </summary>
        public static string XLocation {
            get {
                return ResourceManager.GetString("XLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XSRF error encountered..
        /// </summary>
        public static string XSRFError {
            get {
                return ResourceManager.GetString("XSRFError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X Value.
        /// </summary>
        public static string XValue {
            get {
                return ResourceManager.GetString("XValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y-Axis.
        /// </summary>
        public static string YAxis {
            get {
                return ResourceManager.GetString("YAxis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y-Axis Filters.
        /// </summary>
        public static string YAxisFilters {
            get {
                return ResourceManager.GetString("YAxisFilters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y-Axis Max.
        /// </summary>
        public static string YAxisMax {
            get {
                return ResourceManager.GetString("YAxisMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y-Axis Min.
        /// </summary>
        public static string YAxisMin {
            get {
                return ResourceManager.GetString("YAxisMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y-Axis Min and Max cannot be the same..
        /// </summary>
        public static string YAxisMinAndMaxCannotBeTheSame {
            get {
                return ResourceManager.GetString("YAxisMinAndMaxCannotBeTheSame", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y-Axis Min cannot be larger than Max..
        /// </summary>
        public static string YAxisMinCannotBeLargerThanMax {
            get {
                return ResourceManager.GetString("YAxisMinCannotBeLargerThanMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y-Axis Title.
        /// </summary>
        public static string YAxisTitle {
            get {
                return ResourceManager.GetString("YAxisTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y-Axis Variable.
        /// </summary>
        public static string YAxisVariable {
            get {
                return ResourceManager.GetString("YAxisVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Year.
        /// </summary>
        public static string Year {
            get {
                return ResourceManager.GetString("Year", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yearly.
        /// </summary>
        public static string Yearly {
            get {
                return ResourceManager.GetString("Yearly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Years.
        /// </summary>
        public static string Years {
            get {
                return ResourceManager.GetString("Years", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yesterday.
        /// </summary>
        public static string Yesterday {
            get {
                return ResourceManager.GetString("Yesterday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y Location.
        /// </summary>
        public static string YLocation {
            get {
                return ResourceManager.GetString("YLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You are currently editing this dashboard.
        /// </summary>
        public static string YouAreCurrentlyEditingThisDashboard {
            get {
                return ResourceManager.GetString("YouAreCurrentlyEditingThisDashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You are going to delete this selection..
        /// </summary>
        public static string Youaregoingtodeletethisselection {
            get {
                return ResourceManager.GetString("Youaregoingtodeletethisselection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have created more users than your license allows..
        /// </summary>
        public static string YouHaveCreatedMoreUsersThanYourLAPDTEUOCYFL {
            get {
                return ResourceManager.GetString("YouHaveCreatedMoreUsersThanYourLAPDTEUOCYFL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your license doesn&apos;t cover more users. Please contact the support team..
        /// </summary>
        public static string YouHaveNoLicencesLeft {
            get {
                return ResourceManager.GetString("YouHaveNoLicencesLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have to choose at least one Site..
        /// </summary>
        public static string YouhavetochooseatleastoneSite {
            get {
                return ResourceManager.GetString("YouhavetochooseatleastoneSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have to save the threshold object first (&apos;&lt;&apos; and &apos;=&gt;&apos; should be added/saved first)..
        /// </summary>
        public static string YouHaveToSaveTheThresholdObjectFirst {
            get {
                return ResourceManager.GetString("YouHaveToSaveTheThresholdObjectFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have to select at least one Sample Point..
        /// </summary>
        public static string Youhavetoselectatleastonesamplepointone {
            get {
                return ResourceManager.GetString("Youhavetoselectatleastonesamplepointone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have unapplied changes.
        /// </summary>
        public static string YouHaveUnappliedChanges {
            get {
                return ResourceManager.GetString("YouHaveUnappliedChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have unsaved changes in this page..
        /// </summary>
        public static string YouHaveUnsavedChangesInThisPage {
            get {
                return ResourceManager.GetString("YouHaveUnsavedChangesInThisPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must provide an option..
        /// </summary>
        public static string YouMustProvideAnOption {
            get {
                return ResourceManager.GetString("YouMustProvideAnOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must provide unique options..
        /// </summary>
        public static string YouMustProvideUniqueOptions {
            get {
                return ResourceManager.GetString("YouMustProvideUniqueOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y Value.
        /// </summary>
        public static string YValue {
            get {
                return ResourceManager.GetString("YValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to yyyymmdd.
        /// </summary>
        public static string YyyymmddFormat {
            get {
                return ResourceManager.GetString("YyyymmddFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Z Location.
        /// </summary>
        public static string ZLocation {
            get {
                return ResourceManager.GetString("ZLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom In.
        /// </summary>
        public static string ZoomIn {
            get {
                return ResourceManager.GetString("ZoomIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom Out.
        /// </summary>
        public static string ZoomOut {
            get {
                return ResourceManager.GetString("ZoomOut", resourceCulture);
            }
        }
    }
}
