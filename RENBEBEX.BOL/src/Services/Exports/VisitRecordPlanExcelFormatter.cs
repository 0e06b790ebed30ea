/*
 * Writes an Excel plan of which suite variables are scheduled, with one worksheet per site and one
 * row per sample point. ExportStart builds four fixed columns plus one per month between the start
 * and end date arguments, keeping _monthlyColumns and _monthlyValues aligned. ExportRow expects
 * rows sorted by site and sample point and flushes the finished group with WriteOutValues when
 * either changes. It then files the row's suite variable under weekly, fortnightly or its planned
 * month. ExportComplete flushes the last group before the base class finishes the document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENBEBEX.BOL.Domain.Enums.Exports;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Interfaces.Services.Exports;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Services.Exports
{
    public class VisitRecordPlanExcelFormatter : ExcelFormatter, IFormatter
    {
        /// <summary>
        /// Column positions within each data row; arguments 0 and 1 of ExportStart are the start
        /// and end dates.
        /// </summary>
        private const int _siteIndex = 0;
        private const int _samplePointIndex = 1;
        private const int _suiteVariableIndex = 2;
        private const int _typeIndex = 3;
        private const int _plannedDateIndex = 4;

        private readonly ITranslationService _translationService;

        private List<ExportColumn> _columns = new List<ExportColumn>();
        private List<DateTime> _monthlyColumns = new List<DateTime>();

        private string _currentSite = string.Empty;
        private string _currentSamplePoint = string.Empty;

        /// <summary>
        /// Suite variable names gathered for the current sample point. Duplicates are kept here and
        /// removed only when the row is written.
        /// </summary>
        private List<string> _weeklyValues = new List<string>();
        private List<string> _fortNightlyValues = new List<string>();
        /// <summary>
        /// One list per month column, in the order of _monthlyColumns.
        /// </summary>
        private List<List<string>> _monthlyValues = new List<List<string>>();

        public VisitRecordPlanExcelFormatter(IWebExcelDirectoryService webExcelDirectoryService, IExcelService excelService, ITranslationService translationService) : base(webExcelDirectoryService, excelService, translationService)
        {
            _translationService = translationService;
        }

        /// <summary>
        /// Months are counted from the first of the start month through the end date. The do-while
        /// adds at least one month even when the end date comes first.
        /// </summary>
        public new void ExportStart(ExportConfiguration configuration, object[] arguments)
        {
            base.ExportStart(configuration, arguments);
            int order = 0;
            _columns.Add(new ExportColumn { DataType = "text", Name = _translationService.GetTranslation("Site"), Order = order });
            order++;
            _columns.Add(new ExportColumn { DataType = "text", Name = _translationService.GetTranslation("SamplePoint"), Order = order });
            order++;
            _columns.Add(new ExportColumn { DataType = "text", Name = _translationService.GetTranslation("Weekly"), Order = order });
            order++;
            _columns.Add(new ExportColumn { DataType = "text", Name = _translationService.GetTranslation("Fortnightly"), Order = order });
            var startDate = (DateTime)arguments[0];
            var endDate = (DateTime)arguments[1];
            var date = new DateTime(startDate.Year, startDate.Month, 1, 0, 0, 0, startDate.Kind);
            do
            {
                order++;
                _columns.Add(new ExportColumn { DataType = "text", Name = date.ToString("MMM-yy", System.Globalization.CultureInfo.CurrentCulture), Order = order });
                _monthlyColumns.Add(date);
                _monthlyValues.Add(new List<string>());
                date = date.AddMonths(1);
            } while (date <= endDate);
        }

        public void ExportHeader(Stream outputStream, IEnumerable<ExportColumn> columns, bool includeHeader)
        {

        }

        /// <summary>
        /// The previous group is written before the site or sample point fields change, so it
        /// carries the old labels. A new site also opens a new sheet, and a site seen again after
        /// another gets a second sheet, so input must be sorted.
        /// </summary>
        public void ExportRow(Stream outputStream, ExportData data)
        {
            ArgumentNullException.ThrowIfNull(data);
            var rowData = data.GetData()!;
            if (string.IsNullOrEmpty(_currentSite))
            {
                _currentSite = rowData[_siteIndex]!.ToString()!;
                _currentSamplePoint = rowData[_samplePointIndex]!.ToString()!;
                StartANewSheet(_currentSite);
            }
            else if (_currentSite != rowData[_siteIndex]!.ToString())
            {
                WriteOutValues();
                _currentSite = rowData[_siteIndex]!.ToString()!;
                _currentSamplePoint = rowData[_samplePointIndex]!.ToString()!;
                StartANewSheet(_currentSite);
            }
            else if (_currentSamplePoint != rowData[_samplePointIndex]!.ToString())
            {
                WriteOutValues();
                _currentSamplePoint = rowData[_samplePointIndex]!.ToString()!;
            }
            // Rows marked "Not Reqd" add nothing, but they can still close a group above.
            if (rowData[_suiteVariableIndex]!.ToString() != "Not Reqd")
            {
                switch (rowData[_typeIndex])
                {
                    case "X: Exclude":
                        //do nothing
                        break;
                    case "A: Weekly":
                        _weeklyValues.Add(rowData[_suiteVariableIndex]!.ToString()!);
                        break;
                    case "B: Fortnightly":
                        _fortNightlyValues.Add(rowData[_suiteVariableIndex]!.ToString()!);
                        break;
                    case "C: Main":
                        AddMonthlyToList((DateTime)rowData[_plannedDateIndex]!, rowData[_suiteVariableIndex]!.ToString()!);
                        break;
                    // Any unknown type string aborts the export with an ArgumentException.
                    default:
                        throw new ArgumentException($"Unknown Type - {rowData[_typeIndex]}");
                }
            }
        }


        /// <summary>
        /// Flushes the last group; nothing is written when no row arrived.
        /// </summary>
        public new void ExportComplete(Stream outputStream)
        {
            if (!string.IsNullOrEmpty(_currentSite))
            {
                WriteOutValues();
            }
            base.ExportComplete(outputStream);
        }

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
            cell = (GetCell(CellValueType.Text, string.Join(", ", _weeklyValues.Distinct())));
            cell.Fill = _weeklyValues.Count == 0 ? CellFillType.Grey : CellFillType.None;
            cells.Add(cell);
            // fortnightly
            cell = (GetCell(CellValueType.Text, string.Join(", ", _fortNightlyValues.Distinct())));
            cell.Fill = _fortNightlyValues.Count == 0 ? CellFillType.Grey : CellFillType.None;
            cells.Add(cell);

            foreach (var monthlyValue in _monthlyValues)
            {
                cell = (GetCell(CellValueType.Text, string.Join(", ", monthlyValue.Distinct())));
                cell.Fill = monthlyValue.Count == 0 ? CellFillType.Grey : CellFillType.None;
                cells.Add(cell);
            }

            // If AddWorksheetDataRow returns false, a new worksheet with the same site name and
            // columns is added and the row is written there.
            if (!ExcelDocumentService.AddWorksheetDataRow(cells!))
            {
                AddWorkSheet(_currentSite, _columns);
                ExcelDocumentService.AddWorksheetDataRow(cells!);
            }
            // Lists are cleared, and the month lists are rebuilt one per month column so indexes
            // stay aligned with _monthlyColumns.
            _weeklyValues.Clear();
            _fortNightlyValues.Clear();
            _monthlyValues.Clear();
            foreach (var date in _monthlyColumns)
            {
                _monthlyValues.Add(new List<string>());
            }
        }

        private void StartANewSheet(string sheetName)
        {
            AddWorkSheet(sheetName, _columns);
        }

        /// <summary>
        /// Searches the month columns linearly by month and year and ignores a date outside the
        /// exported months. The do-while reads element 0 first, which is safe only because
        /// ExportStart always adds at least one month.
        /// </summary>
        private void AddMonthlyToList(DateTime date, string value)
        {
            int index = -1;
            int i = 0;
            do
            {
                var d = _monthlyColumns.ElementAt(i);
                if (d.Month == date.Month && d.Year == date.Year)
                {
                    index = i;
                }
                i++;
            } while (index == -1 && i < _monthlyColumns.Count);
            if (index != -1)
            {
                _monthlyValues.ElementAt(index).Add(value);
            }
        }
    }
}
