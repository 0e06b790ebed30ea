/*
 * Maps tblImportEvent rows, each tied to one event group through a byte-sized group id.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL.Entities
{
    [Table("tblImportEvent")]
    public class TblImporterEvent
    {
        [Key]
        [Column("lImportEventID")]
        public int ImportEventId { get; set; }
        
        [Column("sEvent")]
        public string Name { get; set; }
        
        [Column("yEventGroupID")]
        public byte EventGroupId { get; set; }

        /// <summary>
        /// Navigation to the owning group; EventGroupId has the same name and byte type as the
        /// group's key, which links the two.
        /// </summary>
        public TblImporterEventGroup Group { get; set; }
    }
}
