/*
 * Links an owning object (ObjectId, ObjectType) to an excluded object (ExcludedObjectId,
 * ExcludedObjectType), with two flags: copy from sample point and inherited.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class ExcludedObject
    {
        public int ObjectId { get; set; }

        public ObjectType ObjectType { get; set; }

        public int ExcludedObjectId { get; set; }

        public ObjectType ExcludedObjectType { get; set; }

        public bool CopyFromSamplePoint { get; set; }

        public bool IsInherited { get; set; }
    }
}
