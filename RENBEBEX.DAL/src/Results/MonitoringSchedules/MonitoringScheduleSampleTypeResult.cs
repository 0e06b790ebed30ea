/*
 * Holds a sample type id and its name, with a bInherited flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MonitoringScheduleSampleTypeResult
    {
        public int lSampleTypeId { get; set; }
        public string sSampleType { get; set; }
        public bool bInherited { get; set; }
    }
}
