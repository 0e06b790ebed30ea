/*
 * Pairs an object with an excluded object, each given by int id and ObjectType, plus two bool
 * flags that default to false.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL;

namespace RENBEBEX.PrinoNex.Models.Api.Request.MonitoringSchedules;

public class ExcludedObjectRequest
{
    public int ObjectId { get; set; }
    public ObjectType ObjectType { get; set; }
    public int ExcludedObjectId { get; set; }
    public ObjectType ExcludedObjectType { get; set; }
    public bool CopyFromSamplePoint { get; set; }
    public bool IsInherited { get; set; }
}
