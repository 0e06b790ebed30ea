/*
 * Declares one asynchronous report generation that takes generation details and the client IP
 * address.
 */
using RENBEBEX.BOL.Domain.Reporting;

namespace RENBEBEX.BOL.Interfaces.Managers.Reporting
{
	public interface IExternalReportManager
	{
		Task<ReportGeneration> GenerateReportAsync(GenerationDetails generationDetails, string clientIpAddress);
	}
}
