#pragma warning disable 1591

namespace Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class String {

        /// <summary>
        ///   Looks up a localized string similar to IMT_CREATESAMPLETYPE.
        /// </summary>
        internal static string IMT_CREATESAMPLETYPE {
            get {
                return ResourceManager.GetString("IMT_CREATESAMPLETYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_CREATESITE.
        /// </summary>
        internal static string IMT_CREATESITE {
            get {
                return ResourceManager.GetString("IMT_CREATESITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_CREATESOURCE.
        /// </summary>
        internal static string IMT_CREATESOURCE {
            get {
                return ResourceManager.GetString("IMT_CREATESOURCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_CREATEUNIT.
        /// </summary>
        internal static string IMT_CREATEUNIT {
            get {
                return ResourceManager.GetString("IMT_CREATEUNIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_CREATEVARIABLE.
        /// </summary>
        internal static string IMT_CREATEVARIABLE {
            get {
                return ResourceManager.GetString("IMT_CREATEVARIABLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IMT_DATEFORMATMISMATCH.
        /// </summary>
        internal static string IMT_DATEFORMATMISMATCH {
            get {
                return ResourceManager.GetString("IMT_DATEFORMATMISMATCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_DECIMALMARKMISMATCH.
        /// </summary>
        internal static string IMT_DECIMALMARKMISMATCH {
            get {
                return ResourceManager.GetString("IMT_DECIMALMARKMISMATCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_DEFAULTCOMMENT.
        /// </summary>
        internal static string IMT_DEFAULTCOMMENT {
            get {
                return ResourceManager.GetString("IMT_DEFAULTCOMMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_DEFAULTSAMPLEPOINT.
        /// </summary>
        internal static string IMT_DEFAULTSAMPLEPOINT {
            get {
                return ResourceManager.GetString("IMT_DEFAULTSAMPLEPOINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_DEFAULTSAMPLETYPE.
        /// </summary>
        internal static string IMT_DEFAULTSAMPLETYPE {
            get {
                return ResourceManager.GetString("IMT_DEFAULTSAMPLETYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_DEFAULTSITE.
        /// </summary>
        internal static string IMT_DEFAULTSITE {
            get {
                return ResourceManager.GetString("IMT_DEFAULTSITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_DEFAULTSOURCE.
        /// </summary>
        internal static string IMT_DEFAULTSOURCE {
            get {
                return ResourceManager.GetString("IMT_DEFAULTSOURCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_DEFAULTUNIT.
        /// </summary>
        internal static string IMT_DEFAULTUNIT {
            get {
                return ResourceManager.GetString("IMT_DEFAULTUNIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_DEFAULTVARIABLE.
        /// </summary>
        internal static string IMT_DEFAULTVARIABLE {
            get {
                return ResourceManager.GetString("IMT_DEFAULTVARIABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_FORCECOLUMNRESOLVETRIGGERED.
        /// </summary>
        internal static string IMT_FORCECOLUMNRESOLVETRIGGERED {
            get {
                return ResourceManager.GetString("IMT_FORCECOLUMNRESOLVETRIGGERED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IMT_FUTUREDATE.
        /// </summary>
        internal static string IMT_FUTUREDATE {
            get {
                return ResourceManager.GetString("IMT_FUTUREDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_IMPORTMACROAPPLIED.
        /// </summary>
        internal static string IMT_IMPORTMACROAPPLIED {
            get {
                return ResourceManager.GetString("IMT_IMPORTMACROAPPLIED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_IMPORTMACROCANCELLED.
        /// </summary>
        internal static string IMT_IMPORTMACROCANCELLED {
            get {
                return ResourceManager.GetString("IMT_IMPORTMACROCANCELLED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_IMPORTMACROERROR.
        /// </summary>
        internal static string IMT_IMPORTMACROERROR {
            get {
                return ResourceManager.GetString("IMT_IMPORTMACROERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_INVALIDDATE.
        /// </summary>
        internal static string IMT_INVALIDDATE {
            get {
                return ResourceManager.GetString("IMT_INVALIDDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_INVALIDDATEFORMAT.
        /// </summary>
        internal static string IMT_INVALIDDATEFORMAT {
            get {
                return ResourceManager.GetString("IMT_INVALIDDATEFORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_INVALIDTIME.
        /// </summary>
        internal static string IMT_INVALIDTIME {
            get {
                return ResourceManager.GetString("IMT_INVALIDTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_NODATAROWSFOUND.
        /// </summary>
        internal static string IMT_NODATAROWSFOUND {
            get {
                return ResourceManager.GetString("IMT_NODATAROWSFOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_NOROWSFOUND.
        /// </summary>
        internal static string IMT_NOROWSFOUND {
            get {
                return ResourceManager.GetString("IMT_NOROWSFOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_OBJECTCREATEDCOUNT.
        /// </summary>
        internal static string IMT_OBJECTCREATEDCOUNT {
            get {
                return ResourceManager.GetString("IMT_OBJECTCREATEDCOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_OLDDATE.
        /// </summary>
        internal static string IMT_OLDDATE {
            get {
                return ResourceManager.GetString("IMT_OLDDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_OPENFILE.
        /// </summary>
        internal static string IMT_OPENFILE {
            get {
                return ResourceManager.GetString("IMT_OPENFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_PHYSICALLIMITCOUNT.
        /// </summary>
        internal static string IMT_PHYSICALLIMITCOUNT {
            get {
                return ResourceManager.GetString("IMT_PHYSICALLIMITCOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_PHYSICALMAX.
        /// </summary>
        internal static string IMT_PHYSICALMAX {
            get {
                return ResourceManager.GetString("IMT_PHYSICALMAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_PHYSICALMIN.
        /// </summary>
        internal static string IMT_PHYSICALMIN {
            get {
                return ResourceManager.GetString("IMT_PHYSICALMIN", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IMT_PREPROCESSOR_ERROR.
        /// </summary>
        internal static string IMT_PREPROCESSOR_ERROR {
            get {
                return ResourceManager.GetString("IMT_PREPROCESSOR_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_RESOLVEDTOARCHIVEDSAMPLEPOINT.
        /// </summary>
        internal static string IMT_RESOLVEDTOARCHIVEDSAMPLEPOINT {
            get {
                return ResourceManager.GetString("IMT_RESOLVEDTOARCHIVEDSAMPLEPOINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_RESOLVEDTOARCHIVEDSITE.
        /// </summary>
        internal static string IMT_RESOLVEDTOARCHIVEDSITE {
            get {
                return ResourceManager.GetString("IMT_RESOLVEDTOARCHIVEDSITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_RESOLVEDTOARCHIVEDSOURCE.
        /// </summary>
        internal static string IMT_RESOLVEDTOARCHIVEDSOURCE {
            get {
                return ResourceManager.GetString("IMT_RESOLVEDTOARCHIVEDSOURCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_RESOLVEDTOARCHIVEDVARIABLE.
        /// </summary>
        internal static string IMT_RESOLVEDTOARCHIVEDVARIABLE {
            get {
                return ResourceManager.GetString("IMT_RESOLVEDTOARCHIVEDVARIABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_RESOLVEDTODELETEDSAMPLEPOINT.
        /// </summary>
        internal static string IMT_RESOLVEDTODELETEDSAMPLEPOINT {
            get {
                return ResourceManager.GetString("IMT_RESOLVEDTODELETEDSAMPLEPOINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_RESOLVEDTODELETEDSITE.
        /// </summary>
        internal static string IMT_RESOLVEDTODELETEDSITE {
            get {
                return ResourceManager.GetString("IMT_RESOLVEDTODELETEDSITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_RESOLVEDTODELETEDSOURCE.
        /// </summary>
        internal static string IMT_RESOLVEDTODELETEDSOURCE {
            get {
                return ResourceManager.GetString("IMT_RESOLVEDTODELETEDSOURCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_RESOLVEDTODELETEDVARIABLE.
        /// </summary>
        internal static string IMT_RESOLVEDTODELETEDVARIABLE {
            get {
                return ResourceManager.GetString("IMT_RESOLVEDTODELETEDVARIABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_RESOLVEDTOTWOOBJECTS.
        /// </summary>
        internal static string IMT_RESOLVEDTOTWOOBJECTS {
            get {
                return ResourceManager.GetString("IMT_RESOLVEDTOTWOOBJECTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_RESOLVEDTOWRONGTYPE.
        /// </summary>
        internal static string IMT_RESOLVEDTOWRONGTYPE {
            get {
                return ResourceManager.GetString("IMT_RESOLVEDTOWRONGTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_ROWSINCOMPLETE.
        /// </summary>
        internal static string IMT_ROWSINCOMPLETE {
            get {
                return ResourceManager.GetString("IMT_ROWSINCOMPLETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_SAMPLEPOINTALIASED.
        /// </summary>
        internal static string IMT_SAMPLEPOINTALIASED {
            get {
                return ResourceManager.GetString("IMT_SAMPLEPOINTALIASED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_SAMPLETYPEALIASED.
        /// </summary>
        internal static string IMT_SAMPLETYPEALIASED {
            get {
                return ResourceManager.GetString("IMT_SAMPLETYPEALIASED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_SITEALIASED.
        /// </summary>
        internal static string IMT_SITEALIASED {
            get {
                return ResourceManager.GetString("IMT_SITEALIASED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_SITEASSUMEDFROMSAMPLEPOINT.
        /// </summary>
        internal static string IMT_SITEASSUMEDFROMSAMPLEPOINT {
            get {
                return ResourceManager.GetString("IMT_SITEASSUMEDFROMSAMPLEPOINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_SOURCEALIASED.
        /// </summary>
        internal static string IMT_SOURCEALIASED {
            get {
                return ResourceManager.GetString("IMT_SOURCEALIASED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_UNABLETOOPENFILE.
        /// </summary>
        internal static string IMT_UNABLETOOPENFILE {
            get {
                return ResourceManager.GetString("IMT_UNABLETOOPENFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_UNITALIASED.
        /// </summary>
        internal static string IMT_UNITALIASED {
            get {
                return ResourceManager.GetString("IMT_UNITALIASED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_VALIDROWSCOMMITTEDRESTCLEARED.
        /// </summary>
        internal static string IMT_VALIDROWSCOMMITTEDRESTCLEARED {
            get {
                return ResourceManager.GetString("IMT_VALIDROWSCOMMITTEDRESTCLEARED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_VALIDROWSCOMMITTEDRESTPUTINPROCESSOR.
        /// </summary>
        internal static string IMT_VALIDROWSCOMMITTEDRESTPUTINPROCESSOR {
            get {
                return ResourceManager.GetString("IMT_VALIDROWSCOMMITTEDRESTPUTINPROCESSOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMT_VARIABLEALIASED.
        /// </summary>
        internal static string IMT_VARIABLEALIASED {
            get {
                return ResourceManager.GetString("IMT_VARIABLEALIASED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inactive.
        /// </summary>
        internal static string Inactive {
            get {
                return ResourceManager.GetString("Inactive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inactive Users.
        /// </summary>
        internal static string InactiveUsers {
            get {
                return ResourceManager.GetString("InactiveUsers", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Include.
        /// </summary>
        internal static string Include {
            get {
                return ResourceManager.GetString("Include", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Include all variables in all sample points.
        /// </summary>
        internal static string IncludeAllVariablesInAllSamplePoints {
            get {
                return ResourceManager.GetString("IncludeAllVariablesInAllSamplePoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Include Thresholds.
        /// </summary>
        internal static string IncludeThresholds {
            get {
                return ResourceManager.GetString("IncludeThresholds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incoming Connection Settings Failed.
        /// </summary>
        internal static string IncomingConnectionSettingFailed {
            get {
                return ResourceManager.GetString("IncomingConnectionSettingFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incoming Records.
        /// </summary>
        internal static string IncomingRecords {
            get {
                return ResourceManager.GetString("IncomingRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Information.
        /// </summary>
        internal static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initial Status.
        /// </summary>
        internal static string InitialStatus {
            get {
                return ResourceManager.GetString("InitialStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In Range.
        /// </summary>
        internal static string InRange {
            get {
                return ResourceManager.GetString("InRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert end date.
        /// </summary>
        internal static string InsertEndDate {
            get {
                return ResourceManager.GetString("InsertEndDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert end time.
        /// </summary>
        internal static string InsertEndTime {
            get {
                return ResourceManager.GetString("InsertEndTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert start date.
        /// </summary>
        internal static string InsertStartDate {
            get {
                return ResourceManager.GetString("InsertStartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert start time.
        /// </summary>
        internal static string InsertStartTime {
            get {
                return ResourceManager.GetString("InsertStartTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert Value.
        /// </summary>
        internal static string InsertValue {
            get {
                return ResourceManager.GetString("InsertValue", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please insert a value in both text boxes.
        /// </summary>
        internal static string InsertValueInBothTextboxes {
            get {
                return ResourceManager.GetString("InsertValueInBothTextboxes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An instance of EnviroData Winserver is already running..
        /// </summary>
        internal static string InstanceRunning {
            get {
                return ResourceManager.GetString("InstanceRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An instance of EnviroDataHost running under the system account is already running..
        /// </summary>
        internal static string InstanceRunningHost {
            get {
                return ResourceManager.GetString("InstanceRunningHost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Internal limits only.
        /// </summary>
        internal static string Internallimitsonly {
            get {
                return ResourceManager.GetString("Internallimitsonly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal Server Error.
        /// </summary>
        internal static string InternalServerError {
            get {
                return ResourceManager.GetString("InternalServerError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interpolate Nearest.
        /// </summary>
        internal static string InterpNearest {
            get {
                return ResourceManager.GetString("InterpNearest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interpolate Next.
        /// </summary>
        internal static string InterpNext {
            get {
                return ResourceManager.GetString("InterpNext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interpolation Rule.
        /// </summary>
        internal static string InterpolationRule {
            get {
                return ResourceManager.GetString("InterpolationRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interpolate Previous.
        /// </summary>
        internal static string InterpPrev {
            get {
                return ResourceManager.GetString("InterpPrev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interval between Non-File-Related Alerts.
        /// </summary>
        internal static string IntervalBetweenNonFileRelatedAlerts {
            get {
                return ResourceManager.GetString("IntervalBetweenNonFileRelatedAlerts", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A minimum of n minutes elapse between non-file-related notifications being sent out..
        /// </summary>
        internal static string IntervalBetweenNonFileRelatedAlertsDescription {
            get {
                return ResourceManager.GetString("IntervalBetweenNonFileRelatedAlertsDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalidated.
        /// </summary>
        internal static string Invalidated {
            get {
                return ResourceManager.GetString("Invalidated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Date.
        /// </summary>
        internal static string InvalidDate {
            get {
                return ResourceManager.GetString("InvalidDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Date Format.
        /// </summary>
        internal static string InvalidDateFormat {
            get {
                return ResourceManager.GetString("InvalidDateFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Replicate Quantities.
        /// </summary>
        internal static string InvalidReplicateQuantities {
            get {
                return ResourceManager.GetString("InvalidReplicateQuantities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Time.
        /// </summary>
        internal static string InvalidTime {
            get {
                return ResourceManager.GetString("InvalidTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Value.
        /// </summary>
        internal static string InvalidValue {
            get {
                return ResourceManager.GetString("InvalidValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is.
        /// </summary>
        internal static string Is {
            get {
                return ResourceManager.GetString("Is", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Is Active.
        /// </summary>
        internal static string IsActive {
            get {
                return ResourceManager.GetString("IsActive", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Is In The Following List.
        /// </summary>
        internal static string IsInTheFollowingList {
            get {
                return ResourceManager.GetString("IsInTheFollowingList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is locked out.
        /// </summary>
        internal static string IsLockedOut {
            get {
                return ResourceManager.GetString("IsLockedOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Not In The Following List.
        /// </summary>
        internal static string IsNotInTheFollowingList {
            get {
                return ResourceManager.GetString("IsNotInTheFollowingList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Online.
        /// </summary>
        internal static string IsOnline {
            get {
                return ResourceManager.GetString("IsOnline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Issue Date.
        /// </summary>
        internal static string IssueDate {
            get {
                return ResourceManager.GetString("IssueDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Issue Date is required if Issuing Authority is entered.
        /// </summary>
        internal static string IssueDateRequired {
            get {
                return ResourceManager.GetString("IssueDateRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Issuing Authority is required if Issue Date is entered.
        /// </summary>
        internal static string IssuingAuthoritiesIsRequired {
            get {
                return ResourceManager.GetString("IssuingAuthoritiesIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item.
        /// </summary>
        internal static string Item {
            get {
                return ResourceManager.GetString("Item", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item Deleted.
        /// </summary>
        internal static string ItemDeleted {
            get {
                return ResourceManager.GetString("ItemDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item is not shared. Please resubmit with this item checked first..
        /// </summary>
        internal static string ItemNotShared {
            get {
                return ResourceManager.GetString("ItemNotShared", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Items found.
        /// </summary>
        internal static string ItemsFound {
            get {
                return ResourceManager.GetString("ItemsFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Items per page:.
        /// </summary>
        internal static string ItemsPerPage {
            get {
                return ResourceManager.GetString("ItemsPerPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to January.
        /// </summary>
        internal static string January {
            get {
                return ResourceManager.GetString("January", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to July.
        /// </summary>
        internal static string July {
            get {
                return ResourceManager.GetString("July", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to June.
        /// </summary>
        internal static string June {
            get {
                return ResourceManager.GetString("June", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keep On Device.
        /// </summary>
        internal static string KeepOnDevice {
            get {
                return ResourceManager.GetString("KeepOnDevice", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Key.
        /// </summary>
        internal static string Key {
            get {
                return ResourceManager.GetString("Key", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Breach.
        /// </summary>
        internal static string keyBreach {
            get {
                return ResourceManager.GetString("keyBreach", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High Priority Breach.
        /// </summary>
        internal static string keyHighPriorityBreach {
            get {
                return ResourceManager.GetString("keyHighPriorityBreach", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal.
        /// </summary>
        internal static string keyInternal {
            get {
                return ResourceManager.GetString("keyInternal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Point.
        /// </summary>
        internal static string KeySamplePoint {
            get {
                return ResourceManager.GetString("KeySamplePoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string keyUnknown {
            get {
                return ResourceManager.GetString("keyUnknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable.
        /// </summary>
        internal static string KeyVariable {
            get {
                return ResourceManager.GetString("KeyVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        internal static string keyWarning {
            get {
                return ResourceManager.GetString("keyWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Killed.
        /// </summary>
        internal static string Killed {
            get {
                return ResourceManager.GetString("Killed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lab Export.
        /// </summary>
        internal static string LabExport {
            get {
                return ResourceManager.GetString("LabExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lab Export Settings.
        /// </summary>
        internal static string LabExportSettings {
            get {
                return ResourceManager.GetString("LabExportSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lab Received Date.
        /// </summary>
        internal static string LabReceivedDate {
            get {
                return ResourceManager.GetString("LabReceivedDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lab Reference.
        /// </summary>
        internal static string LabReference {
            get {
                return ResourceManager.GetString("LabReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lab Reference UDF.
        /// </summary>
        internal static string LabReferenceUdf {
            get {
                return ResourceManager.GetString("LabReferenceUdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lab Results Overdue.
        /// </summary>
        internal static string LabResultsOverdue {
            get {
                return ResourceManager.GetString("LabResultsOverdue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lab Results Pending.
        /// </summary>
        internal static string LabResultsPending {
            get {
                return ResourceManager.GetString("LabResultsPending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LAB_FILE_IMPORT.
        /// </summary>
        internal static string LAB_FILE_IMPORT {
            get {
                return ResourceManager.GetString("LAB_FILE_IMPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Land.
        /// </summary>
        internal static string Land {
            get {
                return ResourceManager.GetString("Land", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nederlands.
        /// </summary>
        internal static string LangDutch {
            get {
                return ResourceManager.GetString("LangDutch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to English(UK).
        /// </summary>
        internal static string LangEnglishUK {
            get {
                return ResourceManager.GetString("LangEnglishUK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to English(US).
        /// </summary>
        internal static string LangEnglishUS {
            get {
                return ResourceManager.GetString("LangEnglishUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suomi.
        /// </summary>
        internal static string LangFinnish {
            get {
                return ResourceManager.GetString("LangFinnish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Français.
        /// </summary>
        internal static string LangFrench {
            get {
                return ResourceManager.GetString("LangFrench", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 日本語 .
        /// </summary>
        internal static string LangJapanese {
            get {
                return ResourceManager.GetString("LangJapanese", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Español.
        /// </summary>
        internal static string LangSpanish {
            get {
                return ResourceManager.GetString("LangSpanish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language.
        /// </summary>
        internal static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latest.
        /// </summary>
        internal static string Last {
            get {
                return ResourceManager.GetString("Last", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last 24hrs Compliance Breaches .
        /// </summary>
        internal static string Last24hrsComplianceBreaches {
            get {
                return ResourceManager.GetString("Last24hrsComplianceBreaches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last 7 Days.
        /// </summary>
        internal static string Last7Days {
            get {
                return ResourceManager.GetString("Last7Days", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Activity Date.
        /// </summary>
        internal static string LastActivityDate {
            get {
                return ResourceManager.GetString("LastActivityDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Attempt.
        /// </summary>
        internal static string LastAttempt {
            get {
                return ResourceManager.GetString("LastAttempt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Complete.
        /// </summary>
        internal static string LastComplete {
            get {
                return ResourceManager.GetString("LastComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Locked Out Date.
        /// </summary>
        internal static string LastLockedOutDate {
            get {
                return ResourceManager.GetString("LastLockedOutDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Login Date.
        /// </summary>
        internal static string LastLoginDate {
            get {
                return ResourceManager.GetString("LastLoginDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Month.
        /// </summary>
        internal static string LastMonth {
            get {
                return ResourceManager.GetString("LastMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Name.
        /// </summary>
        internal static string LastName {
            get {
                return ResourceManager.GetString("LastName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Password Changed Date.
        /// </summary>
        internal static string LastPasswordChangedDate {
            get {
                return ResourceManager.GetString("LastPasswordChangedDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Quarter.
        /// </summary>
        internal static string LastQuarter {
            get {
                return ResourceManager.GetString("LastQuarter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Ran.
        /// </summary>
        internal static string LastRan {
            get {
                return ResourceManager.GetString("LastRan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Ran Status.
        /// </summary>
        internal static string LastRanStatus {
            get {
                return ResourceManager.GetString("LastRanStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Reading Taken On.
        /// </summary>
        internal static string LastReadingTakenOn {
            get {
                return ResourceManager.GetString("LastReadingTakenOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Refreshed.
        /// </summary>
        internal static string LastRefreshed {
            get {
                return ResourceManager.GetString("LastRefreshed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Update.
        /// </summary>
        internal static string LastUpdate {
            get {
                return ResourceManager.GetString("LastUpdate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Last updated.
        /// </summary>
        internal static string LastUpdated {
            get {
                return ResourceManager.GetString("LastUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Week.
        /// </summary>
        internal static string LastWeek {
            get {
                return ResourceManager.GetString("LastWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Year.
        /// </summary>
        internal static string LastYear {
            get {
                return ResourceManager.GetString("LastYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latest News.
        /// </summary>
        internal static string LatestNews {
            get {
                return ResourceManager.GetString("LatestNews", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latest Point.
        /// </summary>
        internal static string LatestPoint {
            get {
                return ResourceManager.GetString("LatestPoint", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Latitude.
        /// </summary>
        internal static string Latitude {
            get {
                return ResourceManager.GetString("Latitude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layer group pictures.
        /// </summary>
        internal static string Layergrouppictures {
            get {
                return ResourceManager.GetString("Layergrouppictures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Leave password field blank to keep the same password.
        /// </summary>
        internal static string LeavePasswordToKeep {
            get {
                return ResourceManager.GetString("LeavePasswordToKeep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Less Than.
        /// </summary>
        internal static string LessThan {
            get {
                return ResourceManager.GetString("LessThan", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Less Than Multiplier.
        /// </summary>
        internal static string LessThanMultiplier {
            get {
                return ResourceManager.GetString("LessThanMultiplier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mutiplies every result below the &lt; (Less Than) sign equal or above the physical minimum with this value when statistics are generated..
        /// </summary>
        internal static string LessThanMultiplierDescription1 {
            get {
                return ResourceManager.GetString("LessThanMultiplierDescription1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The multiplier changes these results so that they are below the physical minimum value and then flags them with *&lt;*, for example with a multiplier of 0.5 and a minimum physical value of 0.002, the result &lt;0.005 will change to 0.002*&lt; and &lt;0.001 to 0.0005*&lt;. These can then be filtered out to only include detected values when statistical tables, graphs and reports are generated..
        /// </summary>
        internal static string LessThanMultiplierDescription2 {
            get {
                return ResourceManager.GetString("LessThanMultiplierDescription2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alquemie will always include a suffix in the results database to indicate that the result is &lt; (less than) so that this information is not lost. These results can also be filtered out on import..
        /// </summary>
        internal static string LessThanMultiplierDescription3 {
            get {
                return ResourceManager.GetString("LessThanMultiplierDescription3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The &lt; (Less Than) Multiplier value must be between zero and one, e.g. 1.0, 0.5 or 0.75.
        /// </summary>
        internal static string LessThanMultiplierMustBeBetweenZeroAndOne {
            get {
                return ResourceManager.GetString("LessThanMultiplierMustBeBetweenZeroAndOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Less Than Physical Minimum.
        /// </summary>
        internal static string LessThanPhysicalMinimum {
            get {
                return ResourceManager.GetString("LessThanPhysicalMinimum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level.
        /// </summary>
        internal static string Level {
            get {
                return ResourceManager.GetString("Level", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level Type.
        /// </summary>
        internal static string LevelType {
            get {
                return ResourceManager.GetString("LevelType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Licence Summary.
        /// </summary>
        internal static string LicenceSummary {
            get {
                return ResourceManager.GetString("LicenceSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Licences Home.
        /// </summary>
        internal static string licence_home {
            get {
                return ResourceManager.GetString("licence_home", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Licence Granted for the feature.
        /// </summary>
        internal static string Licencing_FeatureGranted {
            get {
                return ResourceManager.GetString("Licencing_FeatureGranted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Licence Granted to the user type.
        /// </summary>
        internal static string Licencing_UserTypeGranted {
            get {
                return ResourceManager.GetString("Licencing_UserTypeGranted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Licence.
        /// </summary>
        internal static string License {
            get {
                return ResourceManager.GetString("License", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature Hidden: license limit reached.
        /// </summary>
        internal static string LicenseLimitReached {
            get {
                return ResourceManager.GetString("LicenseLimitReached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limits To Set Against.
        /// </summary>
        internal static string LimitsToSetAgainst {
            get {
                return ResourceManager.GetString("LimitsToSetAgainst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 10th Percentile.
        /// </summary>
        internal static string LineGraph10Percentile {
            get {
                return ResourceManager.GetString("LineGraph10Percentile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 20th Percentile.
        /// </summary>
        internal static string LineGraph20Percentile {
            get {
                return ResourceManager.GetString("LineGraph20Percentile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 5th Percentile.
        /// </summary>
        internal static string LineGraph5Percentile {
            get {
                return ResourceManager.GetString("LineGraph5Percentile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line Graph Options.
        /// </summary>
        internal static string LineGraphOptions {
            get {
                return ResourceManager.GetString("LineGraphOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample Point.
        /// </summary>
        internal static string LineSamplePoint {
            get {
                return ResourceManager.GetString("LineSamplePoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Site.
        /// </summary>
        internal static string LineSite {
            get {
                return ResourceManager.GetString("LineSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Summary Period.
        /// </summary>
        internal static string LineSummaryPeriod {
            get {
                return ResourceManager.GetString("LineSummaryPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable.
        /// </summary>
        internal static string LineVariable {
            get {
                return ResourceManager.GetString("LineVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link.
        /// </summary>
        internal static string Link {
            get {
                return ResourceManager.GetString("Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked Objects.
        /// </summary>
        internal static string LinkedObjects {
            get {
                return ResourceManager.GetString("LinkedObjects", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Linked tasks.
        /// </summary>
        internal static string LinkedTask {
            get {
                return ResourceManager.GetString("LinkedTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked Task Offset.
        /// </summary>
        internal static string LinkedTaskOffset {
            get {
                return ResourceManager.GetString("LinkedTaskOffset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Links.
        /// </summary>
        internal static string Links {
            get {
                return ResourceManager.GetString("Links", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use the &apos;Linked Tasks&apos; to select other task types that need to be completed before this one is set active for execution. Once active the task will stay active until after it has been scanned on the handheld device after which time it will revert back to the initial status..
        /// </summary>
        internal static string LinksExplanation {
            get {
                return ResourceManager.GetString("LinksExplanation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to List.
        /// </summary>
        internal static string List {
            get {
                return ResourceManager.GetString("List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List of Sample Points.
        /// </summary>
        internal static string ListofSamplePoints {
            get {
                return ResourceManager.GetString("ListofSamplePoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List of Sample Points by Groups.
        /// </summary>
        internal static string ListofSamplePointsbyGroups {
            get {
                return ResourceManager.GetString("ListofSamplePointsbyGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List of Sample Points by Groups with Latitude and Longitude.
        /// </summary>
        internal static string ListofSamplePointsbyGroupswithLatLong {
            get {
                return ResourceManager.GetString("ListofSamplePointsbyGroupswithLatLong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List of Sample Points with Latitude and Longitude.
        /// </summary>
        internal static string ListofSamplePointswithLatLong {
            get {
                return ResourceManager.GetString("ListofSamplePointswithLatLong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List of Variables.
        /// </summary>
        internal static string ListofVariables {
            get {
                return ResourceManager.GetString("ListofVariables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List of Variables by Suite.
        /// </summary>
        internal static string ListofVariablesbySuite {
            get {
                return ResourceManager.GetString("ListofVariablesbySuite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0 Tables.
        /// </summary>
        internal static string ListReportAdditionalInfo {
            get {
                return ResourceManager.GetString("ListReportAdditionalInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lith Code.
        /// </summary>
        internal static string LithCode {
            get {
                return ResourceManager.GetString("LithCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lithology.
        /// </summary>
        internal static string Lithology {
            get {
                return ResourceManager.GetString("Lithology", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lithology UDF.
        /// </summary>
        internal static string LithologyUdf {
            get {
                return ResourceManager.GetString("LithologyUdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lithology Report.
        /// </summary>
        internal static string Lithology_Report {
            get {
                return ResourceManager.GetString("Lithology Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Live Preview.
        /// </summary>
        internal static string LivePreview {
            get {
                return ResourceManager.GetString("LivePreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load All.
        /// </summary>
        internal static string LoadAll {
            get {
                return ResourceManager.GetString("LoadAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load Graphs.
        /// </summary>
        internal static string LoadGraphs {
            get {
                return ResourceManager.GetString("LoadGraphs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading.
        /// </summary>
        internal static string Loading {
            get {
                return ResourceManager.GetString("Loading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading Content.
        /// </summary>
        internal static string LoadingContent {
            get {
                return ResourceManager.GetString("LoadingContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading Home Page.
        /// </summary>
        internal static string LoadingHomePage {
            get {
                return ResourceManager.GetString("LoadingHomePage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading Map.
        /// </summary>
        internal static string LoadingMap {
            get {
                return ResourceManager.GetString("LoadingMap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading Out.
        /// </summary>
        internal static string LoadingOoo {
            get {
                return ResourceManager.GetString("LoadingOoo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading Plot.
        /// </summary>
        internal static string LoadingPlot {
            get {
                return ResourceManager.GetString("LoadingPlot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading Sample Points.
        /// </summary>
        internal static string LoadingSamplePoints {
            get {
                return ResourceManager.GetString("LoadingSamplePoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading Summary Data.
        /// </summary>
        internal static string LoadingSummaryData {
            get {
                return ResourceManager.GetString("LoadingSummaryData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading Tab Data.
        /// </summary>
        internal static string LoadingTabData {
            get {
                return ResourceManager.GetString("LoadingTabData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading Table Data.
        /// </summary>
        internal static string LoadingTableData {
            get {
                return ResourceManager.GetString("LoadingTableData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading User Profile Page.
        /// </summary>
        internal static string LoadingUserProfilePage {
            get {
                return ResourceManager.GetString("LoadingUserProfilePage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location not supported on the device.
        /// </summary>
        internal static string LocationNotSupportOnDevice {
            get {
                return ResourceManager.GetString("LocationNotSupportOnDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location X.
        /// </summary>
        internal static string LocationX {
            get {
                return ResourceManager.GetString("LocationX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location X must be a number.
        /// </summary>
        internal static string LocationXMustBeNumber {
            get {
                return ResourceManager.GetString("LocationXMustBeNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location Y.
        /// </summary>
        internal static string LocationY {
            get {
                return ResourceManager.GetString("LocationY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location Y must be a number.
        /// </summary>
        internal static string LocationYMustBeNumber {
            get {
                return ResourceManager.GetString("LocationYMustBeNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location Z.
        /// </summary>
        internal static string LocationZ {
            get {
                return ResourceManager.GetString("LocationZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location Z must be a number.
        /// </summary>
        internal static string LocationZMustBeNumber {
            get {
                return ResourceManager.GetString("LocationZMustBeNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locked Out.
        /// </summary>
        internal static string LockedOut {
            get {
                return ResourceManager.GetString("LockedOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locked Out Users.
        /// </summary>
        internal static string LockedOutUsers {
            get {
                return ResourceManager.GetString("LockedOutUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logged Out.
        /// </summary>
        internal static string LoggedOut {
            get {
                return ResourceManager.GetString("LoggedOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logging Out.
        /// </summary>
        internal static string LoggingOut {
            get {
                return ResourceManager.GetString("LoggingOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login.
        /// </summary>
        internal static string Login {
            get {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your session on MasterPort Field has timed out. Please login again..
        /// </summary>
        internal static string LoginAgainMPFieldTimeout {
            get {
                return ResourceManager.GetString("LoginAgainMPFieldTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Either the User Name or Password was invalid.  Please re-enter your User Name and Password..
        /// </summary>
        internal static string LoginError {
            get {
                return ResourceManager.GetString("LoginError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter your password.
        /// </summary>
        internal static string LoginMissingPassword {
            get {
                return ResourceManager.GetString("LoginMissingPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter your username.
        /// </summary>
        internal static string LoginMissingUser {
            get {
                return ResourceManager.GetString("LoginMissingUser", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
