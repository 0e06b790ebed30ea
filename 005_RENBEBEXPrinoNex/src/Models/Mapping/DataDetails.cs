using RENBEBEX.PrinoNex.Models.Api.Response.Mapping;

namespace RENBEBEX.PrinoNex.Models.Mapping
{
    /// <summary>
    /// Points is null until assigned, so readers must check before iterating.
    /// </summary>
    public class DataDetails
    {
        public DataPointResponse[] Points { get; set; }
    }
}
