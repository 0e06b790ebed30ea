/*
 * Maps tblUser, a user's settings: name, start-up item and title, current, temporary and web
 * selection IDs, default views and source, level, last login, internal and deleted flags, an
 * optional contact, and the action plan tasks linked to the user.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Entities.ActionCentre;
using RENBEBEX.DAL.Entities.Contacts;

namespace RENBEBEX.DAL.Entities.Users;
[Table("tblUser")]
public class tblUser
{
    /// <summary>
    /// The task set starts empty, so tasks can be added to a new user without a null check.
    /// </summary>
    public tblUser()
    {
        ActionPlanTasks = new HashSet<tblActionPlanTask>();
    }
    [Key]
    public int lUserID { get; set; }
    [StringLength(250)]
    public string? sName { get; set; }
    public bool bDoubleClickEntry { get; set; }
    public int lCurrentSelectionID { get; set; }
    public int lDefaultQuickView { get; set; }
    [Required]
    [StringLength(250)]
    public string sStartUpItem { get; set; } = null!;
    public bool bDeleted { get; set; }
    [StringLength(250)]
    public string? sStartUpTitle { get; set; }
    public bool bSortAlpha { get; set; }
    public int? lUserLevelID { get; set; }
    public int? lDefaultSourceID { get; set; }
    public int? lExplorerView { get; set; }
    public DateTime? LastLogin { get; set; }
    public bool bInternal { get; set; }
    public int? lContactID { get; set; }
    /// <summary>
    /// Paired with lContactID; both are nullable, so a user may have no contact.
    /// </summary>
    public tblContact? Contact { get; set; }
    public int? lTempSelectionID { get; set; }
    public int? lCurrentWebSelectionID { get; set; }
    public virtual ICollection<tblActionPlanTask> ActionPlanTasks { get; set; }
}
