/*
 * Maps one contact row in tblContact: a contact name, postal address, email and phone numbers, a
 * free comment, a deletion marker and a status byte, with the time and user of the last change.
 * Each StringLength attribute sets that text column's maximum length, and every text field may be
 * null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway.Entities.Contacts;

[Table(nameof(tblContact))]
public class tblContact
{
    [Key]
    public int lContactID { get; set; }

    [StringLength(500)]
    public string? sContact { get; set; }

    [StringLength(100)]
    public string? sAddress { get; set; }

    [StringLength(50)]
    public string? sTown { get; set; }

    [StringLength(50)]
    public string? sCounty { get; set; }

    [StringLength(50)]
    public string? sCountry { get; set; }

    [StringLength(20)]
    public string? sPostCode { get; set; }

    [StringLength(500)]
    public string? sEmail { get; set; }

    [StringLength(100)]
    public string? sPhone { get; set; }

    [StringLength(50)]
    public string? sMobile { get; set; }

    [StringLength(1000)]
    public string? sComment { get; set; }

    /// <summary>
    /// An int rather than a bool, so code must compare it with a number instead of testing it as
    /// true or false.
    /// </summary>
    public int bDeleted { get; set; }

    public DateTime? dtUpdate { get; set; }

    /// <summary>
    /// Who inserted/updated this record.
    /// </summary>
    public int? lUpdateUserID { get; set; }

    /// <summary>
    /// A single byte, so it holds values from 0 to 255 only.
    /// </summary>
    public byte lStatusID { get; set; }
}
