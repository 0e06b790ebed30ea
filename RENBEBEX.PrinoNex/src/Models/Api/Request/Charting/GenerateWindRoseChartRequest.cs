/*
 * Wind rose settings: one sample point and site, separate wind speed and wind direction variables,
 * a segment count, decimal MinSpeed and MaxSpeed values, and an optional start and end.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Charting
{
    public class GenerateWindRoseChartRequest
    {
        public int Id { get; set; }
        public GraphSubType GraphSubType { get; set; }
        public GraphType GraphType { get; set; }
        public int SamplePointId { get; set; }
        public int WindSpeedVariableId { get; set; }
        public int WindDirectionVariableId { get; set; }
        public int NumberOfSegments { get; set; }
        public Decimal MinSpeed { get; set; }
        public Decimal MaxSpeed { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
        public int SiteId { get; set; }
    }
}
