/*
 * Entity for a login record holding login and optional logout times, the system id, the user id,
 * licence and permission bytes, free-text details and a virtual link to the user.
 */
namespace RENBEBEX.DAL
{
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  using RENBEBEX.DAL.Gateway;

  /// <summary>
  /// Without a Table attribute, the table name comes from the context's conventions.
  /// </summary>
  public class tblUserLog_Logins
  {
    /// <summary>
    /// Named ID, so EF convention makes it the key.
    /// </summary>
    public long ID { get; set; }

    public DateTime dtLoginDate { get; set; }

    [Required]
    public string SystemID { get; set; }

    public int UserID { get; set; }

    public DateTime? dtLogoutDate { get; set; }

    public byte? LicenceType { get; set; }

    public byte? PermissionLevel { get; set; }

    public string OtherDetails { get; set; }

    public virtual tblUser tblUser { get; set; }
  }
}
