/*
 * Maps one help link row: a required source and target and an optional message. There is no Table
 * attribute, so the table name follows context configuration or convention.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway.Entities.HelpLinks;

public class tblHelpLink
{
    [Key]
    public int lHelpLinkID { get; set; }

    [Required]
    public string sSource { get; set; } = null!;

    public string? sMessage { get; set; }

    [Required]
    public string sTarget { get; set; } = null!;
}
