/*
 * Links an object to an included object, each identified by its int id together with its
 * ObjectType, with flags for copying from a sample point and for inheritance.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL;

namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class IncludedObjectResponse
    {
        public int ObjectId { get; set; }
        public ObjectType ObjectType { get; set; }
        public int IncludedObjectId { get; set; }
        public ObjectType IncludedObjectType { get; set; }
        public bool CopyFromSamplePoint { get; set; }
        public bool IsInherited { get; set; }
    }
}
