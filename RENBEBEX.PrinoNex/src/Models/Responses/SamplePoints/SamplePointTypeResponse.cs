using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.SamplePoints
{
    /// <summary>
    /// Sample point type as SamplePointTypeApiController sends it (SamplePointTypeProfile), with the last change in
    /// UpdateInfo.
    /// Deleted types are included so older points can still show theirs.
    /// </summary>
    public class SamplePointTypeResponse : StandardEntityResponse
    {
        public int Id { get; set; }

        public string? Name { get; set; }

        public bool IsDeleted { get; set; }

        public bool? IsViewLog { get; set; }
    }
}
