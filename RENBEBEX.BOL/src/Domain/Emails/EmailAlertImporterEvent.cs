/*
 * Pairs an event id with the byte id of its event group.
 */
namespace RENBEBEX.BOL.Domain.Emails;

public class EmailAlertImporterEvent
{
    public int Id { get; set; }

    public byte EventGroupId { get; set; }
}
