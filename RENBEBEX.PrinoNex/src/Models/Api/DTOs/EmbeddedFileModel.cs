
/*
 * Carries an embedded file's content, name and id, and its sample point.
 */
namespace RENBEBEX.PrinoNex.Models.Api.DTOs
{
    public class EmbeddedFileModel
    {
        public string EmbeddedFile { get; set; }
        public int SamplePointId { get; set; }
        public string Filename { get; set; }
        public string Id { get; set; }
    }
}
