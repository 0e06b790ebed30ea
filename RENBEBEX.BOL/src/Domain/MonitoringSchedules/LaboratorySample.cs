/*
 * Names a sample by sample point id and sample number.
 */
namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class LaboratorySample
    {
        public int SamplePointId { get; set; }

        public int SampleNumber { get; set; }

        public string Name { get; set; }
    }
}
