/*
 * Maps tblEventGroup with a byte key, so at most 256 distinct group ids fit. It lists the import
 * events in each group.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.ScheduledTasks;

[Table("tblEventGroup")]
public class TblImporterEventGroup
{
    [Key]
    [Column("yEventGroupID")]
    public byte EventGroupId { get; set; }

    [Column("sEventGroup")]
    public string Name { get; set; }

    public ICollection<TblImporterEvent> ImportEvents { get; }
}
