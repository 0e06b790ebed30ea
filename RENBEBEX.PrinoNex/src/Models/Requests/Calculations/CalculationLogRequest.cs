/*
 * Asks for one page of calculation log entries for a user, narrowed by calculation type and id and
 * by the From and To dates, with DateFilterType choosing the kind of date filter.
 */
using RENBEBEX.BOL.Domain.Enums.Calculations;

namespace RENBEBEX.PrinoNex.Models.Requests.Calculations;

public class CalculationLogRequest
{
	public int UserId { get; set; }
	public CalculationType? CalculationType { get; set; }
	public int CalculationId { get; set; }
	public CalculationLogDateFilter DateFilterType { get; set; }
	public DateTime From { get; set; }
	public DateTime To { get; set; }
	/// <summary>
	/// Zero-based row nr
	/// </summary>
	public int StartRow { get; set; }
	public int PageSize { get; set; }
}
