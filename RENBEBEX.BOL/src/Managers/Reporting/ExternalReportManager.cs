/*
 * Runs an externally requested report only when its stored procedure name begins with "report_".
 * For an accepted request it fetches the data and then logs the access against the caller's IP
 * address, using the same reporting repository for both. The outcome comes back as a result code
 * instead of an exception.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Reporting;
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Reporting;
#nullable disable
namespace RENBEBEX.BOL.Managers.Reporting
{
    public class ExternalReportManager : IExternalReportManager
    {
        private readonly IReportingRepository _reportingRepository;
        public ExternalReportManager(IReportingRepository reportingRepository)
        {
            _reportingRepository = reportingRepository;
        }
        public async Task<ReportGeneration> GenerateReportAsync(GenerationDetails generationDetails, string clientIpAddress)
        {
            ReportGeneration result = new();
            try
            {
                // Result is set to Success before the data call. If fetching or logging throws,
                // the catch replaces it with Error, and any data already assigned stays on the
                // result.
                if (IsValidStoredProcedure(generationDetails))
                {
                    result.Result = ReportGenerationResult.Success;
                    result.Data = await _reportingRepository.GetDataAsync(generationDetails).ConfigureAwait(false);
                    await _reportingRepository.LogReportAccessAsync(generationDetails, clientIpAddress).ConfigureAwait(false);
                }
                else
                {
                    result.Result = ReportGenerationResult.InvalidStoredProcedure;
                }
            }
            catch
            {
                result.Result = ReportGenerationResult.Error;
            }
            return result;
        }
        private bool IsValidStoredProcedure(GenerationDetails generationDetails)
        {
            return generationDetails.StoredProcedure.StartsWith("report_");
        }
    }
}
