/*
 * Maps rows of the uvwSMRF view, each a data value with its text, source, test method, analysis
 * date, comment and five numeric limit columns. Six properties marked Key identify a row together,
 * ordered by Column Order: selection, date, variable, sample point, source and data ID.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    [Table("uvwSMRF")]
    public class uvwSMRF
    {
        /// <summary>
        /// Key values are read from the view; DatabaseGenerated None states that the integer key
        /// parts are never produced by the database on insert.
        /// </summary>
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }
        [Key]
        [Column(Order=1)]
        public System.DateTime dtDate { get; set; }
        [StringLength(200)]
        public string sText { get; set; }
        public Nullable<double> dValue { get; set; }
        [StringLength(50)]
        public string sSource { get; set; }
        [StringLength(50)]
        public string sTestMethod { get; set; }
        [Key]
        [Column(Order=2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lVariableID { get; set; }
        [Key]
        [Column(Order=3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSamplePointID { get; set; }
        [Key]
        [Column(Order=4)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSourceID { get; set; }
        /// <summary>
        /// This is a long while the other ID parts are int, so data IDs may pass the int maximum of
        /// 2,147,483,647.
        /// </summary>
        [Key]
        [Column(Order=5)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lDataID { get; set; }
        [StringLength(100)]
        public string sSourceUDF1 { get; set; }
        [StringLength(100)]
        public string sDataUDF1 { get; set; }
        public Nullable<System.DateTime> dtAnalysis { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        /// <summary>
        /// All five limits are nullable doubles, so each one may be absent independently of the
        /// others.
        /// </summary>
        public Nullable<double> dMin { get; set; }
        public Nullable<double> dMax { get; set; }
        public Nullable<double> dDL { get; set; }
        public Nullable<double> dAL { get; set; }
        public Nullable<double> dAQL { get; set; }
    }
}
