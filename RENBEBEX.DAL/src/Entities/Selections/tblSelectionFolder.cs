/*
 * Maps tblSelectionFolder: a key and a folder name of at most 100 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Selections;

[Table("tblSelectionFolder")]

public class tblSelectionFolder
{
    [Key]
    public int lSelectionFolderID { get; set; }

    [StringLength(100)]
    public string sFolder { get; set; }

}
