/*
 * Maps a saved data selection: its site and user, a dtStart/dtEnd range with date option, multiple
 * and unit ids, flags that include all sites, sample points, dates, variables, sources, sample
 * types or data qualifiers, read-only flags, value and last-update filters, and record counts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblSelection")]
    public class tblSelection
    {
        /// <summary>
        /// Creating the conditions set here gives a new selection an empty, non-null collection to
        /// add to.
        /// </summary>
        public tblSelection()
        {
            tblObligation_Conditions = new HashSet<tblObligation_Condition>();
        }

        [Key]
        public int lSelectionID { get; set; }

        public int lSiteID { get; set; }

        public int lUserID { get; set; }

        public DateTime? dtStart { get; set; }

        public DateTime? dtEnd { get; set; }

        public int? bBlankSources { get; set; }

        [StringLength(50)]
        public string sSelectionStoreName { get; set; }

        public int? lDateOption { get; set; }

        public int? lDateMultiple { get; set; }

        public int? lDateUnitsID { get; set; }

        public decimal? lRecordsRaw { get; set; }

        public decimal? lRecordsSummary { get; set; }

        public DateTime? dtUpdate { get; set; }

        [StringLength(2048)]
        public string sComment { get; set; }

        /// <summary>
        /// The bIncludeAll flags are non-nullable and start as false on a new entity, while the
        /// bReadOnly flags below are nullable and start as null.
        /// </summary>
        public bool bIncludeAllSites { get; set; }

        public bool bIncludeAllSamplePoints { get; set; }

        public bool bIncludeAllDates { get; set; }

        public bool bIncludeAllVariables { get; set; }

        public bool bIncludeAllSources { get; set; }

        [StringLength(1000)]
        public string sLabRef { get; set; }

        [StringLength(1000)]
        public string sSampleRef { get; set; }

        public bool bIncludeAllSampleTypes { get; set; }

        public bool? bReadOnlySite { get; set; }

        public bool? bReadOnlySamplePoint { get; set; }

        public bool? bReadOnlyVariable { get; set; }

        public bool? bReadOnlySource { get; set; }

        public bool? bReadOnlySampleType { get; set; }

        public DateTime? dtLastUpdateFrom { get; set; }

        public DateTime? dtLastUpdateBefore { get; set; }

        /// <summary>
        /// The two value bounds are separate nullable columns, so either can be null while the
        /// other is set.
        /// </summary>
        public double? dValueGreaterThan { get; set; }

        public double? dValueLessThan { get; set; }

        public int? lLastUpdateDateOption { get; set; }

        public int? lLastUpdateDateMultiple { get; set; }

        public int? lLastUpdateDateUnitsID { get; set; }

        public int lDateTypeOption { get; set; }

        public int? lThresholdType { get; set; }

        public int lStatusFilterID { get; set; }

        public bool bIncludeAllDataQualifiers { get; set; }

        public bool bPermanentSelection { get; set; }

        /// <summary>
        /// Not virtual, so lazy-loading proxies do not fill it. It has content only when it is
        /// loaded eagerly or explicitly, or when code fills it.
        /// </summary>
        public ICollection<tblObligation_Condition> tblObligation_Conditions { get; set; }
    }
}
