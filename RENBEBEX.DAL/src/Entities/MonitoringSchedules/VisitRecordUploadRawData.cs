using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.MonitoringSchedules;

/// <summary>
/// Holds the entire (probably unprocessed) contents of an uploaded data checkout's upload file for traceability
/// </summary>
[Table("tblVisitRecord_UploadRawData")]
public class VisitRecordUploadRawData
{
    [Column("lVisitRecordUploadRawDataId")]
    [Key]
    public int Id { get; set; }

    /// <summary>
    /// Nullable, so raw data can be stored before or without a matching checkout.
    /// </summary>
    [Column("lVisitRecordCheckOutID")]
    public int? CheckoutId { get; set; }

    [Column("sUploadedData")]
    public string UploadedData { get; set; } = default!;

    /// <summary>
    /// Groups raw uploads from one import run; unlike CheckoutId it is always required.
    /// </summary>
    [Column("lBatchId")]
    public int BatchId { get; set; }
}
