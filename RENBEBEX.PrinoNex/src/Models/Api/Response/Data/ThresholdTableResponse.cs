/*
 * Wraps a sequence of threshold limits under a Data property.
 */
using RENBEBEX.BOL.Domain.Enums.Thresholds;
using System.Collections;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Data
{
    public class ThresholdTableResponse
    {
        public IEnumerable<ThresholdLimitResponse> Data { get; set; }
    }
}
