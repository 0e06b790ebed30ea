/*
 * Holds one page of list table rows for output. The constructor stores the rows and the page
 * count, and derives Breaches, the breach types found on the page, through
 * SelectionTableManager.GetBreachType.
 */
using RENBEBEX.BOL.Managers.Selections;

namespace RENBEBEX.PrinoNex.Models.Responses.Datum
{
    public class ListTablePageResponse
    {
        public ListTablePageResponse(ICollection<ListTableRow> data, long lastPage)
        {
            Last_page = lastPage;
            Data = data;
            // Rows with no BreachLimit are skipped, and the rest are de-duplicated and sorted
            // ascending before mapping. For example, limits 3, null, 1, 3 give 1, 3 and so two
            // strings. Distinctness applies to the number, not the mapped text. data must not be
            // null, since Where is called on it.
            Breaches = data.Where(x => x.BreachLimit.HasValue).Select(x => x.BreachLimit.GetValueOrDefault()).Distinct().OrderBy(x => x).Select(x => SelectionTableManager.GetBreachType(x)).ToList();
        }

        /// <summary>
        /// Not set by the constructor; it stays 0 unless assigned afterwards.
        /// </summary>
        public long LastRow { get; set; }

        public long Last_page { get; private set; }

        public ICollection<ListTableRow> Data { get; private set; }

        public ICollection<string> Breaches { get; private set; }
    }

    public class ListTableRow
    {
        public string Site { get; set; }
        public string SamplePoint { get; set; }
        public string Variable { get; set; }
        public string? Source { get; set; }
        public DateTime Date { get; set; }
        public string Value { get; set; }
        public double? NumericValue { get; set; }
        public string? Tag { get; set; }
        public string? SampleRef { get; set; }
        public string? SampleType { get; set; }
        public string? LabRef { get; set; }
        public long Id { get; set; }
        public string? Comment { get; set; }
        public int? BreachLimit { get; set; }
        public string? BreachInfo { get; set; }
        public string? DataQualifier { get; set; }
    }
}
