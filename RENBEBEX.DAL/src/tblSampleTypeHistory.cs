/*
 * Entity for tblSampleTypeHistory. Each row records a sample type's name and a required dtChanged
 * time under its own key, so one lSampleTypeID can have many rows. The special-rule and
 * sample-point links are optional.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblSampleTypeHistory")]
    public class tblSampleTypeHistory
    {
        [Key]
        public int lSampleTypeHistoryID { get; set; }
        public int lSampleTypeID { get; set; }
        [StringLength(50)]
        public string sSampleType { get; set; }
        public DateTime dtChanged { get; set; }
        public int? lSampleTypeSpecialRuleID { get; set; }
        public int? lSamplePointID { get; set; }
    }
}
