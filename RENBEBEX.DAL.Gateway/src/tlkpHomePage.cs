/*
 * Lookup of home pages a user can pick: an id and a required page name, with the personal settings
 * that refer to each page.
 */
using RENBEBEX.DAL.Gateway.Entities.Users;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway;

[Table(nameof(tlkpHomePage))]
public class tlkpHomePage
{
    [Key]
    public int lHomePageID { get; set; }

    [Required]
    public string sPageName { get; set; } = null!;

    public virtual ICollection<tblUserPersonalSetting> tblUserPersonalSettings { get; set; }

    /// <summary>
    /// Creates the settings collection as an empty HashSet so code can add to it on a new instance
    /// without a null check.
    /// </summary>
    public tlkpHomePage()
    {
        tblUserPersonalSettings = new HashSet<tblUserPersonalSetting>();
    }
}
