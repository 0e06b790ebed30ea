/*
 * Holds a batch's id, name, date added, auto import id and name, and import status for calendar
 * listings.
 */
using RENBEBEX.BOL.Domain.Enums.Importing;

namespace RENBEBEX.BOL.Domain.Batches;

public class BatchCalendar
{
    public int  Id { get; set; }

    public string? Name { get; set; }

    public DateTime? DateAdded { get; set; }

    public int? AutoImportId { get; set; }

    public string? AutoImportName { get; set; }

    public ImportStatus? ImportStatus { get; set; }
}
