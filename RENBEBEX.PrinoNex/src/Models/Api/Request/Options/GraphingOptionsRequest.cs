/*
 * Graph settings: long-name display switches, a record limit and wind rose defaults.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Options
{
    public class GraphingOptionsRequest
    {
        public bool UseSamplePointLongName { get; set; }
        public bool UseVariableLongName { get; set; }
        public int MaxRecords { get; set; }
        public int DefaultWindRoseSegments { get; set; }
        /// <summary>
        /// The wind rose minimum and maximum speeds are independent ints, and nothing here checks
        /// that the minimum is below the maximum.
        /// </summary>
        public int WindRoseSpeedMin { get; set; }
        public int WindRoseSpeedMax { get; set; }
    }
}
