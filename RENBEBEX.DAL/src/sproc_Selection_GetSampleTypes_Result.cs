/*
 * Holds a sample type's identifier, name, description, report name and change time, plus optional
 * special-rule and sample-point identifiers.
 */
namespace RENBEBEX.DAL
{
    using System;
    
    public class sproc_Selection_GetSampleTypes_Result
    {
        public int lSampleTypeID { get; set; }
        public string sSampleType { get; set; }
        public string sDescription { get; set; }
        public string sReportName { get; set; }
        /// <summary>
        /// Non-nullable, so an unset change time reads DateTime.MinValue.
        /// </summary>
        public System.DateTime dtChanged { get; set; }
        public Nullable<int> lSampleTypeSpecialRuleID { get; set; }
        /// <summary>
        /// Nullable, so a type not tied to any sample point carries null here.
        /// </summary>
        public Nullable<int> lSamplePointID { get; set; }
    }
}
