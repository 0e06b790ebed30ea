/*
 * Carries one sample point type row, following the tblWeb_MDE_SamplePointType aliases in its
 * summary notes. The ID and bDeleted are non-nullable value types, so NULL cannot be read into
 * them. bViewLog, ySpecialTypeID, lUpdateUserId and dtUpdate are nullable and may come back empty.
 */
using System;

namespace RENBEBEX.DAL.Results.SamplePointTypes
{
    public class SamplePointTypeResult
    {
        //
        // Summary:
        //     [FieldAlias("lSamplePointTypeID", "{tblWeb_MDE_SamplePointType}")]
        public int lSamplePointTypeID { get; set; }
        //
        // Summary:
        //     [FieldAlias("sSamplePointType", "{tblWeb_MDE_SamplePointType}")]
        public string sSamplePointType { get; set; }
        //
        // Summary:
        //     [FieldAlias("bDeleted", "{tblWeb_MDE_SamplePointType}")]
        public bool bDeleted { get; set; }
        //
        // Summary:
        //     [FieldAlias("bViewLog", "{tblWeb_MDE_SamplePointType}")]
        public bool? bViewLog { get; set; }
        //
        // Summary:
        //     [FieldAlias("ySpecialTypeID", "{tblWeb_MDE_SamplePointType}")]
        public short? ySpecialTypeID { get; set; }
        //
        // Summary:
        //     [FieldAlias("lUpdateUserId", "{tblWeb_MDE_SamplePointType}")]
        public int? lUpdateUserId { get; set; }
        //
        // Summary:
        //     [FieldAlias("dtUpdate", "{tblWeb_MDE_SamplePointType}")]
        public DateTime? dtUpdate { get; set; }
    }
}
