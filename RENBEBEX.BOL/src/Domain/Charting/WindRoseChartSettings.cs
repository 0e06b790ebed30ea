/*
 * Holds the query settings for a wind rose chart: an optional start and end date, a segment count,
 * a minimum and maximum speed, and the site, sample point and speed and direction variable ids.
 * The constructor sets GraphType to WindRose.
 */
using System;
using RENBEBEX.BOL.Domain.Enums.Graphing;

namespace RENBEBEX.BOL.Domain.Charting
{
    /// <summary>
    /// Holds chart settings to query and produce raw data.
    /// </summary>
    public class WindRoseChartSettings : ChartSettings
    {
        public WindRoseChartSettings()
        {
            GraphType = GraphType.WindRose;
        }

        public DateTime? EndDate { get; set; }

        public DateTime? StartDate { get; set; }

        public int NumberOfSegments { get; set; }

        public decimal MinSpeed { get; set; }

        public decimal MaxSpeed { get; set; }

        public int SiteId { get; set; }

        public int SamplePointId { get; set; }

        public int WindSpeedVariableId { get; set; }

        public int WindDirectionVariableId { get; set; }
    }
}
