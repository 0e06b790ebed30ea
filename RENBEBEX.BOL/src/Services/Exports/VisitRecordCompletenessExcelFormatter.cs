/*
 * Writes an Excel report of how completely planned sampling was recorded, with one worksheet per
 * site and one row per sample point. ExportStart must run first: it sets the author and builds
 * four fixed columns plus one per month, keeping MonthlyColumns and _monthlyValues the same length
 * and order. ExportRow then takes rows in site and sample point order. When either value changes,
 * it flushes the finished group with WriteOutValues, then adds the row to the weekly, fortnightly
 * or monthly tallies. ExportComplete flushes the last group before the base class finishes the
 * document, and cell comments target _currentRow, the row the next flush writes.
 */
using RENBEBEX.BOL.Domain.Enums.Exports;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Services.Exports;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RENBEBEX.BOL.Services.Exports
{
    public class VisitRecordCompletenessExcelFormatter : ExcelFormatter, IFormatter
    {
        /// <summary>
        /// Index into the ExportStart arguments, whose entries 0 and 1 are the start and end dates;
        /// the other constants index columns of each data row.
        /// </summary>
        private const int _userNameArgumentIndex = 7;
        private const int _siteIndex = 4;
        private const int _samplePointIndex = 5;
        private const int _suiteVariableIndex = 2;
        private const int _typeIndex = 11;
        private const int _plannedDateIndex = 0;
        private const int _textIndex = 6;
        private const int _sampleCommentIndex = 9;

        private ITranslationService _translationService;
        private readonly IExcelReferenceService _excelReferenceService;
        private readonly Func<string, GatewayUser> _userFactory;

        /// <summary>
        /// Shared by every worksheet this formatter adds, since AddWorkSheet receives it for each
        /// site.
        /// </summary>
        protected ICollection<ExportColumn> Columns { get; } = [];
        protected ICollection<DateTime> MonthlyColumns { get; } = [];

        /// <summary>
        /// Empty means no row has been seen yet. ExportRow uses this to spot the first row, and
        /// ExportComplete uses it to skip flushing an empty export.
        /// </summary>
        private string _currentSite = string.Empty;
        private string _currentSamplePoint = string.Empty;

        /// <summary>
        /// One entry per month column, in the same order as MonthlyColumns, replaced with fresh
        /// counts after each flush.
        /// </summary>
        private List<MonthlyCounts> _monthlyValues = [];

        /// <summary>
        /// Running tallies for the current sample point, zeroed by WriteOutValues.
        /// </summary>
        private double _weeklyExpected = 0;
        private double _weeklyFound = 0;
        private double _fortNightlyExpected = 0;
        private double _fortNightlyFound = 0;

        /// <summary>
        /// Tally for one month of one sample point. SampleComment holds the comment of the last
        /// Main row seen for that month, even when it is empty.
        /// </summary>
        private class MonthlyCounts
        {
            public double Expected = 0;
            public double Found = 0;
            public string? SampleComment;
        }

        /// <summary>
        /// Worksheet row the next flush will write, used as the target for cell comments. It is
        /// reset to 2 for each new sheet and advanced after each flush.
        /// </summary>
        private int _currentRow = 2;

        public VisitRecordCompletenessExcelFormatter(IWebExcelDirectoryService webExcelDirectoryService, IExcelService excelService, ITranslationService translationService, IExcelReferenceService excelReferenceService, Func<string, GatewayUser> userFactory) : base(webExcelDirectoryService, excelService, translationService)
        {
            _translationService = translationService;
            _excelReferenceService = excelReferenceService;
            _userFactory = userFactory;
        }

        /// <summary>
        /// Builds the fixed columns and then one column per month from the start date through the
        /// end date. The do-while always adds at least one month, even when the end date is before
        /// the start date. Months are counted from the first of the start month, so 15 Jan to
        /// 10 Mar gives Jan, Feb and Mar.
        /// </summary>
        public new void ExportStart(ExportConfiguration configuration, object[] arguments)
        {
            base.ExportStart(configuration, arguments);

            // The user is looked up by the string form of argument 7 and named as the document
            // author.
            var user = _userFactory.Invoke(arguments[_userNameArgumentIndex].ToString()!);
            SetAuthor(user.FirstName + " " + user.Surname);

            int order = 0;
            Columns.Add(new ExportColumn { DataType = "text", Name = _translationService.GetTranslation("Site"), Order = order });
            order++;
            Columns.Add(new ExportColumn { DataType = "text", Name = _translationService.GetTranslation("SamplePoint"), Order = order });
            order++;
            Columns.Add(new ExportColumn { DataType = "text", Name = _translationService.GetTranslation("Weekly"), Order = order });
            order++;
            Columns.Add(new ExportColumn { DataType = "text", Name = _translationService.GetTranslation("Fortnightly"), Order = order });
            var startDate = (DateTime)arguments[0];
            var endDate = (DateTime)arguments[1];
            var date = new DateTime(startDate.Year, startDate.Month, 1, 0, 0, 0, startDate.Kind);
            do
            {
                order++;
                Columns.Add(new ExportColumn { DataType = "text", Name = date.ToString("MMM-yy", System.Globalization.CultureInfo.CurrentCulture), Order = order });
                MonthlyColumns.Add(date);
                _monthlyValues.Add(new MonthlyCounts());
                date = date.AddMonths(1);
            } while (date <= endDate);
        }

        public void ExportHeader(Stream outputStream, IEnumerable<ExportColumn> columns, bool includeHeader)
        {
        }

        /// <summary>
        /// Order matters here: the previous group is flushed before the site or sample point fields
        /// are overwritten, so WriteOutValues labels it with the old values. A new site flushes and
        /// opens a new sheet, while a new sample point at the same site only flushes. Rows must
        /// arrive sorted, because a site or point seen again after another one starts an extra
        /// sheet or row.
        /// </summary>
        public void ExportRow(Stream outputStream, ExportData data)
        {
            ArgumentNullException.ThrowIfNull(data);
            var rowData = data.GetData()!;
            if (string.IsNullOrEmpty(_currentSite))
            {
                _currentSite = rowData[_siteIndex].ToString()!;
                _currentSamplePoint = rowData[_samplePointIndex].ToString()!;
                StartANewSheet(_currentSite);
            }
            else if (_currentSite != rowData[_siteIndex].ToString())
            {
                WriteOutValues();
                _currentSite = rowData[_siteIndex].ToString()!;
                _currentSamplePoint = rowData[_samplePointIndex].ToString()!;
                StartANewSheet(_currentSite);
            }
            else if (_currentSamplePoint != rowData[_samplePointIndex].ToString())
            {
                WriteOutValues();
                _currentSamplePoint = rowData[_samplePointIndex].ToString()!;
            }
            // Rows whose suite variable is "Not Reqd" are not counted, but they can still close a
            // group above.
            if (rowData[_suiteVariableIndex].ToString() != "Not Reqd")
            {
                switch (rowData[_typeIndex])
                {
                    case "X: Exclude":
                        //do nothing  
                        break;
                    case "A: Weekly":
                        _weeklyExpected++;
                        //text has something then found
                        if (rowData[_textIndex] != DBNull.Value && !string.IsNullOrEmpty(rowData[_textIndex].ToString()))
                        {
                            _weeklyFound++;
                        }
                        break;
                    case "B: Fortnightly":
                        _fortNightlyExpected++;
                        if (rowData[_textIndex] != DBNull.Value && !string.IsNullOrEmpty(rowData[_textIndex].ToString()))
                        {
                            _fortNightlyFound++;
                        }
                        break;
                    case "C: Main":
                        AddMonthlyToList(rowData);
                        break;
                    // Any other type string aborts the export with an ArgumentException.
                    default:
                        throw new ArgumentException($"Unknown Type - {rowData[_typeIndex]}");
                }
            }
        }

        /// <summary>
        /// Writes the last group, which ExportRow never flushes because no later row changes the
        /// site. It is skipped when no row arrived.
        /// </summary>
        public new void ExportComplete(Stream outputStream)
        {
            if (!string.IsNullOrEmpty(_currentSite))
            {
                WriteOutValues();
            }
            base.ExportComplete(outputStream);
        }

        /// <summary>
        /// Builds one output row: site, sample point, the weekly and fortnightly found/expected
        /// ratios, then one cell per month. Ratios are written as current-culture text in cells
        /// typed as percentages; 2 found of 3 expected gives the text of about 0.667. A tally with
        /// nothing expected gives an empty grey cell.
        /// </summary>
        private void WriteOutValues()
        {
            var cells = new List<ExcelCell>();
            // site
            var cell = GetCell(CellValueType.Text, _currentSite);
            cells.Add(cell);
            // sample point
            cell = GetCell(CellValueType.Text, _currentSamplePoint);
            cells.Add(cell);
            // weekly
            string weeklyValue = string.Empty;
            if (_weeklyExpected != 0d)
            {
                weeklyValue = (_weeklyFound / _weeklyExpected).ToString(System.Globalization.CultureInfo.CurrentCulture);
            }
            cell = GetCell(CellValueType.Percentage, weeklyValue);
            cell.Fill = string.IsNullOrEmpty(weeklyValue) ? CellFillType.Grey : CellFillType.None;
            cells.Add(cell);
            // fortnightly
            string fortnightlyValue = string.Empty;
            if (_fortNightlyExpected != 0d)
            {
                fortnightlyValue = (_fortNightlyFound / _fortNightlyExpected).ToString(System.Globalization.CultureInfo.CurrentCulture);
            }
            cell = GetCell(CellValueType.Percentage, fortnightlyValue);
            cell.Fill = string.IsNullOrEmpty(fortnightlyValue) ? CellFillType.Grey : CellFillType.None;
            cells.Add(cell);

            foreach (var monthlyValue in _monthlyValues)
            {
                string value = string.Empty;
                CellFillType fillType = CellFillType.None;
                CellValueType cellValueType = CellValueType.Text;

                // For a month with expected rows, the sample comment replaces the ratio when
                // nothing was found and a comment exists. Without a comment, a zero ratio is
                // filled yellow. A month with nothing expected stays empty and grey.
                if (monthlyValue.Expected > 0)
                {
                    //if found is zero and there is a comment
                    if (monthlyValue.Found == 0 && !string.IsNullOrEmpty(monthlyValue.SampleComment))
                    {
                        value = monthlyValue.SampleComment;
                    }
                    else
                    {
                        value = (monthlyValue.Found / monthlyValue.Expected).ToString(System.Globalization.CultureInfo.CurrentCulture);
                        cellValueType = CellValueType.Percentage;
                        // set to yellow if not found
                        if (monthlyValue.Found == 0)
                        {
                            fillType = CellFillType.Yellow;
                        }
                    }
                }
                else
                {
                    fillType = CellFillType.Grey;
                }
                cell = GetCell(cellValueType, value);
                cell.Fill = fillType;
                cells.Add(cell);
            }

            // When AddWorksheetDataRow returns false, another worksheet with the site's name and
            // the same columns is added, _currentRow is reset to 2, and the row is written there.
            if (!ExcelDocumentService.AddWorksheetDataRow(cells!))
            {
                AddWorkSheet(_currentSite, Columns);
                _currentRow = 2;
                ExcelDocumentService.AddWorksheetDataRow(cells!);
            }
            // After writing, _currentRow moves on and every tally is reset. _monthlyValues is
            // rebuilt with one empty count per month column so its indexes keep matching
            // MonthlyColumns.
            _currentRow++;
            _weeklyExpected = 0d;
            _weeklyFound = 0d;
            _fortNightlyExpected = 0d;
            _fortNightlyFound = 0d;
            _monthlyValues.Clear();
            foreach (var date in MonthlyColumns)
            {
                _monthlyValues.Add(new MonthlyCounts());
            }
        }

        /// <summary>
        /// Opens a sheet named after the site with the shared columns and restarts row numbering at
        /// 2.
        /// </summary>
        private void StartANewSheet(string sheetName)
        {
            AddWorkSheet(sheetName, Columns);
            _currentRow = 2;
        }

        /// <summary>
        /// Finds the month column for the row's planned date by year and month, and drops dates
        /// outside the exported range without counting them. The do-while reads element 0 before
        /// checking the count, so it relies on ExportStart having added at least one month.
        /// </summary>
        private void AddMonthlyToList(object?[] rowData)
        {
            var date = (DateTime)rowData[_plannedDateIndex]!;
            int monthIndex = -1;
            int currentIndex = 0;
            do
            {
                var currentDate = MonthlyColumns.ElementAt(currentIndex);
                if (currentDate.Month == date.Month && currentDate.Year == date.Year)
                {
                    monthIndex = currentIndex;
                }
                currentIndex++;
            } while (monthIndex == -1 && currentIndex < MonthlyColumns.Count);
            if (monthIndex != -1)
            {
                var monthlyCount = _monthlyValues.ElementAt(monthIndex);
                monthlyCount.Expected++;
                // Skips the four fixed columns, so month index 0 gives 5 and index 2 gives 7; this
                // value is passed to ToCellReference with _currentRow.
                int monthColumnOffset = 4 + (monthIndex + 1);
                // Each Main row appends a comment of the form "suite variable = text", or "= the
                // translated NotFound", to the month cell of the row being built.
                if (rowData[_textIndex] != DBNull.Value && !string.IsNullOrEmpty(rowData[_textIndex]!.ToString()))
                {
                    monthlyCount.Found++;
                    AppendComment(_excelReferenceService.ToCellReference(monthColumnOffset, _currentRow), $"{rowData[_suiteVariableIndex]} = {rowData[_textIndex]}");
                }
                else
                {
                    AppendComment(_excelReferenceService.ToCellReference(monthColumnOffset, _currentRow), $"{rowData[_suiteVariableIndex]} = {_translationService.GetTranslation("NotFound")}");
                }
                // Every Main row for the month overwrites this, so the last row's comment is kept;
                // a DBNull comment becomes an empty string through ToString.
                monthlyCount.SampleComment = rowData[_sampleCommentIndex]!.ToString()!;
            }
        }
    }
}
