namespace RENBEBEX.PrinoNex.App_GlobalResources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class String {

        public static string TextRequired {
            get {
                return ResourceManager.GetString("TextRequired", resourceCulture);
            }
        }
        
        public static string TextValue {
            get {
                return ResourceManager.GetString("TextValue", resourceCulture);
            }
        }
        
        public static string TheCurrentDateRangeIs {
            get {
                return ResourceManager.GetString("TheCurrentDateRangeIs", resourceCulture);
            }
        }
        
        public static string TheGridContainsTooMuchSamplePointAndVariable {
            get {
                return ResourceManager.GetString("TheGridContainsTooMuchSamplePointAndVariable", resourceCulture);
            }
        }
        
        public static string ThematicBinUsage {
            get {
                return ResourceManager.GetString("ThematicBinUsage", resourceCulture);
            }
        }
        
        public static string ThereAreNoBreachesForSelection {
            get {
                return ResourceManager.GetString("ThereAreNoBreachesForSelection", resourceCulture);
            }
        }
        
        public static string ThereAreNoComplianceLevels {
            get {
                return ResourceManager.GetString("ThereAreNoComplianceLevels", resourceCulture);
            }
        }
        
        public static string ThereAreNoConditionsForThisConditionType {
            get {
                return ResourceManager.GetString("ThereAreNoConditionsForThisConditionType", resourceCulture);
            }
        }
        
        public static string ThereAreNoFreeSelections {
            get {
                return ResourceManager.GetString("ThereAreNoFreeSelections", resourceCulture);
            }
        }
        
        public static string ThereAreNoFurtherUsersToAddToThisFeature {
            get {
                return ResourceManager.GetString("ThereAreNoFurtherUsersToAddToThisFeature", resourceCulture);
            }
        }
        
        public static string ThereAreNoRelatedSelectionsForThisReport {
            get {
                return ResourceManager.GetString("ThereAreNoRelatedSelectionsForThisReport", resourceCulture);
            }
        }
        
        public static string ThereAreNoRelatedSuitesForThisGroup {
            get {
                return ResourceManager.GetString("ThereAreNoRelatedSuitesForThisGroup", resourceCulture);
            }
        }
        
        public static string ThereAreNoSelectionsForThisRole {
            get {
                return ResourceManager.GetString("ThereAreNoSelectionsForThisRole", resourceCulture);
            }
        }
        
        public static string ThereAreNoSelectionsForThisUser {
            get {
                return ResourceManager.GetString("ThereAreNoSelectionsForThisUser", resourceCulture);
            }
        }
        
        public static string ThereAreNoThresholdRules {
            get {
                return ResourceManager.GetString("ThereAreNoThresholdRules", resourceCulture);
            }
        }
        
        public static string ThereAreNoUnrelatedSelectionsForThisReport {
            get {
                return ResourceManager.GetString("ThereAreNoUnrelatedSelectionsForThisReport", resourceCulture);
            }
        }
        
        public static string ThereAreNoUnrelatedSuitesForThisGroup {
            get {
                return ResourceManager.GetString("ThereAreNoUnrelatedSuitesForThisGroup", resourceCulture);
            }
        }
        
        public static string ThereAreObligationsRelatedToThisItem {
            get {
                return ResourceManager.GetString("ThereAreObligationsRelatedToThisItem", resourceCulture);
            }
        }
        
        public static string ThereIsNoElementWithThisID {
            get {
                return ResourceManager.GetString("ThereIsNoElementWithThisID", resourceCulture);
            }
        }
        
        public static string TheSecondValueMustBeGreaterThanTheFirst {
            get {
                return ResourceManager.GetString("TheSecondValueMustBeGreaterThanTheFirst", resourceCulture);
            }
        }
        
        public static string TheseMustBeNumbers {
            get {
                return ResourceManager.GetString("TheseMustBeNumbers", resourceCulture);
            }
        }
        
        public static string TheThresholdRuleIDIsNotValid {
            get {
                return ResourceManager.GetString("TheThresholdRuleIDIsNotValid", resourceCulture);
            }
        }
        
        public static string TheWebServiceReturnedAWrongObject {
            get {
                return ResourceManager.GetString("TheWebServiceReturnedAWrongObject", resourceCulture);
            }
        }
        
        public static string Thickness {
            get {
                return ResourceManager.GetString("Thickness", resourceCulture);
            }
        }
        
        public static string ThirdMostRecent {
            get {
                return ResourceManager.GetString("ThirdMostRecent", resourceCulture);
            }
        }
        
        public static string ThisDashboard {
            get {
                return ResourceManager.GetString("ThisDashboard", resourceCulture);
            }
        }
        
        public static string ThisDatasetIsAlreadyInYourFavourites {
            get {
                return ResourceManager.GetString("ThisDatasetIsAlreadyInYourFavourites", resourceCulture);
            }
        }
        
        public static string ThisDatasetWasAddedToYourFavourites {
            get {
                return ResourceManager.GetString("ThisDatasetWasAddedToYourFavourites", resourceCulture);
            }
        }
        
        public static string ThisFeatureHasNotBeenGrantedToAnybody {
            get {
                return ResourceManager.GetString("ThisFeatureHasNotBeenGrantedToAnybody", resourceCulture);
            }
        }
        
        public static string ThisFile {
            get {
                return ResourceManager.GetString("ThisFile", resourceCulture);
            }
        }
        
        public static string ThisItemDoesNotExistOrHasBeenRDOTIDNMAI {
            get {
                return ResourceManager.GetString("ThisItemDoesNotExistOrHasBeenRDOTIDNMAI", resourceCulture);
            }
        }
        
        public static string ThisItemWillBeDeleted {
            get {
                return ResourceManager.GetString("ThisItemWillBeDeleted", resourceCulture);
            }
        }
        
        public static string ThisItemWillBePermanentlyDeleted {
            get {
                return ResourceManager.GetString("ThisItemWillBePermanentlyDeleted", resourceCulture);
            }
        }
        
        public static string ThisItemWillBeRemovedFromTheObligationCondition {
            get {
                return ResourceManager.GetString("ThisItemWillBeRemovedFromTheObligationCondition", resourceCulture);
            }
        }
        
        public static string ThisLabReference {
            get {
                return ResourceManager.GetString("ThisLabReference", resourceCulture);
            }
        }
        
        public static string ThisMonth {
            get {
                return ResourceManager.GetString("ThisMonth", resourceCulture);
            }
        }
        
        public static string ThisMustBeNumber {
            get {
                return ResourceManager.GetString("ThisMustBeNumber", resourceCulture);
            }
        }
        
        public static string ThisObligationConditionTypeNameAlreadyExists {
            get {
                return ResourceManager.GetString("ThisObligationConditionTypeNameAlreadyExists", resourceCulture);
            }
        }
        
        public static string ThisObligationIssuingAuthorityNameAlreadyExists {
            get {
                return ResourceManager.GetString("ThisObligationIssuingAuthorityNameAlreadyExists", resourceCulture);
            }
        }
        
        public static string ThisObligationTypeNameAlreadyExists {
            get {
                return ResourceManager.GetString("ThisObligationTypeNameAlreadyExists", resourceCulture);
            }
        }
        
        public static string ThisQuarter {
            get {
                return ResourceManager.GetString("ThisQuarter", resourceCulture);
            }
        }
        
        public static string ThisRecord {
            get {
                return ResourceManager.GetString("ThisRecord", resourceCulture);
            }
        }
        
        public static string ThisRuleDoesNotHaveARelatedGrid {
            get {
                return ResourceManager.GetString("ThisRuleDoesNotHaveARelatedGrid", resourceCulture);
            }
        }
        
        public static string ThisSamplePoint {
            get {
                return ResourceManager.GetString("ThisSamplePoint", resourceCulture);
            }
        }
        
        public static string ThisSampleReference {
            get {
                return ResourceManager.GetString("ThisSampleReference", resourceCulture);
            }
        }
        
        public static string ThisSelectionWillBeUsedToSetUpTheInitialLists {
            get {
                return ResourceManager.GetString("ThisSelectionWillBeUsedToSetUpTheInitialLists", resourceCulture);
            }
        }
        
        public static string ThisWeek {
            get {
                return ResourceManager.GetString("ThisWeek", resourceCulture);
            }
        }
        
        public static string ThisYear {
            get {
                return ResourceManager.GetString("ThisYear", resourceCulture);
            }
        }
        
        public static string ThreeMonthly {
            get {
                return ResourceManager.GetString("ThreeMonthly", resourceCulture);
            }
        }
        
        public static string ThreeMonths {
            get {
                return ResourceManager.GetString("ThreeMonths", resourceCulture);
            }
        }
        
        public static string ThreeYears {
            get {
                return ResourceManager.GetString("ThreeYears", resourceCulture);
            }
        }
        
        public static string Threshold {
            get {
                return ResourceManager.GetString("Threshold", resourceCulture);
            }
        }
        
        public static string ThresholdAccess {
            get {
                return ResourceManager.GetString("ThresholdAccess", resourceCulture);
            }
        }
        
        public static string ThresholdAction {
            get {
                return ResourceManager.GetString("ThresholdAction", resourceCulture);
            }
        }
        
        public static string ThresholdBreach {
            get {
                return ResourceManager.GetString("ThresholdBreach", resourceCulture);
            }
        }
        
        public static string ThresholdFolder {
            get {
                return ResourceManager.GetString("ThresholdFolder", resourceCulture);
            }
        }
        
        public static string ThresholdFolders {
            get {
                return ResourceManager.GetString("ThresholdFolders", resourceCulture);
            }
        }
        
        public static string ThresholdLevelTypeDelete {
            get {
                return ResourceManager.GetString("ThresholdLevelTypeDelete", resourceCulture);
            }
        }
        
        public static string ThresholdLevelTypeRequired {
            get {
                return ResourceManager.GetString("ThresholdLevelTypeRequired", resourceCulture);
            }
        }
        
        public static string ThresholdLowerLimitWarning {
            get {
                return ResourceManager.GetString("ThresholdLowerLimitWarning", resourceCulture);
            }
        }
        
        public static string ThresholdName {
            get {
                return ResourceManager.GetString("ThresholdName", resourceCulture);
            }
        }
        
        public static string ThresholdOptionsSaved {
            get {
                return ResourceManager.GetString("ThresholdOptionsSaved", resourceCulture);
            }
        }
        
        public static string ThresholdRule {
            get {
                return ResourceManager.GetString("ThresholdRule", resourceCulture);
            }
        }
        
        public static string ThresholdRuleCalculationManagement {
            get {
                return ResourceManager.GetString("ThresholdRuleCalculationManagement", resourceCulture);
            }
        }
        
        public static string ThresholdRuleCalculationManagementWithName {
            get {
                return ResourceManager.GetString("ThresholdRuleCalculationManagementWithName", resourceCulture);
            }
        }
        
        public static string ThresholdRules {
            get {
                return ResourceManager.GetString("ThresholdRules", resourceCulture);
            }
        }
        
        public static string ThresholdTable {
            get {
                return ResourceManager.GetString("ThresholdTable", resourceCulture);
            }
        }
        
        public static string ThresholdTableCellMismatchError {
            get {
                return ResourceManager.GetString("ThresholdTableCellMismatchError", resourceCulture);
            }
        }
        
        public static string ThresholdTableImportError {
            get {
                return ResourceManager.GetString("ThresholdTableImportError", resourceCulture);
            }
        }
        
        public static string ThresholdTableLowerUpdated {
            get {
                return ResourceManager.GetString("ThresholdTableLowerUpdated", resourceCulture);
            }
        }
        
        public static string ThresholdTables {
            get {
                return ResourceManager.GetString("ThresholdTables", resourceCulture);
            }
        }
        
        public static string ThresholdTableUpperUpdated {
            get {
                return ResourceManager.GetString("ThresholdTableUpperUpdated", resourceCulture);
            }
        }
        
        public static string ThresholdTableValueError {
            get {
                return ResourceManager.GetString("ThresholdTableValueError", resourceCulture);
            }
        }
        
        public static string ThresholdTooComplicated {
            get {
                return ResourceManager.GetString("ThresholdTooComplicated", resourceCulture);
            }
        }
        
        public static string ThresholdUpperLimitWarning {
            get {
                return ResourceManager.GetString("ThresholdUpperLimitWarning", resourceCulture);
            }
        }
        
        public static string ThresholdViolation {
            get {
                return ResourceManager.GetString("ThresholdViolation", resourceCulture);
            }
        }
        
        public static string Thursday {
            get {
                return ResourceManager.GetString("Thursday", resourceCulture);
            }
        }
        
        public static string Tilde {
            get {
                return ResourceManager.GetString("Tilde", resourceCulture);
            }
        }
        
        public static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        public static string TimeDateEnded {
            get {
                return ResourceManager.GetString("TimeDateEnded", resourceCulture);
            }
        }
        
        public static string TimeDateStarted {
            get {
                return ResourceManager.GetString("TimeDateStarted", resourceCulture);
            }
        }
        
        public static string TimeDateStarts {
            get {
                return ResourceManager.GetString("TimeDateStarts", resourceCulture);
            }
        }
        
        public static string TimeFieldCompulsory {
            get {
                return ResourceManager.GetString("TimeFieldCompulsory", resourceCulture);
            }
        }
        
        public static string TimeFieldCompulsoryDescription {
            get {
                return ResourceManager.GetString("TimeFieldCompulsoryDescription", resourceCulture);
            }
        }
        
        public static string TimeIsMissing {
            get {
                return ResourceManager.GetString("TimeIsMissing", resourceCulture);
            }
        }
        
        public static string TimeoutDeletingWidget {
            get {
                return ResourceManager.GetString("TimeoutDeletingWidget", resourceCulture);
            }
        }
        
        public static string TimeoutEnd {
            get {
                return ResourceManager.GetString("TimeoutEnd", resourceCulture);
            }
        }
        
        public static string TimeSeries {
            get {
                return ResourceManager.GetString("TimeSeries", resourceCulture);
            }
        }
        
        public static string Timestamp {
            get {
                return ResourceManager.GetString("Timestamp", resourceCulture);
            }
        }
        
        public static string TimeToComplete {
            get {
                return ResourceManager.GetString("TimeToComplete", resourceCulture);
            }
        }
        
        public static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        public static string TitleForDashboardGraph {
            get {
                return ResourceManager.GetString("TitleForDashboardGraph", resourceCulture);
            }
        }
        
        public static string TitleForDashboardMap {
            get {
                return ResourceManager.GetString("TitleForDashboardMap", resourceCulture);
            }
        }
        
        public static string TitleRequired {
            get {
                return ResourceManager.GetString("TitleRequired", resourceCulture);
            }
        }
        
        public static string To {
            get {
                return ResourceManager.GetString("To", resourceCulture);
            }
        }
        
        public static string ToBeResolved {
            get {
                return ResourceManager.GetString("ToBeResolved", resourceCulture);
            }
        }
        
        public static string ToDateMustNotBeBeforeFromDate {
            get {
                return ResourceManager.GetString("ToDateMustNotBeBeforeFromDate", resourceCulture);
            }
        }
        
        public static string Today {
            get {
                return ResourceManager.GetString("Today", resourceCulture);
            }
        }
        
        public static string TodayMonitoringVisits {
            get {
                return ResourceManager.GetString("TodayMonitoringVisits", resourceCulture);
            }
        }
        
        public static string ToggleFullscreen {
            get {
                return ResourceManager.GetString("ToggleFullscreen", resourceCulture);
            }
        }
        
        public static string ToggleLabels {
            get {
                return ResourceManager.GetString("ToggleLabels", resourceCulture);
            }
        }
        
        public static string ToggleLegend {
            get {
                return ResourceManager.GetString("ToggleLegend", resourceCulture);
            }
        }
        
        public static string ToggleSatelliteView {
            get {
                return ResourceManager.GetString("ToggleSatelliteView", resourceCulture);
            }
        }
        
        public static string TokenGenerated {
            get {
                return ResourceManager.GetString("TokenGenerated", resourceCulture);
            }
        }
        
        public static string TokenGeneratedByOn {
            get {
                return ResourceManager.GetString("TokenGeneratedByOn", resourceCulture);
            }
        }
        
        public static string TokenGeneratedWithoutDate {
            get {
                return ResourceManager.GetString("TokenGeneratedWithoutDate", resourceCulture);
            }
        }
        
        public static string TokenNotGenerated {
            get {
                return ResourceManager.GetString("TokenNotGenerated", resourceCulture);
            }
        }
        
        public static string TooManyBarChartBars {
            get {
                return ResourceManager.GetString("TooManyBarChartBars", resourceCulture);
            }
        }
        
        public static string TooManyFoldersForHierarchy {
            get {
                return ResourceManager.GetString("TooManyFoldersForHierarchy", resourceCulture);
            }
        }
        
        public static string TooManyFoldersForLinking {
            get {
                return ResourceManager.GetString("TooManyFoldersForLinking", resourceCulture);
            }
        }
        
        public static string TooManyReplicatesSelected {
            get {
                return ResourceManager.GetString("TooManyReplicatesSelected", resourceCulture);
            }
        }
        
        public static string TopRight {
            get {
                return ResourceManager.GetString("TopRight", resourceCulture);
            }
        }
        
        public static string ToRecheckThisVisit {
            get {
                return ResourceManager.GetString("ToRecheckThisVisit", resourceCulture);
            }
        }
        
        public static string Total {
            get {
                return ResourceManager.GetString("Total", resourceCulture);
            }
        }
        
        public static string TotalBreaches {
            get {
                return ResourceManager.GetString("TotalBreaches", resourceCulture);
            }
        }
        
        public static string TotalDataPoints {
            get {
                return ResourceManager.GetString("TotalDataPoints", resourceCulture);
            }
        }
        
        public static string Totals {
            get {
                return ResourceManager.GetString("Totals", resourceCulture);
            }
        }
        
        public static string TotalSelectedSize {
            get {
                return ResourceManager.GetString("TotalSelectedSize", resourceCulture);
            }
        }
        
        public static string TotalSize {
            get {
                return ResourceManager.GetString("TotalSize", resourceCulture);
            }
        }
        
        public static string Town {
            get {
                return ResourceManager.GetString("Town", resourceCulture);
            }
        }
        
        public static string TrackedTasksOnly {
            get {
                return ResourceManager.GetString("TrackedTasksOnly", resourceCulture);
            }
        }
        
        public static string TransferUser {
            get {
                return ResourceManager.GetString("TransferUser", resourceCulture);
            }
        }
        
        public static string TransferUserItems {
            get {
                return ResourceManager.GetString("TransferUserItems", resourceCulture);
            }
        }
        
        public static string TransitionThresholdRule {
            get {
                return ResourceManager.GetString("TransitionThresholdRule", resourceCulture);
            }
        }
        
        public static string Translation {
            get {
                return ResourceManager.GetString("Translation", resourceCulture);
            }
        }
        
        public static string TranslationGrid {
            get {
                return ResourceManager.GetString("TranslationGrid", resourceCulture);
            }
        }
        
        public static string TranslationGrids {
            get {
                return ResourceManager.GetString("TranslationGrids", resourceCulture);
            }
        }
        
        public static string TranslationImportFailed {
            get {
                return ResourceManager.GetString("TranslationImportFailed", resourceCulture);
            }
        }
        
        public static string TranslationImportSucceeded {
            get {
                return ResourceManager.GetString("TranslationImportSucceeded", resourceCulture);
            }
        }
        
        public static string TranslationRequired {
            get {
                return ResourceManager.GetString("TranslationRequired", resourceCulture);
            }
        }
        
        public static string Trend {
            get {
                return ResourceManager.GetString("Trend", resourceCulture);
            }
        }
        
        public static string TrendIndicator {
            get {
                return ResourceManager.GetString("TrendIndicator", resourceCulture);
            }
        }
        
        public static string TrendIndicatorDescription {
            get {
                return ResourceManager.GetString("TrendIndicatorDescription", resourceCulture);
            }
        }
        
        public static string TrendStabilityPercent {
            get {
                return ResourceManager.GetString("TrendStabilityPercent", resourceCulture);
            }
        }
        
        public static string TrendStabilityPercentDescription {
            get {
                return ResourceManager.GetString("TrendStabilityPercentDescription", resourceCulture);
            }
        }
        
        public static string True {
            get {
                return ResourceManager.GetString("True", resourceCulture);
            }
        }
        
        public static string Tuesday {
            get {
                return ResourceManager.GetString("Tuesday", resourceCulture);
            }
        }
        
        public static string TurnObjectAccessOn {
            get {
                return ResourceManager.GetString("TurnObjectAccessOn", resourceCulture);
            }
        }
        
        public static string TwiceMonthly {
            get {
                return ResourceManager.GetString("TwiceMonthly", resourceCulture);
            }
        }
        
        public static string TwoMonths {
            get {
                return ResourceManager.GetString("TwoMonths", resourceCulture);
            }
        }
        
        public static string TwoYears {
            get {
                return ResourceManager.GetString("TwoYears", resourceCulture);
            }
        }
        
        public static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        public static string Type_ShowsList {
            get {
                return ResourceManager.GetString("Type#ShowsList", resourceCulture);
            }
        }
        
        public static string Type_ShowsListForMonitoringSchedules {
            get {
                return ResourceManager.GetString("Type#ShowsListForMonitoringSchedules", resourceCulture);
            }
        }
        
        public static string TypeIsRequired {
            get {
                return ResourceManager.GetString("TypeIsRequired", resourceCulture);
            }
        }
        
        public static string TypeRequired {
            get {
                return ResourceManager.GetString("TypeRequired", resourceCulture);
            }
        }
        
        public static string TypeToSearch {
            get {
                return ResourceManager.GetString("TypeToSearch", resourceCulture);
            }
        }
        
        public static string UnableToAddToDashboard {
            get {
                return ResourceManager.GetString("UnableToAddToDashboard", resourceCulture);
            }
        }
        
        public static string UnableToDeleteHierarchicalMonitoringSchedule {
            get {
                return ResourceManager.GetString("UnableToDeleteHierarchicalMonitoringSchedule", resourceCulture);
            }
        }
        
        public static string UnableToDeleteSelection {
            get {
                return ResourceManager.GetString("UnableToDeleteSelection", resourceCulture);
            }
        }
        
        public static string UnableToDeleteTableBuilder {
            get {
                return ResourceManager.GetString("UnableToDeleteTableBuilder", resourceCulture);
            }
        }
        
        public static string UnableToDeleteThresholdLevelType {
            get {
                return ResourceManager.GetString("UnableToDeleteThresholdLevelType", resourceCulture);
            }
        }
        
        public static string UnableToLoadData {
            get {
                return ResourceManager.GetString("UnableToLoadData", resourceCulture);
            }
        }
        
        public static string UnableToRecalculate {
            get {
                return ResourceManager.GetString("UnableToRecalculate", resourceCulture);
            }
        }
        
        public static string UnableToTurnOnMonitoringScheduleObjectAccess {
            get {
                return ResourceManager.GetString("UnableToTurnOnMonitoringScheduleObjectAccess", resourceCulture);
            }
        }
        
        public static string UnableToValidateNoneNumericValue {
            get {
                return ResourceManager.GetString("UnableToValidateNoneNumericValue", resourceCulture);
            }
        }
        
        public static string Unapprove {
            get {
                return ResourceManager.GetString("Unapprove", resourceCulture);
            }
        }
        
        public static string Unapproved {
            get {
                return ResourceManager.GetString("Unapproved", resourceCulture);
            }
        }
        
        public static string UnapprovedFavourites {
            get {
                return ResourceManager.GetString("UnapprovedFavourites", resourceCulture);
            }
        }
        
        public static string UnapprovedFavouritesWaiting {
            get {
                return ResourceManager.GetString("UnapprovedFavouritesWaiting", resourceCulture);
            }
        }
        
        public static string Unassigned {
            get {
                return ResourceManager.GetString("Unassigned", resourceCulture);
            }
        }
        
        public static string UnassignedDataSets {
            get {
                return ResourceManager.GetString("UnassignedDataSets", resourceCulture);
            }
        }
        
        public static string UnassignedUsers {
            get {
                return ResourceManager.GetString("UnassignedUsers", resourceCulture);
            }
        }
        
        public static string UnauthorizedAccess {
            get {
                return ResourceManager.GetString("UnauthorizedAccess", resourceCulture);
            }
        }
        
        public static string UnauthorizedAccessAutoReturn {
            get {
                return ResourceManager.GetString("UnauthorizedAccessAutoReturn", resourceCulture);
            }
        }
        
        public static string UnauthorizedAccessManualReturn {
            get {
                return ResourceManager.GetString("UnauthorizedAccessManualReturn", resourceCulture);
            }
        }
        
        public static string UnavailableLoggedOut {
            get {
                return ResourceManager.GetString("UnavailableLoggedOut", resourceCulture);
            }
        }
        
        public static string UnavailableOffline {
            get {
                return ResourceManager.GetString("UnavailableOffline", resourceCulture);
            }
        }
        
        public static string Uncertainty {
            get {
                return ResourceManager.GetString("Uncertainty", resourceCulture);
            }
        }
        
        public static string Unchanged {
            get {
                return ResourceManager.GetString("Unchanged", resourceCulture);
            }
        }
        
        public static string Unchecked {
            get {
                return ResourceManager.GetString("Unchecked", resourceCulture);
            }
        }
        
        public static string Uncommitted {
            get {
                return ResourceManager.GetString("Uncommitted", resourceCulture);
            }
        }
        
        public static string UncommittedDuplicates {
            get {
                return ResourceManager.GetString("UncommittedDuplicates", resourceCulture);
            }
        }
        
        public static string UncommittedInvalidRecords {
            get {
                return ResourceManager.GetString("UncommittedInvalidRecords", resourceCulture);
            }
        }
        
        public static string UncommittedUnresolved {
            get {
                return ResourceManager.GetString("UncommittedUnresolved", resourceCulture);
            }
        }
        
        public static string UncommitttedRecordsDeleted {
            get {
                return ResourceManager.GetString("UncommitttedRecordsDeleted", resourceCulture);
            }
        }
        
        public static string Underline {
            get {
                return ResourceManager.GetString("Underline", resourceCulture);
            }
        }
        
        public static string Ungrouped {
            get {
                return ResourceManager.GetString("Ungrouped", resourceCulture);
            }
        }
        
        public static string UngroupedSelections {
            get {
                return ResourceManager.GetString("UngroupedSelections", resourceCulture);
            }
        }
        
        public static string UngroupedVariablesName {
            get {
                return ResourceManager.GetString("UngroupedVariablesName", resourceCulture);
            }
        }
        
        public static string UngroupedVariablesNameDescription {
            get {
                return ResourceManager.GetString("UngroupedVariablesNameDescription", resourceCulture);
            }
        }
        
        public static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        public static string UnknownDate {
            get {
                return ResourceManager.GetString("UnknownDate", resourceCulture);
            }
        }
        
        public static string UnknownOrAutomatedProcess {
            get {
                return ResourceManager.GetString("UnknownOrAutomatedProcess", resourceCulture);
            }
        }
        
        public static string UnknownUser {
            get {
                return ResourceManager.GetString("UnknownUser", resourceCulture);
            }
        }
        
        public static string UnknownVersion {
            get {
                return ResourceManager.GetString("UnknownVersion", resourceCulture);
            }
        }
        
        public static string Unlinked {
            get {
                return ResourceManager.GetString("Unlinked", resourceCulture);
            }
        }
        
        public static string Unlock {
            get {
                return ResourceManager.GetString("Unlock", resourceCulture);
            }
        }
        
        public static string UnlockedFeatures {
            get {
                return ResourceManager.GetString("UnlockedFeatures", resourceCulture);
            }
        }
        
        public static string UnlockUser {
            get {
                return ResourceManager.GetString("UnlockUser", resourceCulture);
            }
        }
        
        public static string UnmatchedEntry {
            get {
                return ResourceManager.GetString("UnmatchedEntry", resourceCulture);
            }
        }
        
        public static string UnrelatedSelections {
            get {
                return ResourceManager.GetString("UnrelatedSelections", resourceCulture);
            }
        }
        
        public static string UnrelatedSuites {
            get {
                return ResourceManager.GetString("UnrelatedSuites", resourceCulture);
            }
        }
        
        public static string Unresolveditems {
            get {
                return ResourceManager.GetString("Unresolveditems", resourceCulture);
            }
        }
        
        public static string UnsavedChanges {
            get {
                return ResourceManager.GetString("UnsavedChanges", resourceCulture);
            }
        }
        
        public static string UnsavedChangesInCompliance {
            get {
                return ResourceManager.GetString("UnsavedChangesInCompliance", resourceCulture);
            }
        }
        
        public static string UnselectAll {
            get {
                return ResourceManager.GetString("UnselectAll", resourceCulture);
            }
        }
        
        public static string Unselected {
            get {
                return ResourceManager.GetString("Unselected", resourceCulture);
            }
        }
        
        public static string UnselectedDataQualifiers {
            get {
                return ResourceManager.GetString("UnselectedDataQualifiers", resourceCulture);
            }
        }
        
        public static string UnselectedDataSources {
            get {
                return ResourceManager.GetString("UnselectedDataSources", resourceCulture);
            }
        }
        
        public static string UnselectedItem {
            get {
                return ResourceManager.GetString("UnselectedItem", resourceCulture);
            }
        }
        
        public static string UnselectedObligations {
            get {
                return ResourceManager.GetString("UnselectedObligations", resourceCulture);
            }
        }
        
        public static string UnselectedSamplePointGroups {
            get {
                return ResourceManager.GetString("UnselectedSamplePointGroups", resourceCulture);
            }
        }
        
        public static string UnselectedSamplePoints {
            get {
                return ResourceManager.GetString("UnselectedSamplePoints", resourceCulture);
            }
        }
        
        public static string UnselectedSampleTypes {
            get {
                return ResourceManager.GetString("UnselectedSampleTypes", resourceCulture);
            }
        }
        
        public static string UnselectedSelections {
            get {
                return ResourceManager.GetString("UnselectedSelections", resourceCulture);
            }
        }
        
        public static string UnselectedSourceFamilies {
            get {
                return ResourceManager.GetString("UnselectedSourceFamilies", resourceCulture);
            }
        }
        
        public static string UnselectedSources {
            get {
                return ResourceManager.GetString("UnselectedSources", resourceCulture);
            }
        }
        
        public static string UnselectedVariables {
            get {
                return ResourceManager.GetString("UnselectedVariables", resourceCulture);
            }
        }
        
        public static string UnselectedVariableSuites {
            get {
                return ResourceManager.GetString("UnselectedVariableSuites", resourceCulture);
            }
        }
        
        public static string Unsupported {
            get {
                return ResourceManager.GetString("Unsupported", resourceCulture);
            }
        }
        
        public static string UnusedColumn {
            get {
                return ResourceManager.GetString("UnusedColumn", resourceCulture);
            }
        }
        
        public static string UnusualData {
            get {
                return ResourceManager.GetString("UnusualData", resourceCulture);
            }
        }
        
        public static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }
        
        public static string UpdateAxis {
            get {
                return ResourceManager.GetString("UpdateAxis", resourceCulture);
            }
        }
        
        public static string UpdateComplianceStatus {
            get {
                return ResourceManager.GetString("UpdateComplianceStatus", resourceCulture);
            }
        }
        
        public static string UpdateComplianceStatusIntro {
            get {
                return ResourceManager.GetString("UpdateComplianceStatusIntro", resourceCulture);
            }
        }
        
        public static string UpdateComplianceStatusIntro2 {
            get {
                return ResourceManager.GetString("UpdateComplianceStatusIntro2", resourceCulture);
            }
        }
        
        public static string Updated {
            get {
                return ResourceManager.GetString("Updated", resourceCulture);
            }
        }
        
        public static string UpdatedByOn {
            get {
                return ResourceManager.GetString("UpdatedByOn", resourceCulture);
            }
        }
        
        public static string UpdatedByUser {
            get {
                return ResourceManager.GetString("UpdatedByUser", resourceCulture);
            }
        }
        
        public static string UpdatedOn {
            get {
                return ResourceManager.GetString("UpdatedOn", resourceCulture);
            }
        }
        
        public static string UpdatedOnHeader {
            get {
                return ResourceManager.GetString("UpdatedOnHeader", resourceCulture);
            }
        }
        
        public static string UpdatedTaskRecord {
            get {
                return ResourceManager.GetString("UpdatedTaskRecord", resourceCulture);
            }
        }
        
        public static string UpdateFilter {
            get {
                return ResourceManager.GetString("UpdateFilter", resourceCulture);
            }
        }
        
        public static string UpdateMonitoringSchedule {
            get {
                return ResourceManager.GetString("UpdateMonitoringSchedule", resourceCulture);
            }
        }
    }
}
