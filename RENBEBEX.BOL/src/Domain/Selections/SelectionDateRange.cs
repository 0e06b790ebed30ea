/*
 * An optional start and end; either may be null.
 */
namespace RENBEBEX.BOL.Domain.Selections
{
    using System;

    public class SelectionDateRange
    {
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
    }
}
