namespace RENBEBEX.BOL.Interfaces.Domain.Charting;

/// <summary>
/// The point of a chart a user drilled into; each chart manager casts it to the details type it
/// understands (e.g. SummaryDrillDownDetails).
/// </summary>
public interface IDrillDownDetails
{
}
