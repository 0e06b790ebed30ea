/*
 * Plain settable record for one threshold instance: a sample point and variable with double lower
 * and upper limits, optional start and end dates, name, action and comment text, and level type,
 * update and status details.
 */
using System;

namespace RENBEBEX.BOL.ClientData.Compliance
{
    public class ThresholdInstance
    {
        /// <summary>
        /// Typed as a string, while ThresholdBreach and ThresholdExceedance type their instance IDs
        /// as int.
        /// </summary>
        public string ThresholdInstanceId{get; set; }
        public int ThresholdLevelId { get; set; }
        public int SamplePointId { get; set; }
        public int VariableId { get; set; }
        public double LowerLimit { get; set; }
        public double UpperLimit { get; set; }
        public DateTime? DateStart { get; set; }
        public DateTime? DateEnd { get; set; }
        public string Name { get; set; }
        public string Action { get; set; }
        public string Comment { get; set; }
        public int ThresholdLevelTypeId { get; set; }
        public int UpdateUserId { get; set; }
        public DateTime? Update { get; set; }
        public byte StatusId { get; set; }
    }
}
