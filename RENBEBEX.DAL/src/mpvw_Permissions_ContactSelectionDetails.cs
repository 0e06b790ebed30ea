/*
 * Holds one row pairing a selection's stored filter settings with a contact and that contact's
 * ReadAccess and WriteAccess values. The columns match
 * sproc_Permissions_GetSelectionsForContact_Result, except that lDateTypeOption is a non-nullable
 * int here, so a database null in that column fails when the row is read.
 */
using System;

namespace RENBEBEX.DAL
{
    public class mpvw_Permissions_ContactSelectionDetails
    {
        /// <summary>
        /// Marked as key together with lContactID, so one selection can appear once for each
        /// contact.
        /// </summary>
        public int lSelectionID { get; set; } // lSelectionID (Primary key)
        public int lSiteID { get; set; } // lSiteID
        public int lUserID { get; set; } // lUserID
        public int lSelectionStoreID { get; set; } // lSelectionStoreID
        public DateTime? dtStart { get; set; } // dtStart
        public DateTime? dtEnd { get; set; } // dtEnd
        /// <summary>
        /// A flag stored as a nullable int rather than a bool, so tests must compare it against a
        /// number.
        /// </summary>
        public int? bBlankSources { get; set; } // bBlankSources
        public string sSelectionStoreName { get; set; } // sSelectionStoreName
        public int? lDateOption { get; set; } // lDateOption
        public int? lDateMultiple { get; set; } // lDateMultiple
        public int? lDateUnitsID { get; set; } // lDateUnitsID
        /// <summary>
        /// Typed as decimal despite the l prefix; assigning it to an int needs an explicit
        /// conversion.
        /// </summary>
        public decimal? lRecordsRaw { get; set; } // lRecordsRaw
        public decimal? lRecordsSummary { get; set; } // lRecordsSummary
        public DateTime? dtUpdate { get; set; } // dtUpdate
        public string sComment { get; set; } // sComment
        /// <summary>
        /// The fRestrict values are nullable shorts, so null, zero and other numbers are all
        /// possible and must be handled separately.
        /// </summary>
        public short? fRestrictSites { get; set; } // fRestrictSites
        public short? fRestrictSamplepoints { get; set; } // fRestrictSamplepoints
        public short? fRestrictDaterange { get; set; } // fRestrictDaterange
        public short? fRestrictVariables { get; set; } // fRestrictVariables
        public short? fRestrictSources { get; set; } // fRestrictSources
        public string sLabRef { get; set; } // sLabRef
        public string sSampleRef { get; set; } // sSampleRef
        public short? fRestrictSampleTypes { get; set; } // fRestrictSampleTypes
        /// <summary>
        /// The bReadOnly values are nullable bools; null is a third state distinct from false.
        /// </summary>
        public bool? bReadOnlySite { get; set; } // bReadOnlySite
        public bool? bReadOnlySamplePoint { get; set; } // bReadOnlySamplePoint
        public bool? bReadOnlyVariable { get; set; } // bReadOnlyVariable
        public bool? bReadOnlySource { get; set; } // bReadOnlySource
        public bool? bReadOnlySampleType { get; set; } // bReadOnlySampleType
        public DateTime? dtLastUpdateFrom { get; set; } // dtLastUpdateFrom
        public DateTime? dtLastUpdateBefore { get; set; } // dtLastUpdateBefore
        public double? dValueGreaterThan { get; set; } // dValueGreaterThan
        public double? dValueLessThan { get; set; } // dValueLessThan
        public int? lLastUpdateDateOption { get; set; } // lLastUpdateDateOption
        public int? lLastUpdateDateMultiple { get; set; } // lLastUpdateDateMultiple
        public int? lLastUpdateDateUnitsID { get; set; } // lLastUpdateDateUnitsID
        public int lDateTypeOption { get; set; } // lDateTypeOption
        public int? lThresholdType { get; set; } // lThresholdType
        public int? lStatusFilterID { get; set; } // lStatusFilterID
        public int? lBaseSelectionID { get; set; } // lBaseSelectionID
        public int lContactID { get; set; } // lContactID (Primary key)
        /// <summary>
        /// Access values are nullable ints, so callers must treat null separately from zero.
        /// </summary>
        public int? ReadAccess { get; set; } // ReadAccess
        public int? WriteAccess { get; set; } // WriteAccess
    }
}
