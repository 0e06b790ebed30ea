/*
 * Carries one logo's id, MIME type and content, the content held as a string.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Options
{
    public class LogoResponse
    {
        public int Id { get; set; }
        public string? MimeType { get; set; }
        public string? Content { get; set; }
    }
}
