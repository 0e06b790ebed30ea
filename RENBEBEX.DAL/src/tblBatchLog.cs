/*
 * Maps tblBatchLog, storing one required XML text per batch ID, with a virtual navigation property
 * to the batch.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblBatchLog")]
    public class tblBatchLog
    {
        /// <summary>
        /// Marked not generated, so the code supplies the batch ID. As the sole key, it allows at
        /// most one log row per ID.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lBatchID { get; set; }

        /// <summary>
        /// Required ntext, so null or empty XML fails validation. No length limit applies.
        /// </summary>
        [Column(TypeName = "ntext")]
        [Required]
        public string sBatchXML { get; set; }
    
        public virtual tblBatch tblBatch { get; set; }
    }
}
