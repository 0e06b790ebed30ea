/*
 * One parameter value of a custom calculation: the type parameter it fills, its parameter kind,
 * optional object type, order and required flag, and the value itself.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Enums;
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Calculations
{
    public class CalculationParameterValueRequest
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int CustomCalculationTypeParameterId { get; set; }
        public CustomCalculationParameterType Type { get; set; }
        public ObjectType? ObjectType { get; set; }
        public bool IsRequired { get; set; }
        public int Order { get; set; }

        /// <summary>
        /// The value is held in four separate typed slots, and each of them can be null, so any
        /// slot not filled stays null.
        /// </summary>
        public string ValueString { get; set; }
        public double? ValueNumeric { get; set; }
        public DateTime? ValueDate { get; set; }
        public bool? ValueBoolean { get; set; }
    }
}
