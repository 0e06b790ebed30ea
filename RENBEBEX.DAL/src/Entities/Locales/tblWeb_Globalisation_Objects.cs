/*
 * Maps a row naming a globalisation object, with a flag for showing objects; no Table attribute
 * sets its table name.
 */
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL.Entities.Locales;

public class tblWeb_Globalisation_Objects
{
    [Key]
    public int lGlobalisationObjectID { get; set; }
    [Required]
    [StringLength(255)]
    public string sObject { get; set; } = null!;
    public bool bShowObjects { get; set; }
}
