/*
 * Maps a web user's Guid to a selection ID, one row per entry.
 */
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL.Entities.Users;

public class tblWeb_UserSelection
{
    [Key]
    public int EntryID { get; set; }
    public Guid WebUserID { get; set; }
    public int lSelectionID { get; set; }
}
