namespace RENBEBEX.PrinoNex.App_GlobalResources {
    
    
    public partial class String {
        
        public static string IMT_ALLFAILWITHCLEARALLTRIGGERED {
            get {
                return ResourceManager.GetString("IMT_ALLFAILWITHCLEARALLTRIGGERED", resourceCulture);
            }
        }
        
        public static string IMT_ALLROWSCOMMITTED {
            get {
                return ResourceManager.GetString("IMT_ALLROWSCOMMITTED", resourceCulture);
            }
        }
        
        public static string IMT_ALLROWSPUTINPROCESSOR {
            get {
                return ResourceManager.GetString("IMT_ALLROWSPUTINPROCESSOR", resourceCulture);
            }
        }
        
        public static string IMT_BLANKREPLACEMENT {
            get {
                return ResourceManager.GetString("IMT_BLANKREPLACEMENT", resourceCulture);
            }
        }
        
        public static string IMT_BREACHCOUNT {
            get {
                return ResourceManager.GetString("IMT_BREACHCOUNT", resourceCulture);
            }
        }
        
        public static string IMT_COMMITALLNOTSET {
            get {
                return ResourceManager.GetString("IMT_COMMITALLNOTSET", resourceCulture);
            }
        }
        
        public static string IMT_COMPLIANCEBREACH {
            get {
                return ResourceManager.GetString("IMT_COMPLIANCEBREACH", resourceCulture);
            }
        }
        
        public static string IMT_CREATESAMPLEPOINT {
            get {
                return ResourceManager.GetString("IMT_CREATESAMPLEPOINT", resourceCulture);
            }
        }
        
        public static string IMT_CREATESAMPLETYPE {
            get {
                return ResourceManager.GetString("IMT_CREATESAMPLETYPE", resourceCulture);
            }
        }
        
        public static string IMT_CREATESITE {
            get {
                return ResourceManager.GetString("IMT_CREATESITE", resourceCulture);
            }
        }
        
        public static string IMT_CREATESOURCE {
            get {
                return ResourceManager.GetString("IMT_CREATESOURCE", resourceCulture);
            }
        }
        
        public static string IMT_CREATEUNIT {
            get {
                return ResourceManager.GetString("IMT_CREATEUNIT", resourceCulture);
            }
        }
        
        public static string IMT_CREATEVARIABLE {
            get {
                return ResourceManager.GetString("IMT_CREATEVARIABLE", resourceCulture);
            }
        }
        
        public static string IMT_DATEFORMATMISMATCH {
            get {
                return ResourceManager.GetString("IMT_DATEFORMATMISMATCH", resourceCulture);
            }
        }
        
        public static string IMT_DECIMALMARKMISMATCH {
            get {
                return ResourceManager.GetString("IMT_DECIMALMARKMISMATCH", resourceCulture);
            }
        }
        
        public static string IMT_DEFAULTCOMMENT {
            get {
                return ResourceManager.GetString("IMT_DEFAULTCOMMENT", resourceCulture);
            }
        }
        
        public static string IMT_DEFAULTSAMPLEPOINT {
            get {
                return ResourceManager.GetString("IMT_DEFAULTSAMPLEPOINT", resourceCulture);
            }
        }
        
        public static string IMT_DEFAULTSAMPLETYPE {
            get {
                return ResourceManager.GetString("IMT_DEFAULTSAMPLETYPE", resourceCulture);
            }
        }
        
        public static string IMT_DEFAULTSITE {
            get {
                return ResourceManager.GetString("IMT_DEFAULTSITE", resourceCulture);
            }
        }
        
        public static string IMT_DEFAULTSOURCE {
            get {
                return ResourceManager.GetString("IMT_DEFAULTSOURCE", resourceCulture);
            }
        }
        
        public static string IMT_DEFAULTUNIT {
            get {
                return ResourceManager.GetString("IMT_DEFAULTUNIT", resourceCulture);
            }
        }
        
        public static string IMT_DEFAULTVARIABLE {
            get {
                return ResourceManager.GetString("IMT_DEFAULTVARIABLE", resourceCulture);
            }
        }
        
        public static string IMT_FORCECOLUMNRESOLVETRIGGERED {
            get {
                return ResourceManager.GetString("IMT_FORCECOLUMNRESOLVETRIGGERED", resourceCulture);
            }
        }
        
        public static string IMT_FUTUREDATE {
            get {
                return ResourceManager.GetString("IMT_FUTUREDATE", resourceCulture);
            }
        }
        
        public static string IMT_IMPORTMACROAPPLIED {
            get {
                return ResourceManager.GetString("IMT_IMPORTMACROAPPLIED", resourceCulture);
            }
        }
        
        public static string IMT_IMPORTMACROCANCELLED {
            get {
                return ResourceManager.GetString("IMT_IMPORTMACROCANCELLED", resourceCulture);
            }
        }
        
        public static string IMT_IMPORTMACROERROR {
            get {
                return ResourceManager.GetString("IMT_IMPORTMACROERROR", resourceCulture);
            }
        }
        
        public static string IMT_INVALIDDATE {
            get {
                return ResourceManager.GetString("IMT_INVALIDDATE", resourceCulture);
            }
        }
        
        public static string IMT_INVALIDDATEFORMAT {
            get {
                return ResourceManager.GetString("IMT_INVALIDDATEFORMAT", resourceCulture);
            }
        }
        
        public static string IMT_INVALIDTIME {
            get {
                return ResourceManager.GetString("IMT_INVALIDTIME", resourceCulture);
            }
        }
        
        public static string IMT_NODATAROWSFOUND {
            get {
                return ResourceManager.GetString("IMT_NODATAROWSFOUND", resourceCulture);
            }
        }
        
        public static string IMT_NOROWSFOUND {
            get {
                return ResourceManager.GetString("IMT_NOROWSFOUND", resourceCulture);
            }
        }
        
        public static string IMT_OBJECTCREATEDCOUNT {
            get {
                return ResourceManager.GetString("IMT_OBJECTCREATEDCOUNT", resourceCulture);
            }
        }
        
        public static string IMT_OLDDATE {
            get {
                return ResourceManager.GetString("IMT_OLDDATE", resourceCulture);
            }
        }
        
        public static string IMT_OPENFILE {
            get {
                return ResourceManager.GetString("IMT_OPENFILE", resourceCulture);
            }
        }
        
        public static string IMT_PHYSICALLIMITCOUNT {
            get {
                return ResourceManager.GetString("IMT_PHYSICALLIMITCOUNT", resourceCulture);
            }
        }
        
        public static string IMT_PHYSICALMAX {
            get {
                return ResourceManager.GetString("IMT_PHYSICALMAX", resourceCulture);
            }
        }
        
        public static string IMT_PHYSICALMIN {
            get {
                return ResourceManager.GetString("IMT_PHYSICALMIN", resourceCulture);
            }
        }
        
        public static string IMT_PREPROCESSOR_ERROR {
            get {
                return ResourceManager.GetString("IMT_PREPROCESSOR_ERROR", resourceCulture);
            }
        }
        
        public static string IMT_RESOLVEDTOARCHIVEDSAMPLEPOINT {
            get {
                return ResourceManager.GetString("IMT_RESOLVEDTOARCHIVEDSAMPLEPOINT", resourceCulture);
            }
        }
        
        public static string IMT_RESOLVEDTOARCHIVEDSITE {
            get {
                return ResourceManager.GetString("IMT_RESOLVEDTOARCHIVEDSITE", resourceCulture);
            }
        }
        
        public static string IMT_RESOLVEDTOARCHIVEDSOURCE {
            get {
                return ResourceManager.GetString("IMT_RESOLVEDTOARCHIVEDSOURCE", resourceCulture);
            }
        }
        
        public static string IMT_RESOLVEDTOARCHIVEDVARIABLE {
            get {
                return ResourceManager.GetString("IMT_RESOLVEDTOARCHIVEDVARIABLE", resourceCulture);
            }
        }
        
        public static string IMT_RESOLVEDTODELETEDSAMPLEPOINT {
            get {
                return ResourceManager.GetString("IMT_RESOLVEDTODELETEDSAMPLEPOINT", resourceCulture);
            }
        }
        
        public static string IMT_RESOLVEDTODELETEDSITE {
            get {
                return ResourceManager.GetString("IMT_RESOLVEDTODELETEDSITE", resourceCulture);
            }
        }
        
        public static string IMT_RESOLVEDTODELETEDSOURCE {
            get {
                return ResourceManager.GetString("IMT_RESOLVEDTODELETEDSOURCE", resourceCulture);
            }
        }
        
        public static string IMT_RESOLVEDTODELETEDVARIABLE {
            get {
                return ResourceManager.GetString("IMT_RESOLVEDTODELETEDVARIABLE", resourceCulture);
            }
        }
        
        public static string IMT_RESOLVEDTOTWOOBJECTS {
            get {
                return ResourceManager.GetString("IMT_RESOLVEDTOTWOOBJECTS", resourceCulture);
            }
        }
        
        public static string IMT_RESOLVEDTOWRONGTYPE {
            get {
                return ResourceManager.GetString("IMT_RESOLVEDTOWRONGTYPE", resourceCulture);
            }
        }
        
        public static string IMT_ROWSINCOMPLETE {
            get {
                return ResourceManager.GetString("IMT_ROWSINCOMPLETE", resourceCulture);
            }
        }
        
        public static string IMT_SAMPLEPOINTALIASED {
            get {
                return ResourceManager.GetString("IMT_SAMPLEPOINTALIASED", resourceCulture);
            }
        }
        
        public static string IMT_SAMPLEPOINTCONDALIASED {
            get {
                return ResourceManager.GetString("IMT_SAMPLEPOINTCONDALIASED", resourceCulture);
            }
        }
        
        public static string IMT_SAMPLEPOINTMULTIALIASED {
            get {
                return ResourceManager.GetString("IMT_SAMPLEPOINTMULTIALIASED", resourceCulture);
            }
        }
        
        public static string IMT_SAMPLETYPEALIASED {
            get {
                return ResourceManager.GetString("IMT_SAMPLETYPEALIASED", resourceCulture);
            }
        }
        
        public static string IMT_SAMPLETYPECONDALIASED {
            get {
                return ResourceManager.GetString("IMT_SAMPLETYPECONDALIASED", resourceCulture);
            }
        }
        
        public static string IMT_SAMPLETYPEMULTIALIASED {
            get {
                return ResourceManager.GetString("IMT_SAMPLETYPEMULTIALIASED", resourceCulture);
            }
        }
        
        public static string IMT_SITEALIASED {
            get {
                return ResourceManager.GetString("IMT_SITEALIASED", resourceCulture);
            }
        }
        
        public static string IMT_SITEASSUMEDFROMSAMPLEPOINT {
            get {
                return ResourceManager.GetString("IMT_SITEASSUMEDFROMSAMPLEPOINT", resourceCulture);
            }
        }
        
        public static string IMT_SITECONDALIASED {
            get {
                return ResourceManager.GetString("IMT_SITECONDALIASED", resourceCulture);
            }
        }
        
        public static string IMT_SITEMULTIALIASED {
            get {
                return ResourceManager.GetString("IMT_SITEMULTIALIASED", resourceCulture);
            }
        }
        
        public static string IMT_SOURCEALIASED {
            get {
                return ResourceManager.GetString("IMT_SOURCEALIASED", resourceCulture);
            }
        }
        
        public static string IMT_SOURCECONDALIASED {
            get {
                return ResourceManager.GetString("IMT_SOURCECONDALIASED", resourceCulture);
            }
        }
        
        public static string IMT_SOURCEMULTIALIASED {
            get {
                return ResourceManager.GetString("IMT_SOURCEMULTIALIASED", resourceCulture);
            }
        }
        
        public static string IMT_UNABLETOOPENFILE {
            get {
                return ResourceManager.GetString("IMT_UNABLETOOPENFILE", resourceCulture);
            }
        }
        
        public static string IMT_UNITALIASED {
            get {
                return ResourceManager.GetString("IMT_UNITALIASED", resourceCulture);
            }
        }
        
        public static string IMT_UNITCONDALIASED {
            get {
                return ResourceManager.GetString("IMT_UNITCONDALIASED", resourceCulture);
            }
        }
        
        public static string IMT_UNITMULTIALIASED {
            get {
                return ResourceManager.GetString("IMT_UNITMULTIALIASED", resourceCulture);
            }
        }
        
        public static string IMT_VALIDROWSCOMMITTEDRESTCLEARED {
            get {
                return ResourceManager.GetString("IMT_VALIDROWSCOMMITTEDRESTCLEARED", resourceCulture);
            }
        }
        
        public static string IMT_VALIDROWSCOMMITTEDRESTPUTINPROCESSOR {
            get {
                return ResourceManager.GetString("IMT_VALIDROWSCOMMITTEDRESTPUTINPROCESSOR", resourceCulture);
            }
        }
        
        public static string IMT_VARIABLEALIASED {
            get {
                return ResourceManager.GetString("IMT_VARIABLEALIASED", resourceCulture);
            }
        }
        
        public static string IMT_VARIABLECONDALIASED {
            get {
                return ResourceManager.GetString("IMT_VARIABLECONDALIASED", resourceCulture);
            }
        }
        
        public static string IMT_VARIABLEMULTIALIASED {
            get {
                return ResourceManager.GetString("IMT_VARIABLEMULTIALIASED", resourceCulture);
            }
        }
        
        public static string Inactive {
            get {
                return ResourceManager.GetString("Inactive", resourceCulture);
            }
        }
        
        public static string InactiveObject {
            get {
                return ResourceManager.GetString("InactiveObject", resourceCulture);
            }
        }
        
        public static string InactiveUsers {
            get {
                return ResourceManager.GetString("InactiveUsers", resourceCulture);
            }
        }
        
        public static string InBatchListTable {
            get {
                return ResourceManager.GetString("InBatchListTable", resourceCulture);
            }
        }
        
        public static string Include {
            get {
                return ResourceManager.GetString("Include", resourceCulture);
            }
        }
        
        public static string IncludeAllDates {
            get {
                return ResourceManager.GetString("IncludeAllDates", resourceCulture);
            }
        }
        
        public static string IncludeAllMonths {
            get {
                return ResourceManager.GetString("IncludeAllMonths", resourceCulture);
            }
        }
        
        public static string IncludeAllVariablesInAllSamplePoints {
            get {
                return ResourceManager.GetString("IncludeAllVariablesInAllSamplePoints", resourceCulture);
            }
        }
        
        public static string IncludeAllWeekdays {
            get {
                return ResourceManager.GetString("IncludeAllWeekdays", resourceCulture);
            }
        }
        
        public static string IncludedAssociation {
            get {
                return ResourceManager.GetString("IncludedAssociation", resourceCulture);
            }
        }
        
        public static string IncludeDeleted {
            get {
                return ResourceManager.GetString("IncludeDeleted", resourceCulture);
            }
        }
        
        public static string IncludeNoDataQualifier {
            get {
                return ResourceManager.GetString("IncludeNoDataQualifier", resourceCulture);
            }
        }
        
        public static string IncludeNoSampleType {
            get {
                return ResourceManager.GetString("IncludeNoSampleType", resourceCulture);
            }
        }
        
        public static string IncludeRecordsWithNoDataQualifier {
            get {
                return ResourceManager.GetString("IncludeRecordsWithNoDataQualifier", resourceCulture);
            }
        }
        
        public static string IncludeRecordsWithNoSampleType {
            get {
                return ResourceManager.GetString("IncludeRecordsWithNoSampleType", resourceCulture);
            }
        }
        
        public static string IncludeThresholds {
            get {
                return ResourceManager.GetString("IncludeThresholds", resourceCulture);
            }
        }
        
        public static string IncludeUnassigned {
            get {
                return ResourceManager.GetString("IncludeUnassigned", resourceCulture);
            }
        }
        
        public static string IncomingConnectionSettingFailed {
            get {
                return ResourceManager.GetString("IncomingConnectionSettingFailed", resourceCulture);
            }
        }
        
        public static string IncomingRecords {
            get {
                return ResourceManager.GetString("IncomingRecords", resourceCulture);
            }
        }
        
        public static string Indirect {
            get {
                return ResourceManager.GetString("Indirect", resourceCulture);
            }
        }
        
        public static string IndirectBreaches {
            get {
                return ResourceManager.GetString("IndirectBreaches", resourceCulture);
            }
        }
        
        public static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }
        
        public static string InitialStatus {
            get {
                return ResourceManager.GetString("InitialStatus", resourceCulture);
            }
        }
        
        public static string InitiatedBy {
            get {
                return ResourceManager.GetString("InitiatedBy", resourceCulture);
            }
        }
        
        public static string InProgress {
            get {
                return ResourceManager.GetString("InProgress", resourceCulture);
            }
        }
        
        public static string InRange {
            get {
                return ResourceManager.GetString("InRange", resourceCulture);
            }
        }
        
        public static string Insert {
            get {
                return ResourceManager.GetString("Insert", resourceCulture);
            }
        }
        
        public static string InsertEndDate {
            get {
                return ResourceManager.GetString("InsertEndDate", resourceCulture);
            }
        }
        
        public static string InsertEndTime {
            get {
                return ResourceManager.GetString("InsertEndTime", resourceCulture);
            }
        }
        
        public static string InsertLowerLimit {
            get {
                return ResourceManager.GetString("InsertLowerLimit", resourceCulture);
            }
        }
        
        public static string InsertStartDate {
            get {
                return ResourceManager.GetString("InsertStartDate", resourceCulture);
            }
        }
        
        public static string InsertStartTime {
            get {
                return ResourceManager.GetString("InsertStartTime", resourceCulture);
            }
        }
        
        public static string InsertUpperLimit {
            get {
                return ResourceManager.GetString("InsertUpperLimit", resourceCulture);
            }
        }
        
        public static string InsertValue {
            get {
                return ResourceManager.GetString("InsertValue", resourceCulture);
            }
        }
        
        public static string InsertValueInBothTextboxes {
            get {
                return ResourceManager.GetString("InsertValueInBothTextboxes", resourceCulture);
            }
        }
        
        public static string InstanceRunning {
            get {
                return ResourceManager.GetString("InstanceRunning", resourceCulture);
            }
        }
        
        public static string InstanceRunningHost {
            get {
                return ResourceManager.GetString("InstanceRunningHost", resourceCulture);
            }
        }
        
        public static string Internallimitsonly {
            get {
                return ResourceManager.GetString("Internallimitsonly", resourceCulture);
            }
        }
        
        public static string InternalServerError {
            get {
                return ResourceManager.GetString("InternalServerError", resourceCulture);
            }
        }
        
        public static string Interpolated {
            get {
                return ResourceManager.GetString("Interpolated", resourceCulture);
            }
        }
        
        public static string InterpolateNearest {
            get {
                return ResourceManager.GetString("InterpolateNearest", resourceCulture);
            }
        }
        
        public static string InterpolateNext {
            get {
                return ResourceManager.GetString("InterpolateNext", resourceCulture);
            }
        }
        
        public static string InterpolatePrevious {
            get {
                return ResourceManager.GetString("InterpolatePrevious", resourceCulture);
            }
        }
        
        public static string Interpolation {
            get {
                return ResourceManager.GetString("Interpolation", resourceCulture);
            }
        }
        
        public static string InterpolationRule {
            get {
                return ResourceManager.GetString("InterpolationRule", resourceCulture);
            }
        }
        
        public static string IntervalBetweenNonFileRelatedAlerts {
            get {
                return ResourceManager.GetString("IntervalBetweenNonFileRelatedAlerts", resourceCulture);
            }
        }
        
        public static string IntervalBetweenNonFileRelatedAlertsDescription {
            get {
                return ResourceManager.GetString("IntervalBetweenNonFileRelatedAlertsDescription", resourceCulture);
            }
        }
        
        public static string Invalidated {
            get {
                return ResourceManager.GetString("Invalidated", resourceCulture);
            }
        }
        
        public static string InvalidCulture {
            get {
                return ResourceManager.GetString("InvalidCulture", resourceCulture);
            }
        }
        
        public static string InvalidDatabaseId {
            get {
                return ResourceManager.GetString("InvalidDatabaseId", resourceCulture);
            }
        }
        
        public static string InvalidDate {
            get {
                return ResourceManager.GetString("InvalidDate", resourceCulture);
            }
        }
        
        public static string InvalidDateFormat {
            get {
                return ResourceManager.GetString("InvalidDateFormat", resourceCulture);
            }
        }
        
        public static string InvalidObjectType {
            get {
                return ResourceManager.GetString("InvalidObjectType", resourceCulture);
            }
        }
        
        public static string InvalidReplicateQuantities {
            get {
                return ResourceManager.GetString("InvalidReplicateQuantities", resourceCulture);
            }
        }
        
        public static string InvalidTime {
            get {
                return ResourceManager.GetString("InvalidTime", resourceCulture);
            }
        }
        
        public static string InvalidTranslationId {
            get {
                return ResourceManager.GetString("InvalidTranslationId", resourceCulture);
            }
        }
        
        public static string InvalidTranslationKey {
            get {
                return ResourceManager.GetString("InvalidTranslationKey", resourceCulture);
            }
        }
        
        public static string InvalidValue {
            get {
                return ResourceManager.GetString("InvalidValue", resourceCulture);
            }
        }
        
        public static string InvertAxis {
            get {
                return ResourceManager.GetString("InvertAxis", resourceCulture);
            }
        }
        
        public static string IPAddress {
            get {
                return ResourceManager.GetString("IPAddress", resourceCulture);
            }
        }
        
        public static string Is {
            get {
                return ResourceManager.GetString("Is", resourceCulture);
            }
        }
        
        public static string IsActive {
            get {
                return ResourceManager.GetString("IsActive", resourceCulture);
            }
        }
        
        public static string IsExactly {
            get {
                return ResourceManager.GetString("IsExactly", resourceCulture);
            }
        }
        
        public static string IsInTheFollowingList {
            get {
                return ResourceManager.GetString("IsInTheFollowingList", resourceCulture);
            }
        }
        
        public static string IsLockedOut {
            get {
                return ResourceManager.GetString("IsLockedOut", resourceCulture);
            }
        }
        
        public static string IsNotInTheFollowingList {
            get {
                return ResourceManager.GetString("IsNotInTheFollowingList", resourceCulture);
            }
        }
        
        public static string IsOnline {
            get {
                return ResourceManager.GetString("IsOnline", resourceCulture);
            }
        }
        
        public static string IssueDate {
            get {
                return ResourceManager.GetString("IssueDate", resourceCulture);
            }
        }
        
        public static string IssueDateRequired {
            get {
                return ResourceManager.GetString("IssueDateRequired", resourceCulture);
            }
        }
        
        public static string IssuingAuthoritiesIsRequired {
            get {
                return ResourceManager.GetString("IssuingAuthoritiesIsRequired", resourceCulture);
            }
        }
        
        public static string Italic {
            get {
                return ResourceManager.GetString("Italic", resourceCulture);
            }
        }
        
        public static string Item {
            get {
                return ResourceManager.GetString("Item", resourceCulture);
            }
        }
        
        public static string ItemDeleted {
            get {
                return ResourceManager.GetString("ItemDeleted", resourceCulture);
            }
        }
        
        public static string ItemNameArchivedTemplate {
            get {
                return ResourceManager.GetString("ItemNameArchivedTemplate", resourceCulture);
            }
        }
        
        public static string ItemNameDeletedTemplate {
            get {
                return ResourceManager.GetString("ItemNameDeletedTemplate", resourceCulture);
            }
        }
        
        public static string ItemNameUnapprovedTemplate {
            get {
                return ResourceManager.GetString("ItemNameUnapprovedTemplate", resourceCulture);
            }
        }
        
        public static string ItemNameUnknownTemplate {
            get {
                return ResourceManager.GetString("ItemNameUnknownTemplate", resourceCulture);
            }
        }
        
        public static string ItemNotShared {
            get {
                return ResourceManager.GetString("ItemNotShared", resourceCulture);
            }
        }
        
        public static string ItemsFound {
            get {
                return ResourceManager.GetString("ItemsFound", resourceCulture);
            }
        }
        
        public static string ItemsPerPage {
            get {
                return ResourceManager.GetString("ItemsPerPage", resourceCulture);
            }
        }
        
        public static string January {
            get {
                return ResourceManager.GetString("January", resourceCulture);
            }
        }
        
        public static string July {
            get {
                return ResourceManager.GetString("July", resourceCulture);
            }
        }
        
        public static string June {
            get {
                return ResourceManager.GetString("June", resourceCulture);
            }
        }
        
        public static string KeepOnDevice {
            get {
                return ResourceManager.GetString("KeepOnDevice", resourceCulture);
            }
        }
        
        public static string Key {
            get {
                return ResourceManager.GetString("Key", resourceCulture);
            }
        }
        
        public static string keyBreach {
            get {
                return ResourceManager.GetString("keyBreach", resourceCulture);
            }
        }
        
        public static string keyHighPriorityBreach {
            get {
                return ResourceManager.GetString("keyHighPriorityBreach", resourceCulture);
            }
        }
        
        public static string keyInternal {
            get {
                return ResourceManager.GetString("keyInternal", resourceCulture);
            }
        }
        
        public static string KeySamplePoint {
            get {
                return ResourceManager.GetString("KeySamplePoint", resourceCulture);
            }
        }
        
        public static string keyUnknown {
            get {
                return ResourceManager.GetString("keyUnknown", resourceCulture);
            }
        }
        
        public static string KeyVariable {
            get {
                return ResourceManager.GetString("KeyVariable", resourceCulture);
            }
        }
        
        public static string keyWarning {
            get {
                return ResourceManager.GetString("keyWarning", resourceCulture);
            }
        }
        
        public static string Killed {
            get {
                return ResourceManager.GetString("Killed", resourceCulture);
            }
        }
        
        public static string LAB_FILE_IMPORT {
            get {
                return ResourceManager.GetString("LAB_FILE_IMPORT", resourceCulture);
            }
        }
        
        public static string Label {
            get {
                return ResourceManager.GetString("Label", resourceCulture);
            }
        }
        
        public static string LabExport {
            get {
                return ResourceManager.GetString("LabExport", resourceCulture);
            }
        }
        
        public static string LabExportSettings {
            get {
                return ResourceManager.GetString("LabExportSettings", resourceCulture);
            }
        }
        
        public static string LabReceivedDate {
            get {
                return ResourceManager.GetString("LabReceivedDate", resourceCulture);
            }
        }
        
        public static string LabRef {
            get {
                return ResourceManager.GetString("LabRef", resourceCulture);
            }
        }
        
        public static string LabReference {
            get {
                return ResourceManager.GetString("LabReference", resourceCulture);
            }
        }
        
        public static string LabReferenceUdf {
            get {
                return ResourceManager.GetString("LabReferenceUdf", resourceCulture);
            }
        }
        
        public static string LabResultsOverdue {
            get {
                return ResourceManager.GetString("LabResultsOverdue", resourceCulture);
            }
        }
        
        public static string LabResultsPending {
            get {
                return ResourceManager.GetString("LabResultsPending", resourceCulture);
            }
        }
        
        public static string Land {
            get {
                return ResourceManager.GetString("Land", resourceCulture);
            }
        }
        
        public static string LangDutch {
            get {
                return ResourceManager.GetString("LangDutch", resourceCulture);
            }
        }
        
        public static string LangEnglishUK {
            get {
                return ResourceManager.GetString("LangEnglishUK", resourceCulture);
            }
        }
        
        public static string LangEnglishUS {
            get {
                return ResourceManager.GetString("LangEnglishUS", resourceCulture);
            }
        }
        
        public static string LangFinnish {
            get {
                return ResourceManager.GetString("LangFinnish", resourceCulture);
            }
        }
        
        public static string LangFrench {
            get {
                return ResourceManager.GetString("LangFrench", resourceCulture);
            }
        }
        
        public static string LangJapanese {
            get {
                return ResourceManager.GetString("LangJapanese", resourceCulture);
            }
        }
        
        public static string LangSpanish {
            get {
                return ResourceManager.GetString("LangSpanish", resourceCulture);
            }
        }
        
        public static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }
        
        public static string Language_el {
            get {
                return ResourceManager.GetString("Language_el", resourceCulture);
            }
        }
        
        public static string Language_enCA {
            get {
                return ResourceManager.GetString("Language_enCA", resourceCulture);
            }
        }
        
        public static string Language_enGB {
            get {
                return ResourceManager.GetString("Language_enGB", resourceCulture);
            }
        }
        
        public static string Language_enUS {
            get {
                return ResourceManager.GetString("Language_enUS", resourceCulture);
            }
        }
        
        public static string Language_es {
            get {
                return ResourceManager.GetString("Language_es", resourceCulture);
            }
        }
        
        public static string Language_fi {
            get {
                return ResourceManager.GetString("Language_fi", resourceCulture);
            }
        }
        
        public static string Language_fr {
            get {
                return ResourceManager.GetString("Language_fr", resourceCulture);
            }
        }
        
        public static string Language_hi {
            get {
                return ResourceManager.GetString("Language_hi", resourceCulture);
            }
        }
        
        public static string Language_hu {
            get {
                return ResourceManager.GetString("Language_hu", resourceCulture);
            }
        }
        
        public static string Language_ja {
            get {
                return ResourceManager.GetString("Language_ja", resourceCulture);
            }
        }
        
        public static string Language_kmKH {
            get {
                return ResourceManager.GetString("Language_kmKH", resourceCulture);
            }
        }
        
        public static string Language_loLA {
            get {
                return ResourceManager.GetString("Language_loLA", resourceCulture);
            }
        }
        
        public static string Language_lt {
            get {
                return ResourceManager.GetString("Language_lt", resourceCulture);
            }
        }
        
        public static string Language_nl {
            get {
                return ResourceManager.GetString("Language_nl", resourceCulture);
            }
        }
        
        public static string Language_no {
            get {
                return ResourceManager.GetString("Language_no", resourceCulture);
            }
        }
        
        public static string Language_plPL {
            get {
                return ResourceManager.GetString("Language_plPL", resourceCulture);
            }
        }
        
        public static string Language_pt {
            get {
                return ResourceManager.GetString("Language_pt", resourceCulture);
            }
        }
        
        public static string Language_ru {
            get {
                return ResourceManager.GetString("Language_ru", resourceCulture);
            }
        }
        
        public static string Language_sv {
            get {
                return ResourceManager.GetString("Language_sv", resourceCulture);
            }
        }
        
        public static string Language_tr {
            get {
                return ResourceManager.GetString("Language_tr", resourceCulture);
            }
        }
        
        public static string Language_viVN {
            get {
                return ResourceManager.GetString("Language_viVN", resourceCulture);
            }
        }
        
        public static string Language_zhCHS {
            get {
                return ResourceManager.GetString("Language_zhCHS", resourceCulture);
            }
        }
        
        public static string LanguageExportWarningHeader {
            get {
                return ResourceManager.GetString("LanguageExportWarningHeader", resourceCulture);
            }
        }
        
        public static string LanguageImportFailed {
            get {
                return ResourceManager.GetString("LanguageImportFailed", resourceCulture);
            }
        }
        
        public static string LanguageImportSucceeded {
            get {
                return ResourceManager.GetString("LanguageImportSucceeded", resourceCulture);
            }
        }
        
        public static string LargeSelectionWarningThreshold {
            get {
                return ResourceManager.GetString("LargeSelectionWarningThreshold", resourceCulture);
            }
        }
        
        public static string LargeSelectionWarningThresholdDescription {
            get {
                return ResourceManager.GetString("LargeSelectionWarningThresholdDescription", resourceCulture);
            }
        }
        
        public static string Last {
            get {
                return ResourceManager.GetString("Last", resourceCulture);
            }
        }
        
        public static string Last24hrsComplianceBreaches {
            get {
                return ResourceManager.GetString("Last24hrsComplianceBreaches", resourceCulture);
            }
        }
        
        public static string Last7Days {
            get {
                return ResourceManager.GetString("Last7Days", resourceCulture);
            }
        }
        
        public static string LastActivityDate {
            get {
                return ResourceManager.GetString("LastActivityDate", resourceCulture);
            }
        }
        
        public static string LastAttempt {
            get {
                return ResourceManager.GetString("LastAttempt", resourceCulture);
            }
        }
        
        public static string LastComplete {
            get {
                return ResourceManager.GetString("LastComplete", resourceCulture);
            }
        }
        
        public static string LastLockedOutDate {
            get {
                return ResourceManager.GetString("LastLockedOutDate", resourceCulture);
            }
        }
        
        public static string LastLoginDate {
            get {
                return ResourceManager.GetString("LastLoginDate", resourceCulture);
            }
        }
        
        public static string LastMonth {
            get {
                return ResourceManager.GetString("LastMonth", resourceCulture);
            }
        }
        
        public static string LastName {
            get {
                return ResourceManager.GetString("LastName", resourceCulture);
            }
        }
        
        public static string LastNameIsRequired {
            get {
                return ResourceManager.GetString("LastNameIsRequired", resourceCulture);
            }
        }
    }
}
