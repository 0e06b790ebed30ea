/*
 * Maps a folder row that holds only a generated key and a folder name of up to 100 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblSelectionFolder")]
    public class tblSelectionFolder
    {
        [Key]
        public int lSelectionFolderID { get; set; }

        [StringLength(100)]
        public string sFolder { get; set; }
    }
}
