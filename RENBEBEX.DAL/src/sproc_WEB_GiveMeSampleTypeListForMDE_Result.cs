/*
 * Holds a sample type's identifier, name, description, report name and change time; it is the
 * first five properties of sproc_Selection_GetSampleTypes_Result, without the rule and
 * sample-point identifiers.
 */
namespace RENBEBEX.DAL
{
    using System;
    
    public class sproc_WEB_GiveMeSampleTypeListForMDE_Result
    {
        public int lSampleTypeID { get; set; }
        public string sSampleType { get; set; }
        public string sDescription { get; set; }
        public string sReportName { get; set; }
        public System.DateTime dtChanged { get; set; }
    }
}
