/*
 * Holds an import event with its group name and byte group id, the event text and an enabled flag.
 */
namespace RENBEBEX.DAL.Results.Emails;

public class EmailAlertImporterEventResult
{
    public string? sEventGroup { get; set; }
    public int lImportEventId { get; set; }
    public string? sEvent { get; set; }
    public bool bEnabled { get; set; }
    public byte yEventGroupId { get; set; }
}
