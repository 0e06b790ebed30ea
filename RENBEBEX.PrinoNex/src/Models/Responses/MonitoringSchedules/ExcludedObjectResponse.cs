/*
 * Records that one typed object excludes another typed object, with flags for copying from the
 * sample point and for inheritance.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
public class ExcludedObjectResponse
{
    public int ObjectId { get; set; }
    public ObjectType ObjectType { get; set; }
    public int ExcludedObjectId { get; set; }
    public ObjectType ExcludedObjectType { get; set; }
    public bool CopyFromSamplePoint { get; set; }
    public bool IsInherited { get; set; }
}
