/*
 * Builds one page of a selection's cross-tab grid for display. It fetches a DataTable from the
 * selection repository and turns each row into an ExpandoObject holding the fixed sample fields
 * plus one VariableData for each remaining column. Along the way it tracks which columns stayed
 * empty on the page and which breach keys appeared. A variable cell may hold a "~"-separated value
 * whose third part is a numeric level, which GetBreachType maps to a key string. A second
 * repository call divides its first cell by the page size to give the page count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Thresholds;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;

namespace RENBEBEX.BOL.Managers.Selections
{
    public class SelectionTableManager : ISelectionTableManager
    {
        /// <summary>
        /// Index of the first variable column when all seven standard columns are present;
        /// SetupVariableColumnRows starts its loop here.
        /// </summary>
        const int _lastOfStandardColumms = 7;

        private readonly ISelectionRepository _selectionRepository;

        public SelectionTableManager(ISelectionRepository selectionRepository)
        {
            _selectionRepository = selectionRepository;
        }

        public async Task<SelectionTableGridData> GetGridDataAsync(int selectionId, bool mergeSourcesAndRefs, int page, int size, string sortExpression)
        {
            var breaches = new List<string>();
            // Seeded with the seven standard names so each can be removed once any row shows a
            // value; whatever remains after every row is reported as empty.
            var emptyColumns = new List<string>() { "Site", "SamplePoint", "Source", "Date", "SampleReference", "LabReference", "SampleType" };
            // The repository takes a 1-based start row, e.g. page 3 with size 20 gives 41.
            var _start = page == 1 ? 1 : (((page - 1) * size) + 1); //should be 1 when page is 1
            var rowCollection = new List<dynamic>();

            using (var gridData = await _selectionRepository.GetSelectionDataCrossTabAsync(selectionId, false, _start, size, sortExpression, System.Threading.Thread.CurrentThread.CurrentCulture.Name, mergeSourcesAndRefs, false).ConfigureAwait(false))
            {
                //first pass to establish the empty column names
                foreach (DataColumn item in gridData.Columns)
                {
                    // Every table column is added, so variable columns also count as empty until a
                    // row fills them; the Contains check keeps the standard names from being
                    // listed twice.
                    if (!emptyColumns.Contains(item.ColumnName))
                    {
                        emptyColumns.Add(item.ColumnName);
                    }
                }

                for (var i = 0; i < gridData.Rows.Count; i++)
                {
                    var rowItem = gridData.Rows[i];
                    dynamic newRow = new ExpandoObject();
                    // Both helpers remove names from emptyColumns as values appear, and the
                    // variable helper also adds to breaches, so these lists build up across all
                    // rows.
                    SetupStandardRows(emptyColumns, rowItem, newRow, mergeSourcesAndRefs);
                    SetupVariableColumnRows(breaches, emptyColumns, gridData, rowItem, newRow, mergeSourcesAndRefs);
                    rowCollection.Add(newRow);
                }
            }

            // Breaches are sorted ascending by weight, so keyUnknown (-1) comes first and
            // keyHighPriorityBreach last; an unmatched key such as keyUnknown falls to the default
            // weight.
            return new SelectionTableGridData()
            {
                Last_page = await GetPageTotalAsync(selectionId, size, System.Threading.Thread.CurrentThread.CurrentCulture.Name, mergeSourcesAndRefs).ConfigureAwait(false),
                Data = rowCollection,
                EmptyColumns = emptyColumns,
                Breaches = breaches.OrderBy(x => x switch { "keyHighPriorityBreach" => 400, "keyBreach" => 300, "keyWarning" => 200, "keyInternal" => 0, _ => -1 })
            };
        }

        private void SetupVariableColumnRows(List<string> breaches, List<string> emptyColumns, DataTable gridData, DataRow rowItem, dynamic newRow, bool mergeSourcesAndRefs)
        {
            var columnOffset = _lastOfStandardColumms; //this is the number added to the standard numbers so that they're correctly aligned
            if (mergeSourcesAndRefs)
            {
                // When merged, Source, LabReference and SampleReference are not in the table, so
                // the variable columns start at index 4.
                columnOffset -= 3; //offset of amended columns..
            }
            while (columnOffset < gridData.Columns.Count)
            {
                // Each cell is split for display and parsed for a level, e.g. "12.5~x~300" gives
                // Value "12.5" and passes 300 to GetBreachType.
                var variableData = new VariableData()
                {
                    Value = GetCellValue(rowItem[columnOffset].ToString()),
                    BreachValue = GetBreachType(EstablishBreach(rowItem[columnOffset].ToString()))
                };
                AddProperty(newRow, gridData.Columns[columnOffset].ColumnName, variableData);
                // A DBNull cell becomes an empty string through ToString, so only a non-empty
                // value takes the column off the empty list.
                if (!string.IsNullOrEmpty(rowItem[columnOffset].ToString()) && emptyColumns.Contains(gridData.Columns[columnOffset].ColumnName))
                {
                    emptyColumns.Remove(gridData.Columns[columnOffset].ColumnName);
                }
                // Each distinct non-blank key is kept once; the empty string returned for a null
                // level is skipped, but keyUnknown is kept.
                if (!string.IsNullOrWhiteSpace(variableData.BreachValue) && !breaches.Contains(variableData.BreachValue))
                {
                    breaches.Add(variableData.BreachValue);
                }
                columnOffset++;
            }
        }

        private static void SetupStandardRows(List<string> emptyColumns, DataRow rowItem, dynamic newRow, bool mergeSourcesAndRefs)
        {
            // Date is cast directly, so a DBNull or non-DateTime cell throws InvalidCastException;
            // the emptiness check below only tests the raw cell text for emptiness.
            newRow.Date = ((DateTime)rowItem["Date"]).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            CheckEmptyColumns(emptyColumns, rowItem["Date"].ToString(), "Date");
            // The three reference fields are read only when not merged, matching the reduced
            // column offset in SetupVariableColumnRows.
            if (!mergeSourcesAndRefs)
            {
                newRow.LabReference = rowItem["LabReference"].ToString();
                CheckEmptyColumns(emptyColumns, rowItem["LabReference"].ToString(), "LabReference");
            }
            newRow.SamplePoint = rowItem["SamplePoint"].ToString();
            CheckEmptyColumns(emptyColumns, rowItem["SamplePoint"].ToString(), "SamplePoint");
            if (!mergeSourcesAndRefs)
            {
                newRow.SampleReference = rowItem["SampleReference"].ToString();
                CheckEmptyColumns(emptyColumns, rowItem["SampleReference"].ToString(), "SampleReference");
            }
            newRow.SampleType = rowItem["SampleType"].ToString();
            CheckEmptyColumns(emptyColumns, rowItem["SampleType"].ToString(), "SampleType");
            newRow.Site = rowItem["Site"].ToString();
            CheckEmptyColumns(emptyColumns, rowItem["Site"].ToString(), "Site");
            if (!mergeSourcesAndRefs)
            {
                newRow.Source = rowItem["Source"].ToString();
                CheckEmptyColumns(emptyColumns, rowItem["Source"].ToString(), "Source");
            }
        }

        /// <summary>
        /// Goes through the dictionary view so column names known only at run time become
        /// properties; an existing name is overwritten instead of throwing as Add would.
        /// </summary>
        public static void AddProperty(ExpandoObject expando, string propertyName, object propertyValue)
        {
            var expandoDict = (IDictionary<string, object>)expando;
            if (expandoDict.ContainsKey(propertyName))
            {
                expandoDict[propertyName] = propertyValue;
            }
            else
            {
                expandoDict.Add(propertyName, propertyValue);
            }
        }

        private static void CheckEmptyColumns(List<string> emptyColumns, string rowValue, string item)
        {
            if (!string.IsNullOrEmpty(rowValue) && emptyColumns.Contains(item))
            {
                emptyColumns.Remove(item);
            }
        }

        /// <summary>
        /// Returns the text before the first "~", e.g. "5~a~2" gives "5"; text without "~" is
        /// returned whole.
        /// </summary>
        private static string GetCellValue(string value)
        {
            if (value.Contains('~'))
            {
                var parts = value.Split('~');
                if (parts.Length >= 2)
                {
                    return parts[0];
                }
            }
            return value;
        }

        /// <summary>
        /// A level is read only when there are exactly three parts, so "1~2" and "1~2~3~4" give
        /// null; int.Parse throws on a non-numeric third part.
        /// </summary>
        private static int? EstablishBreach(string value)
        {
            if (value.Contains('~'))
            {
                var parts = value.Split('~');
                if (parts.Length != 3)
                {
                    return null;
                }
                // Values starting with "&lt;" never carry a level.
                if (!value.StartsWith("&lt;"))
                {
                    return int.Parse(parts[2], CultureInfo.InvariantCulture);
                }
            }
            return null;
        }
        /// <summary>
        /// The cases are tested from the highest threshold down and the first match wins, so
        /// reordering them changes the labels; negative levels become keyUnknown and a null level
        /// gives an empty string.
        /// </summary>
        public static string GetBreachType(int? breachValue)
        {
            var result = "";
            if (breachValue.HasValue) //null if no breach indicator
            {
                switch (breachValue)
                {
                    case var d when d >= (int)BreachImportance.HighPriorityBreach:
                        result = "keyHighPriorityBreach";
                        break;
                    case var d when d >= (int)BreachImportance.Breach:
                        result = "keyBreach";
                        break;
                    case var d when d >= (int)BreachImportance.Warning:
                        result = "keyWarning";
                        break;
                    case var d when d >= 0:
                        result = "keyInternal";
                        break;
                    default:
                        result = "keyUnknown";
                        break;
                }
            }
            return result;
        }

        private async Task<int> GetPageTotalAsync(int selectionId, int size, string culture, bool aggregateSourceAndRefs)
        {
            // Asks for a single row starting at row 1 with no sort, using the same culture and
            // merge flag as the page request.
            using (var gridData = await _selectionRepository.GetSelectionDataCrossTabAsync(selectionId, false, 1, 1, "", culture, aggregateSourceAndRefs, false).ConfigureAwait(false))
            {
                if (gridData is not null)
                {
                    // The first cell is divided by the page size and rounded up, e.g. 45 with size
                    // 20 gives 2.25, which becomes 3; a count of 0 still reports one page.
                    var total = (int)Math.Ceiling(Convert.ToDouble(gridData.Rows[0][0], CultureInfo.InvariantCulture) / Convert.ToDouble(size));
                    return total == 0 ? 1 : total;
                }
                return 1;
            }
        }

        /// <summary>
        /// Stored under each variable column's name in the row expando, carrying the display value
        /// and the breach key.
        /// </summary>
        private struct VariableData
        {
            public string BreachValue { get; set; }
            public string Value { get; set; }
        }
    }
}
