namespace Resources {
    
    
    internal partial class String {
        
        internal static string ObligationIsRequired {
            get {
                return ResourceManager.GetString("ObligationIsRequired", resourceCulture);
            }
        }
        
        internal static string ObligationIssuingAuthorities {
            get {
                return ResourceManager.GetString("ObligationIssuingAuthorities", resourceCulture);
            }
        }
        
        internal static string ObligationIssuingAuthority {
            get {
                return ResourceManager.GetString("ObligationIssuingAuthority", resourceCulture);
            }
        }

        internal static string ObligationManagement {
            get {
                return ResourceManager.GetString("ObligationManagement", resourceCulture);
            }
        }
        
        internal static string ObligationRequired {
            get {
                return ResourceManager.GetString("ObligationRequired", resourceCulture);
            }
        }
        
        internal static string Obligations {
            get {
                return ResourceManager.GetString("Obligations", resourceCulture);
            }
        }
        
        internal static string ObligationsAdmin {
            get {
                return ResourceManager.GetString("ObligationsAdmin", resourceCulture);
            }
        }
        
        internal static string ObligationsAndBusinessAreasLinked {
            get {
                return ResourceManager.GetString("ObligationsAndBusinessAreasLinked", resourceCulture);
            }
        }
        
        internal static string ObligationsLinked {
            get {
                return ResourceManager.GetString("ObligationsLinked", resourceCulture);
            }
        }

        internal static string ObligationsReport {
            get {
                return ResourceManager.GetString("ObligationsReport", resourceCulture);
            }
        }

        internal static string ObligationsReportLast3Months {
            get {
                return ResourceManager.GetString("ObligationsReportLast3Months", resourceCulture);
            }
        }

        internal static string ObligationsStatusReport {
            get {
                return ResourceManager.GetString("ObligationsStatusReport", resourceCulture);
            }
        }

        internal static string ObligationStatus {
            get {
                return ResourceManager.GetString("ObligationStatus", resourceCulture);
            }
        }
        
        internal static string Obligations_HyperLink_Help {
            get {
                return ResourceManager.GetString("Obligations_HyperLink_Help", resourceCulture);
            }
        }

        internal static string ObligationType {
            get {
                return ResourceManager.GetString("ObligationType", resourceCulture);
            }
        }
        
        internal static string ObligationTypeAndAuthorityRequired {
            get {
                return ResourceManager.GetString("ObligationTypeAndAuthorityRequired", resourceCulture);
            }
        }
        
        internal static string ObligationTypeRequired {
            get {
                return ResourceManager.GetString("ObligationTypeRequired", resourceCulture);
            }
        }
        
        internal static string ObligationTypes {
            get {
                return ResourceManager.GetString("ObligationTypes", resourceCulture);
            }
        }
        
        internal static string ObligationUserDefinedFields {
            get {
                return ResourceManager.GetString("ObligationUserDefinedFields", resourceCulture);
            }
        }
        
        internal static string ObtainedRecords {
            get {
                return ResourceManager.GetString("ObtainedRecords", resourceCulture);
            }
        }

        internal static string October {
            get {
                return ResourceManager.GetString("October", resourceCulture);
            }
        }
        
        internal static string Of {
            get {
                return ResourceManager.GetString("Of", resourceCulture);
            }
        }
        
        internal static string Off {
            get {
                return ResourceManager.GetString("Off", resourceCulture);
            }
        }
        
        internal static string Offline {
            get {
                return ResourceManager.GetString("Offline", resourceCulture);
            }
        }
        
        internal static string OfflineCantDownloadHistoric {
            get {
                return ResourceManager.GetString("OfflineCantDownloadHistoric", resourceCulture);
            }
        }
        
        internal static string OfflineCantDownloadVisits {
            get {
                return ResourceManager.GetString("OfflineCantDownloadVisits", resourceCulture);
            }
        }
        
        internal static string OfflineCantSignIn {
            get {
                return ResourceManager.GetString("OfflineCantSignIn", resourceCulture);
            }
        }
        
        internal static string OfflineCantUpload {
            get {
                return ResourceManager.GetString("OfflineCantUpload", resourceCulture);
            }
        }

        internal static string OfflineMode {
            get {
                return ResourceManager.GetString("OfflineMode", resourceCulture);
            }
        }

        internal static string Offset {
            get {
                return ResourceManager.GetString("Offset", resourceCulture);
            }
        }
        
        internal static string Oil_Industry {
            get {
                return ResourceManager.GetString("Oil-Industry", resourceCulture);
            }
        }
        
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        internal static string OKStayOnthisPage {
            get {
                return ResourceManager.GetString("OKStayOnthisPage", resourceCulture);
            }
        }

        internal static string OldDateValidationThreshold {
            get {
                return ResourceManager.GetString("OldDateValidationThreshold", resourceCulture);
            }
        }
        
        internal static string OldDateValidationThresholdDescription {
            get {
                return ResourceManager.GetString("OldDateValidationThresholdDescription", resourceCulture);
            }
        }
        
        internal static string OldVisitCheckFrequency {
            get {
                return ResourceManager.GetString("OldVisitCheckFrequency", resourceCulture);
            }
        }
        
        internal static string OldVisitCheckFrequencyDescription {
            get {
                return ResourceManager.GetString("OldVisitCheckFrequencyDescription", resourceCulture);
            }
        }
        
        internal static string On {
            get {
                return ResourceManager.GetString("On", resourceCulture);
            }
        }
        
        internal static string OneGraphForEachSamplePoint {
            get {
                return ResourceManager.GetString("OneGraphForEachSamplePoint", resourceCulture);
            }
        }
        
        internal static string OneGraphForEachVariable {
            get {
                return ResourceManager.GetString("OneGraphForEachVariable", resourceCulture);
            }
        }

        internal static string OneMonth {
            get {
                return ResourceManager.GetString("OneMonth", resourceCulture);
            }
        }
        
        internal static string OneOrMoreBreachesAlreadyOnActionPlan {
            get {
                return ResourceManager.GetString("OneOrMoreBreachesAlreadyOnActionPlan", resourceCulture);
            }
        }
        
        internal static string OneSingleGraph {
            get {
                return ResourceManager.GetString("OneSingleGraph", resourceCulture);
            }
        }

        internal static string OneYear {
            get {
                return ResourceManager.GetString("OneYear", resourceCulture);
            }
        }

        internal static string Online {
            get {
                return ResourceManager.GetString("Online", resourceCulture);
            }
        }
        
        internal static string OnlineManual {
            get {
                return ResourceManager.GetString("OnlineManual", resourceCulture);
            }
        }
        
        internal static string OnlineUsers {
            get {
                return ResourceManager.GetString("OnlineUsers", resourceCulture);
            }
        }
        
        internal static string OnlyApplyThisRuleStartingFromTheFollowingDate {
            get {
                return ResourceManager.GetString("OnlyApplyThisRuleStartingFromTheFollowingDate", resourceCulture);
            }
        }
        
        internal static string OnlyApplyThisRuleUntilTheFollowingDate {
            get {
                return ResourceManager.GetString("OnlyApplyThisRuleUntilTheFollowingDate", resourceCulture);
            }
        }
        
        internal static string OnlyRespondToSenderIf {
            get {
                return ResourceManager.GetString("OnlyRespondToSenderIf", resourceCulture);
            }
        }
        
        internal static string OnlySelectRecordsWithTheDataQualifiers {
            get {
                return ResourceManager.GetString("OnlySelectRecordsWithTheDataQualifiers", resourceCulture);
            }
        }

        internal static string OnlySelectRecordsWithTheLabReference {
            get {
                return ResourceManager.GetString("OnlySelectRecordsWithTheLabReference", resourceCulture);
            }
        }

        internal static string OnlySelectRecordsWithTheSampleReference {
            get {
                return ResourceManager.GetString("OnlySelectRecordsWithTheSampleReference", resourceCulture);
            }
        }

        internal static string opacity {
            get {
                return ResourceManager.GetString("opacity", resourceCulture);
            }
        }

        internal static string Open {
            get {
                return ResourceManager.GetString("Open", resourceCulture);
            }
        }
        
        internal static string OpenImportProcessor {
            get {
                return ResourceManager.GetString("OpenImportProcessor", resourceCulture);
            }
        }

        internal static string Opening {
            get {
                return ResourceManager.GetString("Opening", resourceCulture);
            }
        }
        
        internal static string OpenInTheBrowser {
            get {
                return ResourceManager.GetString("OpenInTheBrowser", resourceCulture);
            }
        }
        
        internal static string openlayerCoordsData {
            get {
                return ResourceManager.GetString("openlayerCoordsData", resourceCulture);
            }
        }
        
        internal static string openlayerCoordsSamplePoint {
            get {
                return ResourceManager.GetString("openlayerCoordsSamplePoint", resourceCulture);
            }
        }

        internal static string openlayerdatacoordinatesnotvalid {
            get {
                return ResourceManager.GetString("openlayerdatacoordinatesnotvalid", resourceCulture);
            }
        }
        
        internal static string openlayerDisplayMode {
            get {
                return ResourceManager.GetString("openlayerDisplayMode", resourceCulture);
            }
        }

        internal static string OpenLayersLink {
            get {
                return ResourceManager.GetString("OpenLayersLink", resourceCulture);
            }
        }

        internal static string OpenLayersMAP {
            get {
                return ResourceManager.GetString("OpenLayersMAP", resourceCulture);
            }
        }

        internal static string openlayersomewrongcoordvalues {
            get {
                return ResourceManager.GetString("openlayersomewrongcoordvalues", resourceCulture);
            }
        }

        internal static string OpenLayer_DataCoordinates {
            get {
                return ResourceManager.GetString("OpenLayer_DataCoordinates", resourceCulture);
            }
        }

        internal static string OpenLayer_DataLayer {
            get {
                return ResourceManager.GetString("OpenLayer_DataLayer", resourceCulture);
            }
        }

        internal static string OpenLayer_SamplePointsLayer {
            get {
                return ResourceManager.GetString("OpenLayer_SamplePointsLayer", resourceCulture);
            }
        }
        
        internal static string OpenReport {
            get {
                return ResourceManager.GetString("OpenReport", resourceCulture);
            }
        }
        
        internal static string OperationalSummary {
            get {
                return ResourceManager.GetString("OperationalSummary", resourceCulture);
            }
        }
        
        internal static string OperationalSummary_NoData {
            get {
                return ResourceManager.GetString("OperationalSummary_NoData", resourceCulture);
            }
        }

        internal static string OptionalFeatures {
            get {
                return ResourceManager.GetString("OptionalFeatures", resourceCulture);
            }
        }
        
        internal static string OptionsLengthError {
            get {
                return ResourceManager.GetString("OptionsLengthError", resourceCulture);
            }
        }

        internal static string Orange {
            get {
                return ResourceManager.GetString("Orange", resourceCulture);
            }
        }

        internal static string OrCondition {
            get {
                return ResourceManager.GetString("OrCondition", resourceCulture);
            }
        }

        internal static string Order {
            get {
                return ResourceManager.GetString("Order", resourceCulture);
            }
        }
        
        internal static string Ordering {
            get {
                return ResourceManager.GetString("Ordering", resourceCulture);
            }
        }
        
        internal static string OrderUserDefinedFields {
            get {
                return ResourceManager.GetString("OrderUserDefinedFields", resourceCulture);
            }
        }

        internal static string Origin {
            get {
                return ResourceManager.GetString("Origin", resourceCulture);
            }
        }
        
        internal static string OriginalLocation {
            get {
                return ResourceManager.GetString("OriginalLocation", resourceCulture);
            }
        }
        
        internal static string OriginalPlannedDate {
            get {
                return ResourceManager.GetString("OriginalPlannedDate", resourceCulture);
            }
        }

        internal static string Other {
            get {
                return ResourceManager.GetString("Other", resourceCulture);
            }
        }

        internal static string OtherFilters {
            get {
                return ResourceManager.GetString("OtherFilters", resourceCulture);
            }
        }
        
        internal static string OtherPrivateSelections {
            get {
                return ResourceManager.GetString("OtherPrivateSelections", resourceCulture);
            }
        }
        
        internal static string OutgoingMailPort {
            get {
                return ResourceManager.GetString("OutgoingMailPort", resourceCulture);
            }
        }
        
        internal static string OutgoingMailPortDescription {
            get {
                return ResourceManager.GetString("OutgoingMailPortDescription", resourceCulture);
            }
        }
        
        internal static string OutgoingMailServer {
            get {
                return ResourceManager.GetString("OutgoingMailServer", resourceCulture);
            }
        }
        
        internal static string OutgoingMailServerDescription {
            get {
                return ResourceManager.GetString("OutgoingMailServerDescription", resourceCulture);
            }
        }

        internal static string OutputType {
            get {
                return ResourceManager.GetString("OutputType", resourceCulture);
            }
        }

        internal static string Outside {
            get {
                return ResourceManager.GetString("Outside", resourceCulture);
            }
        }

        internal static string OutsideInclusive {
            get {
                return ResourceManager.GetString("OutsideInclusive", resourceCulture);
            }
        }
        
        internal static string OutstandingFiles {
            get {
                return ResourceManager.GetString("OutstandingFiles", resourceCulture);
            }
        }
        
        internal static string Overdue {
            get {
                return ResourceManager.GetString("Overdue", resourceCulture);
            }
        }
        
        internal static string OverdueTask {
            get {
                return ResourceManager.GetString("OverdueTask", resourceCulture);
            }
        }

        internal static string OverrideServerDecimalSymbol {
            get {
                return ResourceManager.GetString("OverrideServerDecimalSymbol", resourceCulture);
            }
        }
        
        internal static string OverrideServerDecimalSymbolDescription {
            get {
                return ResourceManager.GetString("OverrideServerDecimalSymbolDescription", resourceCulture);
            }
        }

        internal static string Overview {
            get {
                return ResourceManager.GetString("Overview", resourceCulture);
            }
        }
        
        internal static string OverwriteMode {
            get {
                return ResourceManager.GetString("OverwriteMode", resourceCulture);
            }
        }
        
        internal static string Packages {
            get {
                return ResourceManager.GetString("Packages", resourceCulture);
            }
        }

        internal static string Page {
            get {
                return ResourceManager.GetString("Page", resourceCulture);
            }
        }
        
        internal static string Parameters {
            get {
                return ResourceManager.GetString("Parameters", resourceCulture);
            }
        }
        
        internal static string Partial {
            get {
                return ResourceManager.GetString("Partial", resourceCulture);
            }
        }
        
        internal static string PartialFailureErrorUnknownDate {
            get {
                return ResourceManager.GetString("PartialFailureErrorUnknownDate", resourceCulture);
            }
        }
        
        internal static string PartialFailureInvalidRecords {
            get {
                return ResourceManager.GetString("PartialFailureInvalidRecords", resourceCulture);
            }
        }
        
        internal static string PartialFailureUnresolved {
            get {
                return ResourceManager.GetString("PartialFailureUnresolved", resourceCulture);
            }
        }
        
        internal static string PartiallyCommitted {
            get {
                return ResourceManager.GetString("PartiallyCommitted", resourceCulture);
            }
        }

        internal static string Partly_Cloudy_Day {
            get {
                return ResourceManager.GetString("Partly-Cloudy-Day", resourceCulture);
            }
        }
        
        internal static string Pass {
            get {
                return ResourceManager.GetString("Pass", resourceCulture);
            }
        }
        
        internal static string PassingToImporter {
            get {
                return ResourceManager.GetString("PassingToImporter", resourceCulture);
            }
        }

        internal static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        internal static string PasswordChanged {
            get {
                return ResourceManager.GetString("PasswordChanged", resourceCulture);
            }
        }
        
        internal static string PasswordChangeFail {
            get {
                return ResourceManager.GetString("PasswordChangeFail", resourceCulture);
            }
        }
        
        internal static string PasswordChangeFailed {
            get {
                return ResourceManager.GetString("PasswordChangeFailed", resourceCulture);
            }
        }
        
        internal static string PasswordConfirmNotMatch {
            get {
                return ResourceManager.GetString("PasswordConfirmNotMatch", resourceCulture);
            }
        }
        
        internal static string PasswordDescription {
            get {
                return ResourceManager.GetString("PasswordDescription", resourceCulture);
            }
        }
        
        internal static string PasswordIsRequired {
            get {
                return ResourceManager.GetString("PasswordIsRequired", resourceCulture);
            }
        }

        internal static string PasswordLeaveBlank {
            get {
                return ResourceManager.GetString("PasswordLeaveBlank", resourceCulture);
            }
        }
        
        internal static string PasswordMatchConfirm {
            get {
                return ResourceManager.GetString("PasswordMatchConfirm", resourceCulture);
            }
        }
        
        internal static string PasswordNotValid {
            get {
                return ResourceManager.GetString("PasswordNotValid", resourceCulture);
            }
        }
        
        internal static string PasswordRequired {
            get {
                return ResourceManager.GetString("PasswordRequired", resourceCulture);
            }
        }
        
        internal static string PasswordRequirementsCaps {
            get {
                return ResourceManager.GetString("PasswordRequirementsCaps", resourceCulture);
            }
        }
        
        internal static string PasswordRequirementsHeader {
            get {
                return ResourceManager.GetString("PasswordRequirementsHeader", resourceCulture);
            }
        }
        
        internal static string PasswordRequirementsLength {
            get {
                return ResourceManager.GetString("PasswordRequirementsLength", resourceCulture);
            }
        }
        
        internal static string PasswordRequirementsNumbers {
            get {
                return ResourceManager.GetString("PasswordRequirementsNumbers", resourceCulture);
            }
        }
        
        internal static string PasswordRequirementsSpecial {
            get {
                return ResourceManager.GetString("PasswordRequirementsSpecial", resourceCulture);
            }
        }
        
        internal static string PasswordsDoesntMatch {
            get {
                return ResourceManager.GetString("PasswordsDoesntMatch", resourceCulture);
            }
        }
        
        internal static string PasswordsMatch {
            get {
                return ResourceManager.GetString("PasswordsMatch", resourceCulture);
            }
        }
        
        internal static string PasswordStrengthMeter {
            get {
                return ResourceManager.GetString("PasswordStrengthMeter", resourceCulture);
            }
        }
        
        internal static string PasswordSuccess {
            get {
                return ResourceManager.GetString("PasswordSuccess", resourceCulture);
            }
        }
        
        internal static string Pause {
            get {
                return ResourceManager.GetString("Pause", resourceCulture);
            }
        }
        
        internal static string Pending {
            get {
                return ResourceManager.GetString("Pending", resourceCulture);
            }
        }
        
        internal static string PendingEmails {
            get {
                return ResourceManager.GetString("PendingEmails", resourceCulture);
            }
        }

        internal static string per {
            get {
                return ResourceManager.GetString("per", resourceCulture);
            }
        }
        
        internal static string PercentageComplete {
            get {
                return ResourceManager.GetString("PercentageComplete", resourceCulture);
            }
        }
        
        internal static string PercentageOfExpected {
            get {
                return ResourceManager.GetString("PercentageOfExpected", resourceCulture);
            }
        }
        
        internal static string PercentComplete {
            get {
                return ResourceManager.GetString("PercentComplete", resourceCulture);
            }
        }
        
        internal static string Percent_Complete {
            get {
                return ResourceManager.GetString("Percent Complete", resourceCulture);
            }
        }
        
        internal static string Period {
            get {
                return ResourceManager.GetString("Period", resourceCulture);
            }
        }

        internal static string Periods {
            get {
                return ResourceManager.GetString("Periods", resourceCulture);
            }
        }
        
        internal static string PermanentFailure {
            get {
                return ResourceManager.GetString("PermanentFailure", resourceCulture);
            }
        }
        
        internal static string Permissions {
            get {
                return ResourceManager.GetString("Permissions", resourceCulture);
            }
        }

        internal static string PermitNumber {
            get {
                return ResourceManager.GetString("PermitNumber", resourceCulture);
            }
        }
        
        internal static string PersonalDetails {
            get {
                return ResourceManager.GetString("PersonalDetails", resourceCulture);
            }
        }

        internal static string Phone {
            get {
                return ResourceManager.GetString("Phone", resourceCulture);
            }
        }
        
        internal static string Physicallimitbreach {
            get {
                return ResourceManager.GetString("Physicallimitbreach", resourceCulture);
            }
        }
        
        internal static string Physicallimits {
            get {
                return ResourceManager.GetString("Physicallimits", resourceCulture);
            }
        }
        
        internal static string PhysicalLowerLimitWarning {
            get {
                return ResourceManager.GetString("PhysicalLowerLimitWarning", resourceCulture);
            }
        }
        
        internal static string PhysicalMaximum {
            get {
                return ResourceManager.GetString("PhysicalMaximum", resourceCulture);
            }
        }
        
        internal static string PhysicalMaximumDescription {
            get {
                return ResourceManager.GetString("PhysicalMaximumDescription", resourceCulture);
            }
        }
        
        internal static string PhysicalMaximumMustBeGreaterThanPhysicalMinimum {
            get {
                return ResourceManager.GetString("PhysicalMaximumMustBeGreaterThanPhysicalMinimum", resourceCulture);
            }
        }
        
        internal static string PhysicalMinimum {
            get {
                return ResourceManager.GetString("PhysicalMinimum", resourceCulture);
            }
        }
        
        internal static string PhysicalMinimumDescription {
            get {
                return ResourceManager.GetString("PhysicalMinimumDescription", resourceCulture);
            }
        }
        
        internal static string PhysicalUpperLimitWarning {
            get {
                return ResourceManager.GetString("PhysicalUpperLimitWarning", resourceCulture);
            }
        }

        internal static string Physics {
            get {
                return ResourceManager.GetString("Physics", resourceCulture);
            }
        }

        internal static string Pi {
            get {
                return ResourceManager.GetString("Pi", resourceCulture);
            }
        }
        
        internal static string PickContent {
            get {
                return ResourceManager.GetString("PickContent", resourceCulture);
            }
        }
        
        internal static string picturelayerfilenametoobig {
            get {
                return ResourceManager.GetString("picturelayerfilenametoobig", resourceCulture);
            }
        }
        
        internal static string picturelayerserr1 {
            get {
                return ResourceManager.GetString("picturelayerserr1", resourceCulture);
            }
        }
        
        internal static string picturelayerserr10 {
            get {
                return ResourceManager.GetString("picturelayerserr10", resourceCulture);
            }
        }
        
        internal static string picturelayerserr11 {
            get {
                return ResourceManager.GetString("picturelayerserr11", resourceCulture);
            }
        }
        
        internal static string picturelayerserr12 {
            get {
                return ResourceManager.GetString("picturelayerserr12", resourceCulture);
            }
        }
        
        internal static string picturelayerserr13 {
            get {
                return ResourceManager.GetString("picturelayerserr13", resourceCulture);
            }
        }
        
        internal static string picturelayerserr14 {
            get {
                return ResourceManager.GetString("picturelayerserr14", resourceCulture);
            }
        }
        
        internal static string picturelayerserr15 {
            get {
                return ResourceManager.GetString("picturelayerserr15", resourceCulture);
            }
        }
        
        internal static string picturelayerserr16 {
            get {
                return ResourceManager.GetString("picturelayerserr16", resourceCulture);
            }
        }
        
        internal static string picturelayerserr2 {
            get {
                return ResourceManager.GetString("picturelayerserr2", resourceCulture);
            }
        }
        
        internal static string picturelayerserr3 {
            get {
                return ResourceManager.GetString("picturelayerserr3", resourceCulture);
            }
        }
        
        internal static string picturelayerserr4 {
            get {
                return ResourceManager.GetString("picturelayerserr4", resourceCulture);
            }
        }
        
        internal static string picturelayerserr5 {
            get {
                return ResourceManager.GetString("picturelayerserr5", resourceCulture);
            }
        }
        
        internal static string picturelayerserr6 {
            get {
                return ResourceManager.GetString("picturelayerserr6", resourceCulture);
            }
        }
        
        internal static string picturelayerserr7 {
            get {
                return ResourceManager.GetString("picturelayerserr7", resourceCulture);
            }
        }
        
        internal static string picturelayerserr8 {
            get {
                return ResourceManager.GetString("picturelayerserr8", resourceCulture);
            }
        }
        
        internal static string picturelayerserr9 {
            get {
                return ResourceManager.GetString("picturelayerserr9", resourceCulture);
            }
        }
        
        internal static string PlainText {
            get {
                return ResourceManager.GetString("PlainText", resourceCulture);
            }
        }

        internal static string PlanName {
            get {
                return ResourceManager.GetString("PlanName", resourceCulture);
            }
        }
        
        internal static string PlannedBeforeOrginalPlanned {
            get {
                return ResourceManager.GetString("PlannedBeforeOrginalPlanned", resourceCulture);
            }
        }
        
        internal static string PlannedDate {
            get {
                return ResourceManager.GetString("PlannedDate", resourceCulture);
            }
        }
        
        internal static string PlannedNotAfterEndDate {
            get {
                return ResourceManager.GetString("PlannedNotAfterEndDate", resourceCulture);
            }
        }
        
        internal static string PlannedRunDate {
            get {
                return ResourceManager.GetString("PlannedRunDate", resourceCulture);
            }
        }
        
        internal static string PlanType {
            get {
                return ResourceManager.GetString("PlanType", resourceCulture);
            }
        }
        
        internal static string PleaseAddACommentToDescribeWhyThisDataPointWasEdited {
            get {
                return ResourceManager.GetString("PleaseAddACommentToDescribeWhyThisDataPointWasEdited", resourceCulture);
            }
        }
        
        internal static string PleaseAskToShare {
            get {
                return ResourceManager.GetString("PleaseAskToShare", resourceCulture);
            }
        }
        
        internal static string PleaseCreateDataSet {
            get {
                return ResourceManager.GetString("PleaseCreateDataSet", resourceCulture);
            }
        }
        
        internal static string PleaseEnsureFromIsLaterThanTo {
            get {
                return ResourceManager.GetString("PleaseEnsureFromIsLaterThanTo", resourceCulture);
            }
        }
        
        internal static string pleaseensureyourdataset {
            get {
                return ResourceManager.GetString("pleaseensureyourdataset", resourceCulture);
            }
        }
        
        internal static string Pleaseenteranamefortheselection {
            get {
                return ResourceManager.GetString("Pleaseenteranamefortheselection", resourceCulture);
            }
        }
        
        internal static string PleaseEnterANumber {
            get {
                return ResourceManager.GetString("PleaseEnterANumber", resourceCulture);
            }
        }
        
        internal static string PleaseEnterAValueBetweenGraphingRecords {
            get {
                return ResourceManager.GetString("PleaseEnterAValueBetweenGraphingRecords", resourceCulture);
            }
        }
        
        internal static string PleaseEnterAValueBetweenPercentage {
            get {
                return ResourceManager.GetString("PleaseEnterAValueBetweenPercentage", resourceCulture);
            }
        }
        
        internal static string PleaseEnterAValueBetweenZeroOne {
            get {
                return ResourceManager.GetString("PleaseEnterAValueBetweenZeroOne", resourceCulture);
            }
        }
        
        internal static string PleaseEnterNumberIntoBothFields {
            get {
                return ResourceManager.GetString("PleaseEnterNumberIntoBothFields", resourceCulture);
            }
        }
        
        internal static string PleaseEnterNumberIntoBothWindSpeedFields {
            get {
                return ResourceManager.GetString("PleaseEnterNumberIntoBothWindSpeedFields", resourceCulture);
            }
        }
        
        internal static string PleaseEnterValidDateTime {
            get {
                return ResourceManager.GetString("PleaseEnterValidDateTime", resourceCulture);
            }
        }
        
        internal static string PleaseEnterValidToAndFromDates {
            get {
                return ResourceManager.GetString("PleaseEnterValidToAndFromDates", resourceCulture);
            }
        }

        internal static string PleaseFillInAllFields {
            get {
                return ResourceManager.GetString("PleaseFillInAllFields", resourceCulture);
            }
        }
        
        internal static string PleaseFillInRequiredFields {
            get {
                return ResourceManager.GetString("PleaseFillInRequiredFields", resourceCulture);
            }
        }
        
        internal static string PleaseLogIn {
            get {
                return ResourceManager.GetString("PleaseLogIn", resourceCulture);
            }
        }
        
        internal static string PleaseScaleYourLogoHeight {
            get {
                return ResourceManager.GetString("PleaseScaleYourLogoHeight", resourceCulture);
            }
        }
        
        internal static string PleaseSelect {
            get {
                return ResourceManager.GetString("PleaseSelect", resourceCulture);
            }
        }
        
        internal static string PleaseSelectAnImageFile {
            get {
                return ResourceManager.GetString("PleaseSelectAnImageFile", resourceCulture);
            }
        }
        
        internal static string PleaseSelectAThresholdRule {
            get {
                return ResourceManager.GetString("PleaseSelectAThresholdRule", resourceCulture);
            }
        }
        
        internal static string Pleaseselecthowyouwouldliketosavethisselection {
            get {
                return ResourceManager.GetString("Pleaseselecthowyouwouldliketosavethisselection", resourceCulture);
            }
        }
        
        internal static string PleaseSelectObligation {
            get {
                return ResourceManager.GetString("PleaseSelectObligation", resourceCulture);
            }
        }
        
        internal static string PleaseSelectReportFileName {
            get {
                return ResourceManager.GetString("PleaseSelectReportFileName", resourceCulture);
            }
        }

        internal static string PlotTitle {
            get {
                return ResourceManager.GetString("PlotTitle", resourceCulture);
            }
        }

        internal static string Poison {
            get {
                return ResourceManager.GetString("Poison", resourceCulture);
            }
        }

        internal static string Policies {
            get {
                return ResourceManager.GetString("Policies", resourceCulture);
            }
        }
        
        internal static string PolicyCreated {
            get {
                return ResourceManager.GetString("PolicyCreated", resourceCulture);
            }
        }
        
        internal static string PolicyDeleted {
            get {
                return ResourceManager.GetString("PolicyDeleted", resourceCulture);
            }
        }
        
        internal static string PolicyManagement {
            get {
                return ResourceManager.GetString("PolicyManagement", resourceCulture);
            }
        }
        
        internal static string PolicySaved {
            get {
                return ResourceManager.GetString("PolicySaved", resourceCulture);
            }
        }
        
        internal static string PolicyTree {
            get {
                return ResourceManager.GetString("PolicyTree", resourceCulture);
            }
        }
        
        internal static string PolicyTreeAdmin {
            get {
                return ResourceManager.GetString("PolicyTreeAdmin", resourceCulture);
            }
        }
        
        internal static string PortalCommentaryVariables {
            get {
                return ResourceManager.GetString("PortalCommentaryVariables", resourceCulture);
            }
        }
        
        internal static string PortalDisclaimerText {
            get {
                return ResourceManager.GetString("PortalDisclaimerText", resourceCulture);
            }
        }
        
        internal static string PortalExceptionVariables {
            get {
                return ResourceManager.GetString("PortalExceptionVariables", resourceCulture);
            }
        }
        
        internal static string PortalSampleTypes {
            get {
                return ResourceManager.GetString("PortalSampleTypes", resourceCulture);
            }
        }

        internal static string Postcode {
            get {
                return ResourceManager.GetString("Postcode", resourceCulture);
            }
        }

        internal static string Preferences {
            get {
                return ResourceManager.GetString("Preferences", resourceCulture);
            }
        }
        
        internal static string PreparingMapLink {
            get {
                return ResourceManager.GetString("PreparingMapLink", resourceCulture);
            }
        }
        
        internal static string PreProcessorAborted {
            get {
                return ResourceManager.GetString("PreProcessorAborted", resourceCulture);
            }
        }
        
        internal static string PreProcessorNotRequired {
            get {
                return ResourceManager.GetString("PreProcessorNotRequired", resourceCulture);
            }
        }
        
        internal static string PreProcessorSuccessful {
            get {
                return ResourceManager.GetString("PreProcessorSuccessful", resourceCulture);
            }
        }
        
        internal static string PreProcessorUnknownError {
            get {
                return ResourceManager.GetString("PreProcessorUnknownError", resourceCulture);
            }
        }

        internal static string Preservative {
            get {
                return ResourceManager.GetString("Preservative", resourceCulture);
            }
        }
        
        internal static string Preservatives {
            get {
                return ResourceManager.GetString("Preservatives", resourceCulture);
            }
        }
        
        internal static string Previous {
            get {
                return ResourceManager.GetString("Previous", resourceCulture);
            }
        }
        
        internal static string PreviousReadings {
            get {
                return ResourceManager.GetString("PreviousReadings", resourceCulture);
            }
        }
        
        internal static string PreviousValue {
            get {
                return ResourceManager.GetString("PreviousValue", resourceCulture);
            }
        }
    }
}
