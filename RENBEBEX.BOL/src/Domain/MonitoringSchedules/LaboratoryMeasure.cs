/*
 * Names a measure by object id and a string object type.
 */
namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class LaboratoryMeasure
    {
        public string ObjectType { get; set; }

        public int ObjectId { get; set; }

        public string Name { get; set; }
    }
}
