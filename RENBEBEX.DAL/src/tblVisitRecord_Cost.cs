/*
 * Entity for one cost line of a visit record: an item text, a nullable cost and a nullable visit
 * record id.
 */
namespace RENBEBEX.DAL
{
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  using RENBEBEX.DAL.Gateway;

  /// <summary>
  /// Having no Table attribute, it takes its table name from the context's conventions.
  /// </summary>
  public class tblVisitRecord_Cost
  {
    [Key]
    public int lMonitoringSchedulCostID { get; set; }

    [StringLength(200)]
    public string sItem { get; set; }

    public double? dCost { get; set; }

    public int? lVisitRecordID { get; set; }
  }
}
