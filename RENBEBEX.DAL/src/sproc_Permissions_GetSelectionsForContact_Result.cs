/*
 * Holds one selection row with its stored filter settings, the contact ID, and that contact's
 * nullable ReadAccess and WriteAccess. The columns match mpvw_Permissions_ContactSelectionDetails,
 * but here lDateTypeOption is nullable, and dValueGreaterThan is declared after lDateTypeOption
 * rather than beside dValueLessThan.
 */
using System;

namespace RENBEBEX.DAL
{
    public class sproc_Permissions_GetSelectionsForContact_Result
    {
        /// <summary>
        /// lSelectionID, lSiteID, lUserID and lSelectionStoreID are non-nullable, so each row must
        /// carry all four.
        /// </summary>
        public int lSelectionID { get; set; } // lSelectionID
        public int lSiteID { get; set; } // lSiteID
        public int lUserID { get; set; } // lUserID
        public int lSelectionStoreID { get; set; } // lSelectionStoreID
        /// <summary>
        /// dtStart and dtEnd are each nullable, so either may be missing on its own.
        /// </summary>
        public DateTime? dtStart { get; set; } // dtStart
        public DateTime? dtEnd { get; set; } // dtEnd
        public int? bBlankSources { get; set; } // bBlankSources
        public string sSelectionStoreName { get; set; } // sSelectionStoreName
        public int? lDateOption { get; set; } // lDateOption
        public int? lDateMultiple { get; set; } // lDateMultiple
        public int? lDateUnitsID { get; set; } // lDateUnitsID
        /// <summary>
        /// Counts typed as nullable decimal despite the l prefix; converting them to int needs an
        /// explicit cast.
        /// </summary>
        public decimal? lRecordsRaw { get; set; } // lRecordsRaw
        public decimal? lRecordsSummary { get; set; } // lRecordsSummary
        public DateTime? dtUpdate { get; set; } // dtUpdate
        public string sComment { get; set; } // sComment
        /// <summary>
        /// The fRestrict values are nullable shorts rather than bools.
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
        /// Nullable bools, so each read-only flag has three states: true, false and null.
        /// </summary>
        public bool? bReadOnlySite { get; set; } // bReadOnlySite
        public bool? bReadOnlySamplePoint { get; set; } // bReadOnlySamplePoint
        public bool? bReadOnlyVariable { get; set; } // bReadOnlyVariable
        public bool? bReadOnlySource { get; set; } // bReadOnlySource
        public bool? bReadOnlySampleType { get; set; } // bReadOnlySampleType
        public DateTime? dtLastUpdateFrom { get; set; } // dtLastUpdateFrom
        public DateTime? dtLastUpdateBefore { get; set; } // dtLastUpdateBefore
        public double? dValueLessThan { get; set; } // dValueLessThan
        public int? lLastUpdateDateOption { get; set; } // lLastUpdateDateOption
        public int? lLastUpdateDateMultiple { get; set; } // lLastUpdateDateMultiple
        public int? lLastUpdateDateUnitsID { get; set; } // lLastUpdateDateUnitsID
        /// <summary>
        /// Nullable here, so a null lDateTypeOption is read without error in this result.
        /// </summary>
        public int? lDateTypeOption { get; set; } // lDateTypeOption
        public double? dValueGreaterThan { get; set; } // dValueGreaterThan
        public int? lThresholdType { get; set; } // lThresholdType
        public int? lStatusFilterID { get; set; } // lStatusFilterID
        public int? lBaseSelectionID { get; set; } // lBaseSelectionID
        /// <summary>
        /// Non-nullable and, unlike in the view class, not marked as a key.
        /// </summary>
        public int lContactID { get; set; } // lContactID
        public int? ReadAccess { get; set; } // ReadAccess
        public int? WriteAccess { get; set; } // WriteAccess
    }
}
