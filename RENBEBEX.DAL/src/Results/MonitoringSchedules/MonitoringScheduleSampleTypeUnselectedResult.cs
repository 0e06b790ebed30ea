/*
 * Holds a sample type id and its name, without the bInherited flag of
 * MonitoringScheduleSampleTypeResult.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MonitoringScheduleSampleTypeUnselectedResult
    {
        public int lSampleTypeId { get; set; }
        public string sSampleType { get; set; }
    }
}
