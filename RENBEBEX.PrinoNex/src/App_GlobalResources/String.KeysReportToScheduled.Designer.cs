#pragma warning disable 1591

namespace RENBEBEX.PrinoNex.App_GlobalResources {
    
    
    public partial class String {
        
        public static string ReportUnavailableForPreviewInFolder {
            get {
                return ResourceManager.GetString("ReportUnavailableForPreviewInFolder", resourceCulture);
            }
        }
        
        public static string ReportUnavailableForPreviewUntilSaved {
            get {
                return ResourceManager.GetString("ReportUnavailableForPreviewUntilSaved", resourceCulture);
            }
        }
        
        public static string ReportWidget_NoData {
            get {
                return ResourceManager.GetString("ReportWidget_NoData", resourceCulture);
            }
        }
        
        public static string RequestedDate {
            get {
                return ResourceManager.GetString("RequestedDate", resourceCulture);
            }
        }
        
        public static string RequestedGridView {
            get {
                return ResourceManager.GetString("RequestedGridView", resourceCulture);
            }
        }
        
        public static string RequestedListView {
            get {
                return ResourceManager.GetString("RequestedListView", resourceCulture);
            }
        }
        
        public static string RequestedMappingLink {
            get {
                return ResourceManager.GetString("RequestedMappingLink", resourceCulture);
            }
        }
        
        public static string RequestedMappingLinkNoLinks {
            get {
                return ResourceManager.GetString("RequestedMappingLinkNoLinks", resourceCulture);
            }
        }
        
        public static string Required {
            get {
                return ResourceManager.GetString("Required", resourceCulture);
            }
        }
        
        public static string RequireDataEditComment {
            get {
                return ResourceManager.GetString("RequireDataEditComment", resourceCulture);
            }
        }
        
        public static string RequireDataEditCommentDescription {
            get {
                return ResourceManager.GetString("RequireDataEditCommentDescription", resourceCulture);
            }
        }
        
        public static string RequiredField {
            get {
                return ResourceManager.GetString("RequiredField", resourceCulture);
            }
        }
        
        public static string RequireSampleReference {
            get {
                return ResourceManager.GetString("RequireSampleReference", resourceCulture);
            }
        }
        
        public static string RequiresResolution {
            get {
                return ResourceManager.GetString("RequiresResolution", resourceCulture);
            }
        }
        
        public static string Resend {
            get {
                return ResourceManager.GetString("Resend", resourceCulture);
            }
        }
        
        public static string Reset {
            get {
                return ResourceManager.GetString("Reset", resourceCulture);
            }
        }
        
        public static string Resize {
            get {
                return ResourceManager.GetString("Resize", resourceCulture);
            }
        }
        
        public static string Resolutionissues {
            get {
                return ResourceManager.GetString("Resolutionissues", resourceCulture);
            }
        }
        
        public static string ResolutionManagement {
            get {
                return ResourceManager.GetString("ResolutionManagement", resourceCulture);
            }
        }
        
        public static string ResolveDatum {
            get {
                return ResourceManager.GetString("ResolveDatum", resourceCulture);
            }
        }
        
        public static string ResolveNormally {
            get {
                return ResourceManager.GetString("ResolveNormally", resourceCulture);
            }
        }
        
        public static string Resources {
            get {
                return ResourceManager.GetString("Resources", resourceCulture);
            }
        }
        
        public static string ResponseToSender {
            get {
                return ResourceManager.GetString("ResponseToSender", resourceCulture);
            }
        }
        
        public static string Responsibilities {
            get {
                return ResourceManager.GetString("Responsibilities", resourceCulture);
            }
        }
        
        public static string Restore {
            get {
                return ResourceManager.GetString("Restore", resourceCulture);
            }
        }
        
        public static string Restored {
            get {
                return ResourceManager.GetString("Restored", resourceCulture);
            }
        }
        
        public static string RestoreDataSource {
            get {
                return ResourceManager.GetString("RestoreDataSource", resourceCulture);
            }
        }
        
        public static string RestoreObject {
            get {
                return ResourceManager.GetString("RestoreObject", resourceCulture);
            }
        }
        
        public static string RestoreObjectQuestion {
            get {
                return ResourceManager.GetString("RestoreObjectQuestion", resourceCulture);
            }
        }
        
        public static string RestoreObjectSuccess {
            get {
                return ResourceManager.GetString("RestoreObjectSuccess", resourceCulture);
            }
        }
        
        public static string RestoreObjectTypeTitle {
            get {
                return ResourceManager.GetString("RestoreObjectTypeTitle", resourceCulture);
            }
        }
        
        public static string RestoreObjectValidation {
            get {
                return ResourceManager.GetString("RestoreObjectValidation", resourceCulture);
            }
        }
        
        public static string RestoreObligation {
            get {
                return ResourceManager.GetString("RestoreObligation", resourceCulture);
            }
        }
        
        public static string Result {
            get {
                return ResourceManager.GetString("Result", resourceCulture);
            }
        }
        
        public static string ResultDataSource {
            get {
                return ResourceManager.GetString("ResultDataSource", resourceCulture);
            }
        }
        
        public static string ResultSamplePoint {
            get {
                return ResourceManager.GetString("ResultSamplePoint", resourceCulture);
            }
        }
        
        public static string ResultSampleType {
            get {
                return ResourceManager.GetString("ResultSampleType", resourceCulture);
            }
        }
        
        public static string ResultsDue {
            get {
                return ResourceManager.GetString("ResultsDue", resourceCulture);
            }
        }
        
        public static string ResultSite {
            get {
                return ResourceManager.GetString("ResultSite", resourceCulture);
            }
        }
        
        public static string ResultsOverdue {
            get {
                return ResourceManager.GetString("ResultsOverdue", resourceCulture);
            }
        }
        
        public static string ResultVariable {
            get {
                return ResourceManager.GetString("ResultVariable", resourceCulture);
            }
        }
        
        public static string Resume {
            get {
                return ResourceManager.GetString("Resume", resourceCulture);
            }
        }
        
        public static string ResyncLabRefs {
            get {
                return ResourceManager.GetString("ResyncLabRefs", resourceCulture);
            }
        }
        
        public static string ResyncLabRefsDescription {
            get {
                return ResourceManager.GetString("ResyncLabRefsDescription", resourceCulture);
            }
        }
        
        public static string ResyncSamples {
            get {
                return ResourceManager.GetString("ResyncSamples", resourceCulture);
            }
        }
        
        public static string ResyncSamplesDescription {
            get {
                return ResourceManager.GetString("ResyncSamplesDescription", resourceCulture);
            }
        }
        
        public static string RetainDataSource {
            get {
                return ResourceManager.GetString("RetainDataSource", resourceCulture);
            }
        }
        
        public static string RetainSampleType {
            get {
                return ResourceManager.GetString("RetainSampleType", resourceCulture);
            }
        }
        
        public static string Retry {
            get {
                return ResourceManager.GetString("Retry", resourceCulture);
            }
        }
        
        public static string Retrying {
            get {
                return ResourceManager.GetString("Retrying", resourceCulture);
            }
        }
        
        public static string ReturnToPage {
            get {
                return ResourceManager.GetString("ReturnToPage", resourceCulture);
            }
        }
        
        public static string RevertToAutomaticScheduling {
            get {
                return ResourceManager.GetString("RevertToAutomaticScheduling", resourceCulture);
            }
        }
        
        public static string ReviewDate {
            get {
                return ResourceManager.GetString("ReviewDate", resourceCulture);
            }
        }
        
        public static string Revoke {
            get {
                return ResourceManager.GetString("Revoke", resourceCulture);
            }
        }
        
        public static string Ribbon {
            get {
                return ResourceManager.GetString("Ribbon", resourceCulture);
            }
        }
        
        public static string RightClickSaveImageNewTabPrinting {
            get {
                return ResourceManager.GetString("RightClickSaveImageNewTabPrinting", resourceCulture);
            }
        }
        
        public static string Role {
            get {
                return ResourceManager.GetString("Role", resourceCulture);
            }
        }
        
        public static string RoleAdmin {
            get {
                return ResourceManager.GetString("RoleAdmin", resourceCulture);
            }
        }
        
        public static string RoleConfirmDelete {
            get {
                return ResourceManager.GetString("RoleConfirmDelete", resourceCulture);
            }
        }
        
        public static string RoleDatabases {
            get {
                return ResourceManager.GetString("RoleDatabases", resourceCulture);
            }
        }
        
        public static string RoleDetails {
            get {
                return ResourceManager.GetString("RoleDetails", resourceCulture);
            }
        }
        
        public static string RoleExists {
            get {
                return ResourceManager.GetString("RoleExists", resourceCulture);
            }
        }
        
        public static string RoleIsRequired {
            get {
                return ResourceManager.GetString("RoleIsRequired", resourceCulture);
            }
        }
        
        public static string RoleManager {
            get {
                return ResourceManager.GetString("RoleManager", resourceCulture);
            }
        }
        
        public static string RoleNoDatabases {
            get {
                return ResourceManager.GetString("RoleNoDatabases", resourceCulture);
            }
        }
        
        public static string RoleReadOnlyUser {
            get {
                return ResourceManager.GetString("RoleReadOnlyUser", resourceCulture);
            }
        }
        
        public static string Roles {
            get {
                return ResourceManager.GetString("Roles", resourceCulture);
            }
        }
        
        public static string RolesAndPackages {
            get {
                return ResourceManager.GetString("RolesAndPackages", resourceCulture);
            }
        }
        
        public static string RoleStandardUser {
            get {
                return ResourceManager.GetString("RoleStandardUser", resourceCulture);
            }
        }
        
        public static string RoleSupervisor {
            get {
                return ResourceManager.GetString("RoleSupervisor", resourceCulture);
            }
        }
        
        public static string RootDataPoints {
            get {
                return ResourceManager.GetString("RootDataPoints", resourceCulture);
            }
        }
        
        public static string rows {
            get {
                return ResourceManager.GetString("rows", resourceCulture);
            }
        }
        
        public static string Rule {
            get {
                return ResourceManager.GetString("Rule", resourceCulture);
            }
        }
        
        public static string RuleName {
            get {
                return ResourceManager.GetString("RuleName", resourceCulture);
            }
        }
        
        public static string Rules {
            get {
                return ResourceManager.GetString("Rules", resourceCulture);
            }
        }
        
        public static string RulesNotMatched {
            get {
                return ResourceManager.GetString("RulesNotMatched", resourceCulture);
            }
        }
        
        public static string RunCalculator {
            get {
                return ResourceManager.GetString("RunCalculator", resourceCulture);
            }
        }
        
        public static string RunDate {
            get {
                return ResourceManager.GetString("RunDate", resourceCulture);
            }
        }
        
        public static string RunEvery {
            get {
                return ResourceManager.GetString("RunEvery", resourceCulture);
            }
        }
        
        public static string RunReport {
            get {
                return ResourceManager.GetString("RunReport", resourceCulture);
            }
        }
        
        public static string SameAsIncoming {
            get {
                return ResourceManager.GetString("SameAsIncoming", resourceCulture);
            }
        }
        
        public static string SameReferenceLocationForAll {
            get {
                return ResourceManager.GetString("SameReferenceLocationForAll", resourceCulture);
            }
        }
        
        public static string Sample {
            get {
                return ResourceManager.GetString("Sample", resourceCulture);
            }
        }
        
        public static string SampleBlank {
            get {
                return ResourceManager.GetString("SampleBlank", resourceCulture);
            }
        }
        
        public static string SampleBlankRule {
            get {
                return ResourceManager.GetString("SampleBlankRule", resourceCulture);
            }
        }
        
        public static string SampleComment {
            get {
                return ResourceManager.GetString("SampleComment", resourceCulture);
            }
        }
        
        public static string SampleComments {
            get {
                return ResourceManager.GetString("SampleComments", resourceCulture);
            }
        }
        
        public static string SampleCreated {
            get {
                return ResourceManager.GetString("SampleCreated", resourceCulture);
            }
        }
        
        public static string SampleDate {
            get {
                return ResourceManager.GetString("SampleDate", resourceCulture);
            }
        }
        
        public static string SampleDateEnd {
            get {
                return ResourceManager.GetString("SampleDateEnd", resourceCulture);
            }
        }
        
        public static string SampleDateStart {
            get {
                return ResourceManager.GetString("SampleDateStart", resourceCulture);
            }
        }
        
        public static string SampledDate {
            get {
                return ResourceManager.GetString("SampledDate", resourceCulture);
            }
        }
        
        public static string SampleDelayBiggerThanWindow {
            get {
                return ResourceManager.GetString("SampleDelayBiggerThanWindow", resourceCulture);
            }
        }
        
        public static string SampleHasBeenAnalysed {
            get {
                return ResourceManager.GetString("SampleHasBeenAnalysed", resourceCulture);
            }
        }
        
        public static string SampleHasBeenReceived {
            get {
                return ResourceManager.GetString("SampleHasBeenReceived", resourceCulture);
            }
        }
        
        public static string SampleHasBeenReported {
            get {
                return ResourceManager.GetString("SampleHasBeenReported", resourceCulture);
            }
        }
        
        public static string SampleHasBeenTaken {
            get {
                return ResourceManager.GetString("SampleHasBeenTaken", resourceCulture);
            }
        }
        
        public static string SampleMatrix {
            get {
                return ResourceManager.GetString("SampleMatrix", resourceCulture);
            }
        }
        
        public static string SampleMissingResultAbsent {
            get {
                return ResourceManager.GetString("SampleMissingResultAbsent", resourceCulture);
            }
        }
        
        public static string SampleNotRequired {
            get {
                return ResourceManager.GetString("SampleNotRequired", resourceCulture);
            }
        }
        
        public static string SampleNotTaken {
            get {
                return ResourceManager.GetString("SampleNotTaken", resourceCulture);
            }
        }
        
        public static string SampleNotTakenResultAbsent {
            get {
                return ResourceManager.GetString("SampleNotTakenResultAbsent", resourceCulture);
            }
        }
        
        public static string SamplePointAdd {
            get {
                return ResourceManager.GetString("SamplePointAdd", resourceCulture);
            }
        }
        
        public static string SamplePointBaseDailySummaryTable {
            get {
                return ResourceManager.GetString("SamplePointBaseDailySummaryTable", resourceCulture);
            }
        }
        
        public static string SamplePointBaseHourlySummaryTable {
            get {
                return ResourceManager.GetString("SamplePointBaseHourlySummaryTable", resourceCulture);
            }
        }
        
        public static string SamplePointBaseListTable {
            get {
                return ResourceManager.GetString("SamplePointBaseListTable", resourceCulture);
            }
        }
        
        public static string SamplePointBaseMonthlySummaryTable {
            get {
                return ResourceManager.GetString("SamplePointBaseMonthlySummaryTable", resourceCulture);
            }
        }
        
        public static string SamplePointBaseSummaryTable {
            get {
                return ResourceManager.GetString("SamplePointBaseSummaryTable", resourceCulture);
            }
        }
        
        public static string SamplePointBaseWeeklySummaryTable {
            get {
                return ResourceManager.GetString("SamplePointBaseWeeklySummaryTable", resourceCulture);
            }
        }
        
        public static string SamplePointBaseYearlySummaryTable {
            get {
                return ResourceManager.GetString("SamplePointBaseYearlySummaryTable", resourceCulture);
            }
        }
        
        public static string SamplePointCategories {
            get {
                return ResourceManager.GetString("SamplePointCategories", resourceCulture);
            }
        }
        
        public static string SamplePointCategory {
            get {
                return ResourceManager.GetString("SamplePointCategory", resourceCulture);
            }
        }
        
        public static string SamplePointComment {
            get {
                return ResourceManager.GetString("SamplePointComment", resourceCulture);
            }
        }
        
        public static string SamplePointConstructionExportFilename {
            get {
                return ResourceManager.GetString("SamplePointConstructionExportFilename", resourceCulture);
            }
        }
        
        public static string SamplePointContactName {
            get {
                return ResourceManager.GetString("SamplePointContactName", resourceCulture);
            }
        }
        
        public static string SamplePointCreated {
            get {
                return ResourceManager.GetString("SamplePointCreated", resourceCulture);
            }
        }
        
        public static string SamplePointDatum {
            get {
                return ResourceManager.GetString("SamplePointDatum", resourceCulture);
            }
        }
        
        public static string SamplePointElevation {
            get {
                return ResourceManager.GetString("SamplePointElevation", resourceCulture);
            }
        }
        
        public static string SamplePointEmbeddedImageReport {
            get {
                return ResourceManager.GetString("SamplePointEmbeddedImageReport", resourceCulture);
            }
        }
        
        public static string SamplePointFillExportFilename {
            get {
                return ResourceManager.GetString("SamplePointFillExportFilename", resourceCulture);
            }
        }
        
        public static string SamplePointFilter {
            get {
                return ResourceManager.GetString("SamplePointFilter", resourceCulture);
            }
        }
        
        public static string SamplePointGroupConfirmUpdateSelectionsQuestion {
            get {
                return ResourceManager.GetString("SamplePointGroupConfirmUpdateSelectionsQuestion", resourceCulture);
            }
        }
        
        public static string SamplePointGroupUdf {
            get {
                return ResourceManager.GetString("SamplePointGroupUdf", resourceCulture);
            }
        }
        
        public static string SamplePointInstructions {
            get {
                return ResourceManager.GetString("SamplePointInstructions", resourceCulture);
            }
        }
        
        public static string SamplePointLatitude {
            get {
                return ResourceManager.GetString("SamplePointLatitude", resourceCulture);
            }
        }
        
        public static string SamplePointList {
            get {
                return ResourceManager.GetString("SamplePointList", resourceCulture);
            }
        }
        
        public static string SamplePointLithologyExportFilename {
            get {
                return ResourceManager.GetString("SamplePointLithologyExportFilename", resourceCulture);
            }
        }
        
        public static string SamplePointLocationX {
            get {
                return ResourceManager.GetString("SamplePointLocationX", resourceCulture);
            }
        }
        
        public static string SamplePointLocationY {
            get {
                return ResourceManager.GetString("SamplePointLocationY", resourceCulture);
            }
        }
        
        public static string SamplePointLocationZ {
            get {
                return ResourceManager.GetString("SamplePointLocationZ", resourceCulture);
            }
        }
        
        public static string SamplePointLogImportError {
            get {
                return ResourceManager.GetString("SamplePointLogImportError", resourceCulture);
            }
        }
        
        public static string SamplePointLongitude {
            get {
                return ResourceManager.GetString("SamplePointLongitude", resourceCulture);
            }
        }
        
        public static string SamplePointLongName {
            get {
                return ResourceManager.GetString("SamplePointLongName", resourceCulture);
            }
        }
        
        public static string SamplePointManagement {
            get {
                return ResourceManager.GetString("SamplePointManagement", resourceCulture);
            }
        }
        
        public static string SamplePointPrimaryCoordinatesDescription {
            get {
                return ResourceManager.GetString("SamplePointPrimaryCoordinatesDescription", resourceCulture);
            }
        }
        
        public static string SamplePointProjection {
            get {
                return ResourceManager.GetString("SamplePointProjection", resourceCulture);
            }
        }
        
        public static string SamplePointProperties {
            get {
                return ResourceManager.GetString("SamplePointProperties", resourceCulture);
            }
        }
        
        public static string SamplePointRequired {
            get {
                return ResourceManager.GetString("SamplePointRequired", resourceCulture);
            }
        }
        
        public static string SamplePointSecondaryCoordinatesDescription {
            get {
                return ResourceManager.GetString("SamplePointSecondaryCoordinatesDescription", resourceCulture);
            }
        }
        
        public static string SamplePointShortName {
            get {
                return ResourceManager.GetString("SamplePointShortName", resourceCulture);
            }
        }
        
        public static string SamplePointsLayer {
            get {
                return ResourceManager.GetString("SamplePointsLayer", resourceCulture);
            }
        }
        
        public static string SamplePointType {
            get {
                return ResourceManager.GetString("SamplePointType", resourceCulture);
            }
        }
        
        public static string SamplePointUdf {
            get {
                return ResourceManager.GetString("SamplePointUdf", resourceCulture);
            }
        }
        
        public static string samplepointwronglatlong {
            get {
                return ResourceManager.GetString("samplepointwronglatlong", resourceCulture);
            }
        }
        
        public static string SampleRef {
            get {
                return ResourceManager.GetString("SampleRef", resourceCulture);
            }
        }
        
        public static string SampleReference {
            get {
                return ResourceManager.GetString("SampleReference", resourceCulture);
            }
        }
        
        public static string SampleReferenceRequired {
            get {
                return ResourceManager.GetString("SampleReferenceRequired", resourceCulture);
            }
        }
        
        public static string SampleReferences {
            get {
                return ResourceManager.GetString("SampleReferences", resourceCulture);
            }
        }
        
        public static string SampleRefRequiredWithBlanks {
            get {
                return ResourceManager.GetString("SampleRefRequiredWithBlanks", resourceCulture);
            }
        }
        
        public static string SampleRequired {
            get {
                return ResourceManager.GetString("SampleRequired", resourceCulture);
            }
        }
        
        public static string SamplesOverdue {
            get {
                return ResourceManager.GetString("SamplesOverdue", resourceCulture);
            }
        }
        
        public static string SamplesPending {
            get {
                return ResourceManager.GetString("SamplesPending", resourceCulture);
            }
        }
        
        public static string SampleStatus {
            get {
                return ResourceManager.GetString("SampleStatus", resourceCulture);
            }
        }
        
        public static string SampleTaken {
            get {
                return ResourceManager.GetString("SampleTaken", resourceCulture);
            }
        }
        
        public static string SampleTakenAndCommentVariablesMustBeDifferent {
            get {
                return ResourceManager.GetString("SampleTakenAndCommentVariablesMustBeDifferent", resourceCulture);
            }
        }
        
        public static string SampleTakenMissingResult {
            get {
                return ResourceManager.GetString("SampleTakenMissingResult", resourceCulture);
            }
        }
        
        public static string SampleTakenVariable {
            get {
                return ResourceManager.GetString("SampleTakenVariable", resourceCulture);
            }
        }
        
        public static string SampleTakenVariableDescription {
            get {
                return ResourceManager.GetString("SampleTakenVariableDescription", resourceCulture);
            }
        }
        
        public static string SampleTemplate {
            get {
                return ResourceManager.GetString("SampleTemplate", resourceCulture);
            }
        }
        
        public static string SampleTemplateExclusion {
            get {
                return ResourceManager.GetString("SampleTemplateExclusion", resourceCulture);
            }
        }
        
        public static string SampleTemplateFolder {
            get {
                return ResourceManager.GetString("SampleTemplateFolder", resourceCulture);
            }
        }
        
        public static string SampleTemplateIsRequired {
            get {
                return ResourceManager.GetString("SampleTemplateIsRequired", resourceCulture);
            }
        }
        
        public static string SampleTemplates {
            get {
                return ResourceManager.GetString("SampleTemplates", resourceCulture);
            }
        }
        
        public static string SampleTemplateUdf {
            get {
                return ResourceManager.GetString("SampleTemplateUdf", resourceCulture);
            }
        }
        
        public static string sampleTypeAdd {
            get {
                return ResourceManager.GetString("sampleTypeAdd", resourceCulture);
            }
        }
        
        public static string SampleTypeFilter {
            get {
                return ResourceManager.GetString("SampleTypeFilter", resourceCulture);
            }
        }
        
        public static string SampleTypeRequired {
            get {
                return ResourceManager.GetString("SampleTypeRequired", resourceCulture);
            }
        }
        
        public static string SampleUdf {
            get {
                return ResourceManager.GetString("SampleUdf", resourceCulture);
            }
        }
        
        public static string SamplingComplete {
            get {
                return ResourceManager.GetString("SamplingComplete", resourceCulture);
            }
        }
        
        public static string SamplingCompleteAlertAttachments {
            get {
                return ResourceManager.GetString("SamplingCompleteAlertAttachments", resourceCulture);
            }
        }
        
        public static string SamplingCompleteAlertContacts {
            get {
                return ResourceManager.GetString("SamplingCompleteAlertContacts", resourceCulture);
            }
        }
        
        public static string SamplingCompleteAlertMessage {
            get {
                return ResourceManager.GetString("SamplingCompleteAlertMessage", resourceCulture);
            }
        }
        
        public static string SamplingCompleteAlertSubject {
            get {
                return ResourceManager.GetString("SamplingCompleteAlertSubject", resourceCulture);
            }
        }
        
        public static string SamplingCompleteDetails {
            get {
                return ResourceManager.GetString("SamplingCompleteDetails", resourceCulture);
            }
        }
        
        public static string SamplingCompleteEmailDone {
            get {
                return ResourceManager.GetString("SamplingCompleteEmailDone", resourceCulture);
            }
        }
        
        public static string SamplingCompleteEmailOff {
            get {
                return ResourceManager.GetString("SamplingCompleteEmailOff", resourceCulture);
            }
        }
        
        public static string SamplingCompleteEmailPending {
            get {
                return ResourceManager.GetString("SamplingCompleteEmailPending", resourceCulture);
            }
        }
        
        public static string SamplingInstruction {
            get {
                return ResourceManager.GetString("SamplingInstruction", resourceCulture);
            }
        }
        
        public static string SamplingPeriod {
            get {
                return ResourceManager.GetString("SamplingPeriod", resourceCulture);
            }
        }
        
        public static string Satellite {
            get {
                return ResourceManager.GetString("Satellite", resourceCulture);
            }
        }
        
        public static string Saturday {
            get {
                return ResourceManager.GetString("Saturday", resourceCulture);
            }
        }
        
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        public static string SaveAndContinue {
            get {
                return ResourceManager.GetString("SaveAndContinue", resourceCulture);
            }
        }
        
        public static string SaveAndCopyToDatabases {
            get {
                return ResourceManager.GetString("SaveAndCopyToDatabases", resourceCulture);
            }
        }
        
        public static string SaveArea {
            get {
                return ResourceManager.GetString("SaveArea", resourceCulture);
            }
        }
        
        public static string SaveAsFilteredSelection {
            get {
                return ResourceManager.GetString("SaveAsFilteredSelection", resourceCulture);
            }
        }
        
        public static string SaveAsInactive {
            get {
                return ResourceManager.GetString("SaveAsInactive", resourceCulture);
            }
        }
        
        public static string SaveAsNewDataSet {
            get {
                return ResourceManager.GetString("SaveAsNewDataSet", resourceCulture);
            }
        }
        
        public static string SaveAsNewStoredDataSet {
            get {
                return ResourceManager.GetString("SaveAsNewStoredDataSet", resourceCulture);
            }
        }
        
        public static string SaveAsNewTable {
            get {
                return ResourceManager.GetString("SaveAsNewTable", resourceCulture);
            }
        }
        
        public static string SaveAxisSettings {
            get {
                return ResourceManager.GetString("SaveAxisSettings", resourceCulture);
            }
        }
        
        public static string SaveData {
            get {
                return ResourceManager.GetString("SaveData", resourceCulture);
            }
        }
        
        public static string SaveDataSet {
            get {
                return ResourceManager.GetString("SaveDataSet", resourceCulture);
            }
        }
        
        public static string SaveFilter {
            get {
                return ResourceManager.GetString("SaveFilter", resourceCulture);
            }
        }
        
        public static string SaveHistory {
            get {
                return ResourceManager.GetString("SaveHistory", resourceCulture);
            }
        }
        
        public static string SaveOrdering {
            get {
                return ResourceManager.GetString("SaveOrdering", resourceCulture);
            }
        }
        
        public static string SavePassword {
            get {
                return ResourceManager.GetString("SavePassword", resourceCulture);
            }
        }
        
        public static string SaveSuccessful {
            get {
                return ResourceManager.GetString("SaveSuccessful", resourceCulture);
            }
        }
        
        public static string SaveToCurrentDataSet {
            get {
                return ResourceManager.GetString("SaveToCurrentDataSet", resourceCulture);
            }
        }
        
        public static string SaveToFile {
            get {
                return ResourceManager.GetString("SaveToFile", resourceCulture);
            }
        }
        
        public static string Saving {
            get {
                return ResourceManager.GetString("Saving", resourceCulture);
            }
        }
        
        public static string SavingDataSet {
            get {
                return ResourceManager.GetString("SavingDataSet", resourceCulture);
            }
        }
        
        public static string ScanBarcode {
            get {
                return ResourceManager.GetString("ScanBarcode", resourceCulture);
            }
        }
        
        public static string ScatterPlot {
            get {
                return ResourceManager.GetString("ScatterPlot", resourceCulture);
            }
        }
        
        public static string Schedule {
            get {
                return ResourceManager.GetString("Schedule", resourceCulture);
            }
        }
        
        public static string Scheduled {
            get {
                return ResourceManager.GetString("Scheduled", resourceCulture);
            }
        }
        
        public static string ScheduledImportAuthenticated {
            get {
                return ResourceManager.GetString("ScheduledImportAuthenticated", resourceCulture);
            }
        }
        
        public static string ScheduledImportAuthenticating {
            get {
                return ResourceManager.GetString("ScheduledImportAuthenticating", resourceCulture);
            }
        }
        
        public static string ScheduledImportCheckingData {
            get {
                return ResourceManager.GetString("ScheduledImportCheckingData", resourceCulture);
            }
        }
        
        public static string ScheduledImportError {
            get {
                return ResourceManager.GetString("ScheduledImportError", resourceCulture);
            }
        }
        
        public static string ScheduledImportFileCreated {
            get {
                return ResourceManager.GetString("ScheduledImportFileCreated", resourceCulture);
            }
        }
        
        public static string ScheduledImportFinished {
            get {
                return ResourceManager.GetString("ScheduledImportFinished", resourceCulture);
            }
        }
        
        public static string ScheduledImportFoundData {
            get {
                return ResourceManager.GetString("ScheduledImportFoundData", resourceCulture);
            }
        }
        
        public static string ScheduledImportGenerated {
            get {
                return ResourceManager.GetString("ScheduledImportGenerated", resourceCulture);
            }
        }
        
        public static string ScheduledImportNextCheck {
            get {
                return ResourceManager.GetString("ScheduledImportNextCheck", resourceCulture);
            }
        }
        
        public static string ScheduledImportNoData {
            get {
                return ResourceManager.GetString("ScheduledImportNoData", resourceCulture);
            }
        }
        
        public static string ScheduledImportParameterLog {
            get {
                return ResourceManager.GetString("ScheduledImportParameterLog", resourceCulture);
            }
        }
        
        public static string ScheduledImportRetrievingData {
            get {
                return ResourceManager.GetString("ScheduledImportRetrievingData", resourceCulture);
            }
        }
        
        public static string ScheduledImportStarted {
            get {
                return ResourceManager.GetString("ScheduledImportStarted", resourceCulture);
            }
        }
        
        public static string ScheduledImportWaiting {
            get {
                return ResourceManager.GetString("ScheduledImportWaiting", resourceCulture);
            }
        }
        
        public static string ScheduledLog {
            get {
                return ResourceManager.GetString("ScheduledLog", resourceCulture);
            }
        }
        
        public static string ScheduledTaskAccess {
            get {
                return ResourceManager.GetString("ScheduledTaskAccess", resourceCulture);
            }
        }
        
        public static string ScheduledTaskBaseLocationNote {
            get {
                return ResourceManager.GetString("ScheduledTaskBaseLocationNote", resourceCulture);
            }
        }
        
        public static string ScheduledTaskDetails {
            get {
                return ResourceManager.GetString("ScheduledTaskDetails", resourceCulture);
            }
        }
        
        public static string ScheduledTaskEndDateLessThanStart {
            get {
                return ResourceManager.GetString("ScheduledTaskEndDateLessThanStart", resourceCulture);
            }
        }
        
        public static string ScheduledTaskExistingFileChoice {
            get {
                return ResourceManager.GetString("ScheduledTaskExistingFileChoice", resourceCulture);
            }
        }
        
        public static string ScheduledTaskExistingFileChoiceAddNumericTag {
            get {
                return ResourceManager.GetString("ScheduledTaskExistingFileChoiceAddNumericTag", resourceCulture);
            }
        }
        
        public static string ScheduledTaskExistingFileChoiceAddTimestamp {
            get {
                return ResourceManager.GetString("ScheduledTaskExistingFileChoiceAddTimestamp", resourceCulture);
            }
        }
        
        public static string ScheduledTaskExistingFileChoiceOverwriteFile {
            get {
                return ResourceManager.GetString("ScheduledTaskExistingFileChoiceOverwriteFile", resourceCulture);
            }
        }
        
        public static string ScheduledTaskFolder {
            get {
                return ResourceManager.GetString("ScheduledTaskFolder", resourceCulture);
            }
        }
        
        public static string ScheduledTaskFolders {
            get {
                return ResourceManager.GetString("ScheduledTaskFolders", resourceCulture);
            }
        }
        
        public static string ScheduledTaskFormatTabDisabledTooltip {
            get {
                return ResourceManager.GetString("ScheduledTaskFormatTabDisabledTooltip", resourceCulture);
            }
        }
        
        public static string ScheduledTaskName {
            get {
                return ResourceManager.GetString("ScheduledTaskName", resourceCulture);
            }
        }
    }
}
