/*
 * Describes one custom calculation type: its name, the name stored in sStoredProcedure, an
 * optional description and a set of flags. Every flag is a non-nullable bool, so an instance that
 * has not been filled has all of them false.
 */
namespace RENBEBEX.DAL.SprocResults.Calculations
{
    public class CustomCalculationTypeResult
    {
        public int lCustomCalculationTypeId { get; set; }
        public string sCalcName { get; set; }
        public string sStoredProcedure { get; set; }
        public string? sDescription { get; set; }
        public bool bListSamplePoints { get; set; }
        public bool bListVariables { get; set; }
        public bool bVariableMapping { get; set; }
        public bool bShowTargetSamplePoint { get; set; }
        public bool bShowTargetVariable { get; set; }
        public bool bShowTargetSource { get; set; }
        public bool bHideDecimalPlacesOption { get; set; }
        public bool bHideDetectionLimit { get; set; }
        public bool bHidePrefixLessThan { get; set; }
        public bool bHideCalcGroups { get; set; }
        public bool bListSampleTypes { get; set; }
        public bool bListSources { get; set; }
        public bool bShowTargetSampleType { get; set; }
    }
}
