/*
 * Describes one parameter of a predefined calculation type.
 */
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Results.Calculations
{
    public class PredefinedCalculationTypeParameterResult
    {
        public int lCustomCalculationTypeParameterID { get; set; }
        public int lCustomCalculationTypeID { get; set; }
        public string sParameterName { get; set; }
        public int lParameterType { get; set; }
        public string sObjectType { get; set; }
        public bool bRequired { get; set; }
        /// <summary>
        /// lOrder is a plain int and defaults to 0, so unset parameters sort together at 0.
        /// </summary>
        public int lOrder { get; set; }
        /// <summary>
        /// lObjectTypeId is nullable and sits beside the text sObjectType, and nothing here keeps
        /// the two consistent.
        /// </summary>
        public int? lObjectTypeId { get; set; }
    }
}
