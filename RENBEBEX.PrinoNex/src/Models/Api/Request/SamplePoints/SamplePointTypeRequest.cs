/*
 * Identifies a sample point type by id and carries its name and an IsViewLog flag.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.SamplePoints
{
    public class SamplePointTypeRequest
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsViewLog { get; set; }
    }
}
