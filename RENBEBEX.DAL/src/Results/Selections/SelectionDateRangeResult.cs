/*
 * Holds a date range whose start and end are each nullable, so either end can be open.
 */
using RENBEBEX.DAL.Entities;
using System;

namespace RENBEBEX.DAL.Results.Selections
{
    public class SelectionDateRangeResult
    {
        public DateTime? dtStart { get; set; }
        public DateTime? dtEnd { get; set; }
    }
}
