/*
 * Maps a view that pairs a base sample with a QAQC sample under one visit record, giving each side
 * its sample type, sample point, date, contact and container code. Six properties marked Key
 * identify a row together, in Column Order 0 to 5. No Table attribute is given, so the table name
 * comes from the mapping convention.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    public class uvwVisitRecord_QAQCLinks
    {
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lBaseSampleTypeID { get; set; }
        [Key]
        [Column(Order=1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lBaseSamplePointID { get; set; }
        [Key]
        [Column(Order=2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lBaseSampleID { get; set; }
        public Nullable<System.DateTime> dtBaseDate { get; set; }
        public Nullable<int> lBaseContactID { get; set; }
        [StringLength(50)]
        public string sBaseContainerCode { get; set; }
        [Key]
        [Column(Order=3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lVisitRecordID { get; set; }
        [Key]
        [Column(Order=4)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lQAQCSampleTypeID { get; set; }
        /// <summary>
        /// On the QAQC side, the sample point, date and contact are nullable and outside the key,
        /// while on the base side the sample point is a required key part.
        /// </summary>
        public Nullable<int> lQAQCSamplePointID { get; set; }
        public Nullable<System.DateTime> dtQAQCDate { get; set; }
        public Nullable<int> lQAQCContactID { get; set; }
        [StringLength(50)]
        public string sQAQCContainerCode { get; set; }
        public Nullable<int> lQAQCSampleTypeSpecialRuleID { get; set; }
        [Key]
        [Column(Order=5)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lQAQCSampleID { get; set; }
    }
}
