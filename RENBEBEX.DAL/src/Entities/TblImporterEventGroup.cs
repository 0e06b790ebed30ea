/*
 * Maps tblEventGroup rows, keyed by a byte id, together with the events that belong to each group.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL.Entities
{
    [Table("tblEventGroup")]
    public class TblImporterEventGroup
    {
        [Key]
        [Column("yEventGroupID")]
        public byte EventGroupId { get; set; }
        
        [Column("sEventGroup")]
        public string Name { get; set; }

        /// <summary>
        /// Has no setter and no initializer, so this class never assigns the collection itself.
        /// </summary>
        public ICollection<TblImporterEvent> ImportEvents { get; }
    }
}
