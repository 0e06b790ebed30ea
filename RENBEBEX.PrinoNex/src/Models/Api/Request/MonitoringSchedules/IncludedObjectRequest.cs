/*
 * Pairs an object with an included object, each given by int id and ObjectType, plus two bool
 * flags that default to false.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL;

namespace RENBEBEX.PrinoNex.Models.Api.Request.MonitoringSchedules;

public class IncludedObjectRequest
{
    public int ObjectId { get; set; }
    public ObjectType ObjectType { get; set; }
    public int IncludedObjectId { get; set; }
    public ObjectType IncludedObjectType { get; set; }
    public bool CopyFromSamplePoint { get; set; }
    public bool IsInherited { get; set; }
}
