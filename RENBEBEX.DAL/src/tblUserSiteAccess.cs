/*
 * Entity for tblUserSiteAccess, where each row gives a user an access type on a site. The ids are
 * nullable, the delete flag is a bool, and a virtual navigation property reaches the site.
 */
namespace RENBEBEX.DAL
{
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  using RENBEBEX.DAL.Gateway;

  [Table("tblUserSiteAccess")]
  public partial class tblUserSiteAccess
  {
    [Key]
    public int lEntryID { get; set; }

    public int? lUserID { get; set; }

    public int? lSiteID { get; set; }

    public int? lAccessType { get; set; }

    public bool bDeleted { get; set; }

    public virtual tblSite tblSite { get; set; }
  }
}
