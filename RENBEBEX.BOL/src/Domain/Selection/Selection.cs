/*
 * Describes a saved selection by id and name, with a date option, an explicit start and end date,
 * and a multiple-plus-unit pair.
 */
using System;

using RENBEBEX.BOL.Domain.Enums.Selection;

namespace RENBEBEX.BOL.Domain.Selection
{
    public class Selection
    {
        /// <summary>
        /// Shared bounds of 1 January 1800 and 31 December 3000; they are get-only, so callers
        /// cannot replace them.
        /// </summary>
        public static DateTime MinDate { get; } = new DateTime(1800, 1, 1);

        public static DateTime MaxDate { get; } = new DateTime(3000, 12, 31);

        public int Id { get; set; }

        public string Name { get; set; }

        public DateOption DateOption { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public int DateMultiple { get; set; }

        public DateMultipleUnit DateMultipleUnit { get; set; }
    }
}
