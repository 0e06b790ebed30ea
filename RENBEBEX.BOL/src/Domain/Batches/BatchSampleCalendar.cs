/*
 * Extends BatchCalendar with the number of records imported.
 */
namespace RENBEBEX.BOL.Domain.Batches;

public class BatchSampleCalendar : BatchCalendar
{
    public int NumberOfImportedRecords { get; set; }
}
