namespace Resources {
    using System;
    
    
    internal partial class String {

        /// <summary>
        ///   Looks up a localized string similar to There was a problem with one or more of the values you entered..
        /// </summary>
        internal static string ThresholdViolation {
            get {
                return ResourceManager.GetString("ThresholdViolation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thursday.
        /// </summary>
        internal static string Thursday {
            get {
                return ResourceManager.GetString("Thursday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ~.
        /// </summary>
        internal static string Tilde {
            get {
                return ResourceManager.GetString("Tilde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time.
        /// </summary>
        internal static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time and date ended.
        /// </summary>
        internal static string TimeDateEnded {
            get {
                return ResourceManager.GetString("TimeDateEnded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time and date started.
        /// </summary>
        internal static string TimeDateStarted {
            get {
                return ResourceManager.GetString("TimeDateStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time and date starts.
        /// </summary>
        internal static string TimeDateStarts {
            get {
                return ResourceManager.GetString("TimeDateStarts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;time&gt; days ago;&lt;czas&gt; dzień temu;&lt;czasу&gt; день назад;&lt;zeit&gt; Tag vor.
        /// </summary>
        internal static string TimeDaysAgo {
            get {
                return ResourceManager.GetString("TimeDaysAgo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to days ago.
        /// </summary>
        internal static string TimeDaysAgoPH {
            get {
                return ResourceManager.GetString("TimeDaysAgoPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;time&gt; days ahead;&lt;czas&gt; dzień teraźniejszy;&lt;czasу&gt; дней вперед;&lt;zeit&gt; Tag voraus.
        /// </summary>
        internal static string TimeDaysAhead {
            get {
                return ResourceManager.GetString("TimeDaysAhead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to days ahead.
        /// </summary>
        internal static string TimeDaysAheadPH {
            get {
                return ResourceManager.GetString("TimeDaysAheadPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A time field is compulsory for continuous data.
        /// </summary>
        internal static string TimeFieldCompulsory {
            get {
                return ResourceManager.GetString("TimeFieldCompulsory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates that a time field is compulsory for continuous data.
        /// </summary>
        internal static string TimeFieldCompulsoryDescription {
            get {
                return ResourceManager.GetString("TimeFieldCompulsoryDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;time&gt; hours ago;&lt;czas&gt; godzina temu;&lt;czasу&gt; часов назад;&lt;zeit&gt; Stunden vor.
        /// </summary>
        internal static string TimeHoursAgo {
            get {
                return ResourceManager.GetString("TimeHoursAgo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to hours ago.
        /// </summary>
        internal static string TimeHoursAgoPH {
            get {
                return ResourceManager.GetString("TimeHoursAgoPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;time&gt; hours ahead;&lt;czas&gt; godzina teraźniejsza;&lt;czasу&gt; часов вперед;&lt;zeit&gt; Stunden voraus.
        /// </summary>
        internal static string TimeHoursAhead {
            get {
                return ResourceManager.GetString("TimeHoursAhead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to hours ahead.
        /// </summary>
        internal static string TimeHoursAheadPH {
            get {
                return ResourceManager.GetString("TimeHoursAheadPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time is missing for the following records:.
        /// </summary>
        internal static string TimeIsMissing {
            get {
                return ResourceManager.GetString("TimeIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;time&gt; minutes ago;&lt;czas&gt; minutę temu;&lt;czasу&gt; минут(у) назад;&lt;zeit&gt; Minuten vor.
        /// </summary>
        internal static string TimeMinutesAgo {
            get {
                return ResourceManager.GetString("TimeMinutesAgo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to mins ago.
        /// </summary>
        internal static string TimeMinutesAgoPh {
            get {
                return ResourceManager.GetString("TimeMinutesAgoPh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;time&gt; mins ahead;&lt;czas&gt; minutę teraźniejszy;&lt;czasу&gt; минут вперед;&lt;zeit&gt; Minuten voraus.
        /// </summary>
        internal static string TimeMinutesAhead {
            get {
                return ResourceManager.GetString("TimeMinutesAhead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to mins ahead.
        /// </summary>
        internal static string TimeMinutesAheadPH {
            get {
                return ResourceManager.GetString("TimeMinutesAheadPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;time&gt; months ago;&lt;czas&gt; miesiąc temu;&lt;czasу&gt; месяцев назад;&lt;zeit&gt; Monate vor.
        /// </summary>
        internal static string TimeMonthsAgo {
            get {
                return ResourceManager.GetString("TimeMonthsAgo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to months ago.
        /// </summary>
        internal static string TimeMonthsAgoPH {
            get {
                return ResourceManager.GetString("TimeMonthsAgoPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timeout.
        /// </summary>
        internal static string Timeout {
            get {
                return ResourceManager.GetString("Timeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occured while attempting to delete your widget.
        /// </summary>
        internal static string TimeoutDeletingWidget {
            get {
                return ResourceManager.GetString("TimeoutDeletingWidget", resourceCulture);
            }
        }
        
        internal static string TimeoutEnd {
            get {
                return ResourceManager.GetString("TimeoutEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to secs ago.
        /// </summary>
        internal static string TimeSecondsAgoPH {
            get {
                return ResourceManager.GetString("TimeSecondsAgoPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to secs ahead.
        /// </summary>
        internal static string TimeSecondsAheadPH {
            get {
                return ResourceManager.GetString("TimeSecondsAheadPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time series.
        /// </summary>
        internal static string TimeSeries {
            get {
                return ResourceManager.GetString("TimeSeries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timestamp.
        /// </summary>
        internal static string Timestamp {
            get {
                return ResourceManager.GetString("Timestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time to complete.
        /// </summary>
        internal static string TimeToComplete {
            get {
                return ResourceManager.GetString("TimeToComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;time&gt; years ago;&lt;czas&gt; rok temu;&lt;czasу&gt; лет назад;&lt;zeit&gt; Jahre vor.
        /// </summary>
        internal static string TimeYearsAgo {
            get {
                return ResourceManager.GetString("TimeYearsAgo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to years ago.
        /// </summary>
        internal static string TimeYearsAgoPH {
            get {
                return ResourceManager.GetString("TimeYearsAgoPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;time&gt; years ahead;&lt;czas&gt; rok teraźniejszy;&lt;czasу&gt; лет вперед;&lt;zeit&gt; Jahre voraus.
        /// </summary>
        internal static string TimeYearsAhead {
            get {
                return ResourceManager.GetString("TimeYearsAhead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to years ahead.
        /// </summary>
        internal static string TimeYearsAheadPH {
            get {
                return ResourceManager.GetString("TimeYearsAheadPH", resourceCulture);
            }
        }
        
        internal static string TitleForDashboardGraph {
            get {
                return ResourceManager.GetString("TitleForDashboardGraph", resourceCulture);
            }
        }
        
        internal static string TitleForDashboardMap {
            get {
                return ResourceManager.GetString("TitleForDashboardMap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to to.
        /// </summary>
        internal static string To {
            get {
                return ResourceManager.GetString("To", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To be resolved.
        /// </summary>
        internal static string ToBeResolved {
            get {
                return ResourceManager.GetString("ToBeResolved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Today.
        /// </summary>
        internal static string Today {
            get {
                return ResourceManager.GetString("Today", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Today&apos;s monitoring visits.
        /// </summary>
        internal static string TodayMonitoringVisits {
            get {
                return ResourceManager.GetString("TodayMonitoringVisits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle Dots.
        /// </summary>
        internal static string ToggleDots {
            get {
                return ResourceManager.GetString("ToggleDots", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle full screen.
        /// </summary>
        internal static string ToggleFullscreen {
            get {
                return ResourceManager.GetString("ToggleFullscreen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle legend.
        /// </summary>
        internal static string ToggleLegend {
            get {
                return ResourceManager.GetString("ToggleLegend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle Satellite View.
        /// </summary>
        internal static string ToggleSatelliteView {
            get {
                return ResourceManager.GetString("ToggleSatelliteView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Token generated.
        /// </summary>
        internal static string TokenGenerated {
            get {
                return ResourceManager.GetString("TokenGenerated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Token generated but failed attempting to read date.
        /// </summary>
        internal static string TokenGeneratedWithoutDate {
            get {
                return ResourceManager.GetString("TokenGeneratedWithoutDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Token not generated.
        /// </summary>
        internal static string TokenNotGenerated {
            get {
                return ResourceManager.GetString("TokenNotGenerated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A token can only be generated once every 12 hours. When the token is generated all tokens previously installed against your account (including those in active Context Connect installations) expire. This page keeps a record of when the key is generated and last changes night have been made to the token setup. Changes to installed tokens do not get logged. You can generate a new token at any time from the Generate Token tab..
        /// </summary>
        internal static string TokenUsageInfo {
            get {
                return ResourceManager.GetString("TokenUsageInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, there were far too many bars to display on this chart. The maximum number of bars is {0}..
        /// </summary>
        internal static string TooManyBarChartBars {
            get {
                return ResourceManager.GetString("TooManyBarChartBars", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have selected too many folders to generate a meaningful hierarchy from your data. The maximum number of folders is {0}..
        /// </summary>
        internal static string TooManyFoldersForHierarchy {
            get {
                return ResourceManager.GetString("TooManyFoldersForHierarchy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have selected too many folders for this feature to be able to link to them all. The maximum number of folders is {0}..
        /// </summary>
        internal static string TooManyFoldersForLinking {
            get {
                return ResourceManager.GetString("TooManyFoldersForLinking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have selected {0} replicates. Unfortunately, the maximum number of replicates supported by this component is {1}. Please refresh the parent filter &apos;Replicate&apos; filter after reducing this screen&apos;s filter&apos;s replicate selection..
        /// </summary>
        internal static string TooManyReplicatesSelected {
            get {
                return ResourceManager.GetString("TooManyReplicatesSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Top right.
        /// </summary>
        internal static string TopRight {
            get {
                return ResourceManager.GetString("TopRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To recheck this visit.
        /// </summary>
        internal static string ToRecheckThisVisit {
            get {
                return ResourceManager.GetString("ToRecheckThisVisit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Breaches.
        /// </summary>
        internal static string TotalBreaches {
            get {
                return ResourceManager.GetString("TotalBreaches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total data points.
        /// </summary>
        internal static string TotalDataPoints {
            get {
                return ResourceManager.GetString("TotalDataPoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total selected size:.
        /// </summary>
        internal static string TotalSelectedSize {
            get {
                return ResourceManager.GetString("TotalSelectedSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Size:.
        /// </summary>
        internal static string TotalSize {
            get {
                return ResourceManager.GetString("TotalSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Town.
        /// </summary>
        internal static string Town {
            get {
                return ResourceManager.GetString("Town", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer User.
        /// </summary>
        internal static string TransferUser {
            get {
                return ResourceManager.GetString("TransferUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Translation.
        /// </summary>
        internal static string Translation {
            get {
                return ResourceManager.GetString("Translation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Translation Grid.
        /// </summary>
        internal static string TranslationGrid {
            get {
                return ResourceManager.GetString("TranslationGrid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your translation will be used across this and all subsequent updates..
        /// </summary>
        internal static string Translation_CopyAllAcross {
            get {
                return ResourceManager.GetString("Translation_CopyAllAcross", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Using this suggestion will edit your text..
        /// </summary>
        internal static string Translation_UseThisSuggestion {
            get {
                return ResourceManager.GetString("Translation_UseThisSuggestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trend Indicator.
        /// </summary>
        internal static string TrendIndicator {
            get {
                return ResourceManager.GetString("TrendIndicator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trend Indicator field contains indication about data trend from the previsous data (if applicable) behaviour for the fiven result.
        /// </summary>
        internal static string TrendIndicatorDescription {
            get {
                return ResourceManager.GetString("TrendIndicatorDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trend Stability %.
        /// </summary>
        internal static string TrendStabilityPercent {
            get {
                return ResourceManager.GetString("TrendStabilityPercent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trend Stability % field contains value that is exclusively used in data trend calculation. All other results with trend indicator assigned will be considered &quot;Stable&quot; if:.
        /// </summary>
        internal static string TrendStabilityPercentDescription {
            get {
                return ResourceManager.GetString("TrendStabilityPercentDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to True.
        /// </summary>
        internal static string True {
            get {
                return ResourceManager.GetString("True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tuesday.
        /// </summary>
        internal static string Tuesday {
            get {
                return ResourceManager.GetString("Tuesday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turn on object access.
        /// </summary>
        internal static string TurnObjectAccessOn {
            get {
                return ResourceManager.GetString("TurnObjectAccessOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TwiceMonthly.
        /// </summary>
        internal static string TwiceMonthly {
            get {
                return ResourceManager.GetString("TwiceMonthly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2 months.
        /// </summary>
        internal static string TwoMonths {
            get {
                return ResourceManager.GetString("TwoMonths", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2 years.
        /// </summary>
        internal static string TwoYears {
            get {
                return ResourceManager.GetString("TwoYears", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        internal static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type is required.
        /// </summary>
        internal static string TypeIsRequired {
            get {
                return ResourceManager.GetString("TypeIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type is required when making a selection.
        /// </summary>
        internal static string TypeRequired {
            get {
                return ResourceManager.GetString("TypeRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type URL &lt;u&gt;or&lt;/u&gt; browse for file.
        /// </summary>
        internal static string TypeUrlOrBrowseForFile {
            get {
                return ResourceManager.GetString("TypeUrlOrBrowseForFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The type attribute allows you to specify the display type of the column:
        ///\l List: Also specify the &apos;ShowsList&apos; attribute - this will show as a dropdown list (optionally editable).
        ///\t Action: This will show a button to take an action - actons are specified through the property grid (default) or the view directly.
        ///\m Tooltip: This will show underlined text that has specified information in a tooltip when hovered over.
        ///\a Anchor: This will show an anchor.
        ///\i Image: This will show a representation of an image.
        ///\g ImageButton: This will show an image that can be clicked ..
        /// </summary>
        internal static string Type_ShowsList {
            get {
                return ResourceManager.GetString("Type#ShowsList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The type attribute allows you to specify the display type of the column:
        ///List: Also specify the &apos;ShowsList&apos; attribute - this will show as a dropdown list (optionally editable).
        ///Action: This will show a button to take an action - actons are specified through the property grid (default) or the view directly.
        ///Tooltip: This will show underlined text that has specified information in a tooltip when hovered over.
        ///Anchor: This will show an anchor.
        ///Image: This will show a representation of an image.
        ///ImageButton: This will show an image that can be clicked ..
        /// </summary>
        internal static string Type_ShowsListForMonitoringSchedules {
            get {
                return ResourceManager.GetString("Type#ShowsListForMonitoringSchedules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to add to dashboard.
        /// </summary>
        internal static string UnableToAddToDashboard {
            get {
                return ResourceManager.GetString("UnableToAddToDashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to connect to your Context Gateway. Please check your Context Gateway&apos;s URL is correct and that Context Gateway is running..
        /// </summary>
        internal static string UnableToConnectToGateway {
            get {
                return ResourceManager.GetString("UnableToConnectToGateway", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to delete hierarchical monitoring schedule.
        /// </summary>
        internal static string UnableToDeleteHierarchicalMonitoringSchedule {
            get {
                return ResourceManager.GetString("UnableToDeleteHierarchicalMonitoringSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to load data.
        /// </summary>
        internal static string UnableToLoadData {
            get {
                return ResourceManager.GetString("UnableToLoadData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to turn on MonitoringSchedule object access.
        /// </summary>
        internal static string UnableToTurnOnMonitoringScheduleObjectAccess {
            get {
                return ResourceManager.GetString("UnableToTurnOnMonitoringScheduleObjectAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unapproved.
        /// </summary>
        internal static string Unapproved {
            get {
                return ResourceManager.GetString("Unapproved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unapproved favourites.
        /// </summary>
        internal static string UnapprovedFavourites {
            get {
                return ResourceManager.GetString("UnapprovedFavourites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unapproved favourites awaiting approval.
        /// </summary>
        internal static string UnapprovedFavouritesWaiting {
            get {
                return ResourceManager.GetString("UnapprovedFavouritesWaiting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unassigned.
        /// </summary>
        internal static string Unassigned {
            get {
                return ResourceManager.GetString("Unassigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unassigned data sets.
        /// </summary>
        internal static string UnassignedDataSets {
            get {
                return ResourceManager.GetString("UnassignedDataSets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unassigned users.
        /// </summary>
        internal static string UnassignedUsers {
            get {
                return ResourceManager.GetString("UnassignedUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This section is either not available to your account or the appropriate page version was not found..
        /// </summary>
        internal static string UnauthorizedAccess {
            get {
                return ResourceManager.GetString("UnauthorizedAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, you don&apos;t have permission to view this content. You will now be returned to the previous screen.\n\nIf you think this is in error, please liaise with your administrator..
        /// </summary>
        internal static string UnauthorizedAccessAutoReturn {
            get {
                return ResourceManager.GetString("UnauthorizedAccessAutoReturn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, you don&apos;t have permission to view this content. Please click the &apos;Back&apos; button above to return to the previous screen.\n\nIf you think this is in error, please liaise with your administrator..
        /// </summary>
        internal static string UnauthorizedAccessManualReturn {
            get {
                return ResourceManager.GetString("UnauthorizedAccessManualReturn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have been logged out due to inactivity.
        ///Please click your back button to return to your page then if you wish then log back in..
        /// </summary>
        internal static string UnavailableLoggedOut {
            get {
                return ResourceManager.GetString("UnavailableLoggedOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offline.
        /// </summary>
        internal static string UnavailableOffline {
            get {
                return ResourceManager.GetString("UnavailableOffline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uncertainty.
        /// </summary>
        internal static string Uncertainty {
            get {
                return ResourceManager.GetString("Uncertainty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unchanged.
        /// </summary>
        internal static string Unchanged {
            get {
                return ResourceManager.GetString("Unchanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unchecked.
        /// </summary>
        internal static string Unchecked {
            get {
                return ResourceManager.GetString("Unchecked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uncommitted.
        /// </summary>
        internal static string Uncommitted {
            get {
                return ResourceManager.GetString("Uncommitted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to These records already exist and cannot be added..
        /// </summary>
        internal static string UncommittedDuplicates {
            get {
                return ResourceManager.GetString("UncommittedDuplicates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid records.
        /// </summary>
        internal static string UncommittedInvalidRecords {
            get {
                return ResourceManager.GetString("UncommittedInvalidRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to These records will require resolution in order to upload..
        /// </summary>
        internal static string UncommittedUnresolved {
            get {
                return ResourceManager.GetString("UncommittedUnresolved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungrouped.
        /// </summary>
        internal static string Ungrouped {
            get {
                return ResourceManager.GetString("Ungrouped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungrouped selections.
        /// </summary>
        internal static string UngroupedSelections {
            get {
                return ResourceManager.GetString("UngroupedSelections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungrouped Variables.
        /// </summary>
        internal static string UngroupedVariablesName {
            get {
                return ResourceManager.GetString("UngroupedVariablesName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungrouped Variables are eligible for selection in Favourites, Quick Charts and Data Entry&apos;s Fieldwork tab..
        /// </summary>
        internal static string UngroupedVariablesNameDescription {
            get {
                return ResourceManager.GetString("UngroupedVariablesNameDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown Version.
        /// </summary>
        internal static string UnknownVersion {
            get {
                return ResourceManager.GetString("UnknownVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unlock.
        /// </summary>
        internal static string Unlock {
            get {
                return ResourceManager.GetString("Unlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User features.
        /// </summary>
        internal static string UnlockedFeatures {
            get {
                return ResourceManager.GetString("UnlockedFeatures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unlock User.
        /// </summary>
        internal static string UnlockUser {
            get {
                return ResourceManager.GetString("UnlockUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some selections are unrelated..
        /// </summary>
        internal static string UnrelatedSelections {
            get {
                return ResourceManager.GetString("UnrelatedSelections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your selected variables come from unrelated variable suites..
        /// </summary>
        internal static string UnrelatedSuites {
            get {
                return ResourceManager.GetString("UnrelatedSuites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unresolved items.
        /// </summary>
        internal static string Unresolveditems {
            get {
                return ResourceManager.GetString("Unresolveditems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unsaved changes detected.
        /// </summary>
        internal static string UnsavedChanges {
            get {
                return ResourceManager.GetString("UnsavedChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some unsaved changes exist on the Compliance page. Please save changes before proceeding..
        /// </summary>
        internal static string UnsavedChangesInCompliance {
            get {
                return ResourceManager.GetString("UnsavedChangesInCompliance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unselect All.
        /// </summary>
        internal static string UnselectAll {
            get {
                return ResourceManager.GetString("UnselectAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unselected.
        /// </summary>
        internal static string Unselected {
            get {
                return ResourceManager.GetString("Unselected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unselected data qualifiers.
        /// </summary>
        internal static string UnselectedDataQualifiers {
            get {
                return ResourceManager.GetString("UnselectedDataQualifiers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unselected data sources.
        /// </summary>
        internal static string UnselectedDataSources {
            get {
                return ResourceManager.GetString("UnselectedDataSources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unselected obligations.
        /// </summary>
        internal static string UnselectedObligations {
            get {
                return ResourceManager.GetString("UnselectedObligations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unselected sample point groups.
        /// </summary>
        internal static string UnselectedSamplePointGroups {
            get {
                return ResourceManager.GetString("UnselectedSamplePointGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unselected sample points.
        /// </summary>
        internal static string UnselectedSamplePoints {
            get {
                return ResourceManager.GetString("UnselectedSamplePoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unselected sample types.
        /// </summary>
        internal static string UnselectedSampleTypes {
            get {
                return ResourceManager.GetString("UnselectedSampleTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unselected selections.
        /// </summary>
        internal static string UnselectedSelections {
            get {
                return ResourceManager.GetString("UnselectedSelections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unselected source families.
        /// </summary>
        internal static string UnselectedSourceFamilies {
            get {
                return ResourceManager.GetString("UnselectedSourceFamilies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unselected sources.
        /// </summary>
        internal static string UnselectedSources {
            get {
                return ResourceManager.GetString("UnselectedSources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unselected variables.
        /// </summary>
        internal static string UnselectedVariables {
            get {
                return ResourceManager.GetString("UnselectedVariables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unselected variable suites.
        /// </summary>
        internal static string UnselectedVariableSuites {
            get {
                return ResourceManager.GetString("UnselectedVariableSuites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unused column(s) detected in import file. Would you like to continue import without unused column?.
        /// </summary>
        internal static string UnusedColumn {
            get {
                return ResourceManager.GetString("UnusedColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unusual data.
        /// </summary>
        internal static string UnusualData {
            get {
                return ResourceManager.GetString("UnusualData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update.
        /// </summary>
        internal static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update axis.
        /// </summary>
        internal static string UpdateAxis {
            get {
                return ResourceManager.GetString("UpdateAxis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update compliance status.
        /// </summary>
        internal static string UpdateComplianceStatus {
            get {
                return ResourceManager.GetString("UpdateComplianceStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This status will be used for compliance judgements for all enabled reporting periods..
        /// </summary>
        internal static string UpdateComplianceStatusIntro {
            get {
                return ResourceManager.GetString("UpdateComplianceStatusIntro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Once you save this status while compliance overlimit calculation is running, you may need to restart compliance calculation using the &quot;Update Compliance Status&quot; button..
        /// </summary>
        internal static string UpdateComplianceStatusIntro2 {
            get {
                return ResourceManager.GetString("UpdateComplianceStatusIntro2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updated to.
        /// </summary>
        internal static string Updated {
            get {
                return ResourceManager.GetString("Updated", resourceCulture);
            }
        }
        
        internal static string UpdatedByOn {
            get {
                return ResourceManager.GetString("UpdatedByOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updated on.
        /// </summary>
        internal static string UpdatedOn {
            get {
                return ResourceManager.GetString("UpdatedOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updated task record.
        /// </summary>
        internal static string UpdatedTaskRecord {
            get {
                return ResourceManager.GetString("UpdatedTaskRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update filter.
        /// </summary>
        internal static string UpdateFilter {
            get {
                return ResourceManager.GetString("UpdateFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update monitoring schedule.
        /// </summary>
        internal static string UpdateMonitoringSchedule {
            get {
                return ResourceManager.GetString("UpdateMonitoringSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error seems to have occured while updating your object..
        /// </summary>
        internal static string UpdateObjectFailed {
            get {
                return ResourceManager.GetString("UpdateObjectFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update success.
        /// </summary>
        internal static string UpdateObjectSuccess {
            get {
                return ResourceManager.GetString("UpdateObjectSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update status.
        /// </summary>
        internal static string UpdateStatus {
            get {
                return ResourceManager.GetString("UpdateStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Replace stored selection.
        /// </summary>
        internal static string UpdateStoredSelection {
            get {
                return ResourceManager.GetString("UpdateStoredSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Success.
        /// </summary>
        internal static string UpdateSuccess {
            get {
                return ResourceManager.GetString("UpdateSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update successful.
        /// </summary>
        internal static string UpdateSuccessful {
            get {
                return ResourceManager.GetString("UpdateSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update widget failed.
        /// </summary>
        internal static string UpdateWidgetFailed {
            get {
                return ResourceManager.GetString("UpdateWidgetFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating i.e. recalculating variables and compliance statistics (this can take some time to complete)..
        /// </summary>
        internal static string Updating {
            get {
                return ResourceManager.GetString("Updating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload.
        /// </summary>
        internal static string Upload {
            get {
                return ResourceManager.GetString("Upload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uploading complete..
        /// </summary>
        internal static string UploadComplete {
            get {
                return ResourceManager.GetString("UploadComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to import file..
        /// </summary>
        internal static string UploadFile_FailedToImportFile {
            get {
                return ResourceManager.GetString("UploadFile_FailedToImportFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The import file is empty..
        /// </summary>
        internal static string UploadFile_FileEmpty {
            get {
                return ResourceManager.GetString("UploadFile_FileEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File type is not supported..
        /// </summary>
        internal static string UploadFile_FileTypeNotSupported {
            get {
                return ResourceManager.GetString("UploadFile_FileTypeNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uploading visit contents into MonitoringPlus.
        /// </summary>
        internal static string UploadingVisit {
            get {
                return ResourceManager.GetString("UploadingVisit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uploading halted due to errors..
        /// </summary>
        internal static string UploadingVisitFailed {
            get {
                return ResourceManager.GetString("UploadingVisitFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to While this image will be shown during report generation it won&apos;t appear on your report unless you&apos;re a subscribing client to the RENBEBEX Reporting service..
        /// </summary>
        internal static string UploadLogoDescription {
            get {
                return ResourceManager.GetString("UploadLogoDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The following RENBEBEX Reporting operations for your account have now been activated: lab, shipping and monitoring. Please press F5 to refresh your browser to complete the process..
        /// </summary>
        internal static string UploadProcessingFinishedMPDesktop {
            get {
                return ResourceManager.GetString("UploadProcessingFinishedMPDesktop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload processing has started..
        /// </summary>
        internal static string UploadProcessingStarted {
            get {
                return ResourceManager.GetString("UploadProcessingStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload successful..
        /// </summary>
        internal static string UploadSuccessful {
            get {
                return ResourceManager.GetString("UploadSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload visit contents.
        /// </summary>
        internal static string UploadVisit {
            get {
                return ResourceManager.GetString("UploadVisit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upper.
        /// </summary>
        internal static string Upper {
            get {
                return ResourceManager.GetString("Upper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upper limit.
        /// </summary>
        internal static string UpperLimit {
            get {
                return ResourceManager.GetString("UpperLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use.
        /// </summary>
        internal static string Use {
            get {
                return ResourceManager.GetString("Use", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use all data qualifiers (including future data qualifiers).
        /// </summary>
        internal static string UseAllDataQualifiersIncludingFuture {
            get {
                return ResourceManager.GetString("UseAllDataQualifiersIncludingFuture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use all data qualifiers &lt;u&gt;including future data qualifiers&lt;/u&gt;.
        /// </summary>
        internal static string UseAllDataQualifiersIncludingFutureDataQualifiers {
            get {
                return ResourceManager.GetString("UseAllDataQualifiersIncludingFutureDataQualifiers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use all sample points (including future sample points).
        /// </summary>
        internal static string UseAllSamplePointsIncludingFuture {
            get {
                return ResourceManager.GetString("UseAllSamplePointsIncludingFuture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use all sample types (including future sample types).
        /// </summary>
        internal static string UseAllSampleTypesIncludingFuture {
            get {
                return ResourceManager.GetString("UseAllSampleTypesIncludingFuture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use all sources (including future sources).
        /// </summary>
        internal static string UseAllSourcesIncludingFuture {
            get {
                return ResourceManager.GetString("UseAllSourcesIncludingFuture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use all variables (including future variables).
        /// </summary>
        internal static string UseAllVariablesIncludingFuture {
            get {
                return ResourceManager.GetString("UseAllVariablesIncludingFuture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Db Name.
        /// </summary>
        internal static string UseDbName {
            get {
                return ResourceManager.GetString("UseDbName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Used Licences.
        /// </summary>
        internal static string UsedLicences {
            get {
                return ResourceManager.GetString("UsedLicences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Used to calculate the following data.
        /// </summary>
        internal static string UsedToCalculateTheFollowingData {
            get {
                return ResourceManager.GetString("UsedToCalculateTheFollowingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use primary co-ordinate system.
        /// </summary>
        internal static string UsePrimaryCoordSys {
            get {
                return ResourceManager.GetString("UsePrimaryCoordSys", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User.
        /// </summary>
        internal static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User access.
        /// </summary>
        internal static string UserAccess {
            get {
                return ResourceManager.GetString("UserAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activate User.
        /// </summary>
        internal static string UserActivate {
            get {
                return ResourceManager.GetString("UserActivate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User blocked. Please contact your administrator..
        /// </summary>
        internal static string UserBlocked {
            get {
                return ResourceManager.GetString("UserBlocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User created successfully..
        /// </summary>
        internal static string UserCreatedSuccessfully {
            get {
                return ResourceManager.GetString("UserCreatedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deactivate User.
        /// </summary>
        internal static string UserDeactivate {
            get {
                return ResourceManager.GetString("UserDeactivate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Defined Field.
        /// </summary>
        internal static string UserDefinedField {
            get {
                return ResourceManager.GetString("UserDefinedField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User defined field group.
        /// </summary>
        internal static string UserDefinedFieldGroup {
            get {
                return ResourceManager.GetString("UserDefinedFieldGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User-defined map area.
        /// </summary>
        internal static string UserDefinedFieldGroupMapArea {
            get {
                return ResourceManager.GetString("UserDefinedFieldGroupMapArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User-defined obligation fields.
        /// </summary>
        internal static string UserDefinedFieldGroupObligation {
            get {
                return ResourceManager.GetString("UserDefinedFieldGroupObligation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User-defined obligation conditions.
        /// </summary>
        internal static string UserDefinedFieldGroupObligationCondition {
            get {
                return ResourceManager.GetString("UserDefinedFieldGroupObligationCondition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Defined Field Groups.
        /// </summary>
        internal static string UserDefinedFieldGroups {
            get {
                return ResourceManager.GetString("UserDefinedFieldGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Defined Field Maps.
        /// </summary>
        internal static string UserDefinedFieldMaps {
            get {
                return ResourceManager.GetString("UserDefinedFieldMaps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Defined Field Name.
        /// </summary>
        internal static string UserDefinedFieldName {
            get {
                return ResourceManager.GetString("UserDefinedFieldName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Defined Field Obligations.
        /// </summary>
        internal static string UserDefinedFieldObligations {
            get {
                return ResourceManager.GetString("UserDefinedFieldObligations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Defined Field Obligations Conditions.
        /// </summary>
        internal static string UserDefinedFieldObligationsConditions {
            get {
                return ResourceManager.GetString("UserDefinedFieldObligationsConditions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Defined Fields.
        /// </summary>
        internal static string UserDefinedFields {
            get {
                return ResourceManager.GetString("UserDefinedFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Reporting Folder for this database only.
        /// </summary>
        internal static string UseReportingFolderForThisDatabaseOnly {
            get {
                return ResourceManager.GetString("UseReportingFolderForThisDatabaseOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Group.
        /// </summary>
        internal static string UserGroup {
            get {
                return ResourceManager.GetString("UserGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User group manager.
        /// </summary>
        internal static string UserGroupManager {
            get {
                return ResourceManager.GetString("UserGroupManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User groups do not have access to any databases. Please contact support if you believe there is an error..
        /// </summary>
        internal static string UserGroupNoDatabases {
            get {
                return ResourceManager.GetString("UserGroupNoDatabases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Groups.
        /// </summary>
        internal static string UserGroups {
            get {
                return ResourceManager.GetString("UserGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Validation Treeviews.
        /// </summary>
        internal static string UserGroupValidationTreeviews {
            get {
                return ResourceManager.GetString("UserGroupValidationTreeviews", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assign the role.
        /// </summary>
        internal static string UserGroup_AssignTheRole {
            get {
                return ResourceManager.GetString("UserGroup_AssignTheRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose one or more databases first..
        /// </summary>
        internal static string UserGroup_ChooseOneOrMoreDatabases {
            get {
                return ResourceManager.GetString("UserGroup_ChooseOneOrMoreDatabases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose one or more users first..
        /// </summary>
        internal static string UserGroup_ChooseOneOrMoreUsers {
            get {
                return ResourceManager.GetString("UserGroup_ChooseOneOrMoreUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For databases.
        /// </summary>
        internal static string UserGroup_ForDatabases {
            get {
                return ResourceManager.GetString("UserGroup_ForDatabases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to to users?.
        /// </summary>
        internal static string UserGroup_ToUsers {
            get {
                return ResourceManager.GetString("UserGroup_ToUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Guide.
        /// </summary>
        internal static string UserGuide {
            get {
                return ResourceManager.GetString("UserGuide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Information.
        /// </summary>
        internal static string UserInformation {
            get {
                return ResourceManager.GetString("UserInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object is in use by another user. Please try again later..
        /// </summary>
        internal static string UserInUse {
            get {
                return ResourceManager.GetString("UserInUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Licences.
        /// </summary>
        internal static string UserLicences {
            get {
                return ResourceManager.GetString("UserLicences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User List.
        /// </summary>
        internal static string UserList {
            get {
                return ResourceManager.GetString("UserList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User locked..
        /// </summary>
        internal static string UserLocked {
            get {
                return ResourceManager.GetString("UserLocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Locked Out.
        /// </summary>
        internal static string UserLockedOut {
            get {
                return ResourceManager.GetString("UserLockedOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Name.
        /// </summary>
        internal static string UserName {
            get {
                return ResourceManager.GetString("UserName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username is required.
        /// </summary>
        internal static string UsernameIsRequired {
            get {
                return ResourceManager.GetString("UsernameIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User does not have access to any databases. Please contact support if you believe there is an error..
        /// </summary>
        internal static string UserNoDatabases {
            get {
                return ResourceManager.GetString("UserNoDatabases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user cannot be found in our system..
        /// </summary>
        internal static string UserNotInTheSystem {
            get {
                return ResourceManager.GetString("UserNotInTheSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Online.
        /// </summary>
        internal static string UserOnline {
            get {
                return ResourceManager.GetString("UserOnline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Options.
        /// </summary>
        internal static string UserOptions {
            get {
                return ResourceManager.GetString("UserOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Users.
        /// </summary>
        internal static string Users {
            get {
                return ResourceManager.GetString("Users", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Users are automatically granted standard permissions from role setup for &quot;sites&quot;, for example: users assigned to the &quot;USA&quot; site might be added to the USA data_entry role automatically. These additional permissions are displayed here..
        /// </summary>
        internal static string UsersAreAutomaticallyGrantedStandardPermissions {
            get {
                return ResourceManager.GetString("UsersAreAutomaticallyGrantedStandardPermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Users By Name.
        /// </summary>
        internal static string UsersByName {
            get {
                return ResourceManager.GetString("UsersByName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User By Role.
        /// </summary>
        internal static string UsersByRole {
            get {
                return ResourceManager.GetString("UsersByRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If this attribute is set then users are only allowed to see this record if this is the first time, or that they are the last person to edit this record. If the attribute is not set then they are always allowed to see this record..
        /// </summary>
        internal static string UsersDesktopOnly {
            get {
                return ResourceManager.GetString("UsersDesktopOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User&apos;s site.
        /// </summary>
        internal static string UserSite {
            get {
                return ResourceManager.GetString("UserSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Summary.
        /// </summary>
        internal static string UserSummary {
            get {
                return ResourceManager.GetString("UserSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Users who have been granted Feature &apos;{0}&apos; in Product &apos;{1}&apos;.
        /// </summary>
        internal static string UsersWhoHaveBeenGrantedFeature {
            get {
                return ResourceManager.GetString("UsersWhoHaveBeenGrantedFeature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Unknown.
        /// </summary>
        internal static string UserUnknown {
            get {
                return ResourceManager.GetString("UserUnknown", resourceCulture);
            }
        }
    }
}
