/*
 * Entity for tblUserGroupAccess, where each row grants an access type to a user or group for a
 * site. Its ids are all nullable, and two virtual navigation properties lead to the group and
 * site.
 */
namespace RENBEBEX.DAL
{
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  using RENBEBEX.DAL.Gateway;

  [Table("tblUserGroupAccess")]
  public partial class tblUserGroupAccess
  {
    public int? lUserID { get; set; }

    public int? lGroupID { get; set; }

    public int? lAccessType { get; set; }

    public int? lSiteID { get; set; }

    public bool bDeleted { get; set; }

    /// <summary>
    /// The Key attribute, not property order, makes this the primary key.
    /// </summary>
    [Key]
    public int lEntryID { get; set; }

    public virtual tblGroup tblGroup { get; set; }

    public virtual tblSite tblSite { get; set; }
  }
}
