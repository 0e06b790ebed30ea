/*
 * Builds the data for an import-summary dashboard widget. It loads the widget, reads its date
 * period from the JSON settings, computes a window ending now, and fills four lists: emails,
 * imported files, file statuses and file age. Emails come from the email rule repository for that
 * window. The other three lists are split by their Section text from a single query against a
 * repository chosen by the widget's database id. Rows are coloured either from a cycling palette
 * or with a CSS class from a status lookup table, and the title gets a translated suffix for the
 * period.
 */
using RENBEBEX.BOL.Domain.Dashboards.ImportSummaryWidget;
using RENBEBEX.BOL.Domain.Enums.Obligations;
using RENBEBEX.BOL.Domain.Importing;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Importing;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Importing;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Importing
{
    public class ImportSummaryManager : IImportSummaryManager
    {
        /// <summary>
        /// Number of months that CalculateStartAndEndDates steps back for DatePeriod.Quarter.
        /// </summary>
        private const int _numberOfMonthsInAQuarter = 3;
        /// <summary>
        /// Factory that maps a database id to an import-summary repository; GetAsync invokes it
        /// once per call with the widget's DatabaseId.
        /// </summary>
        private readonly Func<int, IImportSummaryRepository> _importSummaryRepositoryFunc;
        private readonly IEmailRuleRepository _emailRuleRepository;
        private readonly ITranslationService _translationService;
        private readonly IDashboardWidgetRepository _dashboardWidgetRepository;
        /// <summary>
        /// Hex colour palette for row colours; GetAsync walks it with one enumerator and wraps back
        /// to the start when it runs out.
        /// </summary>
        private readonly IEnumerable<string> _coloursToChooseFrom;

        public ImportSummaryManager(Func<int, IImportSummaryRepository> importSummaryRepositoryFunc, IEmailRuleRepository emailRuleRepository, ITranslationService translationService, IDashboardWidgetRepository dashboardWidgetRepository)
        {
            _importSummaryRepositoryFunc = importSummaryRepositoryFunc;
            _emailRuleRepository = emailRuleRepository;
            _translationService = translationService;
            _dashboardWidgetRepository = dashboardWidgetRepository;
            _coloursToChooseFrom = new List<string>()
            {
                "#92b7ff",
                "#a8e590",
                "#bbd8a0",
                "#83bde1",
                "#f9a19b",
                "#a6d5ab",
                "#a6d0d4",
                "#8e9ab0",
                "#ca8c86",
                "#baa9cb",
                "#d6fefc",
                "#f1da82",
                "#fadb80",
                "#fcb480",
                "#8e8d98",
                "#ed959c",
                "#8fa4bf",
                "#96a9a9",
                "#fafba4",
                "#a6d5ab",
                "#b195a8",
                "#f3dcce",
                "#ffab8a",
                "#ffd398",
                "#f7938d"
            };

        }

        /// <summary>
        /// Returns null when no widget exists for the id or the widget has no DatabaseId; otherwise
        /// returns a summary whose four lists are filled in a fixed order that the shared colour
        /// enumerator depends on.
        /// </summary>
        public async Task<BOL.Domain.Importing.ImportSummary> GetAsync(int widgetId)
        {
            var widget = await _dashboardWidgetRepository.GetAsync(widgetId).ConfigureAwait(false);
            Domain.Importing.ImportSummary result = null;
            if (widget != null)
            {
                if (widget.DatabaseId.HasValue)
                {
                    // Week is the default when Settings is empty or deserializes to null.
                    var datePeriod = DatePeriod.Week;
                    if (!string.IsNullOrEmpty(widget.Settings))
                    {
                        // Malformed JSON makes JsonConvert throw, and the exception propagates out
                        // of GetAsync.
                        var configuration = JsonConvert.DeserializeObject<ImportSummaryWidgetSettings>(widget.Settings);
                        if (configuration != null)
                        {
                            datePeriod = configuration.DatePeriod;
                        }
                    }
                    var startAndEnd = CalculateStartAndEndDates(datePeriod);
                    var repository = _importSummaryRepositoryFunc.Invoke(widget.DatabaseId.Value);
                    // Email counts are queried for the same window but are not scoped to the
                    // widget's database, since this repository takes no id.
                    var emails = await _emailRuleRepository.ImportSummaryAsync(startAndEnd.Item1, startAndEnd.Item2).ConfigureAwait(false);
                    // One enumerator is shared by the email and imported-file lambdas. AddRange
                    // enumerates each Select at once, so the colours are handed out in row order
                    // before the next step runs.
                    var colour = _coloursToChooseFrom.GetEnumerator();
                    result = new ImportSummary();

                    result.Emails.AddRange(emails.Select(x =>
                    {
                        // MoveNext fails after the last palette entry, so Reset plus MoveNext
                        // wraps to the first colour. With 25 colours, the 26th row gets the first
                        // colour again. A row with an empty Entry still advances the palette even
                        // though it ignores the colour.
                        if (!colour.MoveNext())
                        {
                            colour.Reset();
                            colour.MoveNext();
                        }
                        // An empty Entry marks emails that matched no rule; they get translated
                        // text and a fixed red shade instead of a palette colour.
                        if (string.IsNullOrEmpty(x.Entry))
                        {
                            x.Entry = _translationService.GetTranslation("RulesNotMatched");
                            x.RowColour = "#f99";
                        }
                        else
                        {
                            x.RowColour = colour.Current;
                        }
                        return x;
                    }));

                    // One query returns rows for all three remaining sections; they are told apart
                    // only by exact Section strings.
                    var data = await repository.GetAsync(startAndEnd.Item1, startAndEnd.Item2).ConfigureAwait(false);
                    // Status lookup table, built fresh on each call so its messages come from the
                    // translation service at that moment.
                    var entryMapping = GetTranslations();
                    // Reset so the imported-file rows start from the first palette colour, however
                    // many colours the emails used.
                    colour.Reset();
                    result.Imported.AddRange(data.Where(x => x.Section == "Files Imported").Select(x =>
                    {
                        if (!colour.MoveNext())
                        {
                            colour.Reset();
                            colour.MoveNext();
                        }
                        // Math.Round with no mode uses banker's rounding, so a percentage of 2.5
                        // becomes 2 and 3.5 becomes 4.
                        return new ImportSummaryItem()
                        {
                            Entry = x.Entry,
                            Count = x.Count,
                            Percentage = Math.Round(x.Percentage, 0),
                            RowColour = colour.Current
                        };
                    }));

                    // Status rows show the translated message and class from the lookup table,
                    // then are ordered red first, yellow second and everything else last. Any
                    // Entry missing from the table throws KeyNotFoundException and fails the whole
                    // call.
                    result.FileStatuses.AddRange(data.Where(x => x.Section == "Files Statuses").Select(x =>
                    {
                        var statusInfo = entryMapping[x.Entry];
                        return new ImportSummaryItem()
                        {
                            Entry = statusInfo.Message,
                            RowClass = statusInfo.RowClass,
                            Count = x.Count,
                            Percentage = Math.Round(x.Percentage, 0)
                        };
                    })
                    .OrderBy(x => GetRowClassSortKey(x.RowClass)));

                    // File-age rows keep the raw bucket label as Entry and take only the row class
                    // from the table. They are sorted descending by leading number, so the keys
                    // 31, 21, 11, 6, 2 and 0 put "31+" first and "<1" last.
                    result.FileAge.AddRange(data.Where(x => x.Section == "Import Processor File Age (days)").Select(x =>
                    {
                        var statusInfo = entryMapping[x.Entry];
                        return new ImportSummaryItem()
                        {
                            Entry = x.Entry,
                            Count = x.Count,
                            Percentage = Math.Round(x.Percentage, 0),
                            RowClass = statusInfo.RowClass
                        };
                    })
                    .OrderByDescending(x => GetSortKey(x.Entry)));

                    // The title suffix names the window used; any unrecognised period falls to the
                    // seven-day text, matching CalculateStartAndEndDates.
                    switch (datePeriod)
                    {
                        case DatePeriod.Month:
                            result.Title = widget.Title + " (" + _translationService.GetTranslation("LastMonth") + ")";
                            break;
                        case DatePeriod.Quarter:
                            result.Title = widget.Title + " (" + _translationService.GetTranslation("LastThreeMonths") + ")";
                            break;
                        case DatePeriod.Year:
                            result.Title = widget.Title + " (" + _translationService.GetTranslation("LastTwelveMonths") + ")";
                            break;
                        case DatePeriod.Week:
                        default:
                            result.Title = widget.Title + " (" + _translationService.GetTranslation("Last7Days") + ")";
                            break;

                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Maps a row class to an ordering rank: red 1, yellow 2, and green or any other value 3.
        /// </summary>
        private int GetRowClassSortKey(string rowClass)
        {
            var key = 3;
            if(rowClass== "import-summary-red")
            {
                key = 1;
            }
            else if (rowClass == "import-summary-yellow")
            {
                key = 2;
            }
            return key;
        }

        /// <summary>
        /// Parses the digits at the start of a bucket label as its sort key. For example, "11-20"
        /// takes "11" and gives 11, and "31+" gives 31. A label starting with "&lt;" returns 0
        /// without parsing. Any other label with no leading digit yields an empty string, which
        /// int.Parse rejects with a FormatException.
        /// </summary>
        private int GetSortKey(string entry)
        {
            return entry.StartsWith("<") ? 0 : int.Parse(new string(entry.TakeWhile(c => char.IsDigit(c)).ToArray()), NumberStyles.None, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns (start, end), where end is the current local time from GetNow and start is end
        /// moved back by the period. AddMonths and AddYears clamp a day that does not exist in the
        /// target month to that month's last day. Unrecognised periods fall back to seven days.
        /// </summary>
        public Tuple<DateTime, DateTime> CalculateStartAndEndDates(DatePeriod datePeriod)
        {
            DateTime startDate;
            var endDate = GetNow();
            switch (datePeriod)
            {
                case DatePeriod.Month:
                    startDate = endDate.AddMonths(-1);
                    break;
                case DatePeriod.Quarter:
                    startDate = endDate.AddMonths(-_numberOfMonthsInAQuarter);
                    break;
                case DatePeriod.Year:
                    startDate = endDate.AddYears(-1);
                    break;
                case DatePeriod.Week:
                default:
                    startDate = endDate.AddDays(-7);
                    break;
            }

            return new Tuple<DateTime, DateTime>(startDate, endDate);
        }

        /// <summary>
        /// Virtual so a subclass can supply a fixed time, which makes the window from
        /// CalculateStartAndEndDates predictable.
        /// </summary>
        protected virtual DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Maps each raw status string from the repository to a translated message and a CSS row
        /// class (red, yellow or green). The keys must match the repository text exactly, including
        /// case and spacing. The empty key maps to an empty message with a green class. The
        /// file-age bucket labels are also keys, with their labels used as untranslated messages
        /// and a colour that goes from green to red as age grows. Every call translates each entry
        /// again through the translation service.
        /// </summary>
        private IDictionary<string, ImportSummaryStatus> GetTranslations()
        {
            return new Dictionary<string, ImportSummaryStatus>()
            {
                { string.Empty, new ImportSummaryStatus() { Message = string.Empty, RowClass="import-summary-green" } },
                { "Unknown", new ImportSummaryStatus()  { Message = _translationService.GetTranslation("Unknown"), RowClass="import-summary-red" } },
                { "Failed", new ImportSummaryStatus()  { Message = _translationService.GetTranslation("Failed"), RowClass="import-summary-red" } },
                { "Failed - Duplicates", new ImportSummaryStatus() { Message = _translationService.GetTranslation("FailedDuplicates"), RowClass = "import-summary-red" } },
                { "Failed - Incorrect Structure", new ImportSummaryStatus() { Message = _translationService.GetTranslation("FailedIncorrectStructure"), RowClass = "import-summary-red" } },
                { "Failed - Unresolved", new ImportSummaryStatus() { Message = _translationService.GetTranslation("FailedUnresolved"), RowClass = "import-summary-red" } },
                { "Failed - Invalid Records", new ImportSummaryStatus() { Message = _translationService.GetTranslation("FailedInvalidRecords"), RowClass = "import-summary-red" } },
                { "Partial Failure - Duplicates", new ImportSummaryStatus() { Message = _translationService.GetTranslation("PartialFailureDuplicates"), RowClass = "import-summary-red" } },
                { "Partial Failure - Invalid Records", new ImportSummaryStatus() { Message = _translationService.GetTranslation("PartialFailureInvalidRecords"), RowClass = "import-summary-red" } },
                { "Partial Failure - Unresolved Rows", new ImportSummaryStatus() { Message = _translationService.GetTranslation("PartialFailureUnresolved"), RowClass = "import-summary-red" } },
                { "Requires Resolution", new ImportSummaryStatus() { Message = _translationService.GetTranslation("RequiresResolution"), RowClass = "import-summary-yellow" } },
                { "Uncommitted - Duplicates", new ImportSummaryStatus() { Message = _translationService.GetTranslation("UncommittedDuplicates"), RowClass = "import-summary-yellow" } },
                { "Uncommitted - Unresolved", new ImportSummaryStatus() { Message = _translationService.GetTranslation("UncommittedUnresolved"), RowClass = "import-summary-yellow" } },
                { "Uncommitted - Invalid Records", new ImportSummaryStatus() { Message = _translationService.GetTranslation("UncommittedInvalidRecords"), RowClass = "import-summary-yellow" } },
                { "Success", new ImportSummaryStatus() { Message = _translationService.GetTranslation("Success"), RowClass = "import-summary-green" } },
                { "Success - Awaiting Validation", new ImportSummaryStatus() { Message = _translationService.GetTranslation("SuccessAwaitingValidation"), RowClass = "import-summary-yellow" } },
                { "Validated", new ImportSummaryStatus() { Message = _translationService.GetTranslation("Validated"), RowClass = "import-summary-yellow" } },
                { "Invalidated", new ImportSummaryStatus() { Message = _translationService.GetTranslation("Invalidated"), RowClass = "import-summary-yellow" } },
                { "Removed", new ImportSummaryStatus() { Message = _translationService.GetTranslation("Removed"), RowClass = "import-summary-red" } },
                { "Pending", new ImportSummaryStatus() { Message = _translationService.GetTranslation("Pending"), RowClass = "import-summary-yellow" } },
                { "Partially Committed", new ImportSummaryStatus() { Message = _translationService.GetTranslation("PartiallyCommitted"), RowClass = "import-summary-yellow" } },
                { "Success (Manual)", new ImportSummaryStatus() { Message = _translationService.GetTranslation("ManualSuccess"), RowClass = "import-summary-green" } },
                { "Rejected due to filter", new ImportSummaryStatus() { Message = _translationService.GetTranslation("RejectedDueToFilter"), RowClass = "import-summary-red" } },
                { "Raw File Captured", new ImportSummaryStatus() { Message = _translationService.GetTranslation("RawFileCaptured"), RowClass = "import-summary-yellow" } },
                { "Pre-Process - Script Applied Successfully", new ImportSummaryStatus() { Message = _translationService.GetTranslation("PreProcessorSuccessful"), RowClass = "import-summary-yellow" } },
                { "Pre-Process - Script Aborted", new ImportSummaryStatus() { Message = _translationService.GetTranslation("PreProcessorAborted"), RowClass = "import-summary-red" } },
                { "Pre-Process - Unknown Error", new ImportSummaryStatus() { Message = _translationService.GetTranslation("PreProcessorUnknownError"), RowClass = "import-summary-red" } },
                { "Pre-Process - Not Required", new ImportSummaryStatus() { Message = _translationService.GetTranslation("PreProcessorNotRequired"), RowClass = "import-summary-yellow" } },
                { "Failed - Unable to Migrate Import File", new ImportSummaryStatus() { Message = _translationService.GetTranslation("FailedToMigrateFile"), RowClass = "import-summary-red" } },
                { "Failed - Importer type not yet supported", new ImportSummaryStatus() { Message = _translationService.GetTranslation("FailedImporterTypeNotSupported"), RowClass = "import-summary-red" } },
                { "Failed - No value columns, Grid type may be wrong", new ImportSummaryStatus() { Message = _translationService.GetTranslation("FailedValueColumnMissing"), RowClass = "import-summary-red" } },
                { "Failed - Unknown error in transfer stage", new ImportSummaryStatus() { Message = _translationService.GetTranslation("FailedToTransfer"), RowClass = "import-summary-red" } },
                { "Failed - Transfer Initialisation", new ImportSummaryStatus() { Message = _translationService.GetTranslation("FailedToInitialiseTransfer"), RowClass = "import-summary-red" } },
                { "Failed - Unable to convert to Table from Raw", new ImportSummaryStatus() { Message = _translationService.GetTranslation("FailedToConvertToTable"), RowClass = "import-summary-red" } },
                { "Failed - Error whist looking for header row", new ImportSummaryStatus() { Message = _translationService.GetTranslation("FailedErrorUnknownAtHeaderSearch"), RowClass = "import-summary-red" } },
                { "Failed - Unable to find header row", new ImportSummaryStatus() { Message = _translationService.GetTranslation("FailedToFindHeaderRow"), RowClass = "import-summary-red" } },
                { "Failed - Error whilst combining header rows", new ImportSummaryStatus() { Message = _translationService.GetTranslation("FailedToCombineHeaderRows"), RowClass = "import-summary-red" } },
                { "Failed - Error whilst applying header aliases", new ImportSummaryStatus() { Message = _translationService.GetTranslation("FailedToApplyHeaderAliases"), RowClass = "import-summary-red" } },
                { "Failed - Error whilst mapping column types", new ImportSummaryStatus() { Message = _translationService.GetTranslation("FailedToMapColumnTypes"), RowClass = "import-summary-red" } },
                { "Partial Failure - unknown error casting sDate", new ImportSummaryStatus() { Message = _translationService.GetTranslation("PartialFailureErrorUnknownDate"), RowClass = "import-summary-red" } },
                { "Failed - Error during validation and commit phase", new ImportSummaryStatus() { Message = _translationService.GetTranslation("FailedToCommit"), RowClass = "import-summary-red" } },
                { "Duplicate of previous file", new ImportSummaryStatus() { Message = _translationService.GetTranslation("DuplicateOfPreviousFile"), RowClass = "import-summary-yellow" } },
                { "File Uploaded", new ImportSummaryStatus() { Message = _translationService.GetTranslation("BATCHSTATUS_FileUploaded"), RowClass = "import-summary-green" } },
                { "File Uploaded and Linked", new ImportSummaryStatus() { Message = _translationService.GetTranslation("BATCHSTATUS_FileUploadedAndLinked"), RowClass = "import-summary-green" } },
                { "<1", new ImportSummaryStatus() { Message = "<1", RowClass = "import-summary-green" } },
                { "2-5", new ImportSummaryStatus() { Message = "2-5", RowClass = "import-summary-green" } },
                { "6-10", new ImportSummaryStatus() { Message = "6-10", RowClass = "import-summary-yellow" } },
                { "11-20", new ImportSummaryStatus() { Message = "11-20", RowClass = "import-summary-yellow" } },
                { "21-30", new ImportSummaryStatus() { Message = "21-30", RowClass = "import-summary-red" } },
                { "31+", new ImportSummaryStatus() { Message = "31+", RowClass = "import-summary-red" } },
            };
        }
    }
}
