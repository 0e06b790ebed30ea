/*
 * Maps tblImportEvent rows to plainer property names through Column attributes, for example
 * lImportEventID to ImportEventId, and ties each event to its group by a byte id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.ScheduledTasks;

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

    public TblImporterEventGroup Group { get; set; }
}
