/*
 * Links an owning object (ObjectId, ObjectType) to an included object (IncludedObjectId,
 * IncludedObjectType), with copy-from-sample-point and inherited flags. It has the same shape as
 * ExcludedObject.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class IncludedObject
    {
        public int ObjectId { get; set; }

        public ObjectType ObjectType { get; set; }

        public int IncludedObjectId { get; set; }

        public ObjectType IncludedObjectType { get; set; }

        public bool CopyFromSamplePoint { get; set; }

        public bool IsInherited { get; set; }
    }
}
