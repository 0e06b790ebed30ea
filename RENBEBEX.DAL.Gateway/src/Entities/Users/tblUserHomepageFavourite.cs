/*
 * Row mapped to tblUserHomepageFavourite that describes one favourite selection on a user's
 * homepage. The StringLength attributes cap the length of its display strings.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway.Entities.Users;

[Table("tblUserHomepageFavourite")]
public class tblUserHomepageFavourite {
    // Links to AspNetUsers.Id
    public Guid UserId { get; set; }

    public int lDatabaseID { get; set; }

    public int lSelectionID { get; set; }

    /// <summary>
    /// Required and at most 50 characters. null! only silences compiler warnings, so a new instance
    /// holds null until this is set.
    /// </summary>
    [Required]
    [StringLength(50)]
    public string sSelectionDisplayName { get; set; } = null!;

    [Required]
    [StringLength(20)]
    public string sBackgroundColor { get; set; } = null!;

    public string? sDescription { get; set; }

    [StringLength(20)]
    public string? sIcon { get; set; }

    /// <summary>
    /// The Key attribute, not the member's position after the other columns, makes this the primary
    /// key.
    /// </summary>
    [Key]
    public int lUserHomepageFavouriteId { get; set; }

    // Navigation property
    public virtual AspNetUser AspNetUsers { get; set; } = null!;
}
