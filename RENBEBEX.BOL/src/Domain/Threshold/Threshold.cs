/*
 * Header data of one threshold: names, comment, audit fields and nullable flags. Deleted is a
 * nullable int rather than a bool and StatusID a nullable byte.
 */
using System;

namespace RENBEBEX.BOL.Domain.Threshold
{
    public class Threshold
    {
        public int Id { get; set; }
        public string LongName { get; set; }
        public string ShortName { get; set; }
        public int UpdateUserID { get; set; }
        public DateTime? Update { get; set; }
        public string Comment { get; set; }
        public int? Deleted { get; set; }
        public bool? Preset { get; set; }
        public bool? ComplianceGrid { get; set; }
        public byte? StatusID { get; set; }
        /// <summary>
        /// Each All flag is nullable, so null is a third state besides true and false.
        /// </summary>
        public bool? AllVariables { get; set; }
        public bool? AllSamplePoints { get; set; }
        public bool? AllSources { get; set; }
        public bool? AllSampleTypes { get; set; }
        public bool? AllDataQualifiers { get; set; }
        public string UpdateUser { get; set; }
    }
}
