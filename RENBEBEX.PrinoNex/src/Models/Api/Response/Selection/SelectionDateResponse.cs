/*
 * A selection's date option with optional start and end dates and its text form.
 */
using System;

using RENBEBEX.BOL.Domain.Enums.Selections;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Selection
{
    public class SelectionDateResponse
    {
        public DateOption DateType { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string DateText { get; set; }
    }
}
