/*
 * Maps one sample row of tblSample, recording when the sample was taken, received and analysed and
 * where it came from. Comment and InternalComment use the ntext column type and have no length
 * limit, unlike the five UDF strings, which are each capped at 100 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Samples
{
    /// <summary>
    /// Repository Model for a Sample Entity
    /// </summary>
    [Table("tblSample")]
    public class Sample
    {
        [Key]
        [Column("lSampleID")]
        public int Id { get; set; }

        [StringLength(50)]
        [Column("sSampleRef")]
        public string SampleReference { get; set; }

        /// <summary>
        /// The taken, received and analysed dates are separate nullable columns, and nothing here
        /// checks their order.
        /// </summary>
        [Column("dtSampleTaken")]
        public DateTime? SampleTakenOn { get; set; }

        /// <summary>
        /// Because of the ntext column type, this column must be read and written as the legacy
        /// text type; comparison and sorting on it are limited in SQL Server.
        /// </summary>
        [Column("sComment", TypeName = "ntext")]
        public string Comment { get; set; }

        [Column("dtAnalysis")]
        public DateTime? AnalysedOn { get; set; }

        /// <summary>
        /// The data source, sample point and sample type links are nullable integers with no
        /// navigation properties.
        /// </summary>
        [Column("lSourceID")]
        public int? DataSourceId { get; set; }

        [Column("lSamplePointID")]
        public int? SamplePointId { get; set; }

        [Column("sInternalComment", TypeName = "ntext")]
        public string InternalComment { get; set; }

        [Column("lSampleTypeID")]
        public int? SampleTypeId { get; set; }

        [Column("dtSampleReceived")]
        public DateTime? SampleReceivedOn { get; set; }

        [Column("bReported")]
        public bool? HasBeenReported { get; set; }

        /// <summary>
        /// Rows are flagged as deleted through this nullable column rather than removed.
        /// </summary>
        [Column("bDeleted")]
        public bool? IsDeleted { get; set; }

        [Column("lUpdateUserID")]
        public int? UpdateUserId { get; set; }

        [Column("dtUpdate")]
        public DateTime? UpdateDate { get; set; }

        /// <summary>
        /// The five UDF columns have the same shape: optional strings of up to 100 characters.
        /// </summary>
        [StringLength(100)]
        [Column("sUDF1")]
        public string UDF1 { get; set; }

        [StringLength(100)]
        [Column("sUDF2")]
        public string UDF2 { get; set; }

        [StringLength(100)]
        [Column("sUDF3")]
        public string UDF3 { get; set; }

        [StringLength(100)]
        [Column("sUDF4")]
        public string UDF4 { get; set; }

        [StringLength(100)]
        [Column("sUDF5")]
        public string UDF5 { get; set; }
    }
}
