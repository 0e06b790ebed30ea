/*
 * Counts the batches of one auto import on one day.
 */
using System.Globalization;

namespace RENBEBEX.BOL.Domain.Batches;

public class BatchAggregated
{
    /// <summary>
    /// Concatenates AutoImportId with the date as four-digit year, two-digit month and two-digit
    /// day and parses that as a long; month 3 and day 5 become 03 and 05, so AutoImportId 12 yields
    /// 12, then the year, then 0305.
    /// </summary>
    public long Id => long.Parse($"{AutoImportId}{Date.Year}{Date.Month:00}{Date.Day:00}", CultureInfo.InvariantCulture);
    public int AutoImportId { get; set; }

    public string? AutoImportName { get; set; }

    public DateTime Date { get; set; }

    public int Count { get; set; }

    public BatchAggregated() { }
}
