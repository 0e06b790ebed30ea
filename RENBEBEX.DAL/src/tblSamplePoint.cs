/*
 * Maps one sample point row in tblSamplePoint: its names, site and type ids, an optional main and
 * secondary X/Y/Z location, fifteen user-defined text fields, a projection and datum, and audit
 * fields. The virtual Site and SampleType navigation properties let queries reach the related
 * entities, and they can be lazily loaded when the context creates proxies.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL
{
    [Table("tblSamplePoint")]
    public class tblSamplePoint
    {
        [Key]
        public int lSamplePointID { get; set; }


        /// <summary>
        /// StringLength sets the column width and is checked by data-annotation validation, so a
        /// 51-character long name fails validation.
        /// </summary>
        [StringLength(50)]
        public string sLongName { get; set; }


        [StringLength(20)]
        public string sShortName { get; set; }

        public int lSiteID { get; set; }

        public int lUpdateUserID { get; set; }

        public DateTime dtUpdate { get; set; }

        public int lOrder { get; set; }

        /// <summary>
        /// The coordinates are nullable, so an unset coordinate is stored as null rather than 0,
        /// and 0 stays a real coordinate.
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
        /// Computed: the database supplies this value. It is left out of inserts and updates and
        /// read back after saving, so assigning it in code does not change the stored row.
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

        public byte? lStatusID { get; set; }

        public virtual RENBEBEX.DAL.Entities.SampleTypes.SampleType SampleType { get; set; }

        public virtual RENBEBEX.DAL.Entities.Sites.Site Site { get; set; }
    }
}
