/*
 * Wraps a single integer id, lLabRefId, which is zero when not assigned.
 */
namespace RENBEBEX.DAL.Results.LabReferences;

public class LabRefIdResult
{
    public int lLabRefId { get; set; }
}
