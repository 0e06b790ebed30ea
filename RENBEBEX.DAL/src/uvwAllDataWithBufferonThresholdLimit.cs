namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore;
    
    
    /// <summary>
    /// This is a view with no column set that identifies a row (a reading can appear once per
    /// threshold level and source), so it is keyless: every row materialises as its own entity.
    /// </summary>
    [Keyless]
    public class uvwAllDataWithBufferonThresholdLimit
    {
        [StringLength(50)]
        public string Site { get; set; }
        /// <summary>
        /// The database column name contains a space, so the Column attribute is needed to map it
        /// to Sample_Point.
        /// </summary>
        [Column("Sample Point")]
        [StringLength(20)]
        public string Sample_Point { get; set; }
        public System.DateTime Date { get; set; }
        [StringLength(1000)]
        public string Variable { get; set; }
        public Nullable<double> Value { get; set; }
        [StringLength(200)]
        public string Text { get; set; }
        [StringLength(50)]
        public string Source { get; set; }
        [StringLength(1000)]
        public string Comment { get; set; }
        /// <summary>
        /// The database column name contains a space, so the Column attribute is needed to map it
        /// to Level_Name.
        /// </summary>
        [Column("Level Name")]
        [StringLength(160)]
        public string Level_Name { get; set; }
        public Nullable<double> dLowerLimit { get; set; }
        public Nullable<double> dUpperLimit { get; set; }
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }
        /// <summary>
        /// This value comes from the view; nothing in this class computes it from Value and the
        /// limits.
        /// </summary>
        public Nullable<double> Exceedance { get; set; }
    }
}
