/*
 * Plain settable record for a threshold level: a variable with double lower and upper limits,
 * name, action and comment text, level type, compliance threshold link, and preset, deleted and
 * status flags.
 */
using System;

namespace RENBEBEX.BOL.ClientData.Compliance
{
    public class ThresholdLevel
    {
        public int ThresholdLevelID { get; set; }
        public string Name { get; set; }
        public int UpdateUserID { get; set; }
        /// <summary>
        /// Non-nullable, so a value that is never set reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime dtUpdate { get; set; }
        public string Action { get; set; }
        public double UpperLimit { get; set; }
        public double LowerLimit { get; set; }
        public int VariableID { get; set; }
        public string Comment { get; set; }
        public bool Deleted { get; set; }
        public int ThresholdLevelTypeId { get; set; }
        public bool Preset { get; set; }
        public int ComplianceThresholdID { get; set; }
        public byte StatusId { get; set; }
    }
}
