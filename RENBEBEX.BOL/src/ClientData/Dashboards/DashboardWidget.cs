/*
 * Plain settable record for one widget on a dashboard: grid placement by Row, Column, Width and
 * Height, a refresh interval in minutes, and Settings kept as one string. The database and
 * data-widget links are nullable.
 */
namespace RENBEBEX.BOL.ClientData.Dashboards;

public class DashboardWidget
{
	public int Id { get; set; }

	public int DashboardId { get; set; }

	public int? DatabaseId { get; set; }

	public int? DataWidgetId { get; set; }

	public int Column { get; set; }

	public int Height { get; set; }

	public int Row { get; set; }

	public string Settings { get; set; }

	public string Title { get; set; }

	public int UpdateFrequencyInMinutes { get; set; }

	public int Width { get; set; }

	public int WidgetTypeId { get; set; }

	public bool Setup { get; set; }
}
