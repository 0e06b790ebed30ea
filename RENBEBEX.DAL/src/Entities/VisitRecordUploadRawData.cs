/*
 * Maps tblVisitRecord_UploadRawData, which keeps uploaded visit data as raw text together with the
 * batch it arrived in.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities
{
    [Table("tblVisitRecord_UploadRawData")]
    public class VisitRecordUploadRawData
    {
        [Column("lVisitRecordUploadRawDataId")]
        [Key]
        public int Id { get; set; }
     
        /// <summary>
        /// Nullable, so a raw upload row can have no checkout id.
        /// </summary>
        [Column("lVisitRecordCheckOutID")]
        public int? CheckoutId { get; set; }
      
        [Column("sUploadedData")]
        public string? UploadedData { get; set; }
      
        [Column("lBatchId")]
        public int BatchId { get; set; }
    }
}
