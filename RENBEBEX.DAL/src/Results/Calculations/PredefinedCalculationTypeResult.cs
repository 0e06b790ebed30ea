/*
 * Describes one predefined calculation type. Its text members are nullable strings with no
 * defaults, and its flags are plain bools.
 */
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Results.Calculations
{
    public class PredefinedCalculationTypeResult
    {
        public int lCustomCalculationTypeId { get; set; }
        public string sCalcName { get; set; }
        public string sStoredProcedure { get; set; }
        public string sDescription { get; set; }
        /// <summary>
        /// The bList, bShow and bHide flags are non-nullable bools, so any flag that is not set
        /// reads as false.
        /// </summary>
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
