/*
 * One page of list-table rows, together with the number of the last page and the breach types
 * found on that page.
 */
using RENBEBEX.BOL.Managers.Selections;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Data
{
    public class ListTablePageResponse
    {
        public ListTablePageResponse(ICollection<ListTableRow> data, long lastPage)
        {
            Last_page = lastPage;
            Data = data;
            
            // Breaches takes each distinct BreachLimit present in the rows, sorts them in
            // ascending order and names each one through SelectionTableManager.GetBreachType,
            // skipping rows with no limit; for limits 3, 1, 3 and null, it calls GetBreachType for
            // 1 and then for 3.
            Breaches = data.Where(x => x.BreachLimit.HasValue).Select(x => x.BreachLimit.GetValueOrDefault()).Distinct().OrderBy(x => x)
                .Select(x => SelectionTableManager.GetBreachType(x)).ToList();
        }

        /// <summary>
        /// LastRow has a public setter and is not set by the constructor, so it stays 0 unless it
        /// is assigned.
        /// </summary>
        public long LastRow { get; set; }

        public long Last_page { get; private set; }

        public ICollection<ListTableRow> Data { get; private set; }
        public ICollection<string> Breaches { get; private set; }
    }
}
