namespace RENBEBEX.PrinoNex.App_GlobalResources {
    
    
    public partial class String {
        
        public static string CreateCustomCalculation {
            get {
                return ResourceManager.GetString("CreateCustomCalculation", resourceCulture);
            }
        }
        
        public static string CreateCustomCalculationExample {
            get {
                return ResourceManager.GetString("CreateCustomCalculationExample", resourceCulture);
            }
        }
        
        public static string Created {
            get {
                return ResourceManager.GetString("Created", resourceCulture);
            }
        }
        
        public static string CreatedAutomatic {
            get {
                return ResourceManager.GetString("CreatedAutomatic", resourceCulture);
            }
        }
        
        public static string CreatedManually {
            get {
                return ResourceManager.GetString("CreatedManually", resourceCulture);
            }
        }
        
        public static string CreateFirstUserWelcome {
            get {
                return ResourceManager.GetString("CreateFirstUserWelcome", resourceCulture);
            }
        }
        
        public static string CreateGenericCalculation {
            get {
                return ResourceManager.GetString("CreateGenericCalculation", resourceCulture);
            }
        }
        
        public static string CreateGenericCalculationExample {
            get {
                return ResourceManager.GetString("CreateGenericCalculationExample", resourceCulture);
            }
        }
        
        public static string CreateNew {
            get {
                return ResourceManager.GetString("CreateNew", resourceCulture);
            }
        }
        
        public static string CreateObjectFailed {
            get {
                return ResourceManager.GetString("CreateObjectFailed", resourceCulture);
            }
        }
        
        public static string CreateObjectPartialFailed {
            get {
                return ResourceManager.GetString("CreateObjectPartialFailed", resourceCulture);
            }
        }
        
        public static string CreateObjectSuccess {
            get {
                return ResourceManager.GetString("CreateObjectSuccess", resourceCulture);
            }
        }
        
        public static string CreateObligation {
            get {
                return ResourceManager.GetString("CreateObligation", resourceCulture);
            }
        }
        
        public static string CreateSampleType {
            get {
                return ResourceManager.GetString("CreateSampleType", resourceCulture);
            }
        }
        
        public static string CreateSampleTypes {
            get {
                return ResourceManager.GetString("CreateSampleTypes", resourceCulture);
            }
        }
        
        public static string CreateSite {
            get {
                return ResourceManager.GetString("CreateSite", resourceCulture);
            }
        }
        
        public static string CreateSource {
            get {
                return ResourceManager.GetString("CreateSource", resourceCulture);
            }
        }
        
        public static string CreateSpecificCalculation {
            get {
                return ResourceManager.GetString("CreateSpecificCalculation", resourceCulture);
            }
        }
        
        public static string CreateSpecificCalculationExample {
            get {
                return ResourceManager.GetString("CreateSpecificCalculationExample", resourceCulture);
            }
        }
        
        public static string CreateTranslationCalculation {
            get {
                return ResourceManager.GetString("CreateTranslationCalculation", resourceCulture);
            }
        }
        
        public static string CreateTranslationCalculationExample {
            get {
                return ResourceManager.GetString("CreateTranslationCalculationExample", resourceCulture);
            }
        }
        
        public static string CreateUnit {
            get {
                return ResourceManager.GetString("CreateUnit", resourceCulture);
            }
        }
        
        public static string CreateUser {
            get {
                return ResourceManager.GetString("CreateUser", resourceCulture);
            }
        }
        
        public static string CreateVariable {
            get {
                return ResourceManager.GetString("CreateVariable", resourceCulture);
            }
        }
        
        public static string CreationDate {
            get {
                return ResourceManager.GetString("CreationDate", resourceCulture);
            }
        }
        
        public static string CrossSection {
            get {
                return ResourceManager.GetString("CrossSection", resourceCulture);
            }
        }
        
        public static string CrossTabFormat {
            get {
                return ResourceManager.GetString("CrossTabFormat", resourceCulture);
            }
        }
        
        public static string CRWouldYouLike {
            get {
                return ResourceManager.GetString("CRWouldYouLike", resourceCulture);
            }
        }
        
        public static string CrystalReport {
            get {
                return ResourceManager.GetString("CrystalReport", resourceCulture);
            }
        }
        
        public static string CubicSpline {
            get {
                return ResourceManager.GetString("CubicSpline", resourceCulture);
            }
        }
        
        public static string CubicSplineDescription {
            get {
                return ResourceManager.GetString("CubicSplineDescription", resourceCulture);
            }
        }
        
        public static string Current {
            get {
                return ResourceManager.GetString("Current", resourceCulture);
            }
        }
        
        public static string CurrentActivity {
            get {
                return ResourceManager.GetString("CurrentActivity", resourceCulture);
            }
        }
        
        public static string CurrentDashboardSettings {
            get {
                return ResourceManager.GetString("CurrentDashboardSettings", resourceCulture);
            }
        }
        
        public static string CurrentDatabases {
            get {
                return ResourceManager.GetString("CurrentDatabases", resourceCulture);
            }
        }
        
        public static string CurrentDataSet {
            get {
                return ResourceManager.GetString("CurrentDataSet", resourceCulture);
            }
        }
        
        public static string CurrentDBText {
            get {
                return ResourceManager.GetString("CurrentDBText", resourceCulture);
            }
        }
        
        public static string CurrentlyRunning {
            get {
                return ResourceManager.GetString("CurrentlyRunning", resourceCulture);
            }
        }
        
        public static string CurrentMonthToDate {
            get {
                return ResourceManager.GetString("CurrentMonthToDate", resourceCulture);
            }
        }
        
        public static string CurrentNamedUsers {
            get {
                return ResourceManager.GetString("CurrentNamedUsers", resourceCulture);
            }
        }
        
        public static string CurrentNamedUsersAllocated {
            get {
                return ResourceManager.GetString("CurrentNamedUsersAllocated", resourceCulture);
            }
        }
        
        public static string CurrentPassword {
            get {
                return ResourceManager.GetString("CurrentPassword", resourceCulture);
            }
        }
        
        public static string CurrentPasswordIncorrect {
            get {
                return ResourceManager.GetString("CurrentPasswordIncorrect", resourceCulture);
            }
        }
        
        public static string CurrentQuarterToDate {
            get {
                return ResourceManager.GetString("CurrentQuarterToDate", resourceCulture);
            }
        }
        
        public static string CurrentRecords {
            get {
                return ResourceManager.GetString("CurrentRecords", resourceCulture);
            }
        }
        
        public static string CurrentWeekToDate {
            get {
                return ResourceManager.GetString("CurrentWeekToDate", resourceCulture);
            }
        }
        
        public static string CurrentYearToDate {
            get {
                return ResourceManager.GetString("CurrentYearToDate", resourceCulture);
            }
        }
        
        public static string Custom {
            get {
                return ResourceManager.GetString("Custom", resourceCulture);
            }
        }
        
        public static string CustomCalculation {
            get {
                return ResourceManager.GetString("CustomCalculation", resourceCulture);
            }
        }
        
        public static string CustomForm {
            get {
                return ResourceManager.GetString("CustomForm", resourceCulture);
            }
        }
        
        public static string CustomForms {
            get {
                return ResourceManager.GetString("CustomForms", resourceCulture);
            }
        }
        
        public static string CustomFrequency {
            get {
                return ResourceManager.GetString("CustomFrequency", resourceCulture);
            }
        }
        
        public static string CustomiseSite {
            get {
                return ResourceManager.GetString("CustomiseSite", resourceCulture);
            }
        }
        
        public static string Daily {
            get {
                return ResourceManager.GetString("Daily", resourceCulture);
            }
        }
        
        public static string Dam {
            get {
                return ResourceManager.GetString("Dam", resourceCulture);
            }
        }
        
        public static string Dashboard {
            get {
                return ResourceManager.GetString("Dashboard", resourceCulture);
            }
        }
        
        public static string DashboardAdd {
            get {
                return ResourceManager.GetString("DashboardAdd", resourceCulture);
            }
        }
        
        public static string DashboardDefault {
            get {
                return ResourceManager.GetString("DashboardDefault", resourceCulture);
            }
        }
        
        public static string DashboardDeleteSharesWarning {
            get {
                return ResourceManager.GetString("DashboardDeleteSharesWarning", resourceCulture);
            }
        }
        
        public static string DashboardDescription {
            get {
                return ResourceManager.GetString("DashboardDescription", resourceCulture);
            }
        }
        
        public static string DashboardEdit {
            get {
                return ResourceManager.GetString("DashboardEdit", resourceCulture);
            }
        }
        
        public static string DashboardName {
            get {
                return ResourceManager.GetString("DashboardName", resourceCulture);
            }
        }
        
        public static string DashboardNameRequired {
            get {
                return ResourceManager.GetString("DashboardNameRequired", resourceCulture);
            }
        }
        
        public static string DashboardReport {
            get {
                return ResourceManager.GetString("DashboardReport", resourceCulture);
            }
        }
        
        public static string DashboardRequired {
            get {
                return ResourceManager.GetString("DashboardRequired", resourceCulture);
            }
        }
        
        public static string DashboardSetAsDefault {
            get {
                return ResourceManager.GetString("DashboardSetAsDefault", resourceCulture);
            }
        }
        
        public static string DashboardToCopyTo {
            get {
                return ResourceManager.GetString("DashboardToCopyTo", resourceCulture);
            }
        }
        
        public static string DashboardWidgetForbidden {
            get {
                return ResourceManager.GetString("DashboardWidgetForbidden", resourceCulture);
            }
        }
        
        public static string DashboardWidgetSettings {
            get {
                return ResourceManager.GetString("DashboardWidgetSettings", resourceCulture);
            }
        }
        
        public static string DashboardWidgetTitle {
            get {
                return ResourceManager.GetString("DashboardWidgetTitle", resourceCulture);
            }
        }
        
        public static string DashedLine {
            get {
                return ResourceManager.GetString("DashedLine", resourceCulture);
            }
        }
        
        public static string Data {
            get {
                return ResourceManager.GetString("Data", resourceCulture);
            }
        }
        
        public static string Database {
            get {
                return ResourceManager.GetString("Database", resourceCulture);
            }
        }
        
        public static string Database_Deleted {
            get {
                return ResourceManager.GetString("Database_Deleted", resourceCulture);
            }
        }
        
        public static string DATABASE_GRID_TAG_IMPORT {
            get {
                return ResourceManager.GetString("DATABASE_GRID_TAG_IMPORT", resourceCulture);
            }
        }
        
        public static string DATABASE_GRID_VARIABLE_HEADER_IMPORT {
            get {
                return ResourceManager.GetString("DATABASE_GRID_VARIABLE_HEADER_IMPORT", resourceCulture);
            }
        }
        
        public static string DATABASE_LIST_IMPORT {
            get {
                return ResourceManager.GetString("DATABASE_LIST_IMPORT", resourceCulture);
            }
        }
        
        public static string DATABASE_LIST_TAG_IMPORT {
            get {
                return ResourceManager.GetString("DATABASE_LIST_TAG_IMPORT", resourceCulture);
            }
        }
        
        public static string DatabaseAddedSuccessfully {
            get {
                return ResourceManager.GetString("DatabaseAddedSuccessfully", resourceCulture);
            }
        }
        
        public static string DatabaseAdministration {
            get {
                return ResourceManager.GetString("DatabaseAdministration", resourceCulture);
            }
        }
        
        public static string DatabaseChangeFailed {
            get {
                return ResourceManager.GetString("DatabaseChangeFailed", resourceCulture);
            }
        }
        
        public static string DatabaseChecking {
            get {
                return ResourceManager.GetString("DatabaseChecking", resourceCulture);
            }
        }
        
        public static string DatabaseHasNoCustomForms {
            get {
                return ResourceManager.GetString("DatabaseHasNoCustomForms", resourceCulture);
            }
        }
        
        public static string DatabaseName {
            get {
                return ResourceManager.GetString("DatabaseName", resourceCulture);
            }
        }
        
        public static string DatabaseNotValid {
            get {
                return ResourceManager.GetString("DatabaseNotValid", resourceCulture);
            }
        }
        
        public static string DatabaseRemovedSuccessfully {
            get {
                return ResourceManager.GetString("DatabaseRemovedSuccessfully", resourceCulture);
            }
        }
        
        public static string DatabaseReportingFolder {
            get {
                return ResourceManager.GetString("DatabaseReportingFolder", resourceCulture);
            }
        }
        
        public static string DatabaseReportingFolderDescription {
            get {
                return ResourceManager.GetString("DatabaseReportingFolderDescription", resourceCulture);
            }
        }
        
        public static string DatabaseRequired {
            get {
                return ResourceManager.GetString("DatabaseRequired", resourceCulture);
            }
        }
        
        public static string DatabaseRestoredNotice {
            get {
                return ResourceManager.GetString("DatabaseRestoredNotice", resourceCulture);
            }
        }
        
        public static string Databases {
            get {
                return ResourceManager.GetString("Databases", resourceCulture);
            }
        }
        
        public static string DatabaseUpdatedSuccessfully {
            get {
                return ResourceManager.GetString("DatabaseUpdatedSuccessfully", resourceCulture);
            }
        }
        
        public static string DataBreach {
            get {
                return ResourceManager.GetString("DataBreach", resourceCulture);
            }
        }
        
        public static string DataBySampledDate {
            get {
                return ResourceManager.GetString("DataBySampledDate", resourceCulture);
            }
        }
        
        public static string DataColumns {
            get {
                return ResourceManager.GetString("DataColumns", resourceCulture);
            }
        }
        
        public static string DataComment {
            get {
                return ResourceManager.GetString("DataComment", resourceCulture);
            }
        }
        
        public static string DataCount {
            get {
                return ResourceManager.GetString("DataCount", resourceCulture);
            }
        }
        
        public static string DataEntry {
            get {
                return ResourceManager.GetString("DataEntry", resourceCulture);
            }
        }
        
        public static string DataEntry_NeedAnExampleFile {
            get {
                return ResourceManager.GetString("DataEntry_NeedAnExampleFile", resourceCulture);
            }
        }
        
        public static string DataEntry_NonDataFilesInstruction {
            get {
                return ResourceManager.GetString("DataEntry_NonDataFilesInstruction", resourceCulture);
            }
        }
        
        public static string DataEntry_SampleFileInstruction {
            get {
                return ResourceManager.GetString("DataEntry_SampleFileInstruction", resourceCulture);
            }
        }
        
        public static string DataEntry_SelectFiles {
            get {
                return ResourceManager.GetString("DataEntry_SelectFiles", resourceCulture);
            }
        }
        
        public static string DataEntry_SupportedEmbeddedTypes {
            get {
                return ResourceManager.GetString("DataEntry_SupportedEmbeddedTypes", resourceCulture);
            }
        }
        
        public static string DataEntry_UploadFilesFor {
            get {
                return ResourceManager.GetString("DataEntry_UploadFilesFor", resourceCulture);
            }
        }
        
        public static string DataEntry_UploadFilesInstruction {
            get {
                return ResourceManager.GetString("DataEntry_UploadFilesInstruction", resourceCulture);
            }
        }
        
        public static string DataEntry_UploadFilesTooManyFiles {
            get {
                return ResourceManager.GetString("DataEntry_UploadFilesTooManyFiles", resourceCulture);
            }
        }
        
        public static string DataEntryOptionsSaved {
            get {
                return ResourceManager.GetString("DataEntryOptionsSaved", resourceCulture);
            }
        }
        
        public static string DataFormat {
            get {
                return ResourceManager.GetString("DataFormat", resourceCulture);
            }
        }
        
        public static string DataImport {
            get {
                return ResourceManager.GetString("DataImport", resourceCulture);
            }
        }
        
        public static string DataImporter {
            get {
                return ResourceManager.GetString("DataImporter", resourceCulture);
            }
        }
        
        public static string DataLatitude {
            get {
                return ResourceManager.GetString("DataLatitude", resourceCulture);
            }
        }
        
        public static string DataLongitude {
            get {
                return ResourceManager.GetString("DataLongitude", resourceCulture);
            }
        }
        
        public static string DataLoss {
            get {
                return ResourceManager.GetString("DataLoss", resourceCulture);
            }
        }
        
        public static string DataOptions {
            get {
                return ResourceManager.GetString("DataOptions", resourceCulture);
            }
        }
        
        public static string DataOptionsSaved {
            get {
                return ResourceManager.GetString("DataOptionsSaved", resourceCulture);
            }
        }
        
        public static string DataPoint {
            get {
                return ResourceManager.GetString("DataPoint", resourceCulture);
            }
        }
        
        public static string DataPoints {
            get {
                return ResourceManager.GetString("DataPoints", resourceCulture);
            }
        }
        
        public static string DataQualifierFilter {
            get {
                return ResourceManager.GetString("DataQualifierFilter", resourceCulture);
            }
        }
        
        public static string DataSeries {
            get {
                return ResourceManager.GetString("DataSeries", resourceCulture);
            }
        }
        
        public static string DataSet {
            get {
                return ResourceManager.GetString("DataSet", resourceCulture);
            }
        }
        
        public static string DataSetAccess {
            get {
                return ResourceManager.GetString("DataSetAccess", resourceCulture);
            }
        }
        
        public static string DataSetNoData {
            get {
                return ResourceManager.GetString("DataSetNoData", resourceCulture);
            }
        }
        
        public static string DataSets {
            get {
                return ResourceManager.GetString("DataSets", resourceCulture);
            }
        }
        
        public static string DataSource {
            get {
                return ResourceManager.GetString("DataSource", resourceCulture);
            }
        }
        
        public static string DataSourceFamilies {
            get {
                return ResourceManager.GetString("DataSourceFamilies", resourceCulture);
            }
        }
        
        public static string DataSourceFamily {
            get {
                return ResourceManager.GetString("DataSourceFamily", resourceCulture);
            }
        }
        
        public static string DataSourceFamilyConfirmUpdateSelectionsQuestion {
            get {
                return ResourceManager.GetString("DataSourceFamilyConfirmUpdateSelectionsQuestion", resourceCulture);
            }
        }
        
        public static string DataSourceFamilyLongName {
            get {
                return ResourceManager.GetString("DataSourceFamilyLongName", resourceCulture);
            }
        }
        
        public static string DataSourceFamilyShortName {
            get {
                return ResourceManager.GetString("DataSourceFamilyShortName", resourceCulture);
            }
        }
        
        public static string DataSourceFilter {
            get {
                return ResourceManager.GetString("DataSourceFilter", resourceCulture);
            }
        }
        
        public static string DataSourceManagement {
            get {
                return ResourceManager.GetString("DataSourceManagement", resourceCulture);
            }
        }
        
        public static string DataSourceName {
            get {
                return ResourceManager.GetString("DataSourceName", resourceCulture);
            }
        }
        
        public static string DataSourceRequired {
            get {
                return ResourceManager.GetString("DataSourceRequired", resourceCulture);
            }
        }
        
        public static string DataSources {
            get {
                return ResourceManager.GetString("DataSources", resourceCulture);
            }
        }
        
        public static string DataSourceUdf {
            get {
                return ResourceManager.GetString("DataSourceUdf", resourceCulture);
            }
        }
        
        public static string DataSummary {
            get {
                return ResourceManager.GetString("DataSummary", resourceCulture);
            }
        }
        
        public static string DataTrendDown {
            get {
                return ResourceManager.GetString("DataTrendDown", resourceCulture);
            }
        }
        
        public static string DataTrendNone {
            get {
                return ResourceManager.GetString("DataTrendNone", resourceCulture);
            }
        }
        
        public static string DataTrendStable {
            get {
                return ResourceManager.GetString("DataTrendStable", resourceCulture);
            }
        }
        
        public static string DataTrendUp {
            get {
                return ResourceManager.GetString("DataTrendUp", resourceCulture);
            }
        }
        
        public static string Datavalidation {
            get {
                return ResourceManager.GetString("Datavalidation", resourceCulture);
            }
        }
        
        public static string Datavalidationerrorsandwarnings {
            get {
                return ResourceManager.GetString("Datavalidationerrorsandwarnings", resourceCulture);
            }
        }
        
        public static string DataX {
            get {
                return ResourceManager.GetString("DataX", resourceCulture);
            }
        }
        
        public static string DataY {
            get {
                return ResourceManager.GetString("DataY", resourceCulture);
            }
        }
        
        public static string DataZ {
            get {
                return ResourceManager.GetString("DataZ", resourceCulture);
            }
        }
        
        public static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        public static string DateAddedUpdated {
            get {
                return ResourceManager.GetString("DateAddedUpdated", resourceCulture);
            }
        }
        
        public static string DateAll {
            get {
                return ResourceManager.GetString("DateAll", resourceCulture);
            }
        }
        
        public static string DateCol {
            get {
                return ResourceManager.GetString("DateCol", resourceCulture);
            }
        }
        
        public static string DateComplete {
            get {
                return ResourceManager.GetString("DateComplete", resourceCulture);
            }
        }
        
        public static string Dateendingatthelastwhole {
            get {
                return ResourceManager.GetString("Dateendingatthelastwhole", resourceCulture);
            }
        }
        
        public static string DateFiltered {
            get {
                return ResourceManager.GetString("DateFiltered", resourceCulture);
            }
        }
        
        public static string DateFormat {
            get {
                return ResourceManager.GetString("DateFormat", resourceCulture);
            }
        }
        
        public static string DateFrom {
            get {
                return ResourceManager.GetString("DateFrom", resourceCulture);
            }
        }
        
        public static string DateHeader {
            get {
                return ResourceManager.GetString("DateHeader", resourceCulture);
            }
        }
        
        public static string DateImportedUpdated {
            get {
                return ResourceManager.GetString("DateImportedUpdated", resourceCulture);
            }
        }
        
        public static string DateIsAlreadyInTheGrid {
            get {
                return ResourceManager.GetString("DateIsAlreadyInTheGrid", resourceCulture);
            }
        }
        
        public static string DateIsRequired {
            get {
                return ResourceManager.GetString("DateIsRequired", resourceCulture);
            }
        }
        
        public static string DateOnOrAfterError {
            get {
                return ResourceManager.GetString("DateOnOrAfterError", resourceCulture);
            }
        }
        
        public static string DateOnOrBeforeError {
            get {
                return ResourceManager.GetString("DateOnOrBeforeError", resourceCulture);
            }
        }
        
        public static string DateQuery {
            get {
                return ResourceManager.GetString("DateQuery", resourceCulture);
            }
        }
        
        public static string DateRange {
            get {
                return ResourceManager.GetString("DateRange", resourceCulture);
            }
        }
        
        public static string Daterangetoconsistofthelast {
            get {
                return ResourceManager.GetString("Daterangetoconsistofthelast", resourceCulture);
            }
        }
        
        public static string Daterangetoconsistofthelastwhole {
            get {
                return ResourceManager.GetString("Daterangetoconsistofthelastwhole", resourceCulture);
            }
        }
        
        public static string DateRangeUpperCase {
            get {
                return ResourceManager.GetString("DateRangeUpperCase", resourceCulture);
            }
        }
        
        public static string DateRequired {
            get {
                return ResourceManager.GetString("DateRequired", resourceCulture);
            }
        }
        
        public static string DateRun {
            get {
                return ResourceManager.GetString("DateRun", resourceCulture);
            }
        }
        
        public static string DateSampled {
            get {
                return ResourceManager.GetString("DateSampled", resourceCulture);
            }
        }
        
        public static string DatesCannotBeLaterThanToday {
            get {
                return ResourceManager.GetString("DatesCannotBeLaterThanToday", resourceCulture);
            }
        }
        
        public static string DateSet {
            get {
                return ResourceManager.GetString("DateSet", resourceCulture);
            }
        }
        
        public static string Datestartingatthelast {
            get {
                return ResourceManager.GetString("Datestartingatthelast", resourceCulture);
            }
        }
        
        public static string Datestartingatthelastwhole {
            get {
                return ResourceManager.GetString("Datestartingatthelastwhole", resourceCulture);
            }
        }
        
        public static string DateTaken {
            get {
                return ResourceManager.GetString("DateTaken", resourceCulture);
            }
        }
        
        public static string DateTime {
            get {
                return ResourceManager.GetString("DateTime", resourceCulture);
            }
        }
        
        public static string DateTimeFilter {
            get {
                return ResourceManager.GetString("DateTimeFilter", resourceCulture);
            }
        }
        
        public static string DateTo {
            get {
                return ResourceManager.GetString("DateTo", resourceCulture);
            }
        }
        
        public static string DatumUdf {
            get {
                return ResourceManager.GetString("DatumUdf", resourceCulture);
            }
        }
        
        public static string Day {
            get {
                return ResourceManager.GetString("Day", resourceCulture);
            }
        }
        
        public static string DayBlank {
            get {
                return ResourceManager.GetString("DayBlank", resourceCulture);
            }
        }
        
        public static string DayBlankRule {
            get {
                return ResourceManager.GetString("DayBlankRule", resourceCulture);
            }
        }
        
        public static string DayOfMonth {
            get {
                return ResourceManager.GetString("DayOfMonth", resourceCulture);
            }
        }
        
        public static string Days {
            get {
                return ResourceManager.GetString("Days", resourceCulture);
            }
        }
        
        public static string DdmmyyyyFormat {
            get {
                return ResourceManager.GetString("DdmmyyyyFormat", resourceCulture);
            }
        }
        
        public static string de_home {
            get {
                return ResourceManager.GetString("de_home", resourceCulture);
            }
        }
        
        public static string Deactivated {
            get {
                return ResourceManager.GetString("Deactivated", resourceCulture);
            }
        }
        
        public static string December {
            get {
                return ResourceManager.GetString("December", resourceCulture);
            }
        }
        
        public static string DecimalComma {
            get {
                return ResourceManager.GetString("DecimalComma", resourceCulture);
            }
        }
        
        public static string DecimalMarkMismatchDetection {
            get {
                return ResourceManager.GetString("DecimalMarkMismatchDetection", resourceCulture);
            }
        }
        
        public static string DecimalMarkMismatchDetectionDescription {
            get {
                return ResourceManager.GetString("DecimalMarkMismatchDetectionDescription", resourceCulture);
            }
        }
        
        public static string DecimalPlaces {
            get {
                return ResourceManager.GetString("DecimalPlaces", resourceCulture);
            }
        }
        
        public static string DecimalPlacesDescription {
            get {
                return ResourceManager.GetString("DecimalPlacesDescription", resourceCulture);
            }
        }
        
        public static string DecimalPlacesValidation {
            get {
                return ResourceManager.GetString("DecimalPlacesValidation", resourceCulture);
            }
        }
        
        public static string DecimalPoint {
            get {
                return ResourceManager.GetString("DecimalPoint", resourceCulture);
            }
        }
        
        public static string DecimalSymbol {
            get {
                return ResourceManager.GetString("DecimalSymbol", resourceCulture);
            }
        }
        
        public static string DecimalSymbolDescription {
            get {
                return ResourceManager.GetString("DecimalSymbolDescription", resourceCulture);
            }
        }
        
        public static string DefaultEachLocation {
            get {
                return ResourceManager.GetString("DefaultEachLocation", resourceCulture);
            }
        }
        
        public static string DefaultFormat {
            get {
                return ResourceManager.GetString("DefaultFormat", resourceCulture);
            }
        }
        
        public static string DefaultFormatDescription {
            get {
                return ResourceManager.GetString("DefaultFormatDescription", resourceCulture);
            }
        }
        
        public static string DefaultImporterDateFormat {
            get {
                return ResourceManager.GetString("DefaultImporterDateFormat", resourceCulture);
            }
        }
        
        public static string DefaultImporterDateFormatDescription {
            get {
                return ResourceManager.GetString("DefaultImporterDateFormatDescription", resourceCulture);
            }
        }
        
        public static string DefaultLessThanMultiplier {
            get {
                return ResourceManager.GetString("DefaultLessThanMultiplier", resourceCulture);
            }
        }
        
        public static string DefaultLessThanMultiplierDescription {
            get {
                return ResourceManager.GetString("DefaultLessThanMultiplierDescription", resourceCulture);
            }
        }
        
        public static string DefaultLessThanMultiplierUsedForNewVariables {
            get {
                return ResourceManager.GetString("DefaultLessThanMultiplierUsedForNewVariables", resourceCulture);
            }
        }
        
        public static string DefaultPolarSegments {
            get {
                return ResourceManager.GetString("DefaultPolarSegments", resourceCulture);
            }
        }
        
        public static string DefaultPolarSegmentsDescription {
            get {
                return ResourceManager.GetString("DefaultPolarSegmentsDescription", resourceCulture);
            }
        }
        
        public static string Defaults {
            get {
                return ResourceManager.GetString("Defaults", resourceCulture);
            }
        }
        
        public static string DefaultSystemCulture {
            get {
                return ResourceManager.GetString("DefaultSystemCulture", resourceCulture);
            }
        }
        
        public static string DefaultSystemCultureDescription {
            get {
                return ResourceManager.GetString("DefaultSystemCultureDescription", resourceCulture);
            }
        }
        
        public static string DefaultTextUpdated {
            get {
                return ResourceManager.GetString("DefaultTextUpdated", resourceCulture);
            }
        }
        
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        public static string DeleteBusinessArea {
            get {
                return ResourceManager.GetString("DeleteBusinessArea", resourceCulture);
            }
        }
        
        public static string DeleteCalculation {
            get {
                return ResourceManager.GetString("DeleteCalculation", resourceCulture);
            }
        }
        
        public static string DeleteCommittedRecordsQuestion {
            get {
                return ResourceManager.GetString("DeleteCommittedRecordsQuestion", resourceCulture);
            }
        }
        
        public static string Deleted {
            get {
                return ResourceManager.GetString("Deleted", resourceCulture);
            }
        }
        
        public static string DeleteDataPointConfirm {
            get {
                return ResourceManager.GetString("DeleteDataPointConfirm", resourceCulture);
            }
        }
        
        public static string DeleteDataset {
            get {
                return ResourceManager.GetString("DeleteDataset", resourceCulture);
            }
        }
        
        public static string DeleteDataSourceFamily {
            get {
                return ResourceManager.GetString("DeleteDataSourceFamily", resourceCulture);
            }
        }
        
        public static string DeleteEmailAccountOptions {
            get {
                return ResourceManager.GetString("DeleteEmailAccountOptions", resourceCulture);
            }
        }
        
        public static string DeleteEmailAccountOptionsQuestion {
            get {
                return ResourceManager.GetString("DeleteEmailAccountOptionsQuestion", resourceCulture);
            }
        }
        
        public static string DeleteFile {
            get {
                return ResourceManager.GetString("DeleteFile", resourceCulture);
            }
        }
        
        public static string DeleteFilter {
            get {
                return ResourceManager.GetString("DeleteFilter", resourceCulture);
            }
        }
        
        public static string DeleteImage {
            get {
                return ResourceManager.GetString("DeleteImage", resourceCulture);
            }
        }
        
        public static string DeleteItem {
            get {
                return ResourceManager.GetString("DeleteItem", resourceCulture);
            }
        }
        
        public static string DeleteMultipleObjectQuestion {
            get {
                return ResourceManager.GetString("DeleteMultipleObjectQuestion", resourceCulture);
            }
        }
        
        public static string DeleteObjectQuestion {
            get {
                return ResourceManager.GetString("DeleteObjectQuestion", resourceCulture);
            }
        }
        
        public static string DeleteObjectSuccess {
            get {
                return ResourceManager.GetString("DeleteObjectSuccess", resourceCulture);
            }
        }
        
        public static string DeleteObjectTypeTitle {
            get {
                return ResourceManager.GetString("DeleteObjectTypeTitle", resourceCulture);
            }
        }
        
        public static string DeleteObligation {
            get {
                return ResourceManager.GetString("DeleteObligation", resourceCulture);
            }
        }
        
        public static string DeleteObligationCondition {
            get {
                return ResourceManager.GetString("DeleteObligationCondition", resourceCulture);
            }
        }
        
        public static string DeleteObligationGroup {
            get {
                return ResourceManager.GetString("DeleteObligationGroup", resourceCulture);
            }
        }
        
        public static string DeleteObligationInGroup {
            get {
                return ResourceManager.GetString("DeleteObligationInGroup", resourceCulture);
            }
        }
        
        public static string DeleteOptions {
            get {
                return ResourceManager.GetString("DeleteOptions", resourceCulture);
            }
        }
        
        public static string DeletePolicy {
            get {
                return ResourceManager.GetString("DeletePolicy", resourceCulture);
            }
        }
        
        public static string DeleteRule {
            get {
                return ResourceManager.GetString("DeleteRule", resourceCulture);
            }
        }
        
        public static string DeleteSamplePoint {
            get {
                return ResourceManager.GetString("DeleteSamplePoint", resourceCulture);
            }
        }
        
        public static string DeleteSelectedRecords {
            get {
                return ResourceManager.GetString("DeleteSelectedRecords", resourceCulture);
            }
        }
        
        public static string DeleteTaskRecord {
            get {
                return ResourceManager.GetString("DeleteTaskRecord", resourceCulture);
            }
        }
    }
}
