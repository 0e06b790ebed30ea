/*
 * Result type of AddLogEntry, holding one nullable decimal inserted ID.
 */
namespace MPServiceCommon
{
    using System;
    
    public partial class usp_EmailProcessorLog_Result
    {
        public Nullable<decimal> IDInsertedValue { get; set; }
    }
}
