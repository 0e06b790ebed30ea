namespace RENBEBEX.PrinoNex.App_GlobalResources {
    using System;
    
    public partial class String {
        
        public static string FailedToCombineHeaderRows {
            get {
                return ResourceManager.GetString("FailedToCombineHeaderRows", resourceCulture);
            }
        }
        
        public static string FailedToCommit {
            get {
                return ResourceManager.GetString("FailedToCommit", resourceCulture);
            }
        }
        
        public static string FailedToConnectToTheDb {
            get {
                return ResourceManager.GetString("FailedToConnectToTheDb", resourceCulture);
            }
        }
        
        public static string FailedToConvertToTable {
            get {
                return ResourceManager.GetString("FailedToConvertToTable", resourceCulture);
            }
        }
        
        public static string FailedToFindHeaderRow {
            get {
                return ResourceManager.GetString("FailedToFindHeaderRow", resourceCulture);
            }
        }
        
        public static string FailedToGet {
            get {
                return ResourceManager.GetString("FailedToGet", resourceCulture);
            }
        }
        
        public static string FailedToGetDatasetList {
            get {
                return ResourceManager.GetString("FailedToGetDatasetList", resourceCulture);
            }
        }
        
        public static string FailedToGetReportSelections {
            get {
                return ResourceManager.GetString("FailedToGetReportSelections", resourceCulture);
            }
        }
        
        public static string FailedToGetRoleSelections {
            get {
                return ResourceManager.GetString("FailedToGetRoleSelections", resourceCulture);
            }
        }
        
        public static string FailedToGetUserSelections {
            get {
                return ResourceManager.GetString("FailedToGetUserSelections", resourceCulture);
            }
        }
        
        public static string FailedToInitialiseTransfer {
            get {
                return ResourceManager.GetString("FailedToInitialiseTransfer", resourceCulture);
            }
        }
        
        public static string FailedToMapColumnTypes {
            get {
                return ResourceManager.GetString("FailedToMapColumnTypes", resourceCulture);
            }
        }
        
        public static string FailedToMigrateFile {
            get {
                return ResourceManager.GetString("FailedToMigrateFile", resourceCulture);
            }
        }
        
        public static string FailedToTransfer {
            get {
                return ResourceManager.GetString("FailedToTransfer", resourceCulture);
            }
        }
        
        public static string FailedUnresolved {
            get {
                return ResourceManager.GetString("FailedUnresolved", resourceCulture);
            }
        }
        
        public static string FailedValueColumnMissing {
            get {
                return ResourceManager.GetString("FailedValueColumnMissing", resourceCulture);
            }
        }
        
        public static string Failure {
            get {
                return ResourceManager.GetString("Failure", resourceCulture);
            }
        }
        
        public static string False {
            get {
                return ResourceManager.GetString("False", resourceCulture);
            }
        }
        
        public static string FastTrackSamples {
            get {
                return ResourceManager.GetString("FastTrackSamples", resourceCulture);
            }
        }
        
        public static string Favourites {
            get {
                return ResourceManager.GetString("Favourites", resourceCulture);
            }
        }
        
        public static string FavouriteShareSuccess {
            get {
                return ResourceManager.GetString("FavouriteShareSuccess", resourceCulture);
            }
        }
        
        public static string Feature {
            get {
                return ResourceManager.GetString("Feature", resourceCulture);
            }
        }
        
        public static string Feature_GrantedCount {
            get {
                return ResourceManager.GetString("Feature_GrantedCount", resourceCulture);
            }
        }
        
        public static string Feature_UsedCount {
            get {
                return ResourceManager.GetString("Feature_UsedCount", resourceCulture);
            }
        }
        
        public static string Feature0 {
            get {
                return ResourceManager.GetString("Feature0", resourceCulture);
            }
        }
        
        public static string Feature1 {
            get {
                return ResourceManager.GetString("Feature1", resourceCulture);
            }
        }
        
        public static string Feature10 {
            get {
                return ResourceManager.GetString("Feature10", resourceCulture);
            }
        }
        
        public static string Feature1001 {
            get {
                return ResourceManager.GetString("Feature1001", resourceCulture);
            }
        }
        
        public static string Feature1002 {
            get {
                return ResourceManager.GetString("Feature1002", resourceCulture);
            }
        }
        
        public static string Feature1003 {
            get {
                return ResourceManager.GetString("Feature1003", resourceCulture);
            }
        }
        
        public static string Feature1004 {
            get {
                return ResourceManager.GetString("Feature1004", resourceCulture);
            }
        }
        
        public static string Feature1005 {
            get {
                return ResourceManager.GetString("Feature1005", resourceCulture);
            }
        }
        
        public static string Feature1006 {
            get {
                return ResourceManager.GetString("Feature1006", resourceCulture);
            }
        }
        
        public static string Feature11 {
            get {
                return ResourceManager.GetString("Feature11", resourceCulture);
            }
        }
        
        public static string Feature12 {
            get {
                return ResourceManager.GetString("Feature12", resourceCulture);
            }
        }
        
        public static string Feature13 {
            get {
                return ResourceManager.GetString("Feature13", resourceCulture);
            }
        }
        
        public static string Feature14 {
            get {
                return ResourceManager.GetString("Feature14", resourceCulture);
            }
        }
        
        public static string Feature15 {
            get {
                return ResourceManager.GetString("Feature15", resourceCulture);
            }
        }
        
        public static string Feature16 {
            get {
                return ResourceManager.GetString("Feature16", resourceCulture);
            }
        }
        
        public static string Feature17 {
            get {
                return ResourceManager.GetString("Feature17", resourceCulture);
            }
        }
        
        public static string Feature18 {
            get {
                return ResourceManager.GetString("Feature18", resourceCulture);
            }
        }
        
        public static string Feature19 {
            get {
                return ResourceManager.GetString("Feature19", resourceCulture);
            }
        }
        
        public static string Feature2 {
            get {
                return ResourceManager.GetString("Feature2", resourceCulture);
            }
        }
        
        public static string Feature20 {
            get {
                return ResourceManager.GetString("Feature20", resourceCulture);
            }
        }
        
        public static string Feature21 {
            get {
                return ResourceManager.GetString("Feature21", resourceCulture);
            }
        }
        
        public static string Feature22 {
            get {
                return ResourceManager.GetString("Feature22", resourceCulture);
            }
        }
        
        public static string Feature3 {
            get {
                return ResourceManager.GetString("Feature3", resourceCulture);
            }
        }
        
        public static string Feature4 {
            get {
                return ResourceManager.GetString("Feature4", resourceCulture);
            }
        }
        
        public static string Feature5 {
            get {
                return ResourceManager.GetString("Feature5", resourceCulture);
            }
        }
        
        public static string Feature6 {
            get {
                return ResourceManager.GetString("Feature6", resourceCulture);
            }
        }
        
        public static string Feature7 {
            get {
                return ResourceManager.GetString("Feature7", resourceCulture);
            }
        }
        
        public static string Feature8 {
            get {
                return ResourceManager.GetString("Feature8", resourceCulture);
            }
        }
        
        public static string Feature9 {
            get {
                return ResourceManager.GetString("Feature9", resourceCulture);
            }
        }
        
        public static string FeatureAccess {
            get {
                return ResourceManager.GetString("FeatureAccess", resourceCulture);
            }
        }
        
        public static string FeatureKey {
            get {
                return ResourceManager.GetString("FeatureKey", resourceCulture);
            }
        }
        
        public static string FeatureNotActivated {
            get {
                return ResourceManager.GetString("FeatureNotActivated", resourceCulture);
            }
        }
        
        public static string FeatureNotEnabled {
            get {
                return ResourceManager.GetString("FeatureNotEnabled", resourceCulture);
            }
        }
        
        public static string FeaturePackages {
            get {
                return ResourceManager.GetString("FeaturePackages", resourceCulture);
            }
        }
        
        public static string Features {
            get {
                return ResourceManager.GetString("Features", resourceCulture);
            }
        }
        
        public static string February {
            get {
                return ResourceManager.GetString("February", resourceCulture);
            }
        }
        
        public static string Field {
            get {
                return ResourceManager.GetString("Field", resourceCulture);
            }
        }
        
        public static string FieldOptionsSaved {
            get {
                return ResourceManager.GetString("FieldOptionsSaved", resourceCulture);
            }
        }
        
        public static string FieldReport {
            get {
                return ResourceManager.GetString("FieldReport", resourceCulture);
            }
        }
        
        public static string FieldReportDetails {
            get {
                return ResourceManager.GetString("FieldReportDetails", resourceCulture);
            }
        }
        
        public static string FieldReportEmailDone {
            get {
                return ResourceManager.GetString("FieldReportEmailDone", resourceCulture);
            }
        }
        
        public static string FieldReportEmailOff {
            get {
                return ResourceManager.GetString("FieldReportEmailOff", resourceCulture);
            }
        }
        
        public static string FieldReportEmailPending {
            get {
                return ResourceManager.GetString("FieldReportEmailPending", resourceCulture);
            }
        }
        
        public static string FieldReportsAttached {
            get {
                return ResourceManager.GetString("FieldReportsAttached", resourceCulture);
            }
        }
        
        public static string FieldResultsOverdue {
            get {
                return ResourceManager.GetString("FieldResultsOverdue", resourceCulture);
            }
        }
        
        public static string FieldResultsPending {
            get {
                return ResourceManager.GetString("FieldResultsPending", resourceCulture);
            }
        }
        
        public static string Fields {
            get {
                return ResourceManager.GetString("Fields", resourceCulture);
            }
        }
        
        public static string File {
            get {
                return ResourceManager.GetString("File", resourceCulture);
            }
        }
        
        public static string FileAge {
            get {
                return ResourceManager.GetString("FileAge", resourceCulture);
            }
        }
        
        public static string Filecannotbefound {
            get {
                return ResourceManager.GetString("Filecannotbefound", resourceCulture);
            }
        }
        
        public static string FileDownload {
            get {
                return ResourceManager.GetString("FileDownload", resourceCulture);
            }
        }
        
        public static string FileEnd {
            get {
                return ResourceManager.GetString("FileEnd", resourceCulture);
            }
        }
        
        public static string Filefailedtoimport {
            get {
                return ResourceManager.GetString("Filefailedtoimport", resourceCulture);
            }
        }
        
        public static string FileFormat {
            get {
                return ResourceManager.GetString("FileFormat", resourceCulture);
            }
        }
        
        public static string FileFormatNotSupported {
            get {
                return ResourceManager.GetString("FileFormatNotSupported", resourceCulture);
            }
        }
        
        public static string FileImport {
            get {
                return ResourceManager.GetString("FileImport", resourceCulture);
            }
        }
        
        public static string FileImporter {
            get {
                return ResourceManager.GetString("FileImporter", resourceCulture);
            }
        }
        
        public static string FileImportLocation {
            get {
                return ResourceManager.GetString("FileImportLocation", resourceCulture);
            }
        }
        
        public static string FileImportLocationRequired {
            get {
                return ResourceManager.GetString("FileImportLocationRequired", resourceCulture);
            }
        }
        
        public static string Filename {
            get {
                return ResourceManager.GetString("Filename", resourceCulture);
            }
        }
        
        public static string FilenameSplitCharacters {
            get {
                return ResourceManager.GetString("FilenameSplitCharacters", resourceCulture);
            }
        }
        
        public static string Files {
            get {
                return ResourceManager.GetString("Files", resourceCulture);
            }
        }
        
        public static string FilesImported {
            get {
                return ResourceManager.GetString("FilesImported", resourceCulture);
            }
        }
        
        public static string FilesInImporter {
            get {
                return ResourceManager.GetString("FilesInImporter", resourceCulture);
            }
        }
        
        public static string FileSize {
            get {
                return ResourceManager.GetString("FileSize", resourceCulture);
            }
        }
        
        public static string FilesNoLinks {
            get {
                return ResourceManager.GetString("FilesNoLinks", resourceCulture);
            }
        }
        
        public static string FileStart {
            get {
                return ResourceManager.GetString("FileStart", resourceCulture);
            }
        }
        
        public static string FileStatus {
            get {
                return ResourceManager.GetString("FileStatus", resourceCulture);
            }
        }
        
        public static string FileStatuses {
            get {
                return ResourceManager.GetString("FileStatuses", resourceCulture);
            }
        }
        
        public static string FilesToday {
            get {
                return ResourceManager.GetString("FilesToday", resourceCulture);
            }
        }
        
        public static string Filesuccessfullyimported {
            get {
                return ResourceManager.GetString("Filesuccessfullyimported", resourceCulture);
            }
        }
        
        public static string FilesUploaded {
            get {
                return ResourceManager.GetString("FilesUploaded", resourceCulture);
            }
        }
        
        public static string FileToImport {
            get {
                return ResourceManager.GetString("FileToImport", resourceCulture);
            }
        }
        
        public static string FileType {
            get {
                return ResourceManager.GetString("FileType", resourceCulture);
            }
        }
        
        public static string FileTypeExclusionList {
            get {
                return ResourceManager.GetString("FileTypeExclusionList", resourceCulture);
            }
        }
        
        public static string FileTypeExclusionListDescription {
            get {
                return ResourceManager.GetString("FileTypeExclusionListDescription", resourceCulture);
            }
        }
        
        public static string FileTypeNotAllowed {
            get {
                return ResourceManager.GetString("FileTypeNotAllowed", resourceCulture);
            }
        }
        
        public static string FileTypes {
            get {
                return ResourceManager.GetString("FileTypes", resourceCulture);
            }
        }
        
        public static string FileUpload {
            get {
                return ResourceManager.GetString("FileUpload", resourceCulture);
            }
        }
        
        public static string FileUploaded {
            get {
                return ResourceManager.GetString("FileUploaded", resourceCulture);
            }
        }
        
        public static string FileUploadedandLinked {
            get {
                return ResourceManager.GetString("FileUploadedandLinked", resourceCulture);
            }
        }
        
        public static string Fill {
            get {
                return ResourceManager.GetString("Fill", resourceCulture);
            }
        }
        
        public static string FillArea {
            get {
                return ResourceManager.GetString("FillArea", resourceCulture);
            }
        }
        
        public static string FillCode {
            get {
                return ResourceManager.GetString("FillCode", resourceCulture);
            }
        }
        
        public static string FillUdf {
            get {
                return ResourceManager.GetString("FillUdf", resourceCulture);
            }
        }
        
        public static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }
        
        public static string Filter_BeginsWith {
            get {
                return ResourceManager.GetString("Filter_BeginsWith", resourceCulture);
            }
        }
        
        public static string Filter_Between {
            get {
                return ResourceManager.GetString("Filter_Between", resourceCulture);
            }
        }
        
        public static string Filter_Contains {
            get {
                return ResourceManager.GetString("Filter_Contains", resourceCulture);
            }
        }
        
        public static string Filter_datetime_between_invalid {
            get {
                return ResourceManager.GetString("Filter_datetime_between_invalid", resourceCulture);
            }
        }
        
        public static string Filter_datetime_exceed_max {
            get {
                return ResourceManager.GetString("Filter_datetime_exceed_max", resourceCulture);
            }
        }
        
        public static string Filter_datetime_exceed_min {
            get {
                return ResourceManager.GetString("Filter_datetime_exceed_min", resourceCulture);
            }
        }
        
        public static string Filter_datetime_invalid {
            get {
                return ResourceManager.GetString("Filter_datetime_invalid", resourceCulture);
            }
        }
        
        public static string Filter_DoesntBeginWith {
            get {
                return ResourceManager.GetString("Filter_DoesntBeginWith", resourceCulture);
            }
        }
        
        public static string Filter_DoesntContain {
            get {
                return ResourceManager.GetString("Filter_DoesntContain", resourceCulture);
            }
        }
        
        public static string Filter_DoesntEndWith {
            get {
                return ResourceManager.GetString("Filter_DoesntEndWith", resourceCulture);
            }
        }
        
        public static string Filter_EmptyValue {
            get {
                return ResourceManager.GetString("Filter_EmptyValue", resourceCulture);
            }
        }
        
        public static string Filter_EndsWith {
            get {
                return ResourceManager.GetString("Filter_EndsWith", resourceCulture);
            }
        }
        
        public static string Filter_Equal {
            get {
                return ResourceManager.GetString("Filter_Equal", resourceCulture);
            }
        }
        
        public static string Filter_Greater {
            get {
                return ResourceManager.GetString("Filter_Greater", resourceCulture);
            }
        }
        
        public static string Filter_GreaterOrEqual {
            get {
                return ResourceManager.GetString("Filter_GreaterOrEqual", resourceCulture);
            }
        }
        
        public static string Filter_In {
            get {
                return ResourceManager.GetString("Filter_In", resourceCulture);
            }
        }
        
        public static string Filter_IsEmpty {
            get {
                return ResourceManager.GetString("Filter_IsEmpty", resourceCulture);
            }
        }
        
        public static string Filter_IsNotEmpty {
            get {
                return ResourceManager.GetString("Filter_IsNotEmpty", resourceCulture);
            }
        }
        
        public static string Filter_IsNotNull {
            get {
                return ResourceManager.GetString("Filter_IsNotNull", resourceCulture);
            }
        }
        
        public static string Filter_IsNull {
            get {
                return ResourceManager.GetString("Filter_IsNull", resourceCulture);
            }
        }
        
        public static string Filter_Less {
            get {
                return ResourceManager.GetString("Filter_Less", resourceCulture);
            }
        }
        
        public static string Filter_LessOrEqual {
            get {
                return ResourceManager.GetString("Filter_LessOrEqual", resourceCulture);
            }
        }
        
        public static string Filter_NoFilterSelected {
            get {
                return ResourceManager.GetString("Filter_NoFilterSelected", resourceCulture);
            }
        }
        
        public static string Filter_NotABoolean {
            get {
                return ResourceManager.GetString("Filter_NotABoolean", resourceCulture);
            }
        }
        
        public static string Filter_NotAnInteger {
            get {
                return ResourceManager.GetString("Filter_NotAnInteger", resourceCulture);
            }
        }
        
        public static string Filter_NotANumber {
            get {
                return ResourceManager.GetString("Filter_NotANumber", resourceCulture);
            }
        }
        
        public static string Filter_NotARealNumber {
            get {
                return ResourceManager.GetString("Filter_NotARealNumber", resourceCulture);
            }
        }
        
        public static string Filter_NotBetween {
            get {
                return ResourceManager.GetString("Filter_NotBetween", resourceCulture);
            }
        }
        
        public static string Filter_NotEqual {
            get {
                return ResourceManager.GetString("Filter_NotEqual", resourceCulture);
            }
        }
        
        public static string Filter_NotIn {
            get {
                return ResourceManager.GetString("Filter_NotIn", resourceCulture);
            }
        }
        
        public static string Filter_NoValueSelected {
            get {
                return ResourceManager.GetString("Filter_NoValueSelected", resourceCulture);
            }
        }
        
        public static string Filter_number_between_invalid {
            get {
                return ResourceManager.GetString("Filter_number_between_invalid", resourceCulture);
            }
        }
        
        public static string Filter_number_exceed_max {
            get {
                return ResourceManager.GetString("Filter_number_exceed_max", resourceCulture);
            }
        }
        
        public static string Filter_number_exceed_min {
            get {
                return ResourceManager.GetString("Filter_number_exceed_min", resourceCulture);
            }
        }
        
        public static string Filter_number_wrong_step {
            get {
                return ResourceManager.GetString("Filter_number_wrong_step", resourceCulture);
            }
        }
        
        public static string Filter_operator_not_multiple {
            get {
                return ResourceManager.GetString("Filter_operator_not_multiple", resourceCulture);
            }
        }
        
        public static string Filter_string_exceed_max_length {
            get {
                return ResourceManager.GetString("Filter_string_exceed_max_length", resourceCulture);
            }
        }
        
        public static string Filter_string_exceed_min_length {
            get {
                return ResourceManager.GetString("Filter_string_exceed_min_length", resourceCulture);
            }
        }
        
        public static string Filter_string_invalid_format {
            get {
                return ResourceManager.GetString("Filter_string_invalid_format", resourceCulture);
            }
        }
        
        public static string Filter_TheGroupIsEmpty {
            get {
                return ResourceManager.GetString("Filter_TheGroupIsEmpty", resourceCulture);
            }
        }
        
        public static string FilterBasedOn {
            get {
                return ResourceManager.GetString("FilterBasedOn", resourceCulture);
            }
        }
        
        public static string FilterBy {
            get {
                return ResourceManager.GetString("FilterBy", resourceCulture);
            }
        }
        
        public static string FilterByActionDate {
            get {
                return ResourceManager.GetString("FilterByActionDate", resourceCulture);
            }
        }
        
        public static string FilterByDate {
            get {
                return ResourceManager.GetString("FilterByDate", resourceCulture);
            }
        }
        
        public static string FilterByDateType {
            get {
                return ResourceManager.GetString("FilterByDateType", resourceCulture);
            }
        }
        
        public static string FilterByDaysOfTheWeek {
            get {
                return ResourceManager.GetString("FilterByDaysOfTheWeek", resourceCulture);
            }
        }
        
        public static string FilterByEmailDate {
            get {
                return ResourceManager.GetString("FilterByEmailDate", resourceCulture);
            }
        }
        
        public static string FilterByField {
            get {
                return ResourceManager.GetString("FilterByField", resourceCulture);
            }
        }
        
        public static string FilterByMonth {
            get {
                return ResourceManager.GetString("FilterByMonth", resourceCulture);
            }
        }
        
        public static string FilterByPlanType {
            get {
                return ResourceManager.GetString("FilterByPlanType", resourceCulture);
            }
        }
        
        public static string FilterByText {
            get {
                return ResourceManager.GetString("FilterByText", resourceCulture);
            }
        }
        
        public static string FilterByTimeOfDay {
            get {
                return ResourceManager.GetString("FilterByTimeOfDay", resourceCulture);
            }
        }
        
        public static string FilterConstraints {
            get {
                return ResourceManager.GetString("FilterConstraints", resourceCulture);
            }
        }
        
        public static string FilterControls {
            get {
                return ResourceManager.GetString("FilterControls", resourceCulture);
            }
        }
        
        public static string FilteredDataSet {
            get {
                return ResourceManager.GetString("FilteredDataSet", resourceCulture);
            }
        }
        
        public static string FilterFrom {
            get {
                return ResourceManager.GetString("FilterFrom", resourceCulture);
            }
        }
        
        public static string FilterInterpolation {
            get {
                return ResourceManager.GetString("FilterInterpolation", resourceCulture);
            }
        }
        
        public static string FilterInvalidSinceUserDefinedFieldDeleted {
            get {
                return ResourceManager.GetString("FilterInvalidSinceUserDefinedFieldDeleted", resourceCulture);
            }
        }
        
        public static string FilterList {
            get {
                return ResourceManager.GetString("FilterList", resourceCulture);
            }
        }
        
        public static string FilterLocation {
            get {
                return ResourceManager.GetString("FilterLocation", resourceCulture);
            }
        }
        
        public static string FilterLocationMapping {
            get {
                return ResourceManager.GetString("FilterLocationMapping", resourceCulture);
            }
        }
        
        public static string FilterLocationSamplePoint {
            get {
                return ResourceManager.GetString("FilterLocationSamplePoint", resourceCulture);
            }
        }
        
        public static string FilterLowerValue {
            get {
                return ResourceManager.GetString("FilterLowerValue", resourceCulture);
            }
        }
        
        public static string FilterMode {
            get {
                return ResourceManager.GetString("FilterMode", resourceCulture);
            }
        }
        
        public static string FilterName {
            get {
                return ResourceManager.GetString("FilterName", resourceCulture);
            }
        }
        
        public static string FilterObject {
            get {
                return ResourceManager.GetString("FilterObject", resourceCulture);
            }
        }
        
        public static string FilterOoo {
            get {
                return ResourceManager.GetString("FilterOoo", resourceCulture);
            }
        }
        
        public static string Filters {
            get {
                return ResourceManager.GetString("Filters", resourceCulture);
            }
        }
        
        public static string FilterSelection {
            get {
                return ResourceManager.GetString("FilterSelection", resourceCulture);
            }
        }
        
        public static string FilterSelectionLists {
            get {
                return ResourceManager.GetString("FilterSelectionLists", resourceCulture);
            }
        }
        
        public static string FilterTo {
            get {
                return ResourceManager.GetString("FilterTo", resourceCulture);
            }
        }
        
        public static string FilterToDataSource {
            get {
                return ResourceManager.GetString("FilterToDataSource", resourceCulture);
            }
        }
        
        public static string FilterToSampleType {
            get {
                return ResourceManager.GetString("FilterToSampleType", resourceCulture);
            }
        }
        
        public static string FilterUpperValue {
            get {
                return ResourceManager.GetString("FilterUpperValue", resourceCulture);
            }
        }
        
        public static string FirstName {
            get {
                return ResourceManager.GetString("FirstName", resourceCulture);
            }
        }
        
        public static string FirstNameIsRequired {
            get {
                return ResourceManager.GetString("FirstNameIsRequired", resourceCulture);
            }
        }
        
        public static string FirstUserComment {
            get {
                return ResourceManager.GetString("FirstUserComment", resourceCulture);
            }
        }
        
        public static string FiveYears {
            get {
                return ResourceManager.GetString("FiveYears", resourceCulture);
            }
        }
        
        public static string Fixed {
            get {
                return ResourceManager.GetString("Fixed", resourceCulture);
            }
        }
        
        public static string FixedDate {
            get {
                return ResourceManager.GetString("FixedDate", resourceCulture);
            }
        }
        
        public static string FixedDateRange {
            get {
                return ResourceManager.GetString("FixedDateRange", resourceCulture);
            }
        }
        
        public static string FixedGrid {
            get {
                return ResourceManager.GetString("FixedGrid", resourceCulture);
            }
        }
        
        public static string FixedList {
            get {
                return ResourceManager.GetString("FixedList", resourceCulture);
            }
        }
        
        public static string FloorFunction {
            get {
                return ResourceManager.GetString("FloorFunction", resourceCulture);
            }
        }
        
        public static string FolderAlreadyExists {
            get {
                return ResourceManager.GetString("FolderAlreadyExists", resourceCulture);
            }
        }
        
        public static string FolderNameIsRequired {
            get {
                return ResourceManager.GetString("FolderNameIsRequired", resourceCulture);
            }
        }
        
        public static string FollowLink {
            get {
                return ResourceManager.GetString("FollowLink", resourceCulture);
            }
        }
        
        public static string For {
            get {
                return ResourceManager.GetString("For", resourceCulture);
            }
        }
        
        public static string Forbidden {
            get {
                return ResourceManager.GetString("Forbidden", resourceCulture);
            }
        }
        
        public static string Form {
            get {
                return ResourceManager.GetString("Form", resourceCulture);
            }
        }
        
        public static string Format {
            get {
                return ResourceManager.GetString("Format", resourceCulture);
            }
        }
        
        public static string FormSelectionAdmin {
            get {
                return ResourceManager.GetString("FormSelectionAdmin", resourceCulture);
            }
        }
        
        public static string Fortnightly {
            get {
                return ResourceManager.GetString("Fortnightly", resourceCulture);
            }
        }
        
        public static string Free {
            get {
                return ResourceManager.GetString("Free", resourceCulture);
            }
        }
        
        public static string FreeDatabases {
            get {
                return ResourceManager.GetString("FreeDatabases", resourceCulture);
            }
        }
        
        public static string Freetextbox {
            get {
                return ResourceManager.GetString("Freetextbox", resourceCulture);
            }
        }
        
        public static string Frequency {
            get {
                return ResourceManager.GetString("Frequency", resourceCulture);
            }
        }
        
        public static string FrequencyMustBeAtLeastOne {
            get {
                return ResourceManager.GetString("FrequencyMustBeAtLeastOne", resourceCulture);
            }
        }
        
        public static string FrequencyOffset {
            get {
                return ResourceManager.GetString("FrequencyOffset", resourceCulture);
            }
        }
        
        public static string FrequencyOffsetDayOfMonth {
            get {
                return ResourceManager.GetString("FrequencyOffsetDayOfMonth", resourceCulture);
            }
        }
        
        public static string FrequencyOffsetDayOfWeek {
            get {
                return ResourceManager.GetString("FrequencyOffsetDayOfWeek", resourceCulture);
            }
        }
        
        public static string FrequencyOffsetWeek {
            get {
                return ResourceManager.GetString("FrequencyOffsetWeek", resourceCulture);
            }
        }
        
        public static string Friday {
            get {
                return ResourceManager.GetString("Friday", resourceCulture);
            }
        }
        
        public static string From {
            get {
                return ResourceManager.GetString("From", resourceCulture);
            }
        }
        
        public static string FromDateRequired {
            get {
                return ResourceManager.GetString("FromDateRequired", resourceCulture);
            }
        }
        
        public static string FromSamplingDate {
            get {
                return ResourceManager.GetString("FromSamplingDate", resourceCulture);
            }
        }
        
        public static string FromStartingDate {
            get {
                return ResourceManager.GetString("FromStartingDate", resourceCulture);
            }
        }
        
        public static string FullDuplicates {
            get {
                return ResourceManager.GetString("FullDuplicates", resourceCulture);
            }
        }
        
        public static string FullScreen {
            get {
                return ResourceManager.GetString("FullScreen", resourceCulture);
            }
        }
        
        public static string FullSizeLogo {
            get {
                return ResourceManager.GetString("FullSizeLogo", resourceCulture);
            }
        }
        
        public static string FullWidth {
            get {
                return ResourceManager.GetString("FullWidth", resourceCulture);
            }
        }
        
        public static string Function {
            get {
                return ResourceManager.GetString("Function", resourceCulture);
            }
        }
        
        public static string GA94_IMPORT_A {
            get {
                return ResourceManager.GetString("GA94_IMPORT_A", resourceCulture);
            }
        }
        
        public static string Gamma {
            get {
                return ResourceManager.GetString("Gamma", resourceCulture);
            }
        }
        
        public static string Gas_Industry {
            get {
                return ResourceManager.GetString("Gas-Industry", resourceCulture);
            }
        }
        
        public static string Gas_Mask {
            get {
                return ResourceManager.GetString("Gas-Mask", resourceCulture);
            }
        }
        
        public static string GatheringCheckOutInfo {
            get {
                return ResourceManager.GetString("GatheringCheckOutInfo", resourceCulture);
            }
        }
        
        public static string GatheringFileInfo {
            get {
                return ResourceManager.GetString("GatheringFileInfo", resourceCulture);
            }
        }
        
        public static string GatheringFilesToUpload {
            get {
                return ResourceManager.GetString("GatheringFilesToUpload", resourceCulture);
            }
        }
        
        public static string GatheringSourcesInfo {
            get {
                return ResourceManager.GetString("GatheringSourcesInfo", resourceCulture);
            }
        }
        
        public static string General {
            get {
                return ResourceManager.GetString("General", resourceCulture);
            }
        }
        
        public static string GeneralCalculation {
            get {
                return ResourceManager.GetString("GeneralCalculation", resourceCulture);
            }
        }
        
        public static string GeneralCalculations {
            get {
                return ResourceManager.GetString("GeneralCalculations", resourceCulture);
            }
        }
        
        public static string Generate {
            get {
                return ResourceManager.GetString("Generate", resourceCulture);
            }
        }
        
        public static string GenerateIndirectBreaches {
            get {
                return ResourceManager.GetString("GenerateIndirectBreaches", resourceCulture);
            }
        }
        
        public static string Generic {
            get {
                return ResourceManager.GetString("Generic", resourceCulture);
            }
        }
        
        public static string Geothermal {
            get {
                return ResourceManager.GetString("Geothermal", resourceCulture);
            }
        }
        
        public static string GetDataFrom {
            get {
                return ResourceManager.GetString("GetDataFrom", resourceCulture);
            }
        }
        
        public static string GetDataFromDateRequired {
            get {
                return ResourceManager.GetString("GetDataFromDateRequired", resourceCulture);
            }
        }
        
        public static string Global {
            get {
                return ResourceManager.GetString("Global", resourceCulture);
            }
        }
        
        public static string GlobalRoles {
            get {
                return ResourceManager.GetString("GlobalRoles", resourceCulture);
            }
        }
        
        public static string Go {
            get {
                return ResourceManager.GetString("Go", resourceCulture);
            }
        }
        
        public static string GoBack {
            get {
                return ResourceManager.GetString("GoBack", resourceCulture);
            }
        }
        
        public static string GoToLogin {
            get {
                return ResourceManager.GetString("GoToLogin", resourceCulture);
            }
        }
        
        public static string GoToObligationAuthority {
            get {
                return ResourceManager.GetString("GoToObligationAuthority", resourceCulture);
            }
        }
        
        public static string GoToObligationType {
            get {
                return ResourceManager.GetString("GoToObligationType", resourceCulture);
            }
        }
        
        public static string GoToSelection {
            get {
                return ResourceManager.GetString("GoToSelection", resourceCulture);
            }
        }
        
        public static string GrantDataAccessToAdmin {
            get {
                return ResourceManager.GetString("GrantDataAccessToAdmin", resourceCulture);
            }
        }
        
        public static string GrantDatasetAccess {
            get {
                return ResourceManager.GetString("GrantDatasetAccess", resourceCulture);
            }
        }
    }
}
