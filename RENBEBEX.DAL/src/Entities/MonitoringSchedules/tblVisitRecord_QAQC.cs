/*
 * Stores a quantity for each pair of visit record and sample type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.MonitoringSchedules;

public class tblVisitRecord_QAQC
{   
    /// <summary>
    /// The key is the visit and sample type pair, and since DatabaseGenerated is None, callers must
    /// supply both ids.
    /// </summary>
    [Key]
    [Column(Order = 0)]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int lVisitRecordID { get; set; }

    [Key]
    [Column(Order = 1)]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int lSampleTypeID { get; set; }

    public double dQuantity { get; set; }
}
