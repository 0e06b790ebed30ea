/*
 * Maps tblFieldMapping: a text value of up to 100 characters in sOriginal, paired with optional
 * view, source, variable, sample point and site IDs. There are no navigations, so each ID is a
 * bare number.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblFieldMapping")]
    public partial class tblFieldMapping
    {
        [Key]
        public int lFieldMappingID { get; set; }
        public Nullable<int> lViewID { get; set; }
        public Nullable<int> lSourceID { get; set; }
        public Nullable<int> lVariableID { get; set; }
        public Nullable<int> lSamplePointID { get; set; }
        public Nullable<int> lSiteID { get; set; }
        [StringLength(100)]
        public string sOriginal { get; set; }
    }
}
