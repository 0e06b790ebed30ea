/*
 * Entity for tblUnitHistory, where each row records a unit id, its name, an integer delete flag
 * and the nullable time of the change.
 */
namespace RENBEBEX.DAL
{
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  using RENBEBEX.DAL.Gateway;

  [Table("tblUnitHistory")]
  public partial class tblUnitHistory
  {
    [Key]
    public int lUnitHistoryID { get; set; }

    public int lUnitID { get; set; }

    [StringLength(50)]
    public string sUnit { get; set; }

    public int bDeleted { get; set; }

    public DateTime? dtChanged { get; set; }
  }
}
