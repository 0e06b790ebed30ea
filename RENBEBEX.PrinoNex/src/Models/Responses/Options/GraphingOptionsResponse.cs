/*
 * Holds graphing options: long-name flags, a record cap, default polar segments and a polar
 * variable range.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Options
{
    public class GraphingOptionsResponse
    {
        public bool UseSamplePointLongName { get; set; }
        public bool UseVariableLongName { get; set; }
        public int MaxRecords { get; set; }
        public int DefaultPolarSegments { get; set; }
        /// <summary>
        /// Min and max are separate ints; nothing here checks that min is below max.
        /// </summary>
        public int PolarVariableMin { get; set; }
        public int PolarVariableMax { get; set; }
    }
}
