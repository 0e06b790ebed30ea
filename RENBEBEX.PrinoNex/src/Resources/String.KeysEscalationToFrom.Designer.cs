namespace Resources {
    
    
    internal partial class String {
        
        /// <summary>
        ///   Looks up a localized string similar to Escalation Contact.
        /// </summary>
        internal static string EscalationContact {
            get {
                return ResourceManager.GetString("EscalationContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Escalation Email.
        /// </summary>
        internal static string EscalationEmail {
            get {
                return ResourceManager.GetString("EscalationEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CAPA has been escalated.
        /// 
        ///.
        /// </summary>
        internal static string EscalationEmailDefaultMessage1 {
            get {
                return ResourceManager.GetString("EscalationEmailDefaultMessage1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please investigate the impact to the client (if required).
        /// </summary>
        internal static string EscalationEmailDefaultMessage2 {
            get {
                return ResourceManager.GetString("EscalationEmailDefaultMessage2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please take any required escalation actions.
        /// </summary>
        internal static string EscalationEmailDefaultMessage3 {
            get {
                return ResourceManager.GetString("EscalationEmailDefaultMessage3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event Details.
        /// </summary>
        internal static string EventDetails {
            get {
                return ResourceManager.GetString("EventDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Events.
        /// </summary>
        internal static string Events {
            get {
                return ResourceManager.GetString("Events", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event Type.
        /// </summary>
        internal static string EventType {
            get {
                return ResourceManager.GetString("EventType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to '{0}' {1} exceeds maximum physical limit of {2}.
        /// </summary>
        internal static string ExceedsPhysicalMaximum {
            get {
                return ResourceManager.GetString("ExceedsPhysicalMaximum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excel Templates.
        /// </summary>
        internal static string ExcelTemplates {
            get {
                return ResourceManager.GetString("ExcelTemplates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CertificateThumbprint.
        /// </summary>
        internal static string ExchangeOnline_CertificateThumbprint {
            get {
                return ResourceManager.GetString("ExchangeOnline_CertificateThumbprint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ClientId.
        /// </summary>
        internal static string ExchangeOnline_ClientId {
            get {
                return ResourceManager.GetString("ExchangeOnline_ClientId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Certificate ID must be in GUID format: &lt;GUID&gt;.
        /// </summary>
        internal static string ExchangeOnline_ClientIdInvalid {
            get {
                return ResourceManager.GetString("ExchangeOnline_ClientIdInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Certificate ID cannot be empty.
        /// </summary>
        internal static string ExchangeOnline_ClientIdRequired {
            get {
                return ResourceManager.GetString("ExchangeOnline_ClientIdRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Microsoft 365 Azure AD Client Certificate ID.
        /// </summary>
        internal static string ExchangeOnline_InstanceId {
            get {
                return ResourceManager.GetString("ExchangeOnline_InstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Microsoft 365 Azure AD SCEHME Domain ID must be in GUID format: &lt;GUID&gt;.
        /// </summary>
        internal static string ExchangeOnline_InstanceIdInvalid {
            get {
                return ResourceManager.GetString("ExchangeOnline_InstanceIdInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Microsoft 365 Azure AD SCEHME Domain ID must be in GUID format: &lt;GUID&gt;.
        /// </summary>
        internal static string ExchangeOnline_InstanceIdRequired {
            get {
                return ResourceManager.GetString("ExchangeOnline_InstanceIdRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Id.
        /// </summary>
        internal static string ExchangeOnline_UserId {
            get {
                return ResourceManager.GetString("ExchangeOnline_UserId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Id must be a valid email address from your tenant domain.
        /// </summary>
        internal static string ExchangeOnline_UserIdInvalid {
            get {
                return ResourceManager.GetString("ExchangeOnline_UserIdInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A User Id is required for E-mail notification setup.
        /// </summary>
        internal static string ExchangeOnline_UserIdRequired {
            get {
                return ResourceManager.GetString("ExchangeOnline_UserIdRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All relevant data for the selected expectation will be discarded..
        /// </summary>
        internal static string ExclusionGrid {
            get {
                return ResourceManager.GetString("ExclusionGrid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User ID has been used within the Contact Management System and is disabled, please send an email to have access re-enabled..
        /// </summary>
        internal static string ExistingContactUser {
            get {
                return ResourceManager.GetString("ExistingContactUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Existing Plan.
        /// </summary>
        internal static string ExistingPlan {
            get {
                return ResourceManager.GetString("ExistingPlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Existing visit records pending for the same sampling date will be automatically deleted/sent to recycle bin when this field is submitted for this visit..
        /// </summary>
        internal static string ExistingVisitRecordsWillBeDeleted {
            get {
                return ResourceManager.GetString("ExistingVisitRecordsWillBeDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expect all Sample Types.
        /// </summary>
        internal static string ExpectAllSampleTypes {
            get {
                return ResourceManager.GetString("ExpectAllSampleTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expected Records.
        /// </summary>
        internal static string ExpectedRecords {
            get {
                return ResourceManager.GetString("ExpectedRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expecting value should be greater than {0} {1}.
        /// </summary>
        internal static string ExpectingValueToBeGreaterThan {
            get {
                return ResourceManager.GetString("ExpectingValueToBeGreaterThan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expecting value should be less than {0} {1}.
        /// </summary>
        internal static string ExpectingValueToBeLessThan {
            get {
                return ResourceManager.GetString("ExpectingValueToBeLessThan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export.
        /// </summary>
        internal static string Export {
            get {
                return ResourceManager.GetString("Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Data.
        /// </summary>
        internal static string ExportData {
            get {
                return ResourceManager.GetString("ExportData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compliance CSV.
        /// </summary>
        internal static string ExportDataCompliance {
            get {
                return ResourceManager.GetString("ExportDataCompliance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exceptions.
        /// </summary>
        internal static string ExportDataExceptions {
            get {
                return ResourceManager.GetString("ExportDataExceptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Odour Report Extended Information.
        /// </summary>
        internal static string ExportDataExtendedInformationCSV {
            get {
                return ResourceManager.GetString("ExportDataExtendedInformationCSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aggregated Data.
        /// </summary>
        internal static string ExportDataGridAggregatedSourceCSV {
            get {
                return ResourceManager.GetString("ExportDataGridAggregatedSourceCSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data.
        /// </summary>
        internal static string ExportDataGridCSV {
            get {
                return ResourceManager.GetString("ExportDataGridCSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Entry.
        /// </summary>
        internal static string ExportDataGridDataEntryCSV {
            get {
                return ResourceManager.GetString("ExportDataGridDataEntryCSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data with Coordinates.
        /// </summary>
        internal static string ExportDataGridDatawithCoordinatesCSV {
            get {
                return ResourceManager.GetString("ExportDataGridDatawithCoordinatesCSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List.
        /// </summary>
        internal static string ExportDataListCSV {
            get {
                return ResourceManager.GetString("ExportDataListCSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MPR.
        /// </summary>
        internal static string ExportDataMPR {
            get {
                return ResourceManager.GetString("ExportDataMPR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export File Name.
        /// </summary>
        internal static string ExportFileName {
            get {
                return ResourceManager.GetString("ExportFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Format.
        /// </summary>
        internal static string ExportFormat {
            get {
                return ResourceManager.GetString("ExportFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Plan.
        /// </summary>
        internal static string ExportPlan {
            get {
                return ResourceManager.GetString("ExportPlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exports.
        /// </summary>
        internal static string Exports {
            get {
                return ResourceManager.GetString("Exports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export to CSV.
        /// </summary>
        internal static string ExportToCSV {
            get {
                return ResourceManager.GetString("ExportToCSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export to Excel.
        /// </summary>
        internal static string ExportToExcel {
            get {
                return ResourceManager.GetString("ExportToExcel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Visits for the next.
        /// </summary>
        internal static string ExportVisitsForTheNext {
            get {
                return ResourceManager.GetString("ExportVisitsForTheNext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Factors Grids.
        /// </summary>
        internal static string FactorGrid {
            get {
                return ResourceManager.GetString("FactorGrid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Factory.
        /// </summary>
        internal static string Factory {
            get {
                return ResourceManager.GetString("Factory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fail.
        /// </summary>
        internal static string Fail {
            get {
                return ResourceManager.GetString("Fail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed.
        /// </summary>
        internal static string Failed {
            get {
                return ResourceManager.GetString("Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed - Duplicates.
        /// </summary>
        internal static string FailedDuplicates {
            get {
                return ResourceManager.GetString("FailedDuplicates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed {0}. Exception: {1}.
        /// </summary>
        internal static string FailedErrorUnknownAtHeaderSearch {
            get {
                return ResourceManager.GetString("FailedErrorUnknownAtHeaderSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed. Importer type {0} not supported.
        /// </summary>
        internal static string FailedImporterTypeNotSupported {
            get {
                return ResourceManager.GetString("FailedImporterTypeNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed - Incorrect Structure.
        /// </summary>
        internal static string FailedIncorrectStructure {
            get {
                return ResourceManager.GetString("FailedIncorrectStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed - Invalid.
        /// </summary>
        internal static string FailedInvalidRecords {
            get {
                return ResourceManager.GetString("FailedInvalidRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed {0}. No data parsed from {1}.
        /// </summary>
        internal static string FailedToApplyHeaderAliases {
            get {
                return ResourceManager.GetString("FailedToApplyHeaderAliases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed {0}. No data parsed from {1}.
        /// </summary>
        internal static string FailedToCombineHeaderRows {
            get {
                return ResourceManager.GetString("FailedToCombineHeaderRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to commit.
        /// </summary>
        internal static string FailedToCommit {
            get {
                return ResourceManager.GetString("FailedToCommit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to connect to the database.
        /// </summary>
        internal static string FailedToConnectToTheDb {
            get {
                return ResourceManager.GetString("FailedToConnectToTheDb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to convert to Datatable.
        /// </summary>
        internal static string FailedToConvertToTable {
            get {
                return ResourceManager.GetString("FailedToConvertToTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incorrect Format.
        /// </summary>
        internal static string FailedToFindHeaderRow {
            get {
                return ResourceManager.GetString("FailedToFindHeaderRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to Get.
        /// </summary>
        internal static string FailedToGet {
            get {
                return ResourceManager.GetString("FailedToGet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to get Dataset List.
        /// </summary>
        internal static string FailedToGetDatasetList {
            get {
                return ResourceManager.GetString("FailedToGetDatasetList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to get Report Selections for Designer.
        /// </summary>
        internal static string FailedToGetReportSelections {
            get {
                return ResourceManager.GetString("FailedToGetReportSelections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to get Role Selections for Users Maintenance.
        /// </summary>
        internal static string FailedToGetRoleSelections {
            get {
                return ResourceManager.GetString("FailedToGetRoleSelections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to get User Selections for Users Maintenance.
        /// </summary>
        internal static string FailedToGetUserSelections {
            get {
                return ResourceManager.GetString("FailedToGetUserSelections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to Initialise Data Transfer.
        /// </summary>
        internal static string FailedToInitialiseTransfer {
            get {
                return ResourceManager.GetString("FailedToInitialiseTransfer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to map the column types.
        /// </summary>
        internal static string FailedToMapColumnTypes {
            get {
                return ResourceManager.GetString("FailedToMapColumnTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to migrate the file to blob storage.
        /// </summary>
        internal static string FailedToMigrateFile {
            get {
                return ResourceManager.GetString("FailedToMigrateFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed Transfer.
        /// </summary>
        internal static string FailedToTransfer {
            get {
                return ResourceManager.GetString("FailedToTransfer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed - Unresolved.
        /// </summary>
        internal static string FailedUnresolved {
            get {
                return ResourceManager.GetString("FailedUnresolved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed - Value Column Missing.
        /// </summary>
        internal static string FailedValueColumnMissing {
            get {
                return ResourceManager.GetString("FailedValueColumnMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failure.
        /// </summary>
        internal static string Failure {
            get {
                return ResourceManager.GetString("Failure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to False.
        /// </summary>
        internal static string False {
            get {
                return ResourceManager.GetString("False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fast Track Samples.
        /// </summary>
        internal static string FastTrackSamples {
            get {
                return ResourceManager.GetString("FastTrackSamples", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Favourites.
        /// </summary>
        internal static string Favourites {
            get {
                return ResourceManager.GetString("Favourites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Favourite successfully shared.
        /// </summary>
        internal static string FavouriteShareSuccess {
            get {
                return ResourceManager.GetString("FavouriteShareSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature.
        /// </summary>
        internal static string Feature {
            get {
                return ResourceManager.GetString("Feature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 0.
        /// </summary>
        internal static string Feature0 {
            get {
                return ResourceManager.GetString("Feature0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 1.
        /// </summary>
        internal static string Feature1 {
            get {
                return ResourceManager.GetString("Feature1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 10.
        /// </summary>
        internal static string Feature10 {
            get {
                return ResourceManager.GetString("Feature10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 1001.
        /// </summary>
        internal static string Feature1001 {
            get {
                return ResourceManager.GetString("Feature1001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 1002.
        /// </summary>
        internal static string Feature1002 {
            get {
                return ResourceManager.GetString("Feature1002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 1003.
        /// </summary>
        internal static string Feature1003 {
            get {
                return ResourceManager.GetString("Feature1003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 1004.
        /// </summary>
        internal static string Feature1004 {
            get {
                return ResourceManager.GetString("Feature1004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 1005.
        /// </summary>
        internal static string Feature1005 {
            get {
                return ResourceManager.GetString("Feature1005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 1006.
        /// </summary>
        internal static string Feature1006 {
            get {
                return ResourceManager.GetString("Feature1006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 11.
        /// </summary>
        internal static string Feature11 {
            get {
                return ResourceManager.GetString("Feature11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 12.
        /// </summary>
        internal static string Feature12 {
            get {
                return ResourceManager.GetString("Feature12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 13.
        /// </summary>
        internal static string Feature13 {
            get {
                return ResourceManager.GetString("Feature13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 14.
        /// </summary>
        internal static string Feature14 {
            get {
                return ResourceManager.GetString("Feature14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 15.
        /// </summary>
        internal static string Feature15 {
            get {
                return ResourceManager.GetString("Feature15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 16.
        /// </summary>
        internal static string Feature16 {
            get {
                return ResourceManager.GetString("Feature16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 17.
        /// </summary>
        internal static string Feature17 {
            get {
                return ResourceManager.GetString("Feature17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 18.
        /// </summary>
        internal static string Feature18 {
            get {
                return ResourceManager.GetString("Feature18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 19.
        /// </summary>
        internal static string Feature19 {
            get {
                return ResourceManager.GetString("Feature19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 2.
        /// </summary>
        internal static string Feature2 {
            get {
                return ResourceManager.GetString("Feature2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 20.
        /// </summary>
        internal static string Feature20 {
            get {
                return ResourceManager.GetString("Feature20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 3.
        /// </summary>
        internal static string Feature3 {
            get {
                return ResourceManager.GetString("Feature3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 4.
        /// </summary>
        internal static string Feature4 {
            get {
                return ResourceManager.GetString("Feature4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 5.
        /// </summary>
        internal static string Feature5 {
            get {
                return ResourceManager.GetString("Feature5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 6.
        /// </summary>
        internal static string Feature6 {
            get {
                return ResourceManager.GetString("Feature6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 7.
        /// </summary>
        internal static string Feature7 {
            get {
                return ResourceManager.GetString("Feature7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 8.
        /// </summary>
        internal static string Feature8 {
            get {
                return ResourceManager.GetString("Feature8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature 9.
        /// </summary>
        internal static string Feature9 {
            get {
                return ResourceManager.GetString("Feature9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature Access.
        /// </summary>
        internal static string FeatureAccess {
            get {
                return ResourceManager.GetString("FeatureAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature Key.
        /// </summary>
        internal static string FeatureKey {
            get {
                return ResourceManager.GetString("FeatureKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature not activated.
        /// </summary>
        internal static string FeatureNotActivated {
            get {
                return ResourceManager.GetString("FeatureNotActivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature not enabled.
        /// </summary>
        internal static string FeatureNotEnabled {
            get {
                return ResourceManager.GetString("FeatureNotEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature Packages.
        /// </summary>
        internal static string FeaturePackages {
            get {
                return ResourceManager.GetString("FeaturePackages", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Features.
        /// </summary>
        internal static string Features {
            get {
                return ResourceManager.GetString("Features", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature Licenses Granted.
        /// </summary>
        internal static string Feature_GrantedCount {
            get {
                return ResourceManager.GetString("Feature_GrantedCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Feature Licenses in Use.
        /// </summary>
        internal static string Feature_UsedCount {
            get {
                return ResourceManager.GetString("Feature_UsedCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to February.
        /// </summary>
        internal static string February {
            get {
                return ResourceManager.GetString("February", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Field.
        /// </summary>
        internal static string Field {
            get {
                return ResourceManager.GetString("Field", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Field Name.
        /// </summary>
        internal static string FieldName {
            get {
                return ResourceManager.GetString("FieldName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New field options saved.
        /// </summary>
        internal static string FieldOptionsSaved {
            get {
                return ResourceManager.GetString("FieldOptionsSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Field results overdue.
        /// </summary>
        internal static string FieldResultsOverdue {
            get {
                return ResourceManager.GetString("FieldResultsOverdue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Field results pending.
        /// </summary>
        internal static string FieldResultsPending {
            get {
                return ResourceManager.GetString("FieldResultsPending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fields.
        /// </summary>
        internal static string Fields {
            get {
                return ResourceManager.GetString("Fields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File.
        /// </summary>
        internal static string File {
            get {
                return ResourceManager.GetString("File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File cannot be found.
        /// </summary>
        internal static string Filecannotbefound {
            get {
                return ResourceManager.GetString("Filecannotbefound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Download.
        /// </summary>
        internal static string FileDownload {
            get {
                return ResourceManager.GetString("FileDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File failed to import.
        /// </summary>
        internal static string Filefailedtoimport {
            get {
                return ResourceManager.GetString("Filefailedtoimport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Format.
        /// </summary>
        internal static string FileFormat {
            get {
                return ResourceManager.GetString("FileFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importable Types.
        /// </summary>
        internal static string FileFormatNotSupported {
            get {
                return ResourceManager.GetString("FileFormatNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Import.
        /// </summary>
        internal static string FileImport {
            get {
                return ResourceManager.GetString("FileImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Importer.
        /// </summary>
        internal static string FileImporter {
            get {
                return ResourceManager.GetString("FileImporter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Import Location.
        /// </summary>
        internal static string FileImportLocation {
            get {
                return ResourceManager.GetString("FileImportLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File.
        /// </summary>
        internal static string Filename {
            get {
                return ResourceManager.GetString("Filename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Files.
        /// </summary>
        internal static string Files {
            get {
                return ResourceManager.GetString("Files", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Files in Importer.
        /// </summary>
        internal static string FilesInImporter {
            get {
                return ResourceManager.GetString("FilesInImporter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Size.
        /// </summary>
        internal static string FileSize {
            get {
                return ResourceManager.GetString("FileSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Files that have not been linked to a Data Flow.
        /// </summary>
        internal static string FilesNoLinks {
            get {
                return ResourceManager.GetString("FilesNoLinks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Status.
        /// </summary>
        internal static string Filestatus {
            get {
                return ResourceManager.GetString("Filestatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Files Today.
        /// </summary>
        internal static string FilesToday {
            get {
                return ResourceManager.GetString("FilesToday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File successfully imported.
        /// </summary>
        internal static string Filesuccessfullyimported {
            get {
                return ResourceManager.GetString("Filesuccessfullyimported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Files Uploaded.
        /// </summary>
        internal static string FilesUploaded {
            get {
                return ResourceManager.GetString("FilesUploaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Exclusions.
        /// </summary>
        internal static string FileTypeExclusionList {
            get {
                return ResourceManager.GetString("FileTypeExclusionList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All file types will be imported except the file types in the exclusion list.  Each file type must be separated by a semicolon.  File types are case insensitive.
        /// </summary>
        internal static string FileTypeExclusionListDescription {
            get {
                return ResourceManager.GetString("FileTypeExclusionListDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Types.
        /// </summary>
        internal static string FileTypes {
            get {
                return ResourceManager.GetString("FileTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Upload.
        /// </summary>
        internal static string FileUpload {
            get {
                return ResourceManager.GetString("FileUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File uploaded.
        /// </summary>
        internal static string FileUploaded {
            get {
                return ResourceManager.GetString("FileUploaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File uploaded and linked.
        /// </summary>
        internal static string FileUploadedandLinked {
            get {
                return ResourceManager.GetString("FileUploadedandLinked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fill.
        /// </summary>
        internal static string Fill {
            get {
                return ResourceManager.GetString("Fill", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fill Area.
        /// </summary>
        internal static string FillArea {
            get {
                return ResourceManager.GetString("FillArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Name.
        /// </summary>
        internal static string FillCode {
            get {
                return ResourceManager.GetString("FillCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fill UDF.
        /// </summary>
        internal static string FillUdf {
            get {
                return ResourceManager.GetString("FillUdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter.
        /// </summary>
        internal static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter Based On.
        /// </summary>
        internal static string FilterBasedOn {
            get {
                return ResourceManager.GetString("FilterBasedOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter By.
        /// </summary>
        internal static string FilterBy {
            get {
                return ResourceManager.GetString("FilterBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter By Action Date.
        /// </summary>
        internal static string FilterByActionDate {
            get {
                return ResourceManager.GetString("FilterByActionDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter By Date.
        /// </summary>
        internal static string FilterByDate {
            get {
                return ResourceManager.GetString("FilterByDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter By Date Type.
        /// </summary>
        internal static string FilterByDateType {
            get {
                return ResourceManager.GetString("FilterByDateType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter By Days of the Week.
        /// </summary>
        internal static string FilterByDaysOfTheWeek {
            get {
                return ResourceManager.GetString("FilterByDaysOfTheWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter By Email Date.
        /// </summary>
        internal static string FilterByEmailDate {
            get {
                return ResourceManager.GetString("FilterByEmailDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter By Month.
        /// </summary>
        internal static string FilterByMonth {
            get {
                return ResourceManager.GetString("FilterByMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter By Plan Type.
        /// </summary>
        internal static string FilterByPlanType {
            get {
                return ResourceManager.GetString("FilterByPlanType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter By Text.
        /// </summary>
        internal static string FilterByText {
            get {
                return ResourceManager.GetString("FilterByText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter By Time of the Day.
        /// </summary>
        internal static string FilterByTimeOfDay {
            get {
                return ResourceManager.GetString("FilterByTimeOfDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter Constraints.
        /// </summary>
        internal static string FilterConstraints {
            get {
                return ResourceManager.GetString("FilterConstraints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter Controls.
        /// </summary>
        internal static string FilterControls {
            get {
                return ResourceManager.GetString("FilterControls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filtered Dataset.
        /// </summary>
        internal static string FilteredDataSet {
            get {
                return ResourceManager.GetString("FilteredDataSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Applied filter is no longer valid since its associated user defined field is deleted..
        /// </summary>
        internal static string FilterInvalidSinceUserDefinedFieldDeleted {
            get {
                return ResourceManager.GetString("FilterInvalidSinceUserDefinedFieldDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter List.
        /// </summary>
        internal static string FilterList {
            get {
                return ResourceManager.GetString("FilterList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter Location.
        /// </summary>
        internal static string FilterLocation {
            get {
                return ResourceManager.GetString("FilterLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter Name.
        /// </summary>
        internal static string FilterName {
            get {
                return ResourceManager.GetString("FilterName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter Ooo.
        /// </summary>
        internal static string FilterOoo {
            get {
                return ResourceManager.GetString("FilterOoo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter Selection.
        /// </summary>
        internal static string FilterSelection {
            get {
                return ResourceManager.GetString("FilterSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selection Lists.
        /// </summary>
        internal static string FilterSelectionLists {
            get {
                return ResourceManager.GetString("FilterSelectionLists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Begins With.
        /// </summary>
        internal static string Filter_BeginsWith {
            get {
                return ResourceManager.GetString("Filter_BeginsWith", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Between.
        /// </summary>
        internal static string Filter_Between {
            get {
                return ResourceManager.GetString("Filter_Between", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contains.
        /// </summary>
        internal static string Filter_Contains {
            get {
                return ResourceManager.GetString("Filter_Contains", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start time is greater than or equal to end time..
        /// </summary>
        internal static string Filter_datetime_between_invalid {
            get {
                return ResourceManager.GetString("Filter_datetime_between_invalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value exceeds the maximum allowed time..
        /// </summary>
        internal static string Filter_datetime_exceed_max {
            get {
                return ResourceManager.GetString("Filter_datetime_exceed_max", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value is less than the minimum allowed time..
        /// </summary>
        internal static string Filter_datetime_exceed_min {
            get {
                return ResourceManager.GetString("Filter_datetime_exceed_min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time is invalid..
        /// </summary>
        internal static string Filter_datetime_invalid {
            get {
                return ResourceManager.GetString("Filter_datetime_invalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Does Not Begin With.
        /// </summary>
        internal static string Filter_DoesntBeginWith {
            get {
                return ResourceManager.GetString("Filter_DoesntBeginWith", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Does Not Contain.
        /// </summary>
        internal static string Filter_DoesntContain {
            get {
                return ResourceManager.GetString("Filter_DoesntContain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Does Not End With.
        /// </summary>
        internal static string Filter_DoesntEndWith {
            get {
                return ResourceManager.GetString("Filter_DoesntEndWith", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to required.
        /// </summary>
        internal static string Filter_EmptyValue {
            get {
                return ResourceManager.GetString("Filter_EmptyValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ends With.
        /// </summary>
        internal static string Filter_EndsWith {
            get {
                return ResourceManager.GetString("Filter_EndsWith", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Equals.
        /// </summary>
        internal static string Filter_Equal {
            get {
                return ResourceManager.GetString("Filter_Equal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Greater Than.
        /// </summary>
        internal static string Filter_Greater {
            get {
                return ResourceManager.GetString("Filter_Greater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Greater Than or Equal To.
        /// </summary>
        internal static string Filter_GreaterOrEqual {
            get {
                return ResourceManager.GetString("Filter_GreaterOrEqual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is In.
        /// </summary>
        internal static string Filter_In {
            get {
                return ResourceManager.GetString("Filter_In", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Empty.
        /// </summary>
        internal static string Filter_IsEmpty {
            get {
                return ResourceManager.GetString("Filter_IsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Not Empty.
        /// </summary>
        internal static string Filter_IsNotEmpty {
            get {
                return ResourceManager.GetString("Filter_IsNotEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Not Null.
        /// </summary>
        internal static string Filter_IsNotNull {
            get {
                return ResourceManager.GetString("Filter_IsNotNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Null.
        /// </summary>
        internal static string Filter_IsNull {
            get {
                return ResourceManager.GetString("Filter_IsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Less Than.
        /// </summary>
        internal static string Filter_Less {
            get {
                return ResourceManager.GetString("Filter_Less", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Less Than or Equal To.
        /// </summary>
        internal static string Filter_LessOrEqual {
            get {
                return ResourceManager.GetString("Filter_LessOrEqual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Filter Selected.
        /// </summary>
        internal static string Filter_NoFilterSelected {
            get {
                return ResourceManager.GetString("Filter_NoFilterSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value must be a boolean.
        /// </summary>
        internal static string Filter_NotABoolean {
            get {
                return ResourceManager.GetString("Filter_NotABoolean", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value must be an integer.
        /// </summary>
        internal static string Filter_NotAnInteger {
            get {
                return ResourceManager.GetString("Filter_NotAnInteger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value must be a number.
        /// </summary>
        internal static string Filter_NotANumber {
            get {
                return ResourceManager.GetString("Filter_NotANumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value must be a real number.
        /// </summary>
        internal static string Filter_NotARealNumber {
            get {
                return ResourceManager.GetString("Filter_NotARealNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Not Between.
        /// </summary>
        internal static string Filter_NotBetween {
            get {
                return ResourceManager.GetString("Filter_NotBetween", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Does Not Equal.
        /// </summary>
        internal static string Filter_NotEqual {
            get {
                return ResourceManager.GetString("Filter_NotEqual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Not In.
        /// </summary>
        internal static string Filter_NotIn {
            get {
                return ResourceManager.GetString("Filter_NotIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Value Selected.
        /// </summary>
        internal static string Filter_NoValueSelected {
            get {
                return ResourceManager.GetString("Filter_NoValueSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From value cannot be equal to or higher than less (or equal) value.
        /// </summary>
        internal static string Filter_number_between_invalid {
            get {
                return ResourceManager.GetString("Filter_number_between_invalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value exceeds the maximum allowed.
        /// </summary>
        internal static string Filter_number_exceed_max {
            get {
                return ResourceManager.GetString("Filter_number_exceed_max", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value is lower than the minimum allowed.
        /// </summary>
        internal static string Filter_number_exceed_min {
            get {
                return ResourceManager.GetString("Filter_number_exceed_min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value is not multiple of {0}.
        /// </summary>
        internal static string Filter_number_wrong_step {
            get {
                return ResourceManager.GetString("Filter_number_wrong_step", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operator value must be a multiple of {0}..
        /// </summary>
        internal static string Filter_operator_not_multiple {
            get {
                return ResourceManager.GetString("Filter_operator_not_multiple", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value must be {0} characters or less..
        /// </summary>
        internal static string Filter_string_exceed_max_length {
            get {
                return ResourceManager.GetString("Filter_string_exceed_max_length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value must be {0} characters or more..
        /// </summary>
        internal static string Filter_string_exceed_min_length {
            get {
                return ResourceManager.GetString("Filter_string_exceed_min_length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value is not matching the format {0}..
        /// </summary>
        internal static string Filter_string_invalid_format {
            get {
                return ResourceManager.GetString("Filter_string_invalid_format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The group is empty.
        /// </summary>
        internal static string Filter_TheGroupIsEmpty {
            get {
                return ResourceManager.GetString("Filter_TheGroupIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First Name.
        /// </summary>
        internal static string FirstName {
            get {
                return ResourceManager.GetString("FirstName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sampler Comments.
        /// </summary>
        internal static string FirstUserComment {
            get {
                return ResourceManager.GetString("FirstUserComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Five Years.
        /// </summary>
        internal static string FiveYears {
            get {
                return ResourceManager.GetString("FiveYears", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fixed.
        /// </summary>
        internal static string Fixed {
            get {
                return ResourceManager.GetString("Fixed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fixed Date Range.
        /// </summary>
        internal static string FixedDateRange {
            get {
                return ResourceManager.GetString("FixedDateRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder already exists.
        /// </summary>
        internal static string FolderAlreadyExists {
            get {
                return ResourceManager.GetString("FolderAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder name is required.
        /// </summary>
        internal static string FolderNameIsRequired {
            get {
                return ResourceManager.GetString("FolderNameIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go to link.
        /// </summary>
        internal static string FollowLink {
            get {
                return ResourceManager.GetString("FollowLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forbidden.
        /// </summary>
        internal static string Forbidden {
            get {
                return ResourceManager.GetString("Forbidden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Force Interpolation Next.
        /// </summary>
        internal static string ForceInterpNext {
            get {
                return ResourceManager.GetString("ForceInterpNext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Force Interpolation Previous.
        /// </summary>
        internal static string ForceInterpPrev {
            get {
                return ResourceManager.GetString("ForceInterpPrev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Form.
        /// </summary>
        internal static string Form {
            get {
                return ResourceManager.GetString("Form", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format.
        /// </summary>
        internal static string Format {
            get {
                return ResourceManager.GetString("Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Form Management.
        /// </summary>
        internal static string FormSelectionAdmin {
            get {
                return ResourceManager.GetString("FormSelectionAdmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select from the data types listed below to receive their description to add to your Form.
        /// </summary>
        internal static string Form_NewDataType_DataTypeDescription {
            get {
                return ResourceManager.GetString("Form_NewDataType_DataTypeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose from one of the data types below.
        /// </summary>
        internal static string Form_NewDataType_promptDataType {
            get {
                return ResourceManager.GetString("Form_NewDataType_promptDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Form Content.
        /// </summary>
        internal static string Form_NewDataType_Title {
            get {
                return ResourceManager.GetString("Form_NewDataType_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fortnightly.
        /// </summary>
        internal static string Fortnightly {
            get {
                return ResourceManager.GetString("Fortnightly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Free.
        /// </summary>
        internal static string Free {
            get {
                return ResourceManager.GetString("Free", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Free Databases.
        /// </summary>
        internal static string FreeDatabases {
            get {
                return ResourceManager.GetString("FreeDatabases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Freetextbox.
        /// </summary>
        internal static string Freetextbox {
            get {
                return ResourceManager.GetString("Freetextbox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frequency.
        /// </summary>
        internal static string Frequency {
            get {
                return ResourceManager.GetString("Frequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Friday.
        /// </summary>
        internal static string Friday {
            get {
                return ResourceManager.GetString("Friday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From.
        /// </summary>
        internal static string From {
            get {
                return ResourceManager.GetString("From", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From Date is required.
        /// </summary>
        internal static string FromDateRequired {
            get {
                return ResourceManager.GetString("FromDateRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From Sampling Date.
        /// </summary>
        internal static string FromSamplingDate {
            get {
                return ResourceManager.GetString("FromSamplingDate", resourceCulture);
            }
        }
    }
}
