/*
 * Sends a grid of factor values with one row per object, each cell pairing a date with a value
 * that may be null.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Calculations;

public class FactorGridRequest
{
	public int Id { get; set; }
	public ICollection<FactorGridRowRequest> Rows { get; } = new List<FactorGridRowRequest>();
}

public class FactorGridRowRequest
{
	public int ObjectId { get; set; }
	public ICollection<KeyValuePair<DateTime, double?>> Cells { get; } = new List<KeyValuePair<DateTime, double?>>();
}
