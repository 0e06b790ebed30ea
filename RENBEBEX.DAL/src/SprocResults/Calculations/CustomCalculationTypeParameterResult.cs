/*
 * Holds one parameter definition of a custom calculation type, in which only lObjectTypeId is
 * nullable. CalculationParameterValueResult has the same members, but spells Id differently in two
 * of the names.
 */
namespace RENBEBEX.DAL.SprocResults.Calculations
{
    public class CustomCalculationTypeParameterResult
    {
        public int lCustomCalculationTypeParameterID { get; set; }
        public int lCustomCalculationTypeID { get; set; }
        public string sParameterName { get; set; }
        public int lParameterType { get; set; }
        public string sObjectType { get; set; }
        public bool bRequired { get; set; }
        public int lOrder { get; set; }
        public int? lObjectTypeId { get; set; }
    }
}
