/*
 * A variable record with identifier, short and long names, unit text, a combined
 * variable-with-unit string and an optional physical range.
 */
namespace RENBEBEX.DAL
{
    using System;
    
    public class sproc_WEB_Variable_ListAll_Result
    {
        public int lVariableID { get; set; }
        public string sShortName { get; set; }
        public string sLongName { get; set; }
        public string sUnit { get; set; }
        /// <summary>
        /// A separate string from sLongName and sUnit; this class does not build it from them.
        /// </summary>
        public string sVariableWithUnit { get; set; }
        /// <summary>
        /// Both bounds are nullable, so either end of the range can be absent.
        /// </summary>
        public Nullable<double> dPhysicalMin { get; set; }
        public Nullable<double> dPhysicalMax { get; set; }
    }
}
