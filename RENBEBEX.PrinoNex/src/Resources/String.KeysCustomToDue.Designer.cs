namespace Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class String {
        
        /// <summary>
        ///   Looks up a localized string similar to Custom Calculation.
        /// </summary>
        internal static string CustomCalculation {
            get {
                return ResourceManager.GetString("CustomCalculation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom Exports.
        /// </summary>
        internal static string CustomExports {
            get {
                return ResourceManager.GetString("CustomExports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom Form.
        /// </summary>
        internal static string CustomForm {
            get {
                return ResourceManager.GetString("CustomForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom Forms.
        /// </summary>
        internal static string CustomForms {
            get {
                return ResourceManager.GetString("CustomForms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom Frequency.
        /// </summary>
        internal static string CustomFrequency {
            get {
                return ResourceManager.GetString("CustomFrequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customise Site.
        /// </summary>
        internal static string CustomiseSite {
            get {
                return ResourceManager.GetString("CustomiseSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daily.
        /// </summary>
        internal static string Daily {
            get {
                return ResourceManager.GetString("Daily", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dam.
        /// </summary>
        internal static string Dam {
            get {
                return ResourceManager.GetString("Dam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard.
        /// </summary>
        internal static string Dashboard {
            get {
                return ResourceManager.GetString("Dashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add a dashboard.
        /// </summary>
        internal static string DashboardAdd {
            get {
                return ResourceManager.GetString("DashboardAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set as default.
        /// </summary>
        internal static string DashboardDefault {
            get {
                return ResourceManager.GetString("DashboardDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting this dashboard will also delete any shared dashboards created from it.
        ///
        ///Are you sure you want to continue?.
        /// </summary>
        internal static string DashboardDeleteSharesWarning {
            get {
                return ResourceManager.GetString("DashboardDeleteSharesWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Description.
        /// </summary>
        internal static string DashboardDescription {
            get {
                return ResourceManager.GetString("DashboardDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit dashboard.
        /// </summary>
        internal static string DashboardEdit {
            get {
                return ResourceManager.GetString("DashboardEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Name.
        /// </summary>
        internal static string DashboardName {
            get {
                return ResourceManager.GetString("DashboardName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Name required.
        /// </summary>
        internal static string DashboardNameRequired {
            get {
                return ResourceManager.GetString("DashboardNameRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Report.
        /// </summary>
        internal static string DashboardReport {
            get {
                return ResourceManager.GetString("DashboardReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Settings.
        /// </summary>
        internal static string DashboardSettings {
            get {
                return ResourceManager.GetString("DashboardSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You do not have permission to save this widget.
        /// </summary>
        internal static string DashboardWidgetForbidden {
            get {
                return ResourceManager.GetString("DashboardWidgetForbidden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Widget Settings.
        /// </summary>
        internal static string DashboardWidgetSettings {
            get {
                return ResourceManager.GetString("DashboardWidgetSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Widget title.
        /// </summary>
        internal static string DashboardWidgetTitle {
            get {
                return ResourceManager.GetString("DashboardWidgetTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data.
        /// </summary>
        internal static string Data {
            get {
                return ResourceManager.GetString("Data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database.
        /// </summary>
        internal static string Database {
            get {
                return ResourceManager.GetString("Database", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The database was added successfully.
        /// </summary>
        internal static string DatabaseAddedSuccessfully {
            get {
                return ResourceManager.GetString("DatabaseAddedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Administration.
        /// </summary>
        internal static string DatabaseAdministration {
            get {
                return ResourceManager.GetString("DatabaseAdministration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The database update failed. Please check the database update logs for more information.
        /// </summary>
        internal static string DatabaseChangeFailed {
            get {
                return ResourceManager.GetString("DatabaseChangeFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checking database connection....
        /// </summary>
        internal static string DatabaseChecking {
            get {
                return ResourceManager.GetString("DatabaseChecking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This database has no custom forms.
        /// </summary>
        internal static string DatabaseHasNoCustomForms {
            get {
                return ResourceManager.GetString("DatabaseHasNoCustomForms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Name.
        /// </summary>
        internal static string DatabaseName {
            get {
                return ResourceManager.GetString("DatabaseName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was a problem with the specified configuration. Please check that the connection string is valid..
        /// </summary>
        internal static string DatabaseNotValid {
            get {
                return ResourceManager.GetString("DatabaseNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The database was removed successfully.
        /// </summary>
        internal static string DatabaseRemovedSuccessfully {
            get {
                return ResourceManager.GetString("DatabaseRemovedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reporting Folder.
        /// </summary>
        internal static string DatabaseReportingFolder {
            get {
                return ResourceManager.GetString("DatabaseReportingFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Previously, reporting folder was mandatory to be set. Deleting a folder will stop the ability to enable auto-generation of the folder for reports..
        /// </summary>
        internal static string DatabaseReportingFolderDescription {
            get {
                return ResourceManager.GetString("DatabaseReportingFolderDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In order to proceed, the schemas managed by this application should be updated using the Database update tool..
        /// </summary>
        internal static string DatabaseRestoredNotice {
            get {
                return ResourceManager.GetString("DatabaseRestoredNotice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Databases.
        /// </summary>
        internal static string Databases {
            get {
                return ResourceManager.GetString("Databases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The database was updated successfully.
        /// </summary>
        internal static string DatabaseUpdatedSuccessfully {
            get {
                return ResourceManager.GetString("DatabaseUpdatedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database deleted.
        /// </summary>
        internal static string Database_Deleted {
            get {
                return ResourceManager.GetString("Database_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag.
        /// </summary>
        internal static string DATABASE_GRID_TAG_IMPORT {
            get {
                return ResourceManager.GetString("DATABASE_GRID_TAG_IMPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VARIABLE.
        /// </summary>
        internal static string DATABASE_GRID_VARIABLE_HEADER_IMPORT {
            get {
                return ResourceManager.GetString("DATABASE_GRID_VARIABLE_HEADER_IMPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Listing for importer.
        /// </summary>
        internal static string DATABASE_LIST_IMPORT {
            get {
                return ResourceManager.GetString("DATABASE_LIST_IMPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tags for importer.
        /// </summary>
        internal static string DATABASE_LIST_TAG_IMPORT {
            get {
                return ResourceManager.GetString("DATABASE_LIST_TAG_IMPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Breach.
        /// </summary>
        internal static string DataBreach {
            get {
                return ResourceManager.GetString("DataBreach", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Entry By Sampled Date.
        /// </summary>
        internal static string DataBySampledDate {
            get {
                return ResourceManager.GetString("DataBySampledDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Columns.
        /// </summary>
        internal static string DataColumns {
            get {
                return ResourceManager.GetString("DataColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Count.
        /// </summary>
        internal static string DataCount {
            get {
                return ResourceManager.GetString("DataCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Entry.
        /// </summary>
        internal static string DataEntry {
            get {
                return ResourceManager.GetString("DataEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data entry options saved.
        /// </summary>
        internal static string DataEntryOptionsSaved {
            get {
                return ResourceManager.GetString("DataEntryOptionsSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have uploaded no files.
        /// </summary>
        internal static string DataEntry_NeedAnExampleFile {
            get {
                return ResourceManager.GetString("DataEntry_NeedAnExampleFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If importing for types other than Data , Data Entry By Sampled Day and Data Entry By Sampling Date, please note that there is no auto identification.
        /// </summary>
        internal static string DataEntry_NonDataFilesInstruction {
            get {
                return ResourceManager.GetString("DataEntry_NonDataFilesInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload one file representative of each importing format.           .
        /// </summary>
        internal static string DataEntry_SampleFileInstruction {
            get {
                return ResourceManager.GetString("DataEntry_SampleFileInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select one or more files to upload.
        /// </summary>
        internal static string DataEntry_SelectFiles {
            get {
                return ResourceManager.GetString("DataEntry_SelectFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The following embedded data types are supported.
        /// </summary>
        internal static string DataEntry_SupportedEmbeddedTypes {
            get {
                return ResourceManager.GetString("DataEntry_SupportedEmbeddedTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload files for the best match identification.
        /// </summary>
        internal static string DataEntry_UploadFilesFor {
            get {
                return ResourceManager.GetString("DataEntry_UploadFilesFor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The application will then try to identify the best match option for the importer for each file uploaded..
        /// </summary>
        internal static string DataEntry_UploadFilesInstruction {
            get {
                return ResourceManager.GetString("DataEntry_UploadFilesInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A maximum of 300 files can be uploaded at a time.
        /// </summary>
        internal static string DataEntry_UploadFilesTooManyFiles {
            get {
                return ResourceManager.GetString("DataEntry_UploadFilesTooManyFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Format.
        /// </summary>
        internal static string DataFormat {
            get {
                return ResourceManager.GetString("DataFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Import.
        /// </summary>
        internal static string DataImport {
            get {
                return ResourceManager.GetString("DataImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importer.
        /// </summary>
        internal static string DataImporter {
            get {
                return ResourceManager.GetString("DataImporter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Options.
        /// </summary>
        internal static string DataOptions {
            get {
                return ResourceManager.GetString("DataOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data options saved.
        /// </summary>
        internal static string DataOptionsSaved {
            get {
                return ResourceManager.GetString("DataOptionsSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Point.
        /// </summary>
        internal static string DataPoint {
            get {
                return ResourceManager.GetString("DataPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Points.
        /// </summary>
        internal static string DataPoints {
            get {
                return ResourceManager.GetString("DataPoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Qualifier.
        /// </summary>
        internal static string DataQualifier {
            get {
                return ResourceManager.GetString("DataQualifier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Qualifiers.
        /// </summary>
        internal static string DataQualifiers {
            get {
                return ResourceManager.GetString("DataQualifiers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Qualifiers Filter.
        /// </summary>
        internal static string DataQualifiersFilter {
            get {
                return ResourceManager.GetString("DataQualifiersFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Series.
        /// </summary>
        internal static string DataSeries {
            get {
                return ResourceManager.GetString("DataSeries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Set.
        /// </summary>
        internal static string DataSet {
            get {
                return ResourceManager.GetString("DataSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no data sets for this dataset.
        /// </summary>
        internal static string DataSetNoData {
            get {
                return ResourceManager.GetString("DataSetNoData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Sets.
        /// </summary>
        internal static string DataSets {
            get {
                return ResourceManager.GetString("DataSets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data source.
        /// </summary>
        internal static string DataSource {
            get {
                return ResourceManager.GetString("DataSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data source families.
        /// </summary>
        internal static string DataSourceFamilies {
            get {
                return ResourceManager.GetString("DataSourceFamilies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Source Family.
        /// </summary>
        internal static string DataSourceFamily {
            get {
                return ResourceManager.GetString("DataSourceFamily", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to create a new version of the data source family using the updated selections?.
        /// </summary>
        internal static string DataSourceFamilyConfirmUpdateSelectionsQuestion {
            get {
                return ResourceManager.GetString("DataSourceFamilyConfirmUpdateSelectionsQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data source family long name.
        /// </summary>
        internal static string DataSourceFamilyLongName {
            get {
                return ResourceManager.GetString("DataSourceFamilyLongName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data source family short name.
        /// </summary>
        internal static string DataSourceFamilyShortName {
            get {
                return ResourceManager.GetString("DataSourceFamilyShortName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Source Management.
        /// </summary>
        internal static string DataSourceManagement {
            get {
                return ResourceManager.GetString("DataSourceManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data source name.
        /// </summary>
        internal static string DataSourceName {
            get {
                return ResourceManager.GetString("DataSourceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Sources.
        /// </summary>
        internal static string DataSources {
            get {
                return ResourceManager.GetString("DataSources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Sources UDF.
        /// </summary>
        internal static string DataSourceUdf {
            get {
                return ResourceManager.GetString("DataSourceUdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Summary.
        /// </summary>
        internal static string DataSummary {
            get {
                return ResourceManager.GetString("DataSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download key trend indicator: downwards trend.
        /// </summary>
        internal static string DataTrendDown {
            get {
                return ResourceManager.GetString("DataTrendDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download key trend indicator: no trend.
        /// </summary>
        internal static string DataTrendNone {
            get {
                return ResourceManager.GetString("DataTrendNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download key trend indicator: trend is stable.
        /// </summary>
        internal static string DataTrendStable {
            get {
                return ResourceManager.GetString("DataTrendStable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download key trend indicator: upwards trend.
        /// </summary>
        internal static string DataTrendUp {
            get {
                return ResourceManager.GetString("DataTrendUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data validation.
        /// </summary>
        internal static string Datavalidation {
            get {
                return ResourceManager.GetString("Datavalidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data validation errors and warnings.
        /// </summary>
        internal static string Datavalidationerrorsandwarnings {
            get {
                return ResourceManager.GetString("Datavalidationerrorsandwarnings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data-X.
        /// </summary>
        internal static string DataX {
            get {
                return ResourceManager.GetString("DataX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data-Y.
        /// </summary>
        internal static string DataY {
            get {
                return ResourceManager.GetString("DataY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data-Z.
        /// </summary>
        internal static string DataZ {
            get {
                return ResourceManager.GetString("DataZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date.
        /// </summary>
        internal static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date-All.
        /// </summary>
        internal static string DateAll {
            get {
                return ResourceManager.GetString("DateAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Col.
        /// </summary>
        internal static string DateCol {
            get {
                return ResourceManager.GetString("DateCol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Complete.
        /// </summary>
        internal static string DateComplete {
            get {
                return ResourceManager.GetString("DateComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date format.
        /// </summary>
        internal static string DateFormat {
            get {
                return ResourceManager.GetString("DateFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date From.
        /// </summary>
        internal static string DateFrom {
            get {
                return ResourceManager.GetString("DateFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Header.
        /// </summary>
        internal static string DateHeader {
            get {
                return ResourceManager.GetString("DateHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date imported/updated.
        /// </summary>
        internal static string DateImportedUpdated {
            get {
                return ResourceManager.GetString("DateImportedUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The date must be on or after 1753-01-01.
        /// </summary>
        internal static string DateOnOrAfterError {
            get {
                return ResourceManager.GetString("DateOnOrAfterError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Query.
        /// </summary>
        internal static string DateQuery {
            get {
                return ResourceManager.GetString("DateQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Range.
        /// </summary>
        internal static string DateRange {
            get {
                return ResourceManager.GetString("DateRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date range to consist of the last.
        /// </summary>
        internal static string Daterangetoconsistofthelast {
            get {
                return ResourceManager.GetString("Daterangetoconsistofthelast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date range to consist of the last whole physical quarter.
        /// </summary>
        internal static string Daterangetoconsistofthelastwhole {
            get {
                return ResourceManager.GetString("Daterangetoconsistofthelastwhole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date required.
        /// </summary>
        internal static string DateRequired {
            get {
                return ResourceManager.GetString("DateRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Run.
        /// </summary>
        internal static string DateRun {
            get {
                return ResourceManager.GetString("DateRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Sampled.
        /// </summary>
        internal static string DateSampled {
            get {
                return ResourceManager.GetString("DateSampled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dates can not be later than today&apos;s date..
        /// </summary>
        internal static string DatesCannotBeLaterThanToday {
            get {
                return ResourceManager.GetString("DatesCannotBeLaterThanToday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Time.
        /// </summary>
        internal static string DateTime {
            get {
                return ResourceManager.GetString("DateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Time Filter.
        /// </summary>
        internal static string DateTimeFilter {
            get {
                return ResourceManager.GetString("DateTimeFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date To.
        /// </summary>
        internal static string DateTo {
            get {
                return ResourceManager.GetString("DateTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datum Udf.
        /// </summary>
        internal static string DatumUdf {
            get {
                return ResourceManager.GetString("DatumUdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Day.
        /// </summary>
        internal static string Day {
            get {
                return ResourceManager.GetString("Day", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Day is Blank.
        /// </summary>
        internal static string DayBlank {
            get {
                return ResourceManager.GetString("DayBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Day Blank Rule.
        /// </summary>
        internal static string DayBlankRule {
            get {
                return ResourceManager.GetString("DayBlankRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Days.
        /// </summary>
        internal static string Days {
            get {
                return ResourceManager.GetString("Days", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to dd/m/yyyy.
        /// </summary>
        internal static string DdmmyyyyFormat {
            get {
                return ResourceManager.GetString("DdmmyyyyFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to December.
        /// </summary>
        internal static string December {
            get {
                return ResourceManager.GetString("December", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decimal Comma.
        /// </summary>
        internal static string DecimalComma {
            get {
                return ResourceManager.GetString("DecimalComma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decimal Mark Mismatch Detection.
        /// </summary>
        internal static string DecimalMarkMismatchDetection {
            get {
                return ResourceManager.GetString("DecimalMarkMismatchDetection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Look for and flag values that use the non-standard decimal mark of comma, in the standard decimal mark of point. Primarily of benefit to installations with locales that are not United States..
        /// </summary>
        internal static string DecimalMarkMismatchDetectionDescription {
            get {
                return ResourceManager.GetString("DecimalMarkMismatchDetectionDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decimal Places.
        /// </summary>
        internal static string DecimalPlaces {
            get {
                return ResourceManager.GetString("DecimalPlaces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of decimal places to use in all output..
        /// </summary>
        internal static string DecimalPlacesDescription {
            get {
                return ResourceManager.GetString("DecimalPlacesDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decimal places must be between 1 and 9.
        /// </summary>
        internal static string DecimalPlacesValidation {
            get {
                return ResourceManager.GetString("DecimalPlacesValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decimal Point.
        /// </summary>
        internal static string DecimalPoint {
            get {
                return ResourceManager.GetString("DecimalPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Each Location.
        /// </summary>
        internal static string DefaultEachLocation {
            get {
                return ResourceManager.GetString("DefaultEachLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Format.
        /// </summary>
        internal static string DefaultFormat {
            get {
                return ResourceManager.GetString("DefaultFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When adding new variables, the default format will be this value..
        /// </summary>
        internal static string DefaultFormatDescription {
            get {
                return ResourceManager.GetString("DefaultFormatDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Importer Date Format.
        /// </summary>
        internal static string DefaultImporterDateFormat {
            get {
                return ResourceManager.GetString("DefaultImporterDateFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Used to set what the defailt setting is when creating an importer..
        /// </summary>
        internal static string DefaultImporterDateFormatDescription {
            get {
                return ResourceManager.GetString("DefaultImporterDateFormatDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Less Than Multiplier.
        /// </summary>
        internal static string DefaultLessThanMultiplier {
            get {
                return ResourceManager.GetString("DefaultLessThanMultiplier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiplier used to determine the default value for non-detect data..
        /// </summary>
        internal static string DefaultLessThanMultiplierDescription {
            get {
                return ResourceManager.GetString("DefaultLessThanMultiplierDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default value for less than values.
        /// </summary>
        internal static string DefaultLessThanMultiplierUsedForNewVariables {
            get {
                return ResourceManager.GetString("DefaultLessThanMultiplierUsedForNewVariables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Name.
        /// </summary>
        internal static string DefaultName {
            get {
                return ResourceManager.GetString("DefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defaults.
        /// </summary>
        internal static string Defaults {
            get {
                return ResourceManager.GetString("Defaults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Text Updated.
        /// </summary>
        internal static string DefaultTextUpdated {
            get {
                return ResourceManager.GetString("DefaultTextUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Number of Wind Rose Segments.
        /// </summary>
        internal static string DefaultWindRoseSegments {
            get {
                return ResourceManager.GetString("DefaultWindRoseSegments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The default number of wind rose segments to use in wind rose reporting. All new rose charts will use this setting..
        /// </summary>
        internal static string DefaultWindRoseSegmentsDescription {
            get {
                return ResourceManager.GetString("DefaultWindRoseSegmentsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        internal static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete your business area called &apos;{0}&apos;?.
        /// </summary>
        internal static string DeleteBusinessArea {
            get {
                return ResourceManager.GetString("DeleteBusinessArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete the committed records?.
        /// </summary>
        internal static string DeleteCommittedRecordsQuestion {
            get {
                return ResourceManager.GetString("DeleteCommittedRecordsQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleted.
        /// </summary>
        internal static string Deleted {
            get {
                return ResourceManager.GetString("Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to remove the Data Point &apos;{0}&apos; from this Dataset?.
        /// </summary>
        internal static string DeleteDataPointConfirm {
            get {
                return ResourceManager.GetString("DeleteDataPointConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Dataset.
        /// </summary>
        internal static string DeleteDataset {
            get {
                return ResourceManager.GetString("DeleteDataset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to remove the data source family &apos;{0}&apos; from the database?.
        /// </summary>
        internal static string DeleteDataSourceFamily {
            get {
                return ResourceManager.GetString("DeleteDataSourceFamily", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete File.
        /// </summary>
        internal static string DeleteFile {
            get {
                return ResourceManager.GetString("DeleteFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete your filter called &apos;{0}&apos;?.
        /// </summary>
        internal static string DeleteFilter {
            get {
                return ResourceManager.GetString("DeleteFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Image.
        /// </summary>
        internal static string DeleteImage {
            get {
                return ResourceManager.GetString("DeleteImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Item.
        /// </summary>
        internal static string DeleteItem {
            get {
                return ResourceManager.GetString("DeleteItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete {0}?.
        /// </summary>
        internal static string DeleteMultipleObjectQuestion {
            get {
                return ResourceManager.GetString("DeleteMultipleObjectQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete this {0}?.
        /// </summary>
        internal static string DeleteObjectQuestion {
            get {
                return ResourceManager.GetString("DeleteObjectQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} deleted successfully.
        /// </summary>
        internal static string DeleteObjectSuccess {
            get {
                return ResourceManager.GetString("DeleteObjectSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete {0}.
        /// </summary>
        internal static string DeleteObjectTypeTitle {
            get {
                return ResourceManager.GetString("DeleteObjectTypeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete your obligation called &apos;{0}&apos;?.
        /// </summary>
        internal static string DeleteObligation {
            get {
                return ResourceManager.GetString("DeleteObligation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete your obligation condition called &apos;{0}&apos;?.
        /// </summary>
        internal static string DeleteObligationCondition {
            get {
                return ResourceManager.GetString("DeleteObligationCondition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete your obligation group called &apos;{0}&apos;?.
        /// </summary>
        internal static string DeleteObligationGroup {
            get {
                return ResourceManager.GetString("DeleteObligationGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete your obligation called &apos;{0}&apos; in group &apos;{1}&apos;?.
        /// </summary>
        internal static string DeleteObligationInGroup {
            get {
                return ResourceManager.GetString("DeleteObligationInGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete your condition called &apos;{0}&apos;?.
        /// </summary>
        internal static string DeletePolicy {
            get {
                return ResourceManager.GetString("DeletePolicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete {0}?.
        /// </summary>
        internal static string DeleteRule {
            get {
                return ResourceManager.GetString("DeleteRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete {0} sample points?.
        /// </summary>
        internal static string DeleteSamplePoint {
            get {
                return ResourceManager.GetString("DeleteSamplePoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete the selected records?.
        /// </summary>
        internal static string DeleteSelectedRecords {
            get {
                return ResourceManager.GetString("DeleteSelectedRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete your task &apos;{0}&apos;?.
        /// </summary>
        internal static string DeleteTaskRecord {
            get {
                return ResourceManager.GetString("DeleteTaskRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete your user called &apos;{0}&apos;?.
        /// </summary>
        internal static string DeleteUser {
            get {
                return ResourceManager.GetString("DeleteUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete your user defined field &apos;{0}&apos;?.
        /// </summary>
        internal static string DeleteUserDefinedField {
            get {
                return ResourceManager.GetString("DeleteUserDefinedField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete your user defined field group &apos;{0}&apos;?.
        /// </summary>
        internal static string DeleteUserDefinedFieldGroup {
            get {
                return ResourceManager.GetString("DeleteUserDefinedFieldGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete your user defined field &apos;{0}&apos; in group &apos;{1}&apos;?.
        /// </summary>
        internal static string DeleteUserDefinedFieldInGroups {
            get {
                return ResourceManager.GetString("DeleteUserDefinedFieldInGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete the User Defined Field &apos;{0}&apos;? This will remove all of the User Defined Field information as well as any Sample Points created specifically for this Datum.
        ///
        ///Do you want to continue?.
        /// </summary>
        internal static string DeleteUserDefinedFieldWarning {
            get {
                return ResourceManager.GetString("DeleteUserDefinedFieldWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete visit.
        /// </summary>
        internal static string DeleteVisit {
            get {
                return ResourceManager.GetString("DeleteVisit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected visit(s) have been deleted.
        /// </summary>
        internal static string DeleteVisitSuccessful {
            get {
                return ResourceManager.GetString("DeleteVisitSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Widget.
        /// </summary>
        internal static string DeleteWidget {
            get {
                return ResourceManager.GetString("DeleteWidget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Dataset.
        /// </summary>
        internal static string DeletingDataset {
            get {
                return ResourceManager.GetString("DeletingDataset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Depth From.
        /// </summary>
        internal static string DepthFrom {
            get {
                return ResourceManager.GetString("DepthFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Depth From must equal the Ending Depth for the previous range ({0}).
        /// </summary>
        internal static string DepthFromMustEqualPreviousDepthTo {
            get {
                return ResourceManager.GetString("DepthFromMustEqualPreviousDepthTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Depth To.
        /// </summary>
        internal static string DepthTo {
            get {
                return ResourceManager.GetString("DepthTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Depth To must be greater than the starting depth ({0}).
        /// </summary>
        internal static string DepthToMustBeGreaterThanDepthFrom {
            get {
                return ResourceManager.GetString("DepthToMustBeGreaterThanDepthFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description2.
        /// </summary>
        internal static string Description2 {
            get {
                return ResourceManager.GetString("Description2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deselect All.
        /// </summary>
        internal static string DeselectAll {
            get {
                return ResourceManager.GetString("DeselectAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Desktop login.
        /// </summary>
        internal static string DesktopLogin {
            get {
                return ResourceManager.GetString("DesktopLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Desktop login password.
        /// </summary>
        internal static string DesktopLoginPassword {
            get {
                return ResourceManager.GetString("DesktopLoginPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Desktop login user.
        /// </summary>
        internal static string DesktopLoginUser {
            get {
                return ResourceManager.GetString("DesktopLoginUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Destination.
        /// </summary>
        internal static string Destination {
            get {
                return ResourceManager.GetString("Destination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Destination Type.
        /// </summary>
        internal static string DestinationType {
            get {
                return ResourceManager.GetString("DestinationType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detailed Obligations Report.
        /// </summary>
        internal static string DetailedObligationsReport {
            get {
                return ResourceManager.GetString("DetailedObligationsReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detailed Obligations Report for Last 12 Months.
        /// </summary>
        internal static string DetailedObligationsReportLast12Months {
            get {
                return ResourceManager.GetString("DetailedObligationsReportLast12Months", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detailed Obligations Report for Last 3 Months.
        /// </summary>
        internal static string DetailedObligationsReportLast3Months {
            get {
                return ResourceManager.GetString("DetailedObligationsReportLast3Months", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detailed Obligations Status Report.
        /// </summary>
        internal static string DetailedObligationsStatusReport {
            get {
                return ResourceManager.GetString("DetailedObligationsStatusReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detailed Obligations Status Report (2 months past to 2 months future).
        /// </summary>
        internal static string DetailedObligationsStatusReport2monthspastandfuture {
            get {
                return ResourceManager.GetString("DetailedObligationsStatusReport2monthspastandfuture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detailed Obligations Status Report (15 month time-frame).
        /// </summary>
        internal static string DetailedObligationsStatusReportYearAhead {
            get {
                return ResourceManager.GetString("DetailedObligationsStatusReportYearAhead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Details.
        /// </summary>
        internal static string Details {
            get {
                return ResourceManager.GetString("Details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detection.
        /// </summary>
        internal static string Detection {
            get {
                return ResourceManager.GetString("Detection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Name.
        /// </summary>
        internal static string DeviceName {
            get {
                return ResourceManager.GetString("DeviceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to de_home.
        /// </summary>
        internal static string de_home {
            get {
                return ResourceManager.GetString("de_home", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diameter.
        /// </summary>
        internal static string Diameter {
            get {
                return ResourceManager.GetString("Diameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Different.
        /// </summary>
        internal static string Different {
            get {
                return ResourceManager.GetString("Different", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Different reference location for each sample point.
        /// </summary>
        internal static string DifferentReferenceLocationForEachSamplePoint {
            get {
                return ResourceManager.GetString("DifferentReferenceLocationForEachSamplePoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discard and continue.
        /// </summary>
        internal static string DiscardAndContinue {
            get {
                return ResourceManager.GetString("DiscardAndContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to discard your data ?.
        /// </summary>
        internal static string DiscardDataAreYouSure {
            get {
                return ResourceManager.GetString("DiscardDataAreYouSure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disclaimer or Footer.
        /// </summary>
        internal static string DisclaimerOrFooter {
            get {
                return ResourceManager.GetString("DisclaimerOrFooter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disclaimer or Footer Text.
        /// </summary>
        internal static string DisclaimerOrFooterDescription {
            get {
                return ResourceManager.GetString("DisclaimerOrFooterDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dismiss.
        /// </summary>
        internal static string Dismiss {
            get {
                return ResourceManager.GetString("Dismiss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display name.
        /// </summary>
        internal static string DisplayName {
            get {
                return ResourceManager.GetString("DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Name.
        /// </summary>
        internal static string DisplayNameAdmin {
            get {
                return ResourceManager.GetString("DisplayNameAdmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The default name to be displayed to the end user..
        /// </summary>
        internal static string DisplayNameDescription {
            get {
                return ResourceManager.GetString("DisplayNameDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Resource.
        /// </summary>
        internal static string DisplayResourceAdmin {
            get {
                return ResourceManager.GetString("DisplayResourceAdmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dna Helix.
        /// </summary>
        internal static string Dna_Helix {
            get {
                return ResourceManager.GetString("Dna-Helix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The document is currently unavailable and cannot be downloaded. Please try again later..
        /// </summary>
        internal static string DocumentUnavailable {
            get {
                return ResourceManager.GetString("DocumentUnavailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to view document..
        /// </summary>
        internal static string DocumentUnavailableForViewing {
            get {
                return ResourceManager.GetString("DocumentUnavailableForViewing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do not commit ?.
        /// </summary>
        internal static string DoNotCommit {
            get {
                return ResourceManager.GetString("DoNotCommit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t merge.
        /// </summary>
        internal static string DoNotMergeMonitoringSchedule {
            get {
                return ResourceManager.GetString("DoNotMergeMonitoringSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do not Override.
        /// </summary>
        internal static string DoNotOverride {
            get {
                return ResourceManager.GetString("DoNotOverride", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do not respond to sender.
        /// </summary>
        internal static string DoNotRespondToSender {
            get {
                return ResourceManager.GetString("DoNotRespondToSender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t apply any dynamic filtering.
        /// </summary>
        internal static string DontApplyAnyDynamicFiltering {
            get {
                return ResourceManager.GetString("DontApplyAnyDynamicFiltering", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double Quotes.
        /// </summary>
        internal static string DoubleQuotes {
            get {
                return ResourceManager.GetString("DoubleQuotes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download.
        /// </summary>
        internal static string Download {
            get {
                return ResourceManager.GetString("Download", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download chart.
        /// </summary>
        internal static string DownloadChart {
            get {
                return ResourceManager.GetString("DownloadChart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloaded.
        /// </summary>
        internal static string Downloaded {
            get {
                return ResourceManager.GetString("Downloaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloaded Visits.
        /// </summary>
        internal static string DownloadedVisits {
            get {
                return ResourceManager.GetString("DownloadedVisits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download File.
        /// </summary>
        internal static string DownloadFile {
            get {
                return ResourceManager.GetString("DownloadFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download Report.
        /// </summary>
        internal static string DownloadReport {
            get {
                return ResourceManager.GetString("DownloadReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to copy this value for all the sample points?.
        /// </summary>
        internal static string DoYouWantToCopyThisValueForAllTheSamplePoints {
            get {
                return ResourceManager.GetString("DoYouWantToCopyThisValueForAllTheSamplePoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to remove ${0} samples?.
        /// </summary>
        internal static string DoYouWantToRemove {
            get {
                return ResourceManager.GetString("DoYouWantToRemove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to revert to automatic scheduling?.
        /// </summary>
        internal static string DoYouWantToRevertToAutomaticScheduling {
            get {
                return ResourceManager.GetString("DoYouWantToRevertToAutomaticScheduling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to save unsaved changes and continue?.
        /// </summary>
        internal static string DoYouWantToSaveUnsavedChangesAndContinue {
            get {
                return ResourceManager.GetString("DoYouWantToSaveUnsavedChangesAndContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drag and drop sample points to move them to a different Monitoring Location or remove from the map..
        /// </summary>
        internal static string DragAndDropSamplePoints {
            get {
                return ResourceManager.GetString("DragAndDropSamplePoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drag Order.
        /// </summary>
        internal static string DragOrder {
            get {
                return ResourceManager.GetString("DragOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Draw Area.
        /// </summary>
        internal static string DrawArea {
            get {
                return ResourceManager.GetString("DrawArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drilling Method.
        /// </summary>
        internal static string DrillingMethod {
            get {
                return ResourceManager.GetString("DrillingMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dropdownlist.
        /// </summary>
        internal static string Dropdownlist {
            get {
                return ResourceManager.GetString("Dropdownlist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DueDate.
        /// </summary>
        internal static string DueDate {
            get {
                return ResourceManager.GetString("DueDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Due date is required.
        /// </summary>
        internal static string DueDateRequired {
            get {
                return ResourceManager.GetString("DueDateRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Due in 7 days / 30 days / 365 days.
        /// </summary>
        internal static string DueInProgress {
            get {
                return ResourceManager.GetString("DueInProgress", resourceCulture);
            }
        }
    }
}
