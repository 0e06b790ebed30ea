namespace RENBEBEX.PrinoNex.App_GlobalResources {
    using System;
    
    
    public partial class String {

        /// <summary>
        ///   Looks up a localized string similar to Please enter a value between [resLowerGraphingRecords] and [resUpperGraphingLimit].
        /// </summary>
        public static string PleaseEnterAValueBetweenGraphingRecords {
            get {
                return ResourceManager.GetString("PleaseEnterAValueBetweenGraphingRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter a value between zero and one hundred.
        /// </summary>
        public static string PleaseEnterAValueBetweenPercentage {
            get {
                return ResourceManager.GetString("PleaseEnterAValueBetweenPercentage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter a value between zero and one.
        /// </summary>
        public static string PleaseEnterAValueBetweenZeroOne {
            get {
                return ResourceManager.GetString("PleaseEnterAValueBetweenZeroOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter a number into both fields.
        /// </summary>
        public static string PleaseEnterNumberIntoBothFields {
            get {
                return ResourceManager.GetString("PleaseEnterNumberIntoBothFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter a number into both wind-speed fields.
        /// </summary>
        public static string PleaseEnterNumberIntoBothWindSpeedFields {
            get {
                return ResourceManager.GetString("PleaseEnterNumberIntoBothWindSpeedFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter valid date and time..
        /// </summary>
        public static string PleaseEnterValidDateTime {
            get {
                return ResourceManager.GetString("PleaseEnterValidDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter valid &apos;To&apos; and &apos;From&apos; dates..
        /// </summary>
        public static string PleaseEnterValidToAndFromDates {
            get {
                return ResourceManager.GetString("PleaseEnterValidToAndFromDates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please fill in all fields..
        /// </summary>
        public static string PleaseFillInAllFields {
            get {
                return ResourceManager.GetString("PleaseFillInAllFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please complete all required settings highlighted in RED..
        /// </summary>
        public static string PleaseFillInRequiredFields {
            get {
                return ResourceManager.GetString("PleaseFillInRequiredFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please scale your logo&apos;s height to 20px..
        /// </summary>
        public static string PleaseScaleYourLogoHeight {
            get {
                return ResourceManager.GetString("PleaseScaleYourLogoHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select an image file..
        /// </summary>
        public static string PleaseSelectAnImageFile {
            get {
                return ResourceManager.GetString("PleaseSelectAnImageFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select one of the options..
        /// </summary>
        public static string PleaseSelectAnOption {
            get {
                return ResourceManager.GetString("PleaseSelectAnOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select a threshold rule..
        /// </summary>
        public static string PleaseSelectAThresholdRule {
            get {
                return ResourceManager.GetString("PleaseSelectAThresholdRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select at least one calculation..
        /// </summary>
        public static string PleaseSelectAtLeastOneCalculation {
            get {
                return ResourceManager.GetString("PleaseSelectAtLeastOneCalculation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select how you would like to save this selection.
        /// </summary>
        public static string Pleaseselecthowyouwouldliketosavethisselection {
            get {
                return ResourceManager.GetString("Pleaseselecthowyouwouldliketosavethisselection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select obligation..
        /// </summary>
        public static string PleaseSelectObligation {
            get {
                return ResourceManager.GetString("PleaseSelectObligation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select a report file name..
        /// </summary>
        public static string PleaseSelectReportFileName {
            get {
                return ResourceManager.GetString("PleaseSelectReportFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select the dates and times to be used..
        /// </summary>
        public static string PleaseSelectTheDatesAndTimesToBeUsed {
            get {
                return ResourceManager.GetString("PleaseSelectTheDatesAndTimesToBeUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please wait while the file is imported. This may take several minutes..
        /// </summary>
        public static string PleaseWaitWhileTheFileIsImported {
            get {
                return ResourceManager.GetString("PleaseWaitWhileTheFileIsImported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [resDBTablesRENBEBEX_Sample_Point]  Vs [resDBTablesRENBEBEX_Parameter]  Vs [resDBTablesRENBEBEX_Result].
        /// </summary>
        public static string PlotTitle {
            get {
                return ResourceManager.GetString("PlotTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poison.
        /// </summary>
        public static string Poison {
            get {
                return ResourceManager.GetString("Poison", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Polar Chart.
        /// </summary>
        public static string PolarChart {
            get {
                return ResourceManager.GetString("PolarChart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Polar Charts.
        /// </summary>
        public static string PolarCharts {
            get {
                return ResourceManager.GetString("PolarCharts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Polar Range.
        /// </summary>
        public static string PolarRange {
            get {
                return ResourceManager.GetString("PolarRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Range of values that will be eligible for conversion to polar charts.
        /// </summary>
        public static string PolarRangeDescription {
            get {
                return ResourceManager.GetString("PolarRangeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Policies.
        /// </summary>
        public static string Policies {
            get {
                return ResourceManager.GetString("Policies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Policy Created.
        /// </summary>
        public static string PolicyCreated {
            get {
                return ResourceManager.GetString("PolicyCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Policy Deleted.
        /// </summary>
        public static string PolicyDeleted {
            get {
                return ResourceManager.GetString("PolicyDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Policy Management.
        /// </summary>
        public static string PolicyManagement {
            get {
                return ResourceManager.GetString("PolicyManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Policy Saved.
        /// </summary>
        public static string PolicySaved {
            get {
                return ResourceManager.GetString("PolicySaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Policy Tree.
        /// </summary>
        public static string PolicyTree {
            get {
                return ResourceManager.GetString("PolicyTree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Policy Tree Admin.
        /// </summary>
        public static string PolicyTreeAdmin {
            get {
                return ResourceManager.GetString("PolicyTreeAdmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [resDBTablesRENBEBEX_Analysis_Commentary] headers to show in sample profile with their respective index.
        /// </summary>
        public static string PortalCommentaryVariables {
            get {
                return ResourceManager.GetString("PortalCommentaryVariables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paragraph of text to be displayed under header on Web Portal.
        /// </summary>
        public static string PortalDisclaimerText {
            get {
                return ResourceManager.GetString("PortalDisclaimerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [resDBTablesRENBEBEX_Analysis_Exception] headers to show in sample profile with their respective index.
        /// </summary>
        public static string PortalExceptionVariables {
            get {
                return ResourceManager.GetString("PortalExceptionVariables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [resDBTablesRENBEBEX_Sample_Type] euqivalents to show in dropdown with their respective index.
        /// </summary>
        public static string PortalSampleTypes {
            get {
                return ResourceManager.GetString("PortalSampleTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Postcode.
        /// </summary>
        public static string Postcode {
            get {
                return ResourceManager.GetString("Postcode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Predefined Calculation.
        /// </summary>
        public static string PredefinedCalculation {
            get {
                return ResourceManager.GetString("PredefinedCalculation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Predefined Calculations.
        /// </summary>
        public static string PredefinedCalculations {
            get {
                return ResourceManager.GetString("PredefinedCalculations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preferences.
        /// </summary>
        public static string Preferences {
            get {
                return ResourceManager.GetString("Preferences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prefix the results with a &apos;less than&apos; sign..
        /// </summary>
        public static string PrefixResultWithLessThan {
            get {
                return ResourceManager.GetString("PrefixResultWithLessThan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prefix with &apos;less than&apos;.
        /// </summary>
        public static string PrefixWithLessThan {
            get {
                return ResourceManager.GetString("PrefixWithLessThan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preparing Map Link.
        /// </summary>
        public static string PreparingMapLink {
            get {
                return ResourceManager.GetString("PreparingMapLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your pre-processing script ran successfully however, all records were rejected by the script before saving.
        /// </summary>
        public static string PreProcessorAborted {
            get {
                return ResourceManager.GetString("PreProcessorAborted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your pre-processing script ran successfully but didn&apos;t change any data..
        /// </summary>
        public static string PreProcessorNotRequired {
            get {
                return ResourceManager.GetString("PreProcessorNotRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File upload successful and your pre-processing script ran successfully.
        /// </summary>
        public static string PreProcessorSuccessful {
            get {
                return ResourceManager.GetString("PreProcessorSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your pre-processing script ran into an unknown error and was aborted..
        /// </summary>
        public static string PreProcessorUnknownError {
            get {
                return ResourceManager.GetString("PreProcessorUnknownError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preservative.
        /// </summary>
        public static string Preservative {
            get {
                return ResourceManager.GetString("Preservative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preservatives.
        /// </summary>
        public static string Preservatives {
            get {
                return ResourceManager.GetString("Preservatives", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preset Calculation.
        /// </summary>
        public static string PresetCalculation {
            get {
                return ResourceManager.GetString("PresetCalculation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Previous.
        /// </summary>
        public static string Previous {
            get {
                return ResourceManager.GetString("Previous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Previous Readings.
        /// </summary>
        public static string PreviousReadings {
            get {
                return ResourceManager.GetString("PreviousReadings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Previous Value.
        /// </summary>
        public static string PreviousValue {
            get {
                return ResourceManager.GetString("PreviousValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Primary Contact.
        /// </summary>
        public static string PrimaryContact {
            get {
                return ResourceManager.GetString("PrimaryContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Primary Map Coords.
        /// </summary>
        public static string PrimaryMapCoords {
            get {
                return ResourceManager.GetString("PrimaryMapCoords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrimaryOrder.
        /// </summary>
        public static string PrimaryOrder {
            get {
                return ResourceManager.GetString("PrimaryOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Primary Variable.
        /// </summary>
        public static string PrimaryVariable {
            get {
                return ResourceManager.GetString("PrimaryVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print.
        /// </summary>
        public static string Print {
            get {
                return ResourceManager.GetString("Print", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Printable Graphs.
        /// </summary>
        public static string PrintableGraphs {
            get {
                return ResourceManager.GetString("PrintableGraphs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print All Graph.
        /// </summary>
        public static string PrintAllGraph {
            get {
                return ResourceManager.GetString("PrintAllGraph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print Graphs.
        /// </summary>
        public static string PrintGraphs {
            get {
                return ResourceManager.GetString("PrintGraphs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print Preview.
        /// </summary>
        public static string PrintPreview {
            get {
                return ResourceManager.GetString("PrintPreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print Widget.
        /// </summary>
        public static string PrintWidget {
            get {
                return ResourceManager.GetString("PrintWidget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prior Replicate.
        /// </summary>
        public static string PriorReplicate {
            get {
                return ResourceManager.GetString("PriorReplicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was a problem while handling your request..
        /// </summary>
        public static string ProblemWhileHandlingYourRequest {
            get {
                return ResourceManager.GetString("ProblemWhileHandlingYourRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing Batch.
        /// </summary>
        public static string ProcessingBatch {
            get {
                return ResourceManager.GetString("ProcessingBatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Profile.
        /// </summary>
        public static string Profile {
            get {
                return ResourceManager.GetString("Profile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your profile settings were updated..
        /// </summary>
        public static string ProfileSettingsUpdated {
            get {
                return ResourceManager.GetString("ProfileSettingsUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please make sure all required fields have data..
        /// </summary>
        public static string Programerrors {
            get {
                return ResourceManager.GetString("Programerrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Progress.
        /// </summary>
        public static string Progress {
            get {
                return ResourceManager.GetString("Progress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project.
        /// </summary>
        public static string Project {
            get {
                return ResourceManager.GetString("Project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Projection.
        /// </summary>
        public static string Projection {
            get {
                return ResourceManager.GetString("Projection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Number.
        /// </summary>
        public static string ProjectNumber {
            get {
                return ResourceManager.GetString("ProjectNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a base location..
        /// </summary>
        public static string ProvideABaseLocation {
            get {
                return ResourceManager.GetString("ProvideABaseLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a container..
        /// </summary>
        public static string ProvideAContainer {
            get {
                return ResourceManager.GetString("ProvideAContainer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a container type..
        /// </summary>
        public static string ProvideAContainerType {
            get {
                return ResourceManager.GetString("ProvideAContainerType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a cost..
        /// </summary>
        public static string ProvideACost {
            get {
                return ResourceManager.GetString("ProvideACost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a custom frequency..
        /// </summary>
        public static string ProvideACustomFrequency {
            get {
                return ResourceManager.GetString("ProvideACustomFrequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a data stream..
        /// </summary>
        public static string ProvideADataStream {
            get {
                return ResourceManager.GetString("ProvideADataStream", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a date..
        /// </summary>
        public static string ProvideADate {
            get {
                return ResourceManager.GetString("ProvideADate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a description..
        /// </summary>
        public static string ProvideADescription {
            get {
                return ResourceManager.GetString("ProvideADescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a destination..
        /// </summary>
        public static string ProvideADestination {
            get {
                return ResourceManager.GetString("ProvideADestination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a file or web address..
        /// </summary>
        public static string ProvideAFileOrWebAddress {
            get {
                return ResourceManager.GetString("ProvideAFileOrWebAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a frequency..
        /// </summary>
        public static string ProvideAFrequency {
            get {
                return ResourceManager.GetString("ProvideAFrequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide an analysis period..
        /// </summary>
        public static string ProvideAnAnalysisPeriod {
            get {
                return ResourceManager.GetString("ProvideAnAnalysisPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide an assigned contact..
        /// </summary>
        public static string ProvideAnAssignedContact {
            get {
                return ResourceManager.GetString("ProvideAnAssignedContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide an autocomplete..
        /// </summary>
        public static string ProvideAnAutocomplete {
            get {
                return ResourceManager.GetString("ProvideAnAutocomplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide an email body..
        /// </summary>
        public static string ProvideAnEmailBody {
            get {
                return ResourceManager.GetString("ProvideAnEmailBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide an email recipient..
        /// </summary>
        public static string ProvideAnEmailRecipient {
            get {
                return ResourceManager.GetString("ProvideAnEmailRecipient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide an email recipient or tick a recipient checkbox..
        /// </summary>
        public static string ProvideAnEmailRecipientOrCheckABox {
            get {
                return ResourceManager.GetString("ProvideAnEmailRecipientOrCheckABox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide an email subject..
        /// </summary>
        public static string ProvideAnEmailSubject {
            get {
                return ResourceManager.GetString("ProvideAnEmailSubject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide an end date..
        /// </summary>
        public static string ProvideAnEndDate {
            get {
                return ResourceManager.GetString("ProvideAnEndDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide an end month..
        /// </summary>
        public static string ProvideAnEndMonth {
            get {
                return ResourceManager.GetString("ProvideAnEndMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide an end time..
        /// </summary>
        public static string ProvideAnEndTime {
            get {
                return ResourceManager.GetString("ProvideAnEndTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide an event..
        /// </summary>
        public static string ProvideAnEvent {
            get {
                return ResourceManager.GetString("ProvideAnEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide an export..
        /// </summary>
        public static string ProvideAnExport {
            get {
                return ResourceManager.GetString("ProvideAnExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide an overwrite mode..
        /// </summary>
        public static string ProvideAnOverwriteMode {
            get {
                return ResourceManager.GetString("ProvideAnOverwriteMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a number of exceedances..
        /// </summary>
        public static string ProvideANumberOfExceedances {
            get {
                return ResourceManager.GetString("ProvideANumberOfExceedances", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a preservative..
        /// </summary>
        public static string ProvideAPreservative {
            get {
                return ResourceManager.GetString("ProvideAPreservative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a quantity..
        /// </summary>
        public static string ProvideAQuantity {
            get {
                return ResourceManager.GetString("ProvideAQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a report..
        /// </summary>
        public static string ProvideAReport {
            get {
                return ResourceManager.GetString("ProvideAReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a sampling period..
        /// </summary>
        public static string ProvideASamplingPeriod {
            get {
                return ResourceManager.GetString("ProvideASamplingPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a selection..
        /// </summary>
        public static string ProvideASelection {
            get {
                return ResourceManager.GetString("ProvideASelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a source..
        /// </summary>
        public static string ProvideASource {
            get {
                return ResourceManager.GetString("ProvideASource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a start date..
        /// </summary>
        public static string ProvideAStartDate {
            get {
                return ResourceManager.GetString("ProvideAStartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a start month..
        /// </summary>
        public static string ProvideAStartMonth {
            get {
                return ResourceManager.GetString("ProvideAStartMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a start time..
        /// </summary>
        public static string ProvideAStartTime {
            get {
                return ResourceManager.GetString("ProvideAStartTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide at least one day of the week..
        /// </summary>
        public static string ProvideAtLeastOneDayOfTheWeek {
            get {
                return ResourceManager.GetString("ProvideAtLeastOneDayOfTheWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device name is required.
        /// </summary>
        public static string ProvideDeviceName {
            get {
                return ResourceManager.GetString("ProvideDeviceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Allows all users to use this filter..
        /// </summary>
        public static string PublicFilter {
            get {
                return ResourceManager.GetString("PublicFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a valid public or private folder path..
        /// </summary>
        public static string PublicPrivateFolderInvalid {
            get {
                return ResourceManager.GetString("PublicPrivateFolderInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please wait... Your PWA is not yet available..
        /// </summary>
        public static string PWANotAvailable {
            get {
                return ResourceManager.GetString("PWANotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to QA/ QC.
        /// </summary>
        public static string QAQC {
            get {
                return ResourceManager.GetString("QAQC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Qualifier.
        /// </summary>
        public static string Qualifier {
            get {
                return ResourceManager.GetString("Qualifier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quantity.
        /// </summary>
        public static string Quantity {
            get {
                return ResourceManager.GetString("Quantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Every two months, starting with February.
        /// </summary>
        public static string QuarterlyFeb {
            get {
                return ResourceManager.GetString("QuarterlyFeb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Every two months, starting with January.
        /// </summary>
        public static string QuarterlyJan {
            get {
                return ResourceManager.GetString("QuarterlyJan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Every two months, starting with March.
        /// </summary>
        public static string QuarterlyMar {
            get {
                return ResourceManager.GetString("QuarterlyMar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quarterly.
        /// </summary>
        public static string Quarters {
            get {
                return ResourceManager.GetString("Quarters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quick options.
        /// </summary>
        public static string Quickoptions {
            get {
                return ResourceManager.GetString("Quickoptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Radio-Active.
        /// </summary>
        public static string Radio_Active {
            get {
                return ResourceManager.GetString("Radio-Active", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Raised Power.
        /// </summary>
        public static string RaisedPower {
            get {
                return ResourceManager.GetString("RaisedPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Range.
        /// </summary>
        public static string Range {
            get {
                return ResourceManager.GetString("Range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Range Matching.
        /// </summary>
        public static string RangeMatching {
            get {
                return ResourceManager.GetString("RangeMatching", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Range to be used when matching off range data in TUFLoW file.
        /// </summary>
        public static string RangeMatchingDescription {
            get {
                return ResourceManager.GetString("RangeMatchingDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Raw TUFLoW file captured.
        /// </summary>
        public static string RawFileCaptured {
            get {
                return ResourceManager.GetString("RawFileCaptured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reactive Contact.
        /// </summary>
        public static string ReactiveContact {
            get {
                return ResourceManager.GetString("ReactiveContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Readings.
        /// </summary>
        public static string Readings {
            get {
                return ResourceManager.GetString("Readings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This user is read-only and cannot be edited or deleted..
        /// </summary>
        public static string ReadOnlyLogin {
            get {
                return ResourceManager.GetString("ReadOnlyLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recalculate.
        /// </summary>
        public static string Recalculate {
            get {
                return ResourceManager.GetString("Recalculate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to recalculate existing data?.
        /// </summary>
        public static string RecalculateExistingDataQuestion {
            get {
                return ResourceManager.GetString("RecalculateExistingDataQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recalculate Existing Data Question.
        /// </summary>
        public static string RecalculateExistingDataTitle {
            get {
                return ResourceManager.GetString("RecalculateExistingDataTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Received At Lab.
        /// </summary>
        public static string ReceivedAtLab {
            get {
                return ResourceManager.GetString("ReceivedAtLab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Received date is required. Please provide a date..
        /// </summary>
        public static string ReceivedDateRequired {
            get {
                return ResourceManager.GetString("ReceivedDateRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Receive notifications for this compliance grid..
        /// </summary>
        public static string ReceiveNotificationsForThisComplianceGrid {
            get {
                return ResourceManager.GetString("ReceiveNotificationsForThisComplianceGrid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recent.
        /// </summary>
        public static string Recent {
            get {
                return ResourceManager.GetString("Recent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recent Activity.
        /// </summary>
        public static string RecentActivity {
            get {
                return ResourceManager.GetString("RecentActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recheck.
        /// </summary>
        public static string Recheck {
            get {
                return ResourceManager.GetString("Recheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recheck Complete.
        /// </summary>
        public static string RecheckComplete {
            get {
                return ResourceManager.GetString("RecheckComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recheck has completed..
        /// </summary>
        public static string RecheckCompleted {
            get {
                return ResourceManager.GetString("RecheckCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recheck Process Completed.
        /// </summary>
        public static string RecheckProcessCompleted {
            get {
                return ResourceManager.GetString("RecheckProcessCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recheck Process Started.
        /// </summary>
        public static string RecheckProcessStarted {
            get {
                return ResourceManager.GetString("RecheckProcessStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recheck started..
        /// </summary>
        public static string RecheckStarted {
            get {
                return ResourceManager.GetString("RecheckStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recipient.
        /// </summary>
        public static string Recipient {
            get {
                return ResourceManager.GetString("Recipient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recipient Contact is deleted.
        /// </summary>
        public static string RecipientContactIsDeleted {
            get {
                return ResourceManager.GetString("RecipientContactIsDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recipients.
        /// </summary>
        public static string Recipients {
            get {
                return ResourceManager.GetString("Recipients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record Comment.
        /// </summary>
        public static string RecordComment {
            get {
                return ResourceManager.GetString("RecordComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Records.
        /// </summary>
        public static string Records {
            get {
                return ResourceManager.GetString("Records", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record(s) have been imported..
        /// </summary>
        public static string RecordsImported {
            get {
                return ResourceManager.GetString("RecordsImported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record(s) in different batch.
        /// </summary>
        public static string RecordsInDifferentBatch {
            get {
                return ResourceManager.GetString("RecordsInDifferentBatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record(s) have been rejected..
        /// </summary>
        public static string RecordsRejected {
            get {
                return ResourceManager.GetString("RecordsRejected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record(s) have been saved..
        /// </summary>
        public static string RecordsSaved {
            get {
                return ResourceManager.GetString("RecordsSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Records to be processed.
        /// </summary>
        public static string RecordsToBeProcessed {
            get {
                return ResourceManager.GetString("RecordsToBeProcessed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recurring.
        /// </summary>
        public static string Recurring {
            get {
                return ResourceManager.GetString("Recurring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recycle-Sign.
        /// </summary>
        public static string Recycle_Sign {
            get {
                return ResourceManager.GetString("Recycle-Sign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference Number.
        /// </summary>
        public static string ReferenceNumber {
            get {
                return ResourceManager.GetString("ReferenceNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refine dataSet.
        /// </summary>
        public static string RefineDataSet {
            get {
                return ResourceManager.GetString("RefineDataSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ref Number.
        /// </summary>
        public static string RefNumber {
            get {
                return ResourceManager.GetString("RefNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refresh.
        /// </summary>
        public static string Refresh {
            get {
                return ResourceManager.GetString("Refresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reg Body.
        /// </summary>
        public static string RegBody {
            get {
                return ResourceManager.GetString("RegBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regulatory Body.
        /// </summary>
        public static string RegulatoryBody {
            get {
                return ResourceManager.GetString("RegulatoryBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reject.
        /// </summary>
        public static string Reject {
            get {
                return ResourceManager.GetString("Reject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reject All.
        /// </summary>
        public static string RejectAll {
            get {
                return ResourceManager.GetString("RejectAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Due to filter.
        /// </summary>
        public static string RejectedDueToFilter {
            get {
                return ResourceManager.GetString("RejectedDueToFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reject Records.
        /// </summary>
        public static string RejectRecordsTitle {
            get {
                return ResourceManager.GetString("RejectRecordsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reject Uncommitted Records.
        /// </summary>
        public static string RejectUncommittedRecords {
            get {
                return ResourceManager.GetString("RejectUncommittedRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This will mark all imported records as rejected and remove them from the database (cannot be undone). Records will still be available in the upload record set. Do you want to continue?.
        /// </summary>
        public static string RejectUncommittedRecordsQuestion {
            get {
                return ResourceManager.GetString("RejectUncommittedRecordsQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Related Selections.
        /// </summary>
        public static string RelatedSelections {
            get {
                return ResourceManager.GetString("RelatedSelections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Related Suites.
        /// </summary>
        public static string RelatedSuites {
            get {
                return ResourceManager.GetString("RelatedSuites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relate Suites To Groups.
        /// </summary>
        public static string RelateSuitesToGroups {
            get {
                return ResourceManager.GetString("RelateSuitesToGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relative Percentage Difference by Sample Point Report.
        /// </summary>
        public static string RelativePercentageDifferencebySamplePointReport {
            get {
                return ResourceManager.GetString("RelativePercentageDifferencebySamplePointReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relative Percentage Difference Report.
        /// </summary>
        public static string RelativePercentageDifferenceReport {
            get {
                return ResourceManager.GetString("RelativePercentageDifferenceReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relative Percentage Difference Report QAQC.
        /// </summary>
        public static string RelativePercentageDifferenceReportQAQC {
            get {
                return ResourceManager.GetString("RelativePercentageDifferenceReportQAQC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reload.
        /// </summary>
        public static string Reload {
            get {
                return ResourceManager.GetString("Reload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reloading.
        /// </summary>
        public static string Reloading {
            get {
                return ResourceManager.GetString("Reloading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reminder.
        /// </summary>
        public static string Reminder {
            get {
                return ResourceManager.GetString("Reminder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attachments.
        /// </summary>
        public static string ReminderAlertAttachments {
            get {
                return ResourceManager.GetString("ReminderAlertAttachments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contacts.
        /// </summary>
        public static string ReminderAlertContacts {
            get {
                return ResourceManager.GetString("ReminderAlertContacts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Days Before Reminder.
        /// </summary>
        public static string ReminderAlertDelay {
            get {
                return ResourceManager.GetString("ReminderAlertDelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message.
        /// </summary>
        public static string ReminderAlertMessage {
            get {
                return ResourceManager.GetString("ReminderAlertMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reminder Alert Subject.
        /// </summary>
        public static string ReminderAlertSubject {
            get {
                return ResourceManager.GetString("ReminderAlertSubject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reminder Details.
        /// </summary>
        public static string ReminderDetails {
            get {
                return ResourceManager.GetString("ReminderDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reminder Email Done.
        /// </summary>
        public static string ReminderEmailDone {
            get {
                return ResourceManager.GetString("ReminderEmailDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reminder Becomes Out of Date.
        /// </summary>
        public static string ReminderEmailOff {
            get {
                return ResourceManager.GetString("ReminderEmailOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reminder Email Pending.
        /// </summary>
        public static string ReminderEmailPending {
            get {
                return ResourceManager.GetString("ReminderEmailPending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reminder Report.
        /// </summary>
        public static string ReminderReport {
            get {
                return ResourceManager.GetString("ReminderReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reminder Text.
        /// </summary>
        public static string ReminderText {
            get {
                return ResourceManager.GetString("ReminderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove.
        /// </summary>
        public static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove the association between [resAssociationFirstType] &apos;[resAssociationFirstName]&apos; and [resAssociationSecondType] &apos;[resAssociationSecondName]&apos;?.
        /// </summary>
        public static string RemoveAssociationQuestion {
            get {
                return ResourceManager.GetString("RemoveAssociationQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Association.
        /// </summary>
        public static string RemoveAssociationTitle {
            get {
                return ResourceManager.GetString("RemoveAssociationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Committed Records.
        /// </summary>
        public static string RemoveCommittedRecords {
            get {
                return ResourceManager.GetString("RemoveCommittedRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Condition Type.
        /// </summary>
        public static string RemoveConditionType {
            get {
                return ResourceManager.GetString("RemoveConditionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removed..
        /// </summary>
        public static string Removed {
            get {
                return ResourceManager.GetString("Removed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removed Association.
        /// </summary>
        public static string RemovedAssociation {
            get {
                return ResourceManager.GetString("RemovedAssociation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Database.
        /// </summary>
        public static string RemoveDatabase {
            get {
                return ResourceManager.GetString("RemoveDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Dates.
        /// </summary>
        public static string RemoveDates {
            get {
                return ResourceManager.GetString("RemoveDates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removed/ or Replaced Visit or Summary.
        /// </summary>
        public static string RemovedOrReplacedVisitOrSummary {
            get {
                return ResourceManager.GetString("RemovedOrReplacedVisitOrSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removed User.
        /// </summary>
        public static string RemovedUser {
            get {
                return ResourceManager.GetString("RemovedUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove From Dashboard.
        /// </summary>
        public static string RemoveFromDashboard {
            get {
                return ResourceManager.GetString("RemoveFromDashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove From Form.
        /// </summary>
        public static string RemoveFromForm {
            get {
                return ResourceManager.GetString("RemoveFromForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove From Group.
        /// </summary>
        public static string RemoveFromGroup {
            get {
                return ResourceManager.GetString("RemoveFromGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove From Role.
        /// </summary>
        public static string RemoveFromRole {
            get {
                return ResourceManager.GetString("RemoveFromRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove From User.
        /// </summary>
        public static string RemoveFromUser {
            get {
                return ResourceManager.GetString("RemoveFromUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove From Widget.
        /// </summary>
        public static string RemoveFromWidget {
            get {
                return ResourceManager.GetString("RemoveFromWidget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Item.
        /// </summary>
        public static string RemoveItem {
            get {
                return ResourceManager.GetString("RemoveItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to remove [resObjectType] &apos;[resObjectName]&apos;?.
        /// </summary>
        public static string RemoveObjectQuestion {
            get {
                return ResourceManager.GetString("RemoveObjectQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Object Type.
        /// </summary>
        public static string RemoveObjectTypeTitle {
            get {
                return ResourceManager.GetString("RemoveObjectTypeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Selected Breaches.
        /// </summary>
        public static string RemoveSelectedBreaches {
            get {
                return ResourceManager.GetString("RemoveSelectedBreaches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove User.
        /// </summary>
        public static string RemoveUser {
            get {
                return ResourceManager.GetString("RemoveUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reoccurring.
        /// </summary>
        public static string Reoccurring {
            get {
                return ResourceManager.GetString("Reoccurring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Replicate.
        /// </summary>
        public static string Replicate {
            get {
                return ResourceManager.GetString("Replicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Replicate name is already in use by this Location and Sample Point..
        /// </summary>
        public static string ReplicateAlreadyInUse {
            get {
                return ResourceManager.GetString("ReplicateAlreadyInUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Replicated Sample Points.
        /// </summary>
        public static string ReplicatedSamplePoints {
            get {
                return ResourceManager.GetString("ReplicatedSamplePoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Replicate gaps created (MM/DD/YYYY).
        /// </summary>
        public static string ReplicateGapsCreated {
            get {
                return ResourceManager.GetString("ReplicateGapsCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Replicate percentage.
        /// </summary>
        public static string ReplicatePercentage {
            get {
                return ResourceManager.GetString("ReplicatePercentage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Replicate Type.
        /// </summary>
        public static string ReplicateType {
            get {
                return ResourceManager.GetString("ReplicateType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report.
        /// </summary>
        public static string Report {
            get {
                return ResourceManager.GetString("Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Dataset....
        /// </summary>
        public static string Report_NoDataset {
            get {
                return ResourceManager.GetString("Report_NoDataset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Report Present....
        /// </summary>
        public static string Report_NoReport {
            get {
                return ResourceManager.GetString("Report_NoReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report File.
        /// </summary>
        public static string ReportFile {
            get {
                return ResourceManager.GetString("ReportFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Format.
        /// </summary>
        public static string ReportFormat {
            get {
                return ResourceManager.GetString("ReportFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reporting.
        /// </summary>
        public static string Reporting {
            get {
                return ResourceManager.GetString("Reporting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reporting Access Log.
        /// </summary>
        public static string ReportingAccessLog {
            get {
                return ResourceManager.GetString("ReportingAccessLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reporting Options Saved.
        /// </summary>
        public static string ReportingOptionsSaved {
            get {
                return ResourceManager.GetString("ReportingOptionsSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report path cannot be empty..
        /// </summary>
        public static string ReportPathCantBeEmpty {
            get {
                return ResourceManager.GetString("ReportPathCantBeEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Path Invalid.
        /// </summary>
        public static string ReportPathInvalid {
            get {
                return ResourceManager.GetString("ReportPathInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There were problems saving one or more report paths..
        /// </summary>
        public static string ReportPathSaveProblems {
            get {
                return ResourceManager.GetString("ReportPathSaveProblems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reports.
        /// </summary>
        public static string Reports {
            get {
                return ResourceManager.GetString("Reports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reports Count.
        /// </summary>
        public static string ReportsCount {
            get {
                return ResourceManager.GetString("ReportsCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Selection.
        /// </summary>
        public static string ReportSelection {
            get {
                return ResourceManager.GetString("ReportSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reports Folder.
        /// </summary>
        public static string ReportsFolder {
            get {
                return ResourceManager.GetString("ReportsFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shortcuts.
        /// </summary>
        public static string ReportShortcuts {
            get {
                return ResourceManager.GetString("ReportShortcuts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report shortcuts to appear on this widget.
        /// </summary>
        public static string ReportShortcutsForWidget {
            get {
                return ResourceManager.GetString("ReportShortcutsForWidget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reports Widget.
        /// </summary>
        public static string ReportsWidget {
            get {
                return ResourceManager.GetString("ReportsWidget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Templates.
        /// </summary>
        public static string ReportTemplates {
            get {
                return ResourceManager.GetString("ReportTemplates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Unavailable.
        /// </summary>
        public static string ReportUnavailable {
            get {
                return ResourceManager.GetString("ReportUnavailable", resourceCulture);
            }
        }
    }
}
