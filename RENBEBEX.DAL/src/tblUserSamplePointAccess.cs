/*
 * Entity for tblUserSamplePointAccess, where each row gives a user an access type on one sample
 * point. It carries a boolean delete flag and a virtual navigation property to that sample point.
 */
namespace RENBEBEX.DAL
{
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  using RENBEBEX.DAL.Gateway;

  [Table("tblUserSamplePointAccess")]
  public partial class tblUserSamplePointAccess
  {
    [Key]
    public int lEntryID { get; set; }

    public int? lUserID { get; set; }

    public int? lSamplePointID { get; set; }

    public int? lAccessType { get; set; }

    public bool bDeleted { get; set; }

    public virtual tblSamplePoint tblSamplePoint { get; set; }
  }
}
