/*
 * Lists object IDs, as strings, of one object type to remove, with a delete-confirmed flag.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Models.Requests.Thresholds;

public class ThresholdRemoveObjectRequest
{
    public List<string>? ObjectIds { get; set; }

    public bool DeleteConfirmed { get; set; }

    public ObjectType ObjectType { get; set; }

}
