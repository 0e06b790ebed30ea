/*
 * A slim calculation record that holds only an id, a name and a calculation type.
 */
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Domain.Enums.Calculations;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Calculations
{
    public class SamplePointCalculationResponse
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public CalculationType CalculationType { get; set; }
    }
}
