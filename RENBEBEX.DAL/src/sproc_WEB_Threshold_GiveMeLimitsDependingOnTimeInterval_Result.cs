namespace RENBEBEX.DAL
{
    using System;
    
    /// <summary>
    /// A threshold record. It holds a required instance identifier, then optional level, sample
    /// point and variable identifiers, lower and upper limits, start and end dates, a compliance
    /// level name, a level type identifier, a compliance threshold identifier, a grid name and a
    /// level type text.
    /// </summary>
    public class sproc_WEB_Threshold_GiveMeLimitsDependingOnTimeInterval_Result
    {
        /// <summary>
        /// The only non-nullable member; every other value type here can be null.
        /// </summary>
        public int lThresholdInstanceID { get; set; }
        public Nullable<int> lThresholdLevelID { get; set; }
        public Nullable<int> lSamplePointID { get; set; }
        public Nullable<int> lVariableID { get; set; }
        /// <summary>
        /// Both limits are nullable, so a record may carry only a lower bound, only an upper bound,
        /// or neither.
        /// </summary>
        public Nullable<double> dLowerLimit { get; set; }
        public Nullable<double> dUpperLimit { get; set; }
        /// <summary>
        /// Start and end are each nullable; this class enforces no order between them.
        /// </summary>
        public Nullable<System.DateTime> dtDateStart { get; set; }
        public Nullable<System.DateTime> dtDateEnd { get; set; }
        /// <summary>
        /// Names and type text are held beside their numeric identifiers without any consistency
        /// check.
        /// </summary>
        public string sComplianceLevelName { get; set; }
        public Nullable<int> lThresholdLevelTypeID { get; set; }
        public Nullable<int> lComplianceThresholdID { get; set; }
        public string sComplianceGridName { get; set; }
        public string sThresholdLevelType { get; set; }
    }
}
