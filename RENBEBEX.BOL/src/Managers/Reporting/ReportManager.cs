/*
 * Finds report files (*.rpt) on disk, groups them by a one-character type code, and builds
 * tokenised export URLs for them. Nearly every path first resolves a ReportConfiguration through
 * GetConfigurationAsync, which chooses between one shared folder and a per-database folder kept in
 * that database's options. It then lists matching files through GetReportsAsync and sets display
 * names with the translator. Folder settings live in two places, the shared report repository and
 * the per-database options, and several methods write back to both when a folder is missing.
 * Per-selection visibility is stored as selection output filters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Reporting;
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Reporting;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using RENBEBEX.BOL.Interfaces.Services.Reporting;
using RENBEBEX.BOL.Interfaces.Services.Translations;
#nullable disable
namespace RENBEBEX.BOL.Managers.Reporting
{
    public class ReportManager : IReportManager
    {
        /// <summary>
        /// Type codes compared with ReportFile.ReportType to pick selection, obligation and visit
        /// reports.
        /// </summary>
        private const char _selectionReportType = 'o';
        private const char _obligationReportType = 'b';
        private const char _visitReportType = 'v';
        private readonly IReportRepository _reportRepository;
        private readonly IWebReportDirectoryService _webReportDirectoryService;
        /// <summary>
        /// These are factories keyed by database id; each call builds a repository for the database
        /// it is working on.
        /// </summary>
        private readonly Func<int, IOptionsRepository> _funcOptionsRepository;
        private readonly IReportFileService _reportFileService;
        private readonly Func<int, ISelectionOutputFilterRepository> _funcSelectionOutputFilterRepository;
        private readonly ITranslationService _translator;
        private readonly IReportSettingRepository _reportSettingRepository;
        private readonly IReportSettingParameterRepository _reportSettingParameterRepository;
        private readonly IAppSettings _appSettings;
        private readonly Func<int, ISelectionRepository> _funcSelectionRepository;
        private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;
        public ReportManager(IReportRepository reportRepository, IWebReportDirectoryService webReportDirectoryService, Func<int, IOptionsRepository> funcOptionsRepository, IReportFileService reportFileService, Func<int, ISelectionOutputFilterRepository> funcSelectionOutputFilterRepository, ITranslationService translator, IReportSettingRepository reportSettingRepository, IReportSettingParameterRepository reportSettingParameterRepository, IAppSettings appSettings, Func<int, ISelectionRepository> funcSelectionRepository, IAssociatedObjectUpdateService associatedObjectUpdateService)
        {
            _reportRepository = reportRepository;
            _webReportDirectoryService = webReportDirectoryService;
            _funcOptionsRepository = funcOptionsRepository;
            _reportFileService = reportFileService;
            _funcSelectionOutputFilterRepository = funcSelectionOutputFilterRepository;
            _translator = translator;
            _reportSettingRepository = reportSettingRepository;
            _reportSettingParameterRepository = reportSettingParameterRepository;
            _appSettings = appSettings;
            _funcSelectionRepository = funcSelectionRepository;
            _associatedObjectUpdateService = associatedObjectUpdateService;
        }
        /// <summary>
        /// Choosing a single folder switches the shared configuration to WebFolder mode and stores
        /// that folder as its path. Otherwise the mode becomes DataFolder, the shared path is left
        /// as it was, and the per-database folder goes into this database's options. The shared
        /// configuration is saved in both cases, and the server reports folder is written to the
        /// options either way.
        /// </summary>
        public async Task SaveReportingOptionsAsync(int databaseId, ReportingOptions options)
        {
            ReportConfiguration currentConfiguration = await _reportRepository.ReportFilePathAsync().ConfigureAwait(false);
            IOptionsRepository optionsRepository = _funcOptionsRepository(databaseId);
            currentConfiguration.FolderMode = options.UseSingleFolderForAllDatabases ? ReportFolderMode.WebFolder : ReportFolderMode.DataFolder;
            if (currentConfiguration.FolderMode == ReportFolderMode.WebFolder)
            {
                currentConfiguration.FilePath = options.SingleReportingFolder;
            }
            else
            {
                await optionsRepository.SaveReportFolderAsync(options.PerDatabaseReportingFolder).ConfigureAwait(false);
            }
            await _reportRepository.SaveAsync(currentConfiguration).ConfigureAwait(false);
            await optionsRepository.SaveServerReportFolderAsync(options.ServerReportsFolder).ConfigureAwait(false);
        }
        /// <summary>
        /// The search text is used as a file name prefix, so "Lith" becomes the pattern
        /// "Lith*.rpt". The first match in file system order is returned, or null when none match.
        /// </summary>
        public async Task<ReportFile> GetReportAsync(int databaseId, ReportConfiguration reportConfiguration, string searchCriteria)
        {
            ICollection<ReportFile> reports = await GetReportsAsync(reportConfiguration, string.Format(CultureInfo.InvariantCulture, "{0}*.rpt", searchCriteria), databaseId).ConfigureAwait(false);
            TranslateNames(reports);
            return reports.FirstOrDefault();
        }
        public async Task<ReportFile> GetReportAsync(int databaseId, ReportConfiguration reportConfiguration, StandardReport standardReport)
        {
            // Standard reports are located by their fixed name prefix; for example,
            // LithologyReport searches "Lithology Report*.rpt".
            string searchName = GetStandardReportName(standardReport);
            ICollection<ReportFile> reports = await GetReportsAsync(reportConfiguration, string.Format(CultureInfo.InvariantCulture, "{0}*.rpt", searchName), databaseId).ConfigureAwait(false);
            TranslateNames(reports);
            return reports.FirstOrDefault();
        }
        public async Task<IEnumerable<ReportFile>> GetSelectionReportsAsync(int databaseId, ReportConfiguration reportConfiguration)
        {
            return await GetReportsForTypeAsync(databaseId, reportConfiguration, _selectionReportType, null).ConfigureAwait(false);
        }
        public async Task<IEnumerable<ReportFile>> GetReportsForSelectionAsync(int databaseId, ReportConfiguration reportConfiguration, int selectionId)
        {
            return await GetReportsForTypeAsync(databaseId, reportConfiguration, _selectionReportType, reports =>
            {
                // The exclusion list is loaded synchronously when the filter delegate is invoked.
                // Report names are compared to it ignoring case, so a stored "summary" hides a
                // report named "Summary".
                IEnumerable<string> excludedReportNames = _funcSelectionOutputFilterRepository(databaseId).ReportsNotAvailableInSelectionAsync(selectionId).GetAwaiter().GetResult();
                return reports.Where(x => !excludedReportNames.Any(y => y.Equals(x.Name, StringComparison.OrdinalIgnoreCase)));
            }).ConfigureAwait(false);
        }
        /// <summary>
        /// Writes a visibility filter for each available report. A checked report with a hidden
        /// filter is switched to shown, and a checked report with no filter gets a new shown filter
        /// saved with id 0. An unchecked report is saved as hidden under its existing id, or 0. A
        /// checked report whose filter is already shown causes no write. Names are compared
        /// case-sensitively here, whereas GetReportsForSelectionAsync ignores case.
        /// </summary>
        public async Task SaveReportsForSelectionAsync(int selectionId, IEnumerable<string> updatedReportNames, int databaseId, IEnumerable<ReportFile> allAvailableReports)
        {
            ISelectionOutputFilterRepository selectionOutputFilterRepository = _funcSelectionOutputFilterRepository(databaseId);
            IEnumerable<Domain.Selections.SelectionOutputFilter> currentFilters = await selectionOutputFilterRepository.GetForSelectionAsync(selectionId).ConfigureAwait(false);
            foreach (ReportFile report in allAvailableReports)
            {
                if (updatedReportNames.Any(r => r == report.Name))
                {
                    if (currentFilters.Any(cr => cr.ReportName == report.Name))
                    {
                        Domain.Selections.SelectionOutputFilter filter = currentFilters.First(cr => cr.ReportName == report.Name);
                        if (!filter.Show)
                        {
                            await selectionOutputFilterRepository.SaveSelectionOutputFilterAsync(filter.SelectionOutputFilterId, selectionId, report.Name, true).ConfigureAwait(false);
                        }
                    }
                    else
                    {
                        await selectionOutputFilterRepository.SaveSelectionOutputFilterAsync(0, selectionId, report.Name, true).ConfigureAwait(false);
                    }
                }
                else
                {
                    // Unchecked reports are saved as hidden on every call, even when a hidden
                    // filter already exists, so repeated saves rewrite the same rows.
                    int filterId = currentFilters.FirstOrDefault(cr => cr.ReportName == report.Name)?.SelectionOutputFilterId ?? 0;
                    await selectionOutputFilterRepository.SaveSelectionOutputFilterAsync(filterId, selectionId, report.Name, false).ConfigureAwait(false);
                }
            }
        }
        public Task<IEnumerable<ReportFile>> GetReportsForObligationsAsync(int databaseId, ReportConfiguration reportConfiguration)
        {
            return GetReportsForTypeAsync(databaseId, reportConfiguration, _obligationReportType, null);
        }
        public Task<IEnumerable<ReportFile>> GetReportsForvisitsAsync(int databaseId, ReportConfiguration reportConfiguration)
        {
            return GetReportsForTypeAsync(databaseId, reportConfiguration, _visitReportType, null);
        }
        /// <summary>
        /// Lists every .rpt file regardless of type, without setting display names.
        /// </summary>
        public async Task<IEnumerable<ReportFile>> GetAllReportsAsync(int databaseId)
        {
            ReportConfiguration reportConfiguration = await GetConfigurationAsync(databaseId).ConfigureAwait(false);
            return await GetReportsAsync(reportConfiguration, "*.rpt", databaseId).ConfigureAwait(false);
        }
        public bool ValidateReportPath(string path)
        {
            return _reportFileService.ValidateReportPath(path);
        }
        /// <summary>
        /// The type filter and any additional filter are lazy queries over the parsed file
        /// collection. TranslateNames enumerates them once to set DisplayName, and callers
        /// enumerate them again; that re-runs the filters against the same ReportFile objects, so
        /// the names set earlier are kept.
        /// </summary>
        private async Task<IEnumerable<ReportFile>> GetReportsForTypeAsync(int databaseId, ReportConfiguration reportConfiguration, char reportType, Func<IEnumerable<ReportFile>, IEnumerable<ReportFile>> additionalFilter)
        {
            IEnumerable<ReportFile> results = (await GetReportsAsync(reportConfiguration, "*.rpt", databaseId).ConfigureAwait(false)).Where(x => x.ReportType == reportType);
            if (additionalFilter != null)
            {
                results = additionalFilter(results);
            }
            TranslateNames(results);
            return results;
        }
        /// <summary>
        /// Loads the ids of selections currently tied to the report, copied to a list so they are
        /// read once. It hands them, together with the requested ids, to the associated-object
        /// update service, using the id itself as the key. Its callbacks remove or add an exclusion
        /// for this report with the caller's principalities, and the update callback does nothing.
        /// </summary>
        public async Task UpdateSelectionsForAsync(int databaseId, string reportName, IEnumerable<int> selectionIds, UserPrincipalities userPrincipalities)
        {
            IEnumerable<int> currentSelections = (await _funcSelectionRepository(databaseId).GetForReportAsync(reportName).ConfigureAwait(false)).Select(x => x.Key).ToList();
            ISelectionOutputFilterRepository repository = _funcSelectionOutputFilterRepository(databaseId);
            await _associatedObjectUpdateService.UpdateAsync(item => item, currentSelections, selectionIds, item => repository.RemoveExclusionAsync(reportName, item, userPrincipalities),
            (updated, existing) => Task.CompletedTask, item => repository.AddExclusionAsync(reportName, item, userPrincipalities)).ConfigureAwait(false);
        }
        /// <summary>
        /// Resolves the folder to search. When the configured folder does not exist but the web
        /// report folder does, the configuration object passed in is changed to the web folder and
        /// saved to the shared repository; in DataFolder mode it is also saved to this database's
        /// options. If neither folder exists, the directory listing throws. Matching files are
        /// parsed into ReportFile objects.
        /// </summary>
        private async Task<ICollection<ReportFile>> GetReportsAsync(ReportConfiguration reportConfiguration, string searchPattern, int databaseId)
        {
            if (!Directory.Exists(reportConfiguration.FilePath))
            {
                string fallbackPath = _webReportDirectoryService.FilePath;
                if (Directory.Exists(fallbackPath))
                {
                    reportConfiguration.FilePath = fallbackPath;
                    await _reportRepository.SaveAsync(reportConfiguration).ConfigureAwait(false);
                    if (reportConfiguration.FolderMode == ReportFolderMode.DataFolder)
                    {
                        await _funcOptionsRepository(databaseId).SaveReportFolderAsync(reportConfiguration.FilePath).ConfigureAwait(false);
                    }
                }
            }
            DirectoryInfo directory = new(reportConfiguration.FilePath);
            FileInfo[] files = directory.GetFiles(searchPattern);
            return _reportFileService.ParseReportFiles(files);
        }
        /// <summary>
        /// Returns the effective folder settings in one of three ways. With no stored
        /// configuration, or mode None, a WebFolder configuration for the web report folder is
        /// created and saved. In DataFolder mode the path is replaced by this database's options
        /// folder, which is first filled with the web report folder when empty. In WebFolder mode
        /// the stored configuration is returned unchanged.
        /// </summary>
        public async Task<ReportConfiguration> GetConfigurationAsync(int databaseId)
        {
            ReportConfiguration reportConfiguration = await _reportRepository.ReportFilePathAsync().ConfigureAwait(false);
            if (reportConfiguration == null || reportConfiguration.FolderMode == ReportFolderMode.None)
            {
                reportConfiguration = new ReportConfiguration()
                {
                    FilePath = _webReportDirectoryService.FilePath,
                    FolderMode = ReportFolderMode.WebFolder
                };
                await _reportRepository.SaveAsync(reportConfiguration).ConfigureAwait(false);
            }
            else if (reportConfiguration.FolderMode == ReportFolderMode.DataFolder)
            {
                IOptionsRepository optionsRepository = _funcOptionsRepository(databaseId);
                string optionsFolder = await optionsRepository.GetReportFolderAsync().ConfigureAwait(false);
                if (string.IsNullOrEmpty(optionsFolder))
                {
                    reportConfiguration.FilePath = _webReportDirectoryService.FilePath;
                    await optionsRepository.SaveReportFolderAsync(reportConfiguration.FilePath).ConfigureAwait(false);
                }
                else
                {
                    // The options folder replaces the shared path only in memory; the stored
                    // shared record keeps its own path.
                    reportConfiguration.FilePath = optionsFolder;
                }
            }
            return reportConfiguration;
        }
        public async Task<ReportFile> GetReportByVariantAsync(int databaseId, string variantName)
        {
            // The variant name is parsed to get its type code and report name. The report of that
            // type whose Name matches exactly, case included, is returned, or null if none does.
            ReportFile variant = _reportFileService.ParseReportFileName(variantName);
            ReportConfiguration reportConfiguration = await GetConfigurationAsync(databaseId).ConfigureAwait(false);
            return (await GetReportsForTypeAsync(databaseId, reportConfiguration, variant.ReportType, null).ConfigureAwait(false)).FirstOrDefault(x => x.Name == variant.Name);
        }
        public async Task<ReportingOptions> GetReportingOptionsAsync(int databaseId)
        {
            ReportConfiguration config = await GetConfigurationAsync(databaseId).ConfigureAwait(false);
            ReportingOptions result = new();
            IOptionsRepository optionsRepository = _funcOptionsRepository(databaseId);
            // In WebFolder mode the per-database folder is still read from options, so both
            // folders are reported whichever mode is active.
            if (config.FolderMode == ReportFolderMode.WebFolder)
            {
                result.UseSingleFolderForAllDatabases = true;
                result.SingleReportingFolder = config.FilePath;
                result.PerDatabaseReportingFolder = await optionsRepository.GetReportFolderAsync().ConfigureAwait(false);
            }
            else
            {
                // Here config.FilePath already holds the per-database folder, so the shared folder
                // is read again from the repository to fill SingleReportingFolder.
                ReportConfiguration databaseReportSetting = await _reportRepository.ReportFilePathAsync().ConfigureAwait(false);
                result.UseSingleFolderForAllDatabases = false;
                result.PerDatabaseReportingFolder = config.FilePath;
                result.SingleReportingFolder = databaseReportSetting.FilePath;
            }
            result.ServerReportsFolder = await optionsRepository.GetServerReportFolderAsync().ConfigureAwait(false);
            return result;
        }
        public Task<string> GenerateSelectionExportUrlAsync(int databaseId, string reportName, string exportType, int selectionId)
        {
            // Each export variant differs only in the report parameters it attaches. Values are
            // formatted with the invariant culture, and the obligation variant writes dates as
            // year-month-day, a T, then a 24-hour time, with no fraction or offset.
            return GenerateExportUrlAsync(databaseId, reportName, exportType, [new KeyValuePair<string, string>("@PLSELECTIONID", selectionId.ToString(CultureInfo.InvariantCulture))]);
        }
        public Task<string> GenerateObligationExportUrlAsync(int databaseId, string reportName, string exportType, int selectionId, DateTime fromDate, DateTime toDate)
        {
            return GenerateExportUrlAsync(databaseId, reportName, exportType, [new KeyValuePair<string, string>("@PLOBLIGATIONID", selectionId.ToString(CultureInfo.InvariantCulture)),
                                                                                new KeyValuePair<string, string>("@PDTSTART", fromDate.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)),
                                                                                new KeyValuePair<string, string>("@PDTEND", toDate.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture))]);
        }
        public Task<string> GenerateVisitRecordExportUrlAsync(int databaseId, string reportName, string exportType, int visitRecordId)
        {
            return GenerateExportUrlAsync(databaseId, reportName, exportType, [new KeyValuePair<string, string>("@PLVISITRECORDID", visitRecordId.ToString(CultureInfo.InvariantCulture))]);
        }
        public Task<string> GenerateSamplePointExportUrlAsync(int databaseId, string reportName, string exportType, int samplePointId)
        {
            return GenerateExportUrlAsync(databaseId, reportName, exportType, [new KeyValuePair<string, string>("@PLSAMPLEPOINTID", samplePointId.ToString(CultureInfo.InvariantCulture))]);
        }
        /// <summary>
        /// Stores a report setting and its parameters, then returns a URL carrying the setting's
        /// token. The report path is checked to lie inside the resolved report folder. The token is
        /// a new GUID with its hyphens removed, giving 32 hexadecimal characters.
        /// </summary>
        private async Task<string> GenerateExportUrlAsync(int databaseId, string reportName, string exportType, IEnumerable<KeyValuePair<string, string>> parameters)
        {
            ReportConfiguration reportConfiguration = await GetConfigurationAsync(databaseId).ConfigureAwait(false);
            ReportSetting setting = new()
            {
                DatabaseId = databaseId,
                ReportFile = CombineWithinFolder(reportConfiguration.FilePath, reportName),
                Token = Guid.NewGuid().ToString().Replace("-", string.Empty)
            };
            // Export type text is matched case-sensitively; anything other than "pdf", "doc" or
            // "creport", including "PDF", falls back to Pdf.
            setting.ExportType = exportType switch
            {
                "pdf" => ExportType.Pdf,
                "doc" => ExportType.Word,
                "creport" => ExportType.Crystal,
                _ => ExportType.Pdf
            };
            // The setting must be added first, because its returned id is what every parameter row
            // is attached to.
            int settingId = await _reportSettingRepository.AddAsync(setting).ConfigureAwait(false);
            foreach (KeyValuePair<string, string> parameter in parameters)
            {
                await _reportSettingParameterRepository.AddAsync(settingId, parameter.Key, parameter.Value).ConfigureAwait(false);
            }
            // The URL carries only the token, not the report name or parameters, which stay in the
            // saved setting rows.
            return string.Format(CultureInfo.InvariantCulture, "{0}?token={1}", _appSettings.ReportUrl, setting.Token);
        }
        /// <summary>
        /// Rejects report names that resolve outside the folder. For folder C:\Reports, "..\x.rpt"
        /// resolves to C:\x.rpt and throws, and a rooted name such as D:\x.rpt replaces the folder
        /// in Path.Combine and also throws. A trailing separator is added to the base so that
        /// C:\ReportsOld\x.rpt does not pass as a prefix match of C:\Reports. An empty folder means
        /// the current directory, and the check ignores case.
        /// </summary>
        private static string CombineWithinFolder(string folder, string reportName)
        {
            string combined = Path.Combine(folder, reportName);
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            string prefix = Path.EndsInDirectorySeparator(basePath) ? basePath : basePath + Path.DirectorySeparatorChar;
            if (!Path.GetFullPath(combined).StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("The report must be located in the report folder.", nameof(reportName));
            }
            return combined;
        }
        /// <summary>
        /// The returned names act as file name prefixes in GetReportAsync; an enum value with no
        /// case here throws NotImplementedException.
        /// </summary>
        private static string GetStandardReportName(StandardReport standardReport)
        {
            switch (standardReport)
            {
                case StandardReport.ObligationStatusReport: return "Obligations Status Report";
                case StandardReport.LithologyReport: return "Lithology Report";
                default: throw new NotImplementedException(standardReport + " is missing");
            }
        }
        /// <summary>
        /// Overwrites DisplayName on each report in place with the translator's cleaned and
        /// translated form of its Name.
        /// </summary>
        private void TranslateNames(IEnumerable<ReportFile> reports)
        {
            foreach (ReportFile report in reports)
            {
                report.DisplayName = _translator.CleanAndTranslate(report.Name);
            }
        }
    }
}
