/*
 * Maps one row of tblSamplePoint. It holds short and long names capped at 20 and 50 characters,
 * the owning site and sample point type ids, a display order, and two optional X/Y/Z locations
 * with projection and datum text. Fifteen UDF strings of up to 100 characters each, a comment and
 * a field instruction of up to 1000, and status and audit fields complete the row. The Site and
 * SampleType references give navigation to related entities.
 */
using RENBEBEX.DAL.Entities.SampleTypes;
using RENBEBEX.DAL.Entities.Sites;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.SamplePoints
{    
    [Table("tblSamplePoint")]
    public class tblSamplePoint
    {
        [Key]
        public int lSamplePointID { get; set; }


        [StringLength(50)]
        public string sLongName { get; set; }


        [StringLength(20)]
        public string sShortName { get; set; }


        public int lSiteID { get; set; }


        public int lUpdateUserID { get; set; }


        public DateTime dtUpdate { get; set; }


        public int lOrder { get; set; }


        /// <summary>
        /// Each coordinate is nullable on its own, so a point can carry X and Y without Z, or no
        /// location at all. The main and secondary sets follow the same pattern.
        /// </summary>
        public double? dMainLocX { get; set; }


        public double? dMainLocY { get; set; }


        public double? dMainLocZ { get; set; }


        public double? dSecLocX { get; set; }


        public double? dSecLocY { get; set; }


        public double? dSecLocZ { get; set; }


        public int lSamplePointTypeID { get; set; }


        [StringLength(1000)]
        public string sComment { get; set; }


        /// <summary>
        /// The Computed option marks this flag as generated by the database on insert and update.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }


        public int? lResultSPTID { get; set; }


        public bool bPreset { get; set; }


        public int? lContactID { get; set; }


        [StringLength(100)]
        public string sUDF1 { get; set; }


        [StringLength(100)]
        public string sUDF2 { get; set; }


        [StringLength(100)]
        public string sUDF3 { get; set; }


        [StringLength(100)]
        public string sUDF4 { get; set; }


        [StringLength(100)]
        public string sUDF5 { get; set; }


        [StringLength(50)]
        public string sProjection { get; set; }


        [StringLength(50)]
        public string sDatum { get; set; }


        [StringLength(100)]
        public string sUDF6 { get; set; }


        [StringLength(100)]
        public string sUDF7 { get; set; }


        [StringLength(100)]
        public string sUDF8 { get; set; }


        [StringLength(100)]
        public string sUDF9 { get; set; }


        [StringLength(100)]
        public string sUDF10 { get; set; }


        [StringLength(100)]
        public string sUDF11 { get; set; }


        [StringLength(100)]
        public string sUDF12 { get; set; }


        [StringLength(100)]
        public string sUDF13 { get; set; }


        [StringLength(100)]
        public string sUDF14 { get; set; }


        [StringLength(100)]
        public string sUDF15 { get; set; }


        public bool? bKey { get; set; }


        /// <summary>
        /// Nullable here, while the obligation entities use a non-null status byte.
        /// </summary>
        public byte? lStatusID { get; set; }


        public virtual SampleType SampleType { get; set; }


        public virtual Site Site { get; set; }

        [StringLength(1000)]
        public string sFieldInstruction { get; set; }
    }
}
