/*
 * Mirror of ExcludedObjectResponse for inclusions: one typed object includes another, with
 * copy-from-sample-point and inherited flags.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;

public class IncludedObjectResponse
{
    public int ObjectId { get; set; }
    public ObjectType ObjectType { get; set; }
    public int IncludedObjectId { get; set; }
    public ObjectType IncludedObjectType { get; set; }
    public bool CopyFromSamplePoint { get; set; }
    public bool IsInherited { get; set; }
}
