/*
 * Carries logo content as a string with its MIME type; both start empty.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Options
{
    public class LogoRequest
    {
        public int Id { get; set; }

        public string MimeType { get; set; } = string.Empty;

        public string Content { get; set; } = string.Empty;
    }
}
