/*
 * Wraps an array of DataPointResponse points.
 */
using RENBEBEX.PrinoNex.Models.Responses.Mapping;

namespace RENBEBEX.PrinoNex.Models.Mapping
{
    public class DataDetails
    {
        public DataPointResponse[] Points { get; set; }
    }
}
