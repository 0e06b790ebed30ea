namespace RENBEBEX.PrinoNex.App_GlobalResources {
    using System;
    
    
    public partial class String {
        
        public static string ChangePasswordFailure {
            get {
                return ResourceManager.GetString("ChangePasswordFailure", resourceCulture);
            }
        }
        
        public static string ChangesAppliedButYouNeedToSaveTheGrid {
            get {
                return ResourceManager.GetString("ChangesAppliedButYouNeedToSaveTheGrid", resourceCulture);
            }
        }
        
        public static string ChangeSaved {
            get {
                return ResourceManager.GetString("ChangeSaved", resourceCulture);
            }
        }
        
        public static string Chart {
            get {
                return ResourceManager.GetString("Chart", resourceCulture);
            }
        }
        
        public static string ChartDrillDown {
            get {
                return ResourceManager.GetString("ChartDrillDown", resourceCulture);
            }
        }
        
        public static string ChartForEach {
            get {
                return ResourceManager.GetString("ChartForEach", resourceCulture);
            }
        }
        
        public static string ChartForEachAndSlicesShouldBeDifferent {
            get {
                return ResourceManager.GetString("ChartForEachAndSlicesShouldBeDifferent", resourceCulture);
            }
        }
        
        public static string ChartPeriod {
            get {
                return ResourceManager.GetString("ChartPeriod", resourceCulture);
            }
        }
        
        public static string Checked {
            get {
                return ResourceManager.GetString("Checked", resourceCulture);
            }
        }
        
        public static string CheckedBy {
            get {
                return ResourceManager.GetString("CheckedBy", resourceCulture);
            }
        }
        
        public static string CheckedOn {
            get {
                return ResourceManager.GetString("CheckedOn", resourceCulture);
            }
        }
        
        public static string CheckedOut {
            get {
                return ResourceManager.GetString("CheckedOut", resourceCulture);
            }
        }
        
        public static string CheckedOutVisits {
            get {
                return ResourceManager.GetString("CheckedOutVisits", resourceCulture);
            }
        }
        
        public static string CheckingOutInProgress {
            get {
                return ResourceManager.GetString("CheckingOutInProgress", resourceCulture);
            }
        }
        
        public static string choose {
            get {
                return ResourceManager.GetString("choose", resourceCulture);
            }
        }
        
        public static string ChooseAMoreFrequentMonitoringSchedule {
            get {
                return ResourceManager.GetString("ChooseAMoreFrequentMonitoringSchedule", resourceCulture);
            }
        }
        
        public static string ChooseAnOption {
            get {
                return ResourceManager.GetString("ChooseAnOption", resourceCulture);
            }
        }
        
        public static string ChooseAWidgetToAdd {
            get {
                return ResourceManager.GetString("ChooseAWidgetToAdd", resourceCulture);
            }
        }
        
        public static string ChooseDabase {
            get {
                return ResourceManager.GetString("ChooseDabase", resourceCulture);
            }
        }
        
        public static string ChooseDashboard {
            get {
                return ResourceManager.GetString("ChooseDashboard", resourceCulture);
            }
        }
        
        public static string ChooseDataSet {
            get {
                return ResourceManager.GetString("ChooseDataSet", resourceCulture);
            }
        }
        
        public static string ChooseDatasetTitle {
            get {
                return ResourceManager.GetString("ChooseDatasetTitle", resourceCulture);
            }
        }
        
        public static string ChooseGraphType {
            get {
                return ResourceManager.GetString("ChooseGraphType", resourceCulture);
            }
        }
        
        public static string ChooseSamplePoint {
            get {
                return ResourceManager.GetString("ChooseSamplePoint", resourceCulture);
            }
        }
        
        public static string ChooseSelection {
            get {
                return ResourceManager.GetString("ChooseSelection", resourceCulture);
            }
        }
        
        public static string ChooseSite {
            get {
                return ResourceManager.GetString("ChooseSite", resourceCulture);
            }
        }
        
        public static string Clear {
            get {
                return ResourceManager.GetString("Clear", resourceCulture);
            }
        }
        
        public static string ClearAll {
            get {
                return ResourceManager.GetString("ClearAll", resourceCulture);
            }
        }
        
        public static string ClearArea {
            get {
                return ResourceManager.GetString("ClearArea", resourceCulture);
            }
        }
        
        public static string ClearCalculation {
            get {
                return ResourceManager.GetString("ClearCalculation", resourceCulture);
            }
        }
        
        public static string ClearCalculationQuestion {
            get {
                return ResourceManager.GetString("ClearCalculationQuestion", resourceCulture);
            }
        }
        
        public static string ClearCalculationTitle {
            get {
                return ResourceManager.GetString("ClearCalculationTitle", resourceCulture);
            }
        }
        
        public static string ClickForMore {
            get {
                return ResourceManager.GetString("ClickForMore", resourceCulture);
            }
        }
        
        public static string ClickHereToReload {
            get {
                return ResourceManager.GetString("ClickHereToReload", resourceCulture);
            }
        }
        
        public static string ClickOkToDeleteThisUser {
            get {
                return ResourceManager.GetString("ClickOkToDeleteThisUser", resourceCulture);
            }
        }
        
        public static string ClickOkToUnlockThisUser {
            get {
                return ResourceManager.GetString("ClickOkToUnlockThisUser", resourceCulture);
            }
        }
        
        public static string ClickToPreviewInNewTab {
            get {
                return ResourceManager.GetString("ClickToPreviewInNewTab", resourceCulture);
            }
        }
        
        public static string Client {
            get {
                return ResourceManager.GetString("Client", resourceCulture);
            }
        }
        
        public static string ClientDescription {
            get {
                return ResourceManager.GetString("ClientDescription", resourceCulture);
            }
        }
        
        public static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        public static string CloseAreaTools {
            get {
                return ResourceManager.GetString("CloseAreaTools", resourceCulture);
            }
        }
        
        public static string Closed {
            get {
                return ResourceManager.GetString("Closed", resourceCulture);
            }
        }
        
        public static string Colon {
            get {
                return ResourceManager.GetString("Colon", resourceCulture);
            }
        }
        
        public static string Colour {
            get {
                return ResourceManager.GetString("Colour", resourceCulture);
            }
        }
        
        public static string ColourArea {
            get {
                return ResourceManager.GetString("ColourArea", resourceCulture);
            }
        }
        
        public static string Column {
            get {
                return ResourceManager.GetString("Column", resourceCulture);
            }
        }
        
        public static string ColumnMustBeUnique {
            get {
                return ResourceManager.GetString("ColumnMustBeUnique", resourceCulture);
            }
        }
        
        public static string ColumnNamesToApplyMappingsTo {
            get {
                return ResourceManager.GetString("ColumnNamesToApplyMappingsTo", resourceCulture);
            }
        }
        
        public static string Columns {
            get {
                return ResourceManager.GetString("Columns", resourceCulture);
            }
        }
        
        public static string ColumnSeparator {
            get {
                return ResourceManager.GetString("ColumnSeparator", resourceCulture);
            }
        }
        
        public static string ColumnsUpdated {
            get {
                return ResourceManager.GetString("ColumnsUpdated", resourceCulture);
            }
        }
        
        public static string Comma {
            get {
                return ResourceManager.GetString("Comma", resourceCulture);
            }
        }
        
        public static string Comment {
            get {
                return ResourceManager.GetString("Comment", resourceCulture);
            }
        }
        
        public static string CommentRequired {
            get {
                return ResourceManager.GetString("CommentRequired", resourceCulture);
            }
        }
        
        public static string Comments {
            get {
                return ResourceManager.GetString("Comments", resourceCulture);
            }
        }
        
        public static string CommentVariable {
            get {
                return ResourceManager.GetString("CommentVariable", resourceCulture);
            }
        }
        
        public static string CommentVariableDescription {
            get {
                return ResourceManager.GetString("CommentVariableDescription", resourceCulture);
            }
        }
        
        public static string Commit {
            get {
                return ResourceManager.GetString("Commit", resourceCulture);
            }
        }
        
        public static string CommitDuplicates {
            get {
                return ResourceManager.GetString("CommitDuplicates", resourceCulture);
            }
        }
        
        public static string CommitToDatabase {
            get {
                return ResourceManager.GetString("CommitToDatabase", resourceCulture);
            }
        }
        
        public static string CompanyCode {
            get {
                return ResourceManager.GetString("CompanyCode", resourceCulture);
            }
        }
        
        public static string CompareValuesTo {
            get {
                return ResourceManager.GetString("CompareValuesTo", resourceCulture);
            }
        }
        
        public static string ComparisonInterpolation {
            get {
                return ResourceManager.GetString("ComparisonInterpolation", resourceCulture);
            }
        }
        
        public static string ComparisonLocation {
            get {
                return ResourceManager.GetString("ComparisonLocation", resourceCulture);
            }
        }
        
        public static string ComparisonLocationMapping {
            get {
                return ResourceManager.GetString("ComparisonLocationMapping", resourceCulture);
            }
        }
        
        public static string ComparisonLocationSamplePoint {
            get {
                return ResourceManager.GetString("ComparisonLocationSamplePoint", resourceCulture);
            }
        }
        
        public static string ComparisonMode {
            get {
                return ResourceManager.GetString("ComparisonMode", resourceCulture);
            }
        }
        
        public static string ComparisonObject {
            get {
                return ResourceManager.GetString("ComparisonObject", resourceCulture);
            }
        }
        
        public static string ComparisonOperator {
            get {
                return ResourceManager.GetString("ComparisonOperator", resourceCulture);
            }
        }
        
        public static string Complete {
            get {
                return ResourceManager.GetString("Complete", resourceCulture);
            }
        }
        
        public static string Completed {
            get {
                return ResourceManager.GetString("Completed", resourceCulture);
            }
        }
        
        public static string CompletedBy {
            get {
                return ResourceManager.GetString("CompletedBy", resourceCulture);
            }
        }
        
        public static string CompletedDate {
            get {
                return ResourceManager.GetString("CompletedDate", resourceCulture);
            }
        }
        
        public static string CompletedOn {
            get {
                return ResourceManager.GetString("CompletedOn", resourceCulture);
            }
        }
        
        public static string CompletenessChecker {
            get {
                return ResourceManager.GetString("CompletenessChecker", resourceCulture);
            }
        }
        
        public static string CompletenessCheckerReport {
            get {
                return ResourceManager.GetString("CompletenessCheckerReport", resourceCulture);
            }
        }
        
        public static string CompletenessCheckers {
            get {
                return ResourceManager.GetString("CompletenessCheckers", resourceCulture);
            }
        }
        
        public static string CompletenessReport {
            get {
                return ResourceManager.GetString("CompletenessReport", resourceCulture);
            }
        }
        
        public static string Completion {
            get {
                return ResourceManager.GetString("Completion", resourceCulture);
            }
        }
        
        public static string ComplexCompliance {
            get {
                return ResourceManager.GetString("ComplexCompliance", resourceCulture);
            }
        }
        
        public static string ComplexCompliance_AreYouSure {
            get {
                return ResourceManager.GetString("ComplexCompliance_AreYouSure", resourceCulture);
            }
        }
        
        public static string ComplexCompliance_ComplianceAndTypeAlreadyAssignedToCondition {
            get {
                return ResourceManager.GetString("ComplexCompliance_ComplianceAndTypeAlreadyAssignedToCondition", resourceCulture);
            }
        }
        
        public static string ComplexCompliance_confirmdeletegrid {
            get {
                return ResourceManager.GetString("ComplexCompliance_confirmdeletegrid", resourceCulture);
            }
        }
        
        public static string ComplexCompliance_confirmdeletethresholdleveltype_A {
            get {
                return ResourceManager.GetString("ComplexCompliance_confirmdeletethresholdleveltype_A", resourceCulture);
            }
        }
        
        public static string ComplexCompliance_confirmdeletethresholdleveltype_B {
            get {
                return ResourceManager.GetString("ComplexCompliance_confirmdeletethresholdleveltype_B", resourceCulture);
            }
        }
        
        public static string ComplexCompliance_CreateNewThresholdLevelType_ApplyToExisting {
            get {
                return ResourceManager.GetString("ComplexCompliance_CreateNewThresholdLevelType_ApplyToExisting", resourceCulture);
            }
        }
        
        public static string ComplexCompliance_CreateNewThresholdLevelType_Category {
            get {
                return ResourceManager.GetString("ComplexCompliance_CreateNewThresholdLevelType_Category", resourceCulture);
            }
        }
        
        public static string ComplexCompliance_EditThresholdRuleTitle {
            get {
                return ResourceManager.GetString("ComplexCompliance_EditThresholdRuleTitle", resourceCulture);
            }
        }
        
        public static string ComplexCompliance_LowerLimit {
            get {
                return ResourceManager.GetString("ComplexCompliance_LowerLimit", resourceCulture);
            }
        }
        
        public static string ComplexCompliance_nameisrequired {
            get {
                return ResourceManager.GetString("ComplexCompliance_nameisrequired", resourceCulture);
            }
        }
        
        public static string ComplexCompliance_SaveToContinue {
            get {
                return ResourceManager.GetString("ComplexCompliance_SaveToContinue", resourceCulture);
            }
        }
        
        public static string ComplexCompliance_SelectAllComplianceGrid {
            get {
                return ResourceManager.GetString("ComplexCompliance_SelectAllComplianceGrid", resourceCulture);
            }
        }
        
        public static string ComplexCompliance_SelectAThresholdLevelType {
            get {
                return ResourceManager.GetString("ComplexCompliance_SelectAThresholdLevelType", resourceCulture);
            }
        }
        
        public static string ComplexCompliance_UpperLimit {
            get {
                return ResourceManager.GetString("ComplexCompliance_UpperLimit", resourceCulture);
            }
        }
        
        public static string ComplexCompliance_ViewThresholdLevelType_Title {
            get {
                return ResourceManager.GetString("ComplexCompliance_ViewThresholdLevelType_Title", resourceCulture);
            }
        }
        
        public static string ComplexCompliance_Youhavetosavethethresholdrulefirst {
            get {
                return ResourceManager.GetString("ComplexCompliance_Youhavetosavethethresholdrulefirst", resourceCulture);
            }
        }
        
        public static string Compliance {
            get {
                return ResourceManager.GetString("Compliance", resourceCulture);
            }
        }
        
        public static string ComplianceAlertReport {
            get {
                return ResourceManager.GetString("ComplianceAlertReport", resourceCulture);
            }
        }
        
        public static string ComplianceAuditReport {
            get {
                return ResourceManager.GetString("ComplianceAuditReport", resourceCulture);
            }
        }
        
        public static string ComplianceBreaches {
            get {
                return ResourceManager.GetString("ComplianceBreaches", resourceCulture);
            }
        }
        
        public static string ComplianceDataStartDownloadEmails {
            get {
                return ResourceManager.GetString("ComplianceDataStartDownloadEmails", resourceCulture);
            }
        }
        
        public static string ComplianceDetails {
            get {
                return ResourceManager.GetString("ComplianceDetails", resourceCulture);
            }
        }
        
        public static string ComplianceErrorDuplicateNameRestore {
            get {
                return ResourceManager.GetString("ComplianceErrorDuplicateNameRestore", resourceCulture);
            }
        }
        
        public static string ComplianceExceedances {
            get {
                return ResourceManager.GetString("ComplianceExceedances", resourceCulture);
            }
        }
        
        public static string ComplianceGrid {
            get {
                return ResourceManager.GetString("ComplianceGrid", resourceCulture);
            }
        }
        
        public static string ComplianceHighlightingReport {
            get {
                return ResourceManager.GetString("ComplianceHighlightingReport", resourceCulture);
            }
        }
        
        public static string ComplianceLevels {
            get {
                return ResourceManager.GetString("ComplianceLevels", resourceCulture);
            }
        }
        
        public static string ComplianceManual {
            get {
                return ResourceManager.GetString("ComplianceManual", resourceCulture);
            }
        }
        
        public static string ComplianceName {
            get {
                return ResourceManager.GetString("ComplianceName", resourceCulture);
            }
        }
        
        public static string Compliancereport {
            get {
                return ResourceManager.GetString("Compliancereport", resourceCulture);
            }
        }
        
        public static string ComplianceRule {
            get {
                return ResourceManager.GetString("ComplianceRule", resourceCulture);
            }
        }
        
        public static string ComplianceRules {
            get {
                return ResourceManager.GetString("ComplianceRules", resourceCulture);
            }
        }
        
        public static string Compliances {
            get {
                return ResourceManager.GetString("Compliances", resourceCulture);
            }
        }
        
        public static string ComplianceTableSummary {
            get {
                return ResourceManager.GetString("ComplianceTableSummary", resourceCulture);
            }
        }
        
        public static string ComplianceType {
            get {
                return ResourceManager.GetString("ComplianceType", resourceCulture);
            }
        }
        
        public static string Compliant {
            get {
                return ResourceManager.GetString("Compliant", resourceCulture);
            }
        }
        
        public static string CompliantStatus {
            get {
                return ResourceManager.GetString("CompliantStatus", resourceCulture);
            }
        }
        
        public static string ComputerName {
            get {
                return ResourceManager.GetString("ComputerName", resourceCulture);
            }
        }
        
        public static string Condition {
            get {
                return ResourceManager.GetString("Condition", resourceCulture);
            }
        }
        
        public static string ConditionalAliases {
            get {
                return ResourceManager.GetString("ConditionalAliases", resourceCulture);
            }
        }
        
        public static string ConditionalAliasesDescription {
            get {
                return ResourceManager.GetString("ConditionalAliasesDescription", resourceCulture);
            }
        }
        
        public static string ConditionalRules {
            get {
                return ResourceManager.GetString("ConditionalRules", resourceCulture);
            }
        }
        
        public static string ConditionComment {
            get {
                return ResourceManager.GetString("ConditionComment", resourceCulture);
            }
        }
        
        public static string Conditions {
            get {
                return ResourceManager.GetString("Conditions", resourceCulture);
            }
        }
        
        public static string ConditionType {
            get {
                return ResourceManager.GetString("ConditionType", resourceCulture);
            }
        }
        
        public static string ConditionTypeAssociated {
            get {
                return ResourceManager.GetString("ConditionTypeAssociated", resourceCulture);
            }
        }
        
        public static string ConditionTypeRemoved {
            get {
                return ResourceManager.GetString("ConditionTypeRemoved", resourceCulture);
            }
        }
        
        public static string ConditionTypeRequired {
            get {
                return ResourceManager.GetString("ConditionTypeRequired", resourceCulture);
            }
        }
        
        public static string ConditionTypes {
            get {
                return ResourceManager.GetString("ConditionTypes", resourceCulture);
            }
        }
        
        public static string ConfigureWidget {
            get {
                return ResourceManager.GetString("ConfigureWidget", resourceCulture);
            }
        }
        
        public static string Confirm {
            get {
                return ResourceManager.GetString("Confirm", resourceCulture);
            }
        }
        
        public static string Confirmation {
            get {
                return ResourceManager.GetString("Confirmation", resourceCulture);
            }
        }
        
        public static string ConfirmBulkEditQuestion {
            get {
                return ResourceManager.GetString("ConfirmBulkEditQuestion", resourceCulture);
            }
        }
        
        public static string ConfirmBulkEditTitle {
            get {
                return ResourceManager.GetString("ConfirmBulkEditTitle", resourceCulture);
            }
        }
        
        public static string ConfirmDelete {
            get {
                return ResourceManager.GetString("ConfirmDelete", resourceCulture);
            }
        }
        
        public static string ConfirmDeleteFile {
            get {
                return ResourceManager.GetString("ConfirmDeleteFile", resourceCulture);
            }
        }
        
        public static string ConfirmDeleteTaskRecord {
            get {
                return ResourceManager.GetString("ConfirmDeleteTaskRecord", resourceCulture);
            }
        }
        
        public static string ConfirmLargeSelectionExport {
            get {
                return ResourceManager.GetString("ConfirmLargeSelectionExport", resourceCulture);
            }
        }
        
        public static string ConfirmLargeSelectionReport {
            get {
                return ResourceManager.GetString("ConfirmLargeSelectionReport", resourceCulture);
            }
        }
        
        public static string ConfirmLoadLargeData {
            get {
                return ResourceManager.GetString("ConfirmLoadLargeData", resourceCulture);
            }
        }
        
        public static string ConfirmMonitoringScheduleMove {
            get {
                return ResourceManager.GetString("ConfirmMonitoringScheduleMove", resourceCulture);
            }
        }
        
        public static string ConfirmNewPassword {
            get {
                return ResourceManager.GetString("ConfirmNewPassword", resourceCulture);
            }
        }
        
        public static string ConfirmNewPasswordRequired {
            get {
                return ResourceManager.GetString("ConfirmNewPasswordRequired", resourceCulture);
            }
        }
        
        public static string ConfirmPassword {
            get {
                return ResourceManager.GetString("ConfirmPassword", resourceCulture);
            }
        }
        
        public static string ConfirmPauseThresholdRule {
            get {
                return ResourceManager.GetString("ConfirmPauseThresholdRule", resourceCulture);
            }
        }
        
        public static string ConfirmRemoveBusinessArea {
            get {
                return ResourceManager.GetString("ConfirmRemoveBusinessArea", resourceCulture);
            }
        }
        
        public static string ConfirmRemoveConditionType {
            get {
                return ResourceManager.GetString("ConfirmRemoveConditionType", resourceCulture);
            }
        }
        
        public static string ConfirmRemovePolicy {
            get {
                return ResourceManager.GetString("ConfirmRemovePolicy", resourceCulture);
            }
        }
        
        public static string ConfirmRenameLevelsQuestion {
            get {
                return ResourceManager.GetString("ConfirmRenameLevelsQuestion", resourceCulture);
            }
        }
        
        public static string ConfirmRenameLevelsTitle {
            get {
                return ResourceManager.GetString("ConfirmRenameLevelsTitle", resourceCulture);
            }
        }
        
        public static string ConfirmUpload {
            get {
                return ResourceManager.GetString("ConfirmUpload", resourceCulture);
            }
        }
        
        public static string Connection {
            get {
                return ResourceManager.GetString("Connection", resourceCulture);
            }
        }
        
        public static string ConnectToUpload {
            get {
                return ResourceManager.GetString("ConnectToUpload", resourceCulture);
            }
        }
        
        public static string ConsecutiveBreaches {
            get {
                return ResourceManager.GetString("ConsecutiveBreaches", resourceCulture);
            }
        }
        
        public static string ConsecutiveExceedances {
            get {
                return ResourceManager.GetString("ConsecutiveExceedances", resourceCulture);
            }
        }
        
        public static string Constant {
            get {
                return ResourceManager.GetString("Constant", resourceCulture);
            }
        }
        
        public static string Constants {
            get {
                return ResourceManager.GetString("Constants", resourceCulture);
            }
        }
        
        public static string ConstructedBy {
            get {
                return ResourceManager.GetString("ConstructedBy", resourceCulture);
            }
        }
        
        public static string Construction {
            get {
                return ResourceManager.GetString("Construction", resourceCulture);
            }
        }
        
        public static string ConstructionDate {
            get {
                return ResourceManager.GetString("ConstructionDate", resourceCulture);
            }
        }
        
        public static string ConstructionUdf {
            get {
                return ResourceManager.GetString("ConstructionUdf", resourceCulture);
            }
        }
        
        public static string Contact {
            get {
                return ResourceManager.GetString("Contact", resourceCulture);
            }
        }
        
        public static string ContactGroupSamplePoint {
            get {
                return ResourceManager.GetString("ContactGroupSamplePoint", resourceCulture);
            }
        }
        
        public static string ContactGroupSamplePointGroup {
            get {
                return ResourceManager.GetString("ContactGroupSamplePointGroup", resourceCulture);
            }
        }
        
        public static string ContactGroupSiteGroup {
            get {
                return ResourceManager.GetString("ContactGroupSiteGroup", resourceCulture);
            }
        }
        
        public static string ContactGroupSitePrimary {
            get {
                return ResourceManager.GetString("ContactGroupSitePrimary", resourceCulture);
            }
        }
        
        public static string ContactGroupSiteSecondary {
            get {
                return ResourceManager.GetString("ContactGroupSiteSecondary", resourceCulture);
            }
        }
        
        public static string ContactGroupSiteTertiary {
            get {
                return ResourceManager.GetString("ContactGroupSiteTertiary", resourceCulture);
            }
        }
        
        public static string ContactName {
            get {
                return ResourceManager.GetString("ContactName", resourceCulture);
            }
        }
        
        public static string ContactNameRequired {
            get {
                return ResourceManager.GetString("ContactNameRequired", resourceCulture);
            }
        }
        
        public static string Contacts {
            get {
                return ResourceManager.GetString("Contacts", resourceCulture);
            }
        }
        
        public static string ContactsAndAlerts {
            get {
                return ResourceManager.GetString("ContactsAndAlerts", resourceCulture);
            }
        }
        
        public static string ContainerCode {
            get {
                return ResourceManager.GetString("ContainerCode", resourceCulture);
            }
        }
        
        public static string ContainerRequirements {
            get {
                return ResourceManager.GetString("ContainerRequirements", resourceCulture);
            }
        }
        
        public static string Containers {
            get {
                return ResourceManager.GetString("Containers", resourceCulture);
            }
        }
        
        public static string ContainerType {
            get {
                return ResourceManager.GetString("ContainerType", resourceCulture);
            }
        }
        
        public static string ContainerTypes {
            get {
                return ResourceManager.GetString("ContainerTypes", resourceCulture);
            }
        }
        
        public static string Contains {
            get {
                return ResourceManager.GetString("Contains", resourceCulture);
            }
        }
        
        public static string ContentType {
            get {
                return ResourceManager.GetString("ContentType", resourceCulture);
            }
        }
        
        public static string Continue {
            get {
                return ResourceManager.GetString("Continue", resourceCulture);
            }
        }
        
        public static string ContinueDownload {
            get {
                return ResourceManager.GetString("ContinueDownload", resourceCulture);
            }
        }
        
        public static string ContinueWithNoCalculationsOrAggregatesSelected {
            get {
                return ResourceManager.GetString("ContinueWithNoCalculationsOrAggregatesSelected", resourceCulture);
            }
        }
        
        public static string ContinueWithNoSamplePointsSelected {
            get {
                return ResourceManager.GetString("ContinueWithNoSamplePointsSelected", resourceCulture);
            }
        }
        
        public static string ContinueWithNoSitesSelected {
            get {
                return ResourceManager.GetString("ContinueWithNoSitesSelected", resourceCulture);
            }
        }
        
        public static string ContinueWithNoVariablesSelected {
            get {
                return ResourceManager.GetString("ContinueWithNoVariablesSelected", resourceCulture);
            }
        }
        
        public static string ControlPanel {
            get {
                return ResourceManager.GetString("ControlPanel", resourceCulture);
            }
        }
        
        public static string Conversion {
            get {
                return ResourceManager.GetString("Conversion", resourceCulture);
            }
        }
        
        public static string ConvertedToComplexCompliance {
            get {
                return ResourceManager.GetString("ConvertedToComplexCompliance", resourceCulture);
            }
        }
        
        public static string CoordinateDatum {
            get {
                return ResourceManager.GetString("CoordinateDatum", resourceCulture);
            }
        }
        
        public static string Coordinates {
            get {
                return ResourceManager.GetString("Coordinates", resourceCulture);
            }
        }
        
        public static string CopiedToClipboard {
            get {
                return ResourceManager.GetString("CopiedToClipboard", resourceCulture);
            }
        }
        
        public static string Copy {
            get {
                return ResourceManager.GetString("Copy", resourceCulture);
            }
        }
        
        public static string CopyAll {
            get {
                return ResourceManager.GetString("CopyAll", resourceCulture);
            }
        }
        
        public static string CopyAllDescription {
            get {
                return ResourceManager.GetString("CopyAllDescription", resourceCulture);
            }
        }
        
        public static string CopyAnalysisDate {
            get {
                return ResourceManager.GetString("CopyAnalysisDate", resourceCulture);
            }
        }
        
        public static string CopyAndTransitionThresholdRule {
            get {
                return ResourceManager.GetString("CopyAndTransitionThresholdRule", resourceCulture);
            }
        }
        
        public static string CopyChanged {
            get {
                return ResourceManager.GetString("CopyChanged", resourceCulture);
            }
        }
        
        public static string CopyComment {
            get {
                return ResourceManager.GetString("CopyComment", resourceCulture);
            }
        }
        
        public static string CopyCoordinates {
            get {
                return ResourceManager.GetString("CopyCoordinates", resourceCulture);
            }
        }
        
        public static string CopyDataQualifier {
            get {
                return ResourceManager.GetString("CopyDataQualifier", resourceCulture);
            }
        }
        
        public static string CopyDataSourceFromPrimaryVariable {
            get {
                return ResourceManager.GetString("CopyDataSourceFromPrimaryVariable", resourceCulture);
            }
        }
        
        public static string CopyDetectionLimit {
            get {
                return ResourceManager.GetString("CopyDetectionLimit", resourceCulture);
            }
        }
        
        public static string CopyFromInputData {
            get {
                return ResourceManager.GetString("CopyFromInputData", resourceCulture);
            }
        }
        
        public static string CopyFromSamplePoint {
            get {
                return ResourceManager.GetString("CopyFromSamplePoint", resourceCulture);
            }
        }
        
        public static string CopyInputValue {
            get {
                return ResourceManager.GetString("CopyInputValue", resourceCulture);
            }
        }
        
        public static string CopyLabRef {
            get {
                return ResourceManager.GetString("CopyLabRef", resourceCulture);
            }
        }
        
        public static string CopyOfItem {
            get {
                return ResourceManager.GetString("CopyOfItem", resourceCulture);
            }
        }
        
        public static string CopySampleRef {
            get {
                return ResourceManager.GetString("CopySampleRef", resourceCulture);
            }
        }
        
        public static string CopySampleTypeFromPrimaryVariable {
            get {
                return ResourceManager.GetString("CopySampleTypeFromPrimaryVariable", resourceCulture);
            }
        }
        
        public static string CopyTestMethod {
            get {
                return ResourceManager.GetString("CopyTestMethod", resourceCulture);
            }
        }
        
        public static string CopyToDashboard {
            get {
                return ResourceManager.GetString("CopyToDashboard", resourceCulture);
            }
        }
        
        public static string CopyUncertainty {
            get {
                return ResourceManager.GetString("CopyUncertainty", resourceCulture);
            }
        }
        
        public static string CopyUpdateUser {
            get {
                return ResourceManager.GetString("CopyUpdateUser", resourceCulture);
            }
        }
        
        public static string CopyUserDefinedFields {
            get {
                return ResourceManager.GetString("CopyUserDefinedFields", resourceCulture);
            }
        }
        
        public static string CopyValue {
            get {
                return ResourceManager.GetString("CopyValue", resourceCulture);
            }
        }
        
        public static string CoreObject {
            get {
                return ResourceManager.GetString("CoreObject", resourceCulture);
            }
        }
        
        public static string CorrectEntry {
            get {
                return ResourceManager.GetString("CorrectEntry", resourceCulture);
            }
        }
        
        public static string CorrectYourLicences {
            get {
                return ResourceManager.GetString("CorrectYourLicences", resourceCulture);
            }
        }
        
        public static string CoSine {
            get {
                return ResourceManager.GetString("CoSine", resourceCulture);
            }
        }
        
        public static string Cost {
            get {
                return ResourceManager.GetString("Cost", resourceCulture);
            }
        }
        
        public static string Cot {
            get {
                return ResourceManager.GetString("Cot", resourceCulture);
            }
        }
        
        public static string CouldNotLoadLatestNews {
            get {
                return ResourceManager.GetString("CouldNotLoadLatestNews", resourceCulture);
            }
        }
        
        public static string Count {
            get {
                return ResourceManager.GetString("Count", resourceCulture);
            }
        }
        
        public static string CountAll {
            get {
                return ResourceManager.GetString("CountAll", resourceCulture);
            }
        }
        
        public static string CountIf {
            get {
                return ResourceManager.GetString("CountIf", resourceCulture);
            }
        }
        
        public static string Country {
            get {
                return ResourceManager.GetString("Country", resourceCulture);
            }
        }
        
        public static string County {
            get {
                return ResourceManager.GetString("County", resourceCulture);
            }
        }
        
        public static string Create {
            get {
                return ResourceManager.GetString("Create", resourceCulture);
            }
        }
        
        public static string CreateAdHocVisit {
            get {
                return ResourceManager.GetString("CreateAdHocVisit", resourceCulture);
            }
        }
        
        public static string CreateAggregateCalculation {
            get {
                return ResourceManager.GetString("CreateAggregateCalculation", resourceCulture);
            }
        }
        
        public static string CreateAggregateCalculationExample {
            get {
                return ResourceManager.GetString("CreateAggregateCalculationExample", resourceCulture);
            }
        }
        
        public static string CreateAlias {
            get {
                return ResourceManager.GetString("CreateAlias", resourceCulture);
            }
        }
        
        public static string CreateConditionType {
            get {
                return ResourceManager.GetString("CreateConditionType", resourceCulture);
            }
        }
        
        public static string CreateCopy {
            get {
                return ResourceManager.GetString("CreateCopy", resourceCulture);
            }
        }
    }
}
