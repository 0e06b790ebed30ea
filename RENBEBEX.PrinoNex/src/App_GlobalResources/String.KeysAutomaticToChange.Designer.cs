namespace RENBEBEX.PrinoNex.App_GlobalResources {
    using System;
    
    
    public partial class String {

        public static string AutomaticVisitRefDescription {
            get {
                return ResourceManager.GetString("AutomaticVisitRefDescription", resourceCulture);
            }
        }

        public static string AutomaticYAxis {
            get {
                return ResourceManager.GetString("AutomaticYAxis", resourceCulture);
            }
        }

        public static string AutoRefresh {
            get {
                return ResourceManager.GetString("AutoRefresh", resourceCulture);
            }
        }

        public static string AvailableDatabases {
            get {
                return ResourceManager.GetString("AvailableDatabases", resourceCulture);
            }
        }

        public static string AvailableReports {
            get {
                return ResourceManager.GetString("AvailableReports", resourceCulture);
            }
        }

        public static string Average {
            get {
                return ResourceManager.GetString("Average", resourceCulture);
            }
        }

        public static string Axis {
            get {
                return ResourceManager.GetString("Axis", resourceCulture);
            }
        }

        public static string AxisOptions {
            get {
                return ResourceManager.GetString("AxisOptions", resourceCulture);
            }
        }

        public static string Back {
            get {
                return ResourceManager.GetString("Back", resourceCulture);
            }
        }

        public static string BackgroundColour {
            get {
                return ResourceManager.GetString("BackgroundColour", resourceCulture);
            }
        }

        public static string BackToImporters {
            get {
                return ResourceManager.GetString("BackToImporters", resourceCulture);
            }
        }

        public static string BackToList {
            get {
                return ResourceManager.GetString("BackToList", resourceCulture);
            }
        }

        public static string BackToThreshold {
            get {
                return ResourceManager.GetString("BackToThreshold", resourceCulture);
            }
        }

        public static string BarAxis {
            get {
                return ResourceManager.GetString("BarAxis", resourceCulture);
            }
        }

        public static string BarChartDailywithcomplianceLevel {
            get {
                return ResourceManager.GetString("BarChartDailywithcomplianceLevel", resourceCulture);
            }
        }

        public static string BarChartHourlywithcomplianceLevel {
            get {
                return ResourceManager.GetString("BarChartHourlywithcomplianceLevel", resourceCulture);
            }
        }

        public static string BarChartMonthlywithcomplianceLevel {
            get {
                return ResourceManager.GetString("BarChartMonthlywithcomplianceLevel", resourceCulture);
            }
        }

        public static string BarChartTimeSeries {
            get {
                return ResourceManager.GetString("BarChartTimeSeries", resourceCulture);
            }
        }

        public static string Barcode {
            get {
                return ResourceManager.GetString("Barcode", resourceCulture);
            }
        }

        public static string Barcodes {
            get {
                return ResourceManager.GetString("Barcodes", resourceCulture);
            }
        }

        public static string BarSamplePoint {
            get {
                return ResourceManager.GetString("BarSamplePoint", resourceCulture);
            }
        }

        public static string BarSamplePoints {
            get {
                return ResourceManager.GetString("BarSamplePoints", resourceCulture);
            }
        }

        public static string BarSite {
            get {
                return ResourceManager.GetString("BarSite", resourceCulture);
            }
        }

        public static string BarVariable {
            get {
                return ResourceManager.GetString("BarVariable", resourceCulture);
            }
        }

        public static string BarVariables {
            get {
                return ResourceManager.GetString("BarVariables", resourceCulture);
            }
        }

        public static string BaseGridSamplePointTable {
            get {
                return ResourceManager.GetString("BaseGridSamplePointTable", resourceCulture);
            }
        }

        public static string BaseGridVariableExtendedTable {
            get {
                return ResourceManager.GetString("BaseGridVariableExtendedTable", resourceCulture);
            }
        }

        public static string BaseGridVariableSummaryTable {
            get {
                return ResourceManager.GetString("BaseGridVariableSummaryTable", resourceCulture);
            }
        }

        public static string BaseGridVariableTable {
            get {
                return ResourceManager.GetString("BaseGridVariableTable", resourceCulture);
            }
        }

        public static string BaseGridVariableThresholdTable {
            get {
                return ResourceManager.GetString("BaseGridVariableThresholdTable", resourceCulture);
            }
        }

        public static string BaseLayer {
            get {
                return ResourceManager.GetString("BaseLayer", resourceCulture);
            }
        }

        public static string BaseListSummaryAndStatsTable {
            get {
                return ResourceManager.GetString("BaseListSummaryAndStatsTable", resourceCulture);
            }
        }

        public static string BaseListTable {
            get {
                return ResourceManager.GetString("BaseListTable", resourceCulture);
            }
        }

        public static string BaseLocation {
            get {
                return ResourceManager.GetString("BaseLocation", resourceCulture);
            }
        }

        public static string BaseTables {
            get {
                return ResourceManager.GetString("BaseTables", resourceCulture);
            }
        }

        public static string BasicFilters {
            get {
                return ResourceManager.GetString("BasicFilters", resourceCulture);
            }
        }

        public static string BasicSettings {
            get {
                return ResourceManager.GetString("BasicSettings", resourceCulture);
            }
        }

        public static string BasicVisitTemplateExport {
            get {
                return ResourceManager.GetString("BasicVisitTemplateExport", resourceCulture);
            }
        }

        public static string Batch {
            get {
                return ResourceManager.GetString("Batch", resourceCulture);
            }
        }

        public static string BATCHSTATUS_0 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_0", resourceCulture);
            }
        }

        public static string BATCHSTATUS_1 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_1", resourceCulture);
            }
        }

        public static string BATCHSTATUS_10 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_10", resourceCulture);
            }
        }

        public static string BATCHSTATUS_11 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_11", resourceCulture);
            }
        }

        public static string BATCHSTATUS_12 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_12", resourceCulture);
            }
        }

        public static string BATCHSTATUS_13 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_13", resourceCulture);
            }
        }

        public static string BATCHSTATUS_14 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_14", resourceCulture);
            }
        }

        public static string BATCHSTATUS_15 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_15", resourceCulture);
            }
        }

        public static string BATCHSTATUS_16 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_16", resourceCulture);
            }
        }

        public static string BATCHSTATUS_17 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_17", resourceCulture);
            }
        }

        public static string BATCHSTATUS_18 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_18", resourceCulture);
            }
        }

        public static string BATCHSTATUS_19 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_19", resourceCulture);
            }
        }

        public static string BATCHSTATUS_2 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_2", resourceCulture);
            }
        }

        public static string BATCHSTATUS_20 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_20", resourceCulture);
            }
        }

        public static string BATCHSTATUS_21 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_21", resourceCulture);
            }
        }

        public static string BATCHSTATUS_22 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_22", resourceCulture);
            }
        }

        public static string BATCHSTATUS_3 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_3", resourceCulture);
            }
        }

        public static string BATCHSTATUS_30 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_30", resourceCulture);
            }
        }

        public static string BATCHSTATUS_31 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_31", resourceCulture);
            }
        }

        public static string BATCHSTATUS_32 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_32", resourceCulture);
            }
        }

        public static string BATCHSTATUS_33 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_33", resourceCulture);
            }
        }

        public static string BATCHSTATUS_34 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_34", resourceCulture);
            }
        }

        public static string BATCHSTATUS_35 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_35", resourceCulture);
            }
        }

        public static string BATCHSTATUS_36 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_36", resourceCulture);
            }
        }

        public static string BATCHSTATUS_37 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_37", resourceCulture);
            }
        }

        public static string BATCHSTATUS_38 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_38", resourceCulture);
            }
        }

        public static string BATCHSTATUS_39 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_39", resourceCulture);
            }
        }

        public static string BATCHSTATUS_4 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_4", resourceCulture);
            }
        }

        public static string BATCHSTATUS_40 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_40", resourceCulture);
            }
        }

        public static string BATCHSTATUS_41 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_41", resourceCulture);
            }
        }

        public static string BATCHSTATUS_42 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_42", resourceCulture);
            }
        }

        public static string BATCHSTATUS_43 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_43", resourceCulture);
            }
        }

        public static string BATCHSTATUS_44 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_44", resourceCulture);
            }
        }

        public static string BATCHSTATUS_45 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_45", resourceCulture);
            }
        }

        public static string BATCHSTATUS_46 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_46", resourceCulture);
            }
        }

        public static string BATCHSTATUS_47 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_47", resourceCulture);
            }
        }

        public static string BATCHSTATUS_48 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_48", resourceCulture);
            }
        }

        public static string BATCHSTATUS_5 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_5", resourceCulture);
            }
        }

        public static string BATCHSTATUS_6 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_6", resourceCulture);
            }
        }

        public static string BATCHSTATUS_7 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_7", resourceCulture);
            }
        }

        public static string BATCHSTATUS_8 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_8", resourceCulture);
            }
        }

        public static string BATCHSTATUS_9 {
            get {
                return ResourceManager.GetString("BATCHSTATUS_9", resourceCulture);
            }
        }

        public static string BATCHSTATUS_FileUploaded {
            get {
                return ResourceManager.GetString("BATCHSTATUS_FileUploaded", resourceCulture);
            }
        }

        public static string BATCHSTATUS_FileUploadedAndLinked {
            get {
                return ResourceManager.GetString("BATCHSTATUS_FileUploadedAndLinked", resourceCulture);
            }
        }

        public static string BatchType {
            get {
                return ResourceManager.GetString("BatchType", resourceCulture);
            }
        }

        public static string Before {
            get {
                return ResourceManager.GetString("Before", resourceCulture);
            }
        }

        public static string BeforeAddingNewUsers {
            get {
                return ResourceManager.GetString("BeforeAddingNewUsers", resourceCulture);
            }
        }

        public static string BeforeLinkedTask {
            get {
                return ResourceManager.GetString("BeforeLinkedTask", resourceCulture);
            }
        }

        public static string BeforeScheduledDate {
            get {
                return ResourceManager.GetString("BeforeScheduledDate", resourceCulture);
            }
        }

        public static string BeginsWith {
            get {
                return ResourceManager.GetString("BeginsWith", resourceCulture);
            }
        }

        public static string Behaviour {
            get {
                return ResourceManager.GetString("Behaviour", resourceCulture);
            }
        }

        public static string Beta {
            get {
                return ResourceManager.GetString("Beta", resourceCulture);
            }
        }

        public static string Between {
            get {
                return ResourceManager.GetString("Between", resourceCulture);
            }
        }

        public static string BetweenInclusive {
            get {
                return ResourceManager.GetString("BetweenInclusive", resourceCulture);
            }
        }

        public static string BiAnnualApr {
            get {
                return ResourceManager.GetString("BiAnnualApr", resourceCulture);
            }
        }

        public static string BiAnnualFeb {
            get {
                return ResourceManager.GetString("BiAnnualFeb", resourceCulture);
            }
        }

        public static string BiAnnualJan {
            get {
                return ResourceManager.GetString("BiAnnualJan", resourceCulture);
            }
        }

        public static string BiAnnualJun {
            get {
                return ResourceManager.GetString("BiAnnualJun", resourceCulture);
            }
        }

        public static string BiAnnualMar {
            get {
                return ResourceManager.GetString("BiAnnualMar", resourceCulture);
            }
        }

        public static string BiAnnualMay {
            get {
                return ResourceManager.GetString("BiAnnualMay", resourceCulture);
            }
        }

        public static string BiMonthlyFeb {
            get {
                return ResourceManager.GetString("BiMonthlyFeb", resourceCulture);
            }
        }

        public static string BiMonthlyJan {
            get {
                return ResourceManager.GetString("BiMonthlyJan", resourceCulture);
            }
        }

        public static string Biohazard {
            get {
                return ResourceManager.GetString("Biohazard", resourceCulture);
            }
        }

        public static string Biomass {
            get {
                return ResourceManager.GetString("Biomass", resourceCulture);
            }
        }

        public static string Blank {
            get {
                return ResourceManager.GetString("Blank", resourceCulture);
            }
        }

        public static string BlankPasswordForCurrent {
            get {
                return ResourceManager.GetString("BlankPasswordForCurrent", resourceCulture);
            }
        }

        public static string BlankType {
            get {
                return ResourceManager.GetString("BlankType", resourceCulture);
            }
        }

        public static string Blue {
            get {
                return ResourceManager.GetString("Blue", resourceCulture);
            }
        }

        public static string BodyText {
            get {
                return ResourceManager.GetString("BodyText", resourceCulture);
            }
        }

        public static string Bold {
            get {
                return ResourceManager.GetString("Bold", resourceCulture);
            }
        }

        public static string BooleanAnd {
            get {
                return ResourceManager.GetString("BooleanAnd", resourceCulture);
            }
        }

        public static string BooleanNOT {
            get {
                return ResourceManager.GetString("BooleanNOT", resourceCulture);
            }
        }

        public static string BooleanOR {
            get {
                return ResourceManager.GetString("BooleanOR", resourceCulture);
            }
        }

        public static string Both {
            get {
                return ResourceManager.GetString("Both", resourceCulture);
            }
        }

        public static string BottleLabels {
            get {
                return ResourceManager.GetString("BottleLabels", resourceCulture);
            }
        }

        public static string BottomLeft {
            get {
                return ResourceManager.GetString("BottomLeft", resourceCulture);
            }
        }

        public static string BoxBlank {
            get {
                return ResourceManager.GetString("BoxBlank", resourceCulture);
            }
        }

        public static string BoxBlankRule {
            get {
                return ResourceManager.GetString("BoxBlankRule", resourceCulture);
            }
        }

        public static string Brackets {
            get {
                return ResourceManager.GetString("Brackets", resourceCulture);
            }
        }

        public static string Breach {
            get {
                return ResourceManager.GetString("Breach", resourceCulture);
            }
        }

        public static string Breach_High_Priority {
            get {
                return ResourceManager.GetString("Breach_High_Priority", resourceCulture);
            }
        }

        public static string Breach_Internal {
            get {
                return ResourceManager.GetString("Breach_Internal", resourceCulture);
            }
        }

        public static string Breach_Warning {
            get {
                return ResourceManager.GetString("Breach_Warning", resourceCulture);
            }
        }

        public static string BreachCount {
            get {
                return ResourceManager.GetString("BreachCount", resourceCulture);
            }
        }

        public static string breached {
            get {
                return ResourceManager.GetString("breached", resourceCulture);
            }
        }

        public static string breachedwithvalueof {
            get {
                return ResourceManager.GetString("breachedwithvalueof", resourceCulture);
            }
        }

        public static string Breaches {
            get {
                return ResourceManager.GetString("Breaches", resourceCulture);
            }
        }

        public static string BreachesActionPlan {
            get {
                return ResourceManager.GetString("BreachesActionPlan", resourceCulture);
            }
        }

        public static string Breachesonly {
            get {
                return ResourceManager.GetString("Breachesonly", resourceCulture);
            }
        }

        public static string BreachesWithoutSeverityWarning {
            get {
                return ResourceManager.GetString("BreachesWithoutSeverityWarning", resourceCulture);
            }
        }

        public static string BreachMultipleNoBreaches {
            get {
                return ResourceManager.GetString("BreachMultipleNoBreaches", resourceCulture);
            }
        }

        public static string BreachMultipleWithBreaches {
            get {
                return ResourceManager.GetString("BreachMultipleWithBreaches", resourceCulture);
            }
        }

        public static string BrowseForFile {
            get {
                return ResourceManager.GetString("BrowseForFile", resourceCulture);
            }
        }

        public static string BuildGraphicalReport {
            get {
                return ResourceManager.GetString("BuildGraphicalReport", resourceCulture);
            }
        }

        public static string BulletList {
            get {
                return ResourceManager.GetString("BulletList", resourceCulture);
            }
        }

        public static string BusinessArea {
            get {
                return ResourceManager.GetString("BusinessArea", resourceCulture);
            }
        }

        public static string BusinessAreaCreated {
            get {
                return ResourceManager.GetString("BusinessAreaCreated", resourceCulture);
            }
        }

        public static string BusinessAreaDeleted {
            get {
                return ResourceManager.GetString("BusinessAreaDeleted", resourceCulture);
            }
        }

        public static string BusinessAreas {
            get {
                return ResourceManager.GetString("BusinessAreas", resourceCulture);
            }
        }

        public static string BusinessAreaSaved {
            get {
                return ResourceManager.GetString("BusinessAreaSaved", resourceCulture);
            }
        }

        public static string BusinessAreasLinked {
            get {
                return ResourceManager.GetString("BusinessAreasLinked", resourceCulture);
            }
        }

        public static string BusinessRules {
            get {
                return ResourceManager.GetString("BusinessRules", resourceCulture);
            }
        }

        public static string by {
            get {
                return ResourceManager.GetString("by", resourceCulture);
            }
        }

        public static string CalcType {
            get {
                return ResourceManager.GetString("CalcType", resourceCulture);
            }
        }

        public static string Calculated {
            get {
                return ResourceManager.GetString("Calculated", resourceCulture);
            }
        }

        public static string CalculatedBy {
            get {
                return ResourceManager.GetString("CalculatedBy", resourceCulture);
            }
        }

        public static string Calculation {
            get {
                return ResourceManager.GetString("Calculation", resourceCulture);
            }
        }

        public static string CalculationGroup {
            get {
                return ResourceManager.GetString("CalculationGroup", resourceCulture);
            }
        }

        public static string CalculationGroups {
            get {
                return ResourceManager.GetString("CalculationGroups", resourceCulture);
            }
        }

        public static string CalculationLog {
            get {
                return ResourceManager.GetString("CalculationLog", resourceCulture);
            }
        }

        public static string CalculationName {
            get {
                return ResourceManager.GetString("CalculationName", resourceCulture);
            }
        }

        public static string CalculationOrdering {
            get {
                return ResourceManager.GetString("CalculationOrdering", resourceCulture);
            }
        }

        public static string CalculationPartialSave {
            get {
                return ResourceManager.GetString("CalculationPartialSave", resourceCulture);
            }
        }

        public static string CalculationRequired {
            get {
                return ResourceManager.GetString("CalculationRequired", resourceCulture);
            }
        }

        public static string CalculationResultSamplePoint {
            get {
                return ResourceManager.GetString("CalculationResultSamplePoint", resourceCulture);
            }
        }

        public static string CalculationReview {
            get {
                return ResourceManager.GetString("CalculationReview", resourceCulture);
            }
        }

        public static string CalculationRun {
            get {
                return ResourceManager.GetString("CalculationRun", resourceCulture);
            }
        }

        public static string Calculations {
            get {
                return ResourceManager.GetString("Calculations", resourceCulture);
            }
        }

        public static string CalculationsOverwriteNonCalculatedReadings {
            get {
                return ResourceManager.GetString("CalculationsOverwriteNonCalculatedReadings", resourceCulture);
            }
        }

        public static string CalculationSuite {
            get {
                return ResourceManager.GetString("CalculationSuite", resourceCulture);
            }
        }

        public static string CalculationSuites {
            get {
                return ResourceManager.GetString("CalculationSuites", resourceCulture);
            }
        }

        public static string CalculationSyntaxError {
            get {
                return ResourceManager.GetString("CalculationSyntaxError", resourceCulture);
            }
        }

        public static string CalculationType {
            get {
                return ResourceManager.GetString("CalculationType", resourceCulture);
            }
        }

        public static string Calculator {
            get {
                return ResourceManager.GetString("Calculator", resourceCulture);
            }
        }

        public static string CalculatorMarkedRecords {
            get {
                return ResourceManager.GetString("CalculatorMarkedRecords", resourceCulture);
            }
        }

        public static string CalculatorMaximumRecordsPerRun {
            get {
                return ResourceManager.GetString("CalculatorMaximumRecordsPerRun", resourceCulture);
            }
        }

        public static string CalculatorOptionsSaved {
            get {
                return ResourceManager.GetString("CalculatorOptionsSaved", resourceCulture);
            }
        }

        public static string Calendar {
            get {
                return ResourceManager.GetString("Calendar", resourceCulture);
            }
        }

        public static string calendar_home {
            get {
                return ResourceManager.GetString("calendar_home", resourceCulture);
            }
        }

        public static string Calendar_List {
            get {
                return ResourceManager.GetString("Calendar_List", resourceCulture);
            }
        }

        public static string Calendar_Month {
            get {
                return ResourceManager.GetString("Calendar_Month", resourceCulture);
            }
        }

        public static string Calendar_Monthly {
            get {
                return ResourceManager.GetString("Calendar_Monthly", resourceCulture);
            }
        }

        public static string Calendar_Year {
            get {
                return ResourceManager.GetString("Calendar_Year", resourceCulture);
            }
        }

        public static string Calendar_Yearly {
            get {
                return ResourceManager.GetString("Calendar_Yearly", resourceCulture);
            }
        }

        public static string CalStatus_0 {
            get {
                return ResourceManager.GetString("CalStatus_0", resourceCulture);
            }
        }

        public static string CalStatus_1 {
            get {
                return ResourceManager.GetString("CalStatus_1", resourceCulture);
            }
        }

        public static string CalStatus_100 {
            get {
                return ResourceManager.GetString("CalStatus_100", resourceCulture);
            }
        }

        public static string CalStatus_101 {
            get {
                return ResourceManager.GetString("CalStatus_101", resourceCulture);
            }
        }

        public static string CalStatus_102 {
            get {
                return ResourceManager.GetString("CalStatus_102", resourceCulture);
            }
        }

        public static string CalStatus_103 {
            get {
                return ResourceManager.GetString("CalStatus_103", resourceCulture);
            }
        }

        public static string CalStatus_104 {
            get {
                return ResourceManager.GetString("CalStatus_104", resourceCulture);
            }
        }

        public static string CalStatus_105 {
            get {
                return ResourceManager.GetString("CalStatus_105", resourceCulture);
            }
        }

        public static string CalStatus_140 {
            get {
                return ResourceManager.GetString("CalStatus_140", resourceCulture);
            }
        }

        public static string CalStatus_2 {
            get {
                return ResourceManager.GetString("CalStatus_2", resourceCulture);
            }
        }

        public static string CalStatus_200 {
            get {
                return ResourceManager.GetString("CalStatus_200", resourceCulture);
            }
        }

        public static string CalStatus_3 {
            get {
                return ResourceManager.GetString("CalStatus_3", resourceCulture);
            }
        }

        public static string CalStatus_301 {
            get {
                return ResourceManager.GetString("CalStatus_301", resourceCulture);
            }
        }

        public static string CalStatus_302 {
            get {
                return ResourceManager.GetString("CalStatus_302", resourceCulture);
            }
        }

        public static string CalStatus_303 {
            get {
                return ResourceManager.GetString("CalStatus_303", resourceCulture);
            }
        }

        public static string CalStatus_304 {
            get {
                return ResourceManager.GetString("CalStatus_304", resourceCulture);
            }
        }

        public static string CalStatus_305 {
            get {
                return ResourceManager.GetString("CalStatus_305", resourceCulture);
            }
        }

        public static string CalStatus_4 {
            get {
                return ResourceManager.GetString("CalStatus_4", resourceCulture);
            }
        }

        public static string CalStatus_400 {
            get {
                return ResourceManager.GetString("CalStatus_400", resourceCulture);
            }
        }

        public static string CalStatus_401 {
            get {
                return ResourceManager.GetString("CalStatus_401", resourceCulture);
            }
        }

        public static string CalStatus_402 {
            get {
                return ResourceManager.GetString("CalStatus_402", resourceCulture);
            }
        }

        public static string CalStatus_403 {
            get {
                return ResourceManager.GetString("CalStatus_403", resourceCulture);
            }
        }

        public static string CalStatus_404 {
            get {
                return ResourceManager.GetString("CalStatus_404", resourceCulture);
            }
        }

        public static string CalStatus_405 {
            get {
                return ResourceManager.GetString("CalStatus_405", resourceCulture);
            }
        }

        public static string CalStatus_406 {
            get {
                return ResourceManager.GetString("CalStatus_406", resourceCulture);
            }
        }

        public static string CalStatus_420 {
            get {
                return ResourceManager.GetString("CalStatus_420", resourceCulture);
            }
        }

        public static string CalStatus_5 {
            get {
                return ResourceManager.GetString("CalStatus_5", resourceCulture);
            }
        }

        public static string CalStatus_6 {
            get {
                return ResourceManager.GetString("CalStatus_6", resourceCulture);
            }
        }

        public static string CalStatus_Closed {
            get {
                return ResourceManager.GetString("CalStatus_Closed", resourceCulture);
            }
        }

        public static string CalStatus_InProgress {
            get {
                return ResourceManager.GetString("CalStatus_InProgress", resourceCulture);
            }
        }

        public static string CalStatus_Next24 {
            get {
                return ResourceManager.GetString("CalStatus_Next24", resourceCulture);
            }
        }

        public static string CalStatus_Open {
            get {
                return ResourceManager.GetString("CalStatus_Open", resourceCulture);
            }
        }

        public static string CalStatus_OverDue {
            get {
                return ResourceManager.GetString("CalStatus_OverDue", resourceCulture);
            }
        }

        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }

        public static string CancelIgnore {
            get {
                return ResourceManager.GetString("CancelIgnore", resourceCulture);
            }
        }

        public static string CancelIgnoreConfirmString {
            get {
                return ResourceManager.GetString("CancelIgnoreConfirmString", resourceCulture);
            }
        }

        public static string Cancelled {
            get {
                return ResourceManager.GetString("Cancelled", resourceCulture);
            }
        }

        public static string CancelZoom {
            get {
                return ResourceManager.GetString("CancelZoom", resourceCulture);
            }
        }

        public static string CannotAddFilteredDatasetGraphsToDashboard {
            get {
                return ResourceManager.GetString("CannotAddFilteredDatasetGraphsToDashboard", resourceCulture);
            }
        }

        public static string CannotAddFilteredDatasetMapToDashboard {
            get {
                return ResourceManager.GetString("CannotAddFilteredDatasetMapToDashboard", resourceCulture);
            }
        }

        public static string CannotAddFilteredDatasetToDashboard {
            get {
                return ResourceManager.GetString("CannotAddFilteredDatasetToDashboard", resourceCulture);
            }
        }

        public static string CannotAddThisGraph {
            get {
                return ResourceManager.GetString("CannotAddThisGraph", resourceCulture);
            }
        }

        public static string CannotDeleteAuthorityAsItIsLinked {
            get {
                return ResourceManager.GetString("CannotDeleteAuthorityAsItIsLinked", resourceCulture);
            }
        }

        public static string CanNotEditBaseTypeTables {
            get {
                return ResourceManager.GetString("CanNotEditBaseTypeTables", resourceCulture);
            }
        }

        public static string CannotHaveNoAdmins {
            get {
                return ResourceManager.GetString("CannotHaveNoAdmins", resourceCulture);
            }
        }

        public static string CannotRemoveLastDateColumn {
            get {
                return ResourceManager.GetString("CannotRemoveLastDateColumn", resourceCulture);
            }
        }

        public static string CannotRemoveLastDateColumnDescription {
            get {
                return ResourceManager.GetString("CannotRemoveLastDateColumnDescription", resourceCulture);
            }
        }

        public static string CannotSendAsRecipientContactHasNoEmailAddress {
            get {
                return ResourceManager.GetString("CannotSendAsRecipientContactHasNoEmailAddress", resourceCulture);
            }
        }

        public static string CantAddMapDashboard {
            get {
                return ResourceManager.GetString("CantAddMapDashboard", resourceCulture);
            }
        }

        public static string CantAddMapToDash {
            get {
                return ResourceManager.GetString("CantAddMapToDash", resourceCulture);
            }
        }

        public static string CASNumber {
            get {
                return ResourceManager.GetString("CASNumber", resourceCulture);
            }
        }

        public static string Category {
            get {
                return ResourceManager.GetString("Category", resourceCulture);
            }
        }

        public static string CcForAllEmails {
            get {
                return ResourceManager.GetString("CcForAllEmails", resourceCulture);
            }
        }

        public static string Ceiling {
            get {
                return ResourceManager.GetString("Ceiling", resourceCulture);
            }
        }

        public static string CEM_TEST_IMPORT_A {
            get {
                return ResourceManager.GetString("CEM_TEST_IMPORT_A", resourceCulture);
            }
        }

        public static string CertificateThumbprintRequired {
            get {
                return ResourceManager.GetString("CertificateThumbprintRequired", resourceCulture);
            }
        }

        public static string ChainofCustodyReport {
            get {
                return ResourceManager.GetString("ChainofCustodyReport", resourceCulture);
            }
        }

        public static string Change {
            get {
                return ResourceManager.GetString("Change", resourceCulture);
            }
        }

        public static string Changed {
            get {
                return ResourceManager.GetString("Changed", resourceCulture);
            }
        }

        public static string ChangeDatabase {
            get {
                return ResourceManager.GetString("ChangeDatabase", resourceCulture);
            }
        }

        public static string ChangeDataSet {
            get {
                return ResourceManager.GetString("ChangeDataSet", resourceCulture);
            }
        }

        public static string ChangeDetails {
            get {
                return ResourceManager.GetString("ChangeDetails", resourceCulture);
            }
        }

        public static string ChangedFlag {
            get {
                return ResourceManager.GetString("ChangedFlag", resourceCulture);
            }
        }

        public static string ChangePassword {
            get {
                return ResourceManager.GetString("ChangePassword", resourceCulture);
            }
        }
    }
}
