namespace RENBEBEX.BOL.Domain.Options
{
    /// <summary>
    /// Logo content stored as base64 text, with its MIME type.
    /// </summary>
    public class Logo
    {
        /// <summary>
        /// Gets or sets the id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the mime type
        /// </summary>
        public string? MimeType { get; set; }

        /// <summary>
        /// Gets or sets the base64 content
        /// </summary>
        public string? Content { get; set; }
    }

    /// <summary>
    /// Either logo may be null.
    /// </summary>
    public class Logos
    {
        public Logo? Icon { get; set; }

        public Logo? Full { get; set; }
    }
}
