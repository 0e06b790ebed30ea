/*
 * Entity for tblUserVariableAccess, where each row grants an access type on a variable at a sample
 * point to a user or group. Every id is nullable, and virtual navigation properties reach the
 * group and sample point.
 */
namespace RENBEBEX.DAL
{
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  using RENBEBEX.DAL.Gateway;

  [Table("tblUserVariableAccess")]
  public partial class tblUserVariableAccess
  {
    [Key]
    public int lEntryID { get; set; }

    public int? lUserID { get; set; }

    public int? lGroupID { get; set; }

    public int? lSamplePointID { get; set; }

    public int? lVariableID { get; set; }

    public int? lAccessType { get; set; }

    public bool bDeleted { get; set; }

    public virtual tblGroup tblGroup { get; set; }

    public virtual tblSamplePoint tblSamplePoint { get; set; }
  }
}
