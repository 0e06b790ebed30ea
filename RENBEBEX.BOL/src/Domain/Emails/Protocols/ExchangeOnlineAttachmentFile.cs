using Newtonsoft.Json;

namespace RENBEBEX.BOL.Domain.Emails.Protocols
{
    /// <summary>
    /// Attachment body in the shape the Graph API expects.
    /// </summary>
    public class ExchangeOnlineAttachmentFile
    {
        /// <summary>
        /// Gets or sets the name of the file, inclusive of extension
        /// </summary>
        public string? Name { get; set; }

        /// <summary>
        /// Gets or sets the Base64 encoded StringValue of the file
        /// </summary>
        public string? ContentBytes { get; set; }

        /// <summary>
        /// Gets or sets the option data type for the Exchange Online File item
        /// required for the Graph API, default StringValue required is 'microsoft.graph.fileAttachment'.
        /// </summary>
        [JsonProperty("@odata.type")]
        public string? ODataType { get; set; } = "microsoft.graph.fileAttachment";
    }
}
