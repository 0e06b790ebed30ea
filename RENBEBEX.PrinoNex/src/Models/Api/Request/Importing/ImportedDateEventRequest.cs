/*
 * Carries one date; if it is omitted it holds DateTime.MinValue, not null.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Importing;

public class ImportedDateEventRequest
{
    public DateTime ForDate { get; set; }
}
