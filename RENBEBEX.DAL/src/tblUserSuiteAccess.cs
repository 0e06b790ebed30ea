/*
 * Entity for tblUserSuiteAccess, where each row grants an access type on a suite to a user or
 * group. All ids are nullable, and a virtual navigation property reaches the group.
 */
namespace RENBEBEX.DAL
{
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  using RENBEBEX.DAL.Gateway;

  [Table("tblUserSuiteAccess")]
  public partial class tblUserSuiteAccess
  {
    [Key]
    public int lEntryID { get; set; }

    public int? lUserID { get; set; }

    public int? lGroupID { get; set; }

    public int? lSuiteID { get; set; }

    public int? lAccessType { get; set; }

    public bool bDeleted { get; set; }

    public virtual tblGroup tblGroup { get; set; }
  }
}
