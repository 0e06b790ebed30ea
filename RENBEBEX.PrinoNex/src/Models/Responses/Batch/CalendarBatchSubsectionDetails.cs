/*
 * Holds an id, optional file name, status text and optional date for one calendar batch entry.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Responses.Batch;

public class CalendarBatchSubsectionDetails
{
    public int Id { get; set; }
    public string? Filename { get; set; }
    public string? Status { get; set; }
    public DateTime? Date { get; set; }
}
