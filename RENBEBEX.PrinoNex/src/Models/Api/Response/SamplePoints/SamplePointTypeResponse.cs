/*
 * A sample point type with an id, a name and two flags, IsDeleted and IsViewLog.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.SamplePoints;

public class SamplePointTypeResponse
{
    public int Id { get; set; }
    public string Name { get; set; }
    public bool IsDeleted { get; set; }
    public bool IsViewLog { get; set; }
}
