/*
 * Describes one parameter of a custom calculation together with its value, which is held in one of
 * four typed slots: text, number, date or boolean.
 */
using RENBEBEX.BOL.Enums;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Calculations
{
    public class CalculationParameterValueResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int CustomCalculationTypeParameterId { get; set; }
        public CustomCalculationParameterType Type { get; set; }
        public BOL.Domain.Enums.Objects.ObjectType? ObjectType { get; set; }
        public bool IsRequired { get; set; }
        public int Order { get; set; }
        /// <summary>
        /// There is one slot per kind of value; the numeric, date and boolean slots are nullable,
        /// so an unset slot is null rather than 0, false or a default date.
        /// </summary>
        public string ValueString { get; set; }
        public double? ValueNumeric { get; set; }
        public System.DateTime? ValueDate { get; set; }
        public bool? ValueBoolean { get; set; }
    }
}
