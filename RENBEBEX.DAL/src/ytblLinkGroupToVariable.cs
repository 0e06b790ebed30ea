/*
 * Maps a link table row pairing a group ID with a variable ID under its own key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("ytblLinkGroupToVariable")]
    public partial class ytblLinkGroupToVariable
    {
        [Key]
        public int lLinkGroupToVariableId { get; set; }

        public int lGroupId { get; set; }

        public int lVariableId { get; set; }
    }
}
