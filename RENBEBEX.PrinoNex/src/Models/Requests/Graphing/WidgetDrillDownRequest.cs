/*
 * Asks for the data behind one series and category of a widget, between dates that may be null.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Graphing;

public class WidgetDrillDownRequest
{
	public int SeriesId { get; set; }
	public int CategoryId { get; set; }
	public DateTime? StartDate { get; set; }
	public DateTime? EndDate { get; set; }
}
