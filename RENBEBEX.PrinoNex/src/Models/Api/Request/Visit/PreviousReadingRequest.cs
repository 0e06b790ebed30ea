using System;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Visit
{
    /// <summary>
    /// Represents a previous reading for a variable including value and date
    /// </summary>
    public class PreviousReadingRequest
    {
        /// <summary>
        /// Gets the date of the reading
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Gets the value of the reading
        /// </summary>
        public string Value { get; set; }
    }
}
