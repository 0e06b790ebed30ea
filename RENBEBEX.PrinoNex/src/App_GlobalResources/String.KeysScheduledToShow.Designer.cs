namespace RENBEBEX.PrinoNex.App_GlobalResources {
    public partial class String {

        /// <summary>
        ///   Looks up a localized string similar to Run &quot;Run Indefinitely&quot; Tasks.
        /// </summary>
        public static string ScheduledTaskRunIndefinitely {
            get {
                return ResourceManager.GetString("ScheduledTaskRunIndefinitely", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scheduled Tasks.
        /// </summary>
        public static string ScheduledTaskSelection {
            get {
                return ResourceManager.GetString("ScheduledTaskSelection", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selection is disabled.
        /// </summary>
        public static string ScheduledTaskSelectionDisabled {
            get {
                return ResourceManager.GetString("ScheduledTaskSelectionDisabled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Skip Tasks with No Current Breach.
        /// </summary>
        public static string ScheduledTaskSelectionSkipNoBreach {
            get {
                return ResourceManager.GetString("ScheduledTaskSelectionSkipNoBreach", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Skip Tasks with No Data for Time Period.
        /// </summary>
        public static string ScheduledTaskSelectionSkipNoData {
            get {
                return ResourceManager.GetString("ScheduledTaskSelectionSkipNoData", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Skip Tasks with No New Data Since Last Run.
        /// </summary>
        public static string ScheduledTaskSelectionSkipNoNewData {
            get {
                return ResourceManager.GetString("ScheduledTaskSelectionSkipNoNewData", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scheduled tasks have been paused.
        /// </summary>
        public static string ScheduledTasksHasBeenPaused {
            get {
                return ResourceManager.GetString("ScheduledTasksHasBeenPaused", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scheduled tasks have been resumed.
        /// </summary>
        public static string ScheduledTasksHasBeenResumed {
            get {
                return ResourceManager.GetString("ScheduledTasksHasBeenResumed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scheduled Task Start Date In Past.
        /// </summary>
        public static string ScheduledTaskStartDateInPast {
            get {
                return ResourceManager.GetString("ScheduledTaskStartDateInPast", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Task start date was {0} in the past.
        /// </summary>
        public static string ScheduledTaskStartDateInPastMessage {
            get {
                return ResourceManager.GetString("ScheduledTaskStartDateInPastMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to End.
        /// </summary>
        public static string ScheduleEnd {
            get {
                return ResourceManager.GetString("ScheduleEnd", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Schedule Name.
        /// </summary>
        public static string ScheduleName {
            get {
                return ResourceManager.GetString("ScheduleName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Schedules.
        /// </summary>
        public static string Schedules {
            get {
                return ResourceManager.GetString("Schedules", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start.
        /// </summary>
        public static string ScheduleStart {
            get {
                return ResourceManager.GetString("ScheduleStart", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Task start date must be on or before {0}.
        /// </summary>
        public static string ScheduleTaskEndDate {
            get {
                return ResourceManager.GetString("ScheduleTaskEndDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Is Recurring.
        /// </summary>
        public static string ScheduleTaskRecurring {
            get {
                return ResourceManager.GetString("ScheduleTaskRecurring", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start Now.
        /// </summary>
        public static string ScheduleTaskStartCurrent {
            get {
                return ResourceManager.GetString("ScheduleTaskStartCurrent", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start Date.
        /// </summary>
        public static string ScheduleTaskStartDate {
            get {
                return ResourceManager.GetString("ScheduleTaskStartDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tracking Date For Task Run.
        /// </summary>
        public static string ScheduleTaskTracking {
            get {
                return ResourceManager.GetString("ScheduleTaskTracking", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scope.
        /// </summary>
        public static string Scope {
            get {
                return ResourceManager.GetString("Scope", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Date.
        /// </summary>
        public static string sDate {
            get {
                return ResourceManager.GetString("sDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to // Date and Time
        ///var shortDateTime = &apos;yyyy_MM_dd HH_mm&apos;;.
        /// </summary>
        public static string sDateTime {
            get {
                return ResourceManager.GetString("sDateTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Search.
        /// </summary>
        public static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Search....
        /// </summary>
        public static string SearchPlaceholder {
            get {
                return ResourceManager.GetString("SearchPlaceholder", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Seasonal Month.
        /// </summary>
        public static string Seasonal_Month {
            get {
                return ResourceManager.GetString("Seasonal Month", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Seasonal Chart.
        /// </summary>
        public static string SeasonalChart {
            get {
                return ResourceManager.GetString("SeasonalChart", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Seasonal Day.
        /// </summary>
        public static string SeasonalDay {
            get {
                return ResourceManager.GetString("SeasonalDay", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Seasonal Weekday.
        /// </summary>
        public static string SeasonalWeekday {
            get {
                return ResourceManager.GetString("SeasonalWeekday", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Seasonal Chart.
        /// </summary>
        public static string SeasonalWeekly {
            get {
                return ResourceManager.GetString("SeasonalWeekly", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Seasonal Year.
        /// </summary>
        public static string SeasonalYear {
            get {
                return ResourceManager.GetString("SeasonalYear", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Secondary.
        /// </summary>
        public static string Secondary {
            get {
                return ResourceManager.GetString("Secondary", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Secondary Axis.
        /// </summary>
        public static string SecondaryAxis {
            get {
                return ResourceManager.GetString("SecondaryAxis", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Secondary Axis Title.
        /// </summary>
        public static string SecondaryAxisTitle {
            get {
                return ResourceManager.GetString("SecondaryAxisTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Secondary Contact.
        /// </summary>
        public static string SecondaryContact {
            get {
                return ResourceManager.GetString("SecondaryContact", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Secondary LatLong.
        /// </summary>
        public static string secondarymapcoord {
            get {
                return ResourceManager.GetString("secondarymapcoord", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Secondary Map Coords.
        /// </summary>
        public static string SecondaryMapCoords {
            get {
                return ResourceManager.GetString("SecondaryMapCoords", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Secondary Y Axis Title.
        /// </summary>
        public static string SecondaryYAxisTitle {
            get {
                return ResourceManager.GetString("SecondaryYAxisTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 2nd Most Recent.
        /// </summary>
        public static string SecondMostRecent {
            get {
                return ResourceManager.GetString("SecondMostRecent", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Seconds.
        /// </summary>
        public static string Seconds {
            get {
                return ResourceManager.GetString("Seconds", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to see comment.
        /// </summary>
        public static string SeeComment {
            get {
                return ResourceManager.GetString("SeeComment", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select....
        /// </summary>
        public static string Select {
            get {
                return ResourceManager.GetString("Select", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select a Category!.
        /// </summary>
        public static string SelectACategory {
            get {
                return ResourceManager.GetString("SelectACategory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select a cell to populate.
        /// </summary>
        public static string SelectACellToPopulate {
            get {
                return ResourceManager.GetString("SelectACellToPopulate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select A Contact....
        /// </summary>
        public static string SelectAContact {
            get {
                return ResourceManager.GetString("SelectAContact", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select a Destination Variable!.
        /// </summary>
        public static string SelectADestinationVariable {
            get {
                return ResourceManager.GetString("SelectADestinationVariable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select a Function!.
        /// </summary>
        public static string SelectAFunction {
            get {
                return ResourceManager.GetString("SelectAFunction", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Aggregate.
        /// </summary>
        public static string SelectAggregate {
            get {
                return ResourceManager.GetString("SelectAggregate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select All.
        /// </summary>
        public static string SelectAll {
            get {
                return ResourceManager.GetString("SelectAll", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This will reset all breaches to display. Continue?.
        /// </summary>
        public static string SelectAllBreachesConfirm {
            get {
                return ResourceManager.GetString("SelectAllBreachesConfirm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select All....
        /// </summary>
        public static string SelectAllFromThreshold {
            get {
                return ResourceManager.GetString("SelectAllFromThreshold", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This will reset all tasks to View. Continue?.
        /// </summary>
        public static string SelectAllTasksConfirm {
            get {
                return ResourceManager.GetString("SelectAllTasksConfirm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select an option.
        /// </summary>
        public static string SelectAnOption {
            get {
                return ResourceManager.GetString("SelectAnOption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select A Preset Calculation....
        /// </summary>
        public static string SelectAPresetCalculation {
            get {
                return ResourceManager.GetString("SelectAPresetCalculation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Source.
        /// </summary>
        public static string SelectAResultDataSource {
            get {
                return ResourceManager.GetString("SelectAResultDataSource", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select a Sample Point!.
        /// </summary>
        public static string SelectAResultSamplePoint {
            get {
                return ResourceManager.GetString("SelectAResultSamplePoint", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select a Sample Type!.
        /// </summary>
        public static string SelectAResultSampleType {
            get {
                return ResourceManager.GetString("SelectAResultSampleType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select a Site!.
        /// </summary>
        public static string SelectAResultSite {
            get {
                return ResourceManager.GetString("SelectAResultSite", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select a Variable!.
        /// </summary>
        public static string SelectAResultVariable {
            get {
                return ResourceManager.GetString("SelectAResultVariable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select a Sample Point!.
        /// </summary>
        public static string SelectASamplePoint {
            get {
                return ResourceManager.GetString("SelectASamplePoint", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select a Sample Type!.
        /// </summary>
        public static string SelectASampleType {
            get {
                return ResourceManager.GetString("SelectASampleType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select a Selection as a Filter.
        /// </summary>
        public static string SelectASelectionAsAFilter {
            get {
                return ResourceManager.GetString("SelectASelectionAsAFilter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select a Site!.
        /// </summary>
        public static string SelectASite {
            get {
                return ResourceManager.GetString("SelectASite", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select A Source Variable....
        /// </summary>
        public static string SelectASourceVariable {
            get {
                return ResourceManager.GetString("SelectASourceVariable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select a Variable!.
        /// </summary>
        public static string SelectAVariable {
            get {
                return ResourceManager.GetString("SelectAVariable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Calculation.
        /// </summary>
        public static string SelectCalculation {
            get {
                return ResourceManager.GetString("SelectCalculation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Condition Type!.
        /// </summary>
        public static string SelectConditionType {
            get {
                return ResourceManager.GetString("SelectConditionType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 9) Select Crystal Report above.
        /// </summary>
        public static string SelectCrystalReportForAlert {
            get {
                return ResourceManager.GetString("SelectCrystalReportForAlert", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select data across all dates.
        /// </summary>
        public static string SelectDataAcrossAllDates {
            get {
                return ResourceManager.GetString("SelectDataAcrossAllDates", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select A Database....
        /// </summary>
        public static string SelectDatabase {
            get {
                return ResourceManager.GetString("SelectDatabase", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please select a database from the dropdown list.
        /// </summary>
        public static string SelectDatabaseFirst {
            get {
                return ResourceManager.GetString("SelectDatabaseFirst", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to You must select datastreams for an alert.
        /// </summary>
        public static string SelectDatastreamsForAlert {
            get {
                return ResourceManager.GetString("SelectDatastreamsForAlert", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selected.
        /// </summary>
        public static string Selected {
            get {
                return ResourceManager.GetString("Selected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selected&lt;br /&gt;&lt;i&gt;(Apply Filter)&lt;/i&gt;.
        /// </summary>
        public static string SelectedApplyFilter {
            get {
                return ResourceManager.GetString("SelectedApplyFilter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selected Data Qualifiers.
        /// </summary>
        public static string SelectedDataQualifiers {
            get {
                return ResourceManager.GetString("SelectedDataQualifiers", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selected Data Sources.
        /// </summary>
        public static string SelectedDataSources {
            get {
                return ResourceManager.GetString("SelectedDataSources", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to One or more of your selected dates is outside of the selection. Please correct your selection.
        ///  .
        /// </summary>
        public static string SelectedDateOutSideOfSelection {
            get {
                return ResourceManager.GetString("SelectedDateOutSideOfSelection", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selected (Export To CSV).
        /// </summary>
        public static string SelectedExportToCSV {
            get {
                return ResourceManager.GetString("SelectedExportToCSV", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selected (Export To Excel).
        /// </summary>
        public static string SelectedExportToExcel {
            get {
                return ResourceManager.GetString("SelectedExportToExcel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}.
        /// </summary>
        public static string SelectedItem {
            get {
                return ResourceManager.GetString("SelectedItem", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selected Obligations.
        /// </summary>
        public static string SelectedObligations {
            get {
                return ResourceManager.GetString("SelectedObligations", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selected Sample Point Groups.
        /// </summary>
        public static string SelectedSamplePointGroups {
            get {
                return ResourceManager.GetString("SelectedSamplePointGroups", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selected Sample Points.
        /// </summary>
        public static string SelectedSamplePoints {
            get {
                return ResourceManager.GetString("SelectedSamplePoints", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selected Sample Types.
        /// </summary>
        public static string SelectedSampleTypes {
            get {
                return ResourceManager.GetString("SelectedSampleTypes", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selected Selections.
        /// </summary>
        public static string SelectedSelections {
            get {
                return ResourceManager.GetString("SelectedSelections", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selected Source Families.
        /// </summary>
        public static string SelectedSourceFamilies {
            get {
                return ResourceManager.GetString("SelectedSourceFamilies", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selected Sources.
        /// </summary>
        public static string SelectedSources {
            get {
                return ResourceManager.GetString("SelectedSources", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selected Variables.
        /// </summary>
        public static string SelectedVariables {
            get {
                return ResourceManager.GetString("SelectedVariables", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selected Variable Suites.
        /// </summary>
        public static string SelectedVariableSuites {
            get {
                return ResourceManager.GetString("SelectedVariableSuites", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to You must select email alert event types.
        /// </summary>
        public static string SelectEventsForEmailAlert {
            get {
                return ResourceManager.GetString("SelectEventsForEmailAlert", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Existing Area*.
        /// </summary>
        public static string SelectExistingArea {
            get {
                return ResourceManager.GetString("SelectExistingArea", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please select export type.
        /// </summary>
        public static string SelectExportType {
            get {
                return ResourceManager.GetString("SelectExportType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Group*.
        /// </summary>
        public static string SelectGroup {
            get {
                return ResourceManager.GetString("SelectGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Home Page logo.
        /// </summary>
        public static string SelectHomePage {
            get {
                return ResourceManager.GetString("SelectHomePage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select image*.
        /// </summary>
        public static string SelectImage {
            get {
                return ResourceManager.GetString("SelectImage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selection Access Policies Activation.
        /// </summary>
        public static string SelectionAccessActivation {
            get {
                return ResourceManager.GetString("SelectionAccessActivation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selection Date.
        /// </summary>
        public static string SelectionDate {
            get {
                return ResourceManager.GetString("SelectionDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selection Delete.
        /// </summary>
        public static string SelectionDelete {
            get {
                return ResourceManager.GetString("SelectionDelete", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete caribou survey form&apos;{0}&apos;?.
        /// </summary>
        public static string SelectionDeleteCaribouSurveyForm {
            get {
                return ResourceManager.GetString("SelectionDeleteCaribouSurveyForm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete contact &apos;{0}&apos;?.
        /// </summary>
        public static string SelectionDeleteContact {
            get {
                return ResourceManager.GetString("SelectionDeleteContact", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete contact group &apos;{0}&apos;?.
        /// </summary>
        public static string SelectionDeleteContactGroup {
            get {
                return ResourceManager.GetString("SelectionDeleteContactGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete dashboard &apos;{0}&apos;?.
        /// </summary>
        public static string SelectionDeleteDashboard {
            get {
                return ResourceManager.GetString("SelectionDeleteDashboard", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete dashboard graph &apos;{0}&apos;?.
        /// </summary>
        public static string SelectionDeleteDashboardGraph {
            get {
                return ResourceManager.GetString("SelectionDeleteDashboardGraph", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete dashboard table &apos;{0}&apos;?.
        /// </summary>
        public static string SelectionDeleteDashboardTable {
            get {
                return ResourceManager.GetString("SelectionDeleteDashboardTable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete data type &apos;{0}&apos;?.
        /// </summary>
        public static string SelectionDeleteDataType {
            get {
                return ResourceManager.GetString("SelectionDeleteDataType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete email alert &apos;{0}&apos;?.
        /// </summary>
        public static string SelectionDeleteEmailAlert {
            get {
                return ResourceManager.GetString("SelectionDeleteEmailAlert", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete obligation condition &apos;{0}&apos;?.
        /// </summary>
        public static string SelectionDeleteObligationCondition {
            get {
                return ResourceManager.GetString("SelectionDeleteObligationCondition", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete web role dataset &apos;{0}&apos;?.
        /// </summary>
        public static string SelectionDeleteWebRoleDataset {
            get {
                return ResourceManager.GetString("SelectionDeleteWebRoleDataset", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete web user dataset &apos;{0}&apos;?.
        /// </summary>
        public static string SelectionDeleteWebUserDataset {
            get {
                return ResourceManager.GetString("SelectionDeleteWebUserDataset", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete web user group dataset &apos;{0}&apos;?.
        /// </summary>
        public static string SelectionDeleteWebUserGroupDataset {
            get {
                return ResourceManager.GetString("SelectionDeleteWebUserGroupDataset", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Destination To.
        /// </summary>
        public static string SelectionDestinationType {
            get {
                return ResourceManager.GetString("SelectionDestinationType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selection Detail Report.
        /// </summary>
        public static string SelectionDetailReport {
            get {
                return ResourceManager.GetString("SelectionDetailReport", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selection End*.
        /// </summary>
        public static string SelectionEnd {
            get {
                return ResourceManager.GetString("SelectionEnd", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Folder*.
        /// </summary>
        public static string SelectionFolder {
            get {
                return ResourceManager.GetString("SelectionFolder", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Folder Access Policies Activation.
        /// </summary>
        public static string SelectionFolderAccessActivation {
            get {
                return ResourceManager.GetString("SelectionFolderAccessActivation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to My Private Folders Only.
        /// </summary>
        public static string SelectionFolderMyPrivateOnly {
            get {
                return ResourceManager.GetString("SelectionFolderMyPrivateOnly", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Folder Name*.
        /// </summary>
        public static string SelectionFolderName {
            get {
                return ResourceManager.GetString("SelectionFolderName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Others Private Folders Only.
        /// </summary>
        public static string SelectionFolderOthersPrivateOnly {
            get {
                return ResourceManager.GetString("SelectionFolderOthersPrivateOnly", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Folder is required.
        /// </summary>
        public static string SelectionFolderRequired {
            get {
                return ResourceManager.GetString("SelectionFolderRequired", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selection Folder.
        /// </summary>
        public static string SelectionFolders {
            get {
                return ResourceManager.GetString("SelectionFolders", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ungrouped Selections Only.
        /// </summary>
        public static string SelectionFolderUngroupedOnly {
            get {
                return ResourceManager.GetString("SelectionFolderUngroupedOnly", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please provide a selection and select at least one data source.
        /// </summary>
        public static string SelectionHasNoSources {
            get {
                return ResourceManager.GetString("SelectionHasNoSources", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selection ID:.
        /// </summary>
        public static string SelectionIDNumbers {
            get {
                return ResourceManager.GetString("SelectionIDNumbers", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selection Name*.
        /// </summary>
        public static string SelectionName {
            get {
                return ResourceManager.GetString("SelectionName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selection Start*.
        /// </summary>
        public static string SelectionStart {
            get {
                return ResourceManager.GetString("SelectionStart", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selection Summary Report.
        /// </summary>
        public static string SelectionSummaryReport {
            get {
                return ResourceManager.GetString("SelectionSummaryReport", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selection Task Report.
        /// </summary>
        public static string SelectionTaskReport {
            get {
                return ResourceManager.GetString("SelectionTaskReport", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selection User Defined Fields....
        /// </summary>
        public static string SelectionUserDefinedFields {
            get {
                return ResourceManager.GetString("SelectionUserDefinedFields", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Layer*.
        /// </summary>
        public static string SelectLayer {
            get {
                return ResourceManager.GetString("SelectLayer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Location.
        /// </summary>
        public static string SelectLocation {
            get {
                return ResourceManager.GetString("SelectLocation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Monitoring Schedule Folder.
        /// </summary>
        public static string SelectMonitoringScheduleFolder {
            get {
                return ResourceManager.GetString("SelectMonitoringScheduleFolder", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Multiple Sites.
        /// </summary>
        public static string SelectMultipleSites {
            get {
                return ResourceManager.GetString("SelectMultipleSites", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select new image.
        /// </summary>
        public static string SelectNewImage {
            get {
                return ResourceManager.GetString("SelectNewImage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Object....
        /// </summary>
        public static string SelectObject {
            get {
                return ResourceManager.GetString("SelectObject", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Obligation For This Group.
        /// </summary>
        public static string SelectObligationForGroup {
            get {
                return ResourceManager.GetString("SelectObligationForGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Issuing Authority*.
        /// </summary>
        public static string SelectObligationIssuingAuthority {
            get {
                return ResourceManager.GetString("SelectObligationIssuingAuthority", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Obligation Type*.
        /// </summary>
        public static string SelectObligationType {
            get {
                return ResourceManager.GetString("SelectObligationType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select One.
        /// </summary>
        public static string SelectOne {
            get {
                return ResourceManager.GetString("SelectOne", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Report.
        /// </summary>
        public static string SelectReport {
            get {
                return ResourceManager.GetString("SelectReport", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Report File.
        /// </summary>
        public static string SelectReportFile {
            get {
                return ResourceManager.GetString("SelectReportFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select a report or scripted report to run.
        /// </summary>
        public static string SelectReportHelpText {
            get {
                return ResourceManager.GetString("SelectReportHelpText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Sample Point....
        /// </summary>
        public static string SelectSamplePoint {
            get {
                return ResourceManager.GetString("SelectSamplePoint", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select datastreams for an alert.
        /// </summary>
        public static string SelectSamplePointsByCategory {
            get {
                return ResourceManager.GetString("SelectSamplePointsByCategory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Sample Template By Family.
        /// </summary>
        public static string SelectSampleTemplates {
            get {
                return ResourceManager.GetString("SelectSampleTemplates", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please select a site from the dropdown list.
        /// </summary>
        public static string SelectSiteFirst {
            get {
                return ResourceManager.GetString("SelectSiteFirst", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select some available options.
        /// </summary>
        public static string SelectSomeOptions {
            get {
                return ResourceManager.GetString("SelectSomeOptions", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Source....
        /// </summary>
        public static string SelectSource {
            get {
                return ResourceManager.GetString("SelectSource", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Source Below.
        /// </summary>
        public static string SelectSourceBelow {
            get {
                return ResourceManager.GetString("SelectSourceBelow", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select stored selection as a compliance base.
        /// </summary>
        public static string SelectStoredSelectionAsComplianceBase {
            get {
                return ResourceManager.GetString("SelectStoredSelectionAsComplianceBase", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select String.
        /// </summary>
        public static string SelectString {
            get {
                return ResourceManager.GetString("SelectString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Task.
        /// </summary>
        public static string SelectTask {
            get {
                return ResourceManager.GetString("SelectTask", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Threshold Level Type!.
        /// </summary>
        public static string SelectThresholdLevelType {
            get {
                return ResourceManager.GetString("SelectThresholdLevelType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Threshold Rules....
        /// </summary>
        public static string SelectThresholdRules {
            get {
                return ResourceManager.GetString("SelectThresholdRules", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Translation.
        /// </summary>
        public static string SelectTranslation {
            get {
                return ResourceManager.GetString("SelectTranslation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Type*.
        /// </summary>
        public static string SelectType {
            get {
                return ResourceManager.GetString("SelectType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select User*.
        /// </summary>
        public static string SelectUser {
            get {
                return ResourceManager.GetString("SelectUser", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select User Defined Group.
        /// </summary>
        public static string SelectUserDefinedGroup {
            get {
                return ResourceManager.GetString("SelectUserDefinedGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select Variable.
        /// </summary>
        public static string SelectVariable {
            get {
                return ResourceManager.GetString("SelectVariable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select which type of records to show.
        /// </summary>
        public static string SelectWhichTypeOfRecordsToShow {
            get {
                return ResourceManager.GetString("SelectWhichTypeOfRecordsToShow", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Semi-Colon.
        /// </summary>
        public static string Semicolon {
            get {
                return ResourceManager.GetString("Semicolon", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Send.
        /// </summary>
        public static string Send {
            get {
                return ResourceManager.GetString("Send", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Send an alert email after a data file has been imported to the database?.
        /// </summary>
        public static string SendAlertForFileImported {
            get {
                return ResourceManager.GetString("SendAlertForFileImported", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sender.
        /// </summary>
        public static string Sender {
            get {
                return ResourceManager.GetString("Sender", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Senders.
        /// </summary>
        public static string Senders {
            get {
                return ResourceManager.GetString("Senders", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Send Field Report.
        /// </summary>
        public static string SendFieldReport {
            get {
                return ResourceManager.GetString("SendFieldReport", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Send SMS.
        /// </summary>
        public static string SendSMS {
            get {
                return ResourceManager.GetString("SendSMS", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sent for processing.
        /// </summary>
        public static string SentForProcessing {
            get {
                return ResourceManager.GetString("SentForProcessing", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to September.
        /// </summary>
        public static string September {
            get {
                return ResourceManager.GetString("September", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Series.
        /// </summary>
        public static string Series {
            get {
                return ResourceManager.GetString("Series", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Series Range.
        /// </summary>
        public static string SeriesRange {
            get {
                return ResourceManager.GetString("SeriesRange", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Server Encryption Type*.
        /// </summary>
        public static string ServerEncryptionType {
            get {
                return ResourceManager.GetString("ServerEncryptionType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The option denotes whether or not to attempt to encrypt communications to the Data Collection service..
        /// </summary>
        public static string ServerEncryptionTypeDescription {
            get {
                return ResourceManager.GetString("ServerEncryptionTypeDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Server Information.
        /// </summary>
        public static string ServerInformation {
            get {
                return ResourceManager.GetString("ServerInformation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Server Name*:.
        /// </summary>
        public static string ServerName {
            get {
                return ResourceManager.GetString("ServerName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Server Reports Folder.
        /// </summary>
        public static string ServerReportsFolder {
            get {
                return ResourceManager.GetString("ServerReportsFolder", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The path on the server containing the SSRS reports to use..
        /// </summary>
        public static string ServerReportsFolderDescription {
            get {
                return ResourceManager.GetString("ServerReportsFolderDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Url Of Reports Server.
        /// </summary>
        public static string ServerReportsLocation {
            get {
                return ResourceManager.GetString("ServerReportsLocation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Server Name is required.
        /// </summary>
        public static string ServerRequired {
            get {
                return ResourceManager.GetString("ServerRequired", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Server Requires Authentication*.
        /// </summary>
        public static string ServerRequiresAuthentication {
            get {
                return ResourceManager.GetString("ServerRequiresAuthentication", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Server Requires Authentication By Spa Or Ntlm*.
        /// </summary>
        public static string ServerRequiresAuthenticationBySpaOrNtlm {
            get {
                return ResourceManager.GetString("ServerRequiresAuthenticationBySpaOrNtlm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The option denotes whether or not Secure Password Authentication or Windows Native Authentication is required to communicate with the Data Collection service..
        /// </summary>
        public static string ServerRequiresAuthenticationBySpaOrNtlmDescription {
            get {
                return ResourceManager.GetString("ServerRequiresAuthenticationBySpaOrNtlmDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The option denotes whether or not authentication is required to communicate with the Data Collection service..
        /// </summary>
        public static string ServerRequiresAuthenticationDescription {
            get {
                return ResourceManager.GetString("ServerRequiresAuthenticationDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Server Timeout.
        /// </summary>
        public static string ServerTimeout {
            get {
                return ResourceManager.GetString("ServerTimeout", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Service has Not Been Ran Since...
        /// </summary>
        public static string ServiceNotRanInterval {
            get {
                return ResourceManager.GetString("ServiceNotRanInterval", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ServiceStatus.
        /// </summary>
        public static string ServiceStatus {
            get {
                return ResourceManager.GetString("ServiceStatus", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sessioin Has Expired.
        /// </summary>
        public static string SessionExpired {
            get {
                return ResourceManager.GetString("SessionExpired", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Your session is about to expire..
        /// </summary>
        public static string SessionTimeout_AboutToExpire {
            get {
                return ResourceManager.GetString("SessionTimeout_AboutToExpire", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Stay signed in?.
        /// </summary>
        public static string SessionTimeout_StaySignedIn {
            get {
                return ResourceManager.GetString("SessionTimeout_StaySignedIn", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        public static string SessionTimeout_StaySignedIn_No {
            get {
                return ResourceManager.GetString("SessionTimeout_StaySignedIn_No", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        public static string SessionTimeout_StaySignedIn_Yes {
            get {
                return ResourceManager.GetString("SessionTimeout_StaySignedIn_Yes", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to You will be signed out in {0} {1}.
        /// </summary>
        public static string SessionTimeout_YouWillBeSignedOutIn {
            get {
                return ResourceManager.GetString("SessionTimeout_YouWillBeSignedOutIn", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set.
        /// </summary>
        public static string Set {
            get {
                return ResourceManager.GetString("Set", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set as default alert email template.
        /// </summary>
        public static string SetAsDefaultAlertEmailTemplate {
            get {
                return ResourceManager.GetString("SetAsDefaultAlertEmailTemplate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set as default escalation email template.
        /// </summary>
        public static string SetAsDefaultEscalationEmailTemplate {
            get {
                return ResourceManager.GetString("SetAsDefaultEscalationEmailTemplate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set Device Name.
        /// </summary>
        public static string SetDeviceName {
            get {
                return ResourceManager.GetString("SetDeviceName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        public static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Setting Translation.
        /// </summary>
        public static string SettingTranslation {
            get {
                return ResourceManager.GetString("SettingTranslation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Setup QA/QC Blanks.
        /// </summary>
        public static string SetupQAQCBlanks {
            get {
                return ResourceManager.GetString("SetupQAQCBlanks", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Severity.
        /// </summary>
        public static string Severity {
            get {
                return ResourceManager.GetString("Severity", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Share.
        /// </summary>
        public static string Share {
            get {
                return ResourceManager.GetString("Share", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Share Dashboard.
        /// </summary>
        public static string ShareDashboard {
            get {
                return ResourceManager.GetString("ShareDashboard", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shared Tables.
        /// </summary>
        public static string SharedTables {
            get {
                return ResourceManager.GetString("SharedTables", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Share this favourite.
        /// </summary>
        public static string ShareFavourite {
            get {
                return ResourceManager.GetString("ShareFavourite", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please copy the link below to provide access to this MoniPlus page..
        /// </summary>
        public static string ShareFavouriteInstructions {
            get {
                return ResourceManager.GetString("ShareFavouriteInstructions", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to
        ///Set oShell = CreateObject(&quot;Shell.Application&quot;)
        ///oShell.Open &quot;{0}&quot;.
        /// </summary>
        public static string SHELL_OPEN_PATH_BEAM_A_IMPORT {
            get {
                return ResourceManager.GetString("SHELL_OPEN_PATH_BEAM_A_IMPORT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Short Name.
        /// </summary>
        public static string ShortName {
            get {
                return ResourceManager.GetString("ShortName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Active Records.
        /// </summary>
        public static string ShowActiveRecords {
            get {
                return ResourceManager.GetString("ShowActiveRecords", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Additional Settings.
        /// </summary>
        public static string ShowAdditionalSettings {
            get {
                return ResourceManager.GetString("ShowAdditionalSettings", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Advanced Options.
        /// </summary>
        public static string ShowAdvancedOptions {
            get {
                return ResourceManager.GetString("ShowAdvancedOptions", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show All.
        /// </summary>
        public static string ShowAll {
            get {
                return ResourceManager.GetString("ShowAll", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Archived Records.
        /// </summary>
        public static string ShowArchivedRecords {
            get {
                return ResourceManager.GetString("ShowArchivedRecords", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Area.
        /// </summary>
        public static string ShowArea {
            get {
                return ResourceManager.GetString("ShowArea", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Area Name.
        /// </summary>
        public static string ShowAreaName {
            get {
                return ResourceManager.GetString("ShowAreaName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Deleted Records.
        /// </summary>
        public static string ShowDeletedRecords {
            get {
                return ResourceManager.GetString("ShowDeletedRecords", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Dots &amp; Lines.
        /// </summary>
        public static string ShowDotsAndLines {
            get {
                return ResourceManager.GetString("ShowDotsAndLines", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Dots Only.
        /// </summary>
        public static string ShowDotsOnly {
            get {
                return ResourceManager.GetString("ShowDotsOnly", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Graph.
        /// </summary>
        public static string ShowGraph {
            get {
                return ResourceManager.GetString("ShowGraph", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show/Hide Toolbar.
        /// </summary>
        public static string ShowHideToolbar {
            get {
                return ResourceManager.GetString("ShowHideToolbar", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show In Table.
        /// </summary>
        public static string ShowInTable {
            get {
                return ResourceManager.GetString("ShowInTable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Legend.
        /// </summary>
        public static string ShowLegend {
            get {
                return ResourceManager.GetString("ShowLegend", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Lines Only.
        /// </summary>
        public static string ShowLinesOnly {
            get {
                return ResourceManager.GetString("ShowLinesOnly", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Lower.
        /// </summary>
        public static string ShowLower {
            get {
                return ResourceManager.GetString("ShowLower", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Lower &amp; Upper.
        /// </summary>
        public static string ShowLowerAndUpper {
            get {
                return ResourceManager.GetString("ShowLowerAndUpper", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show trend indicator in map/table.
        /// </summary>
        public static string ShowMapTableTrendIndicator {
            get {
                return ResourceManager.GetString("ShowMapTableTrendIndicator", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show MDE Grid.
        /// </summary>
        public static string ShowMDEGrid {
            get {
                return ResourceManager.GetString("ShowMDEGrid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Reference.
        /// </summary>
        public static string ShowSampleRef {
            get {
                return ResourceManager.GetString("ShowSampleRef", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Type.
        /// </summary>
        public static string ShowSampleType {
            get {
                return ResourceManager.GetString("ShowSampleType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show this in the EnviroSys field data entry system.
        /// </summary>
        public static string ShowThisInTheMPFieldDataEntrySystem {
            get {
                return ResourceManager.GetString("ShowThisInTheMPFieldDataEntrySystem", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Threshold Action.
        /// </summary>
        public static string ShowThresholdAction {
            get {
                return ResourceManager.GetString("ShowThresholdAction", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Time.
        /// </summary>
        public static string ShowTime {
            get {
                return ResourceManager.GetString("ShowTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Un-Approved Records.
        /// </summary>
        public static string ShowUnapprovedRecords {
            get {
                return ResourceManager.GetString("ShowUnapprovedRecords", resourceCulture);
            }
        }
    }
}
