namespace Resources {
    using System;
    
    internal partial class String {
        
        internal static string FromStartingDate {
            get {
                return ResourceManager.GetString("FromStartingDate", resourceCulture);
            }
        }

        internal static string FullSizeLogo {
            get {
                return ResourceManager.GetString("FullSizeLogo", resourceCulture);
            }
        }

        internal static string FullWidth {
            get {
                return ResourceManager.GetString("FullWidth", resourceCulture);
            }
        }

        internal static string GA94_IMPORT_A {
            get {
                return ResourceManager.GetString("GA94_IMPORT_A", resourceCulture);
            }
        }

        internal static string Gamma {
            get {
                return ResourceManager.GetString("Gamma", resourceCulture);
            }
        }

        internal static string Gas_Industry {
            get {
                return ResourceManager.GetString("Gas-Industry", resourceCulture);
            }
        }

        internal static string Gas_Mask {
            get {
                return ResourceManager.GetString("Gas-Mask", resourceCulture);
            }
        }

        internal static string GatheringCheckOutInfo {
            get {
                return ResourceManager.GetString("GatheringCheckOutInfo", resourceCulture);
            }
        }

        internal static string GatheringFileInfo {
            get {
                return ResourceManager.GetString("GatheringFileInfo", resourceCulture);
            }
        }

        internal static string GatheringFilesToUpload {
            get {
                return ResourceManager.GetString("GatheringFilesToUpload", resourceCulture);
            }
        }

        internal static string GatheringSourcesInfo {
            get {
                return ResourceManager.GetString("GatheringSourcesInfo", resourceCulture);
            }
        }

        internal static string General {
            get {
                return ResourceManager.GetString("General", resourceCulture);
            }
        }

        internal static string Generate {
            get {
                return ResourceManager.GetString("Generate", resourceCulture);
            }
        }

        internal static string Generic {
            get {
                return ResourceManager.GetString("Generic", resourceCulture);
            }
        }

        internal static string Geothermal {
            get {
                return ResourceManager.GetString("Geothermal", resourceCulture);
            }
        }

        internal static string GetDataFrom {
            get {
                return ResourceManager.GetString("GetDataFrom", resourceCulture);
            }
        }

        internal static string GlobalRoles {
            get {
                return ResourceManager.GetString("GlobalRoles", resourceCulture);
            }
        }

        internal static string Go {
            get {
                return ResourceManager.GetString("Go", resourceCulture);
            }
        }

        internal static string GoBack {
            get {
                return ResourceManager.GetString("GoBack", resourceCulture);
            }
        }

        internal static string GoToLogin {
            get {
                return ResourceManager.GetString("GoToLogin", resourceCulture);
            }
        }

        internal static string GoToObligationAuthority {
            get {
                return ResourceManager.GetString("GoToObligationAuthority", resourceCulture);
            }
        }

        internal static string GoToObligationType {
            get {
                return ResourceManager.GetString("GoToObligationType", resourceCulture);
            }
        }

        internal static string GoToSelection {
            get {
                return ResourceManager.GetString("GoToSelection", resourceCulture);
            }
        }

        internal static string GrantDataAccessToAdmin {
            get {
                return ResourceManager.GetString("GrantDataAccessToAdmin", resourceCulture);
            }
        }

        internal static string GrantDatasetAccess {
            get {
                return ResourceManager.GetString("GrantDatasetAccess", resourceCulture);
            }
        }

        internal static string Granted {
            get {
                return ResourceManager.GetString("Granted", resourceCulture);
            }
        }

        internal static string GrantedFrom {
            get {
                return ResourceManager.GetString("GrantedFrom", resourceCulture);
            }
        }

        internal static string GrantedLicences {
            get {
                return ResourceManager.GetString("GrantedLicences", resourceCulture);
            }
        }

        internal static string Graph {
            get {
                return ResourceManager.GetString("Graph", resourceCulture);
            }
        }

        internal static string GraphableValue {
            get {
                return ResourceManager.GetString("GraphableValue", resourceCulture);
            }
        }

        internal static string GraphAllVariables {
            get {
                return ResourceManager.GetString("GraphAllVariables", resourceCulture);
            }
        }

        internal static string GraphDropdownListsShouldBeDifferent {
            get {
                return ResourceManager.GetString("GraphDropdownListsShouldBeDifferent", resourceCulture);
            }
        }

        internal static string GraphGuide {
            get {
                return ResourceManager.GetString("GraphGuide", resourceCulture);
            }
        }

        internal static string GraphInfo {
            get {
                return ResourceManager.GetString("GraphInfo", resourceCulture);
            }
        }

        internal static string GraphInfos {
            get {
                return ResourceManager.GetString("GraphInfos", resourceCulture);
            }
        }

        internal static string Graphing {
            get {
                return ResourceManager.GetString("Graphing", resourceCulture);
            }
        }

        internal static string GraphingOptions {
            get {
                return ResourceManager.GetString("GraphingOptions", resourceCulture);
            }
        }

        internal static string GraphingOptionsSaved {
            get {
                return ResourceManager.GetString("GraphingOptionsSaved", resourceCulture);
            }
        }

        internal static string GraphInputsInvalid {
            get {
                return ResourceManager.GetString("GraphInputsInvalid", resourceCulture);
            }
        }

        internal static string GraphOnePerVariable {
            get {
                return ResourceManager.GetString("GraphOnePerVariable", resourceCulture);
            }
        }

        internal static string GraphPlotGuide {
            get {
                return ResourceManager.GetString("GraphPlotGuide", resourceCulture);
            }
        }

        internal static string Graphs {
            get {
                return ResourceManager.GetString("Graphs", resourceCulture);
            }
        }

        internal static string GraphSelectSP {
            get {
                return ResourceManager.GetString("GraphSelectSP", resourceCulture);
            }
        }

        internal static string GraphSummaryWithComplianceError {
            get {
                return ResourceManager.GetString("GraphSummaryWithComplianceError", resourceCulture);
            }
        }

        internal static string Greater {
            get {
                return ResourceManager.GetString("Greater", resourceCulture);
            }
        }

        internal static string GreaterOrEqual {
            get {
                return ResourceManager.GetString("GreaterOrEqual", resourceCulture);
            }
        }

        internal static string GreaterThan {
            get {
                return ResourceManager.GetString("GreaterThan", resourceCulture);
            }
        }

        internal static string GreatestIRHeat {
            get {
                return ResourceManager.GetString("GreatestIRHeat", resourceCulture);
            }
        }

        internal static string GreatestMoisture {
            get {
                return ResourceManager.GetString("GreatestMoisture", resourceCulture);
            }
        }

        internal static string GreatestVegetation {
            get {
                return ResourceManager.GetString("GreatestVegetation", resourceCulture);
            }
        }

        internal static string Green {
            get {
                return ResourceManager.GetString("Green", resourceCulture);
            }
        }

        internal static string Greentech {
            get {
                return ResourceManager.GetString("Greentech", resourceCulture);
            }
        }

        internal static string Grid {
            get {
                return ResourceManager.GetString("Grid", resourceCulture);
            }
        }

        internal static string GridMode {
            get {
                return ResourceManager.GetString("GridMode", resourceCulture);
            }
        }

        internal static string Gridpagedbydatereport {
            get {
                return ResourceManager.GetString("Gridpagedbydatereport", resourceCulture);
            }
        }

        internal static string Gridpagedbysamplepointreport {
            get {
                return ResourceManager.GetString("Gridpagedbysamplepointreport", resourceCulture);
            }
        }

        internal static string Gridpagedbyvariablereport {
            get {
                return ResourceManager.GetString("Gridpagedbyvariablereport", resourceCulture);
            }
        }

        internal static string GridValue {
            get {
                return ResourceManager.GetString("GridValue", resourceCulture);
            }
        }

        internal static string Group {
            get {
                return ResourceManager.GetString("Group", resourceCulture);
            }
        }

        internal static string GroupBehaviour {
            get {
                return ResourceManager.GetString("GroupBehaviour", resourceCulture);
            }
        }

        internal static string GroupBehaviourIntroduction {
            get {
                return ResourceManager.GetString("GroupBehaviourIntroduction", resourceCulture);
            }
        }

        internal static string GroupConfirmUpdateSelectionsNote {
            get {
                return ResourceManager.GetString("GroupConfirmUpdateSelectionsNote", resourceCulture);
            }
        }

        internal static string GroupConfirmUpdateSelectionsTitle {
            get {
                return ResourceManager.GetString("GroupConfirmUpdateSelectionsTitle", resourceCulture);
            }
        }

        internal static string GroupNameLengthValidation {
            get {
                return ResourceManager.GetString("GroupNameLengthValidation", resourceCulture);
            }
        }

        internal static string HalfWidth {
            get {
                return ResourceManager.GetString("HalfWidth", resourceCulture);
            }
        }

        internal static string hasatleastonesamplepoint {
            get {
                return ResourceManager.GetString("hasatleastonesamplepoint", resourceCulture);
            }
        }

        internal static string hasatleastonesampletype {
            get {
                return ResourceManager.GetString("hasatleastonesampletype", resourceCulture);
            }
        }

        internal static string hasatleastonesource {
            get {
                return ResourceManager.GetString("hasatleastonesource", resourceCulture);
            }
        }

        internal static string hasatleastonevariable {
            get {
                return ResourceManager.GetString("hasatleastonevariable", resourceCulture);
            }
        }

        internal static string Hash {
            get {
                return ResourceManager.GetString("Hash", resourceCulture);
            }
        }

        internal static string Headerresolutionfailure {
            get {
                return ResourceManager.GetString("Headerresolutionfailure", resourceCulture);
            }
        }

        internal static string Height {
            get {
                return ResourceManager.GetString("Height", resourceCulture);
            }
        }

        internal static string Help {
            get {
                return ResourceManager.GetString("Help", resourceCulture);
            }
        }

        internal static string HelpCentre {
            get {
                return ResourceManager.GetString("HelpCentre", resourceCulture);
            }
        }

        internal static string HelpMapAreaColour {
            get {
                return ResourceManager.GetString("HelpMapAreaColour", resourceCulture);
            }
        }

        internal static string HelpMapAreaDrawing {
            get {
                return ResourceManager.GetString("HelpMapAreaDrawing", resourceCulture);
            }
        }

        internal static string HelpMapAreaEdit {
            get {
                return ResourceManager.GetString("HelpMapAreaEdit", resourceCulture);
            }
        }

        internal static string HelpMapAreaName {
            get {
                return ResourceManager.GetString("HelpMapAreaName", resourceCulture);
            }
        }

        internal static string HelpToggle {
            get {
                return ResourceManager.GetString("HelpToggle", resourceCulture);
            }
        }

        internal static string Here {
            get {
                return ResourceManager.GetString("Here", resourceCulture);
            }
        }

        internal static string HideAdditionalSettings {
            get {
                return ResourceManager.GetString("HideAdditionalSettings", resourceCulture);
            }
        }

        internal static string HideConditionsWithNoAssociations {
            get {
                return ResourceManager.GetString("HideConditionsWithNoAssociations", resourceCulture);
            }
        }

        internal static string HideForm {
            get {
                return ResourceManager.GetString("HideForm", resourceCulture);
            }
        }

        internal static string HideLegend {
            get {
                return ResourceManager.GetString("HideLegend", resourceCulture);
            }
        }

        internal static string HierarchicalMonitoringSchedules {
            get {
                return ResourceManager.GetString("HierarchicalMonitoringSchedules", resourceCulture);
            }
        }

        internal static string Highprioritybreachesonly {
            get {
                return ResourceManager.GetString("Highprioritybreachesonly", resourceCulture);
            }
        }

        internal static string HistoricVisits {
            get {
                return ResourceManager.GetString("HistoricVisits", resourceCulture);
            }
        }

        internal static string HistoryDownloadField {
            get {
                return ResourceManager.GetString("HistoryDownloadField", resourceCulture);
            }
        }

        internal static string HistoryDownloadFieldDescription {
            get {
                return ResourceManager.GetString("HistoryDownloadFieldDescription", resourceCulture);
            }
        }

        internal static string HoldDownCtrlToSelectMultiple {
            get {
                return ResourceManager.GetString("HoldDownCtrlToSelectMultiple", resourceCulture);
            }
        }

        internal static string Home {
            get {
                return ResourceManager.GetString("Home", resourceCulture);
            }
        }

        internal static string HomeAllSelections {
            get {
                return ResourceManager.GetString("HomeAllSelections", resourceCulture);
            }
        }

        internal static string HomeBackToFolders {
            get {
                return ResourceManager.GetString("HomeBackToFolders", resourceCulture);
            }
        }

        internal static string HomeBackToHome {
            get {
                return ResourceManager.GetString("HomeBackToHome", resourceCulture);
            }
        }

        internal static string HomeDropToDelete {
            get {
                return ResourceManager.GetString("HomeDropToDelete", resourceCulture);
            }
        }

        internal static string HomeFavouritesBgColor {
            get {
                return ResourceManager.GetString("HomeFavouritesBgColor", resourceCulture);
            }
        }

        internal static string HomeFavouritesBgIcon {
            get {
                return ResourceManager.GetString("HomeFavouritesBgIcon", resourceCulture);
            }
        }

        internal static string HomeFavouritesChooseName {
            get {
                return ResourceManager.GetString("HomeFavouritesChooseName", resourceCulture);
            }
        }

        internal static string HomeFavouritesDeleteFromFavourites {
            get {
                return ResourceManager.GetString("HomeFavouritesDeleteFromFavourites", resourceCulture);
            }
        }

        internal static string HomeFavouritesDeleteTitle {
            get {
                return ResourceManager.GetString("HomeFavouritesDeleteTitle", resourceCulture);
            }
        }

        internal static string HomeFavouritesDescription {
            get {
                return ResourceManager.GetString("HomeFavouritesDescription", resourceCulture);
            }
        }

        internal static string HomeFavouritesEditTitle {
            get {
                return ResourceManager.GetString("HomeFavouritesEditTitle", resourceCulture);
            }
        }

        internal static string Hour {
            get {
                return ResourceManager.GetString("Hour", resourceCulture);
            }
        }

        internal static string Hourly {
            get {
                return ResourceManager.GetString("Hourly", resourceCulture);
            }
        }

        internal static string Hours {
            get {
                return ResourceManager.GetString("Hours", resourceCulture);
            }
        }

        internal static string Html {
            get {
                return ResourceManager.GetString("Html", resourceCulture);
            }
        }

        internal static string Hydroelectric {
            get {
                return ResourceManager.GetString("Hydroelectric", resourceCulture);
            }
        }

        internal static string HyperLink {
            get {
                return ResourceManager.GetString("HyperLink", resourceCulture);
            }
        }

        internal static string IAmDone {
            get {
                return ResourceManager.GetString("IAmDone", resourceCulture);
            }
        }

        internal static string IconLogo {
            get {
                return ResourceManager.GetString("IconLogo", resourceCulture);
            }
        }

        internal static string ID {
            get {
                return ResourceManager.GetString("ID", resourceCulture);
            }
        }

        internal static string Ignore {
            get {
                return ResourceManager.GetString("Ignore", resourceCulture);
            }
        }

        internal static string IgnoreConfirmationString {
            get {
                return ResourceManager.GetString("IgnoreConfirmationString", resourceCulture);
            }
        }

        internal static string Ignored {
            get {
                return ResourceManager.GetString("Ignored", resourceCulture);
            }
        }

        internal static string IgnoredOnlyMode {
            get {
                return ResourceManager.GetString("IgnoredOnlyMode", resourceCulture);
            }
        }

        internal static string IgnoreValue {
            get {
                return ResourceManager.GetString("IgnoreValue", resourceCulture);
            }
        }

        internal static string ImageDeletedReload {
            get {
                return ResourceManager.GetString("ImageDeletedReload", resourceCulture);
            }
        }

        internal static string ImageIsTooLarge {
            get {
                return ResourceManager.GetString("ImageIsTooLarge", resourceCulture);
            }
        }

        internal static string ImageMoveDetails {
            get {
                return ResourceManager.GetString("ImageMoveDetails", resourceCulture);
            }
        }

        internal static string ImageResizeDetails {
            get {
                return ResourceManager.GetString("ImageResizeDetails", resourceCulture);
            }
        }

        internal static string ImageSavedSuccess {
            get {
                return ResourceManager.GetString("ImageSavedSuccess", resourceCulture);
            }
        }

        internal static string ImageSaveSuccessful {
            get {
                return ResourceManager.GetString("ImageSaveSuccessful", resourceCulture);
            }
        }

        internal static string ImageUploadedReload {
            get {
                return ResourceManager.GetString("ImageUploadedReload", resourceCulture);
            }
        }

        internal static string ImpersonateAnotherUser {
            get {
                return ResourceManager.GetString("ImpersonateAnotherUser", resourceCulture);
            }
        }

        internal static string ImpersonateEmail {
            get {
                return ResourceManager.GetString("ImpersonateEmail", resourceCulture);
            }
        }

        internal static string ImpersonateLastActivity {
            get {
                return ResourceManager.GetString("ImpersonateLastActivity", resourceCulture);
            }
        }

        internal static string ImpersonateRole {
            get {
                return ResourceManager.GetString("ImpersonateRole", resourceCulture);
            }
        }

        internal static string ImpersonateUserName {
            get {
                return ResourceManager.GetString("ImpersonateUserName", resourceCulture);
            }
        }

        internal static string Impersonate_PickAUser {
            get {
                return ResourceManager.GetString("Impersonate_PickAUser", resourceCulture);
            }
        }

        internal static string Impersonation {
            get {
                return ResourceManager.GetString("Impersonation", resourceCulture);
            }
        }

        internal static string Import {
            get {
                return ResourceManager.GetString("Import", resourceCulture);
            }
        }

        internal static string ImportBatchUpdateMessage {
            get {
                return ResourceManager.GetString("ImportBatchUpdateMessage", resourceCulture);
            }
        }

        internal static string ImportBeingImportedAs {
            get {
                return ResourceManager.GetString("ImportBeingImportedAs", resourceCulture);
            }
        }

        internal static string ImportBlankValues {
            get {
                return ResourceManager.GetString("ImportBlankValues", resourceCulture);
            }
        }

        internal static string ImportBlankValuesDescription {
            get {
                return ResourceManager.GetString("ImportBlankValuesDescription", resourceCulture);
            }
        }

        internal static string ImportDate {
            get {
                return ResourceManager.GetString("ImportDate", resourceCulture);
            }
        }

        internal static string ImportedData {
            get {
                return ResourceManager.GetString("ImportedData", resourceCulture);
            }
        }

        internal static string ImportedDate {
            get {
                return ResourceManager.GetString("ImportedDate", resourceCulture);
            }
        }

        internal static string ImportedUpdatedDate {
            get {
                return ResourceManager.GetString("ImportedUpdatedDate", resourceCulture);
            }
        }

        internal static string Importer {
            get {
                return ResourceManager.GetString("Importer", resourceCulture);
            }
        }

        internal static string ImporterAssumeBlankEntriesAreSameAsAbove {
            get {
                return ResourceManager.GetString("ImporterAssumeBlankEntriesAreSameAsAbove", resourceCulture);
            }
        }

        internal static string ImporterAutoApproveRecords {
            get {
                return ResourceManager.GetString("ImporterAutoApproveRecords", resourceCulture);
            }
        }

        internal static string ImporterAutoCommit {
            get {
                return ResourceManager.GetString("ImporterAutoCommit", resourceCulture);
            }
        }

        internal static string ImporterAutoCreate {
            get {
                return ResourceManager.GetString("ImporterAutoCreate", resourceCulture);
            }
        }

        internal static string ImporterAutoDetectVariableAndUnitMultipleRows {
            get {
                return ResourceManager.GetString("ImporterAutoDetectVariableAndUnitMultipleRows", resourceCulture);
            }
        }

        internal static string ImporterClearAnyDuplicateRecordsOnceDone {
            get {
                return ResourceManager.GetString("ImporterClearAnyDuplicateRecordsOnceDone", resourceCulture);
            }
        }

        internal static string ImporterClearAnyUncommitedRecordsOnceDone {
            get {
                return ResourceManager.GetString("ImporterClearAnyUncommitedRecordsOnceDone", resourceCulture);
            }
        }

        internal static string ImporterClearAnyUncommitedRecordsOnceDoneNote {
            get {
                return ResourceManager.GetString("ImporterClearAnyUncommitedRecordsOnceDoneNote", resourceCulture);
            }
        }

        internal static string ImporterDeleted {
            get {
                return ResourceManager.GetString("ImporterDeleted", resourceCulture);
            }
        }

        internal static string ImporterDoNotAutoCommitDuplicates {
            get {
                return ResourceManager.GetString("ImporterDoNotAutoCommitDuplicates", resourceCulture);
            }
        }

        internal static string ImporterEmbedFilesLowerText {
            get {
                return ResourceManager.GetString("ImporterEmbedFilesLowerText", resourceCulture);
            }
        }

        internal static string ImporterEmbedFilesUpperText {
            get {
                return ResourceManager.GetString("ImporterEmbedFilesUpperText", resourceCulture);
            }
        }

        internal static string ImporterErrorReplacement {
            get {
                return ResourceManager.GetString("ImporterErrorReplacement", resourceCulture);
            }
        }

        internal static string ImporterErrorValue {
            get {
                return ResourceManager.GetString("ImporterErrorValue", resourceCulture);
            }
        }

        internal static string ImporterHasPreProcessScript {
            get {
                return ResourceManager.GetString("ImporterHasPreProcessScript", resourceCulture);
            }
        }

        internal static string ImporterLinkFileToBatchWithSameName {
            get {
                return ResourceManager.GetString("ImporterLinkFileToBatchWithSameName", resourceCulture);
            }
        }

        internal static string ImporterLog {
            get {
                return ResourceManager.GetString("ImporterLog", resourceCulture);
            }
        }

        internal static string ImporterMatchFileNameToLabRef {
            get {
                return ResourceManager.GetString("ImporterMatchFileNameToLabRef", resourceCulture);
            }
        }

        internal static string ImporterMatchFileNameToSamplePoint {
            get {
                return ResourceManager.GetString("ImporterMatchFileNameToSamplePoint", resourceCulture);
            }
        }

        internal static string ImporterMatchFileNameToSampleRef {
            get {
                return ResourceManager.GetString("ImporterMatchFileNameToSampleRef", resourceCulture);
            }
        }

        internal static string ImporterOptionsSaved {
            get {
                return ResourceManager.GetString("ImporterOptionsSaved", resourceCulture);
            }
        }

        internal static string ImporterOverwriteDuplicates {
            get {
                return ResourceManager.GetString("ImporterOverwriteDuplicates", resourceCulture);
            }
        }

        internal static string ImporterReplaceBlankWith {
            get {
                return ResourceManager.GetString("ImporterReplaceBlankWith", resourceCulture);
            }
        }

        internal static string ImporterRetainCompleteFileOnIssue {
            get {
                return ResourceManager.GetString("ImporterRetainCompleteFileOnIssue", resourceCulture);
            }
        }

        internal static string ImporterRetainCompleteFileOnUnresolvedColumn {
            get {
                return ResourceManager.GetString("ImporterRetainCompleteFileOnUnresolvedColumn", resourceCulture);
            }
        }

        internal static string Importers {
            get {
                return ResourceManager.GetString("Importers", resourceCulture);
            }
        }

        internal static string ImporterTrimOffSpaces {
            get {
                return ResourceManager.GetString("ImporterTrimOffSpaces", resourceCulture);
            }
        }

        internal static string ImporterType {
            get {
                return ResourceManager.GetString("ImporterType", resourceCulture);
            }
        }

        internal static string ImporterVBScriptNotice {
            get {
                return ResourceManager.GetString("ImporterVBScriptNotice", resourceCulture);
            }
        }

        internal static string ImportFail {
            get {
                return ResourceManager.GetString("ImportFail", resourceCulture);
            }
        }

        internal static string ImportFile {
            get {
                return ResourceManager.GetString("ImportFile", resourceCulture);
            }
        }

        internal static string Importfilelocked {
            get {
                return ResourceManager.GetString("Importfilelocked", resourceCulture);
            }
        }

        internal static string ImportFinishedFailure {
            get {
                return ResourceManager.GetString("ImportFinishedFailure", resourceCulture);
            }
        }

        internal static string ImportFinishedInIP {
            get {
                return ResourceManager.GetString("ImportFinishedInIP", resourceCulture);
            }
        }

        internal static string ImportFinishedOther {
            get {
                return ResourceManager.GetString("ImportFinishedOther", resourceCulture);
            }
        }

        internal static string ImportFinishedOtherMPDesktop {
            get {
                return ResourceManager.GetString("ImportFinishedOtherMPDesktop", resourceCulture);
            }
        }

        internal static string ImportFinishedSuccess {
            get {
                return ResourceManager.GetString("ImportFinishedSuccess", resourceCulture);
            }
        }

        internal static string ImportingData {
            get {
                return ResourceManager.GetString("ImportingData", resourceCulture);
            }
        }

        internal static string ImportIP {
            get {
                return ResourceManager.GetString("ImportIP", resourceCulture);
            }
        }

        internal static string ImportLog_ExecuteQuery {
            get {
                return ResourceManager.GetString("ImportLog_ExecuteQuery", resourceCulture);
            }
        }

        internal static string ImportLog_ExecutingQuery {
            get {
                return ResourceManager.GetString("ImportLog_ExecutingQuery", resourceCulture);
            }
        }

        internal static string ImportLog_Options {
            get {
                return ResourceManager.GetString("ImportLog_Options", resourceCulture);
            }
        }

        internal static string ImportMacro {
            get {
                return ResourceManager.GetString("ImportMacro", resourceCulture);
            }
        }

        internal static string ImportMacroFailed {
            get {
                return ResourceManager.GetString("ImportMacroFailed", resourceCulture);
            }
        }

        internal static string ImportNewDataSet {
            get {
                return ResourceManager.GetString("ImportNewDataSet", resourceCulture);
            }
        }

        internal static string ImportOther {
            get {
                return ResourceManager.GetString("ImportOther", resourceCulture);
            }
        }

        internal static string ImportProcessor {
            get {
                return ResourceManager.GetString("ImportProcessor", resourceCulture);
            }
        }

        internal static string ImportProcessor_Uploading {
            get {
                return ResourceManager.GetString("ImportProcessor_Uploading", resourceCulture);
            }
        }

        internal static string Importprocesssummary {
            get {
                return ResourceManager.GetString("Importprocesssummary", resourceCulture);
            }
        }

        internal static string ImportSource {
            get {
                return ResourceManager.GetString("ImportSource", resourceCulture);
            }
        }

        internal static string ImportStatus {
            get {
                return ResourceManager.GetString("ImportStatus", resourceCulture);
            }
        }

        internal static string ImportStatus_All {
            get {
                return ResourceManager.GetString("ImportStatus_All", resourceCulture);
            }
        }

        internal static string ImportStatus_Failed {
            get {
                return ResourceManager.GetString("ImportStatus_Failed", resourceCulture);
            }
        }

        internal static string ImportStatus_Failed_No_Links {
            get {
                return ResourceManager.GetString("ImportStatus_Failed_No_Links", resourceCulture);
            }
        }

        internal static string ImportStatus_PendingPartial {
            get {
                return ResourceManager.GetString("ImportStatus_PendingPartial", resourceCulture);
            }
        }

        internal static string ImportStatus_Success {
            get {
                return ResourceManager.GetString("ImportStatus_Success", resourceCulture);
            }
        }

        internal static string ImportStatus_Unknown {
            get {
                return ResourceManager.GetString("ImportStatus_Unknown", resourceCulture);
            }
        }

        internal static string ImportType {
            get {
                return ResourceManager.GetString("ImportType", resourceCulture);
            }
        }

        internal static string ImportType_AutoDetect {
            get {
                return ResourceManager.GetString("ImportType_AutoDetect", resourceCulture);
            }
        }

        internal static string ImportType_GridSourceHeader {
            get {
                return ResourceManager.GetString("ImportType_GridSourceHeader", resourceCulture);
            }
        }

        internal static string ImportType_GridSPHeader {
            get {
                return ResourceManager.GetString("ImportType_GridSPHeader", resourceCulture);
            }
        }

        internal static string ImportType_GridVarHeader {
            get {
                return ResourceManager.GetString("ImportType_GridVarHeader", resourceCulture);
            }
        }

        internal static string ImportType_List {
            get {
                return ResourceManager.GetString("ImportType_List", resourceCulture);
            }
        }

        internal static string ImportType_MPR {
            get {
                return ResourceManager.GetString("ImportType_MPR", resourceCulture);
            }
        }

        internal static string ImportType_MTYPE454 {
            get {
                return ResourceManager.GetString("ImportType_MTYPE454", resourceCulture);
            }
        }

        internal static string ImportType_MTYPE455 {
            get {
                return ResourceManager.GetString("ImportType_MTYPE455", resourceCulture);
            }
        }

        internal static string ImportType_MTYPE456 {
            get {
                return ResourceManager.GetString("ImportType_MTYPE456", resourceCulture);
            }
        }

        internal static string ImportType_MTYPE457 {
            get {
                return ResourceManager.GetString("ImportType_MTYPE457", resourceCulture);
            }
        }

        internal static string ImportType_MTYPE460 {
            get {
                return ResourceManager.GetString("ImportType_MTYPE460", resourceCulture);
            }
        }

        internal static string ImportType_MTYPE470 {
            get {
                return ResourceManager.GetString("ImportType_MTYPE470", resourceCulture);
            }
        }

        internal static string ImportType_ScheduledImport {
            get {
                return ResourceManager.GetString("ImportType_ScheduledImport", resourceCulture);
            }
        }

        internal static string ImportUnableToGetBatchUpdate {
            get {
                return ResourceManager.GetString("ImportUnableToGetBatchUpdate", resourceCulture);
            }
        }

        internal static string Import_FileName {
            get {
                return ResourceManager.GetString("Import_FileName", resourceCulture);
            }
        }

        internal static string Import_Folder {
            get {
                return ResourceManager.GetString("Import_Folder", resourceCulture);
            }
        }

        internal static string Import_ID {
            get {
                return ResourceManager.GetString("Import_ID", resourceCulture);
            }
        }

        internal static string Import_NoMatches {
            get {
                return ResourceManager.GetString("Import_NoMatches", resourceCulture);
            }
        }

        internal static string Import_Status {
            get {
                return ResourceManager.GetString("Import_Status", resourceCulture);
            }
        }

        internal static string IMT_ALLFAILTRIGGERED {
            get {
                return ResourceManager.GetString("IMT_ALLFAILTRIGGERED", resourceCulture);
            }
        }

        internal static string IMT_ALLFAILWITHCLEARALLTRIGGERED {
            get {
                return ResourceManager.GetString("IMT_ALLFAILWITHCLEARALLTRIGGERED", resourceCulture);
            }
        }

        internal static string IMT_ALLROWSCOMMITTED {
            get {
                return ResourceManager.GetString("IMT_ALLROWSCOMMITTED", resourceCulture);
            }
        }

        internal static string IMT_ALLROWSPUTINPROCESSOR {
            get {
                return ResourceManager.GetString("IMT_ALLROWSPUTINPROCESSOR", resourceCulture);
            }
        }

        internal static string IMT_BLANKREPLACEMENT {
            get {
                return ResourceManager.GetString("IMT_BLANKREPLACEMENT", resourceCulture);
            }
        }

        internal static string IMT_BREACHCOUNT {
            get {
                return ResourceManager.GetString("IMT_BREACHCOUNT", resourceCulture);
            }
        }

        internal static string IMT_COMMITALLNOTSET {
            get {
                return ResourceManager.GetString("IMT_COMMITALLNOTSET", resourceCulture);
            }
        }

        internal static string IMT_COMPLIANCEBREACH {
            get {
                return ResourceManager.GetString("IMT_COMPLIANCEBREACH", resourceCulture);
            }
        }

        internal static string IMT_CREATESAMPLEPOINT {
            get {
                return ResourceManager.GetString("IMT_CREATESAMPLEPOINT", resourceCulture);
            }
        }
    }
}
