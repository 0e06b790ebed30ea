namespace Resources {
    using System;
    
    
    internal partial class String {
        
        internal static string UserUpdatedSuccessfully {
            get {
                return ResourceManager.GetString(nameof(UserUpdatedSuccessfully), resourceCulture);
            }
        }
        
        internal static string UseSamplePointLongNames {
            get {
                return ResourceManager.GetString(nameof(UseSamplePointLongNames), resourceCulture);
            }
        }
        
        internal static string UseSamplePointLongNamesDescription {
            get {
                return ResourceManager.GetString(nameof(UseSamplePointLongNamesDescription), resourceCulture);
            }
        }
        
        internal static string UseSecondaryCoordinateSystemDescription {
            get {
                return ResourceManager.GetString(nameof(UseSecondaryCoordinateSystemDescription), resourceCulture);
            }
        }
        
        internal static string UseSingleReportingFolderForAllDatabases {
            get {
                return ResourceManager.GetString(nameof(UseSingleReportingFolderForAllDatabases), resourceCulture);
            }
        }
        
        internal static string UseSPLongNameDescription {
            get {
                return ResourceManager.GetString(nameof(UseSPLongNameDescription), resourceCulture);
            }
        }
        
        internal static string UseSPLongNameGraph {
            get {
                return ResourceManager.GetString(nameof(UseSPLongNameGraph), resourceCulture);
            }
        }
        
        internal static string UseSPLongNameMDE {
            get {
                return ResourceManager.GetString(nameof(UseSPLongNameMDE), resourceCulture);
            }
        }
        
        internal static string UseSPLongNameMDEDescription {
            get {
                return ResourceManager.GetString(nameof(UseSPLongNameMDEDescription), resourceCulture);
            }
        }
        
        internal static string UseVariableLongNameGraph {
            get {
                return ResourceManager.GetString(nameof(UseVariableLongNameGraph), resourceCulture);
            }
        }
        
        internal static string UseVariableLongNameGraphDescription {
            get {
                return ResourceManager.GetString(nameof(UseVariableLongNameGraphDescription), resourceCulture);
            }
        }
        
        internal static string UseVariablelongnames {
            get {
                return ResourceManager.GetString(nameof(UseVariablelongnames), resourceCulture);
            }
        }
        
        internal static string UseVariableLongNamesDescription {
            get {
                return ResourceManager.GetString(nameof(UseVariableLongNamesDescription), resourceCulture);
            }
        }
        
        internal static string Using {
            get {
                return ResourceManager.GetString(nameof(Using), resourceCulture);
            }
        }
        
        internal static string Validated {
            get {
                return ResourceManager.GetString(nameof(Validated), resourceCulture);
            }
        }
        
        internal static string Validation {
            get {
                return ResourceManager.GetString(nameof(Validation), resourceCulture);
            }
        }
        
        internal static string ValidationErrorsPreventingSave {
            get {
                return ResourceManager.GetString(nameof(ValidationErrorsPreventingSave), resourceCulture);
            }
        }
        
        internal static string ValidationFailure {
            get {
                return ResourceManager.GetString(nameof(ValidationFailure), resourceCulture);
            }
        }
        
        internal static string Value {
            get {
                return ResourceManager.GetString(nameof(Value), resourceCulture);
            }
        }
        
        internal static string ValueAboveMax {
            get {
                return ResourceManager.GetString(nameof(ValueAboveMax), resourceCulture);
            }
        }
        
        internal static string ValueBelowMin {
            get {
                return ResourceManager.GetString(nameof(ValueBelowMin), resourceCulture);
            }
        }
        
        internal static string ValueGreaterThanEqualError {
            get {
                return ResourceManager.GetString(nameof(ValueGreaterThanEqualError), resourceCulture);
            }
        }
        
        internal static string ValueGreaterThanLimit {
            get {
                return ResourceManager.GetString(nameof(ValueGreaterThanLimit), resourceCulture);
            }
        }
        
        internal static string ValueLessThanEqualError {
            get {
                return ResourceManager.GetString(nameof(ValueLessThanEqualError), resourceCulture);
            }
        }
        
        internal static string ValueLessThanLimit {
            get {
                return ResourceManager.GetString(nameof(ValueLessThanLimit), resourceCulture);
            }
        }
        
        internal static string Values {
            get {
                return ResourceManager.GetString(nameof(Values), resourceCulture);
            }
        }
        
        internal static string VariableDropdowns {
            get {
                return ResourceManager.GetString(nameof(VariableDropdowns), resourceCulture);
            }
        }
        
        internal static string VariableFilter {
            get {
                return ResourceManager.GetString(nameof(VariableFilter), resourceCulture);
            }
        }
        
        internal static string VariableGraphicalReport {
            get {
                return ResourceManager.GetString(nameof(VariableGraphicalReport), resourceCulture);
            }
        }
        
        internal static string VariableManagement {
            get {
                return ResourceManager.GetString(nameof(VariableManagement), resourceCulture);
            }
        }
        
        internal static string VariableNotFound {
            get {
                return ResourceManager.GetString(nameof(VariableNotFound), resourceCulture);
            }
        }
        
        internal static string VariableProperties {
            get {
                return ResourceManager.GetString(nameof(VariableProperties), resourceCulture);
            }
        }
        
        internal static string VariableSuite {
            get {
                return ResourceManager.GetString(nameof(VariableSuite), resourceCulture);
            }
        }
        
        internal static string VariableSuiteConfirmUpdateSelectionsQuestion {
            get {
                return ResourceManager.GetString(nameof(VariableSuiteConfirmUpdateSelectionsQuestion), resourceCulture);
            }
        }
        
        internal static string VariableSuiteUdf {
            get {
                return ResourceManager.GetString(nameof(VariableSuiteUdf), resourceCulture);
            }
        }
        
        internal static string VariableType {
            get {
                return ResourceManager.GetString(nameof(VariableType), resourceCulture);
            }
        }
        
        internal static string VariableTypeCalendar {
            get {
                return ResourceManager.GetString(nameof(VariableTypeCalendar), resourceCulture);
            }
        }
        
        internal static string VariableTypeChangeToggleOnOff {
            get {
                return ResourceManager.GetString(nameof(VariableTypeChangeToggleOnOff), resourceCulture);
            }
        }
        
        internal static string VariableTypeChangeToggleTrueFalse {
            get {
                return ResourceManager.GetString(nameof(VariableTypeChangeToggleTrueFalse), resourceCulture);
            }
        }
        
        internal static string VariableTypeChangeToggleYesNo {
            get {
                return ResourceManager.GetString(nameof(VariableTypeChangeToggleYesNo), resourceCulture);
            }
        }
        
        internal static string VariableTypeCheckToggleOnOff {
            get {
                return ResourceManager.GetString(nameof(VariableTypeCheckToggleOnOff), resourceCulture);
            }
        }
        
        internal static string VariableTypeCheckToggleTrueFalse {
            get {
                return ResourceManager.GetString(nameof(VariableTypeCheckToggleTrueFalse), resourceCulture);
            }
        }
        
        internal static string VariableTypeCheckToggleYesNo {
            get {
                return ResourceManager.GetString(nameof(VariableTypeCheckToggleYesNo), resourceCulture);
            }
        }
        
        internal static string VariableTypeDropdownList {
            get {
                return ResourceManager.GetString(nameof(VariableTypeDropdownList), resourceCulture);
            }
        }
        
        internal static string VariableTypeGeneral {
            get {
                return ResourceManager.GetString(nameof(VariableTypeGeneral), resourceCulture);
            }
        }
        
        internal static string VariableTypeMeasureBackwards {
            get {
                return ResourceManager.GetString(nameof(VariableTypeMeasureBackwards), resourceCulture);
            }
        }
        
        internal static string VariableTypeMeasureDifference {
            get {
                return ResourceManager.GetString(nameof(VariableTypeMeasureDifference), resourceCulture);
            }
        }
        
        internal static string VariableTypeMeasureNearest {
            get {
                return ResourceManager.GetString(nameof(VariableTypeMeasureNearest), resourceCulture);
            }
        }
        
        internal static string VariableTypeMeter {
            get {
                return ResourceManager.GetString(nameof(VariableTypeMeter), resourceCulture);
            }
        }
        
        internal static string VariableUdf {
            get {
                return ResourceManager.GetString(nameof(VariableUdf), resourceCulture);
            }
        }
        
        internal static string VarsWithData {
            get {
                return ResourceManager.GetString(nameof(VarsWithData), resourceCulture);
            }
        }
        
        internal static string VarTypeCalendar {
            get {
                return ResourceManager.GetString(nameof(VarTypeCalendar), resourceCulture);
            }
        }
        
        internal static string VarTypeCalendarDescription {
            get {
                return ResourceManager.GetString(nameof(VarTypeCalendarDescription), resourceCulture);
            }
        }
        
        internal static string VarTypeChangeOnOff {
            get {
                return ResourceManager.GetString(nameof(VarTypeChangeOnOff), resourceCulture);
            }
        }
        
        internal static string VarTypeChangeOnOffDescription {
            get {
                return ResourceManager.GetString(nameof(VarTypeChangeOnOffDescription), resourceCulture);
            }
        }
        
        internal static string VarTypeChangeTrueFalse {
            get {
                return ResourceManager.GetString(nameof(VarTypeChangeTrueFalse), resourceCulture);
            }
        }
        
        internal static string VarTypeChangeTrueFalseDescription {
            get {
                return ResourceManager.GetString(nameof(VarTypeChangeTrueFalseDescription), resourceCulture);
            }
        }
        
        internal static string VarTypeChangeYesNo {
            get {
                return ResourceManager.GetString(nameof(VarTypeChangeYesNo), resourceCulture);
            }
        }
        
        internal static string VarTypeChangeYesNoDescription {
            get {
                return ResourceManager.GetString(nameof(VarTypeChangeYesNoDescription), resourceCulture);
            }
        }
        
        internal static string VarTypeCheckOnOff {
            get {
                return ResourceManager.GetString(nameof(VarTypeCheckOnOff), resourceCulture);
            }
        }
        
        internal static string VarTypeCheckOnOffDescription {
            get {
                return ResourceManager.GetString(nameof(VarTypeCheckOnOffDescription), resourceCulture);
            }
        }
        
        internal static string VarTypeCheckTrueFalse {
            get {
                return ResourceManager.GetString(nameof(VarTypeCheckTrueFalse), resourceCulture);
            }
        }
        
        internal static string VarTypeCheckTrueFalseDescription {
            get {
                return ResourceManager.GetString(nameof(VarTypeCheckTrueFalseDescription), resourceCulture);
            }
        }
        
        internal static string VarTypeCheckYesNo {
            get {
                return ResourceManager.GetString(nameof(VarTypeCheckYesNo), resourceCulture);
            }
        }
        
        internal static string VarTypeCheckYesNoDescription {
            get {
                return ResourceManager.GetString(nameof(VarTypeCheckYesNoDescription), resourceCulture);
            }
        }
        
        internal static string VarTypeDropdown {
            get {
                return ResourceManager.GetString(nameof(VarTypeDropdown), resourceCulture);
            }
        }
        
        internal static string VarTypeDropdownDescription {
            get {
                return ResourceManager.GetString(nameof(VarTypeDropdownDescription), resourceCulture);
            }
        }
        
        internal static string VarTypeGeneral {
            get {
                return ResourceManager.GetString(nameof(VarTypeGeneral), resourceCulture);
            }
        }
        
        internal static string VarTypeGeneralDescription {
            get {
                return ResourceManager.GetString(nameof(VarTypeGeneralDescription), resourceCulture);
            }
        }
        
        internal static string VarTypeMeasureBackwards {
            get {
                return ResourceManager.GetString(nameof(VarTypeMeasureBackwards), resourceCulture);
            }
        }
        
        internal static string VarTypeMeasureBackwardsDescription {
            get {
                return ResourceManager.GetString(nameof(VarTypeMeasureBackwardsDescription), resourceCulture);
            }
        }
        
        internal static string VarTypeMeasureDifference {
            get {
                return ResourceManager.GetString(nameof(VarTypeMeasureDifference), resourceCulture);
            }
        }
        
        internal static string VarTypeMeasureDifferenceDescription {
            get {
                return ResourceManager.GetString(nameof(VarTypeMeasureDifferenceDescription), resourceCulture);
            }
        }
        
        internal static string VarTypeMeasureNearest {
            get {
                return ResourceManager.GetString(nameof(VarTypeMeasureNearest), resourceCulture);
            }
        }
        
        internal static string VarTypeMeasureNearestDescription {
            get {
                return ResourceManager.GetString(nameof(VarTypeMeasureNearestDescription), resourceCulture);
            }
        }
        
        internal static string VarTypeMeter {
            get {
                return ResourceManager.GetString(nameof(VarTypeMeter), resourceCulture);
            }
        }
        
        internal static string VarTypeMeterDescription1 {
            get {
                return ResourceManager.GetString(nameof(VarTypeMeterDescription1), resourceCulture);
            }
        }
        
        internal static string VarTypeMeterDescription2 {
            get {
                return ResourceManager.GetString(nameof(VarTypeMeterDescription2), resourceCulture);
            }
        }
        
        internal static string VarTypeNumeric {
            get {
                return ResourceManager.GetString(nameof(VarTypeNumeric), resourceCulture);
            }
        }
        
        internal static string VarTypeNumericDescription {
            get {
                return ResourceManager.GetString(nameof(VarTypeNumericDescription), resourceCulture);
            }
        }
        
        internal static string VarTypeText {
            get {
                return ResourceManager.GetString(nameof(VarTypeText), resourceCulture);
            }
        }
        
        internal static string VarTypeTextDescription {
            get {
                return ResourceManager.GetString(nameof(VarTypeTextDescription), resourceCulture);
            }
        }
        
        internal static string Version {
            get {
                return ResourceManager.GetString(nameof(Version), resourceCulture);
            }
        }
        
        internal static string VersionDated {
            get {
                return ResourceManager.GetString(nameof(VersionDated), resourceCulture);
            }
        }
        
        internal static string VeryStrong {
            get {
                return ResourceManager.GetString(nameof(VeryStrong), resourceCulture);
            }
        }
        
        internal static string View {
            get {
                return ResourceManager.GetString(nameof(View), resourceCulture);
            }
        }
        
        internal static string ViewData {
            get {
                return ResourceManager.GetString(nameof(ViewData), resourceCulture);
            }
        }
        
        internal static string ViewDetails {
            get {
                return ResourceManager.GetString(nameof(ViewDetails), resourceCulture);
            }
        }
        
        internal static string ViewDocument {
            get {
                return ResourceManager.GetString(nameof(ViewDocument), resourceCulture);
            }
        }
        
        internal static string ViewEdit {
            get {
                return ResourceManager.GetString(nameof(ViewEdit), resourceCulture);
            }
        }
        
        internal static string ViewEditGrid {
            get {
                return ResourceManager.GetString(nameof(ViewEditGrid), resourceCulture);
            }
        }
        
        internal static string ViewEscalationEmail {
            get {
                return ResourceManager.GetString(nameof(ViewEscalationEmail), resourceCulture);
            }
        }
        
        internal static string ViewSlider {
            get {
                return ResourceManager.GetString(nameof(ViewSlider), resourceCulture);
            }
        }
        
        internal static string ViewStatus {
            get {
                return ResourceManager.GetString(nameof(ViewStatus), resourceCulture);
            }
        }
        
        internal static string ViewUserActivity {
            get {
                return ResourceManager.GetString(nameof(ViewUserActivity), resourceCulture);
            }
        }
        
        internal static string ViewVisitRecord {
            get {
                return ResourceManager.GetString(nameof(ViewVisitRecord), resourceCulture);
            }
        }
        
        internal static string ViewWithEarth {
            get {
                return ResourceManager.GetString(nameof(ViewWithEarth), resourceCulture);
            }
        }
        
        internal static string ViewWithGoogle {
            get {
                return ResourceManager.GetString(nameof(ViewWithGoogle), resourceCulture);
            }
        }
        
        internal static string visibility {
            get {
                return ResourceManager.GetString(nameof(visibility), resourceCulture);
            }
        }
        
        internal static string Visit {
            get {
                return ResourceManager.GetString(nameof(Visit), resourceCulture);
            }
        }
        
        internal static string VisitBlank {
            get {
                return ResourceManager.GetString(nameof(VisitBlank), resourceCulture);
            }
        }
        
        internal static string VisitBlankRule {
            get {
                return ResourceManager.GetString(nameof(VisitBlankRule), resourceCulture);
            }
        }
        
        internal static string VisitCheckInFailed {
            get {
                return ResourceManager.GetString(nameof(VisitCheckInFailed), resourceCulture);
            }
        }
        
        internal static string VisitConfirmCommit {
            get {
                return ResourceManager.GetString(nameof(VisitConfirmCommit), resourceCulture);
            }
        }
        
        internal static string VisitConfirmDelete {
            get {
                return ResourceManager.GetString(nameof(VisitConfirmDelete), resourceCulture);
            }
        }
        
        internal static string VisitConfirmDeleteAll {
            get {
                return ResourceManager.GetString(nameof(VisitConfirmDeleteAll), resourceCulture);
            }
        }
        
        internal static string VisitCostBudgetingReport {
            get {
                return ResourceManager.GetString(nameof(VisitCostBudgetingReport), resourceCulture);
            }
        }
        
        internal static string VisitCostTrackingReport {
            get {
                return ResourceManager.GetString(nameof(VisitCostTrackingReport), resourceCulture);
            }
        }
        
        internal static string VisitDate {
            get {
                return ResourceManager.GetString(nameof(VisitDate), resourceCulture);
            }
        }
        
        internal static string VisitDelete {
            get {
                return ResourceManager.GetString(nameof(VisitDelete), resourceCulture);
            }
        }
        
        internal static string VisitDeleted {
            get {
                return ResourceManager.GetString(nameof(VisitDeleted), resourceCulture);
            }
        }
        
        internal static string VisitDeleteFailed {
            get {
                return ResourceManager.GetString(nameof(VisitDeleteFailed), resourceCulture);
            }
        }
        
        internal static string VisitDeletion_Failed {
            get {
                return ResourceManager.GetString(nameof(VisitDeletion_Failed), resourceCulture);
            }
        }
        
        internal static string VisitDownloading {
            get {
                return ResourceManager.GetString(nameof(VisitDownloading), resourceCulture);
            }
        }
        
        internal static string VisitFailedToCheckIn {
            get {
                return ResourceManager.GetString(nameof(VisitFailedToCheckIn), resourceCulture);
            }
        }
        
        internal static string VisitRecordCancelled {
            get {
                return ResourceManager.GetString(nameof(VisitRecordCancelled), resourceCulture);
            }
        }
        
        internal static string VisitRecordClosed {
            get {
                return ResourceManager.GetString(nameof(VisitRecordClosed), resourceCulture);
            }
        }
        
        internal static string VisitRecordComplete {
            get {
                return ResourceManager.GetString(nameof(VisitRecordComplete), resourceCulture);
            }
        }
        
        internal static string VisitRecordEditEmailInMonitoringSchedule {
            get {
                return ResourceManager.GetString(nameof(VisitRecordEditEmailInMonitoringSchedule), resourceCulture);
            }
        }
        
        internal static string VisitRecordMissingResultsAlertWillBeResent {
            get {
                return ResourceManager.GetString(nameof(VisitRecordMissingResultsAlertWillBeResent), resourceCulture);
            }
        }
        
        internal static string VisitRecordMissingSamplesAlertWillBeResent {
            get {
                return ResourceManager.GetString(nameof(VisitRecordMissingSamplesAlertWillBeResent), resourceCulture);
            }
        }
        
        internal static string VisitRecordPending {
            get {
                return ResourceManager.GetString(nameof(VisitRecordPending), resourceCulture);
            }
        }
        
        internal static string VisitRecordPlan {
            get {
                return ResourceManager.GetString(nameof(VisitRecordPlan), resourceCulture);
            }
        }
        
        internal static string VisitRecordReminderAlertWillBeResent {
            get {
                return ResourceManager.GetString(nameof(VisitRecordReminderAlertWillBeResent), resourceCulture);
            }
        }
        
        internal static string VisitRecordRequired {
            get {
                return ResourceManager.GetString(nameof(VisitRecordRequired), resourceCulture);
            }
        }
        
        internal static string VisitRecordSamplingCompleteAlertWillBeResent {
            get {
                return ResourceManager.GetString(nameof(VisitRecordSamplingCompleteAlertWillBeResent), resourceCulture);
            }
        }
        
        internal static string VisitRecordStatusReportAlertWillBeResent {
            get {
                return ResourceManager.GetString(nameof(VisitRecordStatusReportAlertWillBeResent), resourceCulture);
            }
        }
        
        internal static string VisitRecordsUpdatedAfterMonitoringScheduleServerAgent {
            get {
                return ResourceManager.GetString(nameof(VisitRecordsUpdatedAfterMonitoringScheduleServerAgent), resourceCulture);
            }
        }
        
        internal static string VisitRef {
            get {
                return ResourceManager.GetString(nameof(VisitRef), resourceCulture);
            }
        }
        
        internal static string VisitReference {
            get {
                return ResourceManager.GetString(nameof(VisitReference), resourceCulture);
            }
        }
        
        internal static string VisitReportsFor {
            get {
                return ResourceManager.GetString(nameof(VisitReportsFor), resourceCulture);
            }
        }
        
        internal static string VisitsNoneDownloaded {
            get {
                return ResourceManager.GetString(nameof(VisitsNoneDownloaded), resourceCulture);
            }
        }
        
        internal static string VisitsNotMarked {
            get {
                return ResourceManager.GetString(nameof(VisitsNotMarked), resourceCulture);
            }
        }
        
        internal static string VisitStatusPercent {
            get {
                return ResourceManager.GetString(nameof(VisitStatusPercent), resourceCulture);
            }
        }
        
        internal static string VisitStatusReport {
            get {
                return ResourceManager.GetString(nameof(VisitStatusReport), resourceCulture);
            }
        }
        
        internal static string VisitsUploading {
            get {
                return ResourceManager.GetString(nameof(VisitsUploading), resourceCulture);
            }
        }
        
        internal static string Visits_CurrentVisits {
            get {
                return ResourceManager.GetString(nameof(Visits_CurrentVisits), resourceCulture);
            }
        }
        
        internal static string Visits_DownloadCurrentVisits {
            get {
                return ResourceManager.GetString(nameof(Visits_DownloadCurrentVisits), resourceCulture);
            }
        }
        
        internal static string Visits_DownloadHistoricVisits {
            get {
                return ResourceManager.GetString(nameof(Visits_DownloadHistoricVisits), resourceCulture);
            }
        }
        
        internal static string Visits_FollowingUsersHaveVisitDownloaded {
            get {
                return ResourceManager.GetString(nameof(Visits_FollowingUsersHaveVisitDownloaded), resourceCulture);
            }
        }
        
        internal static string Visits_LoadingOfflineVisits {
            get {
                return ResourceManager.GetString(nameof(Visits_LoadingOfflineVisits), resourceCulture);
            }
        }
        
        internal static string VisitUpload {
            get {
                return ResourceManager.GetString(nameof(VisitUpload), resourceCulture);
            }
        }
        
        internal static string VisitUploading {
            get {
                return ResourceManager.GetString(nameof(VisitUploading), resourceCulture);
            }
        }
        
        internal static string VisitUploadSuccess {
            get {
                return ResourceManager.GetString(nameof(VisitUploadSuccess), resourceCulture);
            }
        }
        
        internal static string VisitValueAlreadyEntered {
            get {
                return ResourceManager.GetString(nameof(VisitValueAlreadyEntered), resourceCulture);
            }
        }
        
        internal static string Visit_DataEntry {
            get {
                return ResourceManager.GetString(nameof(Visit_DataEntry), resourceCulture);
            }
        }
        
        internal static string Visit_LanguageWarning {
            get {
                return ResourceManager.GetString(nameof(Visit_LanguageWarning), resourceCulture);
            }
        }
        
        internal static string Visit_ReadyForUpload {
            get {
                return ResourceManager.GetString(nameof(Visit_ReadyForUpload), resourceCulture);
            }
        }
        
        internal static string Volume {
            get {
                return ResourceManager.GetString(nameof(Volume), resourceCulture);
            }
        }
        
        internal static string Warning {
            get {
                return ResourceManager.GetString(nameof(Warning), resourceCulture);
            }
        }
        
        internal static string WarningDateIsLaterThanToday {
            get {
                return ResourceManager.GetString(nameof(WarningDateIsLaterThanToday), resourceCulture);
            }
        }
        
        internal static string WarningExclamation {
            get {
                return ResourceManager.GetString(nameof(WarningExclamation), resourceCulture);
            }
        }
        
        internal static string Warninglimitsonly {
            get {
                return ResourceManager.GetString(nameof(Warninglimitsonly), resourceCulture);
            }
        }
        
        internal static string Water {
            get {
                return ResourceManager.GetString(nameof(Water), resourceCulture);
            }
        }
        
        internal static string WaterBody {
            get {
                return ResourceManager.GetString(nameof(WaterBody), resourceCulture);
            }
        }
        
        internal static string WebAddressNotValid {
            get {
                return ResourceManager.GetString(nameof(WebAddressNotValid), resourceCulture);
            }
        }
        
        internal static string WebReportsLocation {
            get {
                return ResourceManager.GetString(nameof(WebReportsLocation), resourceCulture);
            }
        }
        
        internal static string WebServiceHasNotBeenCalledWrongInputParameters {
            get {
                return ResourceManager.GetString(nameof(WebServiceHasNotBeenCalledWrongInputParameters), resourceCulture);
            }
        }
        
        internal static string WebServiceStatusIsFailure {
            get {
                return ResourceManager.GetString(nameof(WebServiceStatusIsFailure), resourceCulture);
            }
        }
        
        internal static string Wednesday {
            get {
                return ResourceManager.GetString(nameof(Wednesday), resourceCulture);
            }
        }
        
        internal static string Week {
            get {
                return ResourceManager.GetString(nameof(Week), resourceCulture);
            }
        }
        
        internal static string Weekdays {
            get {
                return ResourceManager.GetString(nameof(Weekdays), resourceCulture);
            }
        }
        
        internal static string Weekly {
            get {
                return ResourceManager.GetString(nameof(Weekly), resourceCulture);
            }
        }
        
        internal static string Weeks {
            get {
                return ResourceManager.GetString(nameof(Weeks), resourceCulture);
            }
        }
        
        internal static string Welcome {
            get {
                return ResourceManager.GetString(nameof(Welcome), resourceCulture);
            }
        }
        
        internal static string WelcomeToMPExpress {
            get {
                return ResourceManager.GetString(nameof(WelcomeToMPExpress), resourceCulture);
            }
        }
        
        internal static string WelcomeToPRINONEX {
            get {
                return ResourceManager.GetString(nameof(WelcomeToPRINONEX), resourceCulture);
            }
        }
        
        internal static string WhatFavWillLookLike {
            get {
                return ResourceManager.GetString(nameof(WhatFavWillLookLike), resourceCulture);
            }
        }
        
        internal static string WidgetAdd {
            get {
                return ResourceManager.GetString(nameof(WidgetAdd), resourceCulture);
            }
        }
        
        internal static string WidgetAddAnother {
            get {
                return ResourceManager.GetString(nameof(WidgetAddAnother), resourceCulture);
            }
        }
        
        internal static string WidgetAddedDashboard {
            get {
                return ResourceManager.GetString(nameof(WidgetAddedDashboard), resourceCulture);
            }
        }
        
        internal static string WidgetEditSettings {
            get {
                return ResourceManager.GetString(nameof(WidgetEditSettings), resourceCulture);
            }
        }
        
        internal static string WidgetEditToolTip {
            get {
                return ResourceManager.GetString(nameof(WidgetEditToolTip), resourceCulture);
            }
        }
        
        internal static string WidgetLoadFailed {
            get {
                return ResourceManager.GetString(nameof(WidgetLoadFailed), resourceCulture);
            }
        }
        
        internal static string WidgetPrintTitle {
            get {
                return ResourceManager.GetString(nameof(WidgetPrintTitle), resourceCulture);
            }
        }
        
        internal static string WidgetRenderErrorCancel {
            get {
                return ResourceManager.GetString(nameof(WidgetRenderErrorCancel), resourceCulture);
            }
        }
        
        internal static string WidgetSettings {
            get {
                return ResourceManager.GetString(nameof(WidgetSettings), resourceCulture);
            }
        }
        
        internal static string WidgetWithNoReports {
            get {
                return ResourceManager.GetString(nameof(WidgetWithNoReports), resourceCulture);
            }
        }
        
        internal static string Width {
            get {
                return ResourceManager.GetString(nameof(Width), resourceCulture);
            }
        }
        
        internal static string WindDirection {
            get {
                return ResourceManager.GetString(nameof(WindDirection), resourceCulture);
            }
        }
        
        internal static string WindDirectionVariable {
            get {
                return ResourceManager.GetString(nameof(WindDirectionVariable), resourceCulture);
            }
        }
        
        internal static string WindowAuthentication {
            get {
                return ResourceManager.GetString(nameof(WindowAuthentication), resourceCulture);
            }
        }
        
        internal static string WindRoseCharts {
            get {
                return ResourceManager.GetString(nameof(WindRoseCharts), resourceCulture);
            }
        }
        
        internal static string WindRoseSpeedRange {
            get {
                return ResourceManager.GetString(nameof(WindRoseSpeedRange), resourceCulture);
            }
        }
        
        internal static string WindRoseSpeedRangeDescription {
            get {
                return ResourceManager.GetString(nameof(WindRoseSpeedRangeDescription), resourceCulture);
            }
        }
        
        internal static string WindSpeed {
            get {
                return ResourceManager.GetString(nameof(WindSpeed), resourceCulture);
            }
        }
        
        internal static string WindSpeedAndDirectionShouldBeDifferent {
            get {
                return ResourceManager.GetString(nameof(WindSpeedAndDirectionShouldBeDifferent), resourceCulture);
            }
        }
        
        internal static string WindSpeedRange {
            get {
                return ResourceManager.GetString(nameof(WindSpeedRange), resourceCulture);
            }
        }
        
        internal static string WindSpeedVariable {
            get {
                return ResourceManager.GetString(nameof(WindSpeedVariable), resourceCulture);
            }
        }
        
        internal static string Wind_Turbine {
            get {
                return ResourceManager.GetString("Wind-Turbine", resourceCulture);
            }
        }
        
        internal static string WireGlobe {
            get {
                return ResourceManager.GetString(nameof(WireGlobe), resourceCulture);
            }
        }
        
        internal static string WithinInterval {
            get {
                return ResourceManager.GetString(nameof(WithinInterval), resourceCulture);
            }
        }
        
        internal static string WithinTimeout {
            get {
                return ResourceManager.GetString(nameof(WithinTimeout), resourceCulture);
            }
        }
        
        internal static string withvalue {
            get {
                return ResourceManager.GetString(nameof(withvalue), resourceCulture);
            }
        }
        
        internal static string WithValueOf {
            get {
                return ResourceManager.GetString(nameof(WithValueOf), resourceCulture);
            }
        }
        
        internal static string WrongGatewayVersionBanner {
            get {
                return ResourceManager.GetString(nameof(WrongGatewayVersionBanner), resourceCulture);
            }
        }
        
        internal static string WrongVersionBanner {
            get {
                return ResourceManager.GetString(nameof(WrongVersionBanner), resourceCulture);
            }
        }
        
        internal static string XAxisGrouping {
            get {
                return ResourceManager.GetString(nameof(XAxisGrouping), resourceCulture);
            }
        }
        
        internal static string XLocation {
            get {
                return ResourceManager.GetString(nameof(XLocation), resourceCulture);
            }
        }
        
        internal static string XSRFError {
            get {
                return ResourceManager.GetString(nameof(XSRFError), resourceCulture);
            }
        }
        
        internal static string YAxisMax {
            get {
                return ResourceManager.GetString(nameof(YAxisMax), resourceCulture);
            }
        }
        
        internal static string YAxisMin {
            get {
                return ResourceManager.GetString(nameof(YAxisMin), resourceCulture);
            }
        }
        
        internal static string YAxisMinAndMaxCannotBeTheSame {
            get {
                return ResourceManager.GetString(nameof(YAxisMinAndMaxCannotBeTheSame), resourceCulture);
            }
        }
        
        internal static string YAxisMinCannotBeLargerThanMax {
            get {
                return ResourceManager.GetString(nameof(YAxisMinCannotBeLargerThanMax), resourceCulture);
            }
        }
        
        internal static string Year {
            get {
                return ResourceManager.GetString(nameof(Year), resourceCulture);
            }
        }
        
        internal static string Yearly {
            get {
                return ResourceManager.GetString(nameof(Yearly), resourceCulture);
            }
        }
        
        internal static string Years {
            get {
                return ResourceManager.GetString(nameof(Years), resourceCulture);
            }
        }
        
        internal static string Yes {
            get {
                return ResourceManager.GetString(nameof(Yes), resourceCulture);
            }
        }
        
        internal static string Yesterday {
            get {
                return ResourceManager.GetString(nameof(Yesterday), resourceCulture);
            }
        }
        
        internal static string YLocation {
            get {
                return ResourceManager.GetString(nameof(YLocation), resourceCulture);
            }
        }
        
        internal static string YouAreCurrentlyEditingThisDashboard {
            get {
                return ResourceManager.GetString(nameof(YouAreCurrentlyEditingThisDashboard), resourceCulture);
            }
        }
        
        internal static string Youaregoingtodeletethisselection {
            get {
                return ResourceManager.GetString(nameof(Youaregoingtodeletethisselection), resourceCulture);
            }
        }
        
        internal static string YouHaveCreatedMoreUsersThanYourLAPDTEUOCYFL {
            get {
                return ResourceManager.GetString(nameof(YouHaveCreatedMoreUsersThanYourLAPDTEUOCYFL), resourceCulture);
            }
        }
        
        internal static string YouHaveNoLicencesLeft {
            get {
                return ResourceManager.GetString(nameof(YouHaveNoLicencesLeft), resourceCulture);
            }
        }
        
        internal static string YouhavetochooseatleastoneSite {
            get {
                return ResourceManager.GetString(nameof(YouhavetochooseatleastoneSite), resourceCulture);
            }
        }
        
        internal static string YouHaveToSaveTheThresholdObjectFirst {
            get {
                return ResourceManager.GetString(nameof(YouHaveToSaveTheThresholdObjectFirst), resourceCulture);
            }
        }
        
        internal static string Youhavetoselectatleastonesamplepointone {
            get {
                return ResourceManager.GetString(nameof(Youhavetoselectatleastonesamplepointone), resourceCulture);
            }
        }
        
        internal static string YouHaveUnappliedChanges {
            get {
                return ResourceManager.GetString(nameof(YouHaveUnappliedChanges), resourceCulture);
            }
        }
        
        internal static string YouMustProvideAnOption {
            get {
                return ResourceManager.GetString(nameof(YouMustProvideAnOption), resourceCulture);
            }
        }
        
        internal static string YouMustProvideUniqueOptions {
            get {
                return ResourceManager.GetString(nameof(YouMustProvideUniqueOptions), resourceCulture);
            }
        }
        
        internal static string YyyymmddFormat {
            get {
                return ResourceManager.GetString(nameof(YyyymmddFormat), resourceCulture);
            }
        }
    }
}
