/*
 * Holds one table builder definition with owner, base and update details.
 */
using RENBEBEX.DAL.Entities;
using System;

namespace RENBEBEX.DAL.Results.TableBuilders
{
    public class TableBuilderResult
    {
        public int lTableBuilderID { get; set; }
        public string sName { get; set; } = "";
        /// <summary>
        /// lBaseTableBuilderID is nullable beside the text BaseName, and OwnerName and UpdateName
        /// likewise sit beside their nullable ids.
        /// </summary>
        public int? lBaseTableBuilderID { get; set; }
        public string BaseName { get; set; }
        public int? lOwnerUserID { get; set; }
        public string OwnerName { get; set; }
        public int? lUpdateUserID { get; set; }
        public DateTime? dtUpdate { get; set; }
        public string UpdateName { get; set; }
        public bool? bHighlightBreaches { get; set; }
        /// <summary>
        /// bIsCommon and bAllowBulkEdit are non-nullable and default to false, while the other
        /// flags are nullable bools.
        /// </summary>
        public bool bIsCommon { get; set; }
        /// <summary>
        /// ySummaryTypeID and yTimeSeriesID are nullable bytes, so each holds 0 to 255 or null.
        /// </summary>
        public byte? ySummaryTypeID { get; set; }
        public byte? yTimeSeriesID { get; set; }
        public string sStoredProcedureName { get; set; }
        public bool? bSuppressEmptyColumns { get; set; }
        public int? lDisplayOrder { get; set; }
        public int? lDrillDownListTableId { get; set; }
        public bool bAllowBulkEdit { get; set; }
    }
}
