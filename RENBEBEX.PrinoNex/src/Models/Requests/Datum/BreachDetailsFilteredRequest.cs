/*
 * Carries a filtered, sorted and paged query for breach details on an event date.
 */
using RENBEBEX.BOL.Domain.Enums.Thresholds;
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Requests.Datum
{
    public class BreachDetailsFilteredRequest
    {
        public DateTime EventDate { get; set; }
        /// <summary>
        /// Importances starts as an empty list rather than null.
        /// </summary>
        public IEnumerable<BreachImportance> Importances { get; set; } = new List<BreachImportance>();
        /// <summary>
        /// Page is a long while PageLength is an int; both default to zero.
        /// </summary>
        public long Page { get; set; }
        public int PageLength { get; set; }
        /// <summary>
        /// Sort strings default to empty rather than null.
        /// </summary>
        public string SortDirection { get; set; } = string.Empty;
        public string SortField { get; set; } = string.Empty;
    }
}
