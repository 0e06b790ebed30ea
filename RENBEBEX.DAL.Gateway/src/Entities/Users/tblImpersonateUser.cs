/*
 * Row mapped to tblImpersonateUser, with key lImpersonateId, the impersonated user's Guid, and
 * optional start and end times.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway.Entities.Users;

[Table("tblImpersonateUser")]
public class tblImpersonateUser {
    [Key]
    public int lImpersonateId { get; set; }

    public Guid userImpersonatedID { get; set; }

    public DateTime? dateStart { get; set; }

    public DateTime? dateEnd { get; set; }
}
