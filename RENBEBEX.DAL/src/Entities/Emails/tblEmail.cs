/*
 * Maps one stored email in tblEmail: subject, body, HTML flag, creation time, related object type
 * and id, and an optional alert id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Emails;

[Table("tblEmail")]
public class tblEmail
{
    [Key]
    public int lEmailID { get; set; }

    /// <summary>
    /// Both Required strings start as null through default!, so they must be assigned before
    /// saving.
    /// </summary>
    [Required]
    [StringLength(998)]
    public string sSubject { get; set; } = default!;

    [Required]
    public string sBody { get; set; } = default!;

    public DateTime dtCreated { get; set; }

    public int lObjectTypeID { get; set; }

    public int lObjectID { get; set; }

    public bool bHTMLEmail { get; set; }

    public int? lEmailAlertID { get; set; }
}
