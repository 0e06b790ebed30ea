/*
 * Holds graphing settings; PolarVariableMin and PolarVariableMax are independent ints, so nothing
 * here keeps Min below Max.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Options
{
    public class GraphingOptionsRequest
    {
        public bool UseSamplePointLongName { get; set; }

        public bool UseVariableLongName { get; set; }

        public int MaxRecords { get; set; }

        public int DefaultPolarSegments { get; set; }

        public int PolarVariableMin { get; set; }

        public int PolarVariableMax { get; set; }
    }
}
