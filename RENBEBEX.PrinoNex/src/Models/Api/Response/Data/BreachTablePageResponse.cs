/*
 * One page of breach rows for a paged table, together with the number of the last page.
 */
using RENBEBEX.BOL.Domain.Enums.Thresholds;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Data
{
    public class BreachTablePageResponse
    {
        /// <summary>
        /// Both values are set only here because their setters are private; data is kept as the
        /// same collection that is passed in.
        /// </summary>
        public BreachTablePageResponse(ICollection<BreachDetailsResponse> data, long lastPage)
        {
            Last_page = lastPage;
            Data = data;
        }

        public long Last_page { get; private set; }

        public ICollection<BreachDetailsResponse> Data { get; private set; }
    }
}
