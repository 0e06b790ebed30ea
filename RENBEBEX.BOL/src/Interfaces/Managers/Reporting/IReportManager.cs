/*
 * Declares the report contract, scoped throughout by a database id. GetConfigurationAsync returns
 * the ReportConfiguration type that most report listings and single-report lookups take back in.
 * The export URL builders return strings, and reporting options are read and saved per database.
 * ValidateReportPath is the one synchronous member.
 */
using RENBEBEX.BOL.Domain.Enums.Reporting;
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Reporting
{
    public interface IReportManager
    {
        /// <summary>
        /// The two GetReportAsync overloads differ only in their last argument: a search criteria
        /// string or a StandardReport.
        /// </summary>
        Task<ReportFile> GetReportAsync(
            int databaseId,
            ReportConfiguration reportConfiguration,
            string searchCriteria);

        Task<ReportFile> GetReportAsync(
            int databaseId,
            ReportConfiguration reportConfiguration,
            StandardReport standardReport);

        Task<IEnumerable<ReportFile>> GetReportsForObligationsAsync(
            int databaseId,
            ReportConfiguration reportConfiguration);

		Task<IEnumerable<ReportFile>> GetSelectionReportsAsync(
			int databaseId,
			ReportConfiguration reportConfiguration);

		/// <summary>
		/// Unlike GetSelectionReportsAsync, this narrows the listing to one selection id.
		/// </summary>
		Task<IEnumerable<ReportFile>> GetReportsForSelectionAsync(
			int databaseId,
			ReportConfiguration reportConfiguration,
            int selectionId);

		Task<ReportConfiguration> GetConfigurationAsync(int databaseId);

		Task<IEnumerable<ReportFile>> GetReportsForvisitsAsync(
			int databaseId,
			ReportConfiguration reportConfiguration);

		Task<IEnumerable<ReportFile>> GetAllReportsAsync(int databaseId);

		Task<ReportFile> GetReportByVariantAsync(int databaseId, string variantName);

		Task<ReportingOptions> GetReportingOptionsAsync(int databaseId);

		Task SaveReportingOptionsAsync(int databaseId, ReportingOptions options);

        /// <summary>
        /// Synchronously returns a bool for a path string.
        /// </summary>
        bool ValidateReportPath(string path);

        /// <summary>
        /// Each export URL builder takes a database id, a report name and an export type, then the
        /// id of what is exported. The obligation variant also takes a from and to date.
        /// </summary>
        Task<string> GenerateSelectionExportUrlAsync(
            int databaseId,
	        string reportName,
	        string exportType,
	        int selectionId);

        Task<string> GenerateObligationExportUrlAsync(
            int databaseId,
	        string reportName,
	        string exportType,
	        int obligationId,
	        DateTime fromDate,
	        DateTime toDate);

        Task<string> GenerateVisitRecordExportUrlAsync(
            int databaseId,
	        string reportName,
	        string exportType,
	        int visitRecordId);

        Task<string> GenerateSamplePointExportUrlAsync(
		    int databaseId,
		    string reportName,
		    string exportType,
		    int samplePointId);

        /// <summary>
        /// Passes the updated report names for one selection and database, together with the list
        /// of available ReportFile entries.
        /// </summary>
        Task SaveReportsForSelectionAsync(
            int selectionId,
            IEnumerable<string> updatedReportNames,
            int databaseId,
            IEnumerable<ReportFile> availableReports);

        /// <summary>
        /// Works the other way round from SaveReportsForSelectionAsync: one report name against
        /// many selection ids, with the caller's UserPrincipalities.
        /// </summary>
        Task UpdateSelectionsForAsync(
            int databaseId, 
            string reportName, 
            IEnumerable<int> selectionIds, 
            UserPrincipalities userPrincipalities);
    }
}
