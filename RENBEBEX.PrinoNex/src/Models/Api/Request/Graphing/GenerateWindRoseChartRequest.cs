/*
 * Graph request for a wind rose at one sample point, naming the speed and direction variables, the
 * segment count and the speed range.
 */
using System.Web;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Graphing
{
    public class GenerateWindRoseChartRequest : GenerateGraphRequest
    {
        public int SamplePointId { get; set; }
        public int WindSpeedVariableId { get; set; }
        public int WindDirectionVariableId { get; set; }
        public int NumberOfSegments { get; set; }
        public decimal MinSpeed { get; set; }
        public decimal MaxSpeed { get; set; }
    }
}
