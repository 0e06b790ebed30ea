/*
 * Names a summary chart drill-down by category and series id, with an optional date window.
 */
using RENBEBEX.BOL.Interfaces.Domain.Charting;
using System;

namespace RENBEBEX.BOL.Domain.Charting
{

    public class SummaryDrillDownDetails : IDrillDownDetails
    {
        public int CategoryId { get; set; }
        public int SeriesId { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
