using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.SampleTemplates
{
    /// <summary>
    /// A container type as sent to the browser: the members of ContainerTypeRequest, with the last change in
    /// UpdateInfo (ContainerTypeProfile).
    /// </summary>
    public class ContainerTypeResponse : StandardEntityResponse
    {
        public int Id { get; set; }

        public string? Name { get; set; }

        public string? Label { get; set; }

        public string? Volume { get; set; }
    }
}
