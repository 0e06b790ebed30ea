/*
 * One depth-ranged log entry, used by the sample point request for both lithology and fill lists,
 * with a code, description and optional survey details.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.SamplePoints
{
    public class SamplePointLogItemRequest
    {
        public int Id { get; set; }
        /// <summary>
        /// Nullable depths, unlike the construction entry, so an unspecified depth stays null
        /// rather than 0.
        /// </summary>
        public double? DepthFrom { get; set; }
        public double? DepthTo { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public DateTime? SurveyDate { get; set; }
        public string Surveyor { get; set; }
        public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; set; }
    }
}
